/*
 * The licence values of one installation, kept in the data folder as IxdeRoVVS.sys (written and
 * read with GblVal.SerialiseObject / DeserialiseObject) and copied to and from HKCU. The dates
 * (Install, Use, RegisteredDate) are held as GblVal.Encrypt gives them.
 */
using System;

namespace VVSDirectUI
{
    [Serializable]
    public class IxdeRoRegistry
    {
        public string Address;
        public string BackDate;
        public string Black;
        public string CADProgram;
        public string CompanyName;
        public string DaysLeft;
        public string Email;
        public string Expired;
        public string Install;
        public string Password;
        public string Phone;
        public string Registered;
        public string RegisteredDate;
        public string SerialKey;
        public string TotalDays;
        public string TotalTrialDays;
        public string Use;
        public string UserName;
        public string WindowsUserName;
    }
}
