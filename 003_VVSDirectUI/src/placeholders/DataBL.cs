using System.Collections; using System.Xml; using iutility;
namespace VVSDirectUI { public class GetEnvBL { public string configfilename; public DataMap data; public Hashtable savedata; public void GetEnvValues() { } }
 public class SaveBL { public static void SaveProperties(string f, DataMap m) { } public static void AppendProperties(string f, DataMap m) { } public static void SetValuesInXMLDoc(XmlDocument d, DataMap m, string k) { } } }
