/*
 * Stand-in for the vendor's licence validator (BrandLicense) and licence server client
 * (GetLicenseBL). The vendor's records of serial keys are not here, so the validator refuses every
 * key and the server grants no licence days and no subscriptions. The network check is real, and
 * the server address is the one the add-in's address form (frmIsAddress) stores under
 * HKCU\Software\IxdeRo\IxdeRoVVS, value LicenseServer. The product name is that of the CAD host
 * configured (ParentModuleName) in the calling add-in's .config file.
 */
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using Microsoft.Win32;

namespace VVSDirectUI
{
    public class BrandLicense
    {
        /// <summary>No key can be checked against the vendor's records here: always false.</summary>
        public bool ValidateLicense(string userName, string serialKey, string password)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetInstalledProductName()
        {
            XmlDocument config = new XmlDocument();
            config.Load(Assembly.GetCallingAssembly().Location + ".config");
            XmlNode host = config.SelectSingleNode("/configuration/appSettings/add[@key='ParentModuleName']/@value");
            string name = host == null ? string.Empty : host.Value;
            switch (name.ToLower())
            {
                case "acad":
                    return "AutoCAD";
                case "zwcad":
                    return "ZWCAD";
                case "icad":
                    return "IntelliCAD";
                default:
                    return name;
            }
        }
    }

    public class GetLicenseBL
    {
        public bool IsNetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public bool IsAddressAvailable()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\IxdeRo\IxdeRoVVS"))
                return key != null && !string.IsNullOrEmpty(key.GetValue("LicenseServer") as string);
        }

        /// <summary>The server refuses every serial key: it grants no licence days.</summary>
        public string gettotaldays(string serialkey)
        {
            return "0";
        }

        /// <summary>The server refuses every serial key: no subscriptions.</summary>
        public int[] getsubscriptions(string serialkey)
        {
            return null;
        }
    }
}
