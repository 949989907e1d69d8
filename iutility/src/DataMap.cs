using System;
using System.Collections.Generic;

namespace iutility
{
    /// <summary>
    /// Settings by key, in the order they were first set; an unknown key gives null.
    /// </summary>
    public class DataMap
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly List<string> keys = new List<string>();

        public object this[string key]
        {
            get { object v; return key != null && values.TryGetValue(key, out v) ? v : null; }
            set
            {
                if (!values.ContainsKey(key)) keys.Add(key);
                values[key] = value;
            }
        }

        public string[] Keys
        {
            get { return keys.ToArray(); }
        }

        public string GetStrParam(string key)
        {
            return Convert.ToString(this[key]);
        }

        public void Append(DataMap map)
        {
            foreach (string key in map.Keys)
                this[key] = map[key];
        }
    }

    /// <summary>
    /// One entry of the text-height list in CADdirektVVSLine.config.
    /// </summary>
    public class HeightItem
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool IsCustom { get; set; }
    }
}
