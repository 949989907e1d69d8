/*
 * Decides at startup whether the application may keep running. It combines a licence check with
 * trial-period and licence-period date tracking stored under a per-user registry key. Algorithm
 * sets globalPath and validates the licence. It then counts down either the registered period
 * (TotalDays plus 30 from RegisteredDate) or the trial (TotalTrialDays, default 30, from Install).
 * Each count also compares today with the stored "Use" date and overwrites it, so a clock moved
 * backwards yields "Error" and ends in the blacklist. State is mirrored in the registry, in
 * GblVal.IxdeRoReg and, for the expired and backdate flags, in the LT.config file. Dialogs let the
 * user start the registration program or extend the licence.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Data;
using System.Timers;
using System.Text;
using System.Xml.Serialization;
using System.Linq;
using VVSdirektUI;

namespace VVSDirectUI
{
    /// <summary>
    /// Keeps no state of its own except globalPath; every result is read from or written to the
    /// registry, GblVal.IxdeRoReg or LT.config, so repeated calls see each other's effects.
    /// </summary>
    class Secure
    {
        /// <summary>
        /// Subkey path under HKEY_CURRENT_USER that the private checks, blackList and
        /// Display30DaysAlert open. Algorithm assigns it from its second argument before using any
        /// of them.
        /// </summary>
        public string globalPath;

        /// <summary>
        /// Starts the trial clock by writing today's date, formatted dd-MM-yyyy and passed through
        /// GblVal.Encrypt, as both Install and Use. It writes to the registry and to
        /// GblVal.IxdeRoReg, so later checks agree whichever source they read. Algorithm calls it
        /// only when checkfirstDate reports that no Install value exists.
        /// </summary>
        private void firstTime()
        {
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);
            DateTime dateFirstUse = DateTime.Now;
            string dateString = dateFirstUse.ToString("dd-MM-yyyy");

            rkSubInstall.SetValue("Install", GblVal.Encrypt(dateString));
            rkSubInstall.SetValue("Use", GblVal.Encrypt(dateString));

            GblVal.IxdeRoReg.Install = GblVal.Encrypt(dateString);
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(dateString);
        }


        /// <summary>
        /// Returns the sentinel "First" when no Install value is stored, otherwise the decrypted
        /// install date. Callers compare only against "First". CreateSubKey opens the key, creating
        /// it if it does not exist yet, so this never fails for a missing key.
        /// </summary>
        private string checkfirstDate()
        {
            RegistryKey rkInstall = Registry.CurrentUser;
            rkInstall = rkInstall.CreateSubKey(globalPath);
            string dateFirst = (string)rkInstall.GetValue("Install");
            if (rkInstall.GetValue("Install") == null)
                return "First";
            else
                return GblVal.Dycrypt(dateFirst);

        }

        /// <summary>
        /// Returns true straight away when the cached IxdeRoReg says Registered is "true" (any
        /// letter case) and holds a non-empty Password; BrandLicense is then not consulted.
        /// Otherwise it passes the stored UserName and SerialKey, each replaced by an empty string
        /// when absent, together with the given password to BrandLicense.ValidateLicense.
        /// </summary>
        bool checkPassword(string pass)
        {
            RegistryKey rkSubInstallr = Registry.CurrentUser;
            rkSubInstallr = rkSubInstallr.CreateSubKey(globalPath);
            string userName = (string)rkSubInstallr.GetValue("UserName");
            string SerialKey = (string)rkSubInstallr.GetValue("SerialKey");
            if (rkSubInstallr.GetValue("UserName") == null)
            {
                userName = string.Empty;
            }
            if (rkSubInstallr.GetValue("SerialKey") == null)
            {
                SerialKey = string.Empty;
            }

            #region "Check for licencing"

            // IxdeRoReg may be null here, in which case only BrandLicense decides.
            if (GblVal.IxdeRoReg != null)
            {
                if (GblVal.IxdeRoReg.Registered != null && GblVal.IxdeRoReg.Registered.ToLower() == "true"
                    && GblVal.IxdeRoReg.Password != null && GblVal.IxdeRoReg.Password != string.Empty)
                {
                    return true;
                }
            }

            BrandLicense brand = new BrandLicense();
            return brand.ValidateLicense(userName, SerialKey, pass);

            #endregion
        }

        /// <summary>
        /// Reads Password from the path passed in rather than from globalPath. Returns an empty
        /// string when the value is missing, so callers never receive null.
        /// </summary>
        public string GetPassword(string regpath)
        {
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(regpath);
            string pass = (string)rkSubInstall.GetValue("Password");
            if (pass != null)
            {
                return pass;
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Counts the days left in a registered licence, which runs TotalDays plus a 30-day grace
        /// period from RegisteredDate. Both RegisteredDate and TotalDays come from IxdeRoReg and
        /// fall back to the registry when empty. Example: TotalDays 365 and registration 10 days
        /// ago give (365+30)-10 = "385". Day 395 gives "0", and day 396 gives "Expired". The result
        /// is "Error" if today is earlier than the last stored Use date or earlier than the
        /// registration date.
        /// </summary>
        public string dayDifPutPresent_3year()
        {
            DateTime presentDate = DateTime.Now;
            string UpDatePresentDate = presentDate.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + UpDatePresentDate);
            // Formatting today and parsing it back drops the time of day, so both subtractions
            // below run between midnights and TotalDays is a whole number.
            DateTime presentDate1 = DateTime.ParseExact(UpDatePresentDate, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);
            if (GblVal.IxdeRoReg.RegisteredDate == null || GblVal.IxdeRoReg.RegisteredDate == string.Empty) { GblVal.IxdeRoReg.RegisteredDate = (string)rkSubInstall.GetValue("RegisteredDate"); }
            string ss = GblVal.IxdeRoReg.RegisteredDate;
            GblVal.AppendLog("string registered = " + ss);
            // RegisteredDate is stored encrypted and must be in dd-MM-yyyy after Dycrypt, because
            // ParseExact accepts no other layout.
            DateTime installDate = DateTime.ParseExact(GblVal.Dycrypt(ss), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan span = presentDate1.Subtract(installDate);
            int diffDay = (int)span.TotalDays;
            string prevDate = (string)rkSubInstall.GetValue("Use");
            GblVal.AppendLog("string Use = " + prevDate);
            DateTime prevDate1 = DateTime.ParseExact(GblVal.Dycrypt(prevDate), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan span1 = presentDate1.Subtract(prevDate1);
            // Days since the previous run; a negative value means the system clock is now earlier
            // than at the last run.
            int diffDay1 = (int)span1.TotalDays;
            // Use is overwritten with today before the result is chosen, whatever the outcome. The
            // next call therefore compares against this call's date.
            rkSubInstall.SetValue("Use", GblVal.Encrypt(UpDatePresentDate));
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(UpDatePresentDate);
            // The value is read back only so the log line can show what was actually stored.
            prevDate = (string)rkSubInstall.GetValue("Use");
            GblVal.AppendLog("after save use value in registry = " + prevDate + ", value in sysfile = " + GblVal.IxdeRoReg.Use);


            if (GblVal.IxdeRoReg.TotalDays == null || GblVal.IxdeRoReg.TotalDays == string.Empty) { GblVal.IxdeRoReg.TotalDays = (string)rkSubInstall.GetValue("TotalDays"); }
            // Convert.ToInt32 turns a null string into 0, so with no TotalDays anywhere only the
            // 30 grace days remain.
            int trialdays = Convert.ToInt32(GblVal.IxdeRoReg.TotalDays);

            // The backward-clock test comes first, so a moved-back clock reports "Error" even when
            // the licence would otherwise still run.
            if (diffDay1 < 0)
            {
                return "Error";
            }
            else
            {
                if (diffDay < 0)
                {
                    return "Error";
                }
                else if (diffDay >= 0 && diffDay <= trialdays + 30)
                {
                    return Convert.ToString((trialdays + 30) - diffDay);
                }
                else
                {
                    return "Expired";
                }
            }
        }

        /// <summary>
        /// Counts the days left in the trial, measured from the encrypted Install date. An empty
        /// TotalTrialDays is set to "30" in IxdeRoReg before use. Example: installed 12 days ago
        /// with 30 trial days gives "18". Day 30 gives "0", and day 31 gives "Expired". As in the
        /// licence count, a date earlier than the last Use or than the install date gives "Error",
        /// and Use is advanced to today on every call.
        /// </summary>
        string dayDifPutPresent()
        {
            DateTime presentDate = DateTime.Now;
            string UpDatePresentDate = presentDate.ToString("dd-MM-yyyy");
            GblVal.AppendLog("string today = " + UpDatePresentDate);
            DateTime presentDate1 = DateTime.ParseExact(UpDatePresentDate, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);
            string s = (string)rkSubInstall.GetValue("Install");
            GblVal.AppendLog("string Install = " + s);
            DateTime installDate = DateTime.ParseExact(GblVal.Dycrypt(s), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan span = presentDate1.Subtract(installDate);
            int diffDay = (int)span.TotalDays;

            string prevDate = (string)rkSubInstall.GetValue("Use");
            GblVal.AppendLog("string Use = " + prevDate);
            DateTime prevDate1 = DateTime.ParseExact(GblVal.Dycrypt(prevDate), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan span1 = presentDate1.Subtract(prevDate1);
            int diffDay1 = (int)span1.TotalDays;

            rkSubInstall.SetValue("Use", GblVal.Encrypt(UpDatePresentDate));
            GblVal.IxdeRoReg.Use = GblVal.Encrypt(UpDatePresentDate);

            // The default is written into IxdeRoReg, so later readers of TotalTrialDays also see
            // 30.
            if (GblVal.IxdeRoReg.TotalTrialDays == null || GblVal.IxdeRoReg.TotalTrialDays == string.Empty) { GblVal.IxdeRoReg.TotalTrialDays = "30"; }
            int trialdays = Convert.ToInt32(GblVal.IxdeRoReg.TotalTrialDays);

            if (diffDay1 < 0)
            {
                return "Error";
            }
            else
            {
                if (diffDay < 0)
                {
                    return "Error";
                }
                else if (diffDay >= 0 && diffDay <= trialdays)
                {
                    return Convert.ToString(trialdays - diffDay);
                }
                else
                {
                    return "Expired";
                }
            }
        }

        /// <summary>
        /// Performs the same trial count with a fixed 30 days. It uses the current culture's short
        /// date format instead of dd-MM-yyyy, and it neither logs nor updates IxdeRoReg.
        /// </summary>
        string dayDifPutPresent_old()
        {
            DateTime presentDate = DateTime.Now;
            // The same culture-dependent format is used to write Use below, so values written here
            // parse only under that culture.
            string UpDatePresentDate = presentDate.ToShortDateString();
            DateTime presentDate1 = Convert.ToDateTime(UpDatePresentDate);
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);
            string s = (string)rkSubInstall.GetValue("Install");
            DateTime installDate = Convert.ToDateTime(GblVal.Dycrypt(s));
            TimeSpan span = presentDate1.Subtract(installDate);
            int diffDay = (int)span.TotalDays;

            string prevDate = (string)rkSubInstall.GetValue("Use");
            DateTime prevDate1 = Convert.ToDateTime(GblVal.Dycrypt(prevDate));
            TimeSpan span1 = presentDate1.Subtract(prevDate1);
            int diffDay1 = (int)span1.TotalDays;
            rkSubInstall.SetValue("Use", GblVal.Encrypt(UpDatePresentDate));

            if (diffDay1 < 0)
            {
                return "Error";
            }
            else
            {
                if (diffDay < 0)
                {
                    return "Error";
                }
                else if (diffDay >= 0 && diffDay <= 30)
                {
                    return Convert.ToString(30 - diffDay);
                }
                else
                {
                    return "Expired";
                }
            }
        }

        /// <summary>
        /// Marks the installation as blacklisted by storing an encrypted "True" under Black, and
        /// also sets IxdeRoReg.Black when that object exists. From then on Algorithm sends every
        /// unlicensed run to the blocked branch.
        /// </summary>
        public void blackList()
        {
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);
            rkSubInstall.SetValue("Black", GblVal.Encrypt("True"));
            if (GblVal.IxdeRoReg != null)
                GblVal.IxdeRoReg.Black = "true";
        }
        /// <summary>
        /// Only the presence of Black counts; its content is never decrypted or compared, so any
        /// stored value means blacklisted.
        /// </summary>
        private bool blackListCheck()
        {
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);
            string dateFirst = (string)rkSubInstall.GetValue("Black");
            if (rkSubInstall.GetValue("Black") == null)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Presence check for Exported, like the blacklist check. No code in this class writes that
        /// value; it is only read.
        /// </summary>
        private bool exportedCheck()
        {
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);
            string dateFirst = (string)rkSubInstall.GetValue("Exported");
            if (rkSubInstall.GetValue("Exported") == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Limits reminder dialogs to once per calendar day. It compares the stored AlertDate with
        /// today in lower-case dd-MMM-yyyy. When they match it returns false. Otherwise it stores
        /// today and returns true, so the first call of a day returns true and every later call
        /// that day returns false. Calling it counts as showing the alert, even if the caller then
        /// shows nothing.
        /// </summary>
        public bool Display30DaysAlert()
        {
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);
            object o = rkSubInstall.GetValue("AlertDate");
            if (o != null)
            {
                string present_date = (string)rkSubInstall.GetValue("AlertDate");
                // MMM is a culture-dependent month abbreviation; writing and comparing both use
                // the current culture and ToLower, so the match holds while the culture stays the
                // same.
                if (present_date.ToLower() == DateTime.Now.ToString("dd-MMM-yyyy").ToLower())
                {
                    return false;
                }
                else
                {
                    rkSubInstall.SetValue("AlertDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                    return true;
                }
            }
            else
            {
                rkSubInstall.SetValue("AlertDate", DateTime.Now.ToString("dd-MMM-yyyy").ToLower());
                return true;
            }
        }

        /// <summary>
        /// Main entry point; returns true when the application may continue. With a valid licence
        /// and no Exported value it runs the licence-period count. Otherwise a blacklisted
        /// installation is blocked, and anything else goes through the trial count. Each branch
        /// updates Registered and DaysLeft in both the registry and IxdeRoReg before showing any
        /// dialog.
        /// </summary>
        public bool Algorithm(string appPassword, string pass)
        {
            // Must come first: every helper called below opens the key at globalPath.
            globalPath = pass;
            RegistryKey rkSubInstall = Registry.CurrentUser;
            rkSubInstall = rkSubInstall.CreateSubKey(globalPath);

            bool status = checkPassword(appPassword);
            string ds = "";
            bool isExported = exportedCheck();
            // An Exported value sends even a valid licence down the unregistered path.
            if (status && !isExported)
            {
                rkSubInstall.SetValue("Registered", "true");
                GblVal.IxdeRoReg.Registered = "true";

                ds = dayDifPutPresent_3year();

                if (ds != "Error" && ds != "Expired")
                {
                    // More than 30 days left: the days are recorded and the run continues without
                    // any dialog.
                    if (Convert.ToInt32(ds) > 30)
                    {
                        rkSubInstall.SetValue("DaysLeft", ds);
                        GblVal.IxdeRoReg.DaysLeft = ds;
                        return true;
                    }
                    else
                    {
                        // With 30 or fewer licence days left, the remaining days are recorded. The
                        // serial key is read from LT.config to build the reminder text, and the
                        // dialog appears at most once a day.
                        rkSubInstall.SetValue("DaysLeft", ds);
                        GblVal.IxdeRoReg.DaysLeft = ds;
                        StringBuilder caption = new StringBuilder();
                        XmlDocument doc = new XmlDocument();
                        doc.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");
                        XmlNodeList nodes = doc.GetElementsByTagName("add");
                        string serialkey = string.Empty;
                        // Picks the first add element whose key attribute equals "serialkey",
                        // ignoring case; the caption keeps an empty key when none matches.
                        XmlNode node = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "serialkey").FirstOrDefault();
                        if (node != null)
                            serialkey = node.Attributes["value"].Value;
                        caption.AppendLine(GblVal.vvscaption + " " + serialkey + " är registrerad. Licensdagar kvar: " + ds);
                        VVSdirektUI.frmYesNo21WPF frmDateInt = new VVSdirektUI.frmYesNo21WPF();
                        frmDateInt.frmYesNo2(caption.ToString(), true);

                        if (Display30DaysAlert())
                        {
                            frmDateInt.ShowDialog();
                            // Choosing No on the reminder opens GblVal.ExtendLicense. After a
                            // confirmed extension the new expiry is recomputed as RegisteredDate
                            // plus TotalDays and shown as yyyy-MM-dd. Example: TotalDays 730 gives
                            // a date 730 days after registration.
                            if (frmDateInt.Result == BDialogResult.No)
                            {
                                frmDateInt.Close();
                                int extendreg_days = 0;
                                bool ok_click = GblVal.ExtendLicense(new Form(), ref extendreg_days);
                                if (ok_click)
                                {
                                    string ss = GblVal.IxdeRoReg.RegisteredDate;
                                    GblVal.ExpiryDate = DateTime.ParseExact(GblVal.Dycrypt(ss), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture).AddDays(Convert.ToDouble(GblVal.IxdeRoReg.TotalDays)).ToString("yyyy-MM-dd");
                                    MessageBox.Show("Licensens giltighetstid har uppdaterats.\nNytt Exp. Datum : " + GblVal.ExpiryDate, GblVal.vvscaption + " Förläng licenstid", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            return true;
                        }
                        // Every outcome of the reminder returns true; the licence is still inside
                        // its period here.
                        return true;
                    }

                }
                else
                {
                    // Licence period and grace period are over. Expired is set to true in
                    // IxdeRoReg, the registry and LT.config before the user is asked whether to
                    // extend.
                    if (ds == "Expired")
                    {
                        FileInfo f = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.cuix");
                        GblVal.IxdeRoReg.Expired = "true";
                        rkSubInstall.SetValue("Expired", "true");

                        XmlDocument doc = new XmlDocument();
                        doc.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");
                        XmlNodeList nodes = doc.GetElementsByTagName("add");
                        XmlNode node = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                        if (node != null)
                            node.Attributes["value"].Value = "true";
                        // The whole config file is rewritten, even when no add element with key
                        // "expired" was found.
                        doc.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");

                        string serialkey = string.Empty;
                        XmlNode nodesk = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "serialkey").FirstOrDefault();
                        if (nodesk != null)
                            serialkey = nodesk.Attributes["value"].Value;

                        StringBuilder msg = new StringBuilder();
                        msg.AppendLine("Licensperioden och förlängningsläget för " + serialkey + " är nu slut. Programment har nu slutat att fungera. \"Förläng licensperiod\"");
                        msg.AppendLine("Vill ni förlänga licensperioden i förtid? Kontakta er återförsäljare.");

                        frmYesNo2WPF frm = new frmYesNo2WPF();
                        frm.frmYesNo2(msg.ToString(), true);
                        frm.ShowDialog();
                        // Closing the dialog or cancelling stops the run with false.
                        if (frm.Result == BDialogResult.None || frm.Result == BDialogResult.Cancel)
                        {
                            frm.Close();
                            return false;
                        }
                        else
                        {
                            if (frm.Result == BDialogResult.No)
                            {
                                frm.Close();
                                int extendreg_days = 0;
                                bool ok_click = GblVal.ExtendLicense(ref extendreg_days);
                                if (ok_click)
                                {
                                    string ss = GblVal.IxdeRoReg.RegisteredDate;
                                    DateTime d1 = DateTime.ParseExact(GblVal.Dycrypt(ss), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                    DateTime d2 = d1.AddDays(Convert.ToDouble(GblVal.IxdeRoReg.TotalDays));
                                    GblVal.ExpiryDate = d2.ToString("yyyy-MM-dd");

                                    MessageBox.Show("Licensens giltighetstid har uppdaterats.\nNytt Exp. Datum : " + GblVal.ExpiryDate, GblVal.vvscaption + " Förläng licenstid", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    TimeSpan ts = DateTime.Now.Subtract(d2);
                                    if (ts.TotalDays > 0)
                                    {
                                        return true;
                                    }
                                }
                            }

                            // Every dialog path that did not return above ends here with false,
                            // including Yes, a cancelled extension and an extension that does not
                            // pass the check above.
                            return false;
                        }
                    }
                    else
                    {
                        // The licence count returned "Error": the clock is earlier than the last
                        // use or the registration date. The installation is demoted to
                        // unregistered and blacklisted, so later runs land in the blocked branch.
                        // The run ends with false whether or not the registration program is
                        // started.
                        rkSubInstall.SetValue("Registered", "false");
                        GblVal.IxdeRoReg.Registered = "false";
                        blackList();

                        FileInfo f = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.cuix");
                        DialogResult result = DialogResult.No;
                        using (FrmDateInterrupt frmDateInt = new FrmDateInterrupt())
                        {
                            result = frmDateInt.ShowDialog();
                        }

                        if (result == DialogResult.Yes)
                        {
                            // The registration program is expected in the folder that
                            // GetCADInstalledPath reads from the .in file.
                            Process.Start(GetCADInstalledPath() + "\\IxdeRoRegisterVVS.exe");
                            return false;
                        }
                        else
                            return false;
                    }
                }
            }
            else
            {
                // Reached when the licence check failed or an Exported value exists. The blacklist
                // is checked before any trial logic, so a blacklisted installation never gets
                // trial days again.
                bool st = blackListCheck();
                GblVal.AppendLog("after check blackListCheck Ln172" + st.ToString());
                if (st == false)
                {
                    string firstDateStatus = checkfirstDate();
                    // First run without licence: the trial is started via firstTime, DaysLeft is
                    // set to 30 and the welcome dialog is offered. Every choice returns true: Yes
                    // starts the registration program, and Retry opens the reseller page in a
                    // browser.
                    if (firstDateStatus == "First")
                    {
                        rkSubInstall.SetValue("Registered", "false");
                        rkSubInstall.SetValue("DaysLeft", "30");
                        GblVal.IxdeRoReg.Registered = "false";
                        GblVal.IxdeRoReg.DaysLeft = "30";
                        firstTime();
                        StringBuilder msg = new StringBuilder();
                        msg.AppendLine("Ni har nu en testversion av " + GblVal.vvscaption + " och har 30 dagar kvar till innan programmet måste aktiveras.");
                        msg.AppendLine("Ni kan aktivera denna dialog genom att öppna rullgardinsmenyn välj Registrera applikation " + GblVal.vvscaption + ".");
                        msg.AppendLine("Välj ett alternative");

                        
                        VVSdirektUI.frmYesNo1WPF frm = new VVSdirektUI.frmYesNo1WPF();
                        frm.frmYesNo1(msg.ToString());
                        // When the daily alert was already shown today, the dialog is skipped and
                        // the run continues.
                        if (Display30DaysAlert()) frm.ShowDialog(); else return true;
                        if (frm.Result == BDialogResult.Yes)
                        {
                            frm.Close();
                            Process.Start(GetCADInstalledPath() + "\\IxdeRoRegisterVVS.exe");
                            return true;
                        }
                        else
                            if (frm.Result == BDialogResult.No)
                            {
                                frm.Close();
                                return true;
                            }
                            else
                                if (frm.Result == BDialogResult.Retry)
                                {
                                    frm.Close();
                                    Process.Start("iexplore.exe", "http://www.reseller.example/återförsäljare");
                                    return true;
                                }
                                else
                                {
                                    return true;
                                }
                    }
                    else
                    {
                        // Later unlicensed runs count down from the stored Install date.
                        ds = dayDifPutPresent();
                        // A clock earlier than the last use or the install date sets backdate in
                        // LT.config and IxdeRoReg, demotes to unregistered and blacklists. This
                        // run and every later one end with false.
                        if (ds == "Error")
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");
                            XmlNodeList nodes = doc.GetElementsByTagName("add");
                            XmlNode node = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "backdate").FirstOrDefault();
                            if (node != null)
                                node.Attributes["value"].Value = "true";
                            doc.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");

                            if (GblVal.IxdeRoReg != null)
                                GblVal.IxdeRoReg.BackDate = "true";
                            GblVal.AppendLog(ds + " status == \"Error\" blackList();" + st.ToString());
                            rkSubInstall.SetValue("Registered", "false");
                            GblVal.IxdeRoReg.Registered = "false";
                            blackList();

                            FileInfo f = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.cuix");

                            DialogResult result = DialogResult.No;
                            using (FrmDateInterrupt frmDateInt = new FrmDateInterrupt())
                            {
                                result = frmDateInt.ShowDialog();
                            }

                            if (result == DialogResult.Yes)
                            {
                                Process.Start(GetCADInstalledPath() + "\\IxdeRoRegisterVVS.exe");
                                return false;
                            }
                            else
                                return false;
                        }
                        else if (ds == "Expired")
                        {
                            rkSubInstall.SetValue("Registered", "false");
                            GblVal.IxdeRoReg.Registered = "false";

                            GblVal.IxdeRoReg.Expired = "true";
                            rkSubInstall.SetValue("Expired", "true");

                            XmlDocument doc = new XmlDocument();
                            doc.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");
                            XmlNodeList nodes = doc.GetElementsByTagName("add");
                            XmlNode node = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                            if (node != null)
                                node.Attributes["value"].Value = "true";
                            doc.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");

                            StringBuilder msg = new StringBuilder();
                            msg.AppendLine("30 dagas testperiod är över.");
                            msg.AppendLine("");
                            msg.AppendLine("För att fortsätta  att använda " + GblVal.vvscaption + " måste registrering ske.");
                            msg.AppendLine("");
                            msg.AppendLine("Klicka på Köp för att komma i kontakt med en återförsäljare för att köpa en licenskod.");
                            msg.AppendLine("");
                            msg.AppendLine("Har ni en licenskod klicka på knappen Registrera licens och fyll i företagsdata. Registreringsdata är en värdehandling. Denna information bereder licenstagaren att i framtiden uppgradera \"programmet\" till nyare versioner.");
                            msg.AppendLine("");
                            msg.AppendLine("Error code: U100");
                            SecureApp.frmYesNo frm = new SecureApp.frmYesNo(msg.ToString());
                            DialogResult result = frm.ShowDialog();
                            if (result == DialogResult.Yes)
                            {
                                Process.Start(GetCADInstalledPath() + "\\IxdeRoRegisterVVS.exe");
                                return false;
                            }
                            else
                                if (result == DialogResult.No)
                                {
                                    return false;
                                }
                                else
                                    if (result == DialogResult.Retry)
                                    {
                                        Process.Start("iexplore.exe", "http://www.reseller.example/återförsäljare");
                                        return false;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                        }
                        else
                        {
                            // Still inside the trial. Expired is reset to false in the registry,
                            // IxdeRoReg and LT.config, and the remaining days are stored as
                            // DaysLeft. The once-a-day reminder is offered, and every choice
                            // returns true.
                            GblVal.IxdeRoReg.Expired = "false";
                            rkSubInstall.SetValue("Expired", "false");
                            
                            XmlDocument doc = new XmlDocument();
                            doc.Load(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");
                            XmlNodeList nodes = doc.GetElementsByTagName("add");
                            XmlNode node = nodes.Cast<XmlNode>().Where(n => n.Attributes["key"].Value.ToLower() == "expired").FirstOrDefault();
                            if (node != null)
                                node.Attributes["value"].Value = "false";
                            doc.Save(iutility.GblVal.AppPath + "\\\\" + GblVal.vvsfilename + "LT.config");

                            rkSubInstall.SetValue("Registered", "false");
                            rkSubInstall.SetValue("DaysLeft", ds);
                            GblVal.IxdeRoReg.Registered = "false";
                            GblVal.IxdeRoReg.DaysLeft = ds;
                            StringBuilder msg = new StringBuilder();
                            msg.AppendLine("Ni har nu en testversion av " + GblVal.vvscaption + " och har " + ds + " dagar kvar till innan programmet måste aktiveras.");
                            msg.AppendLine("Ni kan aktivera denna dialog genom att öppna rullgardinsmenyn välj Registrera applikation " + GblVal.vvscaption + ".");
                            msg.AppendLine("Välj ett alternative");
                            
                            VVSdirektUI.frmYesNo1WPF frm = new VVSdirektUI.frmYesNo1WPF();
                            frm.frmYesNo1(msg.ToString());
                            if (Display30DaysAlert()) frm.ShowDialog(); else return true;
                            
                            if (frm.Result == BDialogResult.Yes)
                            {
                                frm.Close();
                                Process.Start(GetCADInstalledPath() + "\\IxdeRoRegisterVVS.exe");
                                return true;
                            }
                            else
                                if (frm.Result == BDialogResult.No)
                                {
                                    frm.Close();
                                    return true;
                                }
                                else
                                    if (frm.Result == BDialogResult.Retry)
                                    {
                                        frm.Close();
                                        Process.Start("iexplore.exe", "http://www.reseller.example/återförsäljare");
                                        return true;
                                    }
                                    else
                                    {
                                        return true;
                                    }
                        }
                    }
                }
                else
                {
                    // Blacklisted: Black is rewritten, the install is demoted to unregistered, and
                    // the U102 message is built. Exported installations show that message in
                    // FrmDateInterrupt, the others get its default text. Both end with false; Yes
                    // first starts the registration program.
                    blackList();
                    GblVal.AppendLog("after check blackListCheck Ln340" + st.ToString());
                    rkSubInstall.SetValue("Registered", "false");
                    GblVal.IxdeRoReg.Registered = "false";

                    DialogResult result = System.Windows.Forms.DialogResult.No;
                    StringBuilder msg = new StringBuilder();
                    msg.AppendLine("Giltig licens saknas.");
                    msg.AppendLine("");
                    msg.AppendLine(GblVal.vvscaption + " är installerat på denna dator men saknar giltig licensnyckel."); 
                    msg.AppendLine("");
                    msg.AppendLine("Vill ni återföra licensnyckel till denna dator? Klicka på knappen JA och genomför registreringen.");
                    msg.AppendLine("");
                    msg.AppendLine("Vill ni öppna CAD programmet utan att " + GblVal.vvscaption + " är aktivt klicka på knappen NEJ.");
                    msg.AppendLine("");
                    msg.AppendLine("Error code: U102");
                    if (isExported)
                    {
                        using (FrmDateInterrupt frmDateInt = new FrmDateInterrupt(msg.ToString()))
                        {
                            result = frmDateInt.ShowDialog();
                        }
                    }
                    else
                    {
                        FileInfo f = new FileInfo(iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + "LT.cuix");

                        using (FrmDateInterrupt frmDateInt = new FrmDateInterrupt())
                        {
                            result = frmDateInt.ShowDialog();
                        }
                    }

                    if (result == DialogResult.Yes)
                    {
                        Process.Start(GetCADInstalledPath() + "\\IxdeRoRegisterVVS.exe");
                        return false;
                    }
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Reads the file named after vvsfilename with the .in extension from AppPath and returns
        /// the trimmed first line up to its first '$'. Example: a first line "  alpha$beta  "
        /// returns "alpha", and a line without '$' is returned whole after trimming. An empty file
        /// returns an empty string; the registration program path is built from this result.
        /// </summary>
        public string GetCADInstalledPath()
        {
            string PathFileName = iutility.GblVal.AppPath + "\\" + GblVal.vvsfilename + ".in";
            using (StreamReader sr = new StreamReader(PathFileName))
            {
                string s;
                while ((s = sr.ReadLine()) != null)
                {
                    try
                    {
                        // Only the first line is used, because the loop returns on its first pass.
                        string[] cr = s.Trim().Split('$');
                        return cr[0];
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Error : " + e.Message, GblVal.productname, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return string.Empty;
                    }
                }
            }
            return string.Empty;
        }
    } //End Of Class 
}
