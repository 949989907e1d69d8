using System.Windows.Forms;
namespace VVSDirectUI { public class Tappvattensystem : UserControl { } }
