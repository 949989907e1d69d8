namespace VVSDirectUI
{
    partial class SystemSettings
    {
        /// <summary> 
        /// Variable som används för en designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Rensa alla resurser som används.
        /// </summary>
        /// <param name="disposing">sant om hanterade resurser ska tas bort; annars falskt.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponent Designer-genererad kod

        /// <summary> 
        /// Krävs av Komponent Designer-stöd - ändra inte
        /// innehållet i denna metod med kodredigeraren.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxbrand = new System.Windows.Forms.GroupBox();
            this.LayColD = new VVSDirectUI.AcColorComboBox();
            this.lblLayColD = new System.Windows.Forms.Label();
            this.LayDetD = new VVSDirectUI.AcColorComboBox();
            this.lblLayDetD = new System.Windows.Forms.Label();
            this.SysName = new System.Windows.Forms.TextBox();
            this.SysLTR = new System.Windows.Forms.ComboBox();
            this.SysLTW = new System.Windows.Forms.ComboBox();
            this.SysLT = new System.Windows.Forms.ComboBox();
            this.LayLT = new System.Windows.Forms.ComboBox();
            this.SysColC = new VVSDirectUI.AcColorComboBox();
            this.SysCol = new VVSDirectUI.AcColorComboBox();
            this.lblSysLTR = new System.Windows.Forms.Label();
            this.LayCol = new VVSDirectUI.AcColorComboBox();
            this.lblSysLTW = new System.Windows.Forms.Label();
            this.lblCenterLine = new System.Windows.Forms.Label();
            this.lblSysLT = new System.Windows.Forms.Label();
            this.lblLayLT = new System.Windows.Forms.Label();
            this.lbllinecolor15 = new System.Windows.Forms.Label();
            this.lblstock15 = new System.Windows.Forms.Label();
            this.lblname15 = new System.Windows.Forms.Label();
            this.groupBoxbrand.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxbrand
            // 
            this.groupBoxbrand.Controls.Add(this.LayColD);
            this.groupBoxbrand.Controls.Add(this.lblLayColD);
            this.groupBoxbrand.Controls.Add(this.LayDetD);
            this.groupBoxbrand.Controls.Add(this.lblLayDetD);
            this.groupBoxbrand.Controls.Add(this.SysName);
            this.groupBoxbrand.Controls.Add(this.SysLTR);
            this.groupBoxbrand.Controls.Add(this.SysLTW);
            this.groupBoxbrand.Controls.Add(this.SysLT);
            this.groupBoxbrand.Controls.Add(this.LayLT);
            this.groupBoxbrand.Controls.Add(this.SysColC);
            this.groupBoxbrand.Controls.Add(this.SysCol);
            this.groupBoxbrand.Controls.Add(this.lblSysLTR);
            this.groupBoxbrand.Controls.Add(this.LayCol);
            this.groupBoxbrand.Controls.Add(this.lblSysLTW);
            this.groupBoxbrand.Controls.Add(this.lblCenterLine);
            this.groupBoxbrand.Controls.Add(this.lblSysLT);
            this.groupBoxbrand.Controls.Add(this.lblLayLT);
            this.groupBoxbrand.Controls.Add(this.lbllinecolor15);
            this.groupBoxbrand.Controls.Add(this.lblstock15);
            this.groupBoxbrand.Controls.Add(this.lblname15);
            this.groupBoxbrand.Location = new System.Drawing.Point(3, 3);
            this.groupBoxbrand.Name = "groupBoxbrand";
            this.groupBoxbrand.Size = new System.Drawing.Size(455, 293);
            this.groupBoxbrand.TabIndex = 0;
            this.groupBoxbrand.TabStop = false;
            // 
            // LayColD
            // 
            this.LayColD.ColorIndex = ((short)(0));
            this.LayColD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LayColD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LayColD.FormattingEnabled = true;
            this.LayColD.Location = new System.Drawing.Point(328, 262);
            this.LayColD.Name = "LayColD";
            this.LayColD.Size = new System.Drawing.Size(121, 21);
            this.LayColD.TabIndex = 10;
            // 
            // lblLayColD
            // 
            this.lblLayColD.AutoSize = true;
            this.lblLayColD.Location = new System.Drawing.Point(16, 265);
            this.lblLayColD.Name = "lblLayColD";
            this.lblLayColD.Size = new System.Drawing.Size(135, 13);
            this.lblLayColD.TabIndex = 18;
            this.lblLayColD.Text = "Avloppsystem 1 - Lagerfärg";
            // 
            // LayDetD
            // 
            this.LayDetD.ColorIndex = ((short)(0));
            this.LayDetD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LayDetD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LayDetD.FormattingEnabled = true;
            this.LayDetD.Location = new System.Drawing.Point(328, 235);
            this.LayDetD.Name = "LayDetD";
            this.LayDetD.Size = new System.Drawing.Size(121, 21);
            this.LayDetD.TabIndex = 9;
            this.LayDetD.Tag = "";
            // 
            // lblLayDetD
            // 
            this.lblLayDetD.AutoSize = true;
            this.lblLayDetD.Location = new System.Drawing.Point(16, 238);
            this.lblLayDetD.Name = "lblLayDetD";
            this.lblLayDetD.Size = new System.Drawing.Size(135, 13);
            this.lblLayDetD.TabIndex = 16;
            this.lblLayDetD.Text = "Avloppsystem 1 - Lagerfärg";
            // 
            // SysName
            // 
            this.SysName.Location = new System.Drawing.Point(328, 20);
            this.SysName.Name = "SysName";
            this.SysName.Size = new System.Drawing.Size(121, 20);
            this.SysName.TabIndex = 1;
            this.SysName.Tag = "name";
            // 
            // SysLTR
            // 
            this.SysLTR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysLTR.FormattingEnabled = true;
            this.SysLTR.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "Dashed_4",
            "Dashed_KB",
            "CADVENT_ABOVE_FLOOR",
            "CADVENT_BELOW_FLOOR",
            "CADVENT_CENTERLINE",
            "CADVENT_CONTINUOUS",
            "CADVENT_HIDDEN",
            "CADVENT_INSULATION",
            "CADVENT_LINING",
            "ACAD_ISO02W100",
            "ACAD_ISO03W100",
            "ACAD_ISO04W100",
            "ACAD_ISO05W100",
            "ACAD_ISO06W100",
            "ACAD_ISO07W100",
            "ACAD_ISO08W100",
            "ACAD_ISO09W100",
            "ACAD_ISO10W100",
            "ACAD_ISO11W100",
            "ACAD_ISO12W100",
            "ACAD_ISO13W100",
            "ACAD_ISO14W100",
            "ACAD_ISO15W100",
            "BATTING",
            "BORDER",
            "BORDER2",
            "BORDERX2",
            "CENTER",
            "CENTER2",
            "CENTERX2",
            "DASHDOT",
            "DASHDOT2",
            "DASHDOTX2",
            "DASHED",
            "DASHED2",
            "DASHEDX2",
            "DIVIDE",
            "DIVIDE2",
            "DIVIDEX2",
            "DOT",
            "DOT2",
            "DOTX2",
            "FENCELINE1",
            "FENCELINE2",
            "GAS_LINE",
            "HIDDEN",
            "HIDDEN2",
            "HIDDENX2",
            "HOT_WATER_SUPPLY",
            "PHANTOM",
            "PHANTOM2",
            "PHANTOMX2",
            "TRACKS",
            "ZIGZAG",
            "POINTHS_DASHED",
            "POINTHS_KV",
            "POINTHS_SPV",
            "POINTHS_TRI",
            "POINTHP_VVS6",
            "POINTHP_2V-CENT",
            "POINTHP_2V-DOUBLEDOT",
            "POINTHP_2V-DASH",
            "POINTV_DASHED",
            "POINTV_CENTERLINE",
            "POINTV_DOUBLEDOT2",
            "POINTV_DASHDOT",
            "POINTHP_2V-CONTINUOUS",
            "POINTHP_V-OLJE",
            "POINTHP_V-TRI",
            "POINTV_2V-DASH",
            "POINTV_DOUBLEDOT",
            "POINTV_V-DOUBLEDOT",
            "POINTHP_VVS4",
            "POINTHP_VVS5",
            "HD-ACH-1",
            "HD-ACH-2",
            "HD-ACV-1",
            "HD-ACV-2",
            "HD-BCH-1",
            "HD-BCH-2",
            "HD-CENTER",
            "HD-CONT",
            "HD-DDD-1",
            "HD-DDD-2",
            "HD-DDDD-1",
            "HD-DDDD-2",
            "HD-DDTD-1",
            "HD-DDTD-2",
            "HD-TD-1",
            "HD-TD-2",
            "VVS1",
            "VVS2",
            "VVS3",
            "VVS4",
            "VVS5",
            "VVS6",
            "VVS7",
            "VVS8",
            "CADVENT_ABOVE_CUT",
            "POINTHP_V-G",
            "POINTHP_VVS2",
            "POINTHP_VVS3",
            "POINTHP_VVS7",
            "POINTHP_VVS8",
            "POINTV_V-CENT",
            "DASHDOT1",
            "DASHDOT3",
            "DASHDOT4",
            "DASHED_2",
            "DASHED_3",
            "DASHED_4",
            "DASHED_1",
            "Demolish Line1",
            "BD-E",
            "BD-EI",
            "BD-EW",
            "BD-R",
            "BD-RE",
            "BD-REI",
            "BD-E120",
            "BD-E15",
            "BD-E180",
            "BD-E240",
            "BD-E30",
            "BD-E360",
            "BD-E45",
            "BD-E60",
            "BD-E90",
            "BD-EI120",
            "BD-EI15",
            "BD-EI180",
            "BD-EI240",
            "BD-EI30",
            "BD-EI360",
            "BD-EI45",
            "BD-EI60",
            "BD-EI90",
            "BD-EW120",
            "BD-EW15",
            "BD-EW180",
            "BD-EW240",
            "BD-EW30",
            "BD-EW360",
            "BD-EW45",
            "BD-EW60",
            "BD-EW90",
            "BD-R120",
            "BD-R15",
            "BD-R180",
            "BD-R240",
            "BD-R30",
            "BD-R360",
            "BD-R45",
            "BD-R60",
            "BD-R90",
            "BD-RE120",
            "BD-RE15",
            "BD-RE180",
            "BD-RE240",
            "BD-RE30",
            "BD-RE360",
            "BD-RE45",
            "BD-RE60",
            "BD-RE90",
            "BD-REI120",
            "BD-REI15",
            "BD-REI180",
            "BD-REI240",
            "BD-REI30",
            "BD-REI360",
            "BD-REI45",
            "BD-REI60",
            "BD-REI90"});
            this.SysLTR.Location = new System.Drawing.Point(328, 208);
            this.SysLTR.Name = "SysLTR";
            this.SysLTR.Size = new System.Drawing.Size(121, 21);
            this.SysLTR.TabIndex = 8;
            this.SysLTR.Tag = "linetype";
            // 
            // SysLTW
            // 
            this.SysLTW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysLTW.FormattingEnabled = true;
            this.SysLTW.Items.AddRange(new object[] {
            "0.00",
            "0.05",
            "0.15",
            "0.20",
            "0.25",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70"});
            this.SysLTW.Location = new System.Drawing.Point(328, 181);
            this.SysLTW.Name = "SysLTW";
            this.SysLTW.Size = new System.Drawing.Size(121, 21);
            this.SysLTW.TabIndex = 7;
            this.SysLTW.Tag = "number";
            // 
            // SysLT
            // 
            this.SysLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysLT.FormattingEnabled = true;
            this.SysLT.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "CADVENT_ABOVE_FLOOR",
            "CADVENT_BELOW_FLOOR",
            "CADVENT_CENTERLINE",
            "CADVENT_CONTINUOUS",
            "CADVENT_HIDDEN",
            "CADVENT_INSULATION",
            "CADVENT_LINING",
            "ACAD_ISO02W100",
            "ACAD_ISO03W100",
            "ACAD_ISO04W100",
            "ACAD_ISO05W100",
            "ACAD_ISO06W100",
            "ACAD_ISO07W100",
            "ACAD_ISO08W100",
            "ACAD_ISO09W100",
            "ACAD_ISO10W100",
            "ACAD_ISO11W100",
            "ACAD_ISO12W100",
            "ACAD_ISO13W100",
            "ACAD_ISO14W100",
            "ACAD_ISO15W100",
            "BATTING",
            "BORDER",
            "BORDER2",
            "BORDERX2",
            "CENTER",
            "CENTER2",
            "CENTERX2",
            "DASHDOT",
            "DASHDOT2",
            "DASHDOTX2",
            "DASHED",
            "DASHED2",
            "DASHEDX2",
            "DIVIDE",
            "DIVIDE2",
            "DIVIDEX2",
            "DOT",
            "DOT2",
            "DOTX2",
            "FENCELINE1",
            "FENCELINE2",
            "GAS_LINE",
            "HIDDEN",
            "HIDDEN2",
            "HIDDENX2",
            "HOT_WATER_SUPPLY",
            "PHANTOM",
            "PHANTOM2",
            "PHANTOMX2",
            "TRACKS",
            "ZIGZAG",
            "POINTHS_DASHED",
            "POINTHS_KV",
            "POINTHS_SPV",
            "POINTHS_TRI",
            "POINTHP_VVS6",
            "POINTHP_2V-CENT",
            "POINTHP_2V-DOUBLEDOT",
            "POINTHP_2V-DASH",
            "POINTV_DASHED",
            "POINTV_CENTERLINE",
            "POINTV_DOUBLEDOT2",
            "POINTV_DASHDOT",
            "POINTHP_2V-CONTINUOUS",
            "POINTHP_V-OLJE",
            "POINTHP_V-TRI",
            "POINTV_2V-DASH",
            "POINTV_DOUBLEDOT",
            "POINTV_V-DOUBLEDOT",
            "POINTHP_VVS4",
            "POINTHP_VVS5",
            "HD-ACH-1",
            "HD-ACH-2",
            "HD-ACV-1",
            "HD-ACV-2",
            "HD-BCH-1",
            "HD-BCH-2",
            "HD-CENTER",
            "HD-CONT",
            "HD-DDD-1",
            "HD-DDD-2",
            "HD-DDDD-1",
            "HD-DDDD-2",
            "HD-DDTD-1",
            "HD-DDTD-2",
            "HD-TD-1",
            "HD-TD-2",
            "VVS1",
            "VVS2",
            "VVS3",
            "VVS4",
            "VVS5",
            "VVS6",
            "VVS7",
            "VVS8",
            "CADVENT_ABOVE_CUT",
            "POINTHP_V-G",
            "POINTHP_VVS2",
            "POINTHP_VVS3",
            "POINTHP_VVS7",
            "POINTHP_VVS8",
            "POINTV_V-CENT",
            "DASHDOT1",
            "DASHDOT3",
            "DASHDOT4",
            "DASHED_2",
            "DASHED_3",
            "DASHED_4",
            "DASHED_1",
            "Demolish Line1",
            "BD-E",
            "BD-EI",
            "BD-EW",
            "BD-R",
            "BD-RE",
            "BD-REI",
            "BD-E120",
            "BD-E15",
            "BD-E180",
            "BD-E240",
            "BD-E30",
            "BD-E360",
            "BD-E45",
            "BD-E60",
            "BD-E90",
            "BD-EI120",
            "BD-EI15",
            "BD-EI180",
            "BD-EI240",
            "BD-EI30",
            "BD-EI360",
            "BD-EI45",
            "BD-EI60",
            "BD-EI90",
            "BD-EW120",
            "BD-EW15",
            "BD-EW180",
            "BD-EW240",
            "BD-EW30",
            "BD-EW360",
            "BD-EW45",
            "BD-EW60",
            "BD-EW90",
            "BD-R120",
            "BD-R15",
            "BD-R180",
            "BD-R240",
            "BD-R30",
            "BD-R360",
            "BD-R45",
            "BD-R60",
            "BD-R90",
            "BD-RE120",
            "BD-RE15",
            "BD-RE180",
            "BD-RE240",
            "BD-RE30",
            "BD-RE360",
            "BD-RE45",
            "BD-RE60",
            "BD-RE90",
            "BD-REI120",
            "BD-REI15",
            "BD-REI180",
            "BD-REI240",
            "BD-REI30",
            "BD-REI360",
            "BD-REI45",
            "BD-REI60",
            "BD-REI90"});
            this.SysLT.Location = new System.Drawing.Point(328, 154);
            this.SysLT.Name = "SysLT";
            this.SysLT.Size = new System.Drawing.Size(121, 21);
            this.SysLT.TabIndex = 6;
            this.SysLT.Tag = "linetype";
            // 
            // LayLT
            // 
            this.LayLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LayLT.FormattingEnabled = true;
            this.LayLT.Items.AddRange(new object[] {
            "ByLayer",
            "ByBlock",
            "Continuous",
            "CADVENT_ABOVE_FLOOR",
            "CADVENT_BELOW_FLOOR",
            "CADVENT_CENTERLINE",
            "CADVENT_CONTINUOUS",
            "CADVENT_HIDDEN",
            "CADVENT_INSULATION",
            "CADVENT_LINING",
            "ACAD_ISO02W100",
            "ACAD_ISO03W100",
            "ACAD_ISO04W100",
            "ACAD_ISO05W100",
            "ACAD_ISO06W100",
            "ACAD_ISO07W100",
            "ACAD_ISO08W100",
            "ACAD_ISO09W100",
            "ACAD_ISO10W100",
            "ACAD_ISO11W100",
            "ACAD_ISO12W100",
            "ACAD_ISO13W100",
            "ACAD_ISO14W100",
            "ACAD_ISO15W100",
            "BATTING",
            "BORDER",
            "BORDER2",
            "BORDERX2",
            "CENTER",
            "CENTER2",
            "CENTERX2",
            "DASHDOT",
            "DASHDOT2",
            "DASHDOTX2",
            "DASHED",
            "DASHED2",
            "DASHEDX2",
            "DIVIDE",
            "DIVIDE2",
            "DIVIDEX2",
            "DOT",
            "DOT2",
            "DOTX2",
            "FENCELINE1",
            "FENCELINE2",
            "GAS_LINE",
            "HIDDEN",
            "HIDDEN2",
            "HIDDENX2",
            "HOT_WATER_SUPPLY",
            "PHANTOM",
            "PHANTOM2",
            "PHANTOMX2",
            "TRACKS",
            "ZIGZAG",
            "POINTHS_DASHED",
            "POINTHS_KV",
            "POINTHS_SPV",
            "POINTHS_TRI",
            "POINTHP_VVS6",
            "POINTHP_2V-CENT",
            "POINTHP_2V-DOUBLEDOT",
            "POINTHP_2V-DASH",
            "POINTV_DASHED",
            "POINTV_CENTERLINE",
            "POINTV_DOUBLEDOT2",
            "POINTV_DASHDOT",
            "POINTHP_2V-CONTINUOUS",
            "POINTHP_V-OLJE",
            "POINTHP_V-TRI",
            "POINTV_2V-DASH",
            "POINTV_DOUBLEDOT",
            "POINTV_V-DOUBLEDOT",
            "POINTHP_VVS4",
            "POINTHP_VVS5",
            "HD-ACH-1",
            "HD-ACH-2",
            "HD-ACV-1",
            "HD-ACV-2",
            "HD-BCH-1",
            "HD-BCH-2",
            "HD-CENTER",
            "HD-CONT",
            "HD-DDD-1",
            "HD-DDD-2",
            "HD-DDDD-1",
            "HD-DDDD-2",
            "HD-DDTD-1",
            "HD-DDTD-2",
            "HD-TD-1",
            "HD-TD-2",
            "VVS1",
            "VVS2",
            "VVS3",
            "VVS4",
            "VVS5",
            "VVS6",
            "VVS7",
            "VVS8",
            "CADVENT_ABOVE_CUT",
            "POINTHP_V-G",
            "POINTHP_VVS2",
            "POINTHP_VVS3",
            "POINTHP_VVS7",
            "POINTHP_VVS8",
            "POINTV_V-CENT",
            "DASHDOT1",
            "DASHDOT3",
            "DASHDOT4",
            "DASHED_2",
            "DASHED_3",
            "DASHED_4",
            "DASHED_1",
            "Demolish Line1",
            "BD-E",
            "BD-EI",
            "BD-EW",
            "BD-R",
            "BD-RE",
            "BD-REI",
            "BD-E120",
            "BD-E15",
            "BD-E180",
            "BD-E240",
            "BD-E30",
            "BD-E360",
            "BD-E45",
            "BD-E60",
            "BD-E90",
            "BD-EI120",
            "BD-EI15",
            "BD-EI180",
            "BD-EI240",
            "BD-EI30",
            "BD-EI360",
            "BD-EI45",
            "BD-EI60",
            "BD-EI90",
            "BD-EW120",
            "BD-EW15",
            "BD-EW180",
            "BD-EW240",
            "BD-EW30",
            "BD-EW360",
            "BD-EW45",
            "BD-EW60",
            "BD-EW90",
            "BD-R120",
            "BD-R15",
            "BD-R180",
            "BD-R240",
            "BD-R30",
            "BD-R360",
            "BD-R45",
            "BD-R60",
            "BD-R90",
            "BD-RE120",
            "BD-RE15",
            "BD-RE180",
            "BD-RE240",
            "BD-RE30",
            "BD-RE360",
            "BD-RE45",
            "BD-RE60",
            "BD-RE90",
            "BD-REI120",
            "BD-REI15",
            "BD-REI180",
            "BD-REI240",
            "BD-REI30",
            "BD-REI360",
            "BD-REI45",
            "BD-REI60",
            "BD-REI90"});
            this.LayLT.Location = new System.Drawing.Point(328, 127);
            this.LayLT.Name = "LayLT";
            this.LayLT.Size = new System.Drawing.Size(121, 21);
            this.LayLT.TabIndex = 5;
            this.LayLT.Tag = "linetype";
            // 
            // SysColC
            // 
            this.SysColC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysColC.ColorIndex = ((short)(0));
            this.SysColC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.SysColC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SysColC.FormattingEnabled = true;
            this.SysColC.Location = new System.Drawing.Point(328, 100);
            this.SysColC.Name = "SysColC";
            this.SysColC.Size = new System.Drawing.Size(121, 21);
            this.SysColC.TabIndex = 4;
            // 
            // SysCol
            // 
            this.SysCol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SysCol.ColorIndex = ((short)(0));
            this.SysCol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.SysCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SysCol.FormattingEnabled = true;
            this.SysCol.Location = new System.Drawing.Point(328, 73);
            this.SysCol.Name = "SysCol";
            this.SysCol.Size = new System.Drawing.Size(121, 21);
            this.SysCol.TabIndex = 3;
            // 
            // lblSysLTR
            // 
            this.lblSysLTR.AutoSize = true;
            this.lblSysLTR.Location = new System.Drawing.Point(16, 212);
            this.lblSysLTR.Name = "lblSysLTR";
            this.lblSysLTR.Size = new System.Drawing.Size(151, 13);
            this.lblSysLTR.TabIndex = 0;
            this.lblSysLTR.Text = "Avloppsystem 1 - Rörets bredd";
            // 
            // LayCol
            // 
            this.LayCol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LayCol.ColorIndex = ((short)(0));
            this.LayCol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LayCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LayCol.FormattingEnabled = true;
            this.LayCol.Location = new System.Drawing.Point(328, 46);
            this.LayCol.Name = "LayCol";
            this.LayCol.Size = new System.Drawing.Size(121, 21);
            this.LayCol.TabIndex = 2;
            // 
            // lblSysLTW
            // 
            this.lblSysLTW.AutoSize = true;
            this.lblSysLTW.Location = new System.Drawing.Point(16, 185);
            this.lblSysLTW.Name = "lblSysLTW";
            this.lblSysLTW.Size = new System.Drawing.Size(151, 13);
            this.lblSysLTW.TabIndex = 0;
            this.lblSysLTW.Text = "Avloppsystem 1 - Rörets bredd";
            // 
            // lblCenterLine
            // 
            this.lblCenterLine.AutoSize = true;
            this.lblCenterLine.Location = new System.Drawing.Point(16, 104);
            this.lblCenterLine.Name = "lblCenterLine";
            this.lblCenterLine.Size = new System.Drawing.Size(166, 13);
            this.lblCenterLine.TabIndex = 0;
            this.lblCenterLine.Text = "Avloppsystem 1 - Lagerets linjetyp";
            // 
            // lblSysLT
            // 
            this.lblSysLT.AutoSize = true;
            this.lblSysLT.Location = new System.Drawing.Point(16, 158);
            this.lblSysLT.Name = "lblSysLT";
            this.lblSysLT.Size = new System.Drawing.Size(156, 13);
            this.lblSysLT.TabIndex = 0;
            this.lblSysLT.Text = "Avloppsystem 1 - Rörets linjetyp";
            // 
            // lblLayLT
            // 
            this.lblLayLT.AutoSize = true;
            this.lblLayLT.Location = new System.Drawing.Point(16, 131);
            this.lblLayLT.Name = "lblLayLT";
            this.lblLayLT.Size = new System.Drawing.Size(166, 13);
            this.lblLayLT.TabIndex = 0;
            this.lblLayLT.Text = "Avloppsystem 1 - Lagerets linjetyp";
            // 
            // lbllinecolor15
            // 
            this.lbllinecolor15.AutoSize = true;
            this.lbllinecolor15.Location = new System.Drawing.Point(16, 77);
            this.lbllinecolor15.Name = "lbllinecolor15";
            this.lbllinecolor15.Size = new System.Drawing.Size(125, 13);
            this.lbllinecolor15.TabIndex = 0;
            this.lbllinecolor15.Text = "Avloppsystem 1 - Rörfärg";
            // 
            // lblstock15
            // 
            this.lblstock15.AutoSize = true;
            this.lblstock15.Location = new System.Drawing.Point(16, 50);
            this.lblstock15.Name = "lblstock15";
            this.lblstock15.Size = new System.Drawing.Size(135, 13);
            this.lblstock15.TabIndex = 0;
            this.lblstock15.Text = "Avloppsystem 1 - Lagerfärg";
            // 
            // lblname15
            // 
            this.lblname15.AutoSize = true;
            this.lblname15.Location = new System.Drawing.Point(16, 23);
            this.lblname15.Name = "lblname15";
            this.lblname15.Size = new System.Drawing.Size(118, 13);
            this.lblname15.TabIndex = 0;
            this.lblname15.Text = "Avloppsystem 1 - Namn";
            // 
            // SystemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBoxbrand);
            this.Name = "SystemSettings";
            this.Size = new System.Drawing.Size(467, 303);
            this.groupBoxbrand.ResumeLayout(false);
            this.groupBoxbrand.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.GroupBox groupBoxbrand;
        public VVSDirectUI.AcColorComboBox LayColD;
        public System.Windows.Forms.Label lblLayColD;
        public VVSDirectUI.AcColorComboBox LayDetD;
        public System.Windows.Forms.Label lblLayDetD;
        public System.Windows.Forms.TextBox SysName;
        public System.Windows.Forms.ComboBox SysLTR;
        public System.Windows.Forms.ComboBox SysLTW;
        public System.Windows.Forms.ComboBox SysLT;
        public System.Windows.Forms.ComboBox LayLT;
        public VVSDirectUI.AcColorComboBox SysCol;
        public System.Windows.Forms.Label lblSysLTR;
        public VVSDirectUI.AcColorComboBox LayCol;
        public System.Windows.Forms.Label lblSysLTW;
        public System.Windows.Forms.Label lblCenterLine;
        public System.Windows.Forms.Label lblSysLT;
        public System.Windows.Forms.Label lblLayLT;
        public System.Windows.Forms.Label lbllinecolor15;
        public System.Windows.Forms.Label lblstock15;
        public System.Windows.Forms.Label lblname15;
        public VVSDirectUI.AcColorComboBox SysColC;
    }
}
