/*
 * A dialog for the current paper's filter settings, stored in the Subject columns cblank, cdouble
 * and clogic. The constructor reads them from the current exam database for CurPaperInfo.ID and
 * expects that row to exist, because Rows[0] is taken directly. OK writes the three values back.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Marker
{
    /// <summary>Tham số lọc bài thi của môn: số câu bỏ trống, số câu nhiều chọn lựa, lọc bài có lỗi (Subject.cblank, cdouble, clogic)</summary>
    public class CustomFilter : FormBase
    {
        readonly MirenoNumericUpDown nBlank = new MirenoNumericUpDown { Location = new Point(260, 45), Size = new Size(60, 20) };
        readonly MirenoNumericUpDown nDouble = new MirenoNumericUpDown { Location = new Point(260, 75), Size = new Size(60, 20) };
        readonly MirenoCheckBox chkLogic = new MirenoCheckBox { Text = "Lọc bài có lỗi (số báo danh, trùng, mã đề, làm cả 2 nhiệm ý)", Location = new Point(30, 105), Size = new Size(450, 20) };

        public CustomFilter()
        {
            SetTitle("Tham Số Lọc Bài Thi");
            Controls.Add(new MirenoLabel { Text = "Số câu bỏ trống từ", Location = new Point(30, 47), Size = new Size(220, 20) });
            Controls.Add(new MirenoLabel { Text = "Số câu nhiều chọn lựa từ", Location = new Point(30, 77), Size = new Size(220, 20) });
            Controls.AddRange(new Control[] { nBlank, nDouble, chkLogic });
            DataRow r = DbConnect.Select("Select cblank, cdouble, clogic From Subject Where SubjectID=@0", PublicVars.CurPaperInfo.ID).Rows[0];
            nBlank.Value = r["cblank"].ParseInt();
            nDouble.Value = r["cdouble"].ParseInt();
            // The box is checked only when the stored value's AsString text is exactly "True".
            chkLogic.Checked = r["clogic"].AsString() == "True";
            bnOK1.Click += (s, e) => RunCmdDefault();
            bnExit1.Click += (s, e) => Close();
        }

        protected override void RunCmdDefault()
        {
            // The numeric values are cast to int before saving, and the checkbox state is stored
            // as a bool.
            DbConnect.ExecSql("Update Subject Set cblank=@1, cdouble=@2, clogic=@3 Where SubjectID=@0", PublicVars.CurPaperInfo.ID, (int)nBlank.Value, (int)nDouble.Value, chkLogic.Checked);
            // Setting DialogResult on a modal form closes it, so Close is not called here.
            DialogResult = DialogResult.Yes;
        }

        protected override void RunCmdExit()
        {
            Close();
        }
    }
}
