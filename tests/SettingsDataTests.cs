/*
 * Covers how settings move between Windows Forms controls, DataMap, the XML settings files and the
 * host profile in the registry. DataConverter collects named controls into a DataMap by key and
 * fills them back. SaveBL writes a DataMap to a settings file, and Properties.Load followed by
 * PropertiesBL or GetEnvBL reads it back into general data and per-class savedata maps. SetEnvBL
 * and SetDefaultSettings push maps to the host under host names, and Host reads them back from the
 * General subkey.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using iutility;
using Microsoft.Win32;
using Teigha.DatabaseServices;
using VVSDirectUI;
using Xunit;

/// <summary>
/// The settings data layer: DataConverter on real controls, the settings files, and settings
/// applied to the host. Host tests run under acad with an R20 key of their own in IxdeRoVVS.in,
/// so the values land in HKCU under that key, which the test removes.
/// </summary>
public class SettingsDataTests
{
    /// <summary>
    /// Set by NewAcadFolder and read by Host and CleanUp, so a host test must call NewAcadFolder
    /// first.
    /// </summary>
    private string folder, top, general;

    /// <summary>A fresh data folder whose IxdeRoVVS.in names the test's own R20 key; acad is the host.</summary>
    private void NewAcadFolder()
    {
        folder = TestData.NewDataFolder();
        // The GUID keeps each test's host key apart from any real profile and from other test
        // runs.
        top = @"Software\IxdeRoTest" + Guid.NewGuid().ToString("N");
        general = top + @"\R20.0\FixedProfile\General";
        // The .in file is written as data folder, then a dollar, then the R20.0 key, the same
        // layout GetCADInstalledPath splits on the dollar.
        File.WriteAllText(Path.Combine(folder, "IxdeRoVVS.in"), folder + "$" + top + @"\R20.0");
        VVSDirectUI.GblVal.ParentModuleName = "acad";
    }

    private void CleanUp()
    {
        // Passing false tolerates a key that was never created, as in the SetEnviroments test.
        Registry.CurrentUser.DeleteSubKeyTree(top, false);
        Directory.Delete(folder, true);
    }

    private object Host(string name)
    {
        // Returns null both when the General key does not exist and when the value is missing.
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(general))
            return key == null ? null : key.GetValue(name);
    }

    [Fact]
    public void SetEnvSendsEachKeyToTheHostUnderItsHostName()
    {
        NewAcadFolder();
        try
        {
            DataMap map = new DataMap();
            map["LAGER5300_V"] = "S-5300-T";
            map["SysName513"] = "Spill 3";
            map["TEXTFONT"] = "Isocp";
            map["TEXTHOJD"] = "Texthöjd 3,5 mm";
            map["VSCALEFACTOR"] = "100";
            map["vdialogruta"] = "False";
            map["vkommandorad"] = "True";
            new SetEnvBL().SetEnv(map);

            // A layer key goes out under a shorter host name: LAGER5300_V becomes 5300-V.
            Assert.Equal("S-5300-T", Host("5300-V"));
            Assert.Equal("Spill 3", Host("SysName513"));
            // A system name is sent twice, under SysName513 and under the short SN513.
            Assert.Equal("Spill 3", Host("SN513"));
            // The text height label is reduced to its number with a decimal point: 3,5 mm becomes
            // 3.5.
            Assert.Equal("3.5", Host("HDTEXT"));
            Assert.Equal("Isocp", Host("VTEXTSTYLE"));
            Assert.Equal("100", Host("VSCALEFACTOR"));
            // The dialog radio (False) and the command-line radio (True) become VDATTDIA 0 and
            // VDATTREQ 1.
            Assert.Equal(new object[] { "0", "1" }, new[] { Host("VDATTDIA"), Host("VDATTREQ") });
            Assert.Equal("acad", Host("ParentModuleName"));
            // The copy is made from properties.config, and under acad it is not saved.
            Assert.Equal(File.ReadAllText(Path.Combine(folder, "properties.config")), File.ReadAllText(Path.Combine(folder, "cproperties.config")));

            // The dialog reads the host back under the same names.
            Properties.Load(Path.Combine(folder, "properties.config"));
            // LAGER5303, which SetEnv never sent, still gets a value, and SysName513 is grouped in
            // savedata under the class Avlopp 513.
            GetEnvBL env = new GetEnvBL { configfilename = string.Empty };
            env.GetEnvValues();
            Assert.Equal("S-5300-T", env.data["LAGER5300_V"]);
            Assert.Equal("Spill 3", ((DataMap)env.savedata["Avlopp 513"])["SysName513"]);
            Assert.Equal("V-5303--E-", env.data["LAGER5303"]);
        }
        finally
        {
            CleanUp();
        }
    }

    [Fact]
    public void SetEnvRenamesLayerKeysAndSendsNoKeyWithoutItsEnvField()
    {
        NewAcadFolder();
        try
        {
            DataMap map = new DataMap();
            // LAGER5303 has no _V suffix and goes out as plain 5303; neither the original name nor
            // VSCALEFACTOROLD reaches the host.
            map["LAGER5303"] = "V-5303";
            map["VSCALEFACTOROLD"] = "?";
            new SetEnvBL().SetEnv(map);

            Assert.Equal("V-5303", Host("5303"));
            Assert.Null(Host("LAGER5303"));
            Assert.Null(Host("VSCALEFACTOROLD"));
        }
        finally
        {
            CleanUp();
        }
    }

    [Fact]
    public void SetDefaultSettingsAddsTheTextStylesThenPushesCproperties()
    {
        NewAcadFolder();
        // The module name comes from the dll's own config. It is switched to acad here and
        // restored from the saved text in finally.
        string config = typeof(VVSUIClass).Assembly.Location + ".config";
        string original = File.ReadAllText(config);
        try
        {
            File.WriteAllText(config, original.Replace("key=\"ParentModuleName\" value=\"zwcad\"", "key=\"ParentModuleName\" value=\"acad\""));
            // A short cproperties.config and no values left from earlier loads: Mono's registry
            // rewrites the whole key on each write, so pushing every key takes minutes here.
            foreach (FieldInfo value in typeof(Properties).GetFields().Where(f => f.Name.EndsWith("VALUE") && f.FieldType == typeof(string)))
                value.SetValue(null, null);
            // Only these three variables are listed, so these are the values the test expects at
            // the host.
            File.WriteAllText(Path.Combine(folder, "cproperties.config"), "<configuration><APPLICATION VALUE=\"IxdeRo VVS LT\" />"
                + "<VARIABLE NAME=\"LAGER5100_V\" VALUE=\"V-5100-T\" /><VARIABLE NAME=\"SysName557\" VALUE=\"KB 7\" /><VARIABLE NAME=\"radioRotateOn\" VALUE=\"True\" /></configuration>");
            // Making a new database the working one gives SetDefaultSettings a drawing to add its
            // text styles to.
            Database db = new Database();
            HostApplicationServices.WorkingDatabase = db;

            VVSUIClass.SetDefaultSettings();

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                TextStyleTable styles = (TextStyleTable)tr.GetObject(db.TextStyleTableId, OpenMode.ForRead);
                // The style table ends up holding exactly these names, in this order.
                Assert.Equal(new[] { "Arial", "Isocp", "Isocp2" }, styles.Cast<ObjectId>().Select(id => ((TextStyleTableRecord)tr.GetObject(id, OpenMode.ForRead)).Name));
            }
            // Each cproperties variable reaches the host under its host name, and SysName557 is
            // also sent as SN557.
            Assert.Equal(new object[] { "V-5100-T", "KB 7", "KB 7", "True" }, new[] { Host("5100-V"), Host("SysName557"), Host("SN557"), Host("radioRotateOn") });
        }
        finally
        {
            File.WriteAllText(config, original);
            CleanUp();
        }
    }

    [Fact]
    public void SetEnviromentsWithoutCpropertiesDoesNothing()
    {
        NewAcadFolder();
        try
        {
            // With no cproperties.config in the folder, nothing is written: the test key is never
            // created and no copy is made.
            SetDefaultSettingsBL.SetEnviroments();
            Assert.Null(Registry.CurrentUser.OpenSubKey(top));
            Assert.False(File.Exists(Path.Combine(folder, "cproperties.config")));
        }
        finally
        {
            CleanUp();
        }
    }

    [Fact]
    public void DataConverterRoundTripsControlsUnderTheirKeys()
    {
        GroupBox box = new GroupBox();
        TextBox text = new TextBox { Name = "DET50", Text = "2.5" };
        ComboBox combo = new ComboBox { Name = "TEXTFONT", Text = "Arial" };
        CheckBox check = new CheckBox { Name = "radioRotateOn", Checked = true };
        RadioButton radio = new RadioButton { Name = "vdialogruta", Checked = true };
        box.Controls.AddRange(new Control[] { text, new Label { Name = "label1" }, combo, check, radio, new Button { Name = "btnok" } });

        DataMap map = DataConverter.CtlsToDataMap(box.Controls);
        // Labels and buttons are skipped, and the remaining controls become keys in control order.
        Assert.Equal(new[] { "DET50", "TEXTFONT", "radioRotateOn", "vdialogruta" }, map.Keys);
        // Clearing the controls first shows that DataMapToCtls sets them from the map.
        text.Text = combo.Text = string.Empty;
        check.Checked = radio.Checked = false;
        DataConverter.DataMapToCtls(map, box.Controls);
        Assert.Equal(new object[] { "2.5", "Arial", true, true }, new object[] { text.Text, combo.Text, check.Checked, radio.Checked });

        // A SystemSettings page on tab "3" of "Avlopp 51".
        TabPage tab = new TabPage("3");
        SystemSettings page = new SystemSettings();
        tab.Controls.Add(page);
        // With the class set to Avlopp 51 and the page on tab 3, the page's controls answer to
        // keys ending in 513.
        iutility.GblVal.cklass = iutility.GblVal.pklass = "Avlopp 51";
        DataMap values = new DataMap();
        values["SysName513"] = "Spill 3";
        values["SysCol513"] = "5";
        DataConverter.DataMapToCtls(values, page.Controls[0].Controls);
        // The text 5 for SysCol513 becomes colour index 5 as a short, and is read back as the
        // string 5.
        Assert.Equal(new object[] { "Spill 3", (short)5 }, new object[] { page.SysName.Text, page.SysCol.ColorIndex });
        // Filling a control also registers it in ControlsCollection under its full key.
        Assert.Same(page.SysName, iutility.GblVal.ControlsCollection["SysName513"]);
        DataMap back = DataConverter.CtlsToDataMap(page.Controls[0].Controls);
        Assert.Equal("5", back["SysCol513"]);
        // Reading the page back yields all ten of its keys, in this order.
        Assert.Equal(new[] { "LayColD513", "LayDetD513", "SysName513", "SysLTR513", "SysLTW513", "SysLT513", "LayLT513", "SysColC513", "SysCol513", "LayCol513" }, back.Keys);
    }

    [Fact]
    public void SavedSettingsFileLoadsBackIntoDataAndClassMaps()
    {
        string folder = TestData.NewDataFolder();
        try
        {
            string file = Path.Combine(folder, "Projekt.config");
            DataMap general = new DataMap();
            general["VSCALEFACTOR"] = "20";
            general["LAGER5100_V"] = "V-5100-T";
            general["radioRotateOn"] = "True";
            DataMap page = new DataMap();
            page["SysName513"] = "Spill 3";
            page["LayLT513"] = "HIDDEN";
            // SaveProperties writes the general values, then AppendProperties adds the page values
            // to the same file.
            SaveBL.SaveProperties(file, general);
            SaveBL.AppendProperties(file, page);

            Properties.Load(file);
            PropertiesBL list = new PropertiesBL();
            // The loaded file is split: general keys go into data, and the 513 keys go into
            // savedata under Avlopp 513.
            list.LoadPropertyList();
            Assert.Equal(new[] { "20", "V-5100-T", "True" }, new[] { list.data["VSCALEFACTOR"], list.data["LAGER5100_V"], list.data["radioRotateOn"] });
            DataMap back = (DataMap)list.savedata["Avlopp 513"];
            Assert.Equal(new[] { "Spill 3", "HIDDEN" }, new[] { back["SysName513"], back["LayLT513"] });
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // The saved file also records vvscaption as the VALUE of its APPLICATION element.
            Assert.Equal(VVSDirectUI.GblVal.vvscaption, doc.SelectSingleNode("/configuration/APPLICATION/@VALUE").Value);

            // The dialog opening a named file gets the same maps.
            GetEnvBL env = new GetEnvBL { configfilename = file };
            env.GetEnvValues();
            // Values are compared in each map's key order, so both the keys' order and their
            // values must agree.
            Assert.Equal(list.data.Keys.Select(k => list.data[k]), env.data.Keys.Select(k => env.data[k]));
            Assert.Equal("HIDDEN", ((DataMap)env.savedata["Avlopp 513"])["LayLT513"]);

            // An ISO preset gives the layer names only.
            Properties.Load(Path.Combine(folder, "iso13567-2.config"));
            // Only LAGER and V_ keys are taken from the preset into isodata.
            list.LoadisoPropertyList();
            Assert.Equal("V-5300--T-N", list.isodata["LAGER5300_V"]);
            Assert.All(list.isodata.Keys, k => Assert.True(k.StartsWith("LAGER") || k.StartsWith("V_")));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
