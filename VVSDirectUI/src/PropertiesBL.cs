using iutility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VVSDirectUI
{
    /// <summary>
    /// Builds the dialog's maps from the values iutility.Properties holds (after Properties.Load).
    /// </summary>
    public class PropertiesBL
    {
        /// <summary>Every key that holds a value.</summary>
        public DataMap data;
        /// <summary>Class key + tab text ("Avlopp 513") to a DataMap of that SystemSettings page's keys.</summary>
        public Hashtable savedata;
        /// <summary>The layer names of the system panels (LAGER and V_ keys).</summary>
        public DataMap isodata;

        static readonly string[] klasses = { "Avlopp 51", "Tappvatten 52", "Sprinkler 53", "Gas/Tryckluft 54", "Kyla 55", "Värme 56", "Ventilation 57", "Styr & Regler 8", "KNX 58" };
        /// <summary>The controls of a SystemSettings page.</summary>
        static readonly string[] pagecontrols = { "SysName", "SysCol", "SysColC", "LayCol", "LayLT", "SysLT", "SysLTW", "SysLTR", "LayDetD", "LayColD" };

        public void LoadPropertyList()
        {
            data = new DataMap();
            foreach (KeyValuePair<string, string> p in Values())
                data[p.Key] = p.Value;
            savedata = Pages(data);
        }

        public void LoadisoPropertyList()
        {
            isodata = new DataMap();
            foreach (KeyValuePair<string, string> p in Values())
                if (p.Key.StartsWith("LAGER") || p.Key.StartsWith("V_"))
                    isodata[p.Key] = p.Value;
        }

        /// <summary>
        /// Each key of Properties (the value of an ENV field) with the text of its VALUE field, in
        /// declaration order; a key whose VALUE is unset is left out.
        /// </summary>
        internal static IEnumerable<KeyValuePair<string, string>> Values()
        {
            foreach (FieldInfo env in typeof(Properties).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.Name.EndsWith("ENV")))
            {
                string key = (string)env.GetValue(null);
                object value = typeof(Properties).GetField(key + "VALUE").GetValue(null);
                if (value != null)
                    yield return new KeyValuePair<string, string>(key, Convert.ToString(value));
            }
        }

        /// <summary>
        /// The SystemSettings pages found in data, one DataMap per class and tab 1..10.
        /// </summary>
        internal static Hashtable Pages(DataMap data)
        {
            Hashtable pages = new Hashtable();
            foreach (string klass in klasses)
                for (int tab = 1; tab <= 10; tab++)
                {
                    DataMap page = new DataMap();
                    foreach (string name in pagecontrols)
                    {
                        string key = name + klass.Split(' ').Last() + tab;
                        if (data[key] != null)
                            page[key] = data[key];
                    }
                    if (page.Keys.Length > 0)
                        pages[klass + tab] = page;
                }
            return pages;
        }
    }
}
