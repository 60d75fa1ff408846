/*
 * A read-only view of table hoanvi for each subject from PubFuncs.ChildListSubject, ordered by
 * made, then cautron, with columns renamed for display. Import reloads only after a successful
 * DbTools.DoImport(1). The sync button runs DbTools.SynSwap(false) and always reloads. The OK
 * button is hidden, so the form only closes.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Marker
{
    /// <summary>Công thức hoán vị của môn (bảng hoanvi): câu gốc ở vị trí nào của từng mã đề, lựa chọn gốc đặt ở A..E</summary>
    public class SwapDetail : FormBase
    {
        readonly MirenoDataGridView grid = new MirenoDataGridView { Location = new Point(5, 30), Size = new Size(505, 160), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ReadOnly = true, AllowUserToAddRows = false };
        readonly MirenoMenuButton bnImport = new MirenoMenuButton { Text = "Import", Location = new Point(10, 248), Size = new Size(100, 26) };
        readonly MirenoMenuButton bnSyn = new MirenoMenuButton { Text = "Lấy từ trộn đề", Location = new Point(115, 248), Size = new Size(110, 26) };

        public SwapDetail()
        {
            SetTitle("Công Thức Hoán Vị");
            Controls.AddRange(new Control[] { grid, bnImport, bnSyn });
            bnOK1.Visible = false;
            bnImport.Click += (s, e) => { if (DbTools.DoImport(1)) LoadData(); };
            bnSyn.Click += (s, e) => { DbTools.SynSwap(false); LoadData(); };
            bnExit1.Click += (s, e) => Close();
            Load += (s, e) => LoadData();
        }

        void LoadData()
        {
            DataTable tb = new DataTable();
            foreach (SubSubject ss in PubFuncs.ChildListSubject())
                tb.Merge(DbConnect.Select("Select mamon as 'Môn', made as 'Mã đề', cautron as 'Câu', cauhoi as 'Câu gốc', troncl1 as A, troncl2 as B, troncl3 as C, troncl4 as D, troncl5 as E From hoanvi Where mamon=@0 Order By made, cautron", ss.Nbr));
            grid.DataSource = tb;
        }

        protected override void RunCmdExit()
        {
            Close();
        }
    }
}
