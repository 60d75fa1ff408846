/*
 * An editable grid of table Student in the current exam database. Saving replaces the whole table:
 * every row is deleted, then each grid row that is not deleted and has a non-blank StudentCode is
 * inserted. Rows removed in the grid or left without a code are therefore dropped from the
 * database.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Online
{
    /// <summary>Xem/Sửa danh sách thí sinh của kỳ thi (bảng Student)</summary>
    public class Students : FormBase
    {
        readonly MirenoDataGridView grid = new MirenoDataGridView();
        DataTable tbStudent;

        public Students()
        {
            SetTitle("Danh Sách Thí Sinh");
            AllowSizing = true;
            grid.Location = new Point(5, 30);
            grid.Size = new Size(505, 160);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(grid);
            bnOK1.Click += (s, e) => RunCmdDefault();
            bnExit1.Click += (s, e) => Close();
            Load += Students_Load;
        }

        void Students_Load(object sender, EventArgs e)
        {
            // The column order here matches the insert's @0..@4, because ItemArray is passed by
            // position.
            tbStudent = DbConnect.Select("Select StudentCode, StudentName, Birthday, ClassName, text1 From Student Order By StudentCode");
            grid.DataSource = tbStudent;
            string[] heads = { "Số báo danh", "Họ tên", "Ngày sinh", "Lớp", "Ghi chú" };
            for (int i = 0; i < heads.Length; i++) grid.Columns[i].HeaderText = heads[i];
        }

        protected override void RunCmdDefault()
        {
            grid.EndEdit();
            BindingContext[tbStudent].EndCurrentEdit();
            DbConnect.ExecSql("Delete From Student");
            // Deleted rows must be skipped, since reading the values of a deleted DataRow throws.
            foreach (DataRow r in tbStudent.Rows)
                if (r.RowState != DataRowState.Deleted && r["StudentCode"].AsString().Trim() != "")
                    DbConnect.ExecSql("Insert Into Student (StudentCode, StudentName, Birthday, ClassName, text1) Values (@0, @1, @2, @3, @4)", r.ItemArray);
            // On a modal form, setting DialogResult also closes it.
            DialogResult = DialogResult.Yes;
        }

        protected override void RunCmdExit()
        {
            Close();
        }
    }
}
