using System.Windows.Forms;
namespace VVSdirektUI { public class frmNewDialog : Form { public Label lblLTSCALE = new Label(); public TextBox txtLTSCALE = new TextBox(); public frmNewDialog(string value) { } } }
