namespace VVSDirectUI
{
    partial class Styrsystem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox LAGER8083;
        private System.Windows.Forms.TextBox LAGER8081;
        private System.Windows.Forms.TextBox LAGER8051;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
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
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.LAGER8083 = new System.Windows.Forms.TextBox();
            this.LAGER8081 = new System.Windows.Forms.TextBox();
            this.LAGER8051 = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.groupBox17.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.LAGER8083);
            this.groupBox17.Controls.Add(this.LAGER8081);
            this.groupBox17.Controls.Add(this.LAGER8051);
            this.groupBox17.Controls.Add(this.label100);
            this.groupBox17.Controls.Add(this.label101);
            this.groupBox17.Controls.Add(this.label102);
            this.groupBox17.Location = new System.Drawing.Point(3, 3);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(458, 98);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Styr && Regler";
            // 
            // LAGER8083
            // 
            this.LAGER8083.Location = new System.Drawing.Point(343, 64);
            this.LAGER8083.Name = "LAGER8083";
            this.LAGER8083.Size = new System.Drawing.Size(100, 20);
            this.LAGER8083.TabIndex = 3;
            this.LAGER8083.Tag = "layer";
            // 
            // LAGER8081
            // 
            this.LAGER8081.Location = new System.Drawing.Point(343, 41);
            this.LAGER8081.Name = "LAGER8081";
            this.LAGER8081.Size = new System.Drawing.Size(100, 20);
            this.LAGER8081.TabIndex = 2;
            this.LAGER8081.Tag = "layer";
            // 
            // LAGER8051
            // 
            this.LAGER8051.Location = new System.Drawing.Point(343, 16);
            this.LAGER8051.Name = "LAGER8051";
            this.LAGER8051.Size = new System.Drawing.Size(100, 20);
            this.LAGER8051.TabIndex = 1;
            this.LAGER8051.Tag = "layer";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(6, 65);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(125, 13);
            this.label100.TabIndex = 0;
            this.label100.Text = "Styrdon (U3)- Lagernamn";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(6, 41);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(186, 13);
            this.label101.TabIndex = 0;
            this.label101.Text = "Styrfunktionsenheter (U1)- Lagernamn";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(6, 20);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(132, 13);
            this.label102.TabIndex = 0;
            this.label102.Text = "Signalbus (J4)- Lagernamn";
            // 
            // Styrsystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBox17);
            this.Name = "Styrsystem";
            this.Size = new System.Drawing.Size(464, 111);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
