using System.Windows.Forms;
namespace VVSDirectUI { public class Avlopp : UserControl { } }
