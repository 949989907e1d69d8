/*
 * Drives the settings dialog frmMain end to end on a per-test data folder, reaching its private
 * fields and methods through reflection. The constructor loads the dll's configuration into both
 * GblVal types and starts a 50 ms timer that answers every modal window the dialog opens. Each
 * test calls Open, edits controls, presses buttons through Click, then checks the controls,
 * properties.config (through Stored and Store), the host environment or the collected messages.
 * Dispose stops the timer, disposes the form and removes the data folder, and removes the two
 * registry keys only if they did not exist when the instance was built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using iutility;
using Microsoft.Win32;
using VVSDirectUI;
using Xunit;
using GblVal = VVSDirectUI.GblVal;

/// <summary>
/// The settings dialog frmMain, opened as RunUI opens it behind the licence check (GblVal from
/// VVSDirectUI.dll.config, on a fresh copy of the data folder) and driven under Xvfb. A timer
/// answers its modal windows: a message box is closed and its text kept in messages, any other
/// dialog goes to answer. The host is zwcad (the config default), whose settings go to HKCU.
/// </summary>
public class FrmMainTests : IDisposable
{
    /// <summary>
    /// Checked before any test code runs so Dispose deletes these trees only when the test created
    /// them.
    /// </summary>
    const string HostKey = @"Software\ZWSOFT", LicenceKey = @"Software\IxdeRo";
    /// <summary>
    /// One folder per test instance; xUnit builds a new instance for each fact, so tests share no
    /// files.
    /// </summary>
    readonly string folder = TestData.NewDataFolder();
    readonly bool hadHostKey = Registry.CurrentUser.OpenSubKey(HostKey) != null;
    readonly bool hadLicenceKey = Registry.CurrentUser.OpenSubKey(LicenceKey) != null;
    /// <summary>
    /// Texts of the message boxes the timer closed, in order; tests check messages.Last() and
    /// messages.Count.
    /// </summary>
    readonly List<string> messages = new List<string>();
    /// <summary>
    /// Number of ticks each modal form has been seen for, starting at 0 on first sight.
    /// </summary>
    readonly Dictionary<Form, int> open = new Dictionary<Form, int>();
    readonly Timer timer = new Timer { Interval = 50 };
    /// <summary>
    /// Handler for modal dialogs that are not message boxes; the default just closes them, and
    /// tests replace it to answer a specific dialog.
    /// </summary>
    Action<Form> answer = f => f.Close();
    /// <summary>
    /// Null until Open runs, which is why Dispose uses the null-conditional call.
    /// </summary>
    frmMain form;

    public FrmMainTests()
    {
        // LocalConfiguration as RunUI opens it.
        string dll = typeof(frmMain).Assembly.Location;
        // OpenExeConfiguration with a path opens that path plus ".config", so this reads
        // VVSDirectUI.dll.config next to the assembly.
        GblVal.LocalConfiguration = System.Configuration.ConfigurationManager.OpenExeConfiguration(dll);
        // The indexer gives null for an absent key, so both keys read below must be present in the
        // config or the constructor throws.
        Func<string, string> setting = key => GblVal.LocalConfiguration.AppSettings.Settings[key].Value;
        // The same value goes into both GblVal types, the VVSDirectUI one and the iutility one.
        GblVal.ParentModuleName = iutility.GblVal.ParentModuleName = setting("ParentModuleName");
        GblVal.acadexe = iutility.GblVal.acadexe = setting("acadexe");
        timer.Tick += (s, e) =>
        {
            // ToArray takes a snapshot because closing a form inside the loop changes
            // Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                int ticks;
                // First sighting stores 0 and each later tick adds one; a form still open 41 ticks
                // after first sight (about 2 s at 50 ms) is closed below.
                open[f] = ticks = open.TryGetValue(f, out ticks) ? ticks + 1 : 0;
                // A message box is recognized by a private msgbox_text field on its form type;
                // other dialogs have none and go to answer.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Only the first sighting answers; later ticks skip the form so a dialog that is
                // still closing is not answered twice.
                if (ticks > 40)
                    f.Close(); // not answered: the test fails instead of waiting
                else if (ticks > 0)
                    continue;
                else if (text != null)
                {
                    // The text is kept before closing so tests can assert on it after the click
                    // returns.
                    messages.Add((string)text.GetValue(f));
                    f.Close();
                }
                else
                    answer(f);
            }
        };
        // A Windows Forms timer also ticks inside the message loop of a modal ShowDialog, which is
        // how dialogs opened by a click get answered.
        timer.Start();
    }

    public void Dispose()
    {
        // Disposed first so no tick runs against a disposed form.
        timer.Dispose();
        form?.Dispose();
        // With throwOnMissingSubKey false, an absent key is not an error.
        if (!hadHostKey) Registry.CurrentUser.DeleteSubKeyTree(HostKey, false);
        if (!hadLicenceKey) Registry.CurrentUser.DeleteSubKeyTree(LicenceKey, false);
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Opens the dialog as RunUI() does (MainTabIndex 0, no brand or class) on the main tab stored
    /// in properties.config: mainTab (1: the systems).
    /// </summary>
    void Open(int mainTab = 1)
    {
        // Written before frmMain is created so the main tab it restores is mainTab.
        Store("VVS_MainTabControl", mainTab.ToString());
        GblVal.MainTabIndex = 0;
        GblVal.brand = GblVal.klass = string.Empty;
        form = new frmMain();
        // Show rather than ShowDialog keeps the test thread free; DoEvents lets Load and layout
        // run before controls are read.
        form.Show();
        Application.DoEvents();
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelt control name fails with
    /// NullReferenceException, and a wrong T fails the cast.
    /// </summary>
    T Ctl<T>(string name) { return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form); }
    Control Ctl(string name) { return Ctl<Control>(name); }
    Control Focused()
    {
        // Descends through nested containers such as a settings page to the innermost active
        // control, which tests compare with Assert.Same.
        Control active = form.ActiveControl;
        while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            active = ((ContainerControl)active).ActiveControl;
        return active;
    }
    /// <summary>
    /// Answers Mono's file dialog (the form of a FileDialog) with file, as its OK button does but
    /// without its check of the folder it last showed (kept per user in ~/.mono/mwf_config).
    /// </summary>
    static void Choose(Form dialog, string file)
    {
        // Mono's file dialog form holds its FileDialog in a private owner field.
        FileDialog owner = (FileDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        owner.FileName = file;
        typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, true);
        // Setting DialogResult on a modal form ends its ShowDialog, so the code under test
        // receives OK with the chosen FileName.
        dialog.DialogResult = DialogResult.OK;
    }
    /// <summary>
    /// Page(n) reads the field named systemSettings followed by n.
    /// </summary>
    SystemSettings Page(int tab) { return Ctl<SystemSettings>("systemSettings" + tab); }
    /// <summary>
    /// PerformClick runs the Click handler synchronously; DoEvents then processes what the handler
    /// posted.
    /// </summary>
    void Click(string button) { Ctl<Button>(button).PerformClick(); Application.DoEvents(); }
    void Tab(int index) { Ctl<TabControl>("klasstabControl").SelectedIndex = index; }
    /// <summary>
    /// The overload is picked from the runtime types of args, so a null argument cannot be passed.
    /// </summary>
    object Call(string method, params object[] args)
    {
        return typeof(frmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
    }

    static string Var(string file, string key)
    {
        // First throws when no VARIABLE has that NAME, so an unknown key fails the test at once.
        return XDocument.Load(file).Descendants("VARIABLE").First(v => (string)v.Attribute("NAME") == key).Attribute("VALUE").Value;
    }
    string Stored(string key) { return Var(Path.Combine(folder, "properties.config"), key); }
    void Store(string key, string value)
    {
        string file = Path.Combine(folder, "properties.config");
        XDocument doc = XDocument.Load(file);
        // Only the first matching VARIABLE is changed, and the file is saved in place.
        doc.Descendants("VARIABLE").First(v => (string)v.Attribute("NAME") == key).SetAttributeValue("VALUE", value);
        doc.Save(file);
    }

    [Fact]
    public void OpenFillsListsAndValuesWritesTheLicenceTextAndRestoresTheSavedTabs()
    {
        // Open should restore these: the cooling-system button and class tab 3.
        Store("VVS_ButtonToRestore", "btnKylsystem");
        Store("VVS_SubTabControl", "3");
        Open();

        // TEXTFONT lists the TextStyle entries of the line config in file order.
        var styles = XDocument.Load(Path.Combine(folder, "IxdeRoVVSLTLine.config")).Descendants("TextStyle").Select(s => s.Value);
        Assert.Equal(styles, Ctl<ComboBox>("TEXTFONT").Items.Cast<string>());
        Assert.Contains("ByLayer", Page(1).SysLT.Items.Cast<string>());
        Assert.DoesNotContain("ByLayer", Page(1).LayLT.Items.Cast<string>());
        Assert.Equal(Stored("DET50"), Ctl("DET50").Text);
        Assert.Equal(Stored("HDDuctwid1"), Ctl("HDDuctwid1").Text);
        // With no licence values in the registry the box shows the evaluation text, the
        // requirements and the screen resolution.
        string licence = Ctl("richTextBox1").Text;
        Assert.Contains("körs nu i utvärderingsläge", licence);
        Assert.Contains("Minimum System Requirements", licence);
        Assert.Contains(form.GetScreenResolution(), licence);
        Assert.Equal(1, Ctl<TabControl>("tabvvsdirekt").SelectedIndex);
        Assert.Equal(3, Ctl<TabControl>("klasstabControl").SelectedIndex);
        // The class page shows the restored system's title and the SysName553 value from
        // properties.config.
        Assert.Equal("Kyla", Page(3).groupBoxbrand.Text);
        Assert.Equal(Stored("SysName553"), Page(3).SysName.Text);
    }

    [Fact]
    public void SystemButtonsAndClassTabsShowTheirPanelAndKeepEachPageUnderItsKey()
    {
        Open();
        // A system button shows its own panel and hides the one shown before.
        Click("btnAvlopp");
        Assert.True(Ctl("avlopp1").Visible);
        Assert.False(Ctl("kylsystem1").Visible);
        Tab(3);
        Assert.Equal("Avlopp", Page(3).groupBoxbrand.Text);
        Assert.Equal("Avlopp 3 - Namn", Page(3).lblname15.Text);
        Assert.Equal(Stored("SysName513"), Page(3).SysName.Text);
        // This edit must survive switching to another system.
        Page(3).SysName.Text = "AV3";

        Click("btnKylsystem");
        Assert.True(Ctl("kylsystem1").Visible);
        // Leaving a system stores its page in savedata, here under "Avlopp 513", as a DataMap
        // keyed by field name.
        Assert.Equal("AV3", ((DataMap)Ctl<Hashtable>("savedata")["Avlopp 513"])["SysName513"]);
        Tab(3);
        Assert.Equal("Kyla 3 - Namn", Page(3).lblname15.Text);
        Assert.Equal(Stored("SysName553"), Page(3).SysName.Text);
        // Returning shows the kept edit instead of the value from properties.config.
        Click("btnAvlopp");
        Tab(3);
        Assert.Equal("AV3", Page(3).SysName.Text);
        // SysColC is hidden for this system and shown after the ventilation button.
        Assert.False(Page(3).SysColC.Visible);

        Click("btnVentilationSystem");
        Tab(3);
        Assert.True(Page(3).SysColC.Visible);
        Click("btnStyrsystem");
        TabControl classes = Ctl<TabControl>("klasstabControl");
        // For the control system only tab 4 is enabled among tabs 4 to 10; Range(5, 6) yields tabs
        // 5 to 10.
        Assert.True(classes.TabPages[4].Enabled);
        Assert.All(Enumerable.Range(5, 6), i => Assert.False(classes.TabPages[i].Enabled));
        // The linetype button hides the class tabs and shows tabControl1.
        Click("btnLinjetyper");
        Assert.True(Ctl("tabControl1").Visible);
        Assert.False(classes.Visible);
    }

    [Fact]
    public void OkRefusesEmptyNonNumberAndForbiddenValuesThenAppliesClosesAndReopensWithTheAppliedValues()
    {
        Open();
        TextBox duct = Ctl<TextBox>("HDDuctwid1");
        string width = duct.Text;
        // An empty value: the message names the field, the main tab goes to 0 and focus returns to
        // the field.
        duct.Text = "";
        Click("btnok");
        Assert.Equal("HDDuctwid1 är tom.", messages.Last());
        Assert.Equal(0, Ctl<TabControl>("tabvvsdirekt").SelectedIndex);
        Assert.Same(duct, Focused());
        // A comma as decimal separator is refused as a number.
        duct.Text = "1,5";
        Click("btnok");
        Assert.StartsWith("HDDuctwid1 Otillåtet Numeriskt värde", messages.Last());
        // Each bad value is put back before the next so each click meets exactly one refusal.
        duct.Text = width;

        // Controls can also be found by name in iutility's ControlsCollection.
        Control layer = iutility.GblVal.ControlsCollection["LAGER5603"];
        string layerName = layer.Text;
        // A slash in a layer name is refused; the dialog shows the panel holding the field and
        // focuses it.
        layer.Text = "V/S";
        Click("btnok");
        Assert.StartsWith("LAGER5603 Otillåtet symbol namn", messages.Last());
        Assert.True(Ctl("värmesystem1").Visible);
        Assert.Same(layer, Focused());
        layer.Text = layerName;

        ComboBox linetype = Ctl<ComboBox>("HDLT16");
        string lt = linetype.Text;
        linetype.Text = "A|B";
        Click("btnok");
        Assert.StartsWith("HDLT16 Otillåtet symbol namn", messages.Last());
        linetype.Text = lt;
        Click("btnAvlopp");
        Tab(3);
        string name = Page(3).SysName.Text;
        // The field name in the message carries the class key suffix: SysName513 for this system's
        // tab 3.
        Page(3).SysName.Text = "A*B";
        Click("btnok");
        Assert.StartsWith("SysName513 Otillåtet symbol namn", messages.Last());
        Assert.Same(Page(3).SysName, Focused());
        Page(3).SysName.Text = name;
        TextBox scale = Ctl<TextBox>("VLTSCALEFACTOR");
        string ltscale = scale.Text;
        // Seven decimal places against a limit of six.
        scale.Text = "0.1234567";
        Click("btnok");
        Assert.Equal("LineTypeScale decimal place is maximum 6", messages.Last());
        scale.Text = ltscale;
        // Six refusals give one message each and leave the form open; the joined messages form the
        // failure text.
        Assert.True(6 == messages.Count, string.Join(" | ", messages));
        Assert.False(form.IsDisposed);

        Ctl("DET50").Text = "4.5";
        Ctl<ComboBox>("TEXTFONT").SelectedItem = "Isocp";
        // With valid values OK closes the form with no message and writes values to the host
        // environment, read back with zwcad_getenv.
        Click("btnok");
        Assert.Equal(6, messages.Count);
        Assert.True(form.IsDisposed);
        Assert.Equal("4.5", DLLWraper.zwcad_getenv("DET50"));
        // Values the test never touched are written too.
        Assert.Equal(Stored("SysName513"), DLLWraper.zwcad_getenv("SysName513"));

        // A new dialog reads the applied values back.
        Open();
        Assert.Equal("4.5", Ctl("DET50").Text);
        Assert.Equal("Isocp", Ctl("TEXTFONT").Text);
    }

    [Fact]
    public void ExportImportResetAndIsoPresets()
    {
        Open();
        string file = Path.Combine(folder, "Projekt.config"), chosen = file;
        // The Systeminstallningen dialog is answered No and every other modal dialog is taken as a
        // file dialog given chosen; the lambda captures chosen, so later assignments change the
        // answer.
        answer = f =>
        {
            if (f is Systeminstallningen)
                f.DialogResult = DialogResult.No;
            else
                Choose(f, chosen);
        };
        Ctl("DET50").Text = "3.5";
        Click("btnSave");
        // The export records the application caption and takes the profile name from the file
        // name: Projekt.config gives VPROFILE "Projekt".
        Assert.Equal(GblVal.vvscaption, XDocument.Load(file).Root.Element("APPLICATION").Attribute("VALUE").Value);
        Assert.Equal("3.5", Var(file, "DET50"));
        Assert.Equal("Projekt", Var(file, "VPROFILE"));
        Assert.Equal(Stored("SysName513"), Var(file, "SysName513"));
        // The export includes systems never opened in this dialog, with their properties.config
        // values.
        Assert.Equal(Stored("SysName83"), Var(file, "SysName83"));

        chosen = Path.Combine(folder, "Linjer.config");
        // A file of the right application but the wrong kind, and a file of another application,
        // are both refused.
        File.WriteAllText(chosen, "<configuration><APPLICATION VALUE=\"IxdeRo VVS LT\"/><LineTypes/></configuration>");
        Click("btnImport");
        Assert.StartsWith("Ni har valt felaktig inställningsfil.", messages.Last());
        chosen = Path.Combine(folder, "Annan.config");
        File.WriteAllText(chosen, "<configuration><APPLICATION VALUE=\"Annat program\"/></configuration>");
        Click("btnImport");
        Assert.Equal("Felaktig fil för  IxdeRo VVS LT", messages.Last());
        // Only the two refusals produced messages; export and a valid import give none.
        Assert.True(2 == messages.Count, string.Join(" | ", messages));
        Ctl("DET50").Text = "X";
        chosen = file;
        // Importing the exported file restores DET50 and puts the profile name into the title.
        Click("btnImport");
        Assert.Equal("3.5", Ctl("DET50").Text);
        Assert.Equal("IxdeRo VVS LT - Projekt", form.Text);

        // Reset restores the properties.config values and shows main tab GblVal.MainTabIndex, 0
        // here.
        Click("btnReset");
        Assert.Equal(Stored("DET50"), Ctl("DET50").Text);
        Ctl<TabControl>("tabvvsdirekt").SelectedIndex = 1; // Reset showed GblVal.MainTabIndex
        Control layer = iutility.GblVal.ControlsCollection["LAGER5603"];
        layer.Text = "X";
        // Each ISO preset loads layer names from its own config file.
        Click("btnISO13567_1");
        Assert.Equal(Var(Path.Combine(folder, "iso13567-1.config"), "LAGER5603"), layer.Text);
        Click("btnISO13567_2");
        Assert.Equal(Var(Path.Combine(folder, "iso13567-2.config"), "LAGER5603"), layer.Text);
    }

    [Fact]
    public void ScalePresetsAskForOtherValuesTextMarkingIsBoundedAndCancelAppliesNothing()
    {
        // Trailing zeros are stored on purpose to check how the label shows them.
        Store("VLTSCALEFACTOR", "1.500");
        Open(0);
        // A stored value not in the preset list shows "?" and puts the value in the label,
        // trailing zeros dropped: "1.500" gives "= 1.5".
        Assert.Equal("?", Ctl("VLTSCALEFACTOROLD").Text);
        Assert.Equal("= 1.5", Ctl("lblLTSQuestion").Text);
        // Choosing "?" opens frmNewDialog; the answer types 12.5 and presses OK.
        answer = f => { var d = (VVSdirektUI.frmNewDialog)f; d.txtLTSCALE.Text = "12.5"; d.btnOK.PerformClick(); };
        ComboBox preset = Ctl<ComboBox>("VSCALEFACTOROLD");
        preset.SelectedItem = "?";
        Assert.Equal("12.5", Ctl("VSCALEFACTOR").Text);
        Assert.Equal("?", preset.Text);
        Assert.Equal("= 12.5", Ctl("lblSFQuestion").Text);
        // A listed preset is copied as is and the question label is hidden.
        preset.SelectedItem = "100";
        Assert.Equal("100", Ctl("VSCALEFACTOR").Text);
        Assert.False(Ctl("lblSFQuestion").Visible);

        TextBox marking = Ctl<TextBox>("TEXTMARKERING");
        // 100 is accepted; 101 and a non-number clear the box with one message each, the first
        // being the 101 refusal.
        marking.Text = "100";
        marking.Text = "101";
        Assert.Equal("", marking.Text);
        marking.Text = "x";
        Assert.Equal("", marking.Text);
        Assert.Equal(2, messages.Count);
        Assert.StartsWith("Otillåtet värde för textmrkering %", messages[0]);

        Ctl("DET50").Text = "5.5";
        // Cancel closes the form without writing DET50 to the host.
        Click("btncancel");
        Assert.True(form.IsDisposed);
        Assert.NotEqual("5.5", DLLWraper.zwcad_getenv("DET50"));
    }

    [Fact]
    public void ActivatedShowsTheEvaluationOrTheRegisteredLicence()
    {
        Open(2);
        // OnActivated is invoked directly to rebuild the licence text without changing window
        // focus.
        MethodInfo activated = typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance);
        activated.Invoke(form, new object[] { EventArgs.Empty });
        Assert.Contains("IxdeRo VVS LT körs nu i utvärderingsläge.", Ctl("richTextBox1").Text);

        // Registry values plus the serialised registration file make the licence show as
        // registered; DaysLeft 45 is shown as "15 + 30 dagar".
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GblVal.HKEY_CURRENT_USER_SETTINGS))
        {
            key.SetValue("Registered", "True");
            key.SetValue("DaysLeft", "45");
            key.SetValue("SerialKey", "AB10-1234");
        }
        GblVal.SerialiseObject(new IxdeRoRegistry { RegisteredDate = GblVal.Encrypt("01-02-2026") }, Path.Combine(folder, "IxdeRoVVS.sys"));
        try
        {
            activated.Invoke(form, new object[] { EventArgs.Empty });
            string text = Ctl("richTextBox1").Text;
            Assert.Contains("IxdeRo VVS LT är registrerad", text);
            Assert.Contains("Licens Type\t: Kommersiell licens", text);
            Assert.Contains("Reg. Datum\t: 2026-02-01", text);
            Assert.Contains("Dagar kvar\t: 15 + 30 dagar", text);
            Assert.DoesNotContain("utvärderingsläge", text);
        }
        finally
        {
            // Only the three values are deleted, even when an assertion failed.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GblVal.HKEY_CURRENT_USER_SETTINGS))
                foreach (string name in new[] { "Registered", "DaysLeft", "SerialKey" })
                    key.DeleteValue(name, false);
        }
    }

    [Fact]
    public void HelpStartsTheManualAndTheToolbarButtonPostsThroughTheHost()
    {
        string manual = Path.Combine(folder, "IxdeRoVVSManual.exe"), started = Path.Combine(folder, "started");
        // The manual is a shell script that creates started, so its launch can be seen from the
        // test.
        File.WriteAllText(manual, "#!/bin/sh\ntouch '" + started + "'\n");
        Process.Start("chmod", "+x \"" + manual + "\"").WaitForExit();
        var document = new Bricscad.ApplicationServices.Document();
        Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument = document;
        Open();

        Click("btnhelp");
        // Polls for up to 50 × 100 ms, about 5 s.
        for (int i = 0; i < 50 && !File.Exists(started); i++)
            System.Threading.Thread.Sleep(100);
        Assert.True(File.Exists(started));
        // The toolbar button posts its command to the active document set above.
        Click("btnCallToolBar");
        Assert.Equal(new[] { "-TOOLBAR VVSDLT.VVSDLT SHOW " }, document.PostedCommands);
    }

    [Fact]
    public void ClassKeysSkippedStyrPagesAndFocusByKey()
    {
        Open();
        // GetKeyFromklass maps a tab text to a system name and class digits; two texts map to
        // "Avlopp 51", and a text it does not know gives "".
        Func<string, object> key = text => Call("GetKeyFromklass", text);
        Assert.Equal("Avlopp 51", key("Avlopp 3"));
        Assert.Equal("Avlopp 51", key("Avlopp Värme"));
        Assert.Equal("Ventilation 57", key("Ventilationssystem 2"));
        // The doubled ampersand of the tab text becomes a single one in the key.
        Assert.Equal("Styr & Regler 8", key("Styr && Reglersystem"));
        Assert.Equal("", key("El"));

        Click("btnStyrsystem");
        Tab(4);
        // Tab 5 is disabled for this system, so its edit is not kept under "Styr & Regler 85" when
        // tab 4 is shown again.
        Page(4).SysName.Text = "S4";
        Tab(5);
        Page(5).SysName.Text = "S5";
        Tab(4);
        Hashtable saved = Ctl<Hashtable>("savedata");
        Assert.Equal("S4", ((DataMap)saved["Styr & Regler 84"])["SysName84"]);
        Assert.NotEqual("S5", (saved["Styr & Regler 85"] as DataMap)?["SysName85"]);

        Click("btnAvlopp");
        Tab(3);
        Click("btnKylsystem");
        Tab(10);
        Click("btnVärmesystem");
        // SetFocus takes a field name with its suffix and switches button and class tab to where
        // the field lives: SysName513 gives Avlopp tab 3, LayLT5510 gives Kyla tab 10.
        Call("SetFocus", "SysName513");
        Assert.Equal("btnAvlopp", Ctl<string>("vvs_activesystemkey"));
        Assert.Equal(3, Ctl<TabControl>("klasstabControl").SelectedIndex);
        Assert.Same(Page(3).SysName, Focused());
        Call("SetFocus", "LayLT5510");
        Assert.Equal("btnKylsystem", Ctl<string>("vvs_activesystemkey"));
        Assert.Equal(10, Ctl<TabControl>("klasstabControl").SelectedIndex);
    }
}
