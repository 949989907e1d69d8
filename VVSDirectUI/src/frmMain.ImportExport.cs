/*
 * Runs the settings form's interactions: moving focus to a named setting, exporting and importing
 * settings files, resetting to the shipped properties, loading ISO 13567 layer presets and
 * building the licence and system-requirements text. Export and import choose between the Windows
 * Forms file dialogs and a native OpenFileName dialog from LibWrap, depending on
 * GblVal.ParentModuleName. Settings move between controls and files as DataMap objects through
 * DataConverter, SaveBL and PropertiesBL. The DataList, data and savedata fields are shared: reset
 * and preset loading replace them, and export appends every savedata entry after the control
 * values. System buttons are often called directly with null arguments to switch the visible
 * system before focus or class-tab changes are applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VVSDirectUI;
using Microsoft.Win32;
using iutility;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using System.Management;


namespace VVSDirectUI
{
    /// <summary>
    /// This is the main class for this application
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Finds the control registered under variablename in GblVal.ControlsCollection and brings
        /// it into view and focus. Its Tag chooses the route: no tag uses the generic ancestor
        /// walk, "layer" picks the system panel from the control's grandparent, and other tags
        /// decode the system and class tab from the variable name itself.
        /// </summary>
        private void SetFocus(string variablename)
        {

            // A name missing from the collection gives null, and the method then does nothing.
            Control ctl = iutility.GblVal.ControlsCollection[variablename];
            if (ctl == null)
            {
                return;
            }
            string tag = Convert.ToString(ctl.Tag);
            // Convert.ToString turns a null Tag into an empty string, so both untagged cases take
            // the generic ancestor walk.
            if (tag == null || tag == string.Empty)
            {
                SetFocus(ctl);
            }
            else
            {
                // Only the last word of each entry is used, as a numeric suffix that must directly
                // follow ctl.Name in variablename; the entry's text then picks which system button
                // to click.
                string[] systemKeys = { "Avlopp 51", "Tappvatten 52", "Sprinkler 53", "Gas/Tryckluft 54", "Kyla 55", "Värme 56", "Ventilation 57", "Styr & Regler 8" , "KNX 58" };

                // Layer controls sit two levels inside a system panel, so the grandparent's name
                // tells which system button must be clicked before the field can be shown.
                if (tag == "layer")
                {
                    string parentname = ctl.Parent.Parent.Name;
                    bool flag = false;
                    if (parentname == "avlopp1")
                    {
                        flag = true;
                        btnAvlopp_Click(null, null);
                    }
                    else if (parentname == "tappvattensystem1")
                    {
                        flag = true;
                        btnTappvattensystem_Click(null, null);
                    }
                    else if (parentname == "sprinkler_System1")
                    {
                        flag = true;
                        btnSprinklerSystem_Click(null, null);
                    }
                    else if (parentname == "gas_tryckluft_System1")
                    {
                        flag = true;
                        btnGastryckluftSystem_Click(null, null);

                    }
                    else if (parentname == "kylsystem1")
                    {
                        flag = true;
                        btnKylsystem_Click(null, null);
                    }
                    else if (parentname == "värmesystem1")
                    {
                        flag = true;
                        btnVärmesystem_Click(null, null);
                    }
                    else if (parentname == "ventilation__System1")
                    {
                        flag = true;
                        btnVentilationSystem_Click(null, null);
                    }
                    else if (parentname == "styrsystem1")
                    {
                        flag = true;
                        btnStyrsystem_Click(null, null);
                    }
                    else if (parentname == "knx1")
                    {
                        flag = true;
                        btnKNXSystem_Click(null, null);
                    }

                    // When the grandparent is no known system panel, control falls through to the
                    // "number" check and the name-suffix loop below.
                    if (flag)
                    {
                        // Layer fields are always shown on the second main tab and on the first
                        // class tab, index 0.
                        tabvvsdirekt.SelectedIndex = 1;
                        klasstabControl.SelectedIndex = 0;
                        // Focus is set from the outermost container inward, grandparent then
                        // parent then the field, so each container becomes active before the field
                        // itself is selected.
                        this.ActiveControl = ctl.Parent.Parent;
                        ctl.Parent.Parent.Focus();
                        ctl.Parent.Parent.Select();
                        this.ActiveControl = ctl.Parent;
                        ctl.Parent.Focus();
                        ctl.Parent.Select();
                        this.ActiveControl = ctl;
                        ctl.Focus();
                        ctl.Select();
                        // Text boxes and combo boxes get their whole text selected so the user can
                        // type over the value at once; other control types only get focus.
                        if (ctl.GetType() == typeof(System.Windows.Forms.TextBox))
                        {
                            ((TextBox)ctl).SelectionStart = 0;
                            ((TextBox)ctl).SelectionLength = ctl.Text.Length;
                        }
                        else if (ctl.GetType() == typeof(System.Windows.Forms.ComboBox))
                        {
                            ((ComboBox)ctl).SelectionStart = 0;
                            ((ComboBox)ctl).SelectionLength = ctl.Text.Length;
                        }
                        return;
                    }

                }

                // Number fields three levels below the main tab control are not tied to a system
                // or class, so they use the generic ancestor walk.
                if (tag == "number" && ctl.Parent.Parent.Parent.Name == "tabvvsdirekt")
                {
                    SetFocus(ctl);
                    return;
                }
                // Tries each system suffix in order. For example, with ctl.Name "X" and
                // variablename "X513", the "Avlopp 51" entry matches because "X513" starts with
                // "X51".
                foreach (var word in systemKeys)
                {
                    string word1 = word.Split(' ').Last();
                    // Entries whose suffix does not follow the control name are skipped, so at
                    // most the first matching system is used.
                    if (!variablename.StartsWith(ctl.Name + word1))
                    {
                        continue;
                    }



                    int num = -1;
                    // Names ending in "R" carry the class digit just before the R: for "X515R" the
                    // last two characters "5R" become "5", so num is 5.
                    if (variablename.EndsWith("R"))
                    {
                        num = Convert.ToInt32(variablename.Substring(variablename.Length - 2).Replace("R", string.Empty));
                    }
                    else
                    {
                        // Other names carry the class digit as their last character, so "X513"
                        // gives num 3.
                        num = Convert.ToInt32(variablename.Substring(variablename.Length - 1));
                    }

                    string[] specialstr = { "SysName", "LayCol", "SysCol", "LayLT", "SysLT", "LayDetD", "LayColD", "SysColC" };

                    var specialarr = specialstr.Where(s => variablename.StartsWith(s)).ToArray();
                    // For names starting with one of these prefixes and ending in "10", the last
                    // character alone would give 0, so the class tab is set to 10 instead.
                    if (specialarr.Length > 0 && variablename.EndsWith("10"))
                    {
                        num = 10;
                    }

                    bool flag = false;

                    // The system is chosen by the words in the matched entry, checked in the same
                    // order as the systemKeys array.
                    if (word.Contains("Avlopp"))
                    {
                        flag = true;
                        btnAvlopp_Click(null, null);

                    }
                    else if (word.Contains("Tappvatten"))
                    {
                        flag = true;
                        btnTappvattensystem_Click(null, null);
                    }
                    else if (word.Contains("Sprinkler"))
                    {
                        flag = true;
                        btnSprinklerSystem_Click(null, null);
                    }
                    else if (word.Contains("Gas"))
                    {
                        flag = true;
                        btnGastryckluftSystem_Click(null, null);
                    }
                    else if (word.Contains("Kyla"))
                    {
                        flag = true;
                        btnKylsystem_Click(null, null);

                    }
                    else if (word.Contains("Värme"))
                    {
                        flag = true;
                        btnVärmesystem_Click(null, null);
                    }
                    else if (word.Contains("Ventilation"))
                    {
                        flag = true;
                        btnVentilationSystem_Click(null, null);
                    }
                    else if (word.Contains("Styr"))
                    {
                        flag = true;
                        btnStyrsystem_Click(null, null);
                    }
                    else if (word.Contains("KNX"))
                    {
                        flag = true;
                        btnKNXSystem_Click(null, null);
                    }

                    if (flag)
                    {

                        // Shows the main tab at index 1 and the class tab decoded from the name,
                        // then applies the same outer-to-inner focus chain as for layer fields.
                        tabvvsdirekt.SelectedIndex = 1;
                        klasstabControl.SelectedIndex = num;

                        this.ActiveControl = ctl.Parent.Parent;
                        ctl.Parent.Parent.Focus();
                        ctl.Parent.Parent.Select();
                        this.ActiveControl = ctl.Parent;
                        ctl.Parent.Focus();
                        ctl.Parent.Select();
                        this.ActiveControl = ctl;
                        ctl.Focus();
                        ctl.Select();
                        if (ctl.GetType() == typeof(System.Windows.Forms.TextBox))
                        {
                            ((TextBox)ctl).SelectionStart = 0;
                            ((TextBox)ctl).SelectionLength = ctl.Text.Length;
                        }
                        else if (ctl.GetType() == typeof(System.Windows.Forms.ComboBox))
                        {
                            ((ComboBox)ctl).SelectionStart = 0;
                            ((ComboBox)ctl).SelectionLength = ctl.Text.Length;
                        }
                        // Stops after the first system whose suffix matched, so later entries are
                        // never tried.
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Makes a control reachable by selecting every tab page on its path from the form, then
        /// focuses it and selects its text.
        /// </summary>
        private void SetFocus(Control ctrl)
        {
            Control target = ctrl;
            List<Control> lst = new List<Control>();
            // Collects ancestors up to, not including, the parent named "frmmain" in any case; the
            // control must sit below such a parent for the climb to end.
            while (ctrl.Parent.Name.ToLower() != "frmmain")
            {
                lst.Add(ctrl.Parent);
                ctrl = ctrl.Parent;
            }
            // Reversed so the list runs from the outermost container down to the direct parent,
            // the order in which tabs must be opened.
            lst.Reverse();
            for (int i = 0; i < lst.Count; i++)
            {
                // A TabPage is made visible by setting it as the selected tab of the container
                // just before it in the list, when that container is a TabControl.
                if (typeof(TabPage) == lst[i].GetType())
                {
                    if (lst[i - 1] as TabControl != null)
                    {
                        (lst[i - 1] as TabControl).SelectedTab = (TabPage)lst[i];
                    }
                }

                this.ActiveControl = lst[i];
                lst[i].Focus();
                lst[i].Select();
            }
            // The target is focused only after every enclosing tab page has been selected, since a
            // control on a hidden page cannot show focus.
            target.Focus();
            target.Select();
            if (target.GetType() == typeof(System.Windows.Forms.TextBox))
            {
                ((TextBox)target).SelectionStart = 0;
                ((TextBox)target).SelectionLength = target.Text.Length;
            }
            else if (target.GetType() == typeof(System.Windows.Forms.ComboBox))
            {
                ((ComboBox)target).SelectionStart = 0;
                ((ComboBox)target).SelectionLength = target.Text.Length;
            }
            // ActiveControl is set last so the form's active control ends as the target rather
            // than one of its containers.
            this.ActiveControl = target;
        }

        private void btncancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnhelp_Click(object sender, System.EventArgs e)
        {
            VVSUIClass.ShowPDFfile();
        }

        /// <summary>
        /// Restores the settings from properties.config in the application folder and shows them in
        /// the controls.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            string cFilename = iutility.GblVal.AppPath + "\\properties.config";
            iutility.Properties.Load(cFilename);
            // A new PropertiesBL replaces the shared DataList, and the data and savedata fields
            // are taken from it so later exports use the reloaded values.
            DataList = new PropertiesBL();
            DataList.LoadPropertyList();
            data = DataList.data;
            savedata = DataList.savedata;

            DataMapToCtls();
        }

        /// <summary>
        /// Hosts reporting "icad" as parent module use the native dialog path; all other hosts use
        /// the Windows Forms dialog.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
            {
                if (GblVal.ParentModuleName.ToLower() == "icad")
                {
                    this.btnSave_Click_icad();
                    return;
                }
                this.btnSave_Click();
            }
        /// <summary>
        /// Exports the current settings to a .config file chosen by the user, then offers a
        /// follow-up dialog.
        /// </summary>
        private void btnSave_Click()
        {

            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            // btnok_Click runs with false and an empty path before the dialog opens, with a wait
            // cursor shown during the call.
            this.btnok_Click(false, string.Empty);
            
            this.UseWaitCursor = false;
            Cursor.Current = Cursors.Arrow;


            System.Windows.Forms.SaveFileDialog saveFile = new System.Windows.Forms.SaveFileDialog();
            saveFile.InitialDirectory = "C:\\";
            saveFile.Title = "Exportera IxdeRo VVS LT Inställningar";
            saveFile.Filter = "*.config|*.config";
            saveFile.DefaultExt = "config";

            if (saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Values are read from each settings group box and from the first child control of
                // every system panel, which holds that system's fields, and merged into one
                // DataMap.
                DataMap dmCtls = DataConverter.CtlsToDataMap(this.groupscf.Controls);
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupscf.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupBoxSchema.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupBoxlager.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupBoxLinetype1.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.grouptext.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.attributes.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.knx1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.avlopp1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.tappvattensystem1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.sprinkler_System1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.gas_tryckluft_System1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.kylsystem1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.värmesystem1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.ventilation__System1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.styrsystem1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupdefaults.Controls));
                FileInfo fInfo = new FileInfo(saveFile.FileName);
                // The profile name is the chosen file name with ".config" removed, so
                // "Projekt.config" is saved as profile "Projekt".
                dmCtls["VPROFILE"] = fInfo.Name.Replace(".config", string.Empty);
                // RORTYP is "Line" only when ritningmedLine is checked; every other state stores
                // "PLine".
                dmCtls["RORTYP"] = ritningmedLine.Checked ? "Line" : ritningmedPLine.Checked ? "PLine" : "PLine";
                // The control values are written first, then every DataMap held in savedata is
                // appended to the same file.
                SaveBL.SaveProperties(saveFile.FileName, dmCtls);
                foreach (DictionaryEntry entry in savedata)
                {
                    SaveBL.AppendProperties(saveFile.FileName, (DataMap)entry.Value);
                }
                Cursor = Cursors.Arrow;
                // Only a Yes answer from this dialog calls btnok_Click again, this time with the
                // exported file path.
                Systeminstallningen systeminstallningen = new Systeminstallningen();
                if (systeminstallningen.ShowDialog() == DialogResult.Yes)
                {
                    systeminstallningen.Close();
                    this.btnok_Click(false, saveFile.FileName);
                }
            }
        }

        /// <summary>
        /// Same export as btnSave_Click, but the file is chosen through the native save dialog
        /// wrapped by LibWrap.
        /// </summary>
        private void btnSave_Click_icad()
        {

            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            this.btnok_Click(false, string.Empty);

            this.UseWaitCursor = false;
            Cursor.Current = Cursors.Arrow;
            OpenFileName ofn = new OpenFileName();
            // The native dialog needs the structure size to know which layout it was given.
            ofn.structSize = Marshal.SizeOf(ofn);
            // The filter is a description and a pattern separated and ended by null characters, as
            // the native dialog expects.
            ofn.filter = "IxdeRo VVS LT Files\0*.config\0";
            // Preallocated buffers of 256 and 64 characters receive the chosen path and file
            // title; maxFile and maxFileTitle tell the dialog their lengths.
            ofn.file = new string(new char[256]);
            ofn.maxFile = ofn.file.Length;
            ofn.fileTitle = new string(new char[64]);
            ofn.maxFileTitle = ofn.fileTitle.Length;
            ofn.initialDir = "C:\\";
            ofn.title = "Exportera IxdeRo VVS LT Inställningar";
            ofn.defExt = "config";

            // GetSaveFileName returns false when the user cancels, and nothing is exported.
            if(LibWrap.GetSaveFileName(ofn))
            {
                DataMap dmCtls = DataConverter.CtlsToDataMap(this.groupscf.Controls);
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupscf.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupBoxSchema.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupBoxlager.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupBoxLinetype1.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.grouptext.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.attributes.Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.knx1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.avlopp1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.tappvattensystem1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.sprinkler_System1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.gas_tryckluft_System1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.kylsystem1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.värmesystem1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.ventilation__System1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.styrsystem1.Controls[0].Controls));
                dmCtls.Append(DataConverter.CtlsToDataMap(this.groupdefaults.Controls));
                // After the call, ofn.file holds the chosen path and is used as the export target.
                FileInfo fInfo = new FileInfo(ofn.file);
                dmCtls["VPROFILE"] = fInfo.Name.Replace(".config", string.Empty);
                dmCtls["RORTYP"] = ritningmedLine.Checked ? "Line" : ritningmedPLine.Checked ? "PLine" : "PLine";
                SaveBL.SaveProperties(ofn.file, dmCtls);
                foreach (DictionaryEntry entry in savedata)
                {
                    SaveBL.AppendProperties(ofn.file, (DataMap)entry.Value);
                }
                Cursor = Cursors.Arrow;
                Systeminstallningen systeminstallningen = new Systeminstallningen();
                if (systeminstallningen.ShowDialog() == DialogResult.Yes)
                {
                    systeminstallningen.Close();
                    this.btnok_Click(false, ofn.file);
                }
            }
        }


        /// <summary>
        /// Import takes the native dialog path for "icad" hosts and the Windows Forms path
        /// otherwise.
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            if(GblVal.ParentModuleName.ToLower()=="icad")
            {
                execute_btnImport_Click_icad();
                return;
            }

            execute_btnImport_Click();
        }
        /// <summary>
        /// Imports a settings file after checking that it was written for this program, then
        /// reloads the form from it.
        /// </summary>
        private void execute_btnImport_Click()
        {
            System.Windows.Forms.OpenFileDialog openFile = new System.Windows.Forms.OpenFileDialog();
            openFile.InitialDirectory = iutility.GblVal.AppPath;
            openFile.Title = "Importera IxdeRo VVS LT Inställningar";
            openFile.DefaultExt = "config";
            openFile.Filter = "*.config|*.config";

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // A name typed into the dialog that does not exist stops the import with a
                // message.
                if (!System.IO.File.Exists(openFile.FileName))
                {
                    MessageBox.Show("Filen saknas", GblVal.productname);
                    return;
                }
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver set, the document is loaded without fetching external resources
                // it refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(openFile.FileName);
                System.Xml.XmlNodeList NodeList = xmlDoc.GetElementsByTagName("APPLICATION");
                System.Xml.XmlNodeList customsettingsNodeList = xmlDoc.GetElementsByTagName("CustomSettings");
                System.Xml.XmlNodeList linetypeNodeList = xmlDoc.GetElementsByTagName("LineTypes");
                System.Xml.XmlNodeList appsettingNodeList = xmlDoc.GetElementsByTagName("appSettings");
                // A file with any CustomSettings or LineTypes element, or with any appSettings
                // element, is rejected as a settings file for another program; for example, one
                // with only LineTypes fails here.
                if (!(customsettingsNodeList.Count == 0 && linetypeNodeList.Count == 0) || appsettingNodeList.Count != 0)
                {
                    MessageBox.Show("Ni har valt felaktig inställningsfil. Välj en inställningsfil avsedd för " + GblVal.vvscaption + " för att aktivera inställningar.");
                }
                else if (NodeList.Count == 0)
                {
                    MessageBox.Show("Felaktig fil för "+ GblVal.vvscaption, GblVal.productname);
                }
                else
                {
                    // Only the first APPLICATION element is checked, and its VALUE attribute must
                    // equal GblVal.vvscaption ignoring case.
                    System.Xml.XmlAttribute vNodeAttribute = NodeList[0].Attributes["VALUE"];
                    if (vNodeAttribute == null)
                    {
                        MessageBox.Show("Felaktig fil för  "+GblVal.vvscaption+" Värdet i attributet är inte giltigt.", GblVal.productname);
                    }
                    else if (!vNodeAttribute.Value.ToLower().Equals(GblVal.vvscaption.ToLower()))
                    {
                        MessageBox.Show("Felaktig fil för  "+GblVal.vvscaption, GblVal.productname);
                    }
                    else
                    {
                        // The file is loaded into iutility.Properties before frmMain_Load runs
                        // with the same path.
                        iutility.Properties.Load(openFile.FileName);
                        Cursor.Current = Cursors.WaitCursor;
                        this.frmMain_Load(null, null, openFile.FileName);
                        FileInfo fInfo = new FileInfo(openFile.FileName);
                        // The window title shows the caption and the profile name, so
                        // "Projekt.config" gives "<caption> - Projekt".
                        this.Text = GblVal.vvscaption +" - "+ fInfo.Name.Replace(".config", string.Empty);
                        Cursor.Current = Cursors.Arrow;
                    }
                }
            }
        }


        /// <summary>
        /// Imports through the native open dialog; here only the APPLICATION element and its VALUE
        /// attribute are checked.
        /// </summary>
        private void execute_btnImport_Click_icad()
        {

            OpenFileName ofn = new OpenFileName();
            ofn.structSize = Marshal.SizeOf(ofn);
            ofn.filter = "IxdeRo VVS LT Files\0*.config\0";
            ofn.file = new string(new char[256]);
            ofn.maxFile = ofn.file.Length;
            ofn.fileTitle = new string(new char[64]);
            ofn.maxFileTitle = ofn.fileTitle.Length;
            ofn.initialDir = "C:\\";
            ofn.title = "Importera IxdeRo VVS LT Inställningar";
            ofn.defExt = "config";
            if (LibWrap.GetOpenFileName(ofn))
            {
                if (!System.IO.File.Exists(ofn.file))
                {
                    MessageBox.Show("File does not exists", GblVal.productname);
                    return;
                }
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ofn.file);
                System.Xml.XmlNodeList NodeList = xmlDoc.GetElementsByTagName("APPLICATION");

                if (NodeList.Count == 0)
                {
                    MessageBox.Show("Invalid " + GblVal.vvscaption + " File", GblVal.productname);
                }
                else
                {
                    System.Xml.XmlAttribute vNodeAttribute = NodeList[0].Attributes["VALUE"];
                    if (vNodeAttribute == null)
                    {
                        MessageBox.Show("Invalid " + GblVal.vvscaption + " File. VALUE attribute doest not exists in application node", GblVal.productname);
                    }
                    else if (!vNodeAttribute.Value.ToLower().Equals(GblVal.vvsfilename.ToLower()))
                    {
                        MessageBox.Show("Invalid " + GblVal.vvscaption + " File", GblVal.productname);
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        this.frmMain_Load(null, null, ofn.file);
                        Cursor.Current = Cursors.Arrow;
                    }
                }

            }
            
        }

        /// <summary>
        /// Posts the command that shows the add-in toolbar through the wrapper matching the host;
        /// any other module name does nothing.
        /// </summary>
        private void btnCallToolBar_Click(object sender, System.EventArgs e)
        {
            if (GblVal.ParentModuleName.ToLower() == "acad")
            {
                DLLWraper.InvokeacedPostCommand("-TOOLBAR VVSDLT.VVSDLT SHOW ");
            }
            else if (GblVal.ParentModuleName.ToLower() == "zwcad")
            {
                DLLWraper.InvokesdsPostCommand2("-TOOLBAR VVSDLT.VVSDLT SHOW ");
            }
            else if (GblVal.ParentModuleName.ToLower() == "icad")
            {
                DLLWraper.InvokesdsPostCommand();
            }
        }

        /// <summary>
        /// Loads the iso13567-1.config preset from the application folder into the system panels.
        /// </summary>
        private void btnISO13567_1_Click(object sender, EventArgs e)
        {

            Loadiso13567Values(iutility.GblVal.AppPath + "\\iso13567-1.config");
        }

        /// <summary>
        /// Loads the iso13567-2.config preset from the application folder into the system panels.
        /// </summary>
        private void btnISO13567_2_Click(object sender, EventArgs e)
        {

            Loadiso13567Values(iutility.GblVal.AppPath + "\\iso13567-2.config");
        }


        /// <summary>
        /// Loads an ISO layer preset file and writes its values into every system panel, leaving
        /// the other group boxes unchanged.
        /// </summary>
        private void Loadiso13567Values(string cfilename)
        {
            iutility.Properties.Load(cfilename);
            // DataList is replaced with a new PropertiesBL built from the loaded file, while the
            // data and savedata fields keep their earlier values.
            DataList = new PropertiesBL();

            DataList.LoadisoPropertyList();
            // This local data holds the ISO values and hides the field of the same name inside
            // this method.
            DataMap data = DataList.isodata;
            
            // Each system panel's first child holds its fields, so only those controls receive the
            // preset values.
            DataConverter.DataMapToCtls(data, this.knx1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, this.avlopp1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, this.tappvattensystem1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, this.sprinkler_System1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, this.gas_tryckluft_System1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, this.kylsystem1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, this.värmesystem1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, this.ventilation__System1.Controls[0].Controls);
            DataConverter.DataMapToCtls(data, this.styrsystem1.Controls[0].Controls);
        }

        private void VTEXTSTYLE_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Method to get user registred details and shoe in the user interface Tabcontrol no:1(licens)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            // Licence state is read from the add-in's key under HKEY_CURRENT_USER each time the
            // form is activated.
            RegistryKey rk = Registry.CurrentUser;
            // CreateSubKey opens the key, creating it if absent, so the reads below always have a
            // key to query.
            rk = rk.CreateSubKey(GblVal.HKEY_CURRENT_USER_SETTINGS);
            string isRegistered = (string)rk.GetValue("Registered");
            string daysleft = (string)rk.GetValue("DaysLeft");
            BrandLicense vbl = new BrandLicense();
            // The text box is replaced on each activation, so the appends below never pile up
            // across activations.
            this.richTextBox1.Text = GblVal.vvscaption + " \n\nFör " + vbl.GetInstalledProductName() + ".\n\nSkapad 2019-01-01.\n\nGalvaTra AB Copyright © 1999.";
            string defaultSettingsFile = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "UI.exe.config";
            System.Xml.XmlDocument vDoc = new System.Xml.XmlDocument();
            vDoc.XmlResolver = null;
            // The compile date and version shown in every licence branch come from the add-in's
            // UI.exe.config in the application folder.
            vDoc.Load(defaultSettingsFile);
            System.Xml.XmlNodeList NodeList = vDoc.GetElementsByTagName("add");

            System.Xml.XmlNode CDateAttrib = null, VDateAttrib = null;
            var nodeCollList = NodeList.Cast<System.Xml.XmlNode>();

            // The first "add" element whose key is "compiledate" or "version", in any case,
            // supplies the value attribute shown.
            CDateAttrib = nodeCollList.Where(n => n.Attributes["key"].Value.ToLower() == "compiledate").FirstOrDefault();

            VDateAttrib = nodeCollList.Where(n => n.Attributes["key"].Value.ToLower() == "version").FirstOrDefault();

            string simpledate = CDateAttrib.Attributes["value"].Value;
              
            string simpleversion = VDateAttrib.Attributes["value"].Value;

            if (rk.GetValue("Registered") != null)
            {
                // Full licence details are shown only when Registered is "true" in any case and
                // DaysLeft is zero or more.
                if (isRegistered.ToLower().Equals("true") && !(Convert.ToInt32(daysleft) < 0))
                {
                    string serial = (string)rk.GetValue("SerialKey");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText(GblVal.vvscaption + " är registrerad");
                    // The licence type comes from the first dash-separated part of the serial key:
                    // a part ending in "0" is commercial, any other is education.
                    richTextBox1.AppendText("\n\nLicens Type\t: " + (serial.Split('-').First().EndsWith("0") ? "Kommersiell licens" : "Utbildnings licens"));
                    richTextBox1.AppendText("\n\nVersion\t\t: " + simpleversion);
                    richTextBox1.AppendText("\tDatum : " + simpledate);

                    defaultSettingsFile = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".sys";
                    // The registration record is read from the .sys file next to the add-in and
                    // kept in GblVal for later use.
                    IxdeRoRegistry objs = GblVal.DeserialiseObject<IxdeRoRegistry>(defaultSettingsFile);
                    GblVal.IxdeRoReg = objs;
                    string rds = GblVal.IxdeRoReg.RegisteredDate;
                    // The stored registration date is decrypted with GblVal.Dycrypt, parsed as
                    // dd-MM-yyyy and shown as yyyy-MM-dd.
                    DateTime dtr = DateTime.ParseExact(GblVal.Dycrypt(rds), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    richTextBox1.AppendText("\n\nReg. Datum\t: " + dtr.ToString("yyyy-MM-dd"));
                    // The expiry date is today plus DaysLeft minus 30 days; with DaysLeft 45 it is
                    // 15 days ahead.
                    richTextBox1.AppendText("\n\nExp. Datum\t: " + DateTime.Now.AddDays(Convert.ToInt32(daysleft) - 30).ToString("yyyy-MM-dd"));
                    // From 30 days upward the count is split into the remainder plus 30 extension
                    // days, so 45 shows "15 + 30"; below 30 the raw value is shown.
                    if (Convert.ToInt32(daysleft) >= 30)
                        richTextBox1.AppendText("\n\nDagar kvar\t: " + (Convert.ToInt32(daysleft) - 30).ToString() + " + 30 dagar för licensförlängning");
                    else
                        richTextBox1.AppendText("\n\nDagar kvar\t: " + daysleft + " dagar för licensförlängning");

                    richTextBox1.AppendText("\n\nLicens nummer\t: " + serial);
                }
                else
                {
                    // Registered but not "true", or with negative days, falls back to the
                    // evaluation text with the remaining days.
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText(GblVal.vvscaption + " körs nu i utvärderingsläge. " + daysleft + " dagar kvar till innan programmet måste aktiveras.");
                    richTextBox1.AppendText("\nFlytt av licens mellan olika arbetsstationer kan endast genomföras med registrerad licens.");
                    richTextBox1.AppendText("\nTips! Vill ni testa programmet på en annan dator är det bara att installera programmet och köra i 30 dagar i utvärderingsläge. Mvh IxdeRo.se");
                    richTextBox1.AppendText("\n\nVersion\t: " + simpleversion);
                    richTextBox1.AppendText("\tDatum : " + simpledate);
                }
            }
            else
            {
                // With no Registered value at all, the same evaluation text is shown.
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText("\n");
                richTextBox1.AppendText(GblVal.vvscaption + " körs nu i utvärderingsläge. " + daysleft + " dagar kvar till innan programmet måste aktiveras.");
                richTextBox1.AppendText("\nFlytt av licens mellan olika arbetsstationer kan endast genomföras med registrerad licens.");
                richTextBox1.AppendText("\nTips! Vill ni testa programmet på en annan dator är det bara att installera programmet och köra i 30 dagar i utvärderingsläge. Mvh IxdeRo.se");
                richTextBox1.AppendText("\n\nVersion\t: " + simpleversion);
                richTextBox1.AppendText("\tDatum : " + simpledate);
            }
            richTextBox1.AppendText("\n");
            richTextBox1.AppendText("\n");

            //Minimum system requirements:
            richTextBox1.AppendText("\nMinimum System Requirements");
            richTextBox1.AppendText("\n");
            // A table compares the recommended minimums with the values the helpers measure on
            // this machine.
            richTextBox1.AppendText("\n\t\t\t\t\t\tRecommended\t\tAvailable");
            richTextBox1.AppendText("\n");
            richTextBox1.AppendText("\nMinimum system memory(RAM) \t\t:\t 4 GB \t\t:\t" + getAvailableRAM());
            richTextBox1.AppendText("\n");
            richTextBox1.AppendText("\nMinimum free storage space \t\t\t:\t 75 GB \t\t:\t" + getAvailableHDSpace());
            richTextBox1.AppendText("\n");
            richTextBox1.AppendText("\nMinsta rekommenderade skärminställning\t:\t 1366 x 768 \t:\t" + GetScreenResolution());
            richTextBox1.AppendText("\n");
            // The scaling factor is shown as a percentage, so 1.25 appears as "125%".
            richTextBox1.AppendText("\nSkalfaktorn för texten och andra inställningar\t:\t 100% \t\t:\t" + (GetScalingFactor()*100).ToString() + "%");

        }

        /// <summary>
        /// Accepts only whole numbers from 0 to 100 for the text marking percentage, clearing the
        /// field and refocusing it on any other value.
        /// </summary>
        private void TEXTMARKERING_TextChanged(object sender, EventArgs e)
        {
            // An empty field is allowed, so clearing the text below triggers this handler again
            // without showing a second message.
            if (TEXTMARKERING.Text != string.Empty)
            {
                try
                {
                    int v = 1;
                    // Because this runs on every change, each intermediate text must already
                    // parse, so a lone "-" fails the check.
                    bool result = int.TryParse(TEXTMARKERING.Text, out v);
                    if (result)
                    {
                        // Both ends are included, so 0 and 100 are accepted and 101 is rejected.
                        if (v < 0 || v > 100)
                        {
                            MessageBox.Show("Otillåtet värde för textmrkering %. Värdet skall vara mellan 0 och 100", GblVal.vvscaption);
                            TEXTMARKERING.Text = string.Empty;
                            TEXTMARKERING.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Otillåtet värde för textmrkering %. Värdet skall vara mellan 0 och 100", GblVal.vvscaption);
                        TEXTMARKERING.Text = string.Empty;
                        TEXTMARKERING.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Otillåtet värde för textmrkering %. Värdet skall vara mellan 0 och 100", GblVal.vvscaption);
                    TEXTMARKERING.Text = string.Empty;
                    TEXTMARKERING.Focus();
                }
            }

        }

        /// <summary>
        /// Switches the class editor to the KNX system and refreshes the class tab for it.
        /// </summary>
        private void btnKNXSystem_Click(object sender, System.EventArgs e)
        {
            HideTabControl1();
            vvs_activesystemkey = this.btnKNXSystem.Name;
            ShowTabs();
            setvisible(8);
            // The current class tab is saved while its index is still selected, before the
            // selection is reset to the first tab.
            SaveValues(klasstabControl.SelectedIndex);
            vvsklass = this.btnKNXSystem.Text;
            lastklass = this.btnKNXSystem.Text;
            klasstabControl.SelectedIndex = 0;
            // The manual flag is true only around this direct call to the class-tab handler and is
            // reset right after it.
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        /// <summary>
        /// Shows the line type tab control and hides the class tab control, recording this button
        /// as the active system key.
        /// </summary>
        private void btnLinjetyper_Click(object sender, EventArgs e)
        {
            vvs_activesystemkey = this.btnLinjetyper.Name;
            this.tabControl1.Visible = true;
            this.klasstabControl.Visible = false;
        }

        private void groupBoxlager_Enter(object sender, EventArgs e)
        {

        }
    }
}
