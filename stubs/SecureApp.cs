/*
 * Stand-in for the separate registration program SecureApp: its registration form Form1Copy and
 * its two message dialogs. The form shows the licence fields stored under the registry path it
 * is given and sends them to the licence validator (BrandLicense), which refuses every key, so no
 * registration is ever written. The dialogs show their message and return the clicked button's
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SecureApp
{
    public class Form1Copy : Form
    {
        private static readonly string[] fields = { "UserName", "CompanyName", "Email", "Phone", "Address", "CADProgram", "SerialKey", "Password" };
        private readonly TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
        private readonly Label lblStatus = new Label { Name = "lblStatus", AutoSize = true, MaximumSize = new Size(400, 0) };

        public Form1Copy(string password, string regpath)
        {
            Text = "Registrera licens";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regpath))
                foreach (string field in fields)
                {
                    table.Controls.Add(new Label { Text = field, AutoSize = true });
                    string value = field == "Password" ? password : key == null ? null : key.GetValue(field) as string;
                    table.Controls.Add(new TextBox { Name = "txt" + field, Text = value, Width = 250 });
                }
            Button register = new Button { Name = "btnRegister", Text = "Registrera", AutoSize = true };
            register.Click += register_Click;
            table.Controls.Add(register);
            table.Controls.Add(lblStatus);
            Controls.Add(table);
        }

        private void register_Click(object sender, EventArgs e)
        {
            if (!new VVSDirectUI.BrandLicense().ValidateLicense(table.Controls["txtUserName"].Text, table.Controls["txtSerialKey"].Text, table.Controls["txtPassword"].Text))
                lblStatus.Text = "Licensnyckeln kunde inte verifieras. Registreringen nekades.";
        }
    }

    /// <summary>Yes registers the licence, Retry goes to a reseller to buy one, No closes.</summary>
    public class frmYesNo : MessageForm
    {
        public frmYesNo(string msg)
            : base(msg, new Button { Text = "Registrera licens", DialogResult = DialogResult.Yes, AutoSize = true },
                  new Button { Text = "Köp", DialogResult = DialogResult.Retry, AutoSize = true },
                  new Button { Text = "Nej", DialogResult = DialogResult.No, AutoSize = true })
        {
        }
    }

    public class frmYesNoRepair : MessageForm
    {
        public frmYesNoRepair(string msg)
            : base(msg, new Button { Text = "OK", DialogResult = DialogResult.OK, AutoSize = true })
        {
        }
    }

    public class MessageForm : Form
    {
        protected MessageForm(string msg, params Button[] buttons)
        {
            Text = "IxdeRo VVS LT";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = msg, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(0, 0, 0, 10) });
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.AddRange(buttons);
            panel.Controls.Add(row);
            Controls.Add(panel);
        }
    }
}
