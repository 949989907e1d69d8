/*
 * Stand-in for the IntelliCAD host: its COM application object (IntelliCAD.Application, with the
 * block search path) and the .NET loader's view of the running-object table
 * (IntellicadDotNetLoader.RunObjectsTable). The host registers its instance under a moniker; the
 * add-in looks it up by name and process id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace IntelliCAD
{
    public class Application
    {
        /// <summary>The process the instance lives in: the one that created it.</summary>
        public int ProcessID { get; } = Process.GetCurrentProcess().Id;

        public Preferences Preferences { get; } = new Preferences();
    }

    public class Preferences
    {
        public PreferencesFiles Files { get; } = new PreferencesFiles();
    }

    public class PreferencesFiles
    {
        /// <summary>The host's block search path, folders separated by ';'.</summary>
        public string BlockFilePath { get; set; } = string.Empty;
    }
}

namespace IntellicadDotNetLoader
{
    public static class RunObjectsTable
    {
        private static readonly Dictionary<string, List<object>> table = new Dictionary<string, List<object>>();

        /// <summary>Registers a running instance under a moniker, as the host does at start.</summary>
        public static void Register(string moniker, object instance)
        {
            List<object> list;
            if (!table.TryGetValue(moniker, out list))
                table[moniker] = list = new List<object>();
            list.Add(instance);
        }

        /// <summary>Removes an instance, as the host does when it closes.</summary>
        public static void Revoke(object instance)
        {
            foreach (var pair in new List<KeyValuePair<string, List<object>>>(table))
                if (pair.Value.Remove(instance) && pair.Value.Count == 0)
                    table.Remove(pair.Key);
        }

        /// <summary>The entries whose moniker contains name (ignoring case); null when none does.</summary>
        public static Dictionary<string, List<object>> GetActiveObjectsList(string name)
        {
            var found = new Dictionary<string, List<object>>();
            foreach (var pair in table)
                if (pair.Key.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    found[pair.Key] = new List<object>(pair.Value);
            return found.Count == 0 ? null : found;
        }
    }
}
