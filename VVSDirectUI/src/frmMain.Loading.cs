/*
 * Prepares the settings dialog for one settings file and lets the user switch between system
 * types. frmMain_Load reads the file through GetEnvBL into data and savedata and fills every line
 * type and text style list. It then copies the stored values onto the controls with DataMapToCtls,
 * and only after that attaches the TextChanged handlers that write edits back through SaveValues.
 * Next it builds a licence and system-requirements report from registry values and machine
 * queries. It ends by restoring the last main tab, system button and sub-tab. Each system button
 * handler saves the current sub-tab before changing vvsklass, then redraws the sub-tab with manual
 * set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;
using System.ServiceModel;

using System.Management;
using Microsoft.Win32;
using System.Windows.Automation;
using System.Net.Http;
using System.Globalization;


namespace VVSDirectUI
{
    public partial class frmMain : System.Windows.Forms.Form
    {
/// <summary>
/// Takes the settings file as a third argument. The file decides both the source of the values and
/// the window caption. A path containing properties.config, in any letter case, is treated as the
/// default profile: GetEnvBL gets an empty configfilename for it, and the caption is not replaced
/// with the file name at the end.
/// </summary>
private void frmMain_Load(object sender, EventArgs e,string filename)
    {
                toolTip1.SetToolTip(btnImport, "Hämta sparad inställnings fil..");
                toolTip1.SetToolTip(btnSave, "Spara nuvarande inställningar till fil..");
                toolTip1.SetToolTip(btnReset, "Återställ alla inställningar till ursprungs värden");
                toolTip1.SetToolTip(btnok, "Aktivera nuvarande inställningar och stäng dialog");
                toolTip1.SetToolTip(btncancel, "Avbryt och ändra inga inställningar och stäng dialog");
                toolTip1.SetToolTip(btnhelp, "Öppna hjälpfil");

    // A new table on every load, so nothing from an earlier profile stays in dataloaded.
    dataloaded = new Hashtable();

    iutility.Properties.Load(filename);
  

        GetEnvBL getenv = new GetEnvBL();
        // The name is compared in lower case, so "Properties.CONFIG" also counts as the default
        // and gives an empty configfilename. Any other path, for example one ending in
        // "Projekt.config", is passed on unchanged.
        if (!filename.ToLower().Contains("properties.config"))
            getenv.configfilename = filename;
        else
            getenv.configfilename = string.Empty;

                getenv.GetEnvValues();

     // data drives DataMapToCtls and the tab restore at the end of this method; savedata is taken
     // from the same GetEnvBL call.
     data=getenv.data;
     savedata = getenv.savedata;
                TEXTFONT.Items.Clear();
                TEXTFONT.Items.AddRange(GetTextStyleList().ToArray());
                // The LayLT, SysLT and SysLTR lists are emptied before they are refilled, so
                // loading a second profile into the same dialog does not list each line type twice.
                systemSettings1.LayLT.Items.Clear();
                systemSettings2.LayLT.Items.Clear();
                systemSettings3.LayLT.Items.Clear();
                systemSettings4.LayLT.Items.Clear();
                systemSettings5.LayLT.Items.Clear();
                systemSettings6.LayLT.Items.Clear();
                systemSettings7.LayLT.Items.Clear();
                systemSettings8.LayLT.Items.Clear();
                systemSettings9.LayLT.Items.Clear();
                systemSettings10.LayLT.Items.Clear();

                systemSettings1.SysLT.Items.Clear();
                systemSettings2.SysLT.Items.Clear();
                systemSettings3.SysLT.Items.Clear();
                systemSettings4.SysLT.Items.Clear();
                systemSettings5.SysLT.Items.Clear();
                systemSettings6.SysLT.Items.Clear();
                systemSettings7.SysLT.Items.Clear();
                systemSettings8.SysLT.Items.Clear();
                systemSettings9.SysLT.Items.Clear();
                systemSettings10.SysLT.Items.Clear();
                systemSettings1.SysLTR.Items.Clear();
                systemSettings2.SysLTR.Items.Clear();
                systemSettings3.SysLTR.Items.Clear();
                systemSettings4.SysLTR.Items.Clear();
                systemSettings5.SysLTR.Items.Clear();
                systemSettings6.SysLTR.Items.Clear();
                systemSettings7.SysLTR.Items.Clear();
                systemSettings8.SysLTR.Items.Clear();
                systemSettings9.SysLTR.Items.Clear();
                systemSettings10.SysLTR.Items.Clear();
                // One list serves every line type combo; ToArray is called for each AddRange, so
                // each control gets its own array of the same names.
                List<string> linetypelist = GetLineTypeList();

                // SysLTR and SysLT get the full list, including ByLayer and ByBlock.
                systemSettings1.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings2.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings3.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings4.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings5.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings6.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings7.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings8.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings9.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings10.SysLTR.Items.AddRange(linetypelist.ToArray());
                systemSettings1.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings2.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings3.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings4.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings5.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings6.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings7.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings8.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings9.SysLT.Items.AddRange(linetypelist.ToArray());
                systemSettings10.SysLT.Items.AddRange(linetypelist.ToArray());
                HDLT_BCH.Items.Clear();
                HDLT_BCV.Items.Clear();
                HDLT_ACV.Items.Clear();
                HDLT_ACH.Items.Clear();
                HDLT16.Items.Clear();

                // The five HDLT lists also keep ByLayer and ByBlock, because they are filled
                // before the RemoveAll below.
                HDLT_BCH.Items.AddRange(linetypelist.ToArray());
                HDLT_BCV.Items.AddRange(linetypelist.ToArray());
                HDLT_ACV.Items.AddRange(linetypelist.ToArray());
                HDLT_ACH.Items.AddRange(linetypelist.ToArray());
                HDLT16.Items.AddRange(linetypelist.ToArray());

                // remove bylayer and by block for these linetypelist
                linetypelist.RemoveAll(lt => lt.ToLower() == "bylayer" || lt.ToLower() == "byblock");
                // RemoveAll changed linetypelist in place, so only the layer line type lists
                // (LayLT) lack ByLayer and ByBlock. The match is case-insensitive, so "BYLAYER"
                // and "ByBlock" are both dropped. Moving any AddRange for another list below the
                // RemoveAll would drop those two entries from that list too.
                systemSettings1.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings2.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings3.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings4.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings5.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings6.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings7.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings8.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings9.LayLT.Items.AddRange(linetypelist.ToArray());
                systemSettings10.LayLT.Items.AddRange(linetypelist.ToArray());
     // Runs after every list is filled, so stored line type and font names have items to match. It
     // also runs before the handlers below are attached, so filling the fields from data does not
     // call SaveValues for each field. A second load first detaches those of the first one, so
     // they are not attached twice.
     foreach (SystemSettings settings in new[] { systemSettings1, systemSettings2, systemSettings3, systemSettings4, systemSettings5, systemSettings6, systemSettings7, systemSettings8, systemSettings9, systemSettings10 })
         foreach (Control field in new Control[] { settings.SysName, settings.SysCol, settings.SysLT, settings.SysLTW, settings.LayCol, settings.LayLT })
             field.TextChanged -= SysName_TextChanged;
     DataMapToCtls();
                    // All six fields of each of the ten systemSettings controls share one handler.
                    // Any edit therefore saves the whole sub-tab selected at that moment through
                    // SaveValues(klasstabControl.SelectedIndex).
                    systemSettings1.SysName.TextChanged += SysName_TextChanged;
                    systemSettings1.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings1.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings1.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings1.LayCol.TextChanged += SysName_TextChanged;
                    systemSettings1.LayLT.TextChanged += SysName_TextChanged;

                    systemSettings2.SysName.TextChanged += SysName_TextChanged;
                    systemSettings2.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings2.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings2.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings2.LayCol.TextChanged += SysName_TextChanged;
                    systemSettings2.LayLT.TextChanged += SysName_TextChanged;

                    systemSettings3.SysName.TextChanged += SysName_TextChanged;
                    systemSettings3.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings3.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings3.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings3.LayCol.TextChanged += SysName_TextChanged;
            systemSettings3.LayLT.TextChanged += SysName_TextChanged;

            systemSettings4.SysName.TextChanged += SysName_TextChanged;
                    systemSettings4.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings4.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings4.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings4.LayCol.TextChanged += SysName_TextChanged;
                    systemSettings4.LayLT.TextChanged += SysName_TextChanged;

                    systemSettings5.SysName.TextChanged += SysName_TextChanged;
                    systemSettings5.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings5.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings5.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings5.LayCol.TextChanged += SysName_TextChanged;
            systemSettings5.LayLT.TextChanged += SysName_TextChanged;

            systemSettings6.SysName.TextChanged += SysName_TextChanged;
                    systemSettings6.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings6.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings6.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings6.LayCol.TextChanged += SysName_TextChanged;
                    systemSettings6.LayLT.TextChanged += SysName_TextChanged;

                    systemSettings7.SysName.TextChanged += SysName_TextChanged;
                    systemSettings7.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings7.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings7.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings7.LayCol.TextChanged += SysName_TextChanged;
                    systemSettings7.LayLT.TextChanged += SysName_TextChanged;

                    systemSettings8.SysName.TextChanged += SysName_TextChanged;
                    systemSettings8.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings8.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings8.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings8.LayCol.TextChanged += SysName_TextChanged;
                    systemSettings8.LayLT.TextChanged += SysName_TextChanged;

                    systemSettings9.SysName.TextChanged += SysName_TextChanged;
                    systemSettings9.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings9.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings9.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings9.LayCol.TextChanged += SysName_TextChanged;
                    systemSettings9.LayLT.TextChanged += SysName_TextChanged;

                    systemSettings10.SysName.TextChanged += SysName_TextChanged;
                    systemSettings10.SysCol.TextChanged += SysName_TextChanged;
                    systemSettings10.SysLT.TextChanged += SysName_TextChanged;
                    systemSettings10.SysLTW.TextChanged += SysName_TextChanged;
                    systemSettings10.LayCol.TextChanged += SysName_TextChanged;
                    systemSettings10.LayLT.TextChanged += SysName_TextChanged;

                    // CreateSubKey opens the settings key and creates it when it is missing. On a
                    // first run the reads below then return null values instead of failing when
                    // the key is opened.
                    RegistryKey rk = Registry.CurrentUser;
                    rk = rk.CreateSubKey(GblVal.HKEY_CURRENT_USER_SETTINGS);

                    BrandLicense brand = new BrandLicense();
                    richTextBox1.Text = GblVal.vvscaption + " \n\nFör " + brand.GetInstalledProductName() + ".\n\nSkapad 2019-01-01.\n\nGalvaTra AB Copyright(C) 1999.";

                    // Registered and DaysLeft are read as strings. DaysLeft can be null when the
                    // value is missing, and it then prints as empty in the evaluation text.
                    var Registered = (string)rk.GetValue("Registered");
                    var Daysleft = (string)rk.GetValue("DaysLeft");
                    var CompileDate= GblVal.LocalConfiguration.AppSettings.Settings["CompileDate"].Value;
                    var Version= GblVal.LocalConfiguration.AppSettings.Settings["Version"].Value;
                    // There are three outcomes. If Registered is missing, the outer else shows
                    // evaluation text. If Registered is "true" in any case and DaysLeft is not
                    // negative, the full licence report is shown. For example, "True" with "45"
                    // gives the report, while "True" with "-1", or "false", gives the evaluation
                    // text.
                    if (rk.GetValue("Registered") != null)
                    {
                        // && stops early, so DaysLeft is converted only when Registered is "true".
                        // A null DaysLeft converts to 0 and counts as not negative; text that is
                        // not a number throws FormatException.
                        if (Registered.ToLower().Equals("true")&& !(Convert.ToInt32(Daysleft)<0))
                        {
                            string Diskid = (string)rk.GetValue("TotalDays");
                            string SerialKey = (string)rk.GetValue("SerialKey");
                            richTextBox1.AppendText("\n");
                            richTextBox1.AppendText("\n");
                            richTextBox1.AppendText(GblVal.vvscaption + " är registrerad");
                            // The licence type comes from the first dash-separated part of
                            // SerialKey. A part ending in the digit 0, such as "AB10" in
                            // "AB10-XYZ", shows the commercial licence text; any other ending
                            // shows the education licence text.
                            richTextBox1.AppendText("\n\nLicens Type\t: " + (SerialKey.Split('-').First().EndsWith("0") ? "Kommersiell licens" : "Utbildnings licens"));
                            richTextBox1.AppendText("\n\nVersion\t\t: " + Version);
                            richTextBox1.AppendText("\tDatum : " + CompileDate);
                            // Reads the .sys file next to the application and keeps the result in
                            // GblVal.IxdeRoReg, where other code can read it.
                            string path = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".sys";
                            IxdeRoRegistry config1 = GblVal.DeserialiseObject<IxdeRoRegistry>(path);
                            GblVal.IxdeRoReg = config1;
                        string originaldtstr = GblVal.IxdeRoReg.RegisteredDate;
                        // The stored RegisteredDate is passed through GblVal.Dycrypt and must then
                        // be exactly dd-MM-yyyy. Any other shape throws FormatException out of
                        // this method, so the requirements text and the tab restore below never
                        // run.
                        DateTime originalDate = DateTime.ParseExact(GblVal.Dycrypt(originaldtstr),"dd-MM-yyyy",CultureInfo.InvariantCulture);
                            richTextBox1.AppendText("\n\nReg. Datum\t: " + originalDate.ToString("yyyy-MM-dd"));
                            // The expiry date is today plus DaysLeft minus 30. With DaysLeft 45
                            // the date is 15 days ahead; with DaysLeft 20 it is 10 days in the
                            // past.
                            richTextBox1.AppendText("\n\nExp. Datum\t: " + DateTime.Now.AddDays(Convert.ToInt32(Daysleft) - 30).ToString("yyyy-MM-dd"));
                            // At 30 days or more, the last 30 are shown apart as the renewal
                            // period: 45 shows "15 + 30 dagar". Below 30 the raw count is shown:
                            // 20 shows "20 dagar".
                            if (Convert.ToInt32(Daysleft) >= 30)
                                richTextBox1.AppendText("\n\nDagar kvar\t: " + (Convert.ToInt32(Daysleft) - 30).ToString() + " + 30 dagar för licensförlängning");
                            else
                                richTextBox1.AppendText("\n\nDagar kvar\t: " + Daysleft + " dagar för licensförlängning");
                            richTextBox1.AppendText("\n\nLicens nummer\t: " + SerialKey);

                     }
                    else
                    {
                            // Registered exists but is not "true", or DaysLeft is negative; the
                            // raw DaysLeft is shown, so a negative count appears as printed.
                            richTextBox1.AppendText("\n");
                            richTextBox1.AppendText("\n");
                            richTextBox1.AppendText(GblVal.vvscaption + " körs nu i utvärderingsläge. " + Daysleft + " dagar kvar till innan programmet måste aktiveras.");
                            richTextBox1.AppendText("\nFlytt av licens mellan olika arbetsstationer kan endast genomföras med registrerad licens.");
                            richTextBox1.AppendText("\nTips! Vill ni testa programmet på en annan dator är det bara att installera programmet och köra i 30 dagar i utvärderingsläge. Mvh IxdeRo.se");
                        richTextBox1.AppendText("\n\nVersion\t: "+ Version);
                        richTextBox1.AppendText("\tDatum : " + CompileDate);

                    }
                }
                    else
                    {       richTextBox1.AppendText("\n");
                            // No Registered value at all; same evaluation text as the branch
                            // above.
                            richTextBox1.AppendText("\n");
                            richTextBox1.AppendText(GblVal.vvscaption + " körs nu i utvärderingsläge. " + Daysleft + " dagar kvar till innan programmet måste aktiveras.");
                    richTextBox1.AppendText("\nFlytt av licens mellan olika arbetsstationer kan endast genomföras med registrerad licens.");
                            richTextBox1.AppendText("\nTips! Vill ni testa programmet på en annan dator är det bara att installera programmet och köra i 30 dagar i utvärderingsläge. Mvh IxdeRo.se");
                            richTextBox1.AppendText("\n\nVersion\t: " + Version);
                            richTextBox1.AppendText("\tDatum : " + CompileDate);
                    }
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\nMinimum System Requirements");
                    richTextBox1.AppendText("\n");
                    // Fixed recommended values sit beside values measured on this machine; the
                    // tabs line up the three columns in the rich text box.
                    richTextBox1.AppendText("\n\t\t\t\t\t\tRecommended\t\tAvailable");
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\nMinimum system memory(RAM) \t\t:\t 4 GB \t\t:\t" + getAvailableRAM());
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\nMinimum free storage space \t\t\t:\t 75 GB \t\t:\t" + getAvailableHDSpace());
                    richTextBox1.AppendText("\n");
                    richTextBox1.AppendText("\nMinsta rekommenderade skärminställning\t:\t 1366 x 768 \t:\t" + GetScreenResolution());
                    richTextBox1.AppendText("\n");
                    // The scaling factor is shown as a percentage, so a factor of 1.25 appears as
                    // "125%".
                    richTextBox1.AppendText("\nSkalfaktorn för texten och andra inställningar\t:\t 100% \t\t:\t" + (GetScalingFactor() * 100).ToString() + "%");

                    // Restores the main tab, system button and sub-tab saved in data. Any
                    // exception here, such as a missing key, a bad number or an unknown button
                    // name, is swallowed by the empty catch. The state set earlier by
                    // DataMapToCtls is then kept, along with whatever steps had already run.
                    try
                    {
                        tabvvsdirekt.SelectedIndex = Convert.ToInt32(data["VVS_MainTabControl"]);
                        vvs_activesystemkey = (data["VVS_ButtonToRestore"]).ToString();
                        // Find with searchAllChildren true matches by control Name at any depth;
                        // FirstOrDefault gives null when no control has that name.
                        ButtonToRestore = (Button)this.Controls.Find(vvs_activesystemkey, true).FirstOrDefault();
                        // The drainage view is always shown first as a baseline. The stored button
                        // is replayed only when it was found and the main tab is index 1.
                        btnAvlopp_Click(null, null);
                        if (ButtonToRestore != null && tabvvsdirekt.SelectedIndex == 1)
                        {
                            Dictionary<string, Action<object, EventArgs>> eventHandlerList = GetEventHandlerList();
                            // The lookup uses the button's Name, so a stored name missing from the
                            // dictionary throws KeyNotFoundException, which the catch above
                            // swallows.
                            eventHandlerList[ButtonToRestore.Name].Invoke(null, null);
                            // Set after the handler, because every system button handler resets
                            // klasstabControl.SelectedIndex to 0.
                            klasstabControl.SelectedIndex = Convert.ToInt32(data["VVS_SubTabControl"]);

                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    var fi = new FileInfo(filename);
                    // For a named profile the caption becomes the dialog caption plus the file
                    // name, with every ".config" removed: "Projekt.config" gives " - Projekt".
                    // This replaces the caption that DataMapToCtls built from VPROFILE.
                    if (!filename.ToLower().Contains("properties.config"))
                        this.Text = GblVal.vvscaption + " - "+fi.Name.Replace(".config", string.Empty);


            }

      /// <summary>
      /// Maps each system button's Name to its click handler, so a name stored in
      /// vvs_activesystemkey can be replayed. The keys must match the Name properties exactly; a
      /// new system button needs an entry here or it cannot be restored. A new dictionary is built
      /// on every call.
      /// </summary>
      private Dictionary<string, Action<object,EventArgs>> GetEventHandlerList()
                {
                    Dictionary<string, Action<object,EventArgs>> eventHandlerList = new  Dictionary<string, Action<object,EventArgs>>();
                    eventHandlerList.Add("btnAvlopp", btnAvlopp_Click);
                    eventHandlerList.Add("btnTappvattensystem", btnTappvattensystem_Click);
                    eventHandlerList.Add("btnSprinklerSystem", btnSprinklerSystem_Click);
                    eventHandlerList.Add("btnGastryckluftSystem", btnGastryckluftSystem_Click);
                    eventHandlerList.Add("btnKylsystem", btnKylsystem_Click);
                    eventHandlerList.Add("btnVärmesystem", btnVärmesystem_Click);
                    eventHandlerList.Add("btnVentilationSystem", btnVentilationSystem_Click);
                    eventHandlerList.Add("btnStyrsystem", btnStyrsystem_Click);
                    eventHandlerList.Add("btnLinjetyper", btnLinjetyper_Click);
                    return eventHandlerList;
                }
                /// <summary>
                /// Copies the values in data onto the dialog. First it picks the active system
                /// class and sub-tab from GblVal and redraws that sub-tab. Then it fills every
                /// group box and system panel from data, and finally sets up the two scale factor
                /// preset combos.
                /// </summary>
                private void DataMapToCtls()
                {
                    tabvvsdirekt.SelectedIndex = GblVal.MainTabIndex;
                    // Only direct children of groupBox3 are searched. SingleOrDefault gives null
                    // when no button has the text GblVal.brand, and it throws
                    // InvalidOperationException if two buttons share that text.
                    var selbrandbtn = groupBox3.Controls.Cast<Control>().Where(btn => btn is Button && btn.Text == GblVal.brand).SingleOrDefault();
                    if (selbrandbtn == null)
                    {
                        // No matching button: the class falls back to the drainage button's text
                        // and the first sub-tab.
                        vvsklass = btnAvlopp.Text;
                        lastklass = btnAvlopp.Text;
                        klasstabControl.SelectedIndex = 0;
                    }
                    else
                    {
                        vvsklass = selbrandbtn.Text;
                        lastklass = selbrandbtn.Text;
                        var selklasstab = klasstabControl.TabPages.Cast<TabPage>().Where(tbpg => tbpg.Text == GblVal.klass).SingleOrDefault();
                        // A class button was found but no sub-tab has the text GblVal.klass; the
                        // fallback here is index 1, the second tab, not index 0.
                        if (selklasstab == null)
                            klasstabControl.SelectedIndex = 1;
                        else
                            klasstabControl.SelectedTab = selklasstab;

                    }
                    // manual is true only for this one call to the sub-tab handler and is cleared
                    // right after; every system button handler uses the same pattern.
                    manual = true;
                    klasstabControl_SelectedIndexChanged(null, null);
                    manual = false;
                    // ?. turns a missing VPROFILE into null, which concatenates as empty, so the
                    // caption ends with " - ".
                    this.Text = GblVal.vvscaption + " - " + (data["VPROFILE"])?.ToString();
                    // Convert.ToString turns a missing RORTYP into an empty string. Only "line",
                    // in any case, selects ritningmedLine; "pline", any other text or a missing
                    // value all select ritningmedPLine.
                    if (Convert.ToString(data["RORTYP"]).ToLower() == "line")
                        ritningmedLine.Checked = true;
                    else if (Convert.ToString(data["RORTYP"]).ToLower() == "pline")
                        ritningmedPLine.Checked = true;
                    else ritningmedPLine.Checked = true;

                    iutility.DataConverter.DataMapToCtls(data, groupscf.Controls);
                    iutility.DataConverter.DataMapToCtls(data, groupBoxSchema.Controls);
                    iutility.DataConverter.DataMapToCtls(data, groupBoxlager.Controls);
                    iutility.DataConverter.DataMapToCtls(data, groupBoxLinetype1.Controls);
                    iutility.DataConverter.DataMapToCtls(data, grouptext.Controls);
                    iutility.DataConverter.DataMapToCtls(data, attributes.Controls);
                    // For the system panels the fields live in the panel's first child control, so
                    // each panel must have at least one child or Controls[0] throws.
                    iutility.DataConverter.DataMapToCtls(data, knx1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, avlopp1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, tappvattensystem1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, sprinkler_System1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, gas_tryckluft_System1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, kylsystem1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, värmesystem1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, ventilation__System1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, styrsystem1.Controls[0].Controls);
                    iutility.DataConverter.DataMapToCtls(data, groupdefaults.Controls);

                    // Runs after the mapping, so the rotation field is enabled only when the
                    // loaded data left radioRotateOn checked.
                    if (sprinkler_System1.radioRotateOn.Checked)
                    {
                        sprinkler_System1.SPRINKLERROTATE.Enabled = true;
                    }
                    else
                    {
                        sprinkler_System1.SPRINKLERROTATE.Enabled = false;
                    }

            // Trailing zeros are removed only when the text has a decimal point: "1.500" becomes
            // "1.5", "2.000" becomes "2", and "10" stays "10". An exception falls back to "1".
            var linetypeScale = string.Empty;
            try
            {

                if (VLTSCALEFACTOR.Text.Contains("."))
                    linetypeScale = VLTSCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else
                    linetypeScale = VLTSCALEFACTOR.Text.Trim();
                GblVal.AppendLog(VLTSCALEFACTOR.Text);
                GblVal.AppendLog("checking" + linetypeScale);

            }
            catch (Exception ex)
            {
                linetypeScale= "1";
            }
            // GblVal.Manual is true only while the two preset combos are being set, and is cleared
            // at the end of this method.
            GblVal.Manual = true;
                    // Removes one empty item, if there is one, from each preset list, so an empty
                    // value cannot match a preset.
                    VLTSCALEFACTOROLD.Items.Remove(string.Empty);
                    VSCALEFACTOROLD.Items.Remove(string.Empty);
                    // A value that is not a preset shows "?" in the combo, and the real value
                    // appears in the label next to it. For example, "1.5" missing from the list
                    // gives "?" and "= 1.5".
                    if (!VLTSCALEFACTOROLD.Items.Contains(linetypeScale))
                    {
                        VLTSCALEFACTOROLD.Text = "?";
                        lblLTSQuestion.Text = "= " + linetypeScale;
                        lblLTSQuestion.Visible = true;
                    }
                    else
                    {
                        VLTSCALEFACTOROLD.Text = linetypeScale;
                        lblLTSQuestion.Visible = false;
                    }

                    // Unlike the line type value, VSCALEFACTOR is compared without trimming, so
                    // "2.0" does not match a preset "2" and shows "?".
                    if (!VSCALEFACTOROLD.Items.Contains(VSCALEFACTOR.Text))
                    {
                        VSCALEFACTOROLD.Text = "?";
                        lblSFQuestion.Text = "= " + VSCALEFACTOR.Text;
                        lblSFQuestion.Visible = true;
                    }
                    else
                    { VSCALEFACTOROLD.Text = VSCALEFACTOR.Text; lblSFQuestion.Visible = false; }
            GblVal.Manual = false;
                }


        /// <summary>
        /// Shared by all systemSettings fields. It saves the sub-tab selected at that moment;
        /// vvsklass is not changed here.
        /// </summary>
        private void SysName_TextChanged(object sender, EventArgs e)
            {
                SaveValues(klasstabControl.SelectedIndex);
            }

            /// <summary>
            /// Each system button handler runs the same steps with its own setvisible number, from
            /// 1 to 6. The order matters: SaveValues runs while vvsklass still holds the previous
            /// class, so the edits go to the class being left. Only after that does the handler
            /// switch class and show sub-tab 0.
            /// </summary>
            private void btnTappvattensystem_Click(object sender, EventArgs e)
            {
                HideTabControl1();
                vvs_activesystemkey = btnTappvattensystem.Name;
                ShowTabs();
                setvisible(1);
                SaveValues(klasstabControl.SelectedIndex);
                vvsklass = btnTappvattensystem.Text;
                lastklass = btnTappvattensystem.Text;
                // Setting the index raises SelectedIndexChanged only when the index changes. The
                // direct call below makes sure the new class is drawn, with manual set, even when
                // tab 0 was already selected.
                klasstabControl.SelectedIndex = 0;
                manual = true;
                klasstabControl_SelectedIndexChanged(null, null);
                manual = false;
            }

            private void btnSprinklerSystem_Click(object sender, EventArgs e)
            {
                HideTabControl1();
                vvs_activesystemkey = btnSprinklerSystem.Name;
                ShowTabs();
                setvisible(2);
                SaveValues(klasstabControl.SelectedIndex);
                // The class name here is a fixed string, not the button text, so renaming the
                // button does not change the key used for the sprinkler class.
                vvsklass = "Sprinkler";
                lastklass = "Sprinkler";
                klasstabControl.SelectedIndex = 0;
                manual = true;
                klasstabControl_SelectedIndexChanged(null, null);
                manual = false;
            }

            private void btnGastryckluftSystem_Click(object sender, EventArgs e)
            {
                HideTabControl1();
                vvs_activesystemkey = btnGastryckluftSystem.Name;
                ShowTabs();
                setvisible(3);
                SaveValues(klasstabControl.SelectedIndex);
                // A fixed class name as well, independent of the button text.
                vvsklass = "Gas/Tryckluft";
                lastklass = "Gas/Tryckluft";
                klasstabControl.SelectedIndex = 0;
                manual = true;
                klasstabControl_SelectedIndexChanged(null, null);
                manual = false;
            }

            private void btnKylsystem_Click(object sender, System.EventArgs e)
            {
                HideTabControl1();
                vvs_activesystemkey = btnKylsystem.Name;
                ShowTabs();
                setvisible(4);
                SaveValues(klasstabControl.SelectedIndex);
                // This handler takes the class name from the button text, so changing that text
                // changes the cooling class key.
                vvsklass = btnKylsystem.Text;
                lastklass = btnKylsystem.Text;
                klasstabControl.SelectedIndex = 0;
                manual = true;
                klasstabControl_SelectedIndexChanged(null, null);
                manual = false;
            }

            private void btnVärmesystem_Click(object sender, EventArgs e)
            {
                HideTabControl1();
                vvs_activesystemkey = btnVärmesystem.Name;
                ShowTabs();
                // Heating uses setvisible(5) and takes its class name from the button text.
                setvisible(5);
                SaveValues(klasstabControl.SelectedIndex);
                vvsklass = btnVärmesystem.Text;
                lastklass = btnVärmesystem.Text;
                klasstabControl.SelectedIndex = 0;
                manual = true;
                klasstabControl_SelectedIndexChanged(null, null);
                manual = false;

            }
            private void btnVentilationSystem_Click(object sender, System.EventArgs e)
            {
                HideTabControl1();
                vvs_activesystemkey = btnVentilationSystem.Name;
                ShowTabs();
                setvisible(6);
                SaveValues(klasstabControl.SelectedIndex);
                // A fixed class name again, independent of the button text; ventilation uses
                // setvisible(6).
                vvsklass = "Ventilationssystem";
                lastklass = "Ventilationssystem";
                klasstabControl.SelectedIndex = 0;
                manual = true;
                klasstabControl_SelectedIndexChanged(null, null);
                manual = false;
            }

}

}
