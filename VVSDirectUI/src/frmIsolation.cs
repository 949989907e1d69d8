using System.Windows.Forms;

namespace VVSDirectUI
{
    /// <summary>
    /// The insulation dialog of Command2: the insulation drawings of the data folder (HISO, VISO,
    /// HISOL, VISOL). On OK it posts the insert command of the chosen one to the host the way
    /// VVSUIClass.Showicondlg posts the symbol command, with one trailing space.
    /// </summary>
    public class frmIsolation : icondlg.frmicondlg
    {
        public frmIsolation() : base("Isolering", icondlg.icondlgBL.Drawings("HISO", "VISO"))
        {
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (DialogResult != DialogResult.OK || Symbol == null)
                return;
            string command = icondlg.icondlgBL.InsertCommand(Symbol) + " ";
            if (iutility.GblVal.ParentModuleName.ToLower() == "acad")
                iutility.DLLWraper.InvokeacedPostCommand(command);
            else if (iutility.GblVal.ParentModuleName.ToLower() == "zwcad")
                iutility.DLLWraper.InvokesdsPostCommand2(command);
        }
    }
}
