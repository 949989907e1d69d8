using System.Windows.Forms;
namespace VVSDirectUI { public static partial class GblVal {
 public static string ExpiryDate;
 public static string Encrypt(string s) { return s; } public static string Dycrypt(string s) { return s; }
 public static bool ExtendLicense(ref int days) { return false; } public static bool ExtendLicense(Form f, ref int days) { return false; }
 public static bool updateSubscriptions(string serial) { return false; } } }
