/*
 * Edits one subject's marking layout: start positions and character counts for the candidate
 * number, exam code, answers and image file, plus the characters that mark blank and multi-choice
 * answers. Load binds the numeric boxes to the Subject row found by the current paper's number.
 * Each save button runs Check and then Save. OK updates only the row whose SubjectID matches the
 * current paper's ID. Save-all passes an empty filter, so it updates every Subject row. A
 * successful save sets DialogResult to Yes.
 */
using System;
using SelvaRa.Common;

namespace SelvaRa.Marker
{
    public partial class ImportTaskOption : FormBase
    {
        public ImportTaskOption()
        {
            InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }
        private void bnExit1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Stops at the first failed test, shows its message and focuses that control. Only the
        /// candidate-number start and length and the answer start must be non-zero. Exam-code and
        /// image fields may be left at 0.
        /// </summary>
        private bool Check()
        {
            if (pfsbd.Value == 0)
            {
                ElteLor.Windows.Forms.MsgBox.Show("Nhập vị trí bắt đầu số báo danh", ProductInfo.Value);
                pfsbd.Focus();
                return false;
            }
            if (pnsbd.Value == 0)
            {
                ElteLor.Windows.Forms.MsgBox.Show("Nhập số lượng ký tự cho số báo danh", ProductInfo.Value);
                pnsbd.Focus();
                return false;
            }
            if (pftraloi.Value == 0)
            {
                ElteLor.Windows.Forms.MsgBox.Show("Nhập vị trí bắt đầu bài làm", ProductInfo.Value);
                pftraloi.Focus();
                return false;
            }
            if (txtblank.Text == "")
            {
                ElteLor.Windows.Forms.MsgBox.Show("Nhập ký tự không chọn lựa", ProductInfo.Value);
                txtblank.Focus();
                return false;
            }
            if (txtdouble.Text == "")
            {
                ElteLor.Windows.Forms.MsgBox.Show("Nhập ký tự nhiều chọn lựa", ProductInfo.Value);
                txtdouble.Focus();
                return false;
            }
            return true;
        }
        private void ImportTaskOption_Load(object sender, EventArgs e)
        {
            // Rows[0] below needs the query to return at least one row; an empty result throws.
            // Bindings push edits into the table only on validation, and Save reads the controls
            // directly.
            System.Data.DataTable tbl = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", PublicVars.CurPaperInfo.Nbr);
            pfsbd.DataBindings.Add("Value", tbl, "pfsbd", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            pnsbd.DataBindings.Add("Value", tbl, "pnsbd", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            pfmade.DataBindings.Add("Value", tbl, "pfmade", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            pnmade.DataBindings.Add("Value", tbl, "pnmade", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            pftraloi.DataBindings.Add("Value", tbl, "pftraloi", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            pfimage.DataBindings.Add("Value", tbl, "pfimage", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            pnimage.DataBindings.Add("Value", tbl, "pnimage", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            txtblank.Text = StringFunctions.AsString(tbl.Rows[0]["pblank"]);
            txtdouble.Text = StringFunctions.AsString(tbl.Rows[0]["pdouble"]);
            // Defaults are applied only when both fields are blank. If just one is set, the other
            // stays empty and Check rejects it.
            if ((txtblank.Text.Trim() == "") && (txtdouble.Text.Trim() == ""))
            {
                txtblank.Text = "-";
                txtdouble.Text = "*";
            }

        }
        private void Save(string where)
        {
            // Numbers are formatted straight into the SQL text, while @1 and @2 carry the two
            // characters. The answer count comes from the paper's question count, not from a
            // control. @0 is always passed but is used only when the filter text contains it.
            DbConnect.ExecSql(string.Format("Update Subject Set pfsbd={0},pnsbd={1},pfmade={2},pnmade={3},pftraloi={4},pntraloi={5},pfimage={6},pnimage={7},pblank=@1,pdouble=@2 {8}",
                 pfsbd.Value, pnsbd.Value, pfmade.Value, pnmade.Value, pftraloi.Value, PublicVars.CurPaperInfo.QuestCount, pfimage.Value, pnimage.Value, where), PublicVars.CurPaperInfo.ID, txtblank.Text, txtdouble.Text);
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void bnSaveAll_Click(object sender, EventArgs e)
        {
            if (Check())
            {
                Save("");
            }
        }
        private void bnOK1_Click(object sender, EventArgs e)
        {
            if (Check())
            {
                Save("Where SubjectID=@0");
            }

        }
    }
}
