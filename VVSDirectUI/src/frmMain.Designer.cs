using System;
using System.Collections.Concurrent;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace VVSDirectUI
{
    public partial class frmMain : Form
    {

        #region Events

        private void VLTSCALEFACTOROLD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GblVal.Manual) return;
            if (VLTSCALEFACTOROLD.Text == "?")
            {
                string val = string.Empty;

                if (VLTSCALEFACTOR.Text.Contains("."))
                    val = VLTSCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else
                    val = VLTSCALEFACTOR.Text.Trim();

                using (var form = new VVSdirektUI.frmNewDialog(val))
                {
                    form.TopMost = true;

                    form.lblLTSCALE.Text = "Linjetypskalan";
                    // Run dialog 
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (IsValidNumber("VLTSCALEFACTOR", form.txtLTSCALE.Text))
                        {
                            VLTSCALEFACTOR.Text = form.txtLTSCALE.Text;
                            if (!VLTSCALEFACTOROLD.Items.Contains(form.txtLTSCALE.Text))
                            {
                                VLTSCALEFACTOROLD.Text = "?";
                                lblLTSQuestion.Text = "= " + form.txtLTSCALE.Text;
                                lblLTSQuestion.Visible = true;
                            }
                            else
                            {
                                VLTSCALEFACTOROLD.Text = form.txtLTSCALE.Text;
                                lblLTSQuestion.Visible = false;
                            }
                        }
                    }
                }

            }
            else
            {
                VLTSCALEFACTOR.Text = VLTSCALEFACTOROLD.Text;
                lblLTSQuestion.Visible = false;

            }
        }

        private void VSCALEFACTOROLD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GblVal.Manual) return;
            if (VSCALEFACTOROLD.Text == "?")
            {
                string val = string.Empty;

                if (VSCALEFACTOR.Text.Contains("."))
                    val = VSCALEFACTOR.Text.Trim().TrimEnd('0').TrimEnd('.');
                else
                    val = VSCALEFACTOR.Text.Trim();


                using (var form = new VVSdirektUI.frmNewDialog(val))
                {
                    form.TopMost = true;

                    form.lblLTSCALE.Text = "Överordnad skalfaktor";
                    // Run dialog 
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (IsValidNumber("VSCALEFACTOR", form.txtLTSCALE.Text))
                        {
                            VSCALEFACTOR.Text = form.txtLTSCALE.Text;
                            if (!VSCALEFACTOROLD.Items.Contains(form.txtLTSCALE.Text))
                            {
                                VSCALEFACTOROLD.Text = "?";
                                lblSFQuestion.Text = "= " + form.txtLTSCALE.Text;
                                lblSFQuestion.Visible = true;
                            }
                            else
                            {
                                VSCALEFACTOROLD.Text = form.txtLTSCALE.Text;
                                lblSFQuestion.Visible = false;
                            }
                        }
                    }
                }
            }
            else
            {
                VSCALEFACTOR.Text = VSCALEFACTOROLD.Text;
                lblSFQuestion.Visible = false;
            }
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        #endregion Events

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabvvsdirekt = new TabControl();
            tabPage1 = new TabPage();
            groupscf = new GroupBox();
            label19 = new Label();
            VSCALEFACTOROLD = new ComboBox();
            VSCALEFACTOR = new TextBox();
            lblSFQuestion = new Label();
            label20 = new Label();
            VLTSCALEFACTOROLD = new ComboBox();
            VLTSCALEFACTOR = new TextBox();
            lblLTSQuestion = new Label();
            label1 = new Label();
            grouptext = new GroupBox();
            label18 = new Label();
            TEXTFONT = new ComboBox();
            label17 = new Label();
            TEXTHOJD = new ComboBox();
            label9 = new Label();
            COLTXT = new AcColorComboBox();
            label26 = new Label();
            COLTXTL = new AcColorComboBox();
            label11 = new Label();
            COLTXTTL = new AcColorComboBox();
            label10 = new Label();
            TEXTMARKERING = new TextBox();
            groupBox2 = new GroupBox();
            ritningmedLine = new RadioButton();
            ritningmedPLine = new RadioButton();
            attributes = new GroupBox();
            vdialogruta = new RadioButton();
            vkommandorad = new RadioButton();
            vavstang = new RadioButton();
            groupBoxSchema = new GroupBox();
            label13 = new Label();
            DET50 = new TextBox();
            label14 = new Label();
            DET55 = new TextBox();
            label15 = new Label();
            DET57 = new TextBox();
            label16 = new Label();
            DET80 = new TextBox();
            label21 = new Label();
            HDDuctwid1 = new TextBox();
            label22 = new Label();
            HDDuctwid2 = new TextBox();
            label23 = new Label();
            HDDuctwid3 = new TextBox();
            groupBoxlager = new GroupBox();
            label24 = new Label();
            DETCOL = new AcColorComboBox();
            label25 = new Label();
            COLDET = new AcColorComboBox();
            groupdefaults = new GroupBox();
            Preset_VVS_Direkt = new TextBox();
            lagerfargsys = new TextBox();
            ventil = new TextBox();
            pump = new TextBox();
            size = new TextBox();
            width = new TextBox();
            depth = new TextBox();
            Brand_Size = new TextBox();
            C_Size = new TextBox();
            R_Size = new TextBox();
            R_Height = new TextBox();
            RadWidth = new TextBox();
            RadHeight = new TextBox();
            RadDep = new TextBox();
            BAS51 = new TextBox();
            BAS52 = new TextBox();
            BAS54 = new TextBox();
            BAS55 = new TextBox();
            BAS56 = new TextBox();
            SysColC1 = new TextBox();
            SysColC2 = new TextBox();
            SysColC3 = new TextBox();
            SysColC4 = new TextBox();
            SysColC5 = new TextBox();
            SysColC6 = new TextBox();
            SysColC7 = new TextBox();
            SysColC8 = new TextBox();
            SysColC9 = new TextBox();
            SysColC10 = new TextBox();
            tabPage5 = new TabPage();
            groupBox3 = new GroupBox();
            btnAvlopp = new Button();
            btnTappvattensystem = new Button();
            btnSprinklerSystem = new Button();
            btnGastryckluftSystem = new Button();
            btnKylsystem = new Button();
            btnVärmesystem = new Button();
            btnVentilationSystem = new Button();
            btnStyrsystem = new Button();
            btnKNXSystem = new Button();
            btnLinjetyper = new Button();
            groupBox1 = new GroupBox();
            btnISO13567_1 = new Button();
            btnISO13567_2 = new Button();
            klasstabControl = new Dotnetrix.Controls.TabControlEX();
            tabPage14 = new Dotnetrix.Controls.TabPageEX();
            avlopp1 = new Avlopp();
            tappvattensystem1 = new Tappvattensystem();
            sprinkler_System1 = new Sprinkler_System();
            gas_tryckluft_System1 = new Gas_tryckluft_System();
            kylsystem1 = new Kylsystem();
            värmesystem1 = new Värmesystem();
            ventilation__System1 = new Ventilation__System();
            styrsystem1 = new Styrsystem();
            knx1 = new KNX();
            tabPage15 = new Dotnetrix.Controls.TabPageEX();
            systemSettings1 = new SystemSettings();
            tabPage16 = new Dotnetrix.Controls.TabPageEX();
            systemSettings2 = new SystemSettings();
            tabPage17 = new Dotnetrix.Controls.TabPageEX();
            systemSettings3 = new SystemSettings();
            tabPage18 = new Dotnetrix.Controls.TabPageEX();
            systemSettings4 = new SystemSettings();
            tabPage19 = new Dotnetrix.Controls.TabPageEX();
            systemSettings5 = new SystemSettings();
            tabPage20 = new Dotnetrix.Controls.TabPageEX();
            systemSettings6 = new SystemSettings();
            tabPage21 = new Dotnetrix.Controls.TabPageEX();
            systemSettings7 = new SystemSettings();
            tabPage22 = new Dotnetrix.Controls.TabPageEX();
            systemSettings8 = new SystemSettings();
            tabPage23 = new Dotnetrix.Controls.TabPageEX();
            systemSettings9 = new SystemSettings();
            tabPage24 = new Dotnetrix.Controls.TabPageEX();
            systemSettings10 = new SystemSettings();
            tabControl1 = new TabControl();
            tabPage3 = new TabPage();
            groupBoxLinetype1 = new GroupBox();
            label12 = new Label();
            HDLT16 = new ComboBox();
            label28 = new Label();
            HDLT_BCH = new ComboBox();
            label30 = new Label();
            HDLT_ACH = new ComboBox();
            label31 = new Label();
            HDLT_BCV = new ComboBox();
            label33 = new Label();
            HDLT_ACV = new ComboBox();
            tabPage4 = new TabPage();
            richTextBox1 = new RichTextBox();
            pictureBox1 = new PictureBox();
            btnImport = new Button();
            btnSave = new Button();
            btnReset = new Button();
            btnCallToolBar = new Button();
            btnhelp = new Button();
            btnok = new Button();
            btncancel = new Button();
            toolTip1 = new ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // tabvvsdirekt: general settings, systems (index 1: GblVal.MainTabIndex / VVS_MainTabControl), licence
            // 
            tabvvsdirekt.Controls.Add(tabPage1);
            tabvvsdirekt.Controls.Add(tabPage5);
            tabvvsdirekt.Controls.Add(tabPage4);
            tabvvsdirekt.Location = new System.Drawing.Point(12, 12);
            tabvvsdirekt.Name = "tabvvsdirekt";
            tabvvsdirekt.SelectedIndex = 0;
            tabvvsdirekt.Size = new System.Drawing.Size(790, 490);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(groupscf);
            tabPage1.Controls.Add(grouptext);
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Controls.Add(attributes);
            tabPage1.Controls.Add(groupBoxSchema);
            tabPage1.Controls.Add(groupBoxlager);
            tabPage1.Controls.Add(groupdefaults);
            tabPage1.Name = "tabPage1";
            tabPage1.Text = "Allmänt";
            tabPage1.Click += new EventHandler(tabPage1_Click);
            // 
            // groupscf: the combos pick a preset or "?"; the hidden text boxes hold the values
            // 
            groupscf.Controls.Add(label19);
            groupscf.Controls.Add(VSCALEFACTOROLD);
            groupscf.Controls.Add(VSCALEFACTOR);
            groupscf.Controls.Add(lblSFQuestion);
            groupscf.Controls.Add(label20);
            groupscf.Controls.Add(VLTSCALEFACTOROLD);
            groupscf.Controls.Add(VLTSCALEFACTOR);
            groupscf.Controls.Add(lblLTSQuestion);
            groupscf.Controls.Add(label1);
            groupscf.Location = new System.Drawing.Point(6, 6);
            groupscf.Name = "groupscf";
            groupscf.Size = new System.Drawing.Size(370, 100);
            groupscf.Text = "Skalfaktor";
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(10, 22);
            label19.Name = "label19";
            label19.Text = "Överordnad skalfaktor";
            VSCALEFACTOROLD.DropDownStyle = ComboBoxStyle.DropDownList;
            VSCALEFACTOROLD.Items.AddRange(new object[] {
            "1", "2", "5", "10", "20", "25", "50", "100", "200", "250", "400", "500", "1000", "?"});
            VSCALEFACTOROLD.Location = new System.Drawing.Point(190, 19);
            VSCALEFACTOROLD.Name = "VSCALEFACTOROLD";
            VSCALEFACTOROLD.Size = new System.Drawing.Size(80, 21);
            VSCALEFACTOROLD.SelectedIndexChanged += new EventHandler(VSCALEFACTOROLD_SelectedIndexChanged);
            VSCALEFACTOR.Location = new System.Drawing.Point(190, 19);
            VSCALEFACTOR.Name = "VSCALEFACTOR";
            VSCALEFACTOR.Size = new System.Drawing.Size(80, 20);
            VSCALEFACTOR.Tag = "number";
            VSCALEFACTOR.Visible = false;
            lblSFQuestion.AutoSize = true;
            lblSFQuestion.Location = new System.Drawing.Point(280, 22);
            lblSFQuestion.Name = "lblSFQuestion";
            lblSFQuestion.Visible = false;
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(10, 52);
            label20.Name = "label20";
            label20.Text = "Linjetypskala";
            VLTSCALEFACTOROLD.DropDownStyle = ComboBoxStyle.DropDownList;
            VLTSCALEFACTOROLD.Items.AddRange(new object[] {
            "0.1", "0.2", "0.25", "0.5", "1", "2", "2.5", "5", "10", "20", "25", "50", "100", "?"});
            VLTSCALEFACTOROLD.Location = new System.Drawing.Point(190, 49);
            VLTSCALEFACTOROLD.Name = "VLTSCALEFACTOROLD";
            VLTSCALEFACTOROLD.Size = new System.Drawing.Size(80, 21);
            VLTSCALEFACTOROLD.SelectedIndexChanged += new EventHandler(VLTSCALEFACTOROLD_SelectedIndexChanged);
            VLTSCALEFACTOR.Location = new System.Drawing.Point(190, 49);
            VLTSCALEFACTOR.Name = "VLTSCALEFACTOR";
            VLTSCALEFACTOR.Size = new System.Drawing.Size(80, 20);
            VLTSCALEFACTOR.Tag = "number";
            VLTSCALEFACTOR.Visible = false;
            lblLTSQuestion.AutoSize = true;
            lblLTSQuestion.Location = new System.Drawing.Point(280, 52);
            lblLTSQuestion.Name = "lblLTSQuestion";
            lblLTSQuestion.Visible = false;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 78);
            label1.Name = "label1";
            label1.Text = "? = annat värde";
            // 
            // grouptext
            // 
            grouptext.Controls.Add(label18);
            grouptext.Controls.Add(TEXTFONT);
            grouptext.Controls.Add(label17);
            grouptext.Controls.Add(TEXTHOJD);
            grouptext.Controls.Add(label9);
            grouptext.Controls.Add(COLTXT);
            grouptext.Controls.Add(label26);
            grouptext.Controls.Add(COLTXTL);
            grouptext.Controls.Add(label11);
            grouptext.Controls.Add(COLTXTTL);
            grouptext.Controls.Add(label10);
            grouptext.Controls.Add(TEXTMARKERING);
            grouptext.Location = new System.Drawing.Point(6, 112);
            grouptext.Name = "grouptext";
            grouptext.Size = new System.Drawing.Size(370, 190);
            grouptext.Text = "Text";
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(10, 22);
            label18.Name = "label18";
            label18.Text = "Textstil";
            TEXTFONT.Location = new System.Drawing.Point(190, 19);
            TEXTFONT.Name = "TEXTFONT";
            TEXTFONT.Size = new System.Drawing.Size(170, 21);
            TEXTFONT.SelectedIndexChanged += new EventHandler(VTEXTSTYLE_SelectedIndexChanged);
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(10, 50);
            label17.Name = "label17";
            label17.Text = "Texthöjd";
            TEXTHOJD.Items.AddRange(new object[] {
            "Texthöjd 1,8 mm", "Texthöjd 2,5 mm", "Texthöjd 3,0 mm", "Texthöjd 3,5 mm", "Texthöjd 5,0 mm", "Texthöjd 7,0 mm", "Texthöjd 10,0 mm"});
            TEXTHOJD.Location = new System.Drawing.Point(190, 47);
            TEXTHOJD.Name = "TEXTHOJD";
            TEXTHOJD.Size = new System.Drawing.Size(170, 21);
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(10, 78);
            label9.Name = "label9";
            label9.Text = "Textfärg";
            COLTXT.Location = new System.Drawing.Point(190, 75);
            COLTXT.Name = "COLTXT";
            COLTXT.Size = new System.Drawing.Size(170, 21);
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(10, 106);
            label26.Name = "label26";
            label26.Text = "Textfärg på ledningstext";
            COLTXTL.Location = new System.Drawing.Point(190, 103);
            COLTXTL.Name = "COLTXTL";
            COLTXTL.Size = new System.Drawing.Size(170, 21);
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(10, 134);
            label11.Name = "label11";
            label11.Text = "Textfärg på textlinje";
            COLTXTTL.Location = new System.Drawing.Point(190, 131);
            COLTXTTL.Name = "COLTXTTL";
            COLTXTTL.Size = new System.Drawing.Size(170, 21);
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(10, 162);
            label10.Name = "label10";
            label10.Text = "Textmarkering %";
            TEXTMARKERING.Location = new System.Drawing.Point(190, 159);
            TEXTMARKERING.Name = "TEXTMARKERING";
            TEXTMARKERING.Size = new System.Drawing.Size(60, 20);
            TEXTMARKERING.TextChanged += new EventHandler(TEXTMARKERING_TextChanged);
            // 
            // groupBox2: RORTYP, read and written by DataMapToCtls and btnok_Click
            // 
            groupBox2.Controls.Add(ritningmedLine);
            groupBox2.Controls.Add(ritningmedPLine);
            groupBox2.Location = new System.Drawing.Point(6, 308);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(370, 50);
            groupBox2.Text = "Rita rör med";
            ritningmedLine.AutoSize = true;
            ritningmedLine.Location = new System.Drawing.Point(10, 20);
            ritningmedLine.Name = "ritningmedLine";
            ritningmedLine.Text = "Line";
            ritningmedPLine.AutoSize = true;
            ritningmedPLine.Location = new System.Drawing.Point(120, 20);
            ritningmedPLine.Name = "ritningmedPLine";
            ritningmedPLine.Text = "PLine";
            // 
            // attributes
            // 
            attributes.Controls.Add(vdialogruta);
            attributes.Controls.Add(vkommandorad);
            attributes.Controls.Add(vavstang);
            attributes.Location = new System.Drawing.Point(6, 364);
            attributes.Name = "attributes";
            attributes.Size = new System.Drawing.Size(370, 50);
            attributes.Text = "Attribut";
            vdialogruta.AutoSize = true;
            vdialogruta.Location = new System.Drawing.Point(10, 20);
            vdialogruta.Name = "vdialogruta";
            vdialogruta.Text = "Dialogruta";
            vkommandorad.AutoSize = true;
            vkommandorad.Location = new System.Drawing.Point(120, 20);
            vkommandorad.Name = "vkommandorad";
            vkommandorad.Text = "Kommandorad";
            vavstang.AutoSize = true;
            vavstang.Location = new System.Drawing.Point(240, 20);
            vavstang.Name = "vavstang";
            vavstang.Text = "Avstängd";
            // 
            // groupBoxSchema
            // 
            groupBoxSchema.Controls.Add(label13);
            groupBoxSchema.Controls.Add(DET50);
            groupBoxSchema.Controls.Add(label14);
            groupBoxSchema.Controls.Add(DET55);
            groupBoxSchema.Controls.Add(label15);
            groupBoxSchema.Controls.Add(DET57);
            groupBoxSchema.Controls.Add(label16);
            groupBoxSchema.Controls.Add(DET80);
            groupBoxSchema.Controls.Add(label21);
            groupBoxSchema.Controls.Add(HDDuctwid1);
            groupBoxSchema.Controls.Add(label22);
            groupBoxSchema.Controls.Add(HDDuctwid2);
            groupBoxSchema.Controls.Add(label23);
            groupBoxSchema.Controls.Add(HDDuctwid3);
            groupBoxSchema.Location = new System.Drawing.Point(382, 6);
            groupBoxSchema.Name = "groupBoxSchema";
            groupBoxSchema.Size = new System.Drawing.Size(394, 214);
            groupBoxSchema.Text = "Schema";
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(10, 22);
            label13.Name = "label13";
            label13.Text = "Detaljstorlek VVS (50)";
            DET50.Location = new System.Drawing.Point(284, 19);
            DET50.Name = "DET50";
            DET50.Size = new System.Drawing.Size(100, 20);
            DET50.Tag = "number";
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(10, 50);
            label14.Name = "label14";
            label14.Text = "Detaljstorlek Kyla (55)";
            DET55.Location = new System.Drawing.Point(284, 47);
            DET55.Name = "DET55";
            DET55.Size = new System.Drawing.Size(100, 20);
            DET55.Tag = "number";
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(10, 78);
            label15.Name = "label15";
            label15.Text = "Detaljstorlek Ventilation (57)";
            DET57.Location = new System.Drawing.Point(284, 75);
            DET57.Name = "DET57";
            DET57.Size = new System.Drawing.Size(100, 20);
            DET57.Tag = "number";
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(10, 106);
            label16.Name = "label16";
            label16.Text = "Detaljstorlek Styr && Regler (80)";
            DET80.Location = new System.Drawing.Point(284, 103);
            DET80.Name = "DET80";
            DET80.Size = new System.Drawing.Size(100, 20);
            DET80.Tag = "number";
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(10, 134);
            label21.Name = "label21";
            label21.Text = "Kanalbredd 1 (mm)";
            HDDuctwid1.Location = new System.Drawing.Point(284, 131);
            HDDuctwid1.Name = "HDDuctwid1";
            HDDuctwid1.Size = new System.Drawing.Size(100, 20);
            HDDuctwid1.Tag = "number";
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(10, 162);
            label22.Name = "label22";
            label22.Text = "Kanalbredd 2 (mm)";
            HDDuctwid2.Location = new System.Drawing.Point(284, 159);
            HDDuctwid2.Name = "HDDuctwid2";
            HDDuctwid2.Size = new System.Drawing.Size(100, 20);
            HDDuctwid2.Tag = "number";
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(10, 190);
            label23.Name = "label23";
            label23.Text = "Kanalbredd 3 (mm)";
            HDDuctwid3.Location = new System.Drawing.Point(284, 187);
            HDDuctwid3.Name = "HDDuctwid3";
            HDDuctwid3.Size = new System.Drawing.Size(100, 20);
            HDDuctwid3.Tag = "number";
            // 
            // groupBoxlager
            // 
            groupBoxlager.Controls.Add(label24);
            groupBoxlager.Controls.Add(DETCOL);
            groupBoxlager.Controls.Add(label25);
            groupBoxlager.Controls.Add(COLDET);
            groupBoxlager.Location = new System.Drawing.Point(382, 226);
            groupBoxlager.Name = "groupBoxlager";
            groupBoxlager.Size = new System.Drawing.Size(394, 80);
            groupBoxlager.Text = "Detaljer";
            groupBoxlager.Enter += new EventHandler(groupBoxlager_Enter);
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(10, 22);
            label24.Name = "label24";
            label24.Text = "Färg på detaljer";
            DETCOL.Location = new System.Drawing.Point(264, 19);
            DETCOL.Name = "DETCOL";
            DETCOL.Size = new System.Drawing.Size(120, 21);
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(10, 50);
            label25.Name = "label25";
            label25.Text = "Lagerfärg på detaljer";
            COLDET.Location = new System.Drawing.Point(264, 47);
            COLDET.Name = "COLDET";
            COLDET.Size = new System.Drawing.Size(120, 21);
            // 
            // groupdefaults: stored defaults the dialog carries through without showing them
            // 
            groupdefaults.Controls.Add(Preset_VVS_Direkt);
            groupdefaults.Controls.Add(lagerfargsys);
            groupdefaults.Controls.Add(ventil);
            groupdefaults.Controls.Add(pump);
            groupdefaults.Controls.Add(size);
            groupdefaults.Controls.Add(width);
            groupdefaults.Controls.Add(depth);
            groupdefaults.Controls.Add(Brand_Size);
            groupdefaults.Controls.Add(C_Size);
            groupdefaults.Controls.Add(R_Size);
            groupdefaults.Controls.Add(R_Height);
            groupdefaults.Controls.Add(RadWidth);
            groupdefaults.Controls.Add(RadHeight);
            groupdefaults.Controls.Add(RadDep);
            groupdefaults.Controls.Add(BAS51);
            groupdefaults.Controls.Add(BAS52);
            groupdefaults.Controls.Add(BAS54);
            groupdefaults.Controls.Add(BAS55);
            groupdefaults.Controls.Add(BAS56);
            groupdefaults.Controls.Add(SysColC1);
            groupdefaults.Controls.Add(SysColC2);
            groupdefaults.Controls.Add(SysColC3);
            groupdefaults.Controls.Add(SysColC4);
            groupdefaults.Controls.Add(SysColC5);
            groupdefaults.Controls.Add(SysColC6);
            groupdefaults.Controls.Add(SysColC7);
            groupdefaults.Controls.Add(SysColC8);
            groupdefaults.Controls.Add(SysColC9);
            groupdefaults.Controls.Add(SysColC10);
            groupdefaults.Location = new System.Drawing.Point(382, 312);
            groupdefaults.Name = "groupdefaults";
            groupdefaults.Size = new System.Drawing.Size(394, 100);
            groupdefaults.Visible = false;
            Preset_VVS_Direkt.Name = "Preset_VVS_Direkt";
            lagerfargsys.Name = "lagerfargsys";
            ventil.Name = "ventil";
            pump.Name = "pump";
            size.Name = "size";
            size.Tag = "number";
            width.Name = "width";
            width.Tag = "number";
            depth.Name = "depth";
            depth.Tag = "number";
            Brand_Size.Name = "Brand_Size";
            Brand_Size.Tag = "number";
            C_Size.Name = "C_Size";
            C_Size.Tag = "number";
            R_Size.Name = "R_Size";
            R_Size.Tag = "number";
            R_Height.Name = "R_Height";
            R_Height.Tag = "number";
            RadWidth.Name = "RadWidth";
            RadWidth.Tag = "number";
            RadHeight.Name = "RadHeight";
            RadHeight.Tag = "number";
            RadDep.Name = "RadDep";
            RadDep.Tag = "number";
            BAS51.Name = "BAS51";
            BAS52.Name = "BAS52";
            BAS54.Name = "BAS54";
            BAS55.Name = "BAS55";
            BAS56.Name = "BAS56";
            SysColC1.Name = "SysColC1";
            SysColC2.Name = "SysColC2";
            SysColC3.Name = "SysColC3";
            SysColC4.Name = "SysColC4";
            SysColC5.Name = "SysColC5";
            SysColC6.Name = "SysColC6";
            SysColC7.Name = "SysColC7";
            SysColC8.Name = "SysColC8";
            SysColC9.Name = "SysColC9";
            SysColC10.Name = "SysColC10";
            // 
            // tabPage5: the system buttons, the class tabs and, in their place, the line-type tab
            // 
            tabPage5.Controls.Add(groupBox3);
            tabPage5.Controls.Add(groupBox1);
            tabPage5.Controls.Add(klasstabControl);
            tabPage5.Controls.Add(tabControl1);
            tabPage5.Name = "tabPage5";
            tabPage5.Text = "System";
            // 
            // groupBox3: GetKeyFromklass and SetText read the class from these texts
            // 
            groupBox3.Controls.Add(btnAvlopp);
            groupBox3.Controls.Add(btnTappvattensystem);
            groupBox3.Controls.Add(btnSprinklerSystem);
            groupBox3.Controls.Add(btnGastryckluftSystem);
            groupBox3.Controls.Add(btnKylsystem);
            groupBox3.Controls.Add(btnVärmesystem);
            groupBox3.Controls.Add(btnVentilationSystem);
            groupBox3.Controls.Add(btnStyrsystem);
            groupBox3.Controls.Add(btnKNXSystem);
            groupBox3.Controls.Add(btnLinjetyper);
            groupBox3.Location = new System.Drawing.Point(6, 6);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(140, 332);
            groupBox3.Text = "System";
            btnAvlopp.Location = new System.Drawing.Point(10, 20);
            btnAvlopp.Name = "btnAvlopp";
            btnAvlopp.Size = new System.Drawing.Size(120, 25);
            btnAvlopp.Text = "Avlopp";
            btnAvlopp.Click += new EventHandler(btnAvlopp_Click);
            btnTappvattensystem.Location = new System.Drawing.Point(10, 50);
            btnTappvattensystem.Name = "btnTappvattensystem";
            btnTappvattensystem.Size = new System.Drawing.Size(120, 25);
            btnTappvattensystem.Text = "Tappvatten";
            btnTappvattensystem.Click += new EventHandler(btnTappvattensystem_Click);
            btnSprinklerSystem.Location = new System.Drawing.Point(10, 80);
            btnSprinklerSystem.Name = "btnSprinklerSystem";
            btnSprinklerSystem.Size = new System.Drawing.Size(120, 25);
            btnSprinklerSystem.Text = "Sprinkler";
            btnSprinklerSystem.Click += new EventHandler(btnSprinklerSystem_Click);
            btnGastryckluftSystem.Location = new System.Drawing.Point(10, 110);
            btnGastryckluftSystem.Name = "btnGastryckluftSystem";
            btnGastryckluftSystem.Size = new System.Drawing.Size(120, 25);
            btnGastryckluftSystem.Text = "Gas/Tryckluft";
            btnGastryckluftSystem.Click += new EventHandler(btnGastryckluftSystem_Click);
            btnKylsystem.Location = new System.Drawing.Point(10, 140);
            btnKylsystem.Name = "btnKylsystem";
            btnKylsystem.Size = new System.Drawing.Size(120, 25);
            btnKylsystem.Text = "Kyla";
            btnKylsystem.Click += new EventHandler(btnKylsystem_Click);
            btnVärmesystem.Location = new System.Drawing.Point(10, 170);
            btnVärmesystem.Name = "btnVärmesystem";
            btnVärmesystem.Size = new System.Drawing.Size(120, 25);
            btnVärmesystem.Text = "Värme";
            btnVärmesystem.Click += new EventHandler(btnVärmesystem_Click);
            btnVentilationSystem.Location = new System.Drawing.Point(10, 200);
            btnVentilationSystem.Name = "btnVentilationSystem";
            btnVentilationSystem.Size = new System.Drawing.Size(120, 25);
            btnVentilationSystem.Text = "Ventilation";
            btnVentilationSystem.Click += new EventHandler(btnVentilationSystem_Click);
            btnStyrsystem.Location = new System.Drawing.Point(10, 230);
            btnStyrsystem.Name = "btnStyrsystem";
            btnStyrsystem.Size = new System.Drawing.Size(120, 25);
            btnStyrsystem.Text = "Styr && Regler";
            btnStyrsystem.Click += new EventHandler(btnStyrsystem_Click);
            btnKNXSystem.Location = new System.Drawing.Point(10, 260);
            btnKNXSystem.Name = "btnKNXSystem";
            btnKNXSystem.Size = new System.Drawing.Size(120, 25);
            btnKNXSystem.Text = "KNX";
            btnKNXSystem.Click += new EventHandler(btnKNXSystem_Click);
            btnLinjetyper.Location = new System.Drawing.Point(10, 295);
            btnLinjetyper.Name = "btnLinjetyper";
            btnLinjetyper.Size = new System.Drawing.Size(120, 25);
            btnLinjetyper.Text = "Linjetyper";
            btnLinjetyper.Click += new EventHandler(btnLinjetyper_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnISO13567_1);
            groupBox1.Controls.Add(btnISO13567_2);
            groupBox1.Location = new System.Drawing.Point(6, 344);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(140, 84);
            groupBox1.Text = "Lagerstandard";
            btnISO13567_1.Location = new System.Drawing.Point(10, 20);
            btnISO13567_1.Name = "btnISO13567_1";
            btnISO13567_1.Size = new System.Drawing.Size(120, 25);
            btnISO13567_1.Text = "ISO 13567-1";
            btnISO13567_1.Click += new EventHandler(btnISO13567_1_Click);
            btnISO13567_2.Location = new System.Drawing.Point(10, 50);
            btnISO13567_2.Name = "btnISO13567_2";
            btnISO13567_2.Size = new System.Drawing.Size(120, 25);
            btnISO13567_2.Text = "ISO 13567-2";
            btnISO13567_2.Click += new EventHandler(btnISO13567_2_Click);
            // 
            // klasstabControl: page 0 holds the system panels (setvisible), pages 1..10 the class pages
            // 
            klasstabControl.Controls.Add(tabPage14);
            klasstabControl.Controls.Add(tabPage15);
            klasstabControl.Controls.Add(tabPage16);
            klasstabControl.Controls.Add(tabPage17);
            klasstabControl.Controls.Add(tabPage18);
            klasstabControl.Controls.Add(tabPage19);
            klasstabControl.Controls.Add(tabPage20);
            klasstabControl.Controls.Add(tabPage21);
            klasstabControl.Controls.Add(tabPage22);
            klasstabControl.Controls.Add(tabPage23);
            klasstabControl.Controls.Add(tabPage24);
            klasstabControl.Location = new System.Drawing.Point(152, 6);
            klasstabControl.Name = "klasstabControl";
            klasstabControl.SelectedIndex = 0;
            klasstabControl.Size = new System.Drawing.Size(624, 452);
            klasstabControl.SelectedIndexChanged += new EventHandler(klasstabControl_SelectedIndexChanged);
            tabPage14.Controls.Add(avlopp1);
            tabPage14.Controls.Add(tappvattensystem1);
            tabPage14.Controls.Add(sprinkler_System1);
            tabPage14.Controls.Add(gas_tryckluft_System1);
            tabPage14.Controls.Add(kylsystem1);
            tabPage14.Controls.Add(värmesystem1);
            tabPage14.Controls.Add(ventilation__System1);
            tabPage14.Controls.Add(styrsystem1);
            tabPage14.Controls.Add(knx1);
            tabPage14.Name = "tabPage14";
            tabPage14.Text = "Lager";
            avlopp1.Location = new System.Drawing.Point(6, 6);
            avlopp1.Name = "avlopp1";
            tappvattensystem1.Location = new System.Drawing.Point(6, 6);
            tappvattensystem1.Name = "tappvattensystem1";
            sprinkler_System1.Location = new System.Drawing.Point(6, 6);
            sprinkler_System1.Name = "sprinkler_System1";
            gas_tryckluft_System1.Location = new System.Drawing.Point(6, 6);
            gas_tryckluft_System1.Name = "gas_tryckluft_System1";
            kylsystem1.Location = new System.Drawing.Point(6, 6);
            kylsystem1.Name = "kylsystem1";
            värmesystem1.Location = new System.Drawing.Point(6, 6);
            värmesystem1.Name = "värmesystem1";
            ventilation__System1.Location = new System.Drawing.Point(6, 6);
            ventilation__System1.Name = "ventilation__System1";
            styrsystem1.Location = new System.Drawing.Point(6, 6);
            styrsystem1.Name = "styrsystem1";
            knx1.Location = new System.Drawing.Point(6, 6);
            knx1.Name = "knx1";
            tabPage15.Controls.Add(systemSettings1);
            tabPage15.Name = "tabPage15";
            tabPage15.Text = "1";
            systemSettings1.Location = new System.Drawing.Point(6, 6);
            systemSettings1.Name = "systemSettings1";
            tabPage16.Controls.Add(systemSettings2);
            tabPage16.Name = "tabPage16";
            tabPage16.Text = "2";
            systemSettings2.Location = new System.Drawing.Point(6, 6);
            systemSettings2.Name = "systemSettings2";
            tabPage17.Controls.Add(systemSettings3);
            tabPage17.Name = "tabPage17";
            tabPage17.Text = "3";
            systemSettings3.Location = new System.Drawing.Point(6, 6);
            systemSettings3.Name = "systemSettings3";
            tabPage18.Controls.Add(systemSettings4);
            tabPage18.Name = "tabPage18";
            tabPage18.Text = "4";
            systemSettings4.Location = new System.Drawing.Point(6, 6);
            systemSettings4.Name = "systemSettings4";
            tabPage19.Controls.Add(systemSettings5);
            tabPage19.Name = "tabPage19";
            tabPage19.Text = "5";
            systemSettings5.Location = new System.Drawing.Point(6, 6);
            systemSettings5.Name = "systemSettings5";
            tabPage20.Controls.Add(systemSettings6);
            tabPage20.Name = "tabPage20";
            tabPage20.Text = "6";
            systemSettings6.Location = new System.Drawing.Point(6, 6);
            systemSettings6.Name = "systemSettings6";
            tabPage21.Controls.Add(systemSettings7);
            tabPage21.Name = "tabPage21";
            tabPage21.Text = "7";
            systemSettings7.Location = new System.Drawing.Point(6, 6);
            systemSettings7.Name = "systemSettings7";
            tabPage22.Controls.Add(systemSettings8);
            tabPage22.Name = "tabPage22";
            tabPage22.Text = "8";
            systemSettings8.Location = new System.Drawing.Point(6, 6);
            systemSettings8.Name = "systemSettings8";
            tabPage23.Controls.Add(systemSettings9);
            tabPage23.Name = "tabPage23";
            tabPage23.Text = "9";
            systemSettings9.Location = new System.Drawing.Point(6, 6);
            systemSettings9.Name = "systemSettings9";
            tabPage24.Controls.Add(systemSettings10);
            tabPage24.Name = "tabPage24";
            tabPage24.Text = "10";
            systemSettings10.Location = new System.Drawing.Point(6, 6);
            systemSettings10.Name = "systemSettings10";
            // 
            // tabControl1: shown instead of klasstabControl by btnLinjetyper
            // 
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Location = new System.Drawing.Point(152, 6);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(624, 452);
            tabControl1.Visible = false;
            tabPage3.Controls.Add(groupBoxLinetype1);
            tabPage3.Name = "tabPage3";
            tabPage3.Text = "Linjetyper";
            groupBoxLinetype1.Controls.Add(label12);
            groupBoxLinetype1.Controls.Add(HDLT16);
            groupBoxLinetype1.Controls.Add(label28);
            groupBoxLinetype1.Controls.Add(HDLT_BCH);
            groupBoxLinetype1.Controls.Add(label30);
            groupBoxLinetype1.Controls.Add(HDLT_ACH);
            groupBoxLinetype1.Controls.Add(label31);
            groupBoxLinetype1.Controls.Add(HDLT_BCV);
            groupBoxLinetype1.Controls.Add(label33);
            groupBoxLinetype1.Controls.Add(HDLT_ACV);
            groupBoxLinetype1.Location = new System.Drawing.Point(6, 6);
            groupBoxLinetype1.Name = "groupBoxLinetype1";
            groupBoxLinetype1.Size = new System.Drawing.Size(600, 170);
            groupBoxLinetype1.Text = "Linjetyper";
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(10, 22);
            label12.Name = "label12";
            label12.Text = "Linjetyp för rör";
            HDLT16.Location = new System.Drawing.Point(380, 19);
            HDLT16.Name = "HDLT16";
            HDLT16.Size = new System.Drawing.Size(200, 21);
            HDLT16.Tag = "linetype";
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(10, 50);
            label28.Name = "label28";
            label28.Text = "Linjetyp under bjälklag, horisontell";
            HDLT_BCH.Location = new System.Drawing.Point(380, 47);
            HDLT_BCH.Name = "HDLT_BCH";
            HDLT_BCH.Size = new System.Drawing.Size(200, 21);
            HDLT_BCH.Tag = "linetype";
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(10, 78);
            label30.Name = "label30";
            label30.Text = "Linjetyp över bjälklag, horisontell";
            HDLT_ACH.Location = new System.Drawing.Point(380, 75);
            HDLT_ACH.Name = "HDLT_ACH";
            HDLT_ACH.Size = new System.Drawing.Size(200, 21);
            HDLT_ACH.Tag = "linetype";
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(10, 106);
            label31.Name = "label31";
            label31.Text = "Linjetyp under bjälklag, vertikal";
            HDLT_BCV.Location = new System.Drawing.Point(380, 103);
            HDLT_BCV.Name = "HDLT_BCV";
            HDLT_BCV.Size = new System.Drawing.Size(200, 21);
            HDLT_BCV.Tag = "linetype";
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(10, 134);
            label33.Name = "label33";
            label33.Text = "Linjetyp över bjälklag, vertikal";
            HDLT_ACV.Location = new System.Drawing.Point(380, 131);
            HDLT_ACV.Name = "HDLT_ACV";
            HDLT_ACV.Size = new System.Drawing.Size(200, 21);
            HDLT_ACV.Tag = "linetype";
            // 
            // tabPage4: licence and system requirements (frmMain_Load, frmMain_Activated)
            // 
            tabPage4.Controls.Add(pictureBox1);
            tabPage4.Controls.Add(richTextBox1);
            tabPage4.Name = "tabPage4";
            tabPage4.Text = "Licens";
            pictureBox1.Location = new System.Drawing.Point(6, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(100, 100);
            pictureBox1.TabStop = false;
            richTextBox1.Location = new System.Drawing.Point(112, 6);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.Size = new System.Drawing.Size(664, 450);
            // 
            // buttons
            // 
            btnImport.Location = new System.Drawing.Point(12, 510);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(85, 25);
            btnImport.Text = "Importera";
            btnImport.Click += new EventHandler(btnImport_Click);
            btnSave.Location = new System.Drawing.Point(103, 510);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(85, 25);
            btnSave.Text = "Exportera";
            btnSave.Click += new EventHandler(btnSave_Click);
            btnReset.Location = new System.Drawing.Point(194, 510);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(85, 25);
            btnReset.Text = "Återställ";
            btnReset.Click += new EventHandler(btnReset_Click);
            btnCallToolBar.Location = new System.Drawing.Point(285, 510);
            btnCallToolBar.Name = "btnCallToolBar";
            btnCallToolBar.Size = new System.Drawing.Size(85, 25);
            btnCallToolBar.Text = "Verktygsfält";
            btnCallToolBar.Click += new EventHandler(btnCallToolBar_Click);
            btnhelp.Location = new System.Drawing.Point(535, 510);
            btnhelp.Name = "btnhelp";
            btnhelp.Size = new System.Drawing.Size(85, 25);
            btnhelp.Text = "Hjälp";
            btnhelp.Click += new EventHandler(btnhelp_Click);
            btnok.Location = new System.Drawing.Point(626, 510);
            btnok.Name = "btnok";
            btnok.Size = new System.Drawing.Size(85, 25);
            btnok.Text = "OK";
            btnok.Click += new EventHandler(btnok_Click);
            btncancel.Location = new System.Drawing.Point(717, 510);
            btncancel.Name = "btncancel";
            btncancel.Size = new System.Drawing.Size(85, 25);
            btncancel.Text = "Avbryt";
            btncancel.Click += new EventHandler(btncancel_Click);
            // 
            // frmMain: SetFocus climbs the parents up to this name
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btncancel;
            ClientSize = new System.Drawing.Size(814, 547);
            Controls.Add(tabvvsdirekt);
            Controls.Add(btnImport);
            Controls.Add(btnSave);
            Controls.Add(btnReset);
            Controls.Add(btnCallToolBar);
            Controls.Add(btnhelp);
            Controls.Add(btnok);
            Controls.Add(btncancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "IxdeRo VVS LT";
            Activated += new EventHandler(frmMain_Activated);
            Load += new EventHandler(frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);

        }

        #endregion

    }
}
