/*
 * Builds two settings panels and a static error reporter. Each panel is a single group box of
 * labelled text boxes, each tagged "layer" and named after a category code. The panels hold no
 * logic beyond building their controls, so the entered layer names live in the text boxes
 * themselves. LogBL makes sure a log folder exists and creates its logger once. It then sends
 * custom exceptions to the logger and shows any other exception's time, message and stack trace in
 * a message box.
 */
using System;
using System.ComponentModel;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace VVSDirectUI
{
	/// <summary>
	/// Tab order runs 1 to 15 from the top box to the bottom one, matching the boxes' vertical
	/// positions.
	/// </summary>
	public class KNX : UserControl
	{
		private GroupBox groupBox14;

		/// <summary>
		/// The bottom box with the last tab stop, 15. It is paired with label3 at the same height,
		/// 362 against 365, and sits at x 460 where every other box sits at 459.
		/// </summary>
		private TextBox V_68100V;

		private Label label3;

		private TextBox V_68185;

		private TextBox V_68184;

		private TextBox V_68187;

		private TextBox V_68183;

		private TextBox V_68186;

		private TextBox V_68182;

		private TextBox V_68181;

		private TextBox V_68152;

		private TextBox V_68151;

		private TextBox V_68124;

		private TextBox V_68123;

		private TextBox V_68122;

		private TextBox V_68121;

		private TextBox V_68120;

		private Label label58;

		private Label label2;

		private Label label59;

		private Label label1;

		private Label label60;

		private Label label61;

		private Label label62;

		private Label label64;

		private Label label65;

		private Label label66;

		private Label label67;

		private Label label68;

		private Label label69;

		private Label label70;

		/// <summary>
		/// Holds components to be released along with the panel. Dispose checks it for null first.
		/// </summary>
		private IContainer components = null;

		public KNX()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Releases the owned components only when disposing is true. It then always calls the base
		/// Dispose, so the control's own resources are released on both the explicit and the
		/// finalizer path.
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
		/// Layout is suspended on the group box and the panel while controls are added and placed,
		/// then resumed at the end so it is calculated once rather than after each change.
		/// </summary>
		private void InitializeComponent()
		{
			groupBox14 = new System.Windows.Forms.GroupBox();
			V_68100V = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			V_68185 = new System.Windows.Forms.TextBox();
			V_68184 = new System.Windows.Forms.TextBox();
			V_68187 = new System.Windows.Forms.TextBox();
			V_68183 = new System.Windows.Forms.TextBox();
			V_68186 = new System.Windows.Forms.TextBox();
			V_68182 = new System.Windows.Forms.TextBox();
			V_68181 = new System.Windows.Forms.TextBox();
			V_68152 = new System.Windows.Forms.TextBox();
			V_68151 = new System.Windows.Forms.TextBox();
			V_68124 = new System.Windows.Forms.TextBox();
			V_68123 = new System.Windows.Forms.TextBox();
			V_68122 = new System.Windows.Forms.TextBox();
			V_68121 = new System.Windows.Forms.TextBox();
			V_68120 = new System.Windows.Forms.TextBox();
			label58 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label59 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label60 = new System.Windows.Forms.Label();
			label61 = new System.Windows.Forms.Label();
			label62 = new System.Windows.Forms.Label();
			label64 = new System.Windows.Forms.Label();
			label65 = new System.Windows.Forms.Label();
			label66 = new System.Windows.Forms.Label();
			label67 = new System.Windows.Forms.Label();
			label68 = new System.Windows.Forms.Label();
			label69 = new System.Windows.Forms.Label();
			label70 = new System.Windows.Forms.Label();
			groupBox14.SuspendLayout();
			SuspendLayout();
			groupBox14.Controls.Add(V_68100V);
			groupBox14.Controls.Add(label3);
			groupBox14.Controls.Add(V_68185);
			groupBox14.Controls.Add(V_68184);
			groupBox14.Controls.Add(V_68187);
			groupBox14.Controls.Add(V_68183);
			groupBox14.Controls.Add(V_68186);
			groupBox14.Controls.Add(V_68182);
			groupBox14.Controls.Add(V_68181);
			groupBox14.Controls.Add(V_68152);
			groupBox14.Controls.Add(V_68151);
			groupBox14.Controls.Add(V_68124);
			groupBox14.Controls.Add(V_68123);
			groupBox14.Controls.Add(V_68122);
			groupBox14.Controls.Add(V_68121);
			groupBox14.Controls.Add(V_68120);
			groupBox14.Controls.Add(label58);
			groupBox14.Controls.Add(label2);
			groupBox14.Controls.Add(label59);
			groupBox14.Controls.Add(label1);
			groupBox14.Controls.Add(label60);
			groupBox14.Controls.Add(label61);
			groupBox14.Controls.Add(label62);
			groupBox14.Controls.Add(label64);
			groupBox14.Controls.Add(label65);
			groupBox14.Controls.Add(label66);
			groupBox14.Controls.Add(label67);
			groupBox14.Controls.Add(label68);
			groupBox14.Controls.Add(label69);
			groupBox14.Controls.Add(label70);
			groupBox14.Location = new System.Drawing.Point(3, 3);
			groupBox14.Name = "groupBox14";
			groupBox14.Size = new System.Drawing.Size(591, 400);
			groupBox14.TabIndex = 0;
			groupBox14.TabStop = false;
			groupBox14.Text = "KNX";
			V_68100V.Location = new System.Drawing.Point(460, 362);
			V_68100V.Name = "V_68100V";
			V_68100V.Size = new System.Drawing.Size(100, 20);
			V_68100V.TabIndex = 15;
			V_68100V.Tag = "layer";
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(7, 365);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(152, 13);
			label3.TabIndex = 2;
			label3.Text = "Text för säkerhet - Lagernamn:";
			V_68185.Location = new System.Drawing.Point(459, 289);
			V_68185.Name = "V_68185";
			V_68185.Size = new System.Drawing.Size(100, 20);
			V_68185.TabIndex = 12;
			V_68185.Tag = "layer";
			V_68184.Location = new System.Drawing.Point(459, 264);
			V_68184.Name = "V_68184";
			V_68184.Size = new System.Drawing.Size(100, 20);
			V_68184.TabIndex = 11;
			V_68184.Tag = "layer";
			V_68187.Location = new System.Drawing.Point(459, 336);
			V_68187.Name = "V_68187";
			V_68187.Size = new System.Drawing.Size(100, 20);
			V_68187.TabIndex = 14;
			V_68187.Tag = "layer";
			V_68183.Location = new System.Drawing.Point(459, 239);
			V_68183.Name = "V_68183";
			V_68183.Size = new System.Drawing.Size(100, 20);
			V_68183.TabIndex = 10;
			V_68183.Tag = "layer";
			V_68186.Location = new System.Drawing.Point(459, 312);
			V_68186.Name = "V_68186";
			V_68186.Size = new System.Drawing.Size(100, 20);
			V_68186.TabIndex = 13;
			V_68186.Tag = "layer";
			V_68182.Location = new System.Drawing.Point(459, 215);
			V_68182.Name = "V_68182";
			V_68182.Size = new System.Drawing.Size(100, 20);
			V_68182.TabIndex = 9;
			V_68182.Tag = "layer";
			V_68181.Location = new System.Drawing.Point(459, 192);
			V_68181.Name = "V_68181";
			V_68181.Size = new System.Drawing.Size(100, 20);
			V_68181.TabIndex = 8;
			V_68181.Tag = "layer";
			V_68152.Location = new System.Drawing.Point(459, 166);
			V_68152.Name = "V_68152";
			V_68152.Size = new System.Drawing.Size(100, 20);
			V_68152.TabIndex = 7;
			V_68152.Tag = "layer";
			V_68151.Location = new System.Drawing.Point(459, 139);
			V_68151.Name = "V_68151";
			V_68151.Size = new System.Drawing.Size(100, 20);
			V_68151.TabIndex = 6;
			V_68151.Tag = "layer";
			V_68124.Location = new System.Drawing.Point(459, 113);
			V_68124.Name = "V_68124";
			V_68124.Size = new System.Drawing.Size(100, 20);
			V_68124.TabIndex = 5;
			V_68124.Tag = "layer";
			V_68123.Location = new System.Drawing.Point(459, 87);
			V_68123.Name = "V_68123";
			V_68123.Size = new System.Drawing.Size(100, 20);
			V_68123.TabIndex = 4;
			V_68123.Tag = "layer";
			V_68122.Location = new System.Drawing.Point(459, 62);
			V_68122.Name = "V_68122";
			V_68122.Size = new System.Drawing.Size(100, 20);
			V_68122.TabIndex = 3;
			V_68122.Tag = "layer";
			V_68121.Location = new System.Drawing.Point(459, 39);
			V_68121.Name = "V_68121";
			V_68121.Size = new System.Drawing.Size(100, 20);
			V_68121.TabIndex = 2;
			V_68121.Tag = "layer";
			V_68120.Location = new System.Drawing.Point(459, 16);
			V_68120.Name = "V_68120";
			V_68120.Size = new System.Drawing.Size(100, 20);
			V_68120.TabIndex = 1;
			V_68120.Tag = "layer";
			label58.AutoSize = true;
			label58.Location = new System.Drawing.Point(7, 292);
			label58.Name = "label58";
			label58.Size = new System.Drawing.Size(214, 13);
			label58.TabIndex = 0;
			label58.Text = "Apparater i larmanläggn (V7.6) - Lagernamn:";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(6, 339);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(206, 13);
			label2.TabIndex = 0;
			label2.Text = "Övervakningsapparater (U5) - Lagernamn:";
			label59.AutoSize = true;
			label59.Location = new System.Drawing.Point(7, 267);
			label59.Name = "label59";
			label59.Size = new System.Drawing.Size(263, 13);
			label59.TabIndex = 0;
			label59.Text = "Apparater i ljud- och bildöverföring (V7.4) - Lagernamn:";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(6, 315);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(280, 13);
			label1.TabIndex = 0;
			label1.Text = "Kommunikationsenheter i datorsystem (V8.3) - Lagernamn:";
			label60.AutoSize = true;
			label60.Location = new System.Drawing.Point(6, 242);
			label60.Name = "label60";
			label60.Size = new System.Drawing.Size(227, 13);
			label60.TabIndex = 0;
			label60.Text = "Apparater i telefonanläggn (V7.3) - Lagernamn:";
			label61.AutoSize = true;
			label61.Location = new System.Drawing.Point(6, 218);
			label61.Name = "label61";
			label61.Size = new System.Drawing.Size(229, 13);
			label61.TabIndex = 0;
			label61.Text = "Apparater i kontrollanläggn (V7.2) - Lagernamn:";
			label62.AutoSize = true;
			label62.Location = new System.Drawing.Point(6, 195);
			label62.Name = "label62";
			label62.Size = new System.Drawing.Size(222, 13);
			label62.TabIndex = 0;
			label62.Text = "Apparater i signalanläggn (V7.1) - Lagernamn:";
			label64.AutoSize = true;
			label64.Location = new System.Drawing.Point(6, 169);
			label64.Name = "label64";
			label64.Size = new System.Drawing.Size(255, 13);
			label64.TabIndex = 0;
			label64.Text = "Kopplingsdon, förbindningsdon (J5.3-5) - Lagernamn:";
			label65.AutoSize = true;
			label65.Location = new System.Drawing.Point(6, 142);
			label65.Name = "label65";
			label65.Size = new System.Drawing.Size(174, 13);
			label65.TabIndex = 0;
			label65.Text = "Ledningar, kablar (J4) - Lagernamn:";
			label66.AutoSize = true;
			label66.Location = new System.Drawing.Point(6, 116);
			label66.Name = "label66";
			label66.Size = new System.Drawing.Size(303, 13);
			label66.TabIndex = 0;
			label66.Text = "Överspännings-, övervakningsskydd (V2.4, V2.6) - Lagernamn:";
			label67.AutoSize = true;
			label67.Location = new System.Drawing.Point(6, 90);
			label67.Name = "label67";
			label67.Size = new System.Drawing.Size(241, 13);
			label67.TabIndex = 0;
			label67.Text = "Säkringar, jordfelsbrytare m m (V2.3) - Lagernamn:";
			label68.AutoSize = true;
			label68.Location = new System.Drawing.Point(6, 63);
			label68.Name = "label68";
			label68.Size = new System.Drawing.Size(231, 13);
			label68.TabIndex = 0;
			label68.Text = "Reläer och reläskydd (V2.1, V2.2) - Lagernamn:";
			label69.AutoSize = true;
			label69.Location = new System.Drawing.Point(6, 39);
			label69.Name = "label69";
			label69.Size = new System.Drawing.Size(204, 13);
			label69.TabIndex = 0;
			label69.Text = "Kopplingsutrustningar (V1.1) - Lagernamn:";
			label70.AutoSize = true;
			label70.Location = new System.Drawing.Point(6, 20);
			label70.Name = "label70";
			label70.Size = new System.Drawing.Size(320, 13);
			label70.TabIndex = 0;
			label70.Text = "Centralutrustning Säkerhetssystem, larmanläggningar - Lagernamn:";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			base.Controls.Add(groupBox14);
			base.Name = "KNX";
			base.Size = new System.Drawing.Size(604, 418);
			groupBox14.ResumeLayout(false);
			groupBox14.PerformLayout();
			ResumeLayout(false);
		}
	}






	/// <summary>
	/// Same pattern with fourteen boxes, tab order 1 to 14 from top to bottom.
	/// </summary>
	public class Kylsystem : UserControl
	{
		private GroupBox groupBox14;

		/// <summary>
		/// The bottom box with tab stop 14. It lines up with label71, "Text- Lagernamn", at heights
		/// 341 and 344.
		/// </summary>
		private TextBox LAGER5500_V;

		private TextBox LAGER5590;

		private TextBox LAGER5585;

		private TextBox LAGER5584;

		private TextBox LAGER5583;

		private TextBox LAGER5554;

		private TextBox LAGER5551;

		private TextBox LAGER5528;

		private TextBox LAGER5527;

		private TextBox LAGER5526;

		private TextBox LAGER5525;

		private TextBox LAGER5523;

		private TextBox LAGER5521;

		private Label label71;

		/// <summary>
		/// The top box with tab stop 1. It is created and added after label71, but its tab index
		/// still puts it first, ahead of LAGER5521 at 2.
		/// </summary>
		private TextBox LAGER5503;

		private Label label58;

		private Label label59;

		private Label label60;

		private Label label61;

		private Label label62;

		private Label label63;

		private Label label64;

		private Label label65;

		private Label label66;

		private Label label67;

		private Label label68;

		private Label label69;

		private Label label70;

		private IContainer components = null;

		public Kylsystem()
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
		/// Builds the "Kyla" group box in the same order as the KNX panel: suspend layout, add the
		/// controls, set their bounds and tags, then resume layout once.
		/// </summary>
		private void InitializeComponent()
		{
			groupBox14 = new System.Windows.Forms.GroupBox();
			LAGER5500_V = new System.Windows.Forms.TextBox();
			LAGER5590 = new System.Windows.Forms.TextBox();
			LAGER5585 = new System.Windows.Forms.TextBox();
			LAGER5584 = new System.Windows.Forms.TextBox();
			LAGER5583 = new System.Windows.Forms.TextBox();
			LAGER5554 = new System.Windows.Forms.TextBox();
			LAGER5551 = new System.Windows.Forms.TextBox();
			LAGER5528 = new System.Windows.Forms.TextBox();
			LAGER5527 = new System.Windows.Forms.TextBox();
			LAGER5526 = new System.Windows.Forms.TextBox();
			LAGER5525 = new System.Windows.Forms.TextBox();
			LAGER5523 = new System.Windows.Forms.TextBox();
			LAGER5521 = new System.Windows.Forms.TextBox();
			label71 = new System.Windows.Forms.Label();
			LAGER5503 = new System.Windows.Forms.TextBox();
			label58 = new System.Windows.Forms.Label();
			label59 = new System.Windows.Forms.Label();
			label60 = new System.Windows.Forms.Label();
			label61 = new System.Windows.Forms.Label();
			label62 = new System.Windows.Forms.Label();
			label63 = new System.Windows.Forms.Label();
			label64 = new System.Windows.Forms.Label();
			label65 = new System.Windows.Forms.Label();
			label66 = new System.Windows.Forms.Label();
			label67 = new System.Windows.Forms.Label();
			label68 = new System.Windows.Forms.Label();
			label69 = new System.Windows.Forms.Label();
			label70 = new System.Windows.Forms.Label();
			groupBox14.SuspendLayout();
			SuspendLayout();
			groupBox14.Controls.Add(LAGER5500_V);
			groupBox14.Controls.Add(LAGER5590);
			groupBox14.Controls.Add(LAGER5585);
			groupBox14.Controls.Add(LAGER5584);
			groupBox14.Controls.Add(LAGER5583);
			groupBox14.Controls.Add(LAGER5554);
			groupBox14.Controls.Add(LAGER5551);
			groupBox14.Controls.Add(LAGER5528);
			groupBox14.Controls.Add(LAGER5527);
			groupBox14.Controls.Add(LAGER5526);
			groupBox14.Controls.Add(LAGER5525);
			groupBox14.Controls.Add(LAGER5523);
			groupBox14.Controls.Add(LAGER5521);
			groupBox14.Controls.Add(label71);
			groupBox14.Controls.Add(LAGER5503);
			groupBox14.Controls.Add(label58);
			groupBox14.Controls.Add(label59);
			groupBox14.Controls.Add(label60);
			groupBox14.Controls.Add(label61);
			groupBox14.Controls.Add(label62);
			groupBox14.Controls.Add(label63);
			groupBox14.Controls.Add(label64);
			groupBox14.Controls.Add(label65);
			groupBox14.Controls.Add(label66);
			groupBox14.Controls.Add(label67);
			groupBox14.Controls.Add(label68);
			groupBox14.Controls.Add(label69);
			groupBox14.Controls.Add(label70);
			groupBox14.Location = new System.Drawing.Point(3, 3);
			groupBox14.Name = "groupBox14";
			groupBox14.Size = new System.Drawing.Size(490, 379);
			groupBox14.TabIndex = 0;
			groupBox14.TabStop = false;
			groupBox14.Text = "Kyla";
			LAGER5500_V.Location = new System.Drawing.Point(377, 341);
			LAGER5500_V.Name = "LAGER5500_V";
			LAGER5500_V.Size = new System.Drawing.Size(100, 20);
			LAGER5500_V.TabIndex = 14;
			LAGER5500_V.Tag = "layer";
			LAGER5590.Location = new System.Drawing.Point(377, 318);
			LAGER5590.Name = "LAGER5590";
			LAGER5590.Size = new System.Drawing.Size(100, 20);
			LAGER5590.TabIndex = 13;
			LAGER5590.Tag = "layer";
			LAGER5585.Location = new System.Drawing.Point(377, 293);
			LAGER5585.Name = "LAGER5585";
			LAGER5585.Size = new System.Drawing.Size(100, 20);
			LAGER5585.TabIndex = 12;
			LAGER5585.Tag = "layer";
			LAGER5584.Location = new System.Drawing.Point(377, 268);
			LAGER5584.Name = "LAGER5584";
			LAGER5584.Size = new System.Drawing.Size(100, 20);
			LAGER5584.TabIndex = 11;
			LAGER5584.Tag = "layer";
			LAGER5583.Location = new System.Drawing.Point(377, 244);
			LAGER5583.Name = "LAGER5583";
			LAGER5583.Size = new System.Drawing.Size(100, 20);
			LAGER5583.TabIndex = 10;
			LAGER5583.Tag = "layer";
			LAGER5554.Location = new System.Drawing.Point(377, 221);
			LAGER5554.Name = "LAGER5554";
			LAGER5554.Size = new System.Drawing.Size(100, 20);
			LAGER5554.TabIndex = 9;
			LAGER5554.Tag = "layer";
			LAGER5551.Location = new System.Drawing.Point(377, 195);
			LAGER5551.Name = "LAGER5551";
			LAGER5551.Size = new System.Drawing.Size(100, 20);
			LAGER5551.TabIndex = 8;
			LAGER5551.Tag = "layer";
			LAGER5528.Location = new System.Drawing.Point(377, 168);
			LAGER5528.Name = "LAGER5528";
			LAGER5528.Size = new System.Drawing.Size(100, 20);
			LAGER5528.TabIndex = 7;
			LAGER5528.Tag = "layer";
			LAGER5527.Location = new System.Drawing.Point(377, 141);
			LAGER5527.Name = "LAGER5527";
			LAGER5527.Size = new System.Drawing.Size(100, 20);
			LAGER5527.TabIndex = 6;
			LAGER5527.Tag = "layer";
			LAGER5526.Location = new System.Drawing.Point(377, 115);
			LAGER5526.Name = "LAGER5526";
			LAGER5526.Size = new System.Drawing.Size(100, 20);
			LAGER5526.TabIndex = 5;
			LAGER5526.Tag = "layer";
			LAGER5525.Location = new System.Drawing.Point(377, 89);
			LAGER5525.Name = "LAGER5525";
			LAGER5525.Size = new System.Drawing.Size(100, 20);
			LAGER5525.TabIndex = 4;
			LAGER5525.Tag = "layer";
			LAGER5523.Location = new System.Drawing.Point(377, 64);
			LAGER5523.Name = "LAGER5523";
			LAGER5523.Size = new System.Drawing.Size(100, 20);
			LAGER5523.TabIndex = 3;
			LAGER5523.Tag = "layer";
			LAGER5521.Location = new System.Drawing.Point(377, 41);
			LAGER5521.Name = "LAGER5521";
			LAGER5521.Size = new System.Drawing.Size(100, 20);
			LAGER5521.TabIndex = 2;
			LAGER5521.Tag = "layer";
			label71.AutoSize = true;
			label71.Location = new System.Drawing.Point(7, 344);
			label71.Name = "label71";
			label71.Size = new System.Drawing.Size(87, 13);
			label71.TabIndex = 0;
			label71.Text = "Text- Lagernamn";
			LAGER5503.Location = new System.Drawing.Point(377, 16);
			LAGER5503.Name = "LAGER5503";
			LAGER5503.Size = new System.Drawing.Size(100, 20);
			LAGER5503.TabIndex = 1;
			LAGER5503.Tag = "layer";
			label58.AutoSize = true;
			label58.Location = new System.Drawing.Point(7, 321);
			label58.Name = "label58";
			label58.Size = new System.Drawing.Size(134, 13);
			label58.TabIndex = 0;
			label58.Text = "Övriga detaljer- Lagernamn";
			label59.AutoSize = true;
			label59.Location = new System.Drawing.Point(7, 296);
			label59.Name = "label59";
			label59.Size = new System.Drawing.Size(247, 13);
			label59.TabIndex = 0;
			label59.Text = "Fläktförångare för klimatstyrning (R8.3)- Lagernamn";
			label60.AutoSize = true;
			label60.Location = new System.Drawing.Point(6, 271);
			label60.Name = "label60";
			label60.Size = new System.Drawing.Size(236, 13);
			label60.TabIndex = 0;
			label60.Text = "Fläktförångare för kyl & frysrum (R8.3)- Lagernamn";
			label61.AutoSize = true;
			label61.Location = new System.Drawing.Point(6, 247);
			label61.Name = "label61";
			label61.Size = new System.Drawing.Size(242, 13);
			label61.TabIndex = 0;
			label61.Text = "Luftkyld kondensor friblåsande (R8.2)- Lagernamn";
			label62.AutoSize = true;
			label62.Location = new System.Drawing.Point(6, 224);
			label62.Name = "label62";
			label62.Size = new System.Drawing.Size(124, 13);
			label62.TabIndex = 0;
			label62.Text = "Ventiler (U4)- Lagernamn";
			label63.AutoSize = true;
			label63.Location = new System.Drawing.Point(6, 198);
			label63.Name = "label63";
			label63.Size = new System.Drawing.Size(141, 13);
			label63.TabIndex = 0;
			label63.Text = "Kylledningar (I1)- Lagernamn";
			label64.AutoSize = true;
			label64.Location = new System.Drawing.Point(6, 171);
			label64.Name = "label64";
			label64.Size = new System.Drawing.Size(154, 13);
			label64.TabIndex = 0;
			label64.Text = "Kylaggregat (R7.6)- Lagernamn";
			label65.AutoSize = true;
			label65.Location = new System.Drawing.Point(6, 144);
			label65.Name = "label65";
			label65.Size = new System.Drawing.Size(181, 13);
			label65.TabIndex = 0;
			label65.Text = "Klimatkylaggregat (R7.5)- Lagernamn";
			label66.AutoSize = true;
			label66.Location = new System.Drawing.Point(6, 118);
			label66.Name = "label66";
			label66.Size = new System.Drawing.Size(154, 13);
			label66.TabIndex = 0;
			label66.Text = "Värmepump (R7.4)- Lagernamn";
			label67.AutoSize = true;
			label67.Location = new System.Drawing.Point(6, 92);
			label67.Name = "label67";
			label67.Size = new System.Drawing.Size(186, 13);
			label67.TabIndex = 0;
			label67.Text = "Vätskekylaggregat (R7.3)- Lagernamn";
			label68.AutoSize = true;
			label68.Location = new System.Drawing.Point(6, 65);
			label68.Name = "label68";
			label68.Size = new System.Drawing.Size(125, 13);
			label68.TabIndex = 0;
			label68.Text = "Pumpar (R3)- Lagernamn";
			label69.AutoSize = true;
			label69.Location = new System.Drawing.Point(6, 41);
			label69.Name = "label69";
			label69.Size = new System.Drawing.Size(171, 13);
			label69.TabIndex = 0;
			label69.Text = "Kärl och cisterner (R1)- Lagernamn";
			label70.AutoSize = true;
			label70.Location = new System.Drawing.Point(6, 20);
			label70.Name = "label70";
			label70.Size = new System.Drawing.Size(186, 13);
			label70.TabIndex = 0;
			label70.Text = "Styrfunktionsenheter (U2)- Lagernamn";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			base.Controls.Add(groupBox14);
			base.Name = "Kylsystem";
			base.Size = new System.Drawing.Size(502, 393);
			groupBox14.ResumeLayout(false);
			groupBox14.PerformLayout();
			ResumeLayout(false);
		}
	}







	/// <summary>
	/// Reports an exception either to a shared logger or to the user. A failure while reporting is
	/// caught here and never reaches the caller.
	/// </summary>
	public class LogBL
	{
		/// <summary>
		/// Static, so one logger serves every call in the process. It stays null until the first
		/// Log call creates it.
		/// </summary>
		private static iutility.Logger log;

		public static void Log(Exception ex)
		{
			try
			{
				// The log folder under the application path is checked on every call and created
				// if it is missing. This happens before the logger is first created.
				string logFolder = Path.Combine(iutility.GblVal.AppPath, "log");
				if (!Directory.Exists(logFolder))
				{
					Directory.CreateDirectory(logFolder);
				}
				if (log == null)
				{
					log = new iutility.Logger("Application", "Admin");
				}
				// Custom exceptions go only to the logger and return early, so the user sees no
				// message box for them.
				if (ex is iutility.CustomException)
				{
					iutility.CustomException customException = (iutility.CustomException)ex;
					// The logger receives the cast exception, so custom types can carry more than
					// a plain Exception.
					log.SystemLog(customException);
					return;
				}
				// hh is the 12-hour clock with no AM/PM marker, so a time of 14:05:09 prints as
				// 02:05:09.
				string message = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss") + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
				// The box is modal, so the calling code waits until the user closes it. Its title
				// comes from GblVal.productname.
				MessageBox.Show(message, GblVal.productname);
			}
			catch (Exception reportFailure)
			{
				// Failures while reporting, such as a log folder that cannot be created, are shown
				// with their type name rather than passed to the caller.
				MessageBox.Show(reportFailure.Message + " " + reportFailure.GetType().ToString());
			}
		}
	}
}
