using iutility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace VVSDirectUI
{
    /// <summary>
    /// The settings the dialog opens with: those of a settings file, or else the values the host
    /// holds now, each falling back to the value loaded into iutility.Properties.
    /// </summary>
    public class GetEnvBL
    {
        /// <summary>A settings file to read; empty to read the host.</summary>
        public string configfilename;
        public DataMap data;
        /// <summary>Class key + tab text ("Avlopp 513") to that SystemSettings page's keys.</summary>
        public Hashtable savedata;

        public void GetEnvValues()
        {
            bool fromfile = !string.IsNullOrEmpty(configfilename);
            if (fromfile)
                Properties.Load(configfilename);
            data = new DataMap();
            foreach (KeyValuePair<string, string> p in PropertiesBL.Values())
            {
                string value = fromfile ? null : getenv(HostName(p.Key));
                data[p.Key] = string.IsNullOrEmpty(value) ? p.Value : value;
            }
            savedata = PropertiesBL.Pages(data);
        }

        /// <summary>
        /// The name SetEnvBL sends a key under: "LAGER5300_V" is "5300-V", "LAGER5303" is "5303",
        /// "TEXTFONT" is "VTEXTSTYLE" (the chosen style, under every host), any other key its own name.
        /// </summary>
        private static string HostName(string key)
        {
            if (key == "TEXTFONT")
                return "VTEXTSTYLE";
            if (key.StartsWith("LAGER") && key.Contains("_V"))
                key = key.Replace("_V", "-V");
            return key.Replace("LAGER", "");
        }

        /// <summary>
        /// Reads an environment value through the route of the host in ParentModuleName (the
        /// counterpart of GblVal.acadLT_setenv); empty when the host has none or cannot be reached.
        /// </summary>
        private static string getenv(string name)
        {
            StringBuilder sb = new StringBuilder(1000);
            try
            {
                switch (GblVal.ParentModuleName.ToLower())
                {
                    case "acad":
                        DLLWraper.InvokeacedGetEnv(name, sb);
                        break;
                    case "zwcad":
                        sb.Append(DLLWraper.zwcad_getenv(name));
                        break;
                    case "icad":
                        DLLWraper.Invokesds_getenv(name, sb);
                        break;
                }
            }
            catch (Exception)
            {
            }
            return sb.ToString();
        }
    }
}
