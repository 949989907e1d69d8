/*
 * The symbol dialog of Command1. It lists the symbol drawings (*.dwg) found in the program's data
 * folder (iutility.GblVal.AppPath, which the program puts on the host's support path) and leaves in
 * GblVal.icondlgcommand the host's insert command for the one chosen. The repository ships a few of
 * them (BIDETT, WCT, HISO30, VISO30, HISOL110, VISOL110) as empty placeholder drawings, named as in
 * files2check: the real drawings are not part of the source.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace icondlg
{
    public class icondlgBL
    {
        /// <summary>
        /// Shows the symbol dialog modally; Cancel, or OK with nothing chosen, leaves the command empty.
        /// </summary>
        public static void Showicondlg()
        {
            GblVal.icondlgcommand = string.Empty;
            using (frmicondlg f = new frmicondlg("Symboler", Drawings()))
            {
                if (f.ShowDialog() == DialogResult.OK && f.Symbol != null)
                    GblVal.icondlgcommand = InsertCommand(f.Symbol);
            }
        }

        /// <summary>
        /// The host command line that inserts a drawing of the data folder as a block.
        /// </summary>
        public static string InsertCommand(string symbol)
        {
            return "-INSERT " + symbol;
        }

        /// <summary>
        /// Names (without extension, sorted) of the drawings in the data folder that start with one
        /// of the prefixes, or of all of them when none is given. The extension is matched in any case.
        /// </summary>
        public static string[] Drawings(params string[] prefixes)
        {
            return Directory.GetFiles(iutility.GblVal.AppPath)
                .Where(f => Path.GetExtension(f).ToLower() == ".dwg")
                .Select(f => Path.GetFileNameWithoutExtension(f))
                .Where(n => prefixes.Length == 0 || prefixes.Any(p => n.ToUpper().StartsWith(p)))
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
                .ToArray();
        }
    }
}
