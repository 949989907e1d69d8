namespace VVSDirectUI { public partial class frmMain { private void InitializeComponent() { } } }
