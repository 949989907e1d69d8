using System.Windows.Forms;
namespace VVSDirectUI { public class frmIsolation : Form { } }
namespace icondlg { public static class GblVal { public static string icondlgcommand = string.Empty; } public class icondlgBL { public static void Showicondlg() { } } }
