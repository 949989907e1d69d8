/*
 * Tests iutility's DLLWraper against a temporary AppPath and a test-only registry root under HKCU.
 * The constructor writes IxdeRoVVS.in, from whose first line GetACRegistryKey is expected to
 * return AcadKey; Dispose deletes that registry tree and the folder. Text-height tests write
 * CADdirektVVSLine.config and check both the DataMap and currentHeightList that GetTexHeightList
 * fills, while drawing and host tests set an in-memory Database and the static Application state.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Bricscad.ApplicationServices;
using Teigha.DatabaseServices;
using iutility;
using Xunit;

public class IutilityTests : IDisposable
{
    const string TestRoot = @"Software\VVSTest";
    const string AcadKey = TestRoot + @"\R20.0\ACAD-E001:409";
    const string ZwPath = @"Software\ZWSOFT\ZWCAD\2015\en-US\Settings\UserConfig\Config";
    /// <summary>
    /// A unique folder per test instance, so tests share no files.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "iutility-" + Guid.NewGuid().ToString("N"));

    public IutilityTests()
    {
        Directory.CreateDirectory(dir);
        GblVal.AppPath = dir;
        // The second line points at a different key, so only the first line may decide the key.
        File.WriteAllText(Path.Combine(dir, "IxdeRoVVS.in"), @"C:\Program\$VVS$" + AcadKey + "\nD:\\other$Software\\Other\n");
    }

    public void Dispose()
    {
        // Removes every value the R20 and bcad tests wrote under AcadKey.
        Registry.CurrentUser.DeleteSubKeyTree(TestRoot, false);
        Directory.Delete(dir, true);
    }

    string HeightFile { get { return Path.Combine(dir, "CADdirektVVSLine.config"); } }

    void WriteHeights()
    {
        // One built-in height (isCustom false) and one custom height.
        File.WriteAllText(HeightFile, "<configuration><TextHeights>" +
            "<TextHeight isCustom=\"false\" DisplayText=\"Texthöjd 2,5 mm\">2.5</TextHeight>" +
            "<TextHeight isCustom=\"true\" DisplayText=\"Texthöjd 4 mm\">4</TextHeight>" +
            "</TextHeights></configuration>");
    }

    [Fact]
    public void TextHeightList_ReadsFileAndFallsBackToBuiltInHeightsWithoutIt()
    {
        WriteHeights();
        DataMap map = DLLWraper.GetTexHeightList();
        // Keys keep file order; each value is the element's text.
        Assert.Equal(new[] { "Texthöjd 2,5 mm", "Texthöjd 4 mm" }, map.Keys);
        Assert.Equal("4", map["Texthöjd 4 mm"]);
        Assert.Equal(new[] { "Texthöjd 2,5 mm|2.5|False", "Texthöjd 4 mm|4|True" },
            DLLWraper.currentHeightList.Select(h => h.DisplayMember + "|" + h.ValueMember + "|" + h.IsCustom));

        File.Delete(HeightFile);
        map = DLLWraper.GetTexHeightList();
        // Without the file seven built-in heights are used, the last being 10,0 mm.
        Assert.Equal(7, map.Keys.Length);
        Assert.Equal("2.5", map["Texthöjd 2,5 mm"]);
        Assert.Equal(7, DLLWraper.currentHeightList.Count);
        Assert.Equal("Texthöjd 10,0 mm|10", DLLWraper.currentHeightList.Last().DisplayMember + "|" + DLLWraper.currentHeightList.Last().ValueMember);
    }

    [Fact]
    public void AddTextHeight_AppendsCustomButNotBuiltInOrMenuEntry()
    {
        WriteHeights();
        // Of three adds only the 6 mm one is appended, taking the count from 2 to 3: 3,0 mm is a
        // built-in height and the edit menu entry is skipped.
        DLLWraper.AddTextHeight("Texthöjd 3,0 mm", "3,0");
        DLLWraper.AddTextHeight("Redigera / tabort", "6");
        DLLWraper.AddTextHeight("Texthöjd 6 mm", "6");
        DLLWraper.GetTexHeightList();
        HeightItem last = DLLWraper.currentHeightList.Last();
        Assert.Equal(3, DLLWraper.currentHeightList.Count);
        Assert.Equal("Texthöjd 6 mm|6|True", last.DisplayMember + "|" + last.ValueMember + "|" + last.IsCustom);
    }

    [Fact]
    public void UpdateAndRemoveTextHeight_RewriteMatchingEntries()
    {
        WriteHeights();
        // The name matches ignoring case, and the display text is rewritten with the new value in
        // decimal-comma form: 4 mm becomes 4,5 mm.
        Assert.True(DLLWraper.UpdateTextHeight("texthöjd 4 mm", "4.5"));
        DataMap map = DLLWraper.GetTexHeightList();
        Assert.Equal(new[] { "Texthöjd 2,5 mm", "Texthöjd 4,5 mm" }, map.Keys);
        Assert.Equal("4.5", map["Texthöjd 4,5 mm"]);

        Assert.True(DLLWraper.RemoveTextHeight("Texthöjd 4,5 mm"));
        Assert.Equal(new[] { "Texthöjd 2,5 mm" }, DLLWraper.GetTexHeightList().Keys);
    }

    [Fact]
    public void AcadEnv_R20KeyReadsAndWritesFixedProfileGeneral()
    {
        Assert.Equal(AcadKey, DLLWraper.GetACRegistryKey());
        DLLWraper.InvokeacedSetEnv("VVSTESTVAR", "12");
        // Values for this key go under FixedProfile\General.
        Assert.Equal("12", DLLWraper.ReadValue(Registry.CurrentUser, AcadKey + @"\FixedProfile\General", "VVSTESTVAR"));
        StringBuilder sb = new StringBuilder();
        DLLWraper.InvokeacedGetEnv("VVSTESTVAR", sb);
        Assert.Equal("12", sb.ToString());
    }

    [Fact]
    public void BcadEnv_UsesEnvironmentSubkeyAndMissingGivesNull()
    {
        // A missing variable gives null, not an empty string.
        Assert.Null(DLLWraper.bcad_getenv("VVSTESTVAR"));
        DLLWraper.bcad_setenv("VVSTESTVAR", "7");
        Assert.Equal("7", DLLWraper.ReadValue(Registry.CurrentUser, AcadKey + @"\Environment", "VVSTESTVAR"));
        Assert.Equal("7", DLLWraper.bcad_getenv("VVSTESTVAR"));
        Assert.Null(DLLWraper.bcad_getenv("VVSOTHERVAR"));
    }

    [Fact]
    public void ZwcadEnv_RoundTripsThroughFixedKey()
    {
        // The host key may exist outside tests, so the whole tree is deleted only if this test
        // created it.
        bool existed = Registry.CurrentUser.OpenSubKey(@"Software\ZWSOFT") != null;
        try
        {
            DLLWraper.zwcad_setenv("VVSTESTVAR", "3");
            Assert.Equal("3", DLLWraper.zwcad_getenv("VVSTESTVAR"));
        }
        finally
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(ZwPath, true))
                k.DeleteValue("VVSTESTVAR", false);
            if (!existed)
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ZWSOFT", false);
        }
    }

    /// <summary>
    /// All records are added in one committed transaction.
    /// </summary>
    static void AddRecords(Database db, ObjectId tableId, params SymbolTableRecord[] records)
    {
        using (Transaction t = db.TransactionManager.StartTransaction())
        {
            SymbolTable table = (SymbolTable)t.GetObject(tableId, OpenMode.ForWrite);
            foreach (SymbolTableRecord r in records)
                table.Add(r);
            t.Commit();
        }
    }

    [Fact]
    public void TextStyleAndLineTypeLists_AddMissingStylesOnce()
    {
        Database db = new Database();
        AddRecords(db, db.TextStyleTableId, new TextStyleTableRecord { Name = "Standard" }, new TextStyleTableRecord { Name = "ARIAL" });
        AddRecords(db, db.LinetypeTableId, new LinetypeTableRecord { Name = "Continuous" }, new LinetypeTableRecord { Name = "DASHED" });
        HostApplicationServices.WorkingDatabase = db;

        // Missing Isocp styles are appended after the existing ones; the second call adds nothing,
        // and the table then holds exactly these four.
        string[] expected = { "Standard", "ARIAL", "Isocp", "Isocp2" };
        Assert.Equal(expected, DLLWraper.GetTextStyleList());
        Assert.Equal(expected, DLLWraper.GetTextStyleList());
        using (Transaction t = db.TransactionManager.StartTransaction())
            Assert.Equal(expected, ((SymbolTable)t.GetObject(db.TextStyleTableId, OpenMode.ForRead)).Cast<ObjectId>()
                .Select(id => ((SymbolTableRecord)t.GetObject(id, OpenMode.ForRead)).Name));
        // Linetypes are listed as present, with none added.
        Assert.Equal(new[] { "Continuous", "DASHED" }, DLLWraper.GetLineTypeList());
    }

    [Fact]
    public void HostCommandsAndVariables_ReachTheHost()
    {
        Document doc = new Document();
        Application.DocumentManager.MdiActiveDocument = doc;
        DLLWraper.InvokesdsPostCommand2("_VVSTEST ");
        Assert.Equal(new[] { "_VVSTEST " }, doc.PostedCommands);

        // Set as an int, read back as the text "4".
        DLLWraper.Invokesds_SetVar("VVSTESTSCALE", 4);
        StringBuilder sb = new StringBuilder();
        DLLWraper.Invokesds_GetVar("VVSTESTSCALE", sb);
        Assert.Equal("4", sb.ToString());

        DLLWraper.Invokesds_SetTextStyle("VVSTESTSTYLE", new StringBuilder("Isocp"));
        Assert.Equal("Isocp", Application.GetSystemVariable("VVSTESTSTYLE"));
    }

    [Fact]
    public void SupportPath_AppendsDataFolderOnceThenFindsIt()
    {
        // AcadApplication is static state, so it is restored in finally.
        object saved = Application.AcadApplication;
        BricscadApp.AcadApplication app = new BricscadApp.AcadApplication();
        app.Preferences.Files.SupportPath = @"C:\A;C:\B";
        Application.AcadApplication = app;
        try
        {
            // The data folder is dir (AppPath); AddSupportPath returns true also when the folder
            // is already there, and appends it only once.
            Assert.False(DLLWraper.getSupportPath());
            Assert.True(DLLWraper.AddSupportPath());
            Assert.True(DLLWraper.AddSupportPath());
            Assert.Equal(@"C:\A;C:\B;" + dir, app.Preferences.Files.SupportPath);
            Assert.True(DLLWraper.getSupportPath());
        }
        finally
        {
            Application.AcadApplication = saved;
        }
    }
}
