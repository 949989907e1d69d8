using System;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using iutility;

namespace VVSDirectUI
{
    /// <summary>
    /// State shared by the entry points, the settings dialog and the licence check. The values
    /// read from VVSDirectUI.dll.config are set again by each entry point.
    /// </summary>
    public static partial class GblVal
    {
        public const string vvsfilename = "IxdeRoVVS";
        public const string productname = "IxdeRo VVS LT";
        public const string vvscaption = "IxdeRo VVS LT";
        /// <summary>Product code of the installer; its Uninstall entry is checked by ValidateLicense.</summary>
        public const string msiguid = "{5B3C8E2A-7D41-4F0B-9A6E-2C1D8F4B7A30}";
        /// <summary>HKCU subkey holding the licence values.</summary>
        public const string HKEY_CURRENT_USER_SETTINGS = @"Software\IxdeRo\IxdeRoVVS";

        public static Configuration LocalConfiguration;
        public static string ParentModuleName = string.Empty;
        public static string SlowSpeedCutOff = string.Empty;
        public static string acadexe = string.Empty;
        public static string acadltregkey = string.Empty;
        public static IxdeRoRegistry IxdeRoReg;
        public static XmlDocument RegConfiguration;

        /// <summary>What RunUI(maintindex, brand, klass) asks frmMain to show first.</summary>
        public static int MainTabIndex;
        public static string brand = string.Empty;
        public static string klass = string.Empty;
        /// <summary>True while frmMain sets the scale presets itself.</summary>
        public static bool Manual;
        public static bool SliderCompleted;
        /// <summary>The start-up progress thread; none is started here, so aborting it does nothing.</summary>
        public static Thread sliderThread = new Thread(() => { });

        public static string AppPath
        {
            get { return iutility.GblVal.AppPath; }
        }

        public static ControlMap ControlsCollection
        {
            get { return iutility.GblVal.ControlsCollection; }
        }

        public static bool Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        public static string GetRegisterKey()
        {
            return DLLWraper.GetACRegistryKey();
        }

        /// <summary>
        /// Sends an environment value through the route of the host in ParentModuleName.
        /// </summary>
        public static void acadLT_setenv(string name, string value)
        {
            switch (ParentModuleName.ToLower())
            {
                case "acad":
                    DLLWraper.InvokeacedSetEnv(name, value);
                    break;
                case "zwcad":
                    DLLWraper.zwcad_setenv(name, value);
                    break;
                case "icad":
                    DLLWraper.Invokesds_setenv(name, value);
                    break;
            }
        }

        /// <summary>
        /// Appends a line to Log.txt in the data folder, which ValidateLicense starts anew.
        /// </summary>
        public static void AppendLog(string text)
        {
            try
            {
                File.AppendAllText(Path.Combine(iutility.GblVal.AppPath, "Log.txt"), DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt") + " " + text + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads an object written by SerialiseObject; null when the file is missing or unreadable.
        /// </summary>
        public static T DeserialiseObject<T>(string path) where T : class
        {
            try
            {
                using (FileStream stream = File.OpenRead(path))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void SerialiseObject<T>(T obj, string path)
        {
            using (FileStream stream = File.Create(path))
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
        }
    }
}
