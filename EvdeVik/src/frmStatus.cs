using System.IO;

namespace EvdeVik
{
    /// <summary>
    /// The window of getapplicationstatus: MyWPFWindowControl's status list, filled with the
    /// add-in's folder and whether the host's block search path holds it.
    /// </summary>
    public class frmStatus : MyWPFWindowControl
    {
        public frmStatus()
        {
            string folder = Path.GetDirectoryName(typeof(ExtApp).Assembly.Location);
            ApplicationStatusList.Items.Add("Programmapp: " + folder);
            ApplicationStatusList.Items.Add("I blocksökvägen: " + (ExtApp.getSupportPath(folder) ? "ja" : "nej"));
        }
    }
}
