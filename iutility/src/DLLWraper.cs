/*
 * Reads and writes host CAD settings, posts commands and gets or sets system variables, through
 * platform-invoke imports, HKEY_CURRENT_USER registry keys or the managed host API; it also keeps
 * text styles in the working drawing and a list of text heights in an XML config file. The route
 * depends on GblVal.Is64BitOperatingSystem, on GblVal.acadexe and on the key that GetACRegistryKey
 * takes from the first line of IxdeRoVVS.in. That key is read again on every check and is not
 * cached. ReadValue and WriteValue are the registry helpers behind every registry route. The
 * text-height methods all load and save CADdirektVVSLine.config under GblVal.AppPath, and
 * GetTexHeightList also rebuilds the static currentHeightList that the others can read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using Microsoft.Win32;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using Bricscad.ApplicationServices;
using B = BricscadApp;
using Teigha.DatabaseServices;
using Teigha.Runtime;
namespace iutility
{
    /// <summary>
    /// Bridges the add-in to the CAD host. Each host setting can be reached through native exports,
    /// the registry or the managed API, and the public Invoke methods pick the route from GblVal
    /// flags or the registry key read from IxdeRoVVS.in.
    /// </summary>
    public class DLLWraper
    {
        #region Command Exec
        /// <summary>
        /// The two 32-bit imports differ only in the module they load from. The 64-bit pair at 35
        /// and 39 uses a different entry-point name for the same export, so picking the wrong pair
        /// fails at the first call with EntryPointNotFoundException.
        /// </summary>
        [DllImport("acad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedPostCommand@@YAHPB_W@Z")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedPostCommand2012(string strExpr);

        [DllImport("accore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedPostCommand@@YAHPB_W@Z")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedPostCommand2013(string strExpr);

        [DllImport("acad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedPostCommand@@YAHPEB_W@Z")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedPostCommand2012x64(string strExpr);

        [DllImport("accore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedPostCommand@@YAHPEB_W@Z")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedPostCommand2013x64(string strExpr);

        /// <summary>
        /// These three imports load IxdeRoVVS32.dll by name at their first call. sdsPostCommand and
        /// sdsPostCommand2 take no arguments, and the string overload of sdsPostCommand2 binds a
        /// different export.
        /// </summary>
        [DllImport("IxdeRoVVS32.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "VVSSendCommand")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sdsPostCommand();

        [DllImport("IxdeRoVVS32.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "VVSSendCommand2")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sdsPostCommand2();

        [DllImport("IxdeRoVVS32.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "VVSPostCommand")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sdsPostCommand2(string cmd);

        #endregion

        #region Getenv
         /// <summary>
         /// The getenv imports fill a StringBuilder that the caller supplies. The marshaler passes
         /// a buffer sized by the builder's capacity, so that capacity must fit the longest value
         /// expected.
         /// </summary>
         [DllImport("acad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedGetEnv2012(string sym, System.Text.StringBuilder var);

        [DllImport("accore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedGetEnv2013(string sym, System.Text.StringBuilder var);

        /// <summary>
        /// Both sds_getenv imports bind the same export, but one marshals text as ANSI and the
        /// other as Unicode, so only one of them matches what the loaded export expects.
        /// </summary>
        [DllImport("icad.exe", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "sds_getenv")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sds_getenv2012(string sym, System.Text.StringBuilder var);

        [DllImport("icad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "sds_getenv")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sds_getenv2013(string sym, System.Text.StringBuilder var);


        /// <summary>
        /// GetVar is bound from the 32-bit .arx, the 64-bit .arx and IxdeRoVVS32.dll.
        /// InvokeacedGetVar picks between the two .arx imports by bitness alone.
        /// </summary>
        [DllImport("IxdeRoVVS32.arx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetVar")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedGetVar(string sym, System.Text.StringBuilder var);

        [DllImport("IxdeRoVVS64.arx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetVar")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedGetVarx64(string sym, System.Text.StringBuilder var);

        [DllImport("IxdeRoVVS32.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetVar")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sds_GetVar(string sym, System.Text.StringBuilder var);

        [DllImport("acad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedSetEnv2012(string var, string val);

        [DllImport("accore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedSetEnv2013(string var, string val);

        [DllImport("icad.exe", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "sds_setenv")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sds_setenv2012(string var, string val);

        [DllImport("icad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "sds_setenv")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sds_setenv2013(string var, string val);

        /// <summary>
        /// Each Brx module number has its own acedSetEnv and acedGetEnv import. Invokesds_getenv
        /// and Invokesds_setenv pick the pair from the version substring of the registry key.
        /// Unlike the other imports, these carry no SuppressUnmanagedCodeSecurity attribute.
        /// </summary>
        [DllImport("Brx16.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        static extern int bcadSetEnv(string var, string val);

        [DllImport("Brx16.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        static extern int bcadGetEnv(string sym, System.Text.StringBuilder var);

        [DllImport("Brx17.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        static extern int bcadSetEnvV17(string var, string val);

        [DllImport("Brx17.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        static extern int bcadGetEnvV17(string sym, System.Text.StringBuilder var);

        [DllImport("Brx18.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        static extern int bcadSetEnvV18(string var, string val);

        [DllImport("Brx18.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        static extern int bcadGetEnvV18(string sym, System.Text.StringBuilder var);

        [DllImport("Brx19.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        static extern int bcadSetEnvV19(string var, string val);

        [DllImport("Brx20.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        static extern int bcadSetEnvV20(string var, string val);

        [DllImport("Brx21.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        static extern int bcadSetEnvV21(string var, string val);

        [DllImport("Brx22.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedSetEnv")]
        static extern int bcadSetEnvV22(string var, string val);

        [DllImport("Brx19.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        static extern int bcadGetEnvV19(string sym, System.Text.StringBuilder var);

        [DllImport("Brx20.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        static extern int bcadGetEnvV20(string sym, System.Text.StringBuilder var);

        [DllImport("Brx21.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        static extern int bcadGetEnvV21(string sym, System.Text.StringBuilder var);

        [DllImport("Brx22.DLL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetEnv")]
        static extern int bcadGetEnvV22(string sym, System.Text.StringBuilder var);

        /// <summary>
        /// SetVar takes its value as a double, so only numeric system variables can be set this
        /// way. Text values go through SetTextStyle below.
        /// </summary>
        [DllImport("IxdeRoVVS32.arx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetVar")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedSetVar(string var, double val);

        [DllImport("IxdeRoVVS64.arx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetVar")]
        [SuppressUnmanagedCodeSecurity]
        static extern int acedSetVarx64(string var, double val);

        [DllImport("IxdeRoVVS32.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetVar")]
        [SuppressUnmanagedCodeSecurity]
        static extern int sds_SetVar(string var, double val);

        /// <summary>
        /// SetTextStyle returns nothing, so the caller gets no status from the native call.
        /// </summary>
        [DllImport("IxdeRoVVS32.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetTextStyle")]
        [SuppressUnmanagedCodeSecurity]
        static extern void sds_SetTextStyle(string sym, System.Text.StringBuilder var);

        [DllImport("IxdeRoVVS32.arx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetTextStyle")]
        [SuppressUnmanagedCodeSecurity]
        static extern void ads_SetTextStyle(string sym, System.Text.StringBuilder var);

        [DllImport("IxdeRoVVS64.arx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetTextStyle")]
        [SuppressUnmanagedCodeSecurity]
        static extern void ads_SetTextStylex64(string sym, System.Text.StringBuilder var);


        /// <summary>
        /// The 2012 imports are used only when GblVal.acadexe is exactly "2012". Any other value,
        /// including null or "2012 " with a trailing space, selects the later module. The export's
        /// int result is discarded.
        /// </summary>
        public static void InvokeacedPostCommand(string cmd)
        {

            if (GblVal.Is64BitOperatingSystem)
            {
                if (GblVal.acadexe == "2012")
                    acedPostCommand2012x64(cmd);
                else
                    acedPostCommand2013x64(cmd);
            }
            else
            {
                if (GblVal.acadexe == "2012")
                    acedPostCommand2012(cmd);
                else
                    acedPostCommand2013(cmd);
            }
        }

        /// <summary>
        /// Forwards straight to the native export with no routing and drops its int result.
        /// </summary>
        public static void InvokesdsPostCommand()
        {
            sdsPostCommand();
        }

        public static void InvokesdsPostCommand2()
        {
            sdsPostCommand2();
        }

        /// <summary>
        /// Unlike the parameterless overloads, this one calls no native export. It queues cmd on
        /// the active document through SendStringToExecute with activation on, no wrap-up of
        /// inactive documents and no echo. With no active document, MdiActiveDocument is null and
        /// the call throws NullReferenceException.
        /// </summary>
        public static void InvokesdsPostCommand2(string cmd)
        {
            Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(cmd, true, false, false);
        }

        /// <summary>
        /// The result is appended to sb, so the caller must pass an empty builder. If the key from
        /// IxdeRoVVS.in contains "r20", the value is read from the registry and never from the
        /// native export. A missing value then appends nothing, because acad_getenv returns null.
        /// </summary>
        public static void InvokeacedGetEnv(string cenvariable, System.Text.StringBuilder sb)
        {


            // The "r20" test is a case-insensitive substring check on the whole key, so
            // "Software\Vendor\R20.1" matches. On that route GetACRegistryKey runs here and again
            // inside acad_getenv, so IxdeRoVVS.in is opened twice.
            if (GetACRegistryKey().ToLower().Contains("r20"))
            {
                sb.Append(acad_getenv(cenvariable));
            }
            else
            {   if (GblVal.acadexe == "2012")
                    acedGetEnv2012(cenvariable, sb);
                else
                    acedGetEnv2013(cenvariable, sb);
            }
        }
        /// <summary>
        /// Native GetVar writes into sb. The import is chosen by bitness alone; the registry key
        /// and GblVal.acadexe play no part.
        /// </summary>
        public static void InvokeacedGetVar(string varname, System.Text.StringBuilder sb)
        {
            if (GblVal.Is64BitOperatingSystem)
            {
                acedGetVarx64(varname, sb);
            }
            else
            {
                acedGetVar(varname, sb);
            }
        }

        /// <summary>
        /// GetSystemVariable returns null for an unknown name, so value.ToString() throws here instead
        /// of appending an empty string.
        /// </summary>
        public static void Invokesds_GetVar(string varname, System.Text.StringBuilder sb)
        {
            object value = Bricscad.ApplicationServices.Application.GetSystemVariable(varname);
            // A numeric value is formatted with the current culture. A real value of 2.5 therefore
            // appends "2,5" under a culture that uses a decimal comma.
            sb.Append(value.ToString());
        }

        /// <summary>
        /// The first matching version substring wins, and the branches are tested from v17 to v22.
        /// A key matching none of them falls back to the Brx16 import. Each test reads
        /// IxdeRoVVS.in again, so a key matching only v22 opens the file six times.
        /// </summary>
        public static void Invokesds_getenv(string variable, System.Text.StringBuilder sb)
        {
            // Example: a key ending in "V19x64" lowers to "v19x64", fails the v17 and v18 tests,
            // and selects Brx19.DLL.
            if (GetACRegistryKey().ToLower().Contains("v17"))
            {
                bcadGetEnvV17(variable, sb);
            }
            else if (GetACRegistryKey().ToLower().Contains("v18"))
            {
                bcadGetEnvV18(variable, sb);
            }
            else if (GetACRegistryKey().ToLower().Contains("v19"))
            {
                bcadGetEnvV19(variable, sb);
            }
            else if (GetACRegistryKey().ToLower().Contains("v20"))
            {
                bcadGetEnvV20(variable, sb);
            }
            else if (GetACRegistryKey().ToLower().Contains("v21"))
            {
                bcadGetEnvV21(variable, sb);
            }
            else if (GetACRegistryKey().ToLower().Contains("v22"))
            {
                bcadGetEnvV22(variable, sb);
            }
            else
            {
                // Reached for a key with none of v17 to v22, such as one containing "v16" or no
                // version at all.
                bcadGetEnv(variable, sb);
            } 
        }


        /// <summary>
        /// Routes the same way as InvokeacedGetEnv. A key containing "r20" in any case writes the
        /// value to HKEY_CURRENT_USER through acad_setenv. Every other key uses the native
        /// acedSetEnv export that GblVal.acadexe selects.
        /// </summary>
        public static void InvokeacedSetEnv(string cenvariable, string value)
        {
            if (GetACRegistryKey().ToLower().Contains("r20"))
            {
                // The registry route ignores both GblVal.acadexe and bitness.
                acad_setenv(cenvariable, value);
            }
            else
            {
                if (GblVal.acadexe == "2012")
                    acedSetEnv2012(cenvariable, value);
                else
                    acedSetEnv2013(cenvariable,value);
            }
        }
        /// <summary>
        /// Works like Invokesds_getenv: the first of v17 to v22 found in the lowered key picks the
        /// Brx module, and IxdeRoVVS.in is read again for each test. The native int result is
        /// discarded.
        /// </summary>
        public static void Invokesds_setenv(string cenvariable, string value)
        {
            if (GetACRegistryKey().ToLower().Contains("v17"))
            {
                 bcadSetEnvV17(cenvariable, value);
            }
            else if (GetACRegistryKey().ToLower().Contains("v18"))
            {
                bcadSetEnvV18( cenvariable, value);
            }
            else if (GetACRegistryKey().ToLower().Contains("v19"))
            {
                bcadSetEnvV19(cenvariable, value);
            }
            else if (GetACRegistryKey().ToLower().Contains("v20"))
            {
                bcadSetEnvV20( cenvariable, value);
            }
            else if (GetACRegistryKey().ToLower().Contains("v21"))
            {
                bcadSetEnvV21( cenvariable, value);
            }
            else if (GetACRegistryKey().ToLower().Contains("v22"))
            {
                bcadSetEnvV22(cenvariable, value);
            }
            else
            {
                // Falls back to Brx16.DLL for a key that names none of v17 to v22.
                bcadSetEnv( cenvariable, value);
            } 
        }

        /// <summary>
        /// Unlike the other registry routes, this path is fixed in code and does not depend on
        /// IxdeRoVVS.in. WriteValue creates the key under HKEY_CURRENT_USER if it is absent.
        /// </summary>
        public static void zwcad_setenv(string variable, string value)
        {      
            string regpath = @"Software\ZWSOFT\ZWCAD\2015\en-US\Settings\UserConfig\Config";
            WriteValue(Registry.CurrentUser, regpath, variable, value);            
        }

        /// <summary>
        /// Returns null when the key or the value is missing, because ReadValue does.
        /// </summary>
        public static string zwcad_getenv(string variable)
        {
            string regpath = @"Software\ZWSOFT\ZWCAD\2015\en-US\Settings\UserConfig\Config";
            return ReadValue(Registry.CurrentUser, regpath, variable);
        }

        /// <summary>
        /// Only the first line of IxdeRoVVS.in counts. The method returns the text after the last
        /// '$' on that line. For example, "x$Software\Vendor\R20.0" gives "Software\Vendor\R20.0".
        /// A line without '$' is returned whole, and an empty file gives an empty string. The file
        /// is opened outside the try, so a missing file throws to the caller.
        /// </summary>
        public static string GetACRegistryKey()
        {
            using (StreamReader r = new StreamReader(GblVal.AppPath + @"\IxdeRoVVS.in"))
            {
                string line;
                // The loop body always returns, so a second line is never read.
                while ((line = r.ReadLine()) != null)
                {
                    try
                    {
                        // Trim runs before the split, so only outer whitespace goes. For example,
                        // "a$ B " trims to "a$ B" and yields " B" with its leading space kept.
                        return line.Trim().Split('$').Last();
                    }
                    catch (System.Exception ex)
                    {
                        // A failure here shows a modal message box and returns an empty key. Every
                        // Contains test in the callers then fails, and they take their fallback
                        // branches.
                        MessageBox.Show("Error : " + ex.Message, "IxdeRo VVS", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return string.Empty;
                    }
                }

            }
            // Reached only when the file has no lines.
            return string.Empty;
        }
        public static void acad_setenv(string variable, string value)
        {
           
            // Example: the key "Software\Vendor\R20.0" gives the path
            // "Software\Vendor\R20.0\FixedProfile\General" under HKEY_CURRENT_USER.
            string regpath = GetACRegistryKey() + @"\FixedProfile\General";
            WriteValue(Registry.CurrentUser, regpath, variable, value);
        }

        public static string acad_getenv(string variable)
        {
            // Reads from the same path that acad_setenv writes, so a stored value comes back in
            // its string form.
            string regpath = GetACRegistryKey() + @"\FixedProfile\General";
            return ReadValue(Registry.CurrentUser, regpath, variable);
        }

        public static void bcad_setenv(string variable, string value)
        {
            // Takes the key from the same file as acad_setenv but uses the Environment subkey, so
            // "Software\Vendor\V19" becomes "Software\Vendor\V19\Environment".
            string regpath = GetACRegistryKey() +@"\Environment";
            WriteValue(Microsoft.Win32.Registry.CurrentUser, regpath, variable, value);
        }



        public static string bcad_getenv(string variable)
        {
            // Reads from the path that bcad_setenv writes and returns null if the key or value is
            // missing.
            string regpath = GetACRegistryKey() + @"\Environment";
            return ReadValue(Registry.CurrentUser, regpath, variable);
        }

        /// <summary>
        /// Returns null in two cases. Either the subkey cannot be opened, or GetValue returns null
        /// for a missing value and ToString throws, which the bare catch turns into null. Other
        /// value kinds come back through ToString: a DWORD 1 reads as "1", and a multi-string value
        /// reads as "System.String[]".
        /// </summary>
        public static string ReadValue(Microsoft.Win32.RegistryKey regGroup, string subKey, string keyName)
        {
            Microsoft.Win32.RegistryKey lk;
            lk = regGroup.OpenSubKey(subKey);
            if (lk == null)
            {
                return null;
            }
            try
            {
                return lk.GetValue(keyName).ToString();
            }
            catch
            {
                return null;
            }
            finally
            {
                // The finally also runs after the returns inside try and catch, so the handle is
                // closed on every path past the null check.
                lk.Close();
            }
        }

        /// <summary>
        /// CreateSubKey opens the path or creates every missing level, so a write never fails for
        /// lack of a parent key. Errors from SetValue are swallowed, and the caller gets no signal
        /// that the write did not happen; the key is closed either way.
        /// </summary>
        public static void WriteValue(Microsoft.Win32.RegistryKey regGroup, string subKey, string KeyName, object Value)
        {
            Microsoft.Win32.RegistryKey rk;

            // CreateSubKey opens the key writable, which SetValue needs. OpenSubKey without the
            // writable flag would make SetValue throw.
            rk = regGroup.CreateSubKey(subKey);

            if (rk == null)
            {
                return;
            }

            try
            {
                // The registry value kind follows the runtime type of Value: a string is stored as
                // REG_SZ and an int as REG_DWORD.
                rk.SetValue(KeyName, Value);
            }
            catch
            { }
            finally
            {
                rk.Close();
            }
        }

        /// <summary>
        /// The 64-bit branch needs IxdeRoVVS64.arx and the 32-bit branch needs IxdeRoVVS32.arx.
        /// Both must be loadable by name from the host process.
        /// </summary>
        public static void InvokeacedSetVar(string varname, double value)
        {
            // Bitness is the only selector; GblVal.acadexe and the registry key play no part, and
            // the int result is dropped.
            if (GblVal.Is64BitOperatingSystem)
            {
                acedSetVarx64(varname, value);
            }
            else
            {
                acedSetVar(varname, value);
            }
        }

        public static void Invokesds_SetVar(string varname, double value)
        {   
            // Sets the variable through the managed API, so unlike InvokeacedSetVar it needs no
            // native module.
            Bricscad.ApplicationServices.Application.SetSystemVariable(varname, value);
        }

        public static void Invokeads_SetTextStyle(string varname, StringBuilder sb)
        {
            // Passes the builder as a native text buffer and picks between the two .arx imports by
            // bitness alone.
            if (GblVal.Is64BitOperatingSystem)
            {
                ads_SetTextStylex64(varname, sb);
            }
            else
            {
                ads_SetTextStyle(varname, sb);
            }
        }

        /// <summary>
        /// The style name travels as the system variable value. The variable named by varname must accept
        /// a string.
        /// </summary>
        public static void Invokesds_SetTextStyle(string varname, StringBuilder sb)
        {
            Bricscad.ApplicationServices.Application.SetSystemVariable(varname, sb.ToString());
        }

        #endregion
        
        /// <summary>
        /// Casts the host's late-bound application object to the BricscadApp interop interface. The
        /// cast throws InvalidCastException if the object does not implement that interface.
        /// </summary>
        static public B.AcadApplication GetBCADApplication()
        {
            return (B.AcadApplication)Bricscad.ApplicationServices.Application.AcadApplication;
        }


        /// <summary>
        /// Besides listing names, this changes the drawing: it adds whichever of Arial, Isocp and
        /// Isocp2 is missing and then commits. The CommandMethod attribute also makes it runnable
        /// as the command bvgetstylelist.
        /// </summary>
        [CommandMethod("bvgetstylelist")]
        public static List<string> GetTextStyleList()
        {
            List<string> lst = new List<string>();

            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                TextStyleTable styleTable = (TextStyleTable)trans.GetObject(db.TextStyleTableId, OpenMode.ForRead);
                // Styles with a null or empty name are skipped, and the list keeps the table's
                // iteration order.
                foreach (ObjectId ob in styleTable)
                {

                    TextStyleTableRecord tr = (TextStyleTableRecord)trans.GetObject(ob, OpenMode.ForRead);
                    if (tr.Name != null && tr.Name != string.Empty)
                    {
                        lst.Add(tr.Name);
                    }
                }
                // The presence test ignores case, so a style named "ARIAL" counts and no new style
                // is added. Example: a table holding Standard and ARIAL returns Standard, ARIAL,
                // Isocp, Isocp2.
                if (lst.Where(s => s.ToLower() == "arial").ToArray().Length == 0)
                {
                    // The table is reopened for write before Add, which it needs to accept a new
                    // record. The record is then registered with the transaction so that Commit
                    // writes it.
                    styleTable.UpgradeOpen();
                    TextStyleTableRecord style = new TextStyleTableRecord();
                    style.Name = "Arial";
                    styleTable.Add(style);
                    // A text size of 0 leaves the style without a fixed height, so text that uses
                    // it gets its height when it is created.
                    style.TextSize = 0.0;
                    style.FileName = @"arial.ttf";
                    lst.Add(style.Name);
                    trans.AddNewlyCreatedDBObject(style, true);
                }
                if (lst.Where(s => s.ToLower() == "isocp").ToArray().Length == 0)
                {
                    styleTable.UpgradeOpen();
                    TextStyleTableRecord style = new TextStyleTableRecord();
                    style.Name = "Isocp";
                    styleTable.Add(style);
                    style.TextSize = 0.0;
                    style.FileName = @"isocp.shx";
                    lst.Add(style.Name);
                    trans.AddNewlyCreatedDBObject(style, true);
                }
                if (lst.Where(s => s.ToLower() == "isocp2").ToArray().Length == 0)
                {
                    styleTable.UpgradeOpen();
                    TextStyleTableRecord style = new TextStyleTableRecord();
                    style.Name = "Isocp2";
                    styleTable.Add(style);
                    style.TextSize = 0.0;
                    style.FileName = @"isocp2.shx";
                    lst.Add(style.Name);
                    trans.AddNewlyCreatedDBObject(style, true);
                }
                // Commit keeps the new styles. An exception before this point disposes the
                // transaction unfinished, and none of the new styles are kept.
                trans.Commit();
            }
            return lst;
        }

        /// <summary>
        /// Read-only counterpart of GetTextStyleList: it collects non-empty linetype names in table
        /// order and adds nothing.
        /// </summary>
        public static List<string> GetLineTypeList()
        {
            List<string> lst = new List<string>();
            Database db = HostApplicationServices.WorkingDatabase;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                LinetypeTable lt = (LinetypeTable)trans.GetObject(db.LinetypeTableId, OpenMode.ForRead);
                foreach (ObjectId ob in lt)
                {

                    LinetypeTableRecord tr = (LinetypeTableRecord)trans.GetObject(ob, OpenMode.ForRead);
                    if (tr.Name != null && tr.Name != string.Empty)
                    {
                        lst.Add(tr.Name);
                    }
                }
                // Nothing was changed, so Commit only ends the transaction.
                trans.Commit();
            }
            return lst;
        }

        /// <summary>
        /// Fetching the application object is inside the try, so any failure, here or in the
        /// overload, ends in a message box and false.
        /// </summary>
        public static bool AddSupportPath()
        {
            try
            {
                object comApp = Bricscad.ApplicationServices.Application.AcadApplication;
                return AddSupportPath(comApp);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error AddSupportPath() " + ex.Message + " " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// The application object is fetched outside any try, so a failure there reaches the
        /// caller. Failures inside the overload give false.
        /// </summary>
        public static bool getSupportPath()
        {
            object comApp = Bricscad.ApplicationServices.Application.AcadApplication;
            return getSupportPath(comApp);
        }

        /// <summary>
        /// Late-bound reflection walks Preferences, then Files, then SupportPath on the COM object,
        /// so no interop types are needed. A missing member throws, and the catch turns that into
        /// false.
        /// </summary>
        private static bool getSupportPath(Object acadObject)
        {
            try
            {
                // Get Preferences property from the com object
                Object preferences = acadObject.GetType().InvokeMember(
                    "Preferences", BindingFlags.GetProperty, null, acadObject, null);
                // Get Files property from the Preferences object
                Object files = preferences.GetType().InvokeMember(
                    "Files", BindingFlags.GetProperty, null, preferences, null);
                // Get SupportPath property from the Files object
                string supportpath = (string)files.GetType().InvokeMember(
                    "SupportPath", BindingFlags.GetProperty, null, files, null);

                // The test is a case-insensitive substring match of the full path of
                // GblVal.AppPath against the whole semicolon-separated string. DirectoryInfo first
                // turns a relative AppPath into an absolute one.
                if (supportpath.ToLower().Contains((new DirectoryInfo(GblVal.AppPath)).FullName.ToLower()))
                {
                    return true;
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Walks the same properties as getSupportPath, but its presence test is a case-sensitive
        /// Contains on the raw GblVal.AppPath. Example: with "c:\tools\app" in the support path and
        /// AppPath "C:\Tools\App", getSupportPath returns true while this method appends the path
        /// again.
        /// </summary>
        private static bool AddSupportPath(Object acadObject)
        {
            try
            {
                // Get Preferences property from the com object
                Object preferences = acadObject.GetType().InvokeMember(
                    "Preferences", BindingFlags.GetProperty, null, acadObject, null);
                // Get Files property from the Preferences object
                Object files = preferences.GetType().InvokeMember(
                    "Files", BindingFlags.GetProperty, null, preferences, null);
                // Get SupportPath property from the Files object
                string supportpath = (string)files.GetType().InvokeMember(
                    "SupportPath", BindingFlags.GetProperty, null, files, null);

                if (!supportpath.Contains(GblVal.AppPath))
                {
                    // Example: "C:\A;C:\B" with AppPath "D:\Tool" becomes "C:\A;C:\B;D:\Tool".
                    // Writing the property back is what changes the host's setting.
                    supportpath = supportpath + ";" + GblVal.AppPath ;
                    // store supportpath in Files object
                    Object[] oArgs1 = { supportpath };
                    files.GetType().InvokeMember("SupportPath",
                        BindingFlags.SetProperty, null, files, oArgs1);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error AddSupportPath(object) " + ex.Message + " " + ex.StackTrace);
                return false;
            }
            // Also true when the path was already present and nothing was written.
            return true;
        }


        /// <summary>
        /// Rewrites CADdirektVVSLine.config without every TextHeight whose DisplayText equals
        /// displaytext, ignoring case. It returns true even when nothing matched. On any failure it
        /// returns false and the file is left unsaved.
        /// </summary>
        public static bool RemoveTextHeight(string displaytext)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(GblVal.AppPath + @"\CADdirektVVSLine.config");
                // GetElementsByTagName finds TextHeight elements anywhere in the document. A node
                // without a DisplayText attribute throws, and the method returns false.
                XmlNodeList lst = doc.GetElementsByTagName("TextHeight");
                StringBuilder sb = new StringBuilder();
                foreach (XmlNode node in lst)
                {
                    string _displaytext = node.Attributes["DisplayText"].Value.ToString();
                    if (displaytext.ToLower() != _displaytext.ToLower())
                    {
                        sb.AppendLine(node.OuterXml);
                    }
                }
                // The file is loaded a second time so that the kept nodes can be written as text
                // into a fresh copy. Only the first TextHeights element is replaced, so kept nodes
                // from any other such element move into it.
                XmlDocument newdoc = new XmlDocument();
                newdoc.XmlResolver = null;
                newdoc.Load(GblVal.AppPath + @"\CADdirektVVSLine.config");
                XmlNodeList lst1 = newdoc.GetElementsByTagName("TextHeights");
                lst1[0].InnerXml = sb.ToString();
                newdoc.Save(GblVal.AppPath + @"\CADdirektVVSLine.config");
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
          
        }

        /// <summary>
        /// Every TextHeight whose DisplayText matches displaytext, ignoring case, gets value as its
        /// content and a rebuilt DisplayText. All nodes, changed or not, are then written into the
        /// first TextHeights element of a second copy, which is saved.
        /// </summary>
        public static bool UpdateTextHeight(string displaytext, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(GblVal.AppPath + @"\CADdirektVVSLine.config");
                XmlNodeList lst = doc.GetElementsByTagName("TextHeight");
                StringBuilder sb = new StringBuilder();
                foreach (XmlNode node in lst)
                {
                    string _displaytext = node.Attributes["DisplayText"].Value.ToString();
                    if (displaytext.ToLower() == _displaytext.ToLower())
                    {
                        // value is assigned as InnerXml, so it is parsed as markup, and the
                        // DisplayText is rebuilt with '.' turned into ','. Example: value "4.5"
                        // gives content 4.5 and DisplayText "Texthöjd 4,5 mm". The isCustom
                        // attribute keeps its old value.
                        node.InnerXml = value;
                        node.Attributes["DisplayText"].Value = "Texthöjd " + value.Replace(".",",") + " mm";
                    }
                    sb.AppendLine(node.OuterXml);
                }
                XmlDocument newdoc = new XmlDocument();
                newdoc.XmlResolver = null;
                newdoc.Load(GblVal.AppPath + @"\CADdirektVVSLine.config");
                XmlNodeList lst1 = newdoc.GetElementsByTagName("TextHeights");
                lst1[0].InnerXml = sb.ToString();
                newdoc.Save(GblVal.AppPath + @"\CADdirektVVSLine.config");
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            
        }

        /// <summary>
        /// Appends a custom TextHeight to the first TextHeights element and saves. Nothing is added
        /// when the value equals one of the seven heights in the fallback list of GetTexHeightList,
        /// or when displaytext is "redigera / tabort" in any case.
        /// </summary>
        public static void AddTextHeight(string displaytext,string value)
        {
            // Compares exact doubles with whatever ConvertToDoubleQ returns, so a value that
            // converts to 2.5 is skipped and one that converts to 2.50001 is added.
            if ( GblVal.ConvertToDoubleQ(value) == 1.8 || 
                GblVal.ConvertToDoubleQ(value) == 2.5 || 
                GblVal.ConvertToDoubleQ(value) == 3.0 ||
                GblVal.ConvertToDoubleQ(value) == 3.5 ||
                GblVal.ConvertToDoubleQ(value) == 5.0 ||
                GblVal.ConvertToDoubleQ(value) == 7.0 ||
                GblVal.ConvertToDoubleQ(value) == 10.0)
            {
                return;
            }
            if (displaytext.ToLower() == "redigera / tabort")
                return;
            
            // There is no try here, so a missing file or malformed config throws to the caller. No
            // check is made for an entry with the same DisplayText, so repeated calls add
            // duplicates.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(GblVal.AppPath + @"\CADdirektVVSLine.config");
            XmlNodeList lst = doc.GetElementsByTagName("TextHeights");
            XmlNode node = lst[0];
            // displaytext and value go into the markup as given. A quote, '<' or '&' in either
            // makes the InnerXml assignment throw, and the file is not saved.
            node.InnerXml = node.InnerXml + "<TextHeight isCustom=\"true\" DisplayText=\"" + displaytext + "\">" + value + "</TextHeight>";
            doc.Save(GblVal.AppPath + @"\CADdirektVVSLine.config");
        }

        /// <summary>
        /// Static list that GetTexHeightList replaces on each call, with one item per TextHeight
        /// node read, in file order.
        /// </summary>
        public static List<HeightItem> currentHeightList { get; set; }

        /// <summary>
        /// Each TextHeight maps its DisplayText to its inner text. For example, DisplayText
        /// "Texthöjd 2,5 mm" with content 2.5 gives the pair "Texthöjd 2,5 mm" to "2.5".
        /// </summary>
        public static DataMap GetTexHeightList()
        {
            DataMap res = new DataMap();
            currentHeightList = new List<HeightItem>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(GblVal.AppPath + @"\CADdirektVVSLine.config");
                XmlNodeList lst = doc.GetElementsByTagName("TextHeight");
                foreach (XmlNode node in lst)
                {
                    string displaytext = node.Attributes["DisplayText"].Value.ToString();
                    res[displaytext] = node.InnerXml;
                    HeightItem hi = new HeightItem();
                    hi.DisplayMember =  displaytext;
                    // ValueMember is read back through GetStrParam from the map entry written just
                    // above.
                    hi.ValueMember = res.GetStrParam(displaytext);
                    // Every node must carry both a DisplayText and an isCustom attribute. A node
                    // without isCustom throws here, and the catch then drops everything read so
                    // far.
                    hi.IsCustom = node.Attributes["isCustom"].Value.ToString().ToLower() == "true";
                    currentHeightList.Add(hi);
                }
            }
            catch (System.Exception)
            {
                // This path runs on any read failure, including a missing file. The built-in
                // heights below then replace whatever was read before the failure.
                res = new DataMap();
                currentHeightList = new List<HeightItem>();
                XmlDocument doc = new XmlDocument();
                // The built-in heights carry no isCustom attribute, and their items are made
                // without setting IsCustom. Values such as 3 and 5 have no decimal part, while
                // their display text uses a decimal comma, as in "Texthöjd 3,0 mm" for 3.
                string s = "<configuration><TextHeights><TextHeight DisplayText=\"Texthöjd 1,8 mm\">1.8</TextHeight>" +
                           "<TextHeight DisplayText=\"Texthöjd 2,5 mm\">2.5</TextHeight>" +
                           "<TextHeight DisplayText=\"Texthöjd 3,0 mm\">3</TextHeight>" +
                           "<TextHeight DisplayText=\"Texthöjd 3,5 mm\">3.5</TextHeight>" +
                           "<TextHeight DisplayText=\"Texthöjd 5,0 mm\">5</TextHeight>" +
                           "<TextHeight DisplayText=\"Texthöjd 7,0 mm\">7</TextHeight>" +
                           "<TextHeight DisplayText=\"Texthöjd 10,0 mm\">10</TextHeight></TextHeights></configuration>";
                doc.LoadXml(s);
                XmlNodeList lst = doc.GetElementsByTagName("TextHeight");
                foreach (XmlNode node in lst)
                {
                    string displaytext = node.Attributes["DisplayText"].Value;
                    res[displaytext] = node.InnerXml;
                    currentHeightList.Add(new HeightItem { DisplayMember = displaytext, ValueMember = node.InnerXml });
                }
            }
            // The fallback path writes nothing back, so CADdirektVVSLine.config stays missing or
            // unreadable for the next call.
            return res;
        }

    }
}
