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

    }
}
