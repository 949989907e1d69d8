/*
 * Small dialog asking for a scale value that is not in the preset list. The caller sets the
 * label text (lblLTSCALE) and reads txtLTSCALE, which starts with the current value, after OK.
 * Enter answers OK and Escape Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VVSdirektUI
{
    public class frmNewDialog : Form
    {
        public Label lblLTSCALE;
        /// <summary>
        /// Public so the caller can read Text once ShowDialog returns OK; whatever was typed is
        /// passed on as it is, empty text included.
        /// </summary>
        public TextBox txtLTSCALE;
        public Button btnOK;
        public Button btnCancel;

        /// <summary>
        /// value becomes the box's starting text, so OK pressed without an edit hands the same
        /// value back.
        /// </summary>
        public frmNewDialog(string value)
        {
            lblLTSCALE = new Label();
            txtLTSCALE = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            // Layout is suspended while the controls are placed and is applied once by the closing
            // ResumeLayout and PerformLayout.
            SuspendLayout();
            lblLTSCALE.AutoSize = true;
            lblLTSCALE.Location = new Point(12, 15);
            lblLTSCALE.Name = "lblLTSCALE";
            txtLTSCALE.Location = new Point(160, 12);
            txtLTSCALE.Name = "txtLTSCALE";
            txtLTSCALE.Size = new Size(100, 20);
            txtLTSCALE.TabIndex = 0;
            txtLTSCALE.Text = value;
            // A button with a DialogResult closes the modal dialog with that result when clicked,
            // so neither button needs a click handler.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(104, 45);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(185, 45);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Avbryt";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(274, 80);
            Controls.Add(lblLTSCALE);
            Controls.Add(txtLTSCALE);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            // A fixed border with no maximize or minimize box and no taskbar entry keeps this a
            // fixed-size box, and CenterParent places it over the owner passed to ShowDialog.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmNewDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = VVSDirectUI.GblVal.vvscaption;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
