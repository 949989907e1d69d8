using System.Windows.Forms;
namespace VVSDirectUI { public class Ventilation__System : UserControl { } }
