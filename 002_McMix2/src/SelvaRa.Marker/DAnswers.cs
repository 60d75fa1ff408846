/*
 * A grid editor for the answer-key rows of table dapan whose made is empty or NULL, covering every
 * subject from PubFuncs.ChildListSubject. LoadData merges the rows of all those subjects into one
 * DataTable bound to the grid. Assigning points changes diem and diemtru of the selected rows in
 * memory only. OK writes back just the rows marked Modified. Import reloads the grid only when
 * DbTools.DoImport reports success.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Marker
{
    /// <summary>Đáp án - thang điểm: đáp án chuẩn, điểm và điểm trừ từng câu của môn thi (bảng dapan, made rỗng)</summary>
    public class DAnswers : FormBase
    {
        readonly MirenoDataGridView grid = new MirenoDataGridView { Location = new Point(5, 30), Size = new Size(505, 160), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        readonly MirenoMenuButton bnAsign = new MirenoMenuButton { Text = "Gán điểm", Location = new Point(10, 248), Size = new Size(100, 26) };
        readonly MirenoMenuButton bnImport = new MirenoMenuButton { Text = "Import", Location = new Point(115, 248), Size = new Size(100, 26) };
        DataTable tb;

        public DAnswers()
        {
            SetTitle("Đáp Án - Thang Điểm");
            Controls.AddRange(new Control[] { grid, bnAsign, bnImport });
            bnAsign.Click += bnAsign_Click;
            bnImport.Click += (s, e) => { if (DbTools.DoImport(DbTools.MarkWithStd ? 2 : 3)) LoadData(); };
            bnOK1.Click += (s, e) => RunCmdDefault();
            bnExit1.Click += (s, e) => Close();
            Load += (s, e) => LoadData();
        }

        void LoadData()
        {
            DbTools.LoadOption("");
            if (PublicVars.CurPaperInfo.IsSingle) DbTools.SynStandard(true);
            tb = new DataTable();
            foreach (SubSubject ss in PubFuncs.ChildListSubject())
                tb.Merge(DbConnect.Select("Select mamon, cauhoi, dapan, diem, diemtru From dapan Where mamon=@0 And (made='' Or made is null) Order By cauhoi", ss.Nbr));
            grid.DataSource = tb;
            string[] heads = { "Môn", "Câu", "Đáp án", "Điểm", "Điểm trừ" };
            // Headers are set by position and rely on the select order: mamon, cauhoi, dapan,
            // diem, diemtru.
            for (int i = 0; i < heads.Length; i++) grid.Columns[i].HeaderText = heads[i];
            // mamon and cauhoi are read-only because together with the empty made they identify
            // the row in the UPDATE.
            grid.Columns[0].ReadOnly = grid.Columns[1].ReadOnly = true;
        }

        void bnAsign_Click(object sender, EventArgs e)
        {
            AsignPoint f = new AsignPoint();
            int n = PublicVars.CurPaperInfo.QuestCount;
            // The default point is MaxPoint divided by the question count, rounded to 2 decimals
            // and capped at the control's Maximum. For example, 10 points over 40 questions gives
            // 0.25. With 0 questions the control's own default is kept.
            if (n > 0) f.nPointPlus.Value = Math.Min(f.nPointPlus.Maximum, Math.Round(DbTools.MaxPoint / n, 2));
            if (ShowForm(f) != DialogResult.Yes) return;
            foreach (DataGridViewRow r in grid.SelectedRows)
            {
                DataRow dr = ((DataRowView)r.DataBoundItem).Row;
                // These edits only mark rows Modified. Nothing is written until OK.
                dr["diem"] = f.nPointPlus.Value;
                dr["diemtru"] = f.nPointMin.Value;
            }
        }

        protected override void RunCmdDefault()
        {
            // Commits a pending cell edit and the current row first, so the last typed value is
            // included in the Modified rows.
            grid.EndEdit();
            BindingContext[tb].EndCurrentEdit();
            foreach (DataRow r in tb.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Modified))
                DbConnect.ExecSql("Update dapan Set dapan=@2, diem=@3, diemtru=@4 Where mamon=@0 And cauhoi=@1 And (made='' Or made is null)", r["mamon"], r["cauhoi"], r["dapan"].AsString().UpperCase(), r["diem"], r["diemtru"]);
            DialogResult = DialogResult.Yes;
        }

        protected override void RunCmdExit()
        {
            Close();
        }
    }
}
