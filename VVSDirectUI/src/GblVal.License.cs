/*
 * The licence members of GblVal: the cipher of the stored licence dates, the expiry date shown
 * after a licence change, and the two requests to the licence server (a longer licence, the
 * subscriptions of a serial key).
 */
using System;
using System.CodeDom.Compiler;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.CSharp;

namespace VVSDirectUI
{
    public static partial class GblVal
    {
        /// <summary>New expiry date (yyyy-MM-dd) after the licence length changed.</summary>
        public static string ExpiryDate;

        /// <summary>
        /// AES with a key and IV taken from the product code, as Base64. The same text always
        /// gives the same cipher text, which the licence check needs: it compares the stored
        /// dates of HKCU, HKLM and the .sys file as strings.
        /// </summary>
        public static string Encrypt(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (Aes aes = Cipher())
            using (ICryptoTransform t = aes.CreateEncryptor())
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
        }

        /// <summary>Reverses Encrypt; text that Encrypt did not give throws.</summary>
        public static string Dycrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Cipher())
            using (ICryptoTransform t = aes.CreateDecryptor())
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
        }

        private static Aes Cipher()
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(msiguid));
            using (MD5 md5 = MD5.Create())
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(msiguid));
            return aes;
        }

        public static bool ExtendLicense(ref int days)
        {
            return ExtendLicense(null, ref days);
        }

        /// <summary>
        /// Asks the licence server for the licence length of the registered serial key. A length
        /// longer than TotalDays extends the licence: days gets the days added, and the length is
        /// kept in the registration object and in LT.config, where CopySysFileToReg reads it.
        /// Otherwise the refusal is shown over owner and false returned.
        /// </summary>
        public static bool ExtendLicense(Form owner, ref int days)
        {
            GetLicenseBL licence = new GetLicenseBL();
            int totaldays = 0;
            if (licence.IsNetworkAvailable() && licence.IsAddressAvailable())
                int.TryParse(licence.gettotaldays(IxdeRoReg.SerialKey), out totaldays);
            int current = Convert.ToInt32(IxdeRoReg.TotalDays);
            if (totaldays <= current)
            {
                MessageBox.Show(owner, "Licensen kunde inte förlängas. Kontakta er återförsäljare.", vvscaption + " Förläng licenstid", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            days = totaldays - current;
            IxdeRoReg.TotalDays = totaldays.ToString();
            string config = iutility.GblVal.AppPath + "\\" + vvsfilename + "LT.config";
            XmlDocument doc = new XmlDocument();
            doc.Load(config);
            doc.SelectSingleNode("/configuration/appSettings/add[@key='totaldays']/@value").Value = IxdeRoReg.TotalDays;
            doc.Save(config);
            return true;
        }

        /// <summary>
        /// Asks the licence server for the subscriptions of the serial key and compiles them into
        /// LTCls.dll beside the TotalDays that GenerateTotalDays put there, as the second field
        /// (int[]) that GetSubscriptionsFromDll reads. False when the server gives none.
        /// </summary>
        public static bool updateSubscriptions(string serialkey)
        {
            GetLicenseBL licence = new GetLicenseBL();
            int[] subscriptions = null;
            if (licence.IsNetworkAvailable() && licence.IsAddressAvailable())
                subscriptions = licence.getsubscriptions(serialkey);
            if (subscriptions == null)
                return false;
            string totaldays = (VVSUIClass.GetTotalDaysFromDll() ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
            string code = "namespace IxdeRo{public static class IxdeRoCls{public static string TotalDays = \"" + totaldays
                + "\";public static int[] Subscriptions = {" + string.Join(",", subscriptions) + "};}}";
            CompilerParameters cp = new CompilerParameters();
            cp.OutputAssembly = iutility.GblVal.AppPath + "\\" + vvsfilename + "LTCls.dll";
            return !new CSharpCodeProvider().CompileAssemblyFromSource(cp, code).Errors.HasErrors;
        }
    }
}
