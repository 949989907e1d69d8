/*
 * Each test seeds GblVal.IxdeRoReg and HKCU values with dates counted from today, encrypted the
 * way the licence code stores them. It then calls a public VVSUIClass method, or a method of the
 * internal Secure class through reflection, and checks both the returned string and what was
 * written back to the registry. Registry state is shared across every call in a test, so the order
 * of calls inside a test matters.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using VVSDirectUI;
using Xunit;

/// <summary>
/// The parts of the licence check that name no WPF type (ValidateLicense and Secure.Algorithm
/// cannot run under Mono). Each test starts with no licence key in HKCU and a fresh data folder;
/// both are removed afterwards.
/// </summary>
public class LicenceTests : IDisposable
{
    /// <summary>
    /// NewDataFolder also points iutility.GblVal.AppPath and the dll config at this copy, so the
    /// code under test reads and writes its files here.
    /// </summary>
    private readonly string folder = TestData.NewDataFolder();

    public LicenceTests()
    {
        // Passing false makes this a no-op when the key is absent, so a key left over from an
        // aborted run is also cleared.
        Registry.CurrentUser.DeleteSubKeyTree(GblVal.HKEY_CURRENT_USER_SETTINGS, false);
    }

    public void Dispose()
    {
        DeleteKey(Registry.CurrentUser, GblVal.HKEY_CURRENT_USER_SETTINGS);
        Directory.Delete(folder, true);
    }

    /// <summary>Deletes the key, then each parent key that is left empty.</summary>
    private static void DeleteKey(RegistryKey hive, string path)
    {
        hive.DeleteSubKeyTree(path, false);
        // Each pass drops the last backslash segment, so A\B\C becomes A\B and then A. A path with
        // no backslash yields the empty string, which ends the loop before the hive root.
        while ((path = path.Substring(0, Math.Max(0, path.LastIndexOf('\\')))) != "")
        {
            // Stops at the first ancestor that is missing or still holds subkeys or values, so
            // only ancestors left empty by this deletion are removed.
            using (RegistryKey key = hive.OpenSubKey(path))
                if (key == null || key.SubKeyCount + key.ValueCount > 0)
                    return;
            hive.DeleteSubKey(path);
        }
    }

    /// <summary>
    /// Date(-3) is three days ago, formatted dd-MM-yyyy and then encrypted, matching what the
    /// licence code decrypts.
    /// </summary>
    private static string Date(int days)
    {
        return GblVal.Encrypt(DateTime.Now.AddDays(days).ToString("dd-MM-yyyy"));
    }

    private static void SetValue(string name, string value)
    {
        RFunct.WriteValue(Registry.CurrentUser, GblVal.HKEY_CURRENT_USER_SETTINGS, name, value);
    }

    private static string Value(string name)
    {
        // Returns the stored string as is, still encrypted where the code encrypts it, or null
        // when the key or value is absent.
        return (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + GblVal.HKEY_CURRENT_USER_SETTINGS, name, null);
    }

    /// <summary>Secure is internal: a public method of one set to the licence key.</summary>
    private static object Secure(string method)
    {
        Type type = typeof(VVSUIClass).Assembly.GetType("VVSDirectUI.Secure");
        object secure = Activator.CreateInstance(type);
        type.GetField("globalPath").SetValue(secure, GblVal.HKEY_CURRENT_USER_SETTINGS);
        // The method is invoked with no arguments, and its result comes back boxed, so callers
        // cast it.
        return type.GetMethod(method).Invoke(secure, null);
    }

    [Fact]
    public void RegisteredLicenceHas30DaysGraceAndMovesUseToToday()
    {
        // Registered 100 days ago with 365 total days and 30 days of grace: 365 + 30 - 100 = 295
        // days left.
        GblVal.IxdeRoReg = new IxdeRoRegistry { RegisteredDate = Date(-100), TotalDays = "365" };
        SetValue("Use", Date(-3));
        Assert.Equal("295", Secure("dayDifPutPresent_3year"));
        string today = DateTime.Now.ToString("dd-MM-yyyy");
        // Use is written back encrypted, so the raw value differs from today's plain text but
        // decrypts to it and is mirrored into IxdeRoReg.Use.
        Assert.NotEqual(today, Value("Use"));
        Assert.Equal(today, GblVal.Dycrypt(Value("Use")));
        Assert.Equal(Value("Use"), GblVal.IxdeRoReg.Use);

        GblVal.IxdeRoReg.RegisteredDate = Date(-395);
        // At 395 days, 365 + 30 - 395 leaves 0, which is still reported as a count; one day more
        // gives Expired.
        Assert.Equal("0", Secure("dayDifPutPresent_3year"));
        GblVal.IxdeRoReg.RegisteredDate = Date(-396);
        Assert.Equal("Expired", Secure("dayDifPutPresent_3year"));

        // A last-use date one day ahead of today makes the call return Error instead of a count.
        SetValue("Use", Date(1));
        Assert.Equal("Error", Secure("dayDifPutPresent_3year"));
    }

    [Fact]
    public void DaysLeftGoNegativeAfterExpiry()
    {
        GblVal.IxdeRoReg = new IxdeRoRegistry { RegisteredDate = Date(-370), TotalDays = "365" };
        SetValue("Use", Date(-1));
        // This method adds no grace: 365 total days registered 370 days ago gives 365 - 370 = -5.
        Assert.Equal("-5", VVSUIClass.dayDifPutPresent());
    }

    [Fact]
    public void LicenceCheckIsDueOnFirstRunOnly()
    {
        GblVal.IxdeRoReg = new IxdeRoRegistry { RegisteredDate = Date(-10), TotalDays = "365" };
        SetValue("Use", Date(0));
        // The first call finds no LicenseCheckedDate, so it stores today in lower-case dd-MMM-yyyy
        // and returns true. A second call on the same day returns false.
        Assert.True(VVSUIClass.CheckLicense10Days());
        Assert.Equal(DateTime.Now.ToString("dd-MMM-yyyy").ToLower(), Value("LicenseCheckedDate"));
        Assert.False(VVSUIClass.CheckLicense10Days());
    }

    [Fact]
    public void BlackListMarksTheLicence()
    {
        GblVal.IxdeRoReg = new IxdeRoRegistry();
        // Stores Black encrypted as True in the registry, while IxdeRoReg.Black holds lower-case
        // true.
        Secure("blackList");
        Assert.Equal("True", GblVal.Dycrypt(Value("Black")));
        Assert.Equal("true", GblVal.IxdeRoReg.Black);
    }

    [Fact]
    public void LicenceAlertShowsOnceADay()
    {
        // Starting from the cleared key, the alert is due on the first call and not on a second
        // call the same day.
        Assert.True((bool)Secure("Display30DaysAlert"));
        Assert.False((bool)Secure("Display30DaysAlert"));
    }

    [Fact]
    public void TotalDaysRoundTripThroughTheGeneratedDll()
    {
        // No value can be read before one is generated, so the result is null. The second value
        // shows that a quote and backslashes come back unchanged.
        Assert.Null(VVSUIClass.GetTotalDaysFromDll());
        VVSUIClass.GenerateTotalDays("365");
        Assert.Equal("365", VVSUIClass.GetTotalDaysFromDll());
        VVSUIClass.GenerateTotalDays("a\"b\\c");
        Assert.Equal("a\"b\\c", VVSUIClass.GetTotalDaysFromDll());
    }

    [Fact]
    public void RegisterProductCopiesTheSysFileToHkcuAndRegistrationIsRefused()
    {
        IxdeRoRegistry sys = new IxdeRoRegistry { UserName = "Anna Berg", SerialKey = "VVS-1234", Install = Date(-5), Use = Date(0), Registered = "false" };
        // The serialised .sys file in the data folder describes an unregistered install;
        // RegisterProduct copies its fields into HKCU and opens the registration form.
        GblVal.SerialiseObject(sys, Path.Combine(folder, "IxdeRoVVS.sys"));
        VVSUIClass.RegisterProduct();
        Assert.Equal("Anna Berg", Value("UserName"));
        Assert.Equal(sys.Install, Value("Install"));
        // A field the file leaves unset is written as an empty string rather than skipped.
        Assert.Equal("", Value("Email"));

        // Exactly one such form must be open. It is closed in finally so a failed assertion does
        // not leave it open for later tests.
        Form form = Application.OpenForms.OfType<SecureApp.Form1Copy>().Single();
        try
        {
            Assert.Equal("VVS-1234", form.Controls.Find("txtSerialKey", true)[0].Text);
            ((Button)form.Controls.Find("btnRegister", true)[0]).PerformClick();
            // The click with this serial key is refused: the status label reports it and
            // Registered stays false.
            Assert.Contains("nekades", form.Controls.Find("lblStatus", true)[0].Text);
            Assert.Equal("false", Value("Registered"));
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void AdobeReaderIsFoundByItsUninstallEntry()
    {
        const string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        const string wow = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
        // Entries are added one at a time, so the first check sees only an entry with no
        // DisplayName and a non-Adobe one; the Adobe entry sits under the 32-bit Wow6432Node view.
        string[] entries = { uninstall + @"\VVSTestNoName", uninstall + @"\VVSTestEditor", wow + @"\VVSTestAdobe" };
        try
        {
            Registry.LocalMachine.CreateSubKey(entries[0]).Close();
            // Makes sure the Wow6432Node Uninstall path exists before a value is set under it.
            Registry.LocalMachine.CreateSubKey(wow).Close();
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + entries[1], "DisplayName", "Text Editor");
            Assert.False(VVSUIClass.IsAdobeInstalled());
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + entries[2], "DisplayName", "Adobe Reader XI (11.0.23)");
            Assert.True(VVSUIClass.IsAdobeInstalled());
        }
        finally
        {
            // DeleteKey also removes any parent this test created that is left empty.
            foreach (string entry in entries)
                DeleteKey(Registry.LocalMachine, entry);
        }
    }

    [Fact]
    public void CadInstalledPathIsTheTextBeforeTheDollar()
    {
        // The file holds the install path and a registry path separated by a dollar; only the part
        // before it is returned, without the newline.
        File.WriteAllText(Path.Combine(folder, "IxdeRoVVS.in"), @"D:\CAD\IxdeRo VVS$Software\ZWSOFT\ZWCAD\2015" + Environment.NewLine);
        Assert.Equal(@"D:\CAD\IxdeRo VVS", VVSUIClass.GetCADInstalledPath());
    }
}
