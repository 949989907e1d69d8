using System.Windows.Forms;
namespace VVSDirectUI { public class Gas_tryckluft_System : UserControl { } }
