/*
 * Lets the user choose the current subject from a drop-down filled from the Subject table. On OK,
 * the selected value is stored in PublicVars.CurPaperInfo.Nbr and saved as the "CurSubject"
 * setting. If no subjects exist, the form reports an error and closes as soon as it loads.
 */
using System;
using System.Windows.Forms;

using ElteLor.Data;
using ElteLor.Utilities;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.Sample;
using Aga.Controls.Tree;

namespace SelvaRa.Exam
{
    public partial class SubSelect : FormBase
    {
        public SubSelect()
        {
            InitializeComponent();
            MaximizeBox = false;
            MinimizeBox = false;
        }
        private void SubSelect_Load(object sender, EventArgs e)
        {
            PubFuncs.BindCombo(ref cboSubject, "Subject", "SubjectNbr", "Descr", false);
            if (cboSubject.Items.Count > 0)
            {
                // Preselects the entry whose value matches the current subject number.
                cboSubject.SelectedValue = PublicVars.CurPaperInfo.Nbr;
            }
            else
            {
                MsgBox.Show("Ngân hàng chưa khai báo môn học!", ProductInfo.Value, MsgBoxButton.OK, MsgBoxIcon.Error);
                this.Close();
            }
        }

        private void cboSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        protected override void RunCmdDefault()
        {
            // With nothing selected, nothing is saved and the form stays open.
            if (cboSubject.SelectedIndex >= 0)
            {
                PublicVars.CurPaperInfo.Nbr = StringFunctions.AsString(cboSubject.SelectedValue);
                // Persists the choice so that it is kept outside this session's PublicVars.
                Config.WriteSetting("CurSubject", PublicVars.CurPaperInfo.Nbr);
                this.Close();
            }
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
