using System.Collections;
namespace VVSDirectUI { public class PropertiesBL { public iutility.DataMap data; public Hashtable savedata; public iutility.DataMap isodata; public void LoadPropertyList() { } public void LoadisoPropertyList() { } } }
