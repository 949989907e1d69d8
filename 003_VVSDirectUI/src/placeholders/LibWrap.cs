using System.Runtime.InteropServices;
namespace VVSDirectUI {
 [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)] public class OpenFileName { public int structSize; public string filter; public string file; public int maxFile; public string fileTitle; public int maxFileTitle; public string initialDir; public string title; public string defExt; }
 public class LibWrap { public static bool GetOpenFileName([In, Out] OpenFileName ofn) { return false; } public static bool GetSaveFileName([In, Out] OpenFileName ofn) { return false; } }
 public static class Extensions { public static bool IsNumeric(string s) { return false; } } }
