/*
 * Backs the main settings dialog: per-class tabs of layer, colour and line type settings, helpers
 * that report memory, disk space and screen figures, and readers for line type and text style
 * lists. When a class tab is shown, SetText relabels and re-stacks the rows of that tab's
 * SystemSettings control, and LoadValues fills it either from a per-tab cache or from the shared
 * default map. SaveValues later snapshots the controls back into that cache. Both cache methods
 * build the same key, the class code from GetKeyFromklass followed by the tab page text, and share
 * the savedata and dataloaded tables, so a tab is stored only after it has been loaded. SetText
 * should run before LoadValues, because LoadValues reads the class from the group box caption that
 * SetText writes.
 */
using iutility;
using Microsoft.Win32;
using Microsoft.VisualBasic.Devices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace VVSDirectUI
{
    public partial class frmMain : Form
    {
        #region Declarations

        bool manual = false;
        /// <summary>
        /// Native GDI call used by GetScreenResolution and GetScalingFactor to read device figures
        /// from the desktop device context; the index argument picks which figure is returned.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// vvsklass is the current system class text; SetText builds captions and labels from it
        /// and SaveValues derives its cache key from it.
        /// </summary>
        string vvsklass = "", lastklass = "";
        PropertiesBL DataList;
        /// <summary>
        /// Default settings map that LoadValues applies to a tab that has no cached entry yet;
        /// LoadValues does nothing while it is null.
        /// </summary>
        DataMap data;
        /// <summary>
        /// Maps a cache key to true once LoadValues has filled that tab; SaveValues stores a tab
        /// only when this flag is set, and both methods need the table created before they are
        /// called.
        /// </summary>
        Hashtable dataloaded;
        /// <summary>
        /// Per-tab snapshots of the control values, keyed like dataloaded; LoadValues prefers these
        /// over the default map.
        /// </summary>
        Hashtable savedata = new Hashtable();
        int previoustabindex;
        Button ButtonToRestore;
        string vvs_activesystemkey;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabvvsdirekt;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupscf;
        private System.Windows.Forms.TextBox VLTSCALEFACTOR;
        private System.Windows.Forms.TextBox VSCALEFACTOR;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox grouptext;
        private System.Windows.Forms.ComboBox TEXTFONT;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox TEXTHOJD;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnISO13567_2;
        private System.Windows.Forms.Button btnISO13567_1;
        private System.Windows.Forms.Button btnCallToolBar;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnok;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnhelp;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox groupBoxSchema;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox DET80;
        private System.Windows.Forms.TextBox HDDuctwid3;
        private System.Windows.Forms.TextBox HDDuctwid2;
        private System.Windows.Forms.TextBox HDDuctwid1;
        private System.Windows.Forms.TextBox DET57;
        private System.Windows.Forms.TextBox DET55;
        private System.Windows.Forms.TextBox DET50;
        private System.Windows.Forms.GroupBox groupBoxlager;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private AcColorComboBox DETCOL;
        private AcColorComboBox COLDET;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private AcColorComboBox COLTXTL;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox3;
        private Avlopp avlopp1;
        private SystemSettings systemSettings1;
        private SystemSettings systemSettings2;
        private SystemSettings systemSettings3;
        private SystemSettings systemSettings4;
        private SystemSettings systemSettings5;
        private SystemSettings systemSettings6;
        private SystemSettings systemSettings7;
        private SystemSettings systemSettings8;
        private SystemSettings systemSettings9;
        private SystemSettings systemSettings10;
        private System.Windows.Forms.Button btnStyrsystem;
        private System.Windows.Forms.Button btnVentilationSystem;
        private System.Windows.Forms.Button btnVärmesystem;
        private System.Windows.Forms.Button btnKylsystem;
        private System.Windows.Forms.Button btnGastryckluftSystem;
        private System.Windows.Forms.Button btnSprinklerSystem;
        private System.Windows.Forms.Button btnAvlopp;
        private System.Windows.Forms.Button btnTappvattensystem;
        private Ventilation__System ventilation__System1;
        private Värmesystem värmesystem1;
        private Tappvattensystem tappvattensystem1;
        private Sprinkler_System sprinkler_System1;
        private Kylsystem kylsystem1;
        private Gas_tryckluft_System gas_tryckluft_System1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton ritningmedPLine;
        private System.Windows.Forms.RadioButton ritningmedLine;
        private System.Windows.Forms.GroupBox groupdefaults;
        private System.Windows.Forms.TextBox RadDep;
        private System.Windows.Forms.TextBox RadHeight;
        private System.Windows.Forms.TextBox R_Height;
        private System.Windows.Forms.TextBox R_Size;
        private System.Windows.Forms.TextBox BAS54;
        private System.Windows.Forms.TextBox C_Size;
        private System.Windows.Forms.TextBox RadWidth;
        private System.Windows.Forms.TextBox SysColC10;
        private System.Windows.Forms.TextBox BAS56;
        private System.Windows.Forms.TextBox SysColC7;
        private System.Windows.Forms.TextBox BAS52;
        private System.Windows.Forms.TextBox SysColC6;
        private System.Windows.Forms.TextBox Brand_Size;
        private System.Windows.Forms.TextBox SysColC9;
        private System.Windows.Forms.TextBox BAS55;
        private System.Windows.Forms.TextBox SysColC3;
        private System.Windows.Forms.TextBox BAS51;
        private System.Windows.Forms.TextBox SysColC5;
        private System.Windows.Forms.TextBox SysColC8;
        private System.Windows.Forms.TextBox SysColC2;
        private System.Windows.Forms.TextBox SysColC4;
        private System.Windows.Forms.TextBox SysColC1;
        private System.Windows.Forms.TextBox ventil;
        private System.Windows.Forms.TextBox lagerfargsys;
        private System.Windows.Forms.TextBox width;
        private System.Windows.Forms.TextBox depth;
        private System.Windows.Forms.TextBox size;
        private System.Windows.Forms.TextBox Preset_VVS_Direkt;
        private System.Windows.Forms.TextBox pump;
        private Styrsystem styrsystem1;
        private AcColorComboBox COLTXT;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Tab index 0 holds no class settings and is skipped by SetText, LoadValues and
        /// SaveValues; indices 1 to 10 map to systemSettings1 to systemSettings10.
        /// </summary>
        private Dotnetrix.Controls.TabControlEX klasstabControl;
        private Dotnetrix.Controls.TabPageEX tabPage14;
        private Dotnetrix.Controls.TabPageEX tabPage15;
        private Dotnetrix.Controls.TabPageEX tabPage16;
        private Dotnetrix.Controls.TabPageEX tabPage17;
        private Dotnetrix.Controls.TabPageEX tabPage18;
        private Dotnetrix.Controls.TabPageEX tabPage19;
        private Dotnetrix.Controls.TabPageEX tabPage20;
        private Dotnetrix.Controls.TabPageEX tabPage21;
        private Dotnetrix.Controls.TabPageEX tabPage22;
        private Dotnetrix.Controls.TabPageEX tabPage23;
        private Dotnetrix.Controls.TabPageEX tabPage24;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TEXTMARKERING;
        private AcColorComboBox COLTXTTL;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnKNXSystem;
        private KNX knx1;
        private System.Windows.Forms.Button btnLinjetyper;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBoxLinetype1;
        private System.Windows.Forms.ComboBox HDLT16;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox HDLT_BCH;
        private System.Windows.Forms.ComboBox HDLT_ACH;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox HDLT_BCV;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox HDLT_ACV;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblSFQuestion;
        public System.Windows.Forms.Label lblLTSQuestion;
        public System.Windows.Forms.ComboBox VSCALEFACTOROLD;
        public System.Windows.Forms.ComboBox VLTSCALEFACTOROLD;
        private System.Windows.Forms.GroupBox attributes;
        private System.Windows.Forms.RadioButton vavstang;
        private System.Windows.Forms.RadioButton vdialogruta;
        private System.Windows.Forms.RadioButton vkommandorad;
        #endregion

        public frmMain()
        {
            // Builds every control declared above; the rest of the class depends on these fields,
            // so no other method may run before this call.
            InitializeComponent();
        }

        #region Availabe RAM
        /// <summary>
        /// Reports total physical memory, not free memory, in whole gigabytes.
        /// </summary>
        public string getAvailableRAM()
        {
            ComputerInfo CI = new ComputerInfo();
            ulong tmpRAM = ulong.Parse(CI.TotalPhysicalMemory.ToString());
            // Integer division by 1024 cubed truncates: 17179869184 bytes gives "16 GB", and 8.5
            // GiB would show as "8 GB".
            return (tmpRAM / 1073741824).ToString() + " GB";
        }
        #endregion

        #region Availabe Hard DISK Space
        /// <summary>
        /// Reports the free space available to the current user on the drive that holds the Windows
        /// directory.
        /// </summary>
        public string getAvailableHDSpace()
        {
            // Path.GetPathRoot of a WINDIR value such as C:\Windows gives C:\, which DriveInfo
            // accepts as a drive name.
            string RootDrive = Path.GetPathRoot(System.Environment.GetEnvironmentVariable("WINDIR"));
            DriveInfo d = new DriveInfo(RootDrive);
            // Converts bytes to gigabytes as a double so fractions survive, e.g. 53687091200 bytes
            // becomes 50.0.
            double tmpHD = d.AvailableFreeSpace * 1.0 / (1024.0 * 1024 * 1024);
            // The "0.00" format rounds to two decimals and uses the current culture's decimal
            // separator, so the text may show a comma.
            return String.Format("{0:0.00}", tmpHD) + " GB";
        }
        #endregion

        /// <summary>
        /// Returns the desktop size as "width x height" using the logical width and height reported
        /// by GetDeviceCaps for the screen device context.
        /// </summary>
        public string GetScreenResolution()
        {
            Graphics g = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr desktop = g.GetHdc();
            int LogicalScreenHeight = GetDeviceCaps(desktop, 10);
            int LogicalScreenWidth = GetDeviceCaps(desktop, 8);
            g.ReleaseHdc(desktop);
            g.Dispose();
            return LogicalScreenWidth.ToString() + " x " + LogicalScreenHeight.ToString();
        }

        /// <summary>
        /// Chooses a scale factor in a fixed order: the first ratio if it is above 1, otherwise the
        /// DPI ratio if it is above 1, otherwise 1. Any exception is shown in a message box and 1
        /// is returned.
        /// </summary>
        public float GetScalingFactor()
        {
            try
            {
                Graphics g = Graphics.FromHwnd(IntPtr.Zero);
                IntPtr desktop = g.GetHdc();
                int LogicalScreenHeight = GetDeviceCaps(desktop, 10);
                int LogicalScreenWidth = GetDeviceCaps(desktop, 8);
                int PhysicalScreenWidth = GetDeviceCaps(desktop, 118);
                int PhysicalScreenHeight = GetDeviceCaps(desktop, 117);
                int DPI = GetDeviceCaps(desktop, 90);
                g.ReleaseHdc(desktop);
                g.Dispose();

                // Index 117 gives the physical height and 118 the physical width, so each ratio
                // divides a physical figure by the logical one of the same side, and a screen
                // without scaling gives 1. Only ScreenScalingFactorHeight is used in the choice
                // below, and ScreenScalingFactorWidth is never returned.
                float ScreenScalingFactorHeight = (float)PhysicalScreenHeight / LogicalScreenHeight;
                float ScreenScalingFactorWidth = (float)PhysicalScreenWidth / LogicalScreenWidth;

                // 96 is the reference DPI, so a reading of 144 gives 144 / 96 = 1.5, and a reading
                // of 96 gives 1, which falls through to the final return of 1.
                float ScreenScalingFactorDPI = DPI / 96f;

                if (ScreenScalingFactorHeight > 1)
                {
                    return ScreenScalingFactorHeight;
                }
                else
                {
                    if (ScreenScalingFactorDPI > 1)
                    {
                        return ScreenScalingFactorDPI;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
            return 1;
        }

        /// <summary>
        /// Relabels the selected class tab's SystemSettings control from vvsklass and re-stacks its
        /// lower rows; it returns at once on tab 0.
        /// </summary>
        void SetText()
        {
            if(klasstabControl.SelectedIndex == 0)
                return;

            // Tab indices outside 1 to 10 give null here, so the guard above is what keeps tab 0
            // from being dereferenced.
            var systemSettings = GetVVSSystemSettings(klasstabControl.SelectedIndex);

            if (vvsklass.Contains("Regler"))
            {
                // A doubled ampersand shows as one "&" in a WinForms caption, so the box reads
                // "Styr & Reglersystem".
                systemSettings.groupBoxbrand.Text = "Styr && Reglersystem";
            }
            else
            {
                // Removes the last space-separated word wherever " word" occurs, e.g. "Avlopp 51"
                // becomes "Avlopp"; text without a space is left unchanged because " " plus the
                // whole text is never found in it.
                systemSettings.groupBoxbrand.Text = vvsklass.Replace(" " + vvsklass.Split(' ').Last(), string.Empty);
            }
            systemSettings.lblname15.Text = vvsklass + " - Namn";
            systemSettings.lblstock15.Text = vvsklass + " - Lagerfärg";
            systemSettings.lbllinecolor15.Text = vvsklass + " - Linjefärg";

            systemSettings.lblCenterLine.Text = vvsklass + " - Linjefärg Centrumlinje";
            systemSettings.lblLayLT.Text = vvsklass + " - Lagerets linjetyp";
            systemSettings.lblSysLT.Text = vvsklass + " - Linjens linjetyp";
            systemSettings.lblSysLTW.Text = vvsklass + " - Linjens bredd";
            systemSettings.lblSysLTR.Text = vvsklass + " - Kabelrörlinjens linjetyp";
            systemSettings.lblLayDetD.Text = vvsklass + " - Färg på detaljer";
            systemSettings.lblLayColD.Text = vvsklass + " - Lagerfärg på detaljer";

            // Ventilation tabs start the stack below SysColC, all other tabs below SysCol; each
            // row then sits 27 pixels (21 + 6) below the top of the row before it.
            if (vvsklass.Contains("Ventilation"))
            {
                // Each line reads the Top of a control moved on an earlier line, so the order must
                // stay as written. With a start Top of 100, LayLT lands at 127, SysLT at 154,
                // SysLTW at 181, SysLTR at 208, LayDetD at 235 and LayColD at 262, and each label
                // takes the same Y as its control.
                systemSettings.lblLayLT.Location = new Point(systemSettings.lblLayLT.Location.X, systemSettings.SysColC.Top + 21 + 6);
                systemSettings.LayLT.Location = new Point(systemSettings.LayLT.Location.X, systemSettings.SysColC.Top + 21 + 6);
                systemSettings.lblSysLT.Location = new Point(systemSettings.lblSysLT.Location.X, systemSettings.LayLT.Top + 21 + 6);
                systemSettings.SysLT.Location = new Point(systemSettings.SysLT.Location.X, systemSettings.LayLT.Top + 21 + 6);
                systemSettings.lblSysLTW.Location = new Point(systemSettings.lblSysLTW.Location.X, systemSettings.SysLT.Top + 21 + 6);
                systemSettings.SysLTW.Location = new Point(systemSettings.SysLTW.Location.X, systemSettings.SysLT.Top + 21 + 6);
                systemSettings.lblSysLTR.Location = new Point(systemSettings.lblSysLTR.Location.X, systemSettings.SysLTW.Top + 21 + 6);
                systemSettings.SysLTR.Location = new Point(systemSettings.SysLTR.Location.X, systemSettings.SysLTW.Top + 21 + 6);
                systemSettings.lblLayDetD.Location = new Point(systemSettings.lblLayDetD.Location.X, systemSettings.SysLTR.Top + 21 + 6);
                systemSettings.LayDetD.Location = new Point(systemSettings.LayDetD.Location.X, systemSettings.SysLTR.Top + 21 + 6);
                systemSettings.lblLayColD.Location = new Point(systemSettings.lblLayColD.Location.X, systemSettings.LayDetD.Top + 21 + 6);
                systemSettings.LayColD.Location = new Point(systemSettings.LayColD.Location.X, systemSettings.LayDetD.Top + 21 + 6);
            }
            else
            {
                // Same chain as the Ventilation branch, anchored to SysCol instead of SysColC.
                systemSettings.lblLayLT.Location = new Point(systemSettings.lblLayLT.Location.X, systemSettings.SysCol.Top + 21 + 6);
                systemSettings.LayLT.Location = new Point(systemSettings.LayLT.Location.X, systemSettings.SysCol.Top + 21 + 6);
                systemSettings.lblSysLT.Location = new Point(systemSettings.lblSysLT.Location.X, systemSettings.LayLT.Top + 21 + 6);
                systemSettings.SysLT.Location = new Point(systemSettings.SysLT.Location.X, systemSettings.LayLT.Top + 21 + 6);
                systemSettings.lblSysLTW.Location = new Point(systemSettings.lblSysLTW.Location.X, systemSettings.SysLT.Top + 21 + 6);
                systemSettings.SysLTW.Location = new Point(systemSettings.SysLTW.Location.X, systemSettings.SysLT.Top + 21 + 6);
                systemSettings.lblSysLTR.Location = new Point(systemSettings.lblSysLTR.Location.X, systemSettings.SysLTW.Top + 21 + 6);
                systemSettings.SysLTR.Location = new Point(systemSettings.SysLTR.Location.X, systemSettings.SysLTW.Top + 21 + 6);
                systemSettings.lblLayDetD.Location = new Point(systemSettings.lblLayDetD.Location.X, systemSettings.SysLTR.Top + 21 + 6);
                systemSettings.LayDetD.Location = new Point(systemSettings.LayDetD.Location.X, systemSettings.SysLTR.Top + 21 + 6);
                systemSettings.lblLayColD.Location = new Point(systemSettings.lblLayColD.Location.X, systemSettings.LayDetD.Top + 21 + 6);
                systemSettings.LayColD.Location = new Point(systemSettings.LayColD.Location.X, systemSettings.LayDetD.Top + 21 + 6);
            }
        }

        /// <summary>
        /// Maps a class tab index to its settings control: 1 to 10 return systemSettings1 to
        /// systemSettings10, and any other index, including 0 and negatives, returns null.
        /// </summary>
        SystemSettings GetVVSSystemSettings(int tabindex)
        {
             SystemSettings systemSetting = null;
            switch (tabindex)
            {
                    case 1:
                        systemSetting = systemSettings1;
                    break;
                    case 2:
                     systemSetting = systemSettings2;
                    break;
                    case 3:
                        systemSetting = systemSettings3;
                    break;
                    case 4:
                        systemSetting = systemSettings4;
                    break;
                    case 5:
                        systemSetting = systemSettings5;
                    break;
                    case 6:
                        systemSetting = systemSettings6;
                    break;
                    case 7:
                        systemSetting = systemSettings7;
                    break;
                    case 8:
                        systemSetting = systemSettings8;
                    break;
                    case 9:
                        systemSetting = systemSettings9;
                    break;
                    case 10:
                        systemSetting = systemSettings10;
                    break;
            }
            return systemSetting;
        }

        /// <summary>
        /// Fills the selected class tab from the cache or the default map and marks it as loaded,
        /// which allows SaveValues to store it later.
        /// </summary>
        void LoadValues()
        {           

            if (klasstabControl.SelectedIndex == 0)
                return;

            if (data != null)
            {
                var systemSetting = GetVVSSystemSettings(klasstabControl.SelectedIndex);

                // The class comes from the caption SetText wrote. "Styr && Reglersystem" contains
                // "regler" and maps to "Styr & Regler 8"; with a tab text of "5" the key below
                // becomes "Styr & Regler 85".
                string stSysNumber = GetKeyFromklass(systemSetting.groupBoxbrand.Text);

                string pKey = stSysNumber + klasstabControl.TabPages[klasstabControl.SelectedIndex].Text;

                // A Hashtable indexer returns null for a missing key instead of throwing, so a
                // first visit reads null here.
                object objectLoaded = dataloaded[pKey];

                // Publishes the class code through the shared GblVal so other code sees which
                // class is being edited.
                iutility.GblVal.cklass = stSysNumber;

                // A loaded tab and an unloaded tab that already has a snapshot are both restored
                // from savedata; only a tab with no snapshot falls back to the shared default map.
                if (objectLoaded != null && Convert.ToBoolean(objectLoaded))
                {
                    // Only the first child container of the settings control is read or written,
                    // so controls placed elsewhere in it are ignored by the cache.
                    DataConverter.DataMapToCtls((DataMap)savedata[pKey], systemSetting.Controls[0].Controls);
                }
                else
                {
                    if (savedata.ContainsKey(pKey))
                    {
                        DataConverter.DataMapToCtls((DataMap)savedata[pKey], systemSetting.Controls[0].Controls);
                    }
                    else
                    {
                        DataConverter.DataMapToCtls(data, systemSetting.Controls[0].Controls);
                    }
                }
                // Set after filling so that SaveValues accepts this key from now on, even when the
                // values came from the default map.
                dataloaded[pKey] = true;
            }
        }

        /// <summary>
        /// Snapshots the controls of the class tab at index into savedata. The tab-0 guard checks
        /// the currently selected tab rather than index, so this can be called with the tab being
        /// left while another is selected.
        /// </summary>
        void SaveValues(int index)
        {
            if (klasstabControl.SelectedIndex == 0)
                return;

            // Uses vvsklass rather than the caption; the key matches the one LoadValues built only
            // when both name the same class through GetKeyFromklass.
            string pklass = GetKeyFromklass(vvsklass);

            string pKey = "" + pklass + klasstabControl.TabPages[index].Text;

            // Keys are compared in lower case, so these Styr & Regler tab keys return without
            // storing anything, whatever their casing.
            if (pKey.ToLower() == "styr & regler 85" || pKey.ToLower() == "styr & regler 86" || 
                pKey.ToLower() == "styr & regler 87" || pKey.ToLower() == "styr & regler 88" || pKey.ToLower() == "styr & regler 89" 
                || pKey.ToLower() == "styr & regler 810")
            {
                return;
            }

            if (dataloaded == null)
                return;

            object objectLoaded = dataloaded[pKey];

            iutility.GblVal.pklass = pklass;

            // Only tabs that LoadValues filled are stored; a tab never shown keeps no snapshot and
            // will load from the default map.
            if (objectLoaded != null && Convert.ToBoolean(objectLoaded))
            {
                // Tab 0 has no settings control, and GetVVSSystemSettings would return null for
                // it.
                if (index != 0)
                {
                    var systemSetting = GetVVSSystemSettings(index);

                    // Replaces any earlier snapshot for this key with a fresh map built from the
                    // current control values.
                    savedata[pKey] = DataConverter.CtlsToDataMap(systemSetting.Controls[0].Controls);
                }
            }
        }

        /// <summary>
        /// Turns a class name or caption into its class code by case-insensitive substring tests in
        /// a fixed order. The first match wins, so text containing both "avlopp" and "värme" maps
        /// to "Avlopp 51". Text with no match gives an empty string, and a null argument throws on
        /// ToLower.
        /// </summary>
        string GetKeyFromklass(string vvsklass)
        {
            if (vvsklass.ToLower().Contains("avlopp"))
            {
                return "Avlopp 51";
            }
            else if (vvsklass.ToLower().Contains("tappvatten"))
            {
                return "Tappvatten 52";
            }
            else if (vvsklass.ToLower().Contains("sprinkler"))
            {
                return "Sprinkler 53";
            }
            else if (vvsklass.ToLower().Contains("gas/tryckluft"))
            {
                return "Gas/Tryckluft 54";
            }
            else if (vvsklass.ToLower().Contains("kyla"))
            {
                return "Kyla 55";
            }
            else if (vvsklass.ToLower().Contains("värme"))
            {
                return "Värme 56";
            }
            else if (vvsklass.ToLower().Contains("ventilation"))
            {
                return "Ventilation 57";
            }
            else if (vvsklass.ToLower().Contains("regler"))
            {
                return "Styr & Regler 8";
            }
            else if (vvsklass.ToLower().Contains("knx"))
            {
                return "KNX 58";
            }

            return string.Empty;
        }

        /// <summary>
        /// Copies an embedded manifest resource, named from a fixed prefix plus fileName, to
        /// desPath\fileName, creating the folder if needed and deleting any existing file first.
        /// </summary>
        private void readRes(string fileName, string desPath, Assembly curAssembly)
        {
            FileInfo targetFile = new FileInfo(desPath + "\\" + fileName);

            if (!targetFile.Directory.Exists)
            {
                targetFile.Directory.Create();
            }
            if (targetFile.Exists)
            {
                try
                {
                    // IOException and other failures show a message and stop the method, but an
                    // UnauthorizedAccessException is swallowed, and the method goes on to try the
                    // write anyway.
                    targetFile.Delete();
                }
                catch (IOException ex)
                {
                    MessageBox.Show("User might not have sufficient previleges. " + ex.Message, GblVal.vvscaption);
                    return;
                }
                catch (UnauthorizedAccessException ex)
                {

                }
                catch (Exception ex)
                {
                    MessageBox.Show("User might not have sufficient previleges. " + ex.Message, GblVal.vvscaption);
                    return;
                }
            }

            try
            {
                // GetManifestResourceStream returns null when no resource has that name; the Read
                // below then throws, and the outer catch reports it.
                // using closes both streams also when the copy fails.
                using (Stream resourceStream = curAssembly.GetManifestResourceStream("IxdeRo_VVS_LT_Setup.BranddirektLT." + fileName))
                using (FileStream sendFile = targetFile.OpenWrite())
                {
                    byte[] buffer = new byte[4096];
                    int bytesRead;
                    // Copies in 4096-byte chunks until Read returns 0 at the end of the stream; only
                    // bytesRead bytes are written, so a short final chunk is not padded.
                    while ((bytesRead = resourceStream.Read(buffer, 0, 4096)) > 0)
                    {
                        sendFile.Write(buffer, 0, bytesRead);
                    }
                    sendFile.Close();
                    resourceStream.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("User might not have sufficient previleges. " + ex.Message, GblVal.vvscaption);
                return;
            }
            // The log line is reached only when the copy succeeds; every failure path returns
            // before it.
            GblVal.AppendLog("readRes(string fileName, string desPath, Assembly curAssembly) ends here ");
        }

        /// <summary>
        /// Load handler that passes the properties.config path under AppPath to the three-argument
        /// overload, then stops the slider thread and brings the dialog to the front.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            frmMain_Load(sender, e, iutility.GblVal.AppPath + "\\properties.config");
            // The completion flag is set before the abort, so the slider code can see that loading
            // has finished.
            GblVal.SliderCompleted = true;
            try
            {
                GblVal.sliderThread.Abort();
            }
            catch (System.Threading.ThreadAbortException) { }

            // Activate brings the dialog to the foreground once loading has finished.
            this.Activate();
        }

        /// <summary>
        /// Returns the text of every LineType element in IxdeRoVVSLTLine.config under AppPath.
        /// Any failure, such as a missing file or bad XML, switches to the built-in list below. A
        /// readable file with no LineType elements gives an empty list, with no fallback.
        /// </summary>
        public List<string> GetLineTypeList()
        {
            List<string> LineTypeList = new List<string>(); ;
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(iutility.GblVal.AppPath + "\\IxdeRoVVSLTLine.config");
                var data = xmlDoc.GetElementsByTagName("LineType");
                // InnerXml keeps markup, so an entity such as &amp; inside an element would come
                // back escaped rather than as plain text.
                LineTypeList = data.Cast<XmlNode>().Select(n => n.InnerXml).ToList();
            }
            catch (Exception ex)
            {
                var xmlDoc = new XmlDocument();
                var xmlFile = @"<configuration><LineTypes><LineType>ByLayer</LineType><LineType>ByBlock</LineType><LineType>CONTINUOUS</LineType><LineType>CADVENT_ABOVE_FLOOR</LineType><LineType>CADVENT_BELOW_FLOOR</LineType><LineType>CADVENT_CENTERLINE</LineType><LineType>CADVENT_CONTINUOUS</LineType><LineType>CADVENT_HIDDEN</LineType><LineType>CADVENT_INSULATION</LineType><LineType>CADVENT_LINING</LineType><LineType>ACAD_ISO02W100</LineType><LineType>ACAD_ISO03W100</LineType><LineType>ACAD_ISO04W100</LineType><LineType>ACAD_ISO05W100</LineType><LineType>ACAD_ISO06W100</LineType><LineType>ACAD_ISO07W100</LineType><LineType>ACAD_ISO08W100</LineType><LineType>ACAD_ISO09W100</LineType><LineType>ACAD_ISO10W100</LineType><LineType>ACAD_ISO11W100</LineType><LineType>ACAD_ISO12W100</LineType><LineType>ACAD_ISO13W100</LineType><LineType>ACAD_ISO14W100</LineType><LineType>ACAD_ISO15W100</LineType><LineType>BATTING</LineType><LineType>BORDER</LineType><LineType>BORDER2</LineType><LineType>BORDERX2</LineType><LineType>CENTER</LineType><LineType>CENTER2</LineType><LineType>CENTERX2</LineType><LineType>DASHDOT</LineType><LineType>DASHDOT2</LineType><LineType>DASHDOTX2</LineType><LineType>DASHED</LineType><LineType>DASHED2</LineType><LineType>DASHEDX2</LineType><LineType>DIVIDE</LineType><LineType>DIVIDE2</LineType><LineType>DIVIDEX2</LineType><LineType>DOT</LineType><LineType>DOT2</LineType><LineType>DOTX2</LineType><LineType>FENCELINE1</LineType><LineType>FENCELINE2</LineType><LineType>GAS_LINE</LineType><LineType>HIDDEN</LineType><LineType>HIDDEN2</LineType><LineType>HIDDENX2</LineType><LineType>HOT_WATER_SUPPLY</LineType><LineType>PHANTOM</LineType><LineType>PHANTOM2</LineType><LineType>PHANTOMX2</LineType><LineType>TRACKS</LineType><LineType>ZIGZAG</LineType><LineType>POINTHS_DASHED</LineType><LineType>POINTHS_KV</LineType><LineType>POINTHS_SPV</LineType><LineType>POINTHS_TRI</LineType><LineType>POINTHP_VVS6</LineType><LineType>POINTHP_2V-CENT</LineType><LineType>POINTHP_2V-DOUBLEDOT</LineType><LineType>POINTHP_2V-DASH</LineType><LineType>POINTV_DASHED</LineType><LineType>POINTV_CENTERLINE</LineType><LineType>POINTV_DOUBLEDOT2</LineType><LineType>POINTV_DASHDOT</LineType><LineType>POINTHP_2V-CONTINUOUS</LineType><LineType>POINTHP_V-OLJE</LineType><LineType>POINTHP_V-TRI</LineType><LineType>POINTV_2V-DASH</LineType><LineType>POINTV_DOUBLEDOT</LineType><LineType>POINTV_V-DOUBLEDOT</LineType><LineType>POINTHP_VVS4</LineType><LineType>POINTHP_VVS5</LineType><LineType>HD-ACH-1</LineType><LineType>HD-ACH-2</LineType><LineType>HD-ACV-1</LineType><LineType>HD-ACV-2</LineType><LineType>HD-BCH-1</LineType><LineType>HD-BCH-2</LineType><LineType>HD-CENTER</LineType><LineType>HD-CONT</LineType><LineType>HD-DDD-1</LineType><LineType>HD-DDD-2</LineType><LineType>HD-DDDD-1</LineType><LineType>HD-DDDD-2</LineType><LineType>HD-DDTD-1</LineType><LineType>HD-DDTD-2</LineType><LineType>HD-TD-1</LineType><LineType>HD-TD-2</LineType><LineType>VVS1</LineType><LineType>VVS2</LineType><LineType>VVS3</LineType><LineType>VVS4</LineType><LineType>VVS5</LineType><LineType>VVS6</LineType><LineType>VVS7</LineType><LineType>VVS8</LineType><LineType>CADVENT_ABOVE_CUT</LineType><LineType>POINTHP_V-G</LineType><LineType>POINTHP_VVS2</LineType><LineType>POINTHP_VVS3</LineType><LineType>POINTHP_VVS7</LineType><LineType>POINTHP_VVS8</LineType><LineType>POINTV_V-CENT</LineType><LineType>DASHDOT1</LineType><LineType>DASHDOT3</LineType><LineType>DASHDOT4</LineType><LineType>DASHED_2</LineType><LineType>DASHED_3</LineType><LineType>DASHED_4</LineType><LineType>DASHED_1</LineType><LineType>DemolishLine1</LineType><LineType>BD-E</LineType><LineType>BD-EI</LineType><LineType>BD-EW</LineType><LineType>BD-R</LineType><LineType>BD-RE</LineType><LineType>BD-REI</LineType><LineType>BD-E120</LineType><LineType>BD-E15</LineType><LineType>BD-E180</LineType><LineType>BD-E240</LineType><LineType>BD-E30</LineType><LineType>BD-E360</LineType><LineType>BD-E45</LineType><LineType>BD-E60</LineType><LineType>BD-E90</LineType><LineType>BD-EI120</LineType><LineType>BD-EI15</LineType><LineType>BD-EI180</LineType><LineType>BD-EI240</LineType><LineType>BD-EI30</LineType><LineType>BD-EI360</LineType><LineType>BD-EI45</LineType><LineType>BD-EI60</LineType><LineType>BD-EI90</LineType><LineType>BD-EW120</LineType><LineType>BD-EW15</LineType><LineType>BD-EW180</LineType><LineType>BD-EW240</LineType><LineType>BD-EW30</LineType><LineType>BD-EW360</LineType><LineType>BD-EW45</LineType><LineType>BD-EW60</LineType><LineType>BD-EW90</LineType><LineType>BD-R120</LineType><LineType>BD-R15</LineType><LineType>BD-R180</LineType><LineType>BD-R240</LineType><LineType>BD-R30</LineType><LineType>BD-R360</LineType><LineType>BD-R45</LineType><LineType>BD-R60</LineType><LineType>BD-R90</LineType><LineType>BD-RE120</LineType><LineType>BD-RE15</LineType><LineType>BD-RE180</LineType><LineType>BD-RE240</LineType><LineType>BD-RE30</LineType><LineType>BD-RE360</LineType><LineType>BD-RE45</LineType><LineType>BD-RE60</LineType><LineType>BD-RE90</LineType><LineType>BD-REI120</LineType><LineType>BD-REI15</LineType><LineType>BD-REI180</LineType><LineType>BD-REI240</LineType><LineType>BD-REI30</LineType><LineType>BD-REI360</LineType><LineType>BD-REI45</LineType><LineType>BD-REI60</LineType><LineType>BD-REI90</LineType></LineTypes></configuration>";
                // The fallback list is parsed with the same element name as the file, so both
                // paths produce the same shape of result.
                xmlDoc.LoadXml(xmlFile);

                var data = xmlDoc.GetElementsByTagName("LineType");
                LineTypeList = data.Cast<XmlNode>().Select(n => n.InnerXml).ToList();
            }

            return LineTypeList;

        }

        /// <summary>
        /// Works like GetLineTypeList but reads TextStyle elements from the same config file; on
        /// any failure it returns the four built-in styles, Standard, Arial, Isocp and Isocp2.
        /// </summary>
        public List<string> GetTextStyleList()
        {
            List<string> TextStyleList = new List<string>(); ;
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(iutility.GblVal.AppPath + "\\IxdeRoVVSLTLine.config");
                var data = xmlDoc.GetElementsByTagName("TextStyle");
                TextStyleList = data.Cast<XmlNode>().Select(n => n.InnerXml).ToList();
            }
            catch (Exception ex)
            {
                var xmlDoc = new XmlDocument();
                var xmlFile = @"<configuration><TextStyles><TextStyle>Standard</TextStyle><TextStyle>Arial</TextStyle><TextStyle>Isocp</TextStyle><TextStyle>Isocp2</TextStyle></TextStyles></configuration>";
                xmlDoc.LoadXml(xmlFile);

                var data = xmlDoc.GetElementsByTagName("TextStyle");
                // As with line types, a readable file with no TextStyle elements returns an empty
                // list rather than these defaults.
                TextStyleList = data.Cast<XmlNode>().Select(n => n.InnerXml).ToList();
            }

            return TextStyleList;

        }
    }
}
