namespace VVSDirectUI
{
    partial class Sprinkler_System
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox LAGER5300_V;
        private System.Windows.Forms.TextBox LAGER5381;
        private System.Windows.Forms.TextBox LAGER5351;
        private System.Windows.Forms.TextBox LAGER5321;
        private System.Windows.Forms.TextBox LAGER5303;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox LAGER5390;
        private System.Windows.Forms.Label label44;
        public System.Windows.Forms.TextBox SPRINKLERROTATE;
        public System.Windows.Forms.CheckBox radioRotateOn;
         private void radioRotateOn_CheckedChanged_1(object sender, System.EventArgs e)
         {
             if (radioRotateOn.Checked == true)
                 SPRINKLERROTATE.Enabled = true;
             else
                 SPRINKLERROTATE.Enabled = false;
         }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.radioRotateOn = new System.Windows.Forms.CheckBox();
            this.SPRINKLERROTATE = new System.Windows.Forms.TextBox();
            this.LAGER5390 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.LAGER5300_V = new System.Windows.Forms.TextBox();
            this.LAGER5381 = new System.Windows.Forms.TextBox();
            this.LAGER5351 = new System.Windows.Forms.TextBox();
            this.LAGER5321 = new System.Windows.Forms.TextBox();
            this.LAGER5303 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.radioRotateOn);
            this.groupBox12.Controls.Add(this.SPRINKLERROTATE);
            this.groupBox12.Controls.Add(this.LAGER5390);
            this.groupBox12.Controls.Add(this.label44);
            this.groupBox12.Controls.Add(this.LAGER5300_V);
            this.groupBox12.Controls.Add(this.LAGER5381);
            this.groupBox12.Controls.Add(this.LAGER5351);
            this.groupBox12.Controls.Add(this.LAGER5321);
            this.groupBox12.Controls.Add(this.LAGER5303);
            this.groupBox12.Controls.Add(this.label47);
            this.groupBox12.Controls.Add(this.label48);
            this.groupBox12.Controls.Add(this.label49);
            this.groupBox12.Controls.Add(this.label50);
            this.groupBox12.Controls.Add(this.label51);
            this.groupBox12.Location = new System.Drawing.Point(3, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(480, 220);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Sprinkler";
            // 
            // radioRotateOn
            // 
            this.radioRotateOn.AutoSize = true;
            this.radioRotateOn.Location = new System.Drawing.Point(13, 173);
            this.radioRotateOn.Name = "radioRotateOn";
            this.radioRotateOn.Size = new System.Drawing.Size(58, 17);
            this.radioRotateOn.TabIndex = 7;
            this.radioRotateOn.Text = "Rotate";
            this.radioRotateOn.UseVisualStyleBackColor = true;
            this.radioRotateOn.CheckedChanged += new System.EventHandler(this.radioRotateOn_CheckedChanged_1);
            // 
            // SPRINKLERROTATE
            // 
            this.SPRINKLERROTATE.Location = new System.Drawing.Point(364, 170);
            this.SPRINKLERROTATE.Name = "SPRINKLERROTATE";
            this.SPRINKLERROTATE.Size = new System.Drawing.Size(100, 20);
            this.SPRINKLERROTATE.TabIndex = 8;
            this.SPRINKLERROTATE.Tag = "layer";
            // 
            // LAGER5390
            // 
            this.LAGER5390.Location = new System.Drawing.Point(364, 143);
            this.LAGER5390.Name = "LAGER5390";
            this.LAGER5390.Size = new System.Drawing.Size(100, 20);
            this.LAGER5390.TabIndex = 6;
            this.LAGER5390.Tag = "layer";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 147);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(134, 13);
            this.label44.TabIndex = 2;
            this.label44.Text = "Övriga detaljer- Lagernamn";
            // 
            // LAGER5300_V
            // 
            this.LAGER5300_V.Location = new System.Drawing.Point(364, 118);
            this.LAGER5300_V.Name = "LAGER5300_V";
            this.LAGER5300_V.Size = new System.Drawing.Size(100, 20);
            this.LAGER5300_V.TabIndex = 5;
            this.LAGER5300_V.Tag = "layer";
            // 
            // LAGER5381
            // 
            this.LAGER5381.Location = new System.Drawing.Point(364, 92);
            this.LAGER5381.Name = "LAGER5381";
            this.LAGER5381.Size = new System.Drawing.Size(100, 20);
            this.LAGER5381.TabIndex = 4;
            this.LAGER5381.Tag = "layer";
            // 
            // LAGER5351
            // 
            this.LAGER5351.Location = new System.Drawing.Point(364, 67);
            this.LAGER5351.Name = "LAGER5351";
            this.LAGER5351.Size = new System.Drawing.Size(100, 20);
            this.LAGER5351.TabIndex = 3;
            this.LAGER5351.Tag = "layer";
            // 
            // LAGER5321
            // 
            this.LAGER5321.Location = new System.Drawing.Point(364, 44);
            this.LAGER5321.Name = "LAGER5321";
            this.LAGER5321.Size = new System.Drawing.Size(100, 20);
            this.LAGER5321.TabIndex = 2;
            this.LAGER5321.Tag = "layer";
            // 
            // LAGER5303
            // 
            this.LAGER5303.Location = new System.Drawing.Point(364, 16);
            this.LAGER5303.Name = "LAGER5303";
            this.LAGER5303.Size = new System.Drawing.Size(100, 20);
            this.LAGER5303.TabIndex = 1;
            this.LAGER5303.Tag = "layer";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 121);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(87, 13);
            this.label47.TabIndex = 0;
            this.label47.Text = "Text- Lagernamn";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 95);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(215, 13);
            this.label48.TabIndex = 0;
            this.label48.Text = "Armaturer, uttagsposter o d (S4)- Lagernamn";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 68);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(171, 13);
            this.label49.TabIndex = 0;
            this.label49.Text = "Sprinkler ledningar (I1)- Lagernamn";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(6, 44);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(171, 13);
            this.label50.TabIndex = 0;
            this.label50.Text = "Kärl och cisterner (R1)- Lagernamn";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 20);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(186, 13);
            this.label51.TabIndex = 0;
            this.label51.Text = "Styrfunktionsenheter (U2)- Lagernamn";
            // 
            // Sprinkler_System
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBox12);
            this.Name = "Sprinkler_System";
            this.Size = new System.Drawing.Size(495, 247);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
