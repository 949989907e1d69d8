/*
 * The dialog that stops the add-in when the licence check fails (a date set back, a blacklisted
 * or a changed licence). It returns Yes when the user chooses to register again, which starts the
 * registration program, and No to open the CAD program without the add-in.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VVSDirectUI
{
    public class FrmDateInterrupt : Form
    {
        public FrmDateInterrupt()
            : this("Datum och tid på datorn stämmer inte med den senaste användningen av " + GblVal.vvscaption + ", eller så är licensen inte giltig. " + GblVal.vvscaption + " har spärrats.\n\n"
                + "Vill ni registrera licensen på nytt? Klicka på knappen JA och genomför registreringen.\n\n"
                + "Vill ni öppna CAD programmet utan att " + GblVal.vvscaption + " är aktivt klicka på knappen NEJ.")
        {
        }

        public FrmDateInterrupt(string msg)
        {
            Text = GblVal.vvscaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = msg, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(0, 0, 0, 10) });
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            Button yes = new Button { Text = "Ja", DialogResult = DialogResult.Yes };
            Button no = new Button { Text = "Nej", DialogResult = DialogResult.No };
            buttons.Controls.Add(yes);
            buttons.Controls.Add(no);
            panel.Controls.Add(buttons);
            Controls.Add(panel);
            AcceptButton = yes;
            CancelButton = no;
        }
    }
}
