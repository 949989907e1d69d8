using System.Windows.Forms;
namespace VVSDirectUI { public class FrmDateInterrupt : Form { public FrmDateInterrupt() { } public FrmDateInterrupt(string msg) { } }
 public class frmIsAddress : Form { } }
