namespace VVSdirektUI { public class frmYesNo1WPF { public BDialogResult Result; public void frmYesNo1(string m) { } public bool? ShowDialog() { return null; } public void Close() { } }
 public class frmYesNo2WPF { public BDialogResult Result; public void frmYesNo2(string m, bool b) { } public bool? ShowDialog() { return null; } public void Close() { } }
 public class frmYesNo21WPF { public BDialogResult Result; public void frmYesNo2(string m, bool b) { } public bool? ShowDialog() { return null; } public void Close() { } } }
