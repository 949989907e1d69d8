using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bricscad.ApplicationServices;
using VVSDirectUI;
using Xunit;

/// <summary>
/// Command1 and Command2 under zwcad (the config default): the modal dialog is driven by a timer
/// that picks a symbol and presses OK, or presses Cancel; the stand-in document records what is posted.
/// </summary>
public class CommandTests
{
    /// <summary>Runs the command while a timer picks symbol (null: Cancel) and returns what was posted.</summary>
    private static string[] Run(Func<int> command, string symbol, out string[] listed)
    {
        Document document = new Document();
        Bricscad.ApplicationServices.Application.DocumentManager.MdiActiveDocument = document;
        string[] shown = null;
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (form == null)
                    return;
                ListBox list = form.Controls.OfType<ListBox>().FirstOrDefault();
                if (list == null)
                {
                    form.Close(); // a message box: the test fails instead of waiting
                    return;
                }
                timer.Stop();
                shown = list.Items.Cast<string>().ToArray();
                if (symbol == null)
                    ((Button)form.CancelButton).PerformClick();
                else
                {
                    list.SelectedItem = symbol;
                    ((Button)form.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            Assert.Equal(0, command());
        }
        listed = shown;
        return document.PostedCommands.ToArray();
    }

    [Fact]
    public void Command1PostsTheChosenSymbolOfTheDataFolder()
    {
        string folder = TestData.NewDataFolder();
        File.WriteAllText(Path.Combine(folder, "MYSYMBOL.DWG"), "");
        string[] listed;
        Assert.Equal(new[] { "-INSERT MYSYMBOL " }, Run(VVSUIClass.Command1, "MYSYMBOL", out listed));
        Assert.Contains("WCT", listed);
        Assert.Empty(Run(VVSUIClass.Command1, null, out listed));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void Command2PostsTheChosenInsulation()
    {
        string folder = TestData.NewDataFolder();
        string[] listed;
        Assert.Equal(new[] { "-INSERT VISOL110 " }, Run(VVSUIClass.Command2, "VISOL110", out listed));
        Assert.Contains("HISO30", listed);
        Assert.DoesNotContain("WCT", listed);
        Assert.Empty(Run(VVSUIClass.Command2, null, out listed));
        Directory.Delete(folder, true);
    }
}
