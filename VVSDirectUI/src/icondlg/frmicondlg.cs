/*
 * A modal picker over a list box: the caller passes a caption and the names to list, shows the
 * form as a dialog and, after OK, reads Symbol, which stays null when no row was selected.
 */
using System.Windows.Forms;

namespace icondlg
{
    /// <summary>
    /// A list of symbol names with OK and Cancel; Symbol is the chosen name, or null.
    /// </summary>
    public class frmicondlg : Form
    {
        private ListBox lstSymbols = new ListBox();

        public frmicondlg(string caption, string[] symbols)
        {
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button btnCancel = new Button { Text = "Avbryt", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            lstSymbols.Dock = DockStyle.Fill;
            lstSymbols.Items.AddRange(symbols);
            Controls.Add(lstSymbols);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // Enter clicks OK and Esc clicks Cancel, and the buttons' DialogResult values close
            // the form and are what ShowDialog returns.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(240, 320);
        }

        public string Symbol
        {
            get { return lstSymbols.SelectedItem as string; }
        }
    }
}
