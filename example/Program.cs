/*
 * The CAD host's part, and no more: sets up the stand-in host (a document with an empty drawing,
 * and an IntelliCAD instance registered for this process), then calls the add-in's entry point
 * named on the command line, as the host does when its command or Lisp function runs, then runs
 * the message loop while a window that the entry point opened is still open.
 */
using System;
using Bricscad.ApplicationServices;
using Teigha.DatabaseServices;

class Program
{
    static int Main(string[] args)
    {
        Database drawing = new Database();
        HostApplicationServices.WorkingDatabase = drawing;
        Application.DocumentManager.MdiActiveDocument = new Document();
        IntellicadDotNetLoader.RunObjectsTable.Register("!IntelliCAD.Application", new IntelliCAD.Application());

        string entry = args.Length > 0 ? args[0] : string.Empty;
        try
        {
            switch (entry)
            {
                case "RunUI": VVSDirectUI.VVSUIClass.RunUI(); break;
                case "Command1": VVSDirectUI.VVSUIClass.Command1(); break;
                case "Command2": VVSDirectUI.VVSUIClass.Command2(); break;
                case "Command3": VVSDirectUI.VVSUIClass.Command3(); break;
                case "RegisterProduct": VVSDirectUI.VVSUIClass.RegisterProduct(); break;
                case "RegisterProductStartMenu": VVSDirectUI.VVSUIClass.RegisterProductStartMenu(); break;
                case "SetDefaultSettings": VVSDirectUI.VVSUIClass.SetDefaultSettings(); break;
                case "bvgetstylelist": Console.WriteLine(string.Join(", ", iutility.DLLWraper.GetTextStyleList())); break;
                case "getapplicationstatus": EvdeVik.ExtApp.getapplicationstatus(new ResultBuffer()); break;
                default:
                    Console.WriteLine("usage: example RunUI|Command1|Command2|Command3|RegisterProduct|RegisterProductStartMenu|SetDefaultSettings|bvgetstylelist|getapplicationstatus");
                    return 2;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(entry + " failed: " + e);
            return 1;
        }
        Console.WriteLine(entry + " done");
        // A window the entry point left open stays usable for as long as it is open, as the host's
        // message loop keeps it.
        if (System.Windows.Forms.Application.OpenForms.Count > 0)
            System.Windows.Forms.Application.Run(System.Windows.Forms.Application.OpenForms[0]);
        return 0;
    }
}
