/*
 * Stand-in for the manual viewer IxdeRoVVSManual.exe, a separate program that is not part of this
 * code. VVSUIClass.ShowPDFfile (Command3 and the settings dialog's Hjälp button) starts it from the
 * data folder, where the build puts it. It shows the manual IxdeRo_VVS_manual.pdf of its own
 * folder with the system's viewer, or says in a message box which file is missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

static class Program
{
    static void Main()
    {
        string manual = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxdeRo_VVS_manual.pdf");
        if (File.Exists(manual))
            Process.Start(manual);
        else
            MessageBox.Show("Manualen saknas: " + manual, "IxdeRo VVS manual");
    }
}
