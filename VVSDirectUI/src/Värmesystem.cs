/*
 * Builds a settings panel with one "Värme" group box holding ten text boxes. Each text box sits on
 * the same row as a label naming a heating component group and carries the Tag "layer". The
 * constructor calls InitializeComponent once, and that method fixes all the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VVSDirectUI
{
    public class Värmesystem : UserControl
    {
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox LAGER5600_V;
        private System.Windows.Forms.TextBox LAGER5690;
        private System.Windows.Forms.TextBox LAGER5682;
        private System.Windows.Forms.TextBox LAGER5654;
        private System.Windows.Forms.TextBox LAGER5651;
        private System.Windows.Forms.TextBox LAGER5626;
        private System.Windows.Forms.TextBox LAGER5624;
        private System.Windows.Forms.TextBox LAGER5623;
        private System.Windows.Forms.TextBox LAGER5621;
        private System.Windows.Forms.TextBox LAGER5603;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        /// <summary>
        /// This stays null because InitializeComponent adds nothing to it, so Dispose only disposes
        /// it if something else assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Värmesystem()
        {
            this.InitializeComponent();
        }
        private void label84_Click(object sender, EventArgs e)
        {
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
        /// Layout is suspended on the group box and the control before children are added and
        /// resumed at the end, so positions are computed once. Tab order runs 1 to 10 from the top
        /// row down.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.LAGER5600_V = new System.Windows.Forms.TextBox();
            this.LAGER5690 = new System.Windows.Forms.TextBox();
            this.LAGER5682 = new System.Windows.Forms.TextBox();
            this.LAGER5654 = new System.Windows.Forms.TextBox();
            this.LAGER5651 = new System.Windows.Forms.TextBox();
            this.LAGER5626 = new System.Windows.Forms.TextBox();
            this.LAGER5624 = new System.Windows.Forms.TextBox();
            this.LAGER5623 = new System.Windows.Forms.TextBox();
            this.LAGER5621 = new System.Windows.Forms.TextBox();
            this.LAGER5603 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBox15.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.LAGER5600_V);
            this.groupBox15.Controls.Add(this.LAGER5690);
            this.groupBox15.Controls.Add(this.LAGER5682);
            this.groupBox15.Controls.Add(this.LAGER5654);
            this.groupBox15.Controls.Add(this.LAGER5651);
            this.groupBox15.Controls.Add(this.LAGER5626);
            this.groupBox15.Controls.Add(this.LAGER5624);
            this.groupBox15.Controls.Add(this.LAGER5623);
            this.groupBox15.Controls.Add(this.LAGER5621);
            this.groupBox15.Controls.Add(this.LAGER5603);
            this.groupBox15.Controls.Add(this.label75);
            this.groupBox15.Controls.Add(this.label76);
            this.groupBox15.Controls.Add(this.label77);
            this.groupBox15.Controls.Add(this.label78);
            this.groupBox15.Controls.Add(this.label79);
            this.groupBox15.Controls.Add(this.label80);
            this.groupBox15.Controls.Add(this.label81);
            this.groupBox15.Controls.Add(this.label82);
            this.groupBox15.Controls.Add(this.label83);
            this.groupBox15.Controls.Add(this.label84);
            this.groupBox15.Location = new System.Drawing.Point(3, 3);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(445, 277);
            this.groupBox15.TabIndex = 0;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Värme";
            // 
            // LAGER5600_V
            // 
            this.LAGER5600_V.Location = new System.Drawing.Point(329, 244);
            this.LAGER5600_V.Name = "LAGER5600_V";
            this.LAGER5600_V.Size = new System.Drawing.Size(100, 20);
            this.LAGER5600_V.TabIndex = 10;
            this.LAGER5600_V.Tag = "layer";
            // 
            // LAGER5690
            // 
            this.LAGER5690.Location = new System.Drawing.Point(329, 221);
            this.LAGER5690.Name = "LAGER5690";
            this.LAGER5690.Size = new System.Drawing.Size(100, 20);
            this.LAGER5690.TabIndex = 9;
            this.LAGER5690.Tag = "layer";
            // 
            // LAGER5682
            // 
            this.LAGER5682.Location = new System.Drawing.Point(329, 195);
            this.LAGER5682.Name = "LAGER5682";
            this.LAGER5682.Size = new System.Drawing.Size(100, 20);
            this.LAGER5682.TabIndex = 8;
            this.LAGER5682.Tag = "layer";
            // 
            // LAGER5654
            // 
            this.LAGER5654.Location = new System.Drawing.Point(329, 168);
            this.LAGER5654.Name = "LAGER5654";
            this.LAGER5654.Size = new System.Drawing.Size(100, 20);
            this.LAGER5654.TabIndex = 7;
            this.LAGER5654.Tag = "layer";
            // 
            // LAGER5651
            // 
            this.LAGER5651.Location = new System.Drawing.Point(329, 141);
            this.LAGER5651.Name = "LAGER5651";
            this.LAGER5651.Size = new System.Drawing.Size(100, 20);
            this.LAGER5651.TabIndex = 6;
            this.LAGER5651.Tag = "layer";
            // 
            // LAGER5626
            // 
            this.LAGER5626.Location = new System.Drawing.Point(329, 115);
            this.LAGER5626.Name = "LAGER5626";
            this.LAGER5626.Size = new System.Drawing.Size(100, 20);
            this.LAGER5626.TabIndex = 5;
            this.LAGER5626.Tag = "layer";
            // 
            // LAGER5624
            // 
            this.LAGER5624.Location = new System.Drawing.Point(329, 89);
            this.LAGER5624.Name = "LAGER5624";
            this.LAGER5624.Size = new System.Drawing.Size(100, 20);
            this.LAGER5624.TabIndex = 4;
            this.LAGER5624.Tag = "layer";
            // 
            // LAGER5623
            // 
            this.LAGER5623.Location = new System.Drawing.Point(329, 64);
            this.LAGER5623.Name = "LAGER5623";
            this.LAGER5623.Size = new System.Drawing.Size(100, 20);
            this.LAGER5623.TabIndex = 3;
            this.LAGER5623.Tag = "layer";
            // 
            // LAGER5621
            // 
            this.LAGER5621.Location = new System.Drawing.Point(329, 41);
            this.LAGER5621.Name = "LAGER5621";
            this.LAGER5621.Size = new System.Drawing.Size(100, 20);
            this.LAGER5621.TabIndex = 2;
            this.LAGER5621.Tag = "layer";
            // 
            // LAGER5603
            // 
            this.LAGER5603.Location = new System.Drawing.Point(329, 16);
            this.LAGER5603.Name = "LAGER5603";
            this.LAGER5603.Size = new System.Drawing.Size(100, 20);
            this.LAGER5603.TabIndex = 1;
            this.LAGER5603.Tag = "layer";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(6, 247);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(87, 13);
            this.label75.TabIndex = 0;
            this.label75.Text = "Text- Lagernamn";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(6, 224);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(134, 13);
            this.label76.TabIndex = 0;
            this.label76.Text = "Övriga detaljer- Lagernamn";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(6, 198);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(115, 13);
            this.label77.TabIndex = 0;
            this.label77.Text = "Radiatorer- Lagernamn";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(6, 171);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(124, 13);
            this.label78.TabIndex = 0;
            this.label78.Text = "Ventiler (U4)- Lagernamn";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(6, 144);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(139, 13);
            this.label79.TabIndex = 0;
            this.label79.Text = "Värmeledningar- Lagernamn";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(6, 118);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(153, 13);
            this.label80.TabIndex = 0;
            this.label80.Text = "Värmeväxlare (R6)- Lagernamn";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(6, 92);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(128, 13);
            this.label81.TabIndex = 0;
            this.label81.Text = "Värmare (R4)- Lagernamn";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(6, 65);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(125, 13);
            this.label82.TabIndex = 0;
            this.label82.Text = "Pumpar (R3)- Lagernamn";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(6, 41);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(171, 13);
            this.label83.TabIndex = 0;
            this.label83.Text = "Kärl och cisterner (R1)- Lagernamn";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(6, 20);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(186, 13);
            this.label84.TabIndex = 0;
            this.label84.Text = "Styrfunktionsenheter (U2)- Lagernamn";
            this.label84.Click += new System.EventHandler(this.label84_Click);
            // 
            // Värmesystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBox15);
            this.Name = "Värmesystem";
            this.Size = new System.Drawing.Size(459, 301);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
