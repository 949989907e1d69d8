/*
 * Settings panel for the ventilation layer names.
 * Its first control, which frmMain walks, is the "Ventilation" group box holding 8 text boxes
 * tagged "layer", each beside a label naming its component group.
 * Tab order runs 1 to 8 from the top row down.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VVSDirectUI
{
    public class Ventilation__System : UserControl
    {
        /// <summary>
        /// Every text box sits directly in groupBox1, so this panel is their grandparent, the one
        /// SetFocus looks for under the name ventilation__System1.
        /// </summary>
        private GroupBox groupBox1;
        private TextBox LAGER5703;
        private TextBox LAGER5724;
        private TextBox LAGER5726;
        private TextBox LAGER5751;
        private TextBox LAGER5754;
        private TextBox LAGER5781;
        private TextBox LAGER5790;
        /// <summary>
        /// LAGER5700_V holds the bottom row, the one labelled "Text- Lagernamn".
        /// </summary>
        private TextBox LAGER5700_V;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private IContainer components = null;

        public Ventilation__System()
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
        /// Rows are 25 pixels apart from y 16, so the eighth row is at 191; the group box is 227
        /// high, one row less than the tap water panel's 252.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            LAGER5703 = new TextBox();
            LAGER5724 = new TextBox();
            LAGER5726 = new TextBox();
            LAGER5751 = new TextBox();
            LAGER5754 = new TextBox();
            LAGER5781 = new TextBox();
            LAGER5790 = new TextBox();
            LAGER5700_V = new TextBox();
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
            groupBox1.Controls.Add(LAGER5703);
            groupBox1.Controls.Add(LAGER5724);
            groupBox1.Controls.Add(LAGER5726);
            groupBox1.Controls.Add(LAGER5751);
            groupBox1.Controls.Add(LAGER5754);
            groupBox1.Controls.Add(LAGER5781);
            groupBox1.Controls.Add(LAGER5790);
            groupBox1.Controls.Add(LAGER5700_V);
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
            groupBox1.Text = "Ventilation";
            LAGER5703.Location = new Point(329, 16);
            LAGER5703.Name = "LAGER5703";
            LAGER5703.Size = new Size(100, 20);
            LAGER5703.TabIndex = 1;
            LAGER5703.Tag = "layer";
            label1.AutoSize = true;
            label1.Location = new Point(6, 20);
            label1.Name = "label1";
            label1.Text = "Styrfunktionsenheter (U2)- Lagernamn";
            LAGER5724.Location = new Point(329, 41);
            LAGER5724.Name = "LAGER5724";
            LAGER5724.Size = new Size(100, 20);
            LAGER5724.TabIndex = 2;
            LAGER5724.Tag = "layer";
            label2.AutoSize = true;
            label2.Location = new Point(6, 45);
            label2.Name = "label2";
            label2.Text = "Värmare (R4)- Lagernamn";
            LAGER5726.Location = new Point(329, 66);
            LAGER5726.Name = "LAGER5726";
            LAGER5726.Size = new Size(100, 20);
            LAGER5726.TabIndex = 3;
            LAGER5726.Tag = "layer";
            label3.AutoSize = true;
            label3.Location = new Point(6, 70);
            label3.Name = "label3";
            label3.Text = "Värmeväxlare (R6)- Lagernamn";
            LAGER5751.Location = new Point(329, 91);
            LAGER5751.Name = "LAGER5751";
            LAGER5751.Size = new Size(100, 20);
            LAGER5751.TabIndex = 4;
            LAGER5751.Tag = "layer";
            label4.AutoSize = true;
            label4.Location = new Point(6, 95);
            label4.Name = "label4";
            label4.Text = "Ventilationskanaler (I1)- Lagernamn";
            LAGER5754.Location = new Point(329, 116);
            LAGER5754.Name = "LAGER5754";
            LAGER5754.Size = new Size(100, 20);
            LAGER5754.TabIndex = 5;
            LAGER5754.Tag = "layer";
            label5.AutoSize = true;
            label5.Location = new Point(6, 120);
            label5.Name = "label5";
            label5.Text = "Ventiler (U4)- Lagernamn";
            LAGER5781.Location = new Point(329, 141);
            LAGER5781.Name = "LAGER5781";
            LAGER5781.Size = new Size(100, 20);
            LAGER5781.TabIndex = 6;
            LAGER5781.Tag = "layer";
            label6.AutoSize = true;
            label6.Location = new Point(6, 145);
            label6.Name = "label6";
            label6.Text = "Don (S4)- Lagernamn";
            LAGER5790.Location = new Point(329, 166);
            LAGER5790.Name = "LAGER5790";
            LAGER5790.Size = new Size(100, 20);
            LAGER5790.TabIndex = 7;
            LAGER5790.Tag = "layer";
            label7.AutoSize = true;
            label7.Location = new Point(6, 170);
            label7.Name = "label7";
            label7.Text = "Övriga detaljer- Lagernamn";
            LAGER5700_V.Location = new Point(329, 191);
            LAGER5700_V.Name = "LAGER5700_V";
            LAGER5700_V.Size = new Size(100, 20);
            LAGER5700_V.TabIndex = 8;
            LAGER5700_V.Tag = "layer";
            label8.AutoSize = true;
            label8.Location = new Point(6, 195);
            label8.Name = "label8";
            label8.Text = "Text- Lagernamn";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(groupBox1);
            Name = "Ventilation__System";
            Size = new Size(459, 251);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
