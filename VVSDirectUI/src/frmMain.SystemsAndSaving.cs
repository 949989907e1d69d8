/*
 * Drives a per-system settings dialog. The system buttons pick which system panel and which
 * optional setting fields are visible, then reset the class tabs to the first page. Every tab
 * change saves the values of the tab being left and loads the values for the new one under a key
 * built from the chosen system and tab text. The OK path collects values from many control groups
 * and the per-class maps in savedata. It rejects empty, non-numeric or badly named entries and
 * focuses the offending control. Each map that passes is handed to SetEnvBL.SetEnv.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;

using iutility;
using System.Text.RegularExpressions;
using Dotnetrix.Controls;




namespace VVSDirectUI
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Switches the dialog to the control system. The fixed sequence is: show the class tabs,
        /// record the button, limit the tabs, pick the panel, save the old class, set the new
        /// class, then reload the first tab without saving again.
        /// </summary>
        private void btnStyrsystem_Click(object sender, EventArgs e)
        {
            HideTabControl1();

            // The button name is remembered so the OK path can store it as VVS_ButtonToRestore.
            vvs_activesystemkey = btnStyrsystem.Name;
            // Only tab pages 0 to 4 stay enabled for this system. The other system shown here
            // enables pages 5 to 10 again.
            HideTabs();

            setvisible(7); //Switch visible panel
            // This must run before vvsklass changes, so the values being edited are saved under
            // the class that was active until now.
            SaveValues(klasstabControl.SelectedIndex);
            vvsklass = btnStyrsystem.Text;
            lastklass = btnStyrsystem.Text;
            // Setting manual to true makes the handler skip its own save, which has already
            // happened above. The direct call makes the load run whether or not the SelectedIndex
            // assignment raised the event.
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

        private void HideTabs()
        {
            this.klasstabControl.TabPages[5].Enabled = false;
            this.klasstabControl.TabPages[6].Enabled = false;
            this.klasstabControl.TabPages[7].Enabled = false;
            this.klasstabControl.TabPages[8].Enabled = false;
            this.klasstabControl.TabPages[9].Enabled = false;
            this.klasstabControl.TabPages[10].Enabled = false; 
        }

        private void ShowTabs()
        {
            this.klasstabControl.TabPages[5].Enabled = true;
            this.klasstabControl.TabPages[6].Enabled = true;
            this.klasstabControl.TabPages[7].Enabled = true;
            this.klasstabControl.TabPages[8].Enabled = true;
            this.klasstabControl.TabPages[9].Enabled = true;
            this.klasstabControl.TabPages[10].Enabled = true; 
        }

        /// <summary>
        /// Same sequence as the control-system button, but for drainage, with all eleven class tabs
        /// enabled and panel index 0.
        /// </summary>
        private void btnAvlopp_Click(object sender, EventArgs e)
        {
            HideTabControl1();

            vvs_activesystemkey = btnAvlopp.Name;
            ShowTabs();

            setvisible(0); //Switch visible panel
            SaveValues(klasstabControl.SelectedIndex);
            vvsklass = btnAvlopp.Text;
            lastklass = btnAvlopp.Text;
            klasstabControl.SelectedIndex = 0;
            manual = true;
            klasstabControl_SelectedIndexChanged(null, null);
            manual = false;
        }

       

        /// <summary>
        /// Swaps which tab control is shown. The system buttons call it first so the class tabs are
        /// on screen before they are reset.
        /// </summary>
        void HideTabControl1()
        {
            tabControl1.Visible = false;
            klasstabControl.Visible = true;
        }


        /// <summary>
        /// Hides all nine system panels, then shows the one for index. The mapping is 0 drainage, 1
        /// tap water, 2 sprinkler, 3 gas/compressed air, 4 cooling, 5 heating, 6 ventilation, 7
        /// control and 8 the knx1 panel. An index outside 0 to 8 leaves every panel hidden and the
        /// field visibility unchanged.
        /// </summary>
        private void setvisible(int index)
        {
            ventilation__System1.Visible = false;
            värmesystem1.Visible = false;
            tappvattensystem1.Visible = false;
            styrsystem1.Visible = false;
            sprinkler_System1.Visible = false;
            kylsystem1.Visible = false;
            gas_tryckluft_System1.Visible = false;
            avlopp1.Visible = false;
            this.knx1.Visible = false;
            // SysLTW is shown for every system except 7. SysColC is shown only for 6. SysLTR,
            // LayDetD and LayColD are shown only for 8.
            switch (index)
            {
                case 0:
                    avlopp1.Visible = true;
                    SetVisibleSysLTW(true);
                    SetVisibleSysLTR(false);
                    SetVisibleLayDetD(false);
                    SetVisibleLayColD(false);
                    SetVisibleSysColC(false);
                    break;
                case 1:
                    tappvattensystem1.Visible = true;
                    SetVisibleSysLTW(true);
                    SetVisibleSysLTR(false);
                    SetVisibleLayDetD(false);
                    SetVisibleLayColD(false);
                    SetVisibleSysColC(false);
                    break;
                case 2:
                    sprinkler_System1.Visible = true;
                    SetVisibleSysLTW(true);
                    SetVisibleSysLTR(false);
                    SetVisibleLayDetD(false);
                    SetVisibleLayColD(false);
                    SetVisibleSysColC(false);
                    break;
                case 3:
                    gas_tryckluft_System1.Visible = true;
                    SetVisibleSysLTW(true);
                    SetVisibleSysLTR(false);
                    SetVisibleLayDetD(false);
                    SetVisibleLayColD(false);
                    SetVisibleSysColC(false);
                    break;
                case 4:
                    kylsystem1.Visible = true;
                    SetVisibleSysLTW(true);
                    SetVisibleSysLTR(false);
                    SetVisibleLayDetD(false);
                    SetVisibleLayColD(false);
                    SetVisibleSysColC(false);
                    break;
                case 5:
                    värmesystem1.Visible = true;
                    SetVisibleSysLTW(true);
                    SetVisibleSysLTR(false);
                    SetVisibleLayDetD(false);
                    SetVisibleLayColD(false);
                    SetVisibleSysColC(false);
                    break;
                case 6:
                    ventilation__System1.Visible = true;
                    SetVisibleSysLTW(true);
                    SetVisibleSysLTR(false);
                    SetVisibleLayDetD(false);
                    SetVisibleLayColD(false);
                    SetVisibleSysColC(true);
                    break;
                case 7:
                    styrsystem1.Visible = true;
                    SetVisibleSysLTW(false);
                    SetVisibleSysLTR(false);
                    SetVisibleLayDetD(false);
                    SetVisibleLayColD(false);
                    SetVisibleSysColC(false);
                    break;
                case 8:
                    this.knx1.Visible = true;
                    SetVisibleSysLTW(true);
                    SetVisibleSysLTR(true);
                    SetVisibleLayDetD(true);
                    SetVisibleLayColD(true);
                    SetVisibleSysColC(false);
                    break;
            }
        }

        /// <summary>
        /// Each SetVisible helper applies one visibility value to the same field and its label on
        /// all ten systemSettings instances, so the ten class pages always agree.
        /// </summary>
        private void SetVisibleSysColC(bool visible)
        {
            systemSettings1.SysColC.Visible = visible;
            systemSettings2.SysColC.Visible = visible;
            systemSettings3.SysColC.Visible = visible;
            systemSettings4.SysColC.Visible = visible;
            systemSettings5.SysColC.Visible = visible;
            systemSettings6.SysColC.Visible = visible;
            systemSettings7.SysColC.Visible = visible;
            systemSettings8.SysColC.Visible = visible;
            systemSettings9.SysColC.Visible = visible;
            systemSettings10.SysColC.Visible = visible;

            this.systemSettings1.lblCenterLine.Visible = visible;
            this.systemSettings2.lblCenterLine.Visible = visible;
            this.systemSettings3.lblCenterLine.Visible = visible;
            this.systemSettings4.lblCenterLine.Visible = visible;
            this.systemSettings5.lblCenterLine.Visible = visible;
            this.systemSettings6.lblCenterLine.Visible = visible;
            this.systemSettings7.lblCenterLine.Visible = visible;
            this.systemSettings8.lblCenterLine.Visible = visible;
            this.systemSettings9.lblCenterLine.Visible = visible;
            this.systemSettings10.lblCenterLine.Visible = visible;

        }

        private void SetVisibleLayDetD(bool visible)
        {
            systemSettings1.LayDetD.Visible = visible;
            systemSettings2.LayDetD.Visible = visible;
            systemSettings3.LayDetD.Visible = visible;
            systemSettings4.LayDetD.Visible = visible;
            systemSettings5.LayDetD.Visible = visible;
            systemSettings6.LayDetD.Visible = visible;
            systemSettings7.LayDetD.Visible = visible;
            systemSettings8.LayDetD.Visible = visible;
            systemSettings9.LayDetD.Visible = visible;
            systemSettings10.LayDetD.Visible = visible;

            this.systemSettings1.lblLayDetD.Visible = visible;
            this.systemSettings2.lblLayDetD.Visible = visible;
            this.systemSettings3.lblLayDetD.Visible = visible;
            this.systemSettings4.lblLayDetD.Visible = visible;
            this.systemSettings5.lblLayDetD.Visible = visible;
            this.systemSettings6.lblLayDetD.Visible = visible;
            this.systemSettings7.lblLayDetD.Visible = visible;
            this.systemSettings8.lblLayDetD.Visible = visible;
            this.systemSettings9.lblLayDetD.Visible = visible;
            this.systemSettings10.lblLayDetD.Visible = visible;
        }

        private void SetVisibleLayColD(bool visible)
        {
            systemSettings1.LayColD.Visible = visible;
            systemSettings2.LayColD.Visible = visible;
            systemSettings3.LayColD.Visible = visible;
            systemSettings4.LayColD.Visible = visible;
            systemSettings5.LayColD.Visible = visible;
            systemSettings6.LayColD.Visible = visible;
            systemSettings7.LayColD.Visible = visible;
            systemSettings8.LayColD.Visible = visible;
            systemSettings9.LayColD.Visible = visible;
            systemSettings10.LayColD.Visible = visible;

            this.systemSettings1.lblLayColD.Visible = visible;
            this.systemSettings2.lblLayColD.Visible = visible;
            this.systemSettings3.lblLayColD.Visible = visible;
            this.systemSettings4.lblLayColD.Visible = visible;
            this.systemSettings5.lblLayColD.Visible = visible;
            this.systemSettings6.lblLayColD.Visible = visible;
            this.systemSettings7.lblLayColD.Visible = visible;
            this.systemSettings8.lblLayColD.Visible = visible;
            this.systemSettings9.lblLayColD.Visible = visible;
            this.systemSettings10.lblLayColD.Visible = visible;
        }

        private void SetVisibleSysLTW(bool visible)
        {
            systemSettings1.SysLTW.Visible = visible;
            systemSettings2.SysLTW.Visible = visible;
            systemSettings3.SysLTW.Visible = visible;
            systemSettings4.SysLTW.Visible = visible;
            systemSettings5.SysLTW.Visible = visible;
            systemSettings6.SysLTW.Visible = visible;
            systemSettings7.SysLTW.Visible = visible;
            systemSettings8.SysLTW.Visible = visible;
            systemSettings9.SysLTW.Visible = visible;
            systemSettings10.SysLTW.Visible = visible;

            this.systemSettings1.lblSysLTW.Visible = visible;
            this.systemSettings2.lblSysLTW.Visible = visible;
            this.systemSettings3.lblSysLTW.Visible = visible;
            this.systemSettings4.lblSysLTW.Visible = visible;
            this.systemSettings5.lblSysLTW.Visible = visible;
            this.systemSettings6.lblSysLTW.Visible = visible;
            this.systemSettings7.lblSysLTW.Visible = visible;
            this.systemSettings8.lblSysLTW.Visible = visible;
            this.systemSettings9.lblSysLTW.Visible = visible;
            this.systemSettings10.lblSysLTW.Visible = visible;
        }

        private void SetVisibleSysLTR(bool visible)
        {
            systemSettings1.SysLTR.Visible = visible;
            systemSettings2.SysLTR.Visible = visible;
            systemSettings3.SysLTR.Visible = visible;
            systemSettings4.SysLTR.Visible = visible;
            systemSettings5.SysLTR.Visible = visible;
            systemSettings6.SysLTR.Visible = visible;
            systemSettings7.SysLTR.Visible = visible;
            systemSettings8.SysLTR.Visible = visible;
            systemSettings9.SysLTR.Visible = visible;
            systemSettings10.SysLTR.Visible = visible;

            this.systemSettings1.lblSysLTR.Visible = visible;
            this.systemSettings2.lblSysLTR.Visible = visible;
            this.systemSettings3.lblSysLTR.Visible = visible;
            this.systemSettings4.lblSysLTR.Visible = visible;
            this.systemSettings5.lblSysLTR.Visible = visible;
            this.systemSettings6.lblSysLTR.Visible = visible;
            this.systemSettings7.lblSysLTR.Visible = visible;
            this.systemSettings8.lblSysLTR.Visible = visible;
            this.systemSettings9.lblSysLTR.Visible = visible;
            this.systemSettings10.lblSysLTR.Visible = visible;
        }

        /// <summary>
        /// Runs on a real tab change and on the direct calls from the buttons and the OK path. It
        /// saves the tab being left, rebuilds vvsklass for the selected tab, and loads that tab's
        /// values.
        /// </summary>
        private void klasstabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The save is skipped while previoustabindex is negative or when a caller has set
            // manual because it saved already.
            if (previoustabindex >= 0 && manual == false) { SaveValues(previoustabindex); }
            // For indices 0 to 10, vvsklass becomes lastklass, a space, then the tab text. For
            // example, lastklass "A" with a tab titled "B" gives "A B". Any other index, such as
            // -1, leaves vvsklass unchanged.
            switch (klasstabControl.SelectedIndex)
            {
                case 0:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;
                case 1:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 2:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 3:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;
                case 4:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 5:
                    vvsklass = lastklass + " " + this.klasstabControl.SelectedTab.Text;
                    break;

                case 6:
                    vvsklass = lastklass + " " + klasstabControl.SelectedTab.Text;
                    break;

                case 7:
                    vvsklass = lastklass + " " + this.klasstabControl.SelectedTab.Text;
                    break;
                case 8:
                    vvsklass = lastklass + " " + this.klasstabControl.SelectedTab.Text;
                    break;
                case 9:
                    vvsklass = lastklass + " " + this.klasstabControl.SelectedTab.Text;
                    break;
                case 10:
                    vvsklass = lastklass + " " + this.klasstabControl.SelectedTab.Text;
                    break;
            }

            // SetText and LoadValues run after vvsklass is rebuilt, so they work with the key for
            // the selected tab.
            SetText();
            LoadValues();
            // Recorded last, so the next tab change saves the tab that was just loaded.
            previoustabindex = klasstabControl.SelectedIndex;
            Cursor.Current = Cursors.Arrow;
        }


        /// <summary>
        /// The OK button saves everything and closes the dialog. Passing an empty filename means no
        /// reload.
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            btnok_Click(true, string.Empty);
        }

        /// <summary>
        /// Validates and stores all settings. On the first rejected entry it returns early and
        /// leaves the dialog open. closeDialog and filename choose between closing, reloading from
        /// a file, or staying open.
        /// </summary>
        private void btnok_Click(bool closeDialog, string filename)
        {
            // With manual false, this saves the tab recorded in previoustabindex and reloads the
            // current one. The current tab is then saved again explicitly.
            klasstabControl_SelectedIndexChanged(null, null);
            SaveValues(klasstabControl.SelectedIndex);
            Cursor.Current = Cursors.WaitCursor;

            // Builds one DataMap from the general groups, every system panel's first child control
            // and the defaults group. Later Append calls add the keys of each group.
            data = iutility.DataConverter.CtlsToDataMap(groupscf.Controls);

            data.Append(iutility.DataConverter.CtlsToDataMap(this.groupscf.Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.groupBoxSchema.Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.groupBoxlager.Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.groupBoxLinetype1.Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.grouptext.Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.attributes.Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.knx1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.avlopp1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.tappvattensystem1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.sprinkler_System1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.gas_tryckluft_System1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.kylsystem1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.värmesystem1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.ventilation__System1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.styrsystem1.Controls[0].Controls));
            data.Append(iutility.DataConverter.CtlsToDataMap(this.groupdefaults.Controls));
			
			// Takes the part of the form title between the first and second '-', trimmed. A title
			// "X - Y" gives "Y". The title must contain at least one '-'.
			data["VPROFILE"] = this.Text.Split('-')[1].Trim();
            // "Line" is stored only when ritningmedLine is checked. Every other state stores
            // "PLine".
            data["RORTYP"] = ritningmedLine.Checked ? "Line" : ritningmedPLine.Checked?"PLine":"PLine";

            SetEnvBL sb = new SetEnvBL();

            //Save tabs data
            try
            {
                // The selected main tab, selected class tab and active system button are stored
                // both in the map and in iutility.Properties. Any exception here is swallowed, so
                // validation still runs.
                data["VVS_MainTabControl"] = tabvvsdirekt.SelectedIndex.ToString();
                data["VVS_SubTabControl"] = klasstabControl.SelectedIndex.ToString();
                data["VVS_ButtonToRestore"] = vvs_activesystemkey;

                iutility.Properties.VVS_MainTabControlVALUE = tabvvsdirekt.SelectedIndex.ToString();
                iutility.Properties.VVS_SubTabControlVALUE = klasstabControl.SelectedIndex.ToString();
                iutility.Properties.VVS_ButtonToRestoreVALUE = vvs_activesystemkey;


            }
            catch (Exception)
            {
            
            }
            
                // Only text containing a dot is checked, counting the characters after the first
                // dot. "0.123456" passes and "0.1234567" is rejected. The rejection happens before
                // any SetEnv call, so nothing is stored.
                if (VLTSCALEFACTOR.Text != string.Empty)
                    if (VLTSCALEFACTOR.Text.Contains(".") && VLTSCALEFACTOR.Text.Split('.')[1].Length > 6)
                    {
                        MessageBox.Show("LineTypeScale decimal place is maximum 6", GblVal.productname);
                        return;
                    }

            // Every key in the combined map must pass before SetEnv is called on it.
            int k;
            for (k = 0; k < data.Keys.Length; k++)
            {
                string val = (string)data[data.Keys[k]];
                string key = data.Keys[k];
                // An empty value is an error unless the key, lowercased and trimmed, is
                // "sysltrei60c" or contains one of the listed substrings.
                if (val == string.Empty && data.Keys[k].ToLower().Trim() != "sysltrei60c")
                {
                    string tst = data.Keys[k].Trim().ToLower();
                    // These substring tests use lowercase keys. For example, "SysName86" or
                    // "LayLT810" may be empty, while "SysName1" may not.
                    if (tst.Contains("sysname85") || tst.Contains("sysname86") || tst.Contains("sysname87") || tst.Contains("sysname88") || tst.Contains("sysname89") || tst.Contains("sysname810")
                        || tst.Contains("laycol85") || tst.Contains("laycol86") || tst.Contains("laycol87") || tst.Contains("laycol88") || tst.Contains("laycol89") || tst.Contains("laycol810")
                        || tst.Contains("syscol85") || tst.Contains("syscol86") || tst.Contains("syscol87") || tst.Contains("syscol88") || tst.Contains("syscol89") || tst.Contains("syscol810")
                        || tst.Contains("laylt85") || tst.Contains("laylt86") || tst.Contains("laylt87") || tst.Contains("laylt88") || tst.Contains("laylt89") || tst.Contains("laylt810")
                        || tst.Contains("syslt85") || tst.Contains("syslt86") || tst.Contains("syslt87") || tst.Contains("syslt88") || tst.Contains("syslt89") || tst.Contains("syslt810")
                        || tst.Contains("sysltw85") || tst.Contains("sysltw86") || tst.Contains("sysltw87") || tst.Contains("sysltw88") || tst.Contains("sysltw89") || tst.Contains("sysltw810"))
                    {
                        continue;
                    }
                    else
                    {
                        // Shows the key name with an empty-field message, moves focus to that
                        // control and aborts the whole save.
                        MessageBox.Show(data.Keys[k] + " är tom.", GblVal.productname);
                        SetFocus(data.Keys[k]);
                        return;
                    }
                }
                // Keys without a registered control, and "textmarkering" in any case, get only the
                // empty check above.
                if (!GblVal.ControlsCollection.ContainsKey(key) || key.ToLower() == "textmarkering") continue;
                
                // Controls with a null Tag skip format checks. The Tag string picks the check:
                // "number" for numeric values, "layer", "name" or "linetype" for symbol names.
                if (GblVal.ControlsCollection[key].Tag != null) 
                {
                    if ((string)GblVal.ControlsCollection[key].Tag == "number")
                    {
                        // Neither validator sets focus, so each failure calls SetFocus here before
                        // returning.
                        if (IsValidNumber(key, val) == false)
                        {
                            SetFocus(key);
                            return;
                        }
                    }
                    if ((((string)GblVal.ControlsCollection[key].Tag == "layer") || ((string)GblVal.ControlsCollection[key].Tag == "name") || ((string)GblVal.ControlsCollection[key].Tag == "linetype")))
                    {
                        if (IsValidSymbolName(key, val) == false)
                        {
                            SetFocus(key);
                            return;
                        }
                    }
                }
            }

            // Reached only when every key in data has passed, so data is stored before any
            // per-class map is checked.
            sb.SetEnv(data);
            // Each savedata value is treated as a DataMap and checked with the same rules plus one
            // extra skip. A map that fails stops the loop, but data and any earlier maps have
            // already been passed to SetEnv.
            foreach (DictionaryEntry ent in savedata)
            {
                DataMap dat = (DataMap)ent.Value;
                int k2;
                for (k2 = 0; k2 < dat.Keys.Length; k2++)
                {
                    string val = (string)dat[dat.Keys[k2]];
                    string key = dat.Keys[k2];
                    if (val == string.Empty && dat.Keys[k2].ToLower().Trim() != "sysltrei60c")
                    {
                        string tst = dat.Keys[k2].Trim().ToLower();
                        // Empty keys containing "syscolc" are allowed, except those containing
                        // "syscolc57". For example, "SysColC12" may be empty but "SysColC57" may
                        // not.
                        if (tst.Contains("syscolc") && !tst.Contains("syscolc57")) continue;

                        if (tst.Contains("sysname85") || tst.Contains("sysname86") || tst.Contains("sysname87") || tst.Contains("sysname88") || tst.Contains("sysname89") || tst.Contains("sysname810")
                        || tst.Contains("laycol85") || tst.Contains("laycol86") || tst.Contains("laycol87") || tst.Contains("laycol88") || tst.Contains("laycol89") || tst.Contains("laycol810")
                        || tst.Contains("syscol85") || tst.Contains("syscol86") || tst.Contains("syscol87") || tst.Contains("syscol88") || tst.Contains("syscol89") || tst.Contains("syscol810")
                        || tst.Contains("laylt85") || tst.Contains("laylt86") || tst.Contains("laylt87") || tst.Contains("laylt88") || tst.Contains("laylt89") || tst.Contains("laylt810")
                        || tst.Contains("syslt85") || tst.Contains("syslt86") || tst.Contains("syslt87") || tst.Contains("syslt88") || tst.Contains("syslt89") || tst.Contains("syslt810")
                        || tst.Contains("sysltw85") || tst.Contains("sysltw86") || tst.Contains("sysltw87") || tst.Contains("sysltw88") || tst.Contains("sysltw89") || tst.Contains("sysltw810"))
                        {
                            continue;
                        }
                        else
                        {
                            MessageBox.Show(dat.Keys[k2] + " är tom.", GblVal.productname);
                            SetFocus(key);
                            return;
                        }
                    }
                    if (!GblVal.ControlsCollection.ContainsKey(key) || key.ToLower() == "textmarkering") continue;

                    if (GblVal.ControlsCollection[key].Tag != null)
                    {
                        if ((string)GblVal.ControlsCollection[key].Tag == "number")
                        {
                            if (IsValidNumber(key, val) == false)
                            {
                                SetFocus(key);
                                return;
                            }
                        }
                        if ((((string)GblVal.ControlsCollection[key].Tag == "layer") || ((string)GblVal.ControlsCollection[key].Tag == "name") || ((string)GblVal.ControlsCollection[key].Tag == "linetype")))
                        {
                            if (IsValidSymbolName(key, val) == false)
                            {
                                SetFocus(key);
                                return;
                            }
                        }
                    }
                }
                // Each map is stored separately, as soon as all of its own keys pass.
                sb.SetEnv(dat);
            }
               
            // When closeDialog is false and filename is not empty, the form reloads from that file
            // through frmMain_Load. With both unset, the dialog simply stays open.
            if (closeDialog == true)
                Close();
            else if (filename != string.Empty)
            {
                Cursor.Current = Cursors.WaitCursor;
                frmMain_Load(null, null, filename);
                Cursor.Current = Cursors.Arrow;
            }

            Cursor.Current = Cursors.Arrow;

        }

        /// <summary>
        /// Returns false, after a message and focus change, when the trimmed value is empty, so a
        /// whitespace-only entry counts as empty. It returns true otherwise.
        /// </summary>
        private bool IsEmpty(string variable, string value)
        {
            if (value.Trim().Equals(string.Empty))
            {
          
                MessageBox.Show(variable + " är tom.", GblVal.productname);
                SetFocus(variable);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false at the first forbidden character found, after showing one message naming
        /// the variable. An empty string passes. It does not set focus, so callers do.
        /// </summary>
        private bool IsValidSymbolName(string variable, string value)
        {
            try
            {
                // The twelve characters checked one at a time with ordinal string Contains.
                string[] forbiddenChars = new string[] { "<", ">", "/", "\\", "\"", ":", ";", "?", "*", "|", "=", "'" };
                foreach (string a in forbiddenChars)
                {
                    if (value.Contains(a))
                    {
                        MessageBox.Show(variable + " Otillåtet symbol namn. Lagernamn får inte innehålla följande tecken: < > / \\ \" : ; ? * | = '", GblVal.productname);
                        return false;
                    }
                }
            }
            catch
            {
                // A null value makes Contains throw, which lands here and returns false without a
                // message.
                return false;
            }
            return true;
        }

        /// <summary>
        /// The regex version of the symbol check. It needs at least one character, so an empty
        /// value fails. Its class omits backslash, unlike the list above. It sets focus itself on
        /// failure.
        /// </summary>
        private bool IsValidSymbolNameOLD(string variable, string value)
        {
            string InvChars = @"^[^<>/"":;?*|=']+$";
            bool IsValid =
            Regex.IsMatch(value, InvChars,
            RegexOptions.IgnoreCase);
            if (IsValid == false)
            {
                MessageBox.Show(variable + " Invalid Symbol name", GblVal.productname);
                SetFocus(variable);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The decision is delegated to Extensions.IsNumeric. Both a false result and an exception
        /// from it show the same message and return false.
        /// </summary>
        public static bool IsValidNumber(string variable, string value)
        {
            bool IsValid = false;
            try
            {
                IsValid = Extensions.IsNumeric(value);
            }
            catch (Exception)
            {
                MessageBox.Show(variable + " Otillåtet Numeriskt värde. Endast siffror är tillåtna", GblVal.productname);
                return false;
            }
            // Focus is left to the caller, which calls SetFocus after a false result.
            if (IsValid == false)
            {
                MessageBox.Show(variable + " Otillåtet Numeriskt värde. Endast siffror är tillåtna", GblVal.productname);
                return false;
            }
            return true;
        }
    }
}
