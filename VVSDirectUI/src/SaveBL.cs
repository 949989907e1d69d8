using iutility;
using System.Xml;

namespace VVSDirectUI
{
    /// <summary>
    /// Writes settings files: &lt;configuration&gt;&lt;APPLICATION VALUE="IxdeRo VVS LT"/&gt; and one
    /// &lt;VARIABLE NAME="key" VALUE="value"/&gt; per key.
    /// </summary>
    public class SaveBL
    {
        /// <summary>Writes a new settings file holding the map.</summary>
        public static void SaveProperties(string file, DataMap map)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<configuration><APPLICATION VALUE=\"" + GblVal.vvscaption + "\" /></configuration>");
            Write(doc, map, file);
        }

        /// <summary>Adds the map's variables to a settings file; a variable it already holds takes the map's value.</summary>
        public static void AppendProperties(string file, DataMap map)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);
            Write(doc, map, file);
        }

        /// <summary>Sets the variable named key to the map's value, adding it when the document lacks it.</summary>
        public static void SetValuesInXMLDoc(XmlDocument doc, DataMap map, string key)
        {
            XmlElement variable = (XmlElement)doc.DocumentElement.SelectSingleNode("VARIABLE[@NAME='" + key + "']");
            if (variable == null)
            {
                variable = doc.CreateElement("VARIABLE");
                variable.SetAttribute("NAME", key);
                doc.DocumentElement.AppendChild(variable);
            }
            variable.SetAttribute("VALUE", map.GetStrParam(key));
        }

        private static void Write(XmlDocument doc, DataMap map, string file)
        {
            foreach (string key in map.Keys)
                SetValuesInXMLDoc(doc, map, key);
            doc.Save(file);
        }
    }
}
