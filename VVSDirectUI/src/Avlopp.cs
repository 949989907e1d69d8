/*
 * Settings panel for the drainage layer names.
 * Its first control, which frmMain walks, is the "Avlopp" group box holding 8 text boxes
 * tagged "layer", each beside a label naming its component group.
 * Tab order runs 1 to 8 from the top row down.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VVSDirectUI
{
    /// <summary>
    /// GetEnvBL.HostName turns names of this form into host names by dropping LAGER, so LAGER5103
    /// becomes 5103.
    /// </summary>
    public class Avlopp : UserControl
    {
        private GroupBox groupBox1;
        private TextBox LAGER5103;
        private TextBox LAGER5121;
        private TextBox LAGER5123;
        private TextBox LAGER5151;
        private TextBox LAGER5154;
        private TextBox LAGER5181;
        private TextBox LAGER5190;
        /// <summary>
        /// Its _V suffix becomes -V in GetEnvBL.HostName, giving 5100-V.
        /// </summary>
        private TextBox LAGER5100_V;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private IContainer components = null;

        public Avlopp()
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
        /// Layout is suspended on the group box and the panel while the rows are placed, then
        /// resumed once at the end. Rows sit 25 pixels apart from y 16, each label at x 6 and 4
        /// pixels below its box at x 329.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            LAGER5103 = new TextBox();
            LAGER5121 = new TextBox();
            LAGER5123 = new TextBox();
            LAGER5151 = new TextBox();
            LAGER5154 = new TextBox();
            LAGER5181 = new TextBox();
            LAGER5190 = new TextBox();
            LAGER5100_V = new TextBox();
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
            groupBox1.Controls.Add(LAGER5103);
            groupBox1.Controls.Add(LAGER5121);
            groupBox1.Controls.Add(LAGER5123);
            groupBox1.Controls.Add(LAGER5151);
            groupBox1.Controls.Add(LAGER5154);
            groupBox1.Controls.Add(LAGER5181);
            groupBox1.Controls.Add(LAGER5190);
            groupBox1.Controls.Add(LAGER5100_V);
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
            groupBox1.Text = "Avlopp";
            LAGER5103.Location = new Point(329, 16);
            LAGER5103.Name = "LAGER5103";
            LAGER5103.Size = new Size(100, 20);
            LAGER5103.TabIndex = 1;
            LAGER5103.Tag = "layer";
            label1.AutoSize = true;
            label1.Location = new Point(6, 20);
            label1.Name = "label1";
            label1.Text = "Styrfunktionsenheter (U2)- Lagernamn";
            LAGER5121.Location = new Point(329, 41);
            LAGER5121.Name = "LAGER5121";
            LAGER5121.Size = new Size(100, 20);
            LAGER5121.TabIndex = 2;
            LAGER5121.Tag = "layer";
            label2.AutoSize = true;
            label2.Location = new Point(6, 45);
            label2.Name = "label2";
            label2.Text = "Kärl och cisterner (R1)- Lagernamn";
            LAGER5123.Location = new Point(329, 66);
            LAGER5123.Name = "LAGER5123";
            LAGER5123.Size = new Size(100, 20);
            LAGER5123.TabIndex = 3;
            LAGER5123.Tag = "layer";
            label3.AutoSize = true;
            label3.Location = new Point(6, 70);
            label3.Name = "label3";
            label3.Text = "Pumpar (R3)- Lagernamn";
            LAGER5151.Location = new Point(329, 91);
            LAGER5151.Name = "LAGER5151";
            LAGER5151.Size = new Size(100, 20);
            LAGER5151.TabIndex = 4;
            LAGER5151.Tag = "layer";
            label4.AutoSize = true;
            label4.Location = new Point(6, 95);
            label4.Name = "label4";
            label4.Text = "Avloppsledningar (I1)- Lagernamn";
            LAGER5154.Location = new Point(329, 116);
            LAGER5154.Name = "LAGER5154";
            LAGER5154.Size = new Size(100, 20);
            LAGER5154.TabIndex = 5;
            LAGER5154.Tag = "layer";
            label5.AutoSize = true;
            label5.Location = new Point(6, 120);
            label5.Name = "label5";
            label5.Text = "Ventiler (U4)- Lagernamn";
            LAGER5181.Location = new Point(329, 141);
            LAGER5181.Name = "LAGER5181";
            LAGER5181.Size = new Size(100, 20);
            LAGER5181.TabIndex = 6;
            LAGER5181.Tag = "layer";
            label6.AutoSize = true;
            label6.Location = new Point(6, 145);
            label6.Name = "label6";
            label6.Text = "Armaturer (S4)- Lagernamn";
            LAGER5190.Location = new Point(329, 166);
            LAGER5190.Name = "LAGER5190";
            LAGER5190.Size = new Size(100, 20);
            LAGER5190.TabIndex = 7;
            LAGER5190.Tag = "layer";
            label7.AutoSize = true;
            label7.Location = new Point(6, 170);
            label7.Name = "label7";
            label7.Text = "Övriga detaljer- Lagernamn";
            LAGER5100_V.Location = new Point(329, 191);
            LAGER5100_V.Name = "LAGER5100_V";
            LAGER5100_V.Size = new Size(100, 20);
            LAGER5100_V.TabIndex = 8;
            LAGER5100_V.Tag = "layer";
            label8.AutoSize = true;
            label8.Location = new Point(6, 195);
            label8.Name = "label8";
            label8.Text = "Text- Lagernamn";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(groupBox1);
            Name = "Avlopp";
            Size = new Size(459, 251);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
