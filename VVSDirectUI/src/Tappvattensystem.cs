/*
 * Settings panel for the tap water layer names.
 * Its first control, which frmMain walks, is the "Tappvatten" group box holding 9 text boxes
 * tagged "layer", each beside a label naming its component group.
 * Tab order runs 1 to 9 from the top row down.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VVSDirectUI
{
    public class Tappvattensystem : UserControl
    {
        /// <summary>
        /// groupBox1 is the direct parent of every text box, so an instance of this panel is the
        /// grandparent whose name frmMain.SetFocus compares for "layer" fields.
        /// </summary>
        private GroupBox groupBox1;
        private TextBox LAGER5203;
        private TextBox LAGER5221;
        private TextBox LAGER5223;
        private TextBox LAGER5224;
        private TextBox LAGER5251;
        private TextBox LAGER5254;
        private TextBox LAGER5281;
        private TextBox LAGER5290;
        private TextBox LAGER5200_V;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private IContainer components = null;

        public Tappvattensystem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Components are disposed only on an explicit Dispose and only when set; the base call
        /// then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows sit 25 pixels apart, with text boxes at y 16 plus 25 per row and each label 4
        /// pixels lower, so the ninth row is at 216; layout stays suspended until every control is
        /// placed.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            LAGER5203 = new TextBox();
            LAGER5221 = new TextBox();
            LAGER5223 = new TextBox();
            LAGER5224 = new TextBox();
            LAGER5251 = new TextBox();
            LAGER5254 = new TextBox();
            LAGER5281 = new TextBox();
            LAGER5290 = new TextBox();
            LAGER5200_V = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            groupBox1.Controls.Add(LAGER5203);
            groupBox1.Controls.Add(LAGER5221);
            groupBox1.Controls.Add(LAGER5223);
            groupBox1.Controls.Add(LAGER5224);
            groupBox1.Controls.Add(LAGER5251);
            groupBox1.Controls.Add(LAGER5254);
            groupBox1.Controls.Add(LAGER5281);
            groupBox1.Controls.Add(LAGER5290);
            groupBox1.Controls.Add(LAGER5200_V);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label9);
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(445, 252);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Tappvatten";
            LAGER5203.Location = new Point(329, 16);
            LAGER5203.Name = "LAGER5203";
            LAGER5203.Size = new Size(100, 20);
            LAGER5203.TabIndex = 1;
            LAGER5203.Tag = "layer";
            label1.AutoSize = true;
            label1.Location = new Point(6, 20);
            label1.Name = "label1";
            label1.Text = "Styrfunktionsenheter (U2)- Lagernamn";
            LAGER5221.Location = new Point(329, 41);
            LAGER5221.Name = "LAGER5221";
            LAGER5221.Size = new Size(100, 20);
            LAGER5221.TabIndex = 2;
            LAGER5221.Tag = "layer";
            label2.AutoSize = true;
            label2.Location = new Point(6, 45);
            label2.Name = "label2";
            label2.Text = "Kärl och cisterner (R1)- Lagernamn";
            LAGER5223.Location = new Point(329, 66);
            LAGER5223.Name = "LAGER5223";
            LAGER5223.Size = new Size(100, 20);
            LAGER5223.TabIndex = 3;
            LAGER5223.Tag = "layer";
            label3.AutoSize = true;
            label3.Location = new Point(6, 70);
            label3.Name = "label3";
            label3.Text = "Pumpar (R3)- Lagernamn";
            LAGER5224.Location = new Point(329, 91);
            LAGER5224.Name = "LAGER5224";
            LAGER5224.Size = new Size(100, 20);
            LAGER5224.TabIndex = 4;
            LAGER5224.Tag = "layer";
            label4.AutoSize = true;
            label4.Location = new Point(6, 95);
            label4.Name = "label4";
            label4.Text = "Värmare (R4)- Lagernamn";
            LAGER5251.Location = new Point(329, 116);
            LAGER5251.Name = "LAGER5251";
            LAGER5251.Size = new Size(100, 20);
            LAGER5251.TabIndex = 5;
            LAGER5251.Tag = "layer";
            label5.AutoSize = true;
            label5.Location = new Point(6, 120);
            label5.Name = "label5";
            label5.Text = "Tappvattenledningar (I1)- Lagernamn";
            LAGER5254.Location = new Point(329, 141);
            LAGER5254.Name = "LAGER5254";
            LAGER5254.Size = new Size(100, 20);
            LAGER5254.TabIndex = 6;
            LAGER5254.Tag = "layer";
            label6.AutoSize = true;
            label6.Location = new Point(6, 145);
            label6.Name = "label6";
            label6.Text = "Ventiler (U4)- Lagernamn";
            LAGER5281.Location = new Point(329, 166);
            LAGER5281.Name = "LAGER5281";
            LAGER5281.Size = new Size(100, 20);
            LAGER5281.TabIndex = 7;
            LAGER5281.Tag = "layer";
            label7.AutoSize = true;
            label7.Location = new Point(6, 170);
            label7.Name = "label7";
            label7.Text = "Armaturer (S4)- Lagernamn";
            LAGER5290.Location = new Point(329, 191);
            LAGER5290.Name = "LAGER5290";
            LAGER5290.Size = new Size(100, 20);
            LAGER5290.TabIndex = 8;
            LAGER5290.Tag = "layer";
            label8.AutoSize = true;
            label8.Location = new Point(6, 195);
            label8.Name = "label8";
            label8.Text = "Övriga detaljer- Lagernamn";
            LAGER5200_V.Location = new Point(329, 216);
            LAGER5200_V.Name = "LAGER5200_V";
            LAGER5200_V.Size = new Size(100, 20);
            LAGER5200_V.TabIndex = 9;
            LAGER5200_V.Tag = "layer";
            label9.AutoSize = true;
            label9.Location = new Point(6, 220);
            label9.Name = "label9";
            label9.Text = "Text- Lagernamn";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(groupBox1);
            Name = "Tappvattensystem";
            Size = new Size(459, 276);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
