/*
 * Registry helpers of the licence code: one value written under a key of a hive, and one value
 * read from another user's hive under HKEY_USERS.
 */
using Microsoft.Win32;

namespace VVSDirectUI
{
    public class RFunct
    {
        /// <summary>
        /// Writes one value, creating the subkey when missing. A null value throws, as SetValue
        /// does.
        /// </summary>
        public static void WriteValue(RegistryKey regGroup, string subKey, string name, object value)
        {
            using (RegistryKey rk = regGroup.CreateSubKey(subKey))
                rk.SetValue(name, value);
        }

        /// <summary>
        /// Reads one value of the user with the given SID as text; null when the key or the value
        /// is missing.
        /// </summary>
        public static string ReadValueHKUser(string sid, string subKey, string name)
        {
            using (RegistryKey rk = Registry.Users.OpenSubKey(sid + "\\" + subKey))
            {
                if (rk == null)
                    return null;
                object value = rk.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }
    }
}
