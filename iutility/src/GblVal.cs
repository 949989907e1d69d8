using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace iutility
{
    /// <summary>
    /// Hands a log line to the add-in that owns the log (VVSDirectUI.GblVal.AppendLog).
    /// </summary>
    public delegate void PointerToAppendLog(string text);

    /// <summary>
    /// Controls of the settings dialog by their settings key; an unknown key gives null.
    /// </summary>
    public class ControlMap : Dictionary<string, Control>
    {
        public new Control this[string key]
        {
            get { Control ctl; return key != null && TryGetValue(key, out ctl) ? ctl : null; }
            set { base[key] = value; }
        }
    }

    /// <summary>
    /// Values shared by the add-in's parts: the data folder, the host and the dialog's class state.
    /// </summary>
    public static class GblVal
    {
        public static string AppPath = string.Empty;
        public static string acadexe = string.Empty;
        public static string ParentModuleName = string.Empty;
        public static PointerToAppendLog AppendLog;
        public static ControlMap ControlsCollection = new ControlMap();
        /// <summary>
        /// The class ("Avlopp 51") whose page DataMapToCtls fills and CtlsToDataMap reads.
        /// </summary>
        public static string cklass = string.Empty;
        public static string pklass = string.Empty;

        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        /// <summary>
        /// Reads a number written with a point or a comma; text that is no number gives 0.
        /// </summary>
        public static double ConvertToDoubleQ(string value)
        {
            double d;
            if (double.TryParse(Convert.ToString(value).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }
    }
}
