/*
 * A Windows Forms screen that reads the baithi rows of the current subject into a read-only grid,
 * marks each row with error flags, and lets the user add, edit, delete, filter, bulk-import and
 * view the scanned images of those rows. GetAllTasks builds the table. When the subject is a
 * merged group, it joins the traloi strings of the child subjects side by side by mautin.
 * UpdateBaithi then fills slblk, sldbl, loisbd, loitrung, loide, trangthai and loibl for every
 * row. The load handler runs LoadDethi and LoadSetting before LoadData, because those flags read
 * dsdethi, CodeMin, CodeMax and SkipCode. After each edit, the affected flags are recomputed, and
 * the logic filter and the lot combo box are merged into one grid filter string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.Sample;
using SelvaRa.Scanner;

namespace SelvaRa.Marker
{
	public class TaskList : FormBase
	{
		/// <summary>
		/// Inclusive upper bound for a numeric sbd, taken by LoadSetting from the first ttlo row
		/// with thieu=false; with no such row it is long.MaxValue and CodeMin is 0, so any number
		/// passes the range test.
		/// </summary>
		private long CodeMax;

		private long CodeMin;

	    /// <summary>
	    /// Replaced by a new viewer each time images are opened; this initial instance lets the
	    /// FormClosed handler call Close even when no image was ever viewed.
	    /// </summary>
	    ViewForm viewForm = new ViewForm();

		/// <summary>
		/// After LoadSetting this holds the ttlo rows with thieu=true; CodeCheck rejects any sbd
		/// whose number lies inside one of their sbdmin..sbdmax ranges.
		/// </summary>
		private DataRow[] SkipCode;

		/// <summary>
		/// The made values listed in dethi for the current subject group; UpdateLoiDe sets loide to
		/// X for a row whose made is not in this list.
		/// </summary>
		private List<string> dsdethi = new List<string>();

	    /// <summary>
	    /// Holds distinct sbd values only during a table-wide UpdateBaithi pass and is reset to
	    /// null when the pass ends.
	    /// </summary>
	    private DataTable dssbd = null;

		private SplitContainer split1;

		private SplitContainer split2;

		private ElteLor.Windows.Forms.MirenoDataGridView grid;

		private Label lblSubject;

		private Label lblExam;

		private Label label2;

		private Label label1;

		private ElteLor.Windows.Forms.MirenoMenuButton bnSubInfo;

		private ContextMenuStrip popupSubject;

		private ToolStripMenuItem mnuSubEdit;

		private ToolStripMenuItem mnuSwapEdit;

		private ToolStripMenuItem mnuCodeEdit;

		private ContextMenuStrip popupMain;

		private ToolStripMenuItem mnuAdd;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem mnuDelete;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripMenuItem mnuEdit;

		private ElteLor.Windows.Forms.MirenoMenuButton bnDelete;

		private ElteLor.Windows.Forms.MirenoMenuButton bnEdit;

		private ElteLor.Windows.Forms.MirenoMenuButton bnNew;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem mnuViewImage;

		private ElteLor.Windows.Forms.MirenoMenuButton bnImport;

		private ElteLor.Windows.Forms.MirenoMenuButton bnImportParam;

		private ElteLor.Windows.Forms.MirenoMenuButton bnLogicFilter;

		private ElteLor.Windows.Forms.MirenoMenuButton bnExit;

		private ElteLor.Windows.Forms.MirenoComboBox cboLo;

		private ElteLor.Windows.Forms.MirenoLabel lblLo;

		private ElteLor.Windows.Forms.MirenoMenuButton bnCustom;

		protected ElteLor.Windows.Forms.MirenoMenuButton bnViewImage;

		private ElteLor.Windows.Forms.MirenoMenuButton bnUndo;

		private ElteLor.Windows.Forms.MirenoMenuButton bnReport;

		private ElteLor.Windows.Forms.MirenoLabel lblSumTask;

		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator4;
        private DataGridViewTextBoxColumn mautin;
        private DataGridViewTextBoxColumn TT;
        private DataGridViewTextBoxColumn cLocham;
        private DataGridViewTextBoxColumn tenfile;
        private DataGridViewTextBoxColumn slblk;
        private DataGridViewTextBoxColumn sldbl;
        private DataGridViewTextBoxColumn ESBD;
        private DataGridViewTextBoxColumn Emade;
        private DataGridViewTextBoxColumn Etrung;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn SBD;
        private DataGridViewTextBoxColumn made;
        private DataGridViewTextBoxColumn traloi;

        /// <summary>
        /// Logic filter expression from bnLogicFilter_Click, empty while filtering is off;
        /// cboLo_SelectedIndexChanged wraps it in parentheses and ANDs the lot condition onto it.
        /// </summary>
        private string filter = "";

        private System.ComponentModel.IContainer components = null;

        public TaskList()
		{
			InitializeComponent();
        }

		private void TaskList_Resize(object sender, EventArgs e)
		{
			// The exit button has a fixed designer location, so it is moved on every resize to
			// stay flush with the right edge of the lower panel.
			bnExit.Left = split2.Panel2.Width - bnExit.Width;
        }


        /// <summary>
        /// Excludes rows with xoa=-1 and adds a blank trangthai column; when unregistered, each
        /// query reads at most 20 rows. For a merged group the first query is discarded and the
        /// table is rebuilt from the child subjects in list order, with each later child's traloi
        /// and traloi0 appended per mautin. When codiem is true, the diem values are summed as
        /// well.
        /// </summary>
        public static DataTable GetAllTasks(bool codiem=false)
        {

            DataTable dt = DbConnect.Select("Select *,' ' as trangthai From vBaithi Where mamon=@0 And ifnull(xoa,0) <> -1 Order By mautin" + (!PubVars.IsValid && !PubVars.UseSD ? " limit 20 " : ""), PublicVars.CurPaperInfo.Nbr);
            if (PublicVars.CurPaperInfo.IsGroupWithMerge())
            {
                List<SubSubject> lst = PubFuncs.ChildListSubject();
                // The first child supplies the starting rows; rows of later children whose mautin
                // is not yet present are added below, so every mautin found in any child ends up
                // in the result.
                dt = DbConnect.Select("Select *,' ' as trangthai From vBaithi Where mamon=@0 And ifnull(xoa,0) <> -1 Order By mautin" + (!PubVars.IsValid && !PubVars.UseSD ? " limit 20 " : ""), lst[0].Nbr);
                for (int i = 1; i < lst.Count; i++)
                {
                    DataTable dt1 = DbConnect.Select("Select *,' ' as trangthai From vBaithi Where mamon=@0 And ifnull(xoa,0) <> -1 Order By mautin" + (!PubVars.IsValid && !PubVars.UseSD ? " limit 20 " : ""), lst[i].Nbr);
                    if (dt1.Rows.Count > 0)
                    {
                        // Trường hợp vắng thi môn này - phải chèn vào
                        var variation = from d in dt1.AsEnumerable()
                                        join s in dt.AsEnumerable() on d.Field<long?>("mautin") equals s.Field<long?>("mautin") into lj
                                        from r in lj.DefaultIfEmpty()
                                        where r == null
                                        select new { d, r };

                        // variation is a left anti-join: the rows of dt1 whose mautin has no match
                        // in dt yet.
                        var vari1 = variation.Select(d => d.d);
                        // padLen is the total question count of the children before child i, so a
                        // late row starts with one dash per earlier question; with children of 40
                        // and 30 questions, a row first seen in the third child starts with 70
                        // dashes before the join below appends its own traloi.
                        int padLen = lst.Take(i).Sum(r => r.QuestCount);
                        foreach (DataRow dr in vari1)
                        {
                            DataRow nr = dt.Rows.Add(dr.ItemArray);
                            nr["traloi"] = "".PadLeft(padLen, '-'); // quăng vào dòng thiếu 
                            nr["traloi0"] = "".PadLeft(padLen, '-');
                            if (codiem) nr["diem"] = DBNull.Value;
                        }
                    }
                    // Nối dữ liệu
                    var cumjoin = from d in dt.AsEnumerable()
                                  join s in dt1.AsEnumerable() on d.Field<long?>("mautin") equals s.Field<long?>("mautin") into lj
                                  from r in lj.DefaultIfEmpty()
                                  select new { d, r };
                    // The left join runs over every row of dt, so a row missing from child i gets
                    // QuestCount dashes; every traloi therefore stays as long as the summed
                    // question counts processed so far. ToList forces the lazy query to run,
                    // because the assignments happen inside Select.
                    cumjoin.Select(a => a.d["traloi"] = StringFunctions.AsString(a.d["traloi"]) + (a.r == null ? "".PadLeft(lst[i].QuestCount, '-') : StringFunctions.AsString(a.r["traloi"]))).ToList();

                    // Nối dữ liệu vào traloi0. Nếu traloi0 khác traloi là sửa
                    cumjoin.Select(a => a.d["traloi0"] = StringFunctions.AsString(a.d["traloi0"]) + (a.r == null ? "".PadLeft(lst[i].QuestCount, '-') : StringFunctions.AsString(a.r["traloi0"]))).ToList();

                    // Only rows matched in child i get that child's diem added; null on either
                    // side counts as 0, and rows missing from the child keep their previous total.
                    if (codiem)
                    {
                        // Cộng điểm
                        var vari2 = cumjoin.Where(a => a.r != null).Select(a => a.d["diem"] = (a.d.Field<double?>("diem") ?? 0) + (a.r.Field<double?>("diem") ?? 0)).ToList();
                    }
                }
            }
            ResultPrinter.GetTTThisinh(dt, "sbd");
            // AcceptChanges marks the rows appended during the merge as unchanged, so the bound
            // table starts with no pending changes.
            dt.AcceptChanges();
            return dt;
        }

		/// <summary>
		/// Loads the table, rebuilds the lot combo and computes every error column before binding,
		/// so the grid shows the flags from the first paint.
		/// </summary>
		private bool LoadData()
		{
		    // Only the designer's columns are shown, so table columns such as traloi0 and xoa stay
		    // hidden.
		    grid.AutoGenerateColumns = false;
			DataTable tb = GetAllTasks();
			BindLot();
			UpdateBaithi(ref tb);
			grid.DataSource = tb;
			return true;
		}

		private void CheckGroup()
		{
			DataTable dt = DbConnect.Select("select * from subject where subjectgroupid=@0 order by startgroup", PublicVars.CurPaperInfo.ID);
			if (dt.Rows.Count == 0) return;
		}

        /// <summary>
        /// Unlike GetAllTasks, this keeps only rows with xoa null or 0, so rows with xoa 1 are also
        /// left out, and it applies neither a row limit nor the group merge.
        /// </summary>
        public static DataTable GetTasks(string mamh)
        {
            return DbConnect.Select("Select * From vbaithi where ifnull(xoa,0)=0 and mamon=@0", mamh);
        }

		/// <summary>
		/// Order matters here: options, the dethi list and the ttlo settings are loaded before
		/// LoadData, because the flag computation reads all three.
		/// </summary>
		private void TaskList_Load(object sender, EventArgs e)
		{
            string codesep = Config.RandString();
            if ((!PubVars.IsValid && !PubVars.UseSD) )
            {
                MsgBox.Show("Phần mềm chưa đăng ký, chỉ sửa được 20 bài thi.",ProductInfo.Value);
            }
			Program.StartWait(this);
			// The designer size becomes the minimum, so the window cannot shrink below the space
			// the fixed-position buttons need.
			MinimumSize = Size;
			TaskList_Resize(null, null);
			DbTools.LoadOption("");
			dsdethi = LoadDethi();
			LoadSetting();
			if (!LoadData())
			
			{
				Program.StopWait();
				Close();
			}
			else
			{
				bnNew.Enabled = AllowImport();
				
				mnuAdd.Enabled = bnNew.Enabled;

				bnImport.Enabled = bnNew.Enabled;
				bnImportParam.Enabled = bnNew.Enabled;
                DataTable tb = (DataTable)grid.DataSource;
	            // A missing question count is first refreshed through SwapList. A single subject
	            // still at zero takes the length of the first row's traloi and writes it back as
	            // NoOfQuestions; with no rows the form closes instead.
	            if (PublicVars.CurPaperInfo.QuestCount <= 0)
	            {
                    // Sửa số câu hỏi
                    SwapList.UpdateNoOfQuestion();
	                if (PublicVars.CurPaperInfo.QuestCount <= 0 && PublicVars.CurPaperInfo.IsSingle)
	                {
                        // Cập nhật số câu trả lời
	                    if (tb.Rows.Count > 0)
	                    {
	                        int sl = StringFunctions.AsString(tb.Rows[0]["traloi"]).Length;
	                        DbConnect.ExecSql("Update Subject Set NoOfQuestions=" + StringFunctions.AsString(sl) + " Where SubjectID=@0", PublicVars.CurPaperInfo.ID);
	                        PublicVars.CurPaperInfo.QuestCount = sl;
	                    }
                        else
                        {
                            MsgBox.Show("Chưa nhập số câu hỏi, vào sửa môn thi để cập nhật số câu hỏi.", ProductInfo.Value);
                            Close();
                            return;
                        }
	                }
	            }

	            // Only the first row is compared, and a length that differs from the stored count
	            // only shows a notice.
	            if (tb.Rows.Count > 0)
	            {
	                int len = StringFunctions.AsString(tb.Rows[0]["traloi"]).Length;
	                if (len != PublicVars.CurPaperInfo.QuestCount)
	                {
	                    MsgBox.Show("Lưu ý: \nSố câu hỏi của môn thi (đã nhập):" + StringFunctions.AsString(PublicVars.CurPaperInfo.QuestCount) + "\nSố câu hỏi của một bài thi: " + len, ProductInfo.Value);
	                }
	            }
                // SynSwapCode can change dethi after LoadData read it, so the list is reloaded and
                // loide recomputed.
                DbTools.SynSwapCode(true);
                dsdethi = LoadDethi();
                UpdateDethi(ref tb);

                lblExam.Text = PublicVars.CurExamDescr;
				lblSubject.Text = PublicVars.CurPaperInfo.Descr;

			    EnableWithSwap();
				grid_SelectionChanged(null, null);
				SetUndoEnable();
                // The handler is attached to KeyUp despite its name; grid KeyDown is already
                // routed to TaskList_KeyDown by the designer.
                grid.KeyUp += Grid_KeyDown;
                // Resetting DemoCount gives ImportTask a fresh count of 20 lines per form load
                // when unregistered.
                PubVars.DemoCount = 0;
                Program.StopWait();
			}

		}

	    /// <summary>
	    /// Ctrl+E sets made of every row in the current view to the selected lot id. It acts only
	    /// when the lot combo is visible and a specific lot is chosen, not the backslash entry for
	    /// all lots. The view honours the active filter, so only visible rows change, and BatchSave
	    /// binds mamon, made and mautin as parameters 0, 1 and 2.
	    /// </summary>
	    private void Grid_KeyDown(object sender, KeyEventArgs e)
	    {
            if (cboLo.Visible && e.Control && e.KeyCode == Keys.E &&
                grid.Rows.Count > 0 && StringFunctions.AsString(cboLo.SelectedValue) != "" &&
                StringFunctions.AsString(cboLo.SelectedValue) != "\\")
            {
                if (MsgBox.Show("Sửa tất cả mã đề thành mã lô?", MsgBoxButton.YesNo) ==
                    DialogResult.Yes)
                {
                    DataView dv = (grid.DataSource as DataTable).DefaultView;
                    // ToList forces the lazy Select to perform its assignments.
                    dv.Cast<DataRowView>().Select(v => v["made"] = cboLo.SelectedValue).ToList();
                    
                    DbConnect.BatchSave("update baithi set made=@1 where mamon=@0 and mautin=@2",
                        dv.Cast<DataRowView>().Select(v => v.Row).ToArray(), new string[] { "mamon", "made", "mautin" });
                    grid.Refresh();
                }
            }
        }

		/// <summary>
		/// Undo is enabled only while vbienban has rows for this subject.
		/// </summary>
		private void SetUndoEnable()
		{
            bnUndo.Enabled = DbConnect.Select("Select * From vbienban where mamon=@0", PublicVars.CurPaperInfo.Nbr).Rows.Count != 0;
        }

		/// <summary>
		/// With one distinct locham or none, the combo and its label are hidden. Otherwise an entry
		/// with id backslash is inserted first to mean all lots. The empty lot gets a fixed display
		/// text while its id stays empty, so filtering on it still matches the stored value.
		/// </summary>
		private void BindLot()
		{
			DataTable dt = DbConnect.Select("Select distinct locham as id, locham From baithi Where mamon=@0 Order By locham", PublicVars.CurPaperInfo.Nbr);
			if (dt.Rows.Count <= 1)
			{
				lblLo.Visible = false;
				cboLo.Visible = false;
				return;
			}
			DataRow dr = dt.NewRow();
			dr.ItemArray = new object[2]
			{
				"\\", 
				"Tất cả"
			};
			dt.Rows.InsertAt(dr, 0);
			try
			{
				// The catch swallows the index error raised when no row has an empty locham.
				dt.Select("locham=''")[0]["locham"] = "Gốc";
			}
			catch
			{
			}
			cboLo.DataSource = dt;
			cboLo.DisplayMember = "locham";
			cboLo.ValueMember = "id";
		}

		/// <summary>
		/// Letters A to E are stripped first, so only the other marks remain. With sym given, the
		/// result is the number of remaining characters other than sym in the whole string, minus
		/// the larger such count of the two sub-ranges. For example, with no sub-ranges, "A*-B*"
		/// and sym "-" leave "**", giving 2. With sym empty, it counts what is left after removing
		/// '*' and '-'. Unlike UpdateSlLoi, a sub-range beyond the string's end throws here.
		/// </summary>
		private int CountError(string traloi, string sym)
		{
			string t1 = "";
			string t2 = "";
			if (DbTools.From1 > 0)
			{
				t1 = traloi.Substring(DbTools.From1 - 1, DbTools.No1);
				t2 = traloi.Substring(DbTools.From2 - 1, DbTools.No2);
			}
			t1 = StringFunctions.AsString(t1).Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");
			t2 = StringFunctions.AsString(t2).Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");
			traloi = StringFunctions.AsString(traloi).Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");
			if (sym != "")
			{
				return traloi.Replace(sym, "").Length - Math.Max(t1.Replace(sym, "").Length, t2.Replace(sym, "").Length);
			}
			return traloi.Replace("*", "").Replace("-", "").Length;
		}

		/// <summary>
		/// Only the first thieu=false row sets the range; any further ones are ignored.
		/// </summary>
		private void LoadSetting()
		{
			DataTable dtOptions = DbConnect.Select("Select * From ttlo Where mamon=@0", PublicVars.CurPaperInfo.Nbr);
			SkipCode = dtOptions.Select("thieu=false");
			if (SkipCode.Length > 0)
			{
				CodeMax = StringFunctions.ParseInt(SkipCode[0]["sbdmax"]);
				CodeMin = StringFunctions.ParseInt(SkipCode[0]["sbdmin"]);
			}
			else
			{
				CodeMax = long.MaxValue;
				CodeMin = 0L;
			}
			SkipCode = dtOptions.Select("thieu=true");
		}

		/// <summary>
		/// Returns true only when the sbd parses to a number within the bounds, lies outside every
		/// skip range, and contains no '*' or '-'; a bound of zero or less means that side is open.
		/// For example, with bounds 1000..1999 and a skip range 1500..1509, 1504 fails and 1510
		/// passes. An exception from parsing, or from reading a skip range, makes the check fail.
		/// </summary>
		private bool CodeCheck(string code)
		{
			bool flag = true;
            long minv = CodeMin <= 0 ? 0 : CodeMin;
            long maxv = CodeMax <=0 ? long.MaxValue : CodeMax;
            long num = 0;
			try
			{
				num = StringFunctions.ParseInt(code, 0);
				flag = num >= minv && num <= maxv ;
			}
			catch
			{
				return false;
			}
			DataRow[] array = SkipCode;
			foreach (DataRow dataRow in array)
			{
				try
				{
					if (num >= StringFunctions.ParseInt(dataRow["sbdmin"]) && num <= StringFunctions.ParseInt(dataRow["sbdmax"]))
					{
						return false;
					}
				}
				catch
				{
					return false;
				}
			}
			return flag && code.IndexOf("*") < 0 && code.IndexOf("-") < 0;
		}

		/// <summary>
		/// Each search resumes one character past the previous match, so longer substrings may be
		/// counted overlapping; for the single characters passed here it is a plain count.
		/// </summary>
		private int CountSubstr(string substr, string text)
		{
			int p = text.IndexOf(substr);
			int cnt = 0;
			while (p >= 0)
			{
				cnt++;
				p = text.IndexOf(substr, p + 1);
			}
			return cnt;
		}

		/// <summary>
		/// When the swap check is skipped, loide keeps whatever value it already had.
		/// </summary>
		private void UpdateLoiDe(ref DataRow dr)
		{
			if (!DbTools.SkipSwapCheck)
				if (!dsdethi.Contains(StringFunctions.AsString(dr["made"])))
					dr["loide"] = "X";
				else
					dr["loide"] = "";
		}

		private void UpdateLoiSbd(ref DataRow dr)
		{
			if (!CodeCheck(StringFunctions.AsString(dr["sbd"])))
				dr["loisbd"] = "X";
			else
				dr["loisbd"] = DBNull.Value;
		}

		/// <summary>
		/// If only the second Substring throws, t1 keeps its value and t2 stays empty; if the first
		/// throws, both stay empty and the full counts are used.
		/// </summary>
		private void UpdateSlLoi(ref DataRow dr)
		{
			string traloi = StringFunctions.AsString(dr["traloi"]);
			string t1 = "";
			string t2 = "";
			if (DbTools.From1 > 0)
			{
				try
				{
					t1 = traloi.Substring(DbTools.From1 - 1, DbTools.No1);
					t2 = traloi.Substring(DbTools.From2 - 1, DbTools.No2);
				}
				catch
				{
				}
			}
			// Marks inside the sub-ranges are discounted by the larger of the two counts. Example:
			// traloi "--A*-" with sub-ranges 1..2 and 5..5 gives 3 dashes minus max(2, 1), so
			// slblk is 1, and sldbl is 1.
			dr["slblk"] = CountSubstr( "-", traloi) - Math.Max(CountSubstr( "-", t1), CountSubstr( "-", t2));
			dr["sldbl"] = CountSubstr( "*", traloi) - Math.Max(CountSubstr( "*", t1), CountSubstr( "*", t2));
		}

		/// <summary>
		/// Deleted rows are skipped because reading their current values throws. trangthai becomes
		/// T when xoa is 1 (rows added through bnNew) and S when traloi differs from traloi0;
		/// otherwise it keeps its earlier value. loibl is X when DbTools.CheckOption returns 3 for
		/// traloi.
		/// </summary>
		private void UpdateBaithi(ref DataRow dr)
		{
			if (dr.RowState == DataRowState.Deleted)
				return;
            UpdateSlLoi(ref dr);

            UpdateLoiSbd(ref dr);

            DataTable dt = dr.Table;
            string sbd = StringFunctions.AsString(dr["sbd"]);
            // Each call scans the whole table for the same sbd among non-deleted rows, so a
            // table-wide pass costs rows squared comparisons.
            if (dt.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted && StringFunctions.AsString(r["sbd"]) == sbd).Count() > 1)
				dr["loitrung"] = "X";
			else
				dr["loitrung"] = DBNull.Value;

			UpdateLoiDe(ref dr);
			if (StringFunctions.AsString(dr["xoa"]) == "1")
				dr["trangthai"] = "T"; 
            else
				if (StringFunctions.AsString(dr["traloi0"]) != StringFunctions.AsString(dr["traloi"]))
					dr["trangthai"] = "S"; 
			if (DbTools.CheckOption(dr["traloi"]) == 3)
				dr["loibl"] = "X";
			else
				dr["loibl"] = DBNull.Value;

		}

		private void UpdateBaithi(ref DataTable tb)
		{
		    dssbd = DbConnect.Select("Select distinct sbd From vBaithi Where mamon=@0" +
		                             " And ifnull(xoa,0) <> -1 ", PublicVars.CurPaperInfo.Nbr);
		    // For a group with more than one child subject, the distinct sbd list covers all
		    // subjects sharing this subjectgroupid.
		    if (PubFuncs.ChildListSubject().Count > 1)
		    {
		        dssbd = DbConnect.Select("Select distinct sbd From vBaithi Where mamon in(select subjectnbr " +
		                                 "from subject where subjectgroupid=@0)" +
		                                 " And ifnull(xoa,0) <> -1 ", PublicVars.CurPaperInfo.ID);
		    }
            // Rows are visited by index and their column values are set in place.
            for (int i = 0; i < tb.Rows.Count; i++)
			{
				DataRow dr = tb.Rows[i];
				UpdateBaithi(ref dr);
			}
		    dssbd = null;
		}


		/// <summary>
		/// DataTable.Select skips deleted rows, and only rows already marked loitrung X are
		/// rechecked, which clears the mark once their duplicate has been deleted or changed.
		/// </summary>
		private void UpdateTrung(ref DataTable tb)
		{
			DataRow[] dr = tb.Select("loitrung='X'");
			for (int i = 0; i < dr.Length ; i++)
			{
				DataRow drr = dr[i];
				UpdateBaithi(ref drr);
			}
		}

		private void UpdateDethi(ref DataTable tb)
		{
			for (int i = 0; i < tb.Rows.Count; i++)
			{
				DataRow dr = tb.Rows[i];
				if (dr.RowState != DataRowState.Deleted)
					UpdateLoiDe(ref dr);
			}
		}

		private void UpdateSbd(ref DataTable tb)
		{
			for (int i = 0; i < tb.Rows.Count; i++)
			{
				DataRow dr = tb.Rows[i];
				if (dr.RowState != DataRowState.Deleted)
					UpdateLoiSbd(ref dr);
			}
		}

		/// <summary>
		/// F6, F5 and F2 open the image, add a row and edit it. With Ctrl held, the key value is
		/// cast to a character and lowercased: D runs automatic made correction, R toggles the
		/// logic filter, J opens the custom filter, T deletes and Z undoes.
		/// </summary>
		private void TaskList_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyData)
			{
				case Keys.F6:
					bnViewImage_Click(null, null);
					break;
				case Keys.F5:
					bnNew_Click(null, null);
					break;
				case Keys.F2:
					bnEdit_Click(null, null);
					break;
			}
			if (!e.Control)
				return;

			// For letter keys the key value equals the uppercase character code, so the cast and
			// lowercasing give the letter pressed.
			switch (StringFunctions.LowerCase(StringFunctions.AsString((char)e.KeyValue))[0])
			{
				case 'd':
					bnDynEdit_Click(null, null);
					break;
				case 'r':
					bnLogicFilter_Click(null, null);
					break;
				case 'j':
					bnCustom_Click(null, null);
					break;
				case 't':
					bnDelete_Click(null, null);
					break;
				case 'z':
					bnUndo_Click(null, null);
					break;
			}
		}

		/// <summary>
		/// Header cells (index -1) are ignored. The editor works on grid.CurrentRow. Only a Yes
		/// result recomputes that row, rechecks existing duplicates and refreshes GetTTThisinh and
		/// the undo button.
		/// </summary>
		private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex <= -1 || e.RowIndex <= -1)
				return;
			EditorForm evt = new EditorForm
			{
			    CurRow = grid.CurrentRow
			};
            if (evt.ShowDialog(this) != DialogResult.Yes) return;
		    DataTable tb = (DataTable) grid.DataSource;
		    DataRow dr = ((DataRowView) (grid.CurrentRow.DataBoundItem)).Row;
		    UpdateBaithi(ref dr);
		    UpdateTrung(ref tb);
		    ResultPrinter.GetTTThisinh(tb, "sbd");
		    SetUndoEnable();
		}

        /// <summary>
        /// The path joins the exam directory, the group or subject Nbr, and grid columns 2 and 3
        /// (locham and tenfile in the designer order). The row position ri is taken from the table,
        /// not the grid, so it stays correct while a filter hides rows.
        /// </summary>
        protected void bnViewImage_Click(object sender, EventArgs e)
        {
            if (!bnViewImage.Enabled) return;
            var dt = (DataTable)grid.DataSource;
            if (grid.CurrentCell != null)
            {
                string xxx = (PublicVars.CurSubjectGroup.IsGroupWithMerge()) ? PublicVars.CurSubjectGroup.Nbr : PublicVars.CurPaperInfo.Nbr;

                DataTable dtSubject = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", xxx);
                int i = grid.CurrentCell.RowIndex;
                int ri = dt.Rows.IndexOf(((DataRowView)grid.CurrentRow.DataBoundItem).Row);
                try
                {
                    string szIma1 = Path.Combine(PublicVars.ExamDir, xxx);
                    string szImage = StringFunctions.AsString(grid[3, i].Value);
                    try
                    {
                        szImage = Path.Combine(StringFunctions.AsString(grid[2, i].Value), szImage);
                    }
                    catch
                    {
                    }
                    szImage = szImage.Replace(@"\\", @"\");
                    int mult = 0;
                    try
                    {
                        mult = StringFunctions.ParseInt(dt.Rows[ri]["sotrang"]);
                    }
                    catch
                    {
                    }
                    String szfile1;
                    // With sotrang above zero, all files in that directory sharing the image's
                    // extension are sorted, and sotrang+1 consecutive files starting at
                    // ri*(sotrang+1) are shown. For example, with sotrang 1 and ri 3, files 6 and
                    // 7 are shown.
                    String[] ImgList = new String[mult + 1];
                    if (mult > 0)
                    {
                        var fiList = Directory.GetFiles(new FileInfo(Path.Combine(szIma1, szImage)).Directory.FullName, "*" + szImage.Substring(szImage.LastIndexOf(".")));
                        Array.Sort(fiList);
                        int delta = ri * (mult + 1);
                        // A directory with fewer than (ri+1)*(sotrang+1) matching files throws
                        // here, and the outer catch shows its message.
                        szfile1 = fiList[delta];

                        for (int k = 0; k <= mult; k++)
                            ImgList[k] = fiList[k + delta];
                    }
                    else
                    {
                        szfile1 = Path.Combine(szIma1, szImage.Trim());
                        ImgList[0] = szfile1;
                    }

                    if (!File.Exists(szfile1))
                    {
                        MsgBox.Show("Không tìm thấy file: " + szfile1, ProductInfo.Value);
                        return;
                    }

                    // An empty Subject result also throws here and ends in the outer catch.
                    string mSendSave = Path.Combine(PublicVars.CurDir, "Data", "Templates", StringFunctions.AsString(dtSubject.Rows[0]["filemau"]));
                    try
                    {
                        viewForm = new ViewForm
                        {
                            ListFiles = ImgList,
                            ShowInTaskbar = true,
                            Template = mSendSave
                        };
                        // Any failure while building or showing the viewer is swallowed.
                        viewForm.Designer.WholePageEvent(null,null);
                        viewForm.Show();
                    }
                    catch
                    {
                    }
                }
                catch
                {
                    MsgBox.Show("Không có tên file trong dữ liệu bài thi.", ProductInfo.Value);
                }
            }
            return;
        }

		/// <summary>
		/// The button text records the state. Turning the filter on reads cblank, cdouble and
		/// clogic from the Subject row; turning it off clears filter and unfilters the grid.
		/// </summary>
		private void bnLogicFilter_Click(object sender, EventArgs e)
		{
			
			if (bnLogicFilter.Text == "Lọc")
			{
				DataTable dt = DbConnect.Select("Select * From Subject Where SubjectID=@0", PublicVars.CurPaperInfo.ID);

				int c1 = 0;

				int c2 = 0;

			    bool lg = false;


				c1 = StringFunctions.ParseInt(dt.Rows[0]["cblank"]);

				c2 = StringFunctions.ParseInt(dt.Rows[0]["cdouble"]);

				lg = StringFunctions.AsString(dt.Rows[0]["clogic"]) == "True";

		        // The expression starts as "False" so thresholds can be ORed on. With clogic true,
		        // all error flags plus both thresholds are ORed. With clogic false only one
		        // threshold is added, blank first: cblank 3 and cdouble 2 give "False Or
		        // slblk>=3".
		        filter = "False";
				if (lg)
				{
					filter = "loisbd='X' or loitrung='X' or loibl='X' ";
                    if (!DbTools.SkipSwapCheck)
                        filter += " or loide='X'";
					if (c1 > 0)
						filter = filter + " Or slblk>=" + c1;
                    if (c2 > 0)
						filter = filter + " Or sldbl>=" + c2;

				}
                else if (c1 > 0)
					filter = filter + " Or slblk>=" + c1;
				else if (c2 > 0)
					filter = filter + " Or sldbl>=" + c2;

			    // When nothing was added and the lot combo is hidden, the grid is only unfiltered
			    // and the button text stays; otherwise the lot handler applies the combined
			    // filter.
			    if (filter == "False" && !cboLo.Visible)
				    grid.UnFilter();
			    else
			    {
				    bnLogicFilter.Text = "Bỏ lọc";
				    cboLo_SelectedIndexChanged(null, null);
			    }
		    }
			else
			{
				bnLogicFilter.Text = "Lọc";
				filter = "";
				grid.UnFilter();
			}

		}

		private void bnCustom_Click(object sender, EventArgs e)
		{
			CustomFilter dialog = new CustomFilter();
			if (ShowForm(dialog) == DialogResult.Yes)
			{
			}
		}

		/// <summary>
		/// Reuses the double-click path with the current cell; the Enabled check stops F2 from
		/// acting unless exactly one row is selected.
		/// </summary>
		private void bnEdit_Click(object sender, EventArgs e)
		{
            if (!bnEdit.Enabled) return;
            grid_CellDoubleClick(null, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex));
            grid.Refresh();
		}

		/// <summary>
		/// The row is added to the table first, with xoa 1, so the editor can bind to it as the
		/// current grid row; if the dialog is not confirmed with Yes it is removed again.
		/// </summary>
		private void bnNew_Click(object sender, EventArgs e)
		{
			DataTable tb = (DataTable)grid.DataSource;
			DataRow dr = tb.NewRow();
			dr["xoa"] = 1;
			tb.Rows.Add(dr);
			grid.CurrentCell = grid[0, grid.RowCount - 1];
		    EditorForm evt = new EditorForm
		    {
		        IsNew = true,
		        CurRow = grid.CurrentRow
		    };
            if (evt.ShowDialog(this) == DialogResult.Yes)
			{
				UpdateBaithi(ref dr);
				ResultPrinter.GetTTThisinh(tb, "sbd");
				SetUndoEnable();
			}
			else
			{
				tb.Rows.Remove(dr);
			}
		}

		/// <summary>
		/// Finds a made in dsde of the same length that differs from de in exactly one position;
		/// removing character i from both leaves equal strings for exactly that position. A result
		/// comes back only when one such made exists. Example: de "132" against "137" and "182"
		/// returns null, and against "137" alone returns "137".
		/// </summary>
		private string AutoCorrectSwaps(string de, DataTable dsde)
		{
			string m;
			string cmp1, cmp2;
		    string found1 = null;
            string found2 = null;
		    foreach (DataRow dr in dsde.Rows)
		    {
                m = StringFunctions.AsString(dr["made"]);
                if (m.Length != de.Length) continue;
		        for (int i = 0; i < m.Length; i++)
		        {
		            cmp1 = de.Substring(0, i) + de.Substring(i + 1);
		            cmp2 = m.Substring(0, i) + m.Substring(i + 1);
		            if (cmp1 == cmp2)
		            {
		                if (found1 == null)
		                    found1 = m;
		                else
		                    found2 = m;
		            }
		        }
		    }
		    // Ko được có lỗi > 1
		    if (found2 == null) return found1;
		    else return null;
		}

        /// <summary>
        /// Only made values longer than 2 characters are tried. On success, made1 is written for
        /// that mautin and the in-memory made is replaced; loide is not recomputed here.
        /// </summary>
        private bool AutoCorrectSwaps(DataRow dr, DataTable dsde)
        {
            string made = StringFunctions.AsString(dr["made"]);
            if (made.Length > 2)
            {
                made = AutoCorrectSwaps(made, dsde);
                if (made != null)
                {
                    DbConnect.ExecSql("Update baithi Set made1=@0 Where mamon=@1 And mautin=@2", made, PublicVars.CurPaperInfo.Nbr, dr["mautin"]);
                    dr["made"] = made;
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// Works on every row flagged loide X in the table, including rows hidden by the grid
		/// filter, and returns how many were corrected.
		/// </summary>
		private int AutoCorrectSwaps()
		{
		    var dr = (DataTable) grid.DataSource;
		    DataRow[] drr = dr.Select("loide='X'");
            DataTable dsde = DbConnect.Select("Select * From dethi Where mamon=@0", PublicVars.CurSubjectGroup.Nbr);
			int count = 0;
			foreach (DataRow r in drr)
			{
				if (AutoCorrectSwaps(r, dsde))
				{
					count++;
				}
			}
			return count;
		}

		private void bnDynEdit_Click(object sender, EventArgs e)
		{
			int sl = AutoCorrectSwaps();
			MsgBox.Show("Đã sửa tự động được (" + StringFunctions.AsString(sl) + ") mã đề.");
		}

		/// <summary>
		/// A group processed without merging refuses deletion. Otherwise the selected rows leave
		/// the grid, grid_OnMirenoGridDeleteRow (wired on the grid) marks rows with xoa=-1 in
		/// baithi, and the remaining duplicate flags are rechecked.
		/// </summary>
		private void bnDelete_Click(object sender, EventArgs e)
		{
		    if (grid.CurrentCell == null) return;

			if (PublicVars.CurPaperInfo.IsGroupWithoutMerge())
			{
				//Nếu là môn gộp xử lý riêng thì không được xóa?
				MsgBox.Show("Môn gộp xử lý riêng không được xóa?");
			}
			else if (MsgBox.Show("Xóa " + ((grid.SelectedRows.Count == 1) ? "" : (StringFunctions.AsString(grid.SelectedRows.Count) + " ")) + " bài thi này?", MsgBoxButton.YesNo) == DialogResult.Yes)
			{
			    grid.DeleteSelected();
			    var tb = (DataTable) grid.DataSource;
			    UpdateTrung(ref tb);
				SetUndoEnable();
			}
		}

		/// <summary>
		/// For each child subject, rows added by the user (xoa 1) are deleted, and sbd1, made1,
		/// traloi1 and xoa are reset on the rest before the table reloads.
		/// </summary>
		private void bnUndo_Click(object sender, EventArgs e)
		{
			if (MsgBox.Show("Xóa tất cả thông tin đã sửa về ban đầu?", MsgBoxButton.YesNo) == DialogResult.Yes)
			{
				foreach (SubSubject ss in PubFuncs.ChildListSubject())
				{
					DbConnect.ExecSql("Delete From baithi Where ifnull(xoa,0)=1 And mamon=@0", ss.Nbr);
					// Setting xoa to 0 on every row also brings back rows that were marked xoa -1.
					DbConnect.ExecSql("Update baithi set sbd1='', made1='',traloi1='', xoa=0 Where mamon=@0", ss.Nbr);
				}
				LoadData();
                EnableWithSwap();
			}
		}

        private void TaskList_FormClosed(object sender, FormClosedEventArgs e)
        {
            viewForm.Close();
        }

        private void bnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void bnSwapList_Click(object sender, EventArgs e)
		{			
			MSwapList frmSwlist = new MSwapList();
			frmSwlist.ShowDialog(this);
		}

		private void bnReport_Click(object sender, EventArgs e)
		{
			ResultPrinter.PrintReport(PublicVars.CurPaperInfo.Nbr);
		}

        
		private void bnSubInfo_Click(object sender, EventArgs e)
		{
			popupSubject.Show(Left + bnSubInfo.Left + split2.Left, Top + bnSubInfo.Top + popupSubject.Height + bnSubInfo.Height/2);
		}

		/// <summary>
		/// With the swap check skipped, the made and loide columns are hidden and made editing is
		/// disabled.
		/// </summary>
		private void EnableWithSwap()
		{
			mnuSwapEdit.Enabled = !DbTools.SkipSwapCheck;
			made.Visible = !DbTools.SkipSwapCheck;
			Emade.Visible = !DbTools.SkipSwapCheck;
		}

		private void mnuSubEdit_Click(object sender, EventArgs e)
		{
			ExamSubOptions dialog = new ExamSubOptions();
			if (ShowForm(dialog) == DialogResult.Yes)
			{
				DbTools.LoadOption("");
				var tb = (DataTable) grid.DataSource;
				UpdateBaithi(ref tb);
				EnableWithSwap();
			}
		}

		/// <summary>
		/// Reads by CurSubjectGroup.Nbr, not CurPaperInfo.Nbr, and returns a new list each call.
		/// </summary>
		public static List<string> LoadDethi()
		{
			string mph = PublicVars.CurSubjectGroup.Nbr;
			var lcodedt = new List<string>();
			DataTable df = DbConnect.Select("Select made From dethi Where mamon=@0", mph);
            foreach (DataRow dr in df.Rows)
            {
                lcodedt.Add(StringFunctions.AsString(dr[0]));
            }
    		return lcodedt;
		}

		private void mnuSwapEdit_Click(object sender, EventArgs e)
		{
			MSwapList dialog = new MSwapList();
			if (ShowForm(dialog) == DialogResult.Yes)
			{
				DataTable tb = (DataTable)grid.DataSource;
				dsdethi = LoadDethi();
				UpdateDethi(ref tb);
			}
		}

		private void mnuCodeEdit_Click(object sender, EventArgs e)
		{
			CodeDefine evt = new CodeDefine();
			ShowForm(evt);
			LoadSetting();
			var dt = (DataTable)grid.DataSource;
		    UpdateSbd(ref dt);
		}

		/// <summary>
		/// Edit and view image need exactly one selected row and delete needs at least one; filter,
		/// custom filter and report need a non-empty table.
		/// </summary>
		private void grid_SelectionChanged(object sender, EventArgs e)
		{
			bnEdit.Enabled = grid.SelectedRows.Count == 1;
			mnuEdit.Enabled = bnEdit.Enabled;
			bnDelete.Enabled = grid.SelectedRows.Count > 0; 
			mnuDelete.Enabled = bnDelete.Enabled;
			bnViewImage.Enabled = bnEdit.Enabled;
			mnuViewImage.Enabled = bnViewImage.Enabled;
			bnLogicFilter.Enabled = (grid.DataSource as DataTable).Rows.Count > 0;
            bnCustom.Enabled = bnLogicFilter.Enabled;
            bnReport.Enabled = bnLogicFilter.Enabled;

			// Unless FullFunction equals the one AppVersion value tested here, the editing, import
			// and filter controls are hidden and the context menu is disabled on every selection
			// change.
			if (FullFunction != AppVersion.McTestLite)
			{
				bnUndo.Visible = false;
				bnReport.Visible = false;
				bnImport.Visible = false;
				bnImportParam.Visible = false;
				bnNew.Visible = false;
				mnuCodeEdit.Visible = false;
				bnCustom.Visible = false;
				bnLogicFilter.Visible = false;
				bnViewImage.Visible = false;
				popupMain.Enabled = false;
				bnDelete.Visible = false;
				bnEdit.Visible = false;
			}
		}

		private void bnImportParam_Click(object sender, EventArgs e)
		{
			ImportTaskOption frmParam = new ImportTaskOption();
			ShowForm(frmParam);
		}

		/// <summary>
		/// Index 0 is the all-lots entry from BindLot. Any other entry ANDs a locham equality onto
		/// the logic filter: filter "loisbd='X'" with lot "L2" gives "(loisbd='X') And
		/// locham='L2'".
		/// </summary>
		private void cboLo_SelectedIndexChanged(object sender, EventArgs e)
		{
		    if (grid.DataSource == null) return;

		    string newf = filter == "" ? "" : "(" + filter + ") And ";
			if (cboLo.SelectedIndex > 0)
				grid.Filter(newf + "locham='" + StringFunctions.AsString(cboLo.SelectedValue) + "'");
			else
			{
				if (filter == "")
					grid.UnFilter();
				else
					grid.Filter(filter);
			}
		}

		/// <summary>
		/// Returns ten values read from the Subject row: 1-based start and length pairs for sbd,
		/// made, traloi and the image name, then pblank and pdouble. An empty list means import is
		/// not configured, which happens when the sbd or traloi start or length is not positive, or
		/// when a column cannot be read.
		/// </summary>
		private ArrayList GetImportParam()
		{
            var dt = DbConnect.Select("Select * From Subject Where SubjectId=@0", PublicVars.CurPaperInfo.ID);
            var paramList = new ArrayList();
			try
			{
				paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pfsbd"]));
				paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pnsbd"]));
				paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pfmade"]));
				paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pnmade"]));
				paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pftraloi"]));
				paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pntraloi"]));
				paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pfimage"]));
				paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pnimage"]));
                paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pblank"]));
                paramList.Add(StringFunctions.ParseInt(dt.Rows[0]["pdouble"]));
				if (StringFunctions.AsInt(paramList[0])<=0 || StringFunctions.AsInt(paramList[1])<=0 || StringFunctions.AsInt(paramList[4])<=0 || StringFunctions.AsInt(paramList[5])<=0)
					return new ArrayList();
			}
			catch
			{
				return new ArrayList();
			}
			return paramList;
		}

		private bool AllowImport()
		{
			return true;
		}

		/// <summary>
		/// Returns false only when the import parameters are missing; otherwise every line of the
		/// file is inserted into baithi once per child subject.
		/// </summary>
		private bool ImportTask(string file)
		{
			ArrayList paramList = GetImportParam();
			if (paramList == null || paramList.Count == 0)
				return false;
			FileInfo fileInfo = new FileInfo(file);
			string anbd = "";
			string amade = "";
			string atraloi = "";
			string aImage = "";
			string locham = "";
			locham = fileInfo.Name;
			locham = locham.Substring(0, locham.LastIndexOf("."));
			// The lot is the file name without extension after the first underscore, so "X_L2.txt"
			// gives "L2"; without an underscore past the first character, the lot is empty.
			if (locham.IndexOf("_") > 0)
			{
				try
				{
					locham = locham.Substring(locham.IndexOf("_") + 1);
				}
				catch
				{
					locham = "";
				}
			}
			else
				locham = "";
			// Each line is cut into fixed-width fields; a field beyond the line's end becomes
			// empty instead of stopping the import, and made and image stay empty when their start
			// is not positive.
			string[] lines = File.ReadAllLines(file);
			// The returned value is the mautin offset; each line gets that offset plus its 1-based
			// line number.
			int startItem = Progress.PrepareLocham(locham);
			SQLiteConnection conn = DbConnect.Connection;
			if (conn.State != ConnectionState.Open)
				conn.Open();
			// All inserts of one file share a transaction committed after the last line; an
			// exception leaving the block disposes it uncommitted, which rolls the inserts back.
			using (SQLiteTransaction trans = conn.BeginTransaction())
			{
				using (SQLiteCommand cmd = conn.CreateCommand())
				{
                    int nitem=1;
					foreach (string lineread in lines)
					{
						try
						{
							anbd = lineread.Substring(StringFunctions.AsInt(paramList[0]) - 1, StringFunctions.AsInt(paramList[1]));
						}
						catch
						{
							anbd = "";
						}
						if (StringFunctions.AsInt(paramList[2]) > 0)
						{
							try
							{
								amade = lineread.Substring(StringFunctions.AsInt(paramList[2]) - 1, StringFunctions.AsInt(paramList[3]));
							}
							catch
							{
								amade = "";
							}
						}
						else
							amade = "";
						try
						{
							atraloi = lineread.Substring(StringFunctions.AsInt(paramList[4]) - 1, StringFunctions.AsInt(paramList[5]));
						}
						catch
						{
							atraloi = "";
						}
						if (StringFunctions.AsInt(paramList[6]) > 0)
						{
							try
							{
								aImage = lineread.Substring(StringFunctions.AsInt(paramList[6]) - 1, StringFunctions.AsInt(paramList[7]));
							}
							catch
							{
								aImage = "";
							}
						}
						else
							aImage = "";
						// The post-increment makes an unregistered import stop at the 21st line
						// processed since the last reset, counting across all files of one import.
						if (PubVars.DemoCount++ >= 20 && !PubVars.IsValid && !PubVars.UseSD)
							break;
						foreach (SubSubject ss in PubFuncs.ChildListSubject())
						{
							string traloiMon = atraloi;
							// Each child's slice starts at Start-1 (0 when Start is not positive)
							// and is padded with '-' when the line is short. With Start 41 and
							// QuestCount 30 on a 60-character traloi, the string is padded to 70
							// and characters 41 to 70 are taken, the last 10 being dashes.
							int start = ss.Start > 0 ? ss.Start - 1 : 0;
							if (traloiMon.Length < start + ss.QuestCount)
								traloiMon = traloiMon.PadRight(start + ss.QuestCount, '-');
							traloiMon = traloiMon.Substring(start, ss.QuestCount);
							DbConnect.BatchSave(cmd, "Insert Into baithi(mamon,mautin,sbdc,made,traloi,locham,tenfile) Values(@0,@1,@2,@3,@4,@5,@6)", ss.Nbr, (startItem + nitem), anbd, amade, traloiMon, locham, aImage.Trim());
						}
						nitem++;
					}
				}
				trans.Commit();
			}
			return true;
		}

		/// <summary>
		/// Imports every file in the exam directory matching the subject Nbr, an underscore and
		/// .txt; c counts files for which ImportTask returned true, and the table reloads only when
		/// it is above zero.
		/// </summary>
		private void bnImport_Click(object sender, EventArgs e)
		{
			string dir = PublicVars.ExamDir;
			string[] files = Directory.GetFiles(dir, PublicVars.CurPaperInfo.Nbr + "_*.txt");
			int c = 0;
			Program.StartWait(this);
			foreach (string f in files)
			{
				if (ImportTask(f))
					c++;
			}
			if (c > 0)
			{
				LoadData();
				Program.StopWait();
				MsgBox.Show(string.Format("Đã import được {0} lô chấm.", c), ProductInfo.Value);
			}
			else
			{
				Program.StopWait();
				MsgBox.Show("Không tìm thấy file text dạng " + PublicVars.CurPaperInfo.Nbr + "_*.txt trong thư mục\n" + dir, ProductInfo.Value);
			}
		}

	    /// <summary>
	    /// Counts the grid's rows, which follow the active filter, and is refreshed on every
	    /// repaint.
	    /// </summary>
	    private void grid_Paint(object sender, PaintEventArgs e)
	    {
	        lblSumTask.Text = StringFunctions.AsString(grid.RowCount);
	    }

	    /// <summary>
	    /// Cells[0] is the mautin column. The row is marked xoa=-1 rather than removed, in every
	    /// listed sub-subject for a merged group, and GetAllTasks skips such rows.
	    /// </summary>
	    private void grid_OnMirenoGridDeleteRow(DataGridViewRowEventArgs e)
	    {
	        string status = StringFunctions.AsString(e.Row.Cells[0].Value);
	        if (PublicVars.CurPaperInfo.IsGroupWithMerge())
	        {
	            foreach (SubSubject ss in PublicVars.ListSubSubject)
	            {
	                DbConnect.ExecSql("Update baithi Set xoa=-1 Where mamon=@0 And mautin=@1", ss.Nbr, status);
	            }
	        }
	        else
	            DbConnect.ExecSql("Update baithi Set xoa=-1 Where mamon=@0 And mautin=@1", PublicVars.CurPaperInfo.Nbr,
	                              status);
	    }

	    /// <summary>
	    /// The grid's own row deletion is cancelled and routed through bnDelete_Click, so the
	    /// confirmation and the group rule apply.
	    /// </summary>
	    private void grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
	    {
	        bnDelete_Click(null, null);
	        e.Cancel = true;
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
		/// Designer layout. The grid columns bind by DataPropertyName to the table's columns, and
		/// their order fixes the indexes 0, 2 and 3 read by grid_OnMirenoGridDeleteRow and
		/// bnViewImage_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskList));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			this.split1 = new SplitContainer();
			this.split2 = new SplitContainer();
			this.bnSubInfo = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.popupSubject = new ContextMenuStrip(this.components);
			this.mnuSubEdit = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.mnuSwapEdit = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.mnuCodeEdit = new ToolStripMenuItem();
			this.lblSubject = new Label();
			this.lblExam = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.grid = new ElteLor.Windows.Forms.MirenoDataGridView(this.components);
			this.popupMain = new ContextMenuStrip(this.components);
			this.mnuAdd = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.mnuDelete = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.mnuEdit = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.mnuViewImage = new ToolStripMenuItem();
			this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
			this.bnReport = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnUndo = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnViewImage = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnCustom = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.cboLo = new ElteLor.Windows.Forms.MirenoComboBox();
			this.lblLo = new ElteLor.Windows.Forms.MirenoLabel();
			this.bnExit = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnLogicFilter = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnImport = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnImportParam = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnDelete = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnEdit = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.bnNew = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.lblSumTask = new ElteLor.Windows.Forms.MirenoLabel();
			this.mautin = new DataGridViewTextBoxColumn();
			this.TT = new DataGridViewTextBoxColumn();
			this.cLocham = new DataGridViewTextBoxColumn();
			this.tenfile = new DataGridViewTextBoxColumn();
			this.slblk = new DataGridViewTextBoxColumn();
			this.sldbl = new DataGridViewTextBoxColumn();
			this.ESBD = new DataGridViewTextBoxColumn();
			this.Emade = new DataGridViewTextBoxColumn();
			this.Etrung = new DataGridViewTextBoxColumn();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.SBD = new DataGridViewTextBoxColumn();
			this.made = new DataGridViewTextBoxColumn();
			this.traloi = new DataGridViewTextBoxColumn();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			this.split1.Panel2.SuspendLayout();
			this.split1.SuspendLayout();
			this.split2.Panel1.SuspendLayout();
			this.split2.Panel2.SuspendLayout();
			this.split2.SuspendLayout();
			this.popupSubject.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.popupMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// gLine1
			// 
			this.gLine1.Size = new System.Drawing.Size(810, 2);
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-1, 574);
			this.LineLabel.Visible = false;
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(794, 20);
			this.shadow.Text = "Xử Lý Bài Thi";
			// 
			// images
			// 
			this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.Images.SetKeyName(0, "");
			this.images.Images.SetKeyName(1, "");
			this.images.Images.SetKeyName(2, "");
			this.images.Images.SetKeyName(3, "");
			this.images.Images.SetKeyName(4, "");
			this.images.Images.SetKeyName(5, "");
			this.images.Images.SetKeyName(6, "");
			this.images.Images.SetKeyName(7, "");
			this.images.Images.SetKeyName(8, "");
			this.images.Images.SetKeyName(9, "");
			this.images.Images.SetKeyName(10, "");
			this.images.Images.SetKeyName(11, "");
			this.images.Images.SetKeyName(12, "");
			this.images.Images.SetKeyName(13, "");
			this.images.Images.SetKeyName(14, "");
			this.images.Images.SetKeyName(15, "");
			this.images.Images.SetKeyName(16, "");
			this.images.Images.SetKeyName(17, "");
			this.images.Images.SetKeyName(18, "");
			this.images.Images.SetKeyName(19, "");
			this.images.Images.SetKeyName(20, "");
			this.images.Images.SetKeyName(21, "");
			this.images.Images.SetKeyName(22, "");
			this.images.Images.SetKeyName(23, "");
			this.images.Images.SetKeyName(24, "");
			this.images.Images.SetKeyName(25, "");
			this.images.Images.SetKeyName(26, "");
			this.images.Images.SetKeyName(27, "");
			this.images.Images.SetKeyName(28, "");
			this.images.Images.SetKeyName(29, "");
			this.images.Images.SetKeyName(30, "");
			this.images.Images.SetKeyName(31, "");
			this.images.Images.SetKeyName(32, "");
			this.images.Images.SetKeyName(33, "check.bmp");
			// 
			// bnOK1
			// 
			this.bnOK1.FlatAppearance.BorderSize = 0;
			this.bnOK1.Location = new System.Drawing.Point(343, 574);
			this.bnOK1.Visible = false;
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(406, 577);
			this.bnExit1.Visible = false;
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(794, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 568);
			this.stInfo.Size = new System.Drawing.Size(794, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 674;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(794, 20);
			this.lblTitle.Text = "Xử Lý Bài Thi";
			// 
			// split1
			// 
			this.split1.Dock = DockStyle.Fill;
			this.split1.FixedPanel = FixedPanel.Panel1;
			this.split1.IsSplitterFixed = true;
			this.split1.Location = new System.Drawing.Point(0, 0);
			this.split1.Name = "split1";
			this.split1.Orientation = Orientation.Horizontal;
			this.split1.Panel2.Controls.Add(this.split2);
			this.split1.Panel2.Padding = new Padding(10, 5, 10, 10);
			this.split1.Size = new System.Drawing.Size(794, 568);
			this.split1.SplitterDistance = 26;
			this.split1.TabIndex = 70;
			// 
			// split2
			// 
			this.split2.Dock = DockStyle.Fill;
			this.split2.FixedPanel = FixedPanel.Panel2;
			this.split2.Location = new System.Drawing.Point(10, 5);
			this.split2.Name = "split2";
			this.split2.Orientation = Orientation.Horizontal;
			this.split2.Panel1.Controls.Add(this.bnSubInfo);
			this.split2.Panel1.Controls.Add(this.lblSubject);
			this.split2.Panel1.Controls.Add(this.lblExam);
			this.split2.Panel1.Controls.Add(this.label2);
			this.split2.Panel1.Controls.Add(this.label1);
			this.split2.Panel1.Controls.Add(this.grid);
			this.split2.Panel1.Padding = new Padding(8, 40, 0, 0);
			this.split2.Panel2.Controls.Add(this.mirenoLabel1);
			this.split2.Panel2.Controls.Add(this.bnReport);
			this.split2.Panel2.Controls.Add(this.bnUndo);
			this.split2.Panel2.Controls.Add(this.bnViewImage);
			this.split2.Panel2.Controls.Add(this.bnCustom);
			this.split2.Panel2.Controls.Add(this.cboLo);
			this.split2.Panel2.Controls.Add(this.lblLo);
			this.split2.Panel2.Controls.Add(this.bnExit);
			this.split2.Panel2.Controls.Add(this.bnLogicFilter);
			this.split2.Panel2.Controls.Add(this.bnImport);
			this.split2.Panel2.Controls.Add(this.bnImportParam);
			this.split2.Panel2.Controls.Add(this.bnDelete);
			this.split2.Panel2.Controls.Add(this.bnEdit);
			this.split2.Panel2.Controls.Add(this.bnNew);
			this.split2.Panel2.Controls.Add(this.lblSumTask);
			this.split2.Size = new System.Drawing.Size(774, 523);
			this.split2.SplitterDistance = 419;
			this.split2.TabIndex = 0;
			// 
			// bnSubInfo
			// 
			this.bnSubInfo.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.ToDown;
			this.bnSubInfo.BackColor = System.Drawing.Color.Transparent;
			this.bnSubInfo.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnSubInfo.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnSubInfo.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnSubInfo.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnSubInfo.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnSubInfo.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnSubInfo.ContextMenuStrip = this.popupSubject;
			this.bnSubInfo.FadingSpeed = 35;
			this.bnSubInfo.FlatAppearance.BorderSize = 0;
			this.bnSubInfo.FlatStyle = FlatStyle.Flat;
			this.bnSubInfo.ForeColor = System.Drawing.Color.Navy;
			this.bnSubInfo.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnSubInfo.Image = SelvaRa.Properties.Resources.gtk_paste;
			this.bnSubInfo.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnSubInfo.ImageOffset = 0;
			this.bnSubInfo.IsPressed = false;
			this.bnSubInfo.KeepPress = false;
			this.bnSubInfo.Location = new System.Drawing.Point(620, 4);
			this.bnSubInfo.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnSubInfo.MenuPos = new System.Drawing.Point(0, 0);
			this.bnSubInfo.Name = "bnSubInfo";
			this.bnSubInfo.Radius = 4;
			this.bnSubInfo.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnSubInfo.Size = new System.Drawing.Size(131, 26);
			this.bnSubInfo.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnSubInfo.SplitDistance = 16;
			this.bnSubInfo.TabIndex = 9;
			this.bnSubInfo.Text = "Thông tin môn thi";
			this.bnSubInfo.Title = "";
			this.bnSubInfo.UseVisualStyleBackColor = true;
			this.bnSubInfo.Click += new System.EventHandler(this.bnSubInfo_Click);
			// 
			// popupSubject
			// 
			this.popupSubject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.popupSubject.Items.AddRange(new ToolStripItem[] {
			this.mnuSubEdit,
			this.toolStripSeparator1,
			this.mnuSwapEdit,
			this.toolStripSeparator4,
			this.mnuCodeEdit});
			this.popupSubject.Name = "popupSubject";
			this.popupSubject.Size = new System.Drawing.Size(135, 82);
			// 
			// mnuSubEdit
			// 
			this.mnuSubEdit.Image = SelvaRa.Properties.Resources.mon_thi;
			this.mnuSubEdit.Name = "mnuSubEdit";
			this.mnuSubEdit.Size = new System.Drawing.Size(134, 22);
			this.mnuSubEdit.Text = "Môn thi";
			this.mnuSubEdit.Click += new System.EventHandler(this.mnuSubEdit_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(131, 6);
			// 
			// mnuSwapEdit
			// 
			this.mnuSwapEdit.Image = SelvaRa.Properties.Resources.ma_de;
			this.mnuSwapEdit.Name = "mnuSwapEdit";
			this.mnuSwapEdit.Size = new System.Drawing.Size(134, 22);
			this.mnuSwapEdit.Text = "Mã đề thi";
			this.mnuSwapEdit.Click += new System.EventHandler(this.mnuSwapEdit_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(131, 6);
			// 
			// mnuCodeEdit
			// 
			this.mnuCodeEdit.Image = SelvaRa.Properties.Resources.SBD;
			this.mnuCodeEdit.Name = "mnuCodeEdit";
			this.mnuCodeEdit.Size = new System.Drawing.Size(134, 22);
			this.mnuCodeEdit.Text = "Số báo danh";
			this.mnuCodeEdit.Click += new System.EventHandler(this.mnuCodeEdit_Click);
			// 
			// lblSubject
			// 
			this.lblSubject.BackColor = System.Drawing.Color.White;
			this.lblSubject.BorderStyle = BorderStyle.FixedSingle;
			this.lblSubject.Location = new System.Drawing.Point(316, 7);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(298, 21);
			this.lblSubject.TabIndex = 4;
			this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblExam
			// 
			this.lblExam.BackColor = System.Drawing.Color.White;
			this.lblExam.BorderStyle = BorderStyle.FixedSingle;
			this.lblExam.Location = new System.Drawing.Point(44, 7);
			this.lblExam.Name = "lblExam";
			this.lblExam.Size = new System.Drawing.Size(215, 21);
			this.lblExam.TabIndex = 3;
			this.lblExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(268, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Môn thi";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Kỳ thi";
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.grid.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.grid.ColumnHeadersHeight = 30;
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grid.Columns.AddRange(new DataGridViewColumn[] {
			this.mautin,
			this.TT,
			this.cLocham,
			this.tenfile,
			this.slblk,
			this.sldbl,
			this.ESBD,
			this.Emade,
			this.Etrung,
			this.Column1,
			this.Column2,
			this.Column3,
			this.SBD,
			this.made,
			this.traloi});
			this.grid.ContextMenuStrip = this.popupMain;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Courier New", 9F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Navy;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.grid.DefaultCellStyle = dataGridViewCellStyle3;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(8, 40);
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.grid.RowHeadersWidth = 10;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size(766, 379);
			this.grid.TabIndex = 0;
			this.grid.OnMirenoGridDeleteRow += new ElteLor.Windows.Forms.MirenoDataGridView.DeleteRowHandler(this.grid_OnMirenoGridDeleteRow);
			this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.grid_CellDoubleClick);
			this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
			this.grid.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.grid_UserDeletingRow);
			this.grid.Paint += new PaintEventHandler(this.grid_Paint);
			this.grid.KeyDown += new KeyEventHandler(this.TaskList_KeyDown);
			// 
			// popupMain
			// 
			this.popupMain.Font = new System.Drawing.Font("Tahoma", 8F);
			this.popupMain.Items.AddRange(new ToolStripItem[] {
			this.mnuAdd,
			this.toolStripSeparator2,
			this.mnuDelete,
			this.toolStripSeparator3,
			this.mnuEdit,
			this.toolStripMenuItem1,
			this.mnuViewImage});
			this.popupMain.Name = "contextMenu";
			this.popupMain.Size = new System.Drawing.Size(116, 110);
			// 
			// mnuAdd
			// 
			this.mnuAdd.Image = SelvaRa.Properties.Resources.add;
			this.mnuAdd.Name = "mnuAdd";
			this.mnuAdd.Size = new System.Drawing.Size(115, 22);
			this.mnuAdd.Text = "Thêm";
			this.mnuAdd.Click += new System.EventHandler(this.bnNew_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(112, 6);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Image = SelvaRa.Properties.Resources.DELETE;
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Size = new System.Drawing.Size(115, 22);
			this.mnuDelete.Text = "Xóa";
			this.mnuDelete.Click += new System.EventHandler(this.bnDelete_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(112, 6);
			// 
			// mnuEdit
			// 
			this.mnuEdit.Image = SelvaRa.Properties.Resources.kedit;
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Size = new System.Drawing.Size(115, 22);
			this.mnuEdit.Text = "Sửa";
			this.mnuEdit.Click += new System.EventHandler(this.bnEdit_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(112, 6);
			// 
			// mnuViewImage
			// 
			this.mnuViewImage.Image = SelvaRa.Properties.Resources.Xem_hinh;
			this.mnuViewImage.Name = "mnuViewImage";
			this.mnuViewImage.Size = new System.Drawing.Size(115, 22);
			this.mnuViewImage.Text = "Xem ảnh";
			this.mnuViewImage.Click += new System.EventHandler(this.bnViewImage_Click);
			// 
			// mirenoLabel1
			// 
			this.mirenoLabel1.AutoSize = true;
			this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel1.Location = new System.Drawing.Point(5, 9);
			this.mirenoLabel1.Name = "mirenoLabel1";
			this.mirenoLabel1.Size = new System.Drawing.Size(77, 13);
			this.mirenoLabel1.TabIndex = 122;
			this.mirenoLabel1.Text = "Tổng số bài thi";
			// 
			// bnReport
			// 
			this.bnReport.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnReport.BackColor = System.Drawing.Color.Transparent;
			this.bnReport.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnReport.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnReport.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnReport.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnReport.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnReport.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnReport.FadingSpeed = 35;
			this.bnReport.FlatAppearance.BorderSize = 0;
			this.bnReport.FlatStyle = FlatStyle.Flat;
			this.bnReport.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnReport.Image = SelvaRa.Properties.Resources.printer;
			this.bnReport.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnReport.ImageOffset = 0;
			this.bnReport.IsPressed = false;
			this.bnReport.KeepPress = false;
			this.bnReport.Location = new System.Drawing.Point(456, 66);
			this.bnReport.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnReport.MenuPos = new System.Drawing.Point(0, 0);
			this.bnReport.Name = "bnReport";
			this.bnReport.Radius = 4;
			this.bnReport.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnReport.Size = new System.Drawing.Size(117, 26);
			this.bnReport.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnReport.SplitDistance = 0;
			this.bnReport.TabIndex = 121;
			this.bnReport.Text = "In biên bản";
			this.bnReport.Title = "";
			this.bnReport.UseVisualStyleBackColor = true;
			this.bnReport.Click += new System.EventHandler(this.bnReport_Click);
			// 
			// bnUndo
			// 
			this.bnUndo.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnUndo.BackColor = System.Drawing.Color.Transparent;
			this.bnUndo.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnUndo.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnUndo.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnUndo.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnUndo.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnUndo.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnUndo.FadingSpeed = 35;
			this.bnUndo.FlatAppearance.BorderSize = 0;
			this.bnUndo.FlatStyle = FlatStyle.Flat;
			this.bnUndo.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnUndo.Image = SelvaRa.Properties.Resources.undo;
			this.bnUndo.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnUndo.ImageOffset = 0;
			this.bnUndo.IsPressed = false;
			this.bnUndo.KeepPress = false;
			this.bnUndo.Location = new System.Drawing.Point(335, 64);
			this.bnUndo.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnUndo.MenuPos = new System.Drawing.Point(0, 0);
			this.bnUndo.Name = "bnUndo";
			this.bnUndo.Radius = 4;
			this.bnUndo.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnUndo.Size = new System.Drawing.Size(115, 26);
			this.bnUndo.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnUndo.SplitDistance = 0;
			this.bnUndo.TabIndex = 120;
			this.bnUndo.Text = "Xóa thay đổi";
			this.bnUndo.Title = "";
			this.bnUndo.UseVisualStyleBackColor = true;
			this.bnUndo.Click += new System.EventHandler(this.bnUndo_Click);
			// 
			// bnViewImage
			// 
			this.bnViewImage.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnViewImage.BackColor = System.Drawing.Color.Transparent;
			this.bnViewImage.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnViewImage.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnViewImage.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnViewImage.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnViewImage.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnViewImage.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnViewImage.FadingSpeed = 35;
			this.bnViewImage.FlatAppearance.BorderSize = 0;
			this.bnViewImage.FlatStyle = FlatStyle.Flat;
			this.bnViewImage.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnViewImage.Image = SelvaRa.Properties.Resources.Xem_hinh;
			this.bnViewImage.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnViewImage.ImageOffset = 0;
			this.bnViewImage.IsPressed = false;
			this.bnViewImage.KeepPress = false;
			this.bnViewImage.Location = new System.Drawing.Point(226, 63);
			this.bnViewImage.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnViewImage.MenuPos = new System.Drawing.Point(0, 0);
			this.bnViewImage.Name = "bnViewImage";
			this.bnViewImage.Radius = 4;
			this.bnViewImage.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnViewImage.Size = new System.Drawing.Size(103, 26);
			this.bnViewImage.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnViewImage.SplitDistance = 0;
			this.bnViewImage.TabIndex = 119;
			this.bnViewImage.Text = "Xem ảnh";
			this.bnViewImage.Title = "";
			this.bnViewImage.UseVisualStyleBackColor = true;
			this.bnViewImage.Click += new System.EventHandler(this.bnViewImage_Click);
			// 
			// bnCustom
			// 
			this.bnCustom.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnCustom.BackColor = System.Drawing.Color.Transparent;
			this.bnCustom.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnCustom.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnCustom.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnCustom.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnCustom.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnCustom.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnCustom.FadingSpeed = 35;
			this.bnCustom.FlatAppearance.BorderSize = 0;
			this.bnCustom.FlatStyle = FlatStyle.Flat;
			this.bnCustom.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnCustom.Image = SelvaRa.Properties.Resources.ts_loc;
			this.bnCustom.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnCustom.ImageOffset = 0;
			this.bnCustom.IsPressed = false;
			this.bnCustom.KeepPress = false;
			this.bnCustom.Location = new System.Drawing.Point(8, 64);
			this.bnCustom.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnCustom.MenuPos = new System.Drawing.Point(0, 0);
			this.bnCustom.Name = "bnCustom";
			this.bnCustom.Radius = 4;
			this.bnCustom.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnCustom.Size = new System.Drawing.Size(103, 26);
			this.bnCustom.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnCustom.SplitDistance = 0;
			this.bnCustom.TabIndex = 117;
			this.bnCustom.Text = "Tham số lọc";
			this.bnCustom.Title = "";
			this.bnCustom.UseVisualStyleBackColor = true;
			this.bnCustom.Click += new System.EventHandler(this.bnCustom_Click);
			// 
			// cboLo
			// 
			this.cboLo.Font = new System.Drawing.Font("Tahoma", 8F);
			this.cboLo.ForeColor = System.Drawing.Color.Navy;
			this.cboLo.FormattingEnabled = true;
			this.cboLo.LimitToList = true;
			this.cboLo.Location = new System.Drawing.Point(213, 6);
			this.cboLo.Name = "cboLo";
			this.cboLo.Size = new System.Drawing.Size(110, 21);
			this.cboLo.TabIndex = 116;
			this.cboLo.SelectedIndexChanged += new System.EventHandler(this.cboLo_SelectedIndexChanged);
			// 
			// lblLo
			// 
			this.lblLo.AutoSize = true;
			this.lblLo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLo.FontShadow = System.Drawing.Color.Transparent;
			this.lblLo.ForeColor = System.Drawing.Color.Navy;
			this.lblLo.Location = new System.Drawing.Point(159, 9);
			this.lblLo.Name = "lblLo";
			this.lblLo.Size = new System.Drawing.Size(48, 13);
			this.lblLo.TabIndex = 115;
			this.lblLo.Text = "Lô chấm";
			// 
			// bnExit
			// 
			this.bnExit.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnExit.BackColor = System.Drawing.Color.Transparent;
			this.bnExit.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnExit.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnExit.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnExit.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnExit.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnExit.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnExit.FadingSpeed = 35;
			this.bnExit.FlatAppearance.BorderSize = 0;
			this.bnExit.FlatStyle = FlatStyle.Flat;
			this.bnExit.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnExit.Image = SelvaRa.Properties.Resources.back;
			this.bnExit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnExit.ImageOffset = 0;
			this.bnExit.IsPressed = false;
			this.bnExit.KeepPress = false;
			this.bnExit.Location = new System.Drawing.Point(687, 61);
			this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
			this.bnExit.Name = "bnExit";
			this.bnExit.Radius = 4;
			this.bnExit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnExit.Size = new System.Drawing.Size(79, 26);
			this.bnExit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnExit.SplitDistance = 0;
			this.bnExit.TabIndex = 41;
			this.bnExit.Text = "Trở về";
			this.bnExit.Title = "";
			this.bnExit.UseVisualStyleBackColor = true;
			this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// bnLogicFilter
			// 
			this.bnLogicFilter.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnLogicFilter.BackColor = System.Drawing.Color.Transparent;
			this.bnLogicFilter.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnLogicFilter.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnLogicFilter.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnLogicFilter.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnLogicFilter.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnLogicFilter.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnLogicFilter.FadingSpeed = 35;
			this.bnLogicFilter.FlatAppearance.BorderSize = 0;
			this.bnLogicFilter.FlatStyle = FlatStyle.Flat;
			this.bnLogicFilter.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnLogicFilter.Image = SelvaRa.Properties.Resources.Loc;
			this.bnLogicFilter.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnLogicFilter.ImageOffset = 0;
			this.bnLogicFilter.IsPressed = false;
			this.bnLogicFilter.KeepPress = false;
			this.bnLogicFilter.Location = new System.Drawing.Point(117, 64);
			this.bnLogicFilter.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnLogicFilter.MenuPos = new System.Drawing.Point(0, 0);
			this.bnLogicFilter.Name = "bnLogicFilter";
			this.bnLogicFilter.Radius = 4;
			this.bnLogicFilter.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnLogicFilter.Size = new System.Drawing.Size(103, 26);
			this.bnLogicFilter.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnLogicFilter.SplitDistance = 0;
			this.bnLogicFilter.TabIndex = 40;
			this.bnLogicFilter.Text = "Lọc";
			this.bnLogicFilter.Title = "";
			this.bnLogicFilter.UseVisualStyleBackColor = true;
			this.bnLogicFilter.Click += new System.EventHandler(this.bnLogicFilter_Click);
			// 
			// bnImport
			// 
			this.bnImport.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnImport.BackColor = System.Drawing.Color.Transparent;
			this.bnImport.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnImport.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnImport.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnImport.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnImport.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnImport.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnImport.FadingSpeed = 35;
			this.bnImport.FlatAppearance.BorderSize = 0;
			this.bnImport.FlatStyle = FlatStyle.Flat;
			this.bnImport.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnImport.Image = SelvaRa.Properties.Resources.import;
			this.bnImport.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnImport.ImageOffset = 0;
			this.bnImport.IsPressed = false;
			this.bnImport.KeepPress = false;
			this.bnImport.Location = new System.Drawing.Point(456, 34);
			this.bnImport.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnImport.MenuPos = new System.Drawing.Point(0, 0);
			this.bnImport.Name = "bnImport";
			this.bnImport.Radius = 4;
			this.bnImport.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnImport.Size = new System.Drawing.Size(117, 26);
			this.bnImport.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnImport.SplitDistance = 0;
			this.bnImport.TabIndex = 39;
			this.bnImport.Text = "Import file";
			this.bnImport.Title = "";
			this.bnImport.UseVisualStyleBackColor = true;
			this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
			// 
			// bnImportParam
			// 
			this.bnImportParam.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnImportParam.BackColor = System.Drawing.Color.Transparent;
			this.bnImportParam.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnImportParam.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnImportParam.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnImportParam.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnImportParam.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnImportParam.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnImportParam.FadingSpeed = 35;
			this.bnImportParam.FlatAppearance.BorderSize = 0;
			this.bnImportParam.FlatStyle = FlatStyle.Flat;
			this.bnImportParam.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnImportParam.Image = SelvaRa.Properties.Resources.ts_import;
			this.bnImportParam.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnImportParam.ImageOffset = 0;
			this.bnImportParam.IsPressed = false;
			this.bnImportParam.KeepPress = false;
			this.bnImportParam.Location = new System.Drawing.Point(335, 34);
			this.bnImportParam.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnImportParam.MenuPos = new System.Drawing.Point(0, 0);
			this.bnImportParam.Name = "bnImportParam";
			this.bnImportParam.Radius = 4;
			this.bnImportParam.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnImportParam.Size = new System.Drawing.Size(115, 26);
			this.bnImportParam.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnImportParam.SplitDistance = 0;
			this.bnImportParam.TabIndex = 38;
			this.bnImportParam.Text = "Thông số import";
			this.bnImportParam.Title = "";
			this.bnImportParam.UseVisualStyleBackColor = true;
			this.bnImportParam.Click += new System.EventHandler(this.bnImportParam_Click);
			// 
			// bnDelete
			// 
			this.bnDelete.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnDelete.BackColor = System.Drawing.Color.Transparent;
			this.bnDelete.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnDelete.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnDelete.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnDelete.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnDelete.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnDelete.FadingSpeed = 35;
			this.bnDelete.FlatAppearance.BorderSize = 0;
			this.bnDelete.FlatStyle = FlatStyle.Flat;
			this.bnDelete.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnDelete.Image = SelvaRa.Properties.Resources.DELETE;
			this.bnDelete.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnDelete.ImageOffset = 0;
			this.bnDelete.IsPressed = false;
			this.bnDelete.KeepPress = false;
			this.bnDelete.Location = new System.Drawing.Point(226, 33);
			this.bnDelete.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnDelete.MenuPos = new System.Drawing.Point(0, 0);
			this.bnDelete.Name = "bnDelete";
			this.bnDelete.Radius = 4;
			this.bnDelete.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnDelete.Size = new System.Drawing.Size(103, 26);
			this.bnDelete.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnDelete.SplitDistance = 0;
			this.bnDelete.TabIndex = 37;
			this.bnDelete.Text = "Xóa";
			this.bnDelete.Title = "";
			this.bnDelete.UseVisualStyleBackColor = true;
			this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
			// 
			// bnEdit
			// 
			this.bnEdit.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnEdit.BackColor = System.Drawing.Color.Transparent;
			this.bnEdit.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnEdit.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnEdit.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnEdit.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnEdit.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnEdit.FadingSpeed = 35;
			this.bnEdit.FlatAppearance.BorderSize = 0;
			this.bnEdit.FlatStyle = FlatStyle.Flat;
			this.bnEdit.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnEdit.Image = SelvaRa.Properties.Resources.kedit;
			this.bnEdit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnEdit.ImageOffset = 0;
			this.bnEdit.IsPressed = false;
			this.bnEdit.KeepPress = false;
			this.bnEdit.Location = new System.Drawing.Point(117, 34);
			this.bnEdit.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnEdit.MenuPos = new System.Drawing.Point(0, 0);
			this.bnEdit.Name = "bnEdit";
			this.bnEdit.Radius = 4;
			this.bnEdit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnEdit.Size = new System.Drawing.Size(103, 26);
			this.bnEdit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnEdit.SplitDistance = 0;
			this.bnEdit.TabIndex = 36;
			this.bnEdit.Text = "Sửa";
			this.bnEdit.Title = "";
			this.bnEdit.UseVisualStyleBackColor = true;
			this.bnEdit.Click += new System.EventHandler(this.bnEdit_Click);
			// 
			// bnNew
			// 
			this.bnNew.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
			this.bnNew.BackColor = System.Drawing.Color.Transparent;
			this.bnNew.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
			this.bnNew.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
			this.bnNew.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
			this.bnNew.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
			this.bnNew.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
			this.bnNew.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
			this.bnNew.FadingSpeed = 35;
			this.bnNew.FlatAppearance.BorderSize = 0;
			this.bnNew.FlatStyle = FlatStyle.Flat;
			this.bnNew.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
			this.bnNew.Image = SelvaRa.Properties.Resources.add;
			this.bnNew.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
			this.bnNew.ImageOffset = 0;
			this.bnNew.IsPressed = false;
			this.bnNew.KeepPress = false;
			this.bnNew.Location = new System.Drawing.Point(8, 34);
			this.bnNew.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnNew.MenuPos = new System.Drawing.Point(0, 0);
			this.bnNew.Name = "bnNew";
			this.bnNew.Radius = 4;
			this.bnNew.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
			this.bnNew.Size = new System.Drawing.Size(103, 26);
			this.bnNew.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
			this.bnNew.SplitDistance = 0;
			this.bnNew.TabIndex = 35;
			this.bnNew.Text = "Thêm";
			this.bnNew.Title = "";
			this.bnNew.UseVisualStyleBackColor = true;
			this.bnNew.Click += new System.EventHandler(this.bnNew_Click);
			// 
			// lblSumTask
			// 
			this.lblSumTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSumTask.FontShadow = System.Drawing.Color.Transparent;
			this.lblSumTask.ForeColor = System.Drawing.Color.Navy;
			this.lblSumTask.Location = new System.Drawing.Point(90, 9);
			this.lblSumTask.Name = "lblSumTask";
			this.lblSumTask.Size = new System.Drawing.Size(63, 22);
			this.lblSumTask.TabIndex = 123;
			// 
			// mautin
			// 
			this.mautin.DataPropertyName = "mautin";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.mautin.DefaultCellStyle = dataGridViewCellStyle5;
			this.mautin.HeaderText = "STT";
			this.mautin.Name = "mautin";
			this.mautin.ReadOnly = true;
			this.mautin.ToolTipText = "Số mẫu tin";
			this.mautin.Width = 40;
			// 
			// TT
			// 
			this.TT.DataPropertyName = "trangthai";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.TT.DefaultCellStyle = dataGridViewCellStyle6;
			this.TT.HeaderText = "Sửa";
			this.TT.Name = "TT";
			this.TT.ReadOnly = true;
			this.TT.Width = 40;
			// 
			// cLocham
			// 
			this.cLocham.DataPropertyName = "locham";
			this.cLocham.HeaderText = "Lô";
			this.cLocham.MinimumWidth = 2;
			this.cLocham.Name = "cLocham";
			this.cLocham.ReadOnly = true;
			this.cLocham.Width = 50;
			// 
			// tenfile
			// 
			this.tenfile.DataPropertyName = "tenfile";
			this.tenfile.HeaderText = "Tên File";
			this.tenfile.Name = "tenfile";
			this.tenfile.ReadOnly = true;
			this.tenfile.Width = 90;
			// 
			// slblk
			// 
			this.slblk.DataPropertyName = "slblk";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.slblk.DefaultCellStyle = dataGridViewCellStyle7;
			this.slblk.HeaderText = "Blk";
			this.slblk.Name = "slblk";
			this.slblk.ReadOnly = true;
			this.slblk.ToolTipText = "Số câu không trả lời";
			this.slblk.Width = 30;
			// 
			// sldbl
			// 
			this.sldbl.DataPropertyName = "sldbl";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.sldbl.DefaultCellStyle = dataGridViewCellStyle8;
			this.sldbl.HeaderText = "Dbl";
			this.sldbl.Name = "sldbl";
			this.sldbl.ReadOnly = true;
			this.sldbl.ToolTipText = "Số câu có nhiều chọn lựa";
			this.sldbl.Width = 30;
			// 
			// ESBD
			// 
			this.ESBD.DataPropertyName = "loisbd";
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ESBD.DefaultCellStyle = dataGridViewCellStyle9;
			this.ESBD.HeaderText = "Lỗi SBD";
			this.ESBD.Name = "ESBD";
			this.ESBD.ReadOnly = true;
			this.ESBD.Resizable = DataGridViewTriState.True;
			this.ESBD.Width = 60;
			// 
			// Emade
			// 
			this.Emade.DataPropertyName = "loide";
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.Emade.DefaultCellStyle = dataGridViewCellStyle10;
			this.Emade.HeaderText = "Lỗi đề";
			this.Emade.Name = "Emade";
			this.Emade.ReadOnly = true;
			this.Emade.Resizable = DataGridViewTriState.True;
			this.Emade.Width = 45;
			// 
			// Etrung
			// 
			this.Etrung.DataPropertyName = "loitrung";
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.Etrung.DefaultCellStyle = dataGridViewCellStyle11;
			this.Etrung.HeaderText = "Lỗi trùng";
			this.Etrung.Name = "Etrung";
			this.Etrung.ReadOnly = true;
			this.Etrung.Resizable = DataGridViewTriState.True;
			this.Etrung.Width = 55;
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "hoten";
			this.Column1.HeaderText = "Họ và tên";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Width = 200;
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "ngaysinh";
			this.Column2.HeaderText = "Ngày sinh";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "malop";
			this.Column3.HeaderText = "Lớp";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Width = 70;
			// 
			// SBD
			// 
			this.SBD.DataPropertyName = "sbd";
			dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.SBD.DefaultCellStyle = dataGridViewCellStyle12;
			this.SBD.HeaderText = "SBD";
			this.SBD.Name = "SBD";
			this.SBD.ReadOnly = true;
			this.SBD.ToolTipText = "Số báo danh";
			this.SBD.Width = 60;
			// 
			// made
			// 
			this.made.DataPropertyName = "made";
			dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.made.DefaultCellStyle = dataGridViewCellStyle13;
			this.made.HeaderText = "Mã đề";
			this.made.Name = "made";
			this.made.ReadOnly = true;
			this.made.Width = 50;
			// 
			// traloi
			// 
			this.traloi.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.traloi.DataPropertyName = "traloi";
			this.traloi.HeaderText = "Trả lời";
			this.traloi.Name = "traloi";
			this.traloi.ReadOnly = true;
			// 
			// TaskList
			// 
			this.ClientSize = new System.Drawing.Size(794, 568);
			this.Controls.Add(this.split1);
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.Name = "TaskList";
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			this.WindowState = FormWindowState.Maximized;
			this.FormClosed += new FormClosedEventHandler(this.TaskList_FormClosed);
			this.Load += new System.EventHandler(this.TaskList_Load);
			this.KeyDown += new KeyEventHandler(this.TaskList_KeyDown);
			this.Resize += new System.EventHandler(this.TaskList_Resize);
			this.Controls.SetChildIndex(this.gLine1, 0);
			this.Controls.SetChildIndex(this.split1, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			this.split1.Panel2.ResumeLayout(false);
			this.split1.ResumeLayout(false);
			this.split2.Panel1.ResumeLayout(false);
			this.split2.Panel1.PerformLayout();
			this.split2.Panel2.ResumeLayout(false);
			this.split2.Panel2.PerformLayout();
			this.split2.ResumeLayout(false);
			this.popupSubject.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.popupMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
