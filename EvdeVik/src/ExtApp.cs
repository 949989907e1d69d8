/*
 * Exposes a LISP function that shows a modal status dialog, and checks whether a given folder
 * appears in the block file path of the IntelliCAD application running in the current process. The
 * public path check finds that application through the running object table by process id; when
 * one is found, it compares the paths case-insensitively.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using EvdeVik;
using System.Diagnostics;
using Teigha.Runtime;
using Teigha.DatabaseServices;

namespace EvdeVik
{
    public class ExtApp : IExtensionApplication
    {
        /// <summary>
        /// Callable from LISP as getapplicationstatus; the argument buffer is never read, and any
        /// exception is shown to the user with its stack trace rather than passed on to the host.
        /// </summary>
        [LispFunction("getapplicationstatus")]
        public static void getapplicationstatus(ResultBuffer rbfArgs)
        {
            try
            {
                frmStatus dlg = new frmStatus();
                dlg.ShowDialog();

            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message + " " + e.StackTrace);
            }
        }

        public static bool getSupportPath(string applicationpath)
        {
            // Passing the current process id limits the match to the host this code is loaded in;
            // a null result shows a message and returns false.
            IntelliCAD.Application icadObject = ConnectToComHost(Process.GetCurrentProcess().Id);
            if (icadObject == null)
            {
                System.Windows.MessageBox.Show("Flera progeCAD är startade, välj den förs startade programmet");
                return false;
            }
            else
            {
                return getSupportPath(icadObject, applicationpath);
            }
        }

        static private bool getSupportPath(IntelliCAD.Application icadObject, string applicationpath)
        {
            // Dropping one trailing backslash lets the folder match whether or not the stored path
            // ends with one, so C:\Tools\ becomes C:\Tools and is found in c:\tools;c:\blocks.
            if (applicationpath.EndsWith("\\"))
            {
                applicationpath = applicationpath.Substring(0, applicationpath.Length - 1);
            }
            if (icadObject.Preferences.Files.BlockFilePath.ToLower().Contains(applicationpath.ToLower()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        static private IntelliCAD.Application ConnectToComHost(int processId)
        {
            // A null table is treated as no connection.
            var runningObjects = IntellicadDotNetLoader.RunObjectsTable.GetActiveObjectsList("intellicad");

            if (runningObjects == null)
            {
                return null;
            }

            // Flattens the values of every registered entry and takes the first IntelliCAD
            // application whose process id matches, or null if none does.
            return runningObjects
                .SelectMany(pair => pair.Value)
                .OfType<IntelliCAD.Application>()
                .FirstOrDefault(app => CheckProcessId(app, processId));
        }

        static private bool CheckProcessId(IntelliCAD.Application app, int processId)
        {
            // A process id of zero matches any application object.
            return processId == 0 || app.ProcessID == processId;
        }

        #region IExtensionApplication members
        void IExtensionApplication.Initialize()
        {
        }

        void IExtensionApplication.Terminate()
        {
        }

        #endregion // IExtensionApplication members
    }
}
