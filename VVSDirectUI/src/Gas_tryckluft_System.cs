/*
 * Settings panel for the gas and compressed air layer names.
 * Its first control, which frmMain walks, is the "Gas/Tryckluft" group box holding 8 text boxes
 * tagged "layer", each beside a label naming its component group.
 * Tab order runs 1 to 8 from the top row down.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VVSDirectUI
{
    /// <summary>
    /// GetEnvBL.HostName drops LAGER from names of this form, so the box LAGER5403 has the host
    /// name 5403, and likewise for each row.
    /// </summary>
    public class Gas_tryckluft_System : UserControl
    {
        private GroupBox groupBox1;
        private TextBox LAGER5403;
        private TextBox LAGER5421;
        private TextBox LAGER5423;
        private TextBox LAGER5451;
        private TextBox LAGER5454;
        private TextBox LAGER5481;
        private TextBox LAGER5490;
        /// <summary>
        /// The _V suffix turns into -V in GetEnvBL.HostName, so this box's host name is 5400-V.
        /// </summary>
        private TextBox LAGER5400_V;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private IContainer components = null;

        public Gas_tryckluft_System()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box and the panel hold their layout while the rows go in and apply it once at
        /// the end. Row n has its text box at x 329, y 16 + 25(n-1), so the last row sits at y 191,
        /// and its label at x 6, four pixels lower.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            LAGER5403 = new TextBox();
            LAGER5421 = new TextBox();
            LAGER5423 = new TextBox();
            LAGER5451 = new TextBox();
            LAGER5454 = new TextBox();
            LAGER5481 = new TextBox();
            LAGER5490 = new TextBox();
            LAGER5400_V = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(LAGER5403);
            groupBox1.Controls.Add(LAGER5421);
            groupBox1.Controls.Add(LAGER5423);
            groupBox1.Controls.Add(LAGER5451);
            groupBox1.Controls.Add(LAGER5454);
            groupBox1.Controls.Add(LAGER5481);
            groupBox1.Controls.Add(LAGER5490);
            groupBox1.Controls.Add(LAGER5400_V);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label8);
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(445, 227);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Gas/Tryckluft";
            LAGER5403.Location = new Point(329, 16);
            LAGER5403.Name = "LAGER5403";
            LAGER5403.Size = new Size(100, 20);
            LAGER5403.TabIndex = 1;
            LAGER5403.Tag = "layer";
            label1.AutoSize = true;
            label1.Location = new Point(6, 20);
            label1.Name = "label1";
            label1.Text = "Styrfunktionsenheter (U2)- Lagernamn";
            LAGER5421.Location = new Point(329, 41);
            LAGER5421.Name = "LAGER5421";
            LAGER5421.Size = new Size(100, 20);
            LAGER5421.TabIndex = 2;
            LAGER5421.Tag = "layer";
            label2.AutoSize = true;
            label2.Location = new Point(6, 45);
            label2.Name = "label2";
            label2.Text = "Kärl och cisterner (R1)- Lagernamn";
            LAGER5423.Location = new Point(329, 66);
            LAGER5423.Name = "LAGER5423";
            LAGER5423.Size = new Size(100, 20);
            LAGER5423.TabIndex = 3;
            LAGER5423.Tag = "layer";
            label3.AutoSize = true;
            label3.Location = new Point(6, 70);
            label3.Name = "label3";
            label3.Text = "Pumpar (R3)- Lagernamn";
            LAGER5451.Location = new Point(329, 91);
            LAGER5451.Name = "LAGER5451";
            LAGER5451.Size = new Size(100, 20);
            LAGER5451.TabIndex = 4;
            LAGER5451.Tag = "layer";
            label4.AutoSize = true;
            label4.Location = new Point(6, 95);
            label4.Name = "label4";
            label4.Text = "Gas- och tryckluftsledningar (I1)- Lagernamn";
            LAGER5454.Location = new Point(329, 116);
            LAGER5454.Name = "LAGER5454";
            LAGER5454.Size = new Size(100, 20);
            LAGER5454.TabIndex = 5;
            LAGER5454.Tag = "layer";
            label5.AutoSize = true;
            label5.Location = new Point(6, 120);
            label5.Name = "label5";
            label5.Text = "Ventiler (U4)- Lagernamn";
            LAGER5481.Location = new Point(329, 141);
            LAGER5481.Name = "LAGER5481";
            LAGER5481.Size = new Size(100, 20);
            LAGER5481.TabIndex = 6;
            LAGER5481.Tag = "layer";
            label6.AutoSize = true;
            label6.Location = new Point(6, 145);
            label6.Name = "label6";
            label6.Text = "Armaturer (S4)- Lagernamn";
            LAGER5490.Location = new Point(329, 166);
            LAGER5490.Name = "LAGER5490";
            LAGER5490.Size = new Size(100, 20);
            LAGER5490.TabIndex = 7;
            LAGER5490.Tag = "layer";
            label7.AutoSize = true;
            label7.Location = new Point(6, 170);
            label7.Name = "label7";
            label7.Text = "Övriga detaljer- Lagernamn";
            LAGER5400_V.Location = new Point(329, 191);
            LAGER5400_V.Name = "LAGER5400_V";
            LAGER5400_V.Size = new Size(100, 20);
            LAGER5400_V.TabIndex = 8;
            LAGER5400_V.Tag = "layer";
            label8.AutoSize = true;
            label8.Location = new Point(6, 195);
            label8.Name = "label8";
            label8.Text = "Text- Lagernamn";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(groupBox1);
            Name = "Gas_tryckluft_System";
            Size = new Size(459, 251);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
