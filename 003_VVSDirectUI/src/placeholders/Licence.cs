using System.Windows.Forms;
namespace VVSDirectUI { public class BrandLicense { public bool ValidateLicense(string u, string s, string p) { return false; } public string GetInstalledProductName() { return ""; } }
 public class GetLicenseBL { public bool IsNetworkAvailable() { return false; } public bool IsAddressAvailable() { return false; } public string gettotaldays(string s) { return null; } } }
namespace SecureApp { public class Form1Copy : Form { public Form1Copy(string p, string r) { } } public class frmYesNo : Form { public frmYesNo(string m) { } } public class frmYesNoRepair : Form { public frmYesNoRepair(string m) { } } }
