/*
 * Asks for the address of the licence server when none is set. OK stores it in HKCU under the
 * licence key, value LicenseServer, where GetLicenseBL.IsAddressAvailable looks for it, so the
 * next licence check can reach the server.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VVSDirectUI
{
    public class frmIsAddress : Form
    {
        private readonly TextBox txtAddress = new TextBox { Name = "txtAddress", Width = 300 };

        public frmIsAddress()
        {
            Text = GblVal.vvscaption + " Licensserver";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = "Licensserverns adress saknas. Ange adressen:", AutoSize = true });
            panel.Controls.Add(txtAddress);
            Button ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Avbryt", DialogResult = DialogResult.Cancel };
            ok.Click += ok_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            panel.Controls.Add(buttons);
            Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            RFunct.WriteValue(Registry.CurrentUser, GblVal.HKEY_CURRENT_USER_SETTINGS, "LicenseServer", txtAddress.Text.Trim());
        }
    }
}
