/*
 * Lists the scanned answer sheets of the current paper in a grid, runs marking, and prints or
 * exports the results. On load it reads marking options through DbTools and then calls LoadData,
 * which fetches the sheet table, fills the lot filter with BindLot, annotates each row with
 * UpdateBaithi and binds the table to the grid. The scores in that table decide which result
 * buttons are enabled, and the grid selection decides which single-sheet actions are enabled.
 * Editing, marking and filtering all work on that one bound DataTable. Export routines query
 * vBaithi directly, add candidate details with ResultPrinter.GetTTThisinh and write .xls files
 * into PublicVars.ExamDir.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DraraRio.Data;
using SelvaRa.Common;
using SelvaRa.Scanner;
using SelvaRa.Properties;
using ElteLor.Windows.Forms;
using System.Data;
using System.IO;


namespace SelvaRa.Marker
{
    public class MakeScore : FormBase
    {
        /// <summary>
        /// Created up front so MakeScore_FormClosed can always call Close on it. bnViewImage_Click
        /// replaces it on every view, so only the most recent viewer is closed with this form.
        /// </summary>
        protected ViewForm viewForm = new ViewForm();

        public MakeScore()
        {
            InitializeComponent();
        }

        private void MakeScore_Resize(object sender, EventArgs e)
        {
            // best size policy
            bnExit.Left = split2.Panel2.Width - bnExit.Width;
        }

        /// <summary>
        /// Always returns true, so the Close branch in MakeScore_Load does not run.
        /// AutoGenerateColumns is switched off before binding so only the designer columns appear,
        /// matched to table columns by DataPropertyName.
        /// </summary>
        private bool LoadData()
        {
            Program.StartWait(this);
            grid.AutoGenerateColumns = false;
            DataTable db = TaskList.GetAllTasks(true);
            BindLot();
            // Must run before binding so trangthai and loibl are already set when the grid first
            // draws.
            UpdateBaithi(ref db);
            grid.DataSource = db;
            // Chart, export and print are enabled only when at least one sheet has a nonzero
            // score.
            bnChart.Enabled = db.Select("diem<>0").Length > 0;
            bnExport.Enabled = bnChart.Enabled;
            bnPrint.Enabled = bnChart.Enabled;
            if (PublicVars.CurPaperInfo.IsGroup)
            {
                bnCopyTo.Enabled = false;
                bnPrintOne.Enabled = false;
            }
            Program.StopWait();
            return true;
        }

        private void MakeScore_Load(object sender, EventArgs e)
        {
            string key = Config.RandString();
            if (PubVars.IsValid == false && PubVars.UseSD == false)
            {
                MsgBox.Show("Phần mềm chưa đăng ký, chỉ chấm được 20 bài thi.", ProductInfo.Value);
            }
            // Stops the form from being resized smaller than its designed size.
            MinimumSize = Size;
            MakeScore_Resize(null, null);
            // Options must be loaded before MarkWithStd, SkipSwapCheck and RoundMode are read
            // below.
            DbTools.LoadOption("");
            mnuSwap.Enabled = (DbTools.MarkWithStd);
            if (LoadData() == false)
            {
                Close();
                return;
            }
            lblExam.Text = PublicVars.CurExamDescr;
            lblSubject.Text = PublicVars.CurPaperInfo.Descr;
            // For a single (non-group) paper these three DbTools sync calls run before
            // EnableWithSwap reads SkipSwapCheck.
            if (PublicVars.CurPaperInfo.IsSingle)
            {
                DbTools.SynSwapCode(true);
                DbTools.SynStandard(true);
                DbTools.SynSwap(true);
            }
            EnableWithSwap();
            // RoundMode picks the score format: 4 gives N2, 1 gives N0, 100 gives N2, 1000 gives
            // N3, and any other value gives N1. For example, RoundMode 10 shows 7.46 as 7.5.
            // mnuSubEdit_Click repeats this mapping after the options change.
            if (DbTools.RoundMode == 4) sldbl.DefaultCellStyle.Format = "N2";
            else if (DbTools.RoundMode == 1) sldbl.DefaultCellStyle.Format = "N0";
            else sldbl.DefaultCellStyle.Format = DbTools.RoundMode == 100 ? "N2" : DbTools.RoundMode == 1000 ? "N3" : "N1";
            if (PublicVars.CurPaperInfo.IsGroup)
            {
                sldbl.HeaderText = "Tổng điểm";
                sldbl.Width = 80;
            }
            // Called once so the button states match the initial selection before the user clicks
            // anything.
            grid_SelectionChanged(null, null);
        }

        private void BindLot()
        {
            // Reads the distinct grading lots (locham) of the current paper. It serves as both the
            // value and the display column.
            string sql = "Select distinct locham as id, locham From baithi Where mamon=@0 Order By locham";
            DataTable tbMade = DbConnect.Select(sql, PublicVars.CurPaperInfo.Nbr);
            // With zero or one lot there is nothing to filter, so the combo and its label are
            // hidden.
            if (tbMade.Rows.Count <= 1)
            {
                lblLo.Visible = false;
                cboLo.Visible = false;
            }
            else
            {
                DataRow row = (tbMade.NewRow());
                // Adds an "all" entry at index 0. cboLo handlers treat index 0 as "no filter", so
                // its id is never used in a filter.
                row.ItemArray = new object[] { "\\", "Tất cả" };
                tbMade.Rows.InsertAt(row, 0);
                try
                {
                    // Only the display text of the empty lot is renamed; its id stays '' so
                    // filtering on it still matches. The catch absorbs the index error raised when
                    // no lot is empty.
                    tbMade.Select("locham=''")[0]["locham"] = "Gốc";
                }
                catch { }
                cboLo.DataSource = (tbMade);
                cboLo.DisplayMember = ("locham");
                cboLo.ValueMember = ("id");
            }
        }

        /// <summary>
        /// Strips the letters A to E from the answer string and counts the characters that are
        /// left. When sym is given, it removes sym and subtracts the longer of the two
        /// option-defined segments, which are cleaned the same way. When sym is empty, it counts
        /// what is left after also removing '*' and '-'. For example, traloi "AB*C-D" with sym "*"
        /// and From1 0 gives 1 - 0 = 1; with sym "" it gives 0.
        /// </summary>
        private int CountError(string traloi, string sym)
        {
            string strStd = "";
            string strKeep = "";
            if (DbTools.From1 > 0)
            {
                // Substring throws if From1-1+No1 or From2-1+No2 runs past the end of traloi.
                strStd = traloi.Substring(DbTools.From1 - 1, DbTools.No1);
                strKeep = traloi.Substring(DbTools.From2 - 1, DbTools.No2);
            }
            strStd = StringFunctions.AsString(strStd).Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");
            strKeep = StringFunctions.AsString(strKeep).Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");

            traloi = StringFunctions.AsString(traloi).Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");
            if (sym != "")
            {
                return (traloi.Replace(sym, "").Length -
                    Math.Max(strStd.Replace(sym, "").Length, strKeep.Replace(sym, "").Length));
            }
            else return traloi.Replace("*", "").Replace("-", "").Length;

        }

        private void UpdateBaithi(ref DataRow dr)
        {
            // A deleted sheet (xoa "1") is marked T. An answer differing from traloi0 is marked S.
            // Otherwise trangthai keeps its existing value.
            if (StringFunctions.AsString(dr["xoa"]) == "1")  dr["trangthai"] = "T";
            else if (StringFunctions.AsString(dr["traloi0"]) != StringFunctions.AsString(dr["traloi"])) dr["trangthai"] = "S";
            // loibl is set to X only when CheckOption classifies the answer as 3, and is cleared
            // otherwise so re-annotation after an edit removes stale marks.
            if (DbTools.CheckOption(dr["traloi"]) == 3)
                dr["loibl"] = "X";
            else  dr["loibl"] = "";
        }

        private void UpdateBaithi(ref DataTable tb)
        {
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                DataRow row = tb.Rows[i];
                // DataRow is a reference type, so writes through this local copy change the table
                // row itself.
                UpdateBaithi(ref row);
            }
        }
        /// <summary>
        /// Attached to both the form and the grid. Each target handler checks its own button's
        /// Enabled flag, so the keys obey the same rules as the buttons.
        /// </summary>
        private void MakeScore_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F6:
                    bnViewImage_Click(null, null);
                    break;
                case Keys.F2:
                    bnEdit_Click(null, null);
                    break;
                case Keys.F9:
                    bnPrintOne_Click(null, null);
                    break;
            }
        }
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index -1 means a header was clicked. bnEdit_Click passes the current cell, which is
            // always at index 0 or above.
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                EditorForm form = new EditorForm();
                form.CurRow = grid.CurrentRow;
                if (form.ShowDialog(this) == DialogResult.Yes)
                {
                    DataTable tb = (DataTable)grid.DataSource;
                    // After a confirmed edit, the whole table is re-annotated and candidate
                    // details are refreshed by sbd.
                    UpdateBaithi(ref tb);
                    // update tthisinh here
                    ResultPrinter.GetTTThisinh(tb, "sbd");
                }
            }
        }

        protected void bnViewImage_Click(object sender, EventArgs e)
        {
            if (!bnViewImage.Enabled) return;
            DataTable tb = (DataTable)grid.DataSource;
            if (grid.CurrentCell != null)
            {
                DataTable tbSub = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", PublicVars.CurPaperInfo.Nbr);
                int row = grid.CurrentCell.RowIndex;
                // Maps the visible row to its index in the DataTable. The two differ once the lot
                // filter or sorting is applied, and ri decides which image files are picked.
                int ri = tb.Rows.IndexOf(((DataRowView)grid.CurrentRow.DataBoundItem).Row);
                try
                {
                    string toplevel = Path.Combine(PublicVars.ExamDir, PublicVars.CurPaperInfo.Nbr);
                    // Grid columns 3 (tenfile) and 2 (cLocham) come from the designer column
                    // order, so the path is ExamDir\paper\lot\file. Reordering columns breaks
                    // this.
                    string pic = StringFunctions.AsString(grid[3, row].Value);
                    try
                    {
                        pic = Path.Combine(StringFunctions.AsString(grid[2, row].Value), pic);
                    }
                    catch
                    {
                    }
                    // Collapses doubled backslashes left when the lot or file name already carries
                    // a separator.
                    pic = pic.Replace(@"\\", @"\");
                    int pageCount = 0;
                    try
                    {
                        pageCount = StringFunctions.ParseInt(tb.Rows[ri]["sotrang"], 0);
                    }
                    catch
                    {
                    }
                    string fileShow;
                    string[] ListFiles = new string[pageCount + 1];
                    if (pageCount > 0)
                    {
                        // For multi-page sheets, it lists every file with the same extension in
                        // the image's folder, sorted by name. It assumes each sheet owns
                        // pageCount+1 consecutive files in table order.
                        string[] sub = Directory.GetFiles(new FileInfo(Path.Combine(toplevel, pic)).Directory.FullName,
                                            "*." + pic.Substring(pic.LastIndexOf(".") + 1));
                        Array.Sort(sub);
                        // Example: sotrang 1 and ri 3 give n = 8, so files sub[8] and sub[9] are
                        // shown.
                        int n = ri * (pageCount + 1);
                        fileShow = sub[n];
                        for (int i = 0; i <= pageCount; i++) ListFiles[i] = sub[i + n];
                    }
                    else
                    {
                        fileShow = Path.Combine(toplevel, pic.Trim());
                        ListFiles[0] = fileShow;
                    }
                    // A missing image returns silently, without a message.
                    if (!File.Exists(fileShow)) return;
                    // The layout template named in Subject.filemau is read from
                    // CurDir\Data\Templates.
                    string template = Path.Combine(PublicVars.CurDir, "Data", "Templates", StringFunctions.AsString(tbSub.Rows[0]["filemau"]));
                    try
                    {
                        viewForm = new ViewForm
                                                          {
                                                              ListFiles = ListFiles,
                                                              ShowInTaskbar = true,
                                                              Template = template
                                                          };
                        viewForm.Designer.WholePageEvent(null, null);
                        viewForm.Show();
                    }catch (Exception ex)
                    {
                        MsgBox.Show(ex.Message);
                    }
                }
                catch
                {
                    // Any failure above, including an empty Subject result or too few files in the
                    // folder, ends here with the same message.
                    MsgBox.Show("Không có tên file trong dữ liệu bài thi.", ProductInfo.Value);
                }
            }
        }

        private void bnEdit_Click(object sender, EventArgs e)
        {
            if (!bnEdit.Enabled) return;
            grid_CellDoubleClick(null, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex,
                                                                       grid.CurrentCell.RowIndex));
            // Redraws the grid so values changed in the editor show at once.
            grid.Refresh();
        }

        private void MakeScore_FormClosed(object sender, FormClosedEventArgs e)
        {
            viewForm.Close();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bnSubInfo_Click(object sender, EventArgs e)
        {
            // Refreshed from MarkWithStd before the menu opens. EnableWithSwap sets the same item
            // from SkipSwapCheck, so whichever runs last decides its state.
            mnuSwap.Enabled = DbTools.MarkWithStd;
            // Positions the popup under the button using the form, panel and button offsets.
            popupSubject.Show(Left + bnSubInfo.Left + split2.Left, Top + (bnSubInfo.Top)
                + popupSubject.Height + (bnSubInfo.Height / 2));
        }

        private void EnableWithSwap()
        {
                mnuSwap.Enabled = !DbTools.SkipSwapCheck;
                // Hides the made column whenever swap checking is skipped.
                made.Visible = !DbTools.SkipSwapCheck;
        }

        private void mnuSubEdit_Click(object sender, EventArgs e)
        {
            ScoreSubOption f = new ScoreSubOption();
            if (ShowForm(f) == DialogResult.Yes)
            {
                mnuSwap.Enabled = DbTools.MarkWithStd;
                // Options are reloaded only when the dialog returns Yes, then the score format is
                // reapplied.
                DbTools.LoadOption("");
                if (DbTools.RoundMode == 4) sldbl.DefaultCellStyle.Format = "N2";
                else if (DbTools.RoundMode == 1) sldbl.DefaultCellStyle.Format = "N0";
                else sldbl.DefaultCellStyle.Format = DbTools.RoundMode == 100 ? "N2" : DbTools.RoundMode == 1000 ? "N3" : "N1";
            }
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // Editing, image viewing and single printing need exactly one selected row. Printing
            // one sheet also needs at least one score.
            bnEdit.Enabled = grid.SelectedRows.Count == 1;
            mnuTaskEdit.Enabled = bnEdit.Enabled;
            bnViewImage.Enabled = bnEdit.Enabled;
            mnuViewImage.Enabled = bnViewImage.Enabled;
            bnPrintOne.Enabled = bnEdit.Enabled && bnChart.Enabled;
            bnPrintOne.Visible = (!PublicVars.CurPaperInfo.IsGroup);
            bnDoMark.Enabled = (grid.Rows.Count > 0);
            // For any version other than McTestLite, this hides the action buttons and disables
            // the grid's context menu, and does so on every selection change.
            if (FullFunction != AppVersion.McTestLite)
            {
                bnPrint.Visible = bnDoMark.Visible = bnExport.Visible = bnCopyTo.Visible = bnChart.Visible = popupMain.Enabled = bnViewImage.Visible = bnPrintOne.Visible = bnEdit.Visible = false;
            }
        }

        private void cboLo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (grid.DataSource == null) return;
            if (cboLo.SelectedIndex > 0)
            {
                // The selected lot id is placed in single quotes inside the filter expression.
                grid.Filter("locham='" + StringFunctions.AsString(cboLo.SelectedValue) + "'");
            }
            else grid.UnFilter();
        }

        private void mnuStd_Click(object sender, EventArgs e)
        {
            Form f = new DAnswers();
            ShowForm(f);
        }

        private void mnuSwap_Click(object sender, EventArgs e)
        {
            Form f = new SwapDetail();
            ShowForm(f);
        }

        private void bnDoMark_Click(object sender, EventArgs e)
        {
            Form f = new MarkOption();
            // The MarkOption dialog is shown only when swap checking is on, because &&
            // short-circuits. skipMarked is false only when that dialog returns Yes without
            // FitToPaperNbr; in every other case it is true.
            bool skipMarked = (DbTools.SkipSwapCheck == false
                && ShowForm(f) == DialogResult.Yes) == false
                || ((MarkOption)f).FitToPaperNbr;
            DataTable tbPre = (DataTable)grid.DataSource;
            // Sheets already scored before marking, counted to decide whether the change count is
            // reported.
            int preMarked = tbPre.Select("diem<>0").Length;
            Program.StartWait(this);
            List<SubSubject> lstSubject = PubFuncs.ChildListSubject();
            int count = 0;
            string msg;
            foreach (SubSubject row in lstSubject)
            {
                // Marks each child subject of the current paper. count is the sum of DoMark's
                // return values.
                count += DbTools.DoMark(row.Nbr, skipMarked);
            }
            if (count > 0)
            {
                // LoadData ends the wait itself, so StopWait is only called directly when nothing
                // changed.
                LoadData();
            }
            else Program.StopWait();
            // grid.RowCount counts only the rows visible under the current lot filter. For
            // example, 40 visible rows, 5 previously scored sheets and count 12 report 40 marked,
            // with 12 changed.
            msg = "Đã chấm " + StringFunctions.AsString(grid.RowCount) + " bài.";
            if (grid.RowCount != count && preMarked > 0)
                msg += " Trong đó " + StringFunctions.AsString(count) + " bài thay đổi điểm";
            MsgBox.Show(msg, ProductInfo.Value);
        }

        private void bnChart_Click(object sender, EventArgs e)
        {
            FormBase form = new FormChart((DataTable)grid.DataSource);
            ShowForm(form);
        }

        private void bnPrint_Click(object sender, EventArgs e)
        { 
            if (PublicVars.CurPaperInfo.IsGroup)
                ResultPrinter.PrintMergeResult(PublicVars.CurPaperInfo.Nbr);
            else ResultPrinter.PrintResult(PublicVars.CurPaperInfo.Nbr);
        }

        private void grid_Paint(object sender, PaintEventArgs e)
        {
            // Updating on Paint keeps the total correct after filtering or reloading without
            // separate bookkeeping.
            lblSumTask.Text = StringFunctions.AsString(grid.RowCount);
        }

        private void cboLo_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Same logic as cboLo_SelectedIndexChanged. InitializeComponent attaches this handler
            // to cboLo.
            if (grid.DataSource == null) return;
            if (cboLo.SelectedIndex > 0)
            {
                grid.Filter("locham='" + StringFunctions.AsString(cboLo.SelectedValue) + "'");
            }
            else grid.UnFilter();
        }

        private void bnExport_Click(object sender, EventArgs e)
        {
            // Selects sheets with ifnull(xoa,0) >= 0 for the current paper and for subjects
            // grouped under it. AND binds before OR, so both branches apply the xoa test. ketqua
            // is exported as socaudung.
            DataTable tb = DbConnect.Select("Select mamon,locham, mautin,sbd,made,diem,diemtotal,ketqua socaudung From vBaithi " +
                    "Where ifnull(xoa,0) >= 0 and mamon=@0 Or " +
                    "mamon in (select subjectnbr from subject where subjectgroupid in " +
                        "(select subjectid from subject where subjectnbr=@0)) and " +
                    "ifnull(xoa,0)>=0 Order by mamon,locham,sbd,mautin", PublicVars.CurPaperInfo.Nbr);
            if (tb.Rows.Count > 0)
            {
                ResultPrinter.GetTTThisinh(tb, "sbd");
                // The file name is built from the exam code and paper number, so each export
                // overwrites the previous one.
                string filename = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_" + PublicVars.CurPaperInfo.Nbr + "_KQ.xls");
                ExternalData.Export(tb, filename);
                MsgBox.Show(("Đã xuất kết quả ra file:\n" + filename), ProductInfo.Value);
            }
            else
            {
                MsgBox.Show(("Chưa có bài thi."), ProductInfo.Value);
            }
        }

        private void bnCopyTo_Click(object sender, EventArgs e)
        {
            string fullName = Vars.OpenFile();
            if (fullName == "") return;
            string curDir = new FileInfo(fullName).Directory.FullName;
            string tb = new FileInfo(fullName).Name;
            // The table name is the chosen file's name up to its first dot.
            tb = tb.Substring(0, tb.IndexOf("."));
            BaseConnection = new SQLiteConnection(
                "Provider=vfpoledb.1;Data Source=" + curDir
                + ";Collating Sequence=general;");
            DataTable db;
            try
            {
                // .F. is the FoxPro false literal. The query returns no rows, only the column
                // schema that FieldSelect lists.
                db = DbConnect.Select("Select * From " + tb + " Where .F.", BaseConnection);
            }catch
            {
                MsgBox.Show("Chưa cài driver của FoxPro. Chạy file <McTest>\\vfpoledb.exe", ProductInfo.Value);
                Program.StopWait();
                return;
            }
            bool sbdIsChar = false;
            FieldSelect form = new FieldSelect();
            form.table = db;
            DialogResult result = this.ShowForm(form);
            if (result == DialogResult.Yes)
            {
                Program.StartWait(this);
                // A string sbd column needs its values quoted in the UPDATE text below.
                sbdIsChar = db.Columns[form.Sbd].DataType == typeof(string);
                // Unlike the export, only rows with xoa equal to 0 are copied.
                db = DbConnect.Select("Select sbd,diem From vBaithi Where ifnull(xoa,0)=0 and mamon=@0", PublicVars.CurPaperInfo.Nbr);
                int i = 0;
                string val;
                foreach (DataRow row in db.Rows)
                {
                    val = StringFunctions.AsString(row["diem"]);
                    string sbdVal = StringFunctions.AsString(row["sbd"]);
                    if (sbdIsChar)
                    {
                        sbdVal = "'" + sbdVal + "'";
                    }
                    // Each UPDATE matches on the chosen sbd field. i sums the affected-row counts,
                    // so the reported total can differ from the sheet count when sbd values repeat
                    // or are missing.
                    i += DbConnect.ExecSql(string.Format("Update {0} Set {1}={2} Where {3}={4}",
                                            tb, form.Diem, val, form.Sbd, sbdVal),
                                            BaseConnection);
                }
                Program.StopWait();
                MsgBox.Show("Đã cập nhật được " + StringFunctions.AsString(i) + " bài", ProductInfo.Value);
            }
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void bnPrintOne_Click(object sender, EventArgs e)
        {
            if (!bnPrintOne.Enabled || PublicVars.CurPaperInfo.IsGroup || grid.CurrentCell == null) return;
            // Passes the value in grid column 0 (mautin) of the current row to
            // ResultPrinter.PrintOne.
            ResultPrinter.PrintOne(PublicVars.CurPaperInfo.Nbr, StringFunctions.AsString(grid[0, grid.CurrentCell.RowIndex].Value));
        }

        private void bnBaocao_Click(object sender, EventArgs e)
        {
            ResultPrinter.PrintResultDetail(PublicVars.CurPaperInfo.Nbr);
        }

        private void bnDetail_Click(object sender, EventArgs e)
        {
            // @1 and @2 add the exam description and exam date as constant columns on every row.
            string sql = "Select distinct mamon, descr||' ('||mamon||')' as monthi, sbd, made, traloi, diem diemquidoi, diemtotal diemtong, @1 as kythi, @2 as ngaythi " +
                         "From vBaithi a, Subject b Where a.mamon=b.SubjectNbr And (mamon=@0 or mamon in (select subjectnbr from subject where subjectgroupid in " +
                         "(select subjectid from subject where subjectnbr=@0))) And ifnull(xoa,0)>=0 " +
                         "Order By sbd, mautin";
            DataTable tb = DbConnect.Select(sql, PublicVars.CurPaperInfo.Nbr, PublicVars.CurExamDescr, PublicVars.NgayThi);
            if (tb.Rows.Count > 0)
            {
                // The longest answer string sets how many answer columns are created. The Count
                // check above keeps Max off an empty sequence.
                int maxTraloi = tb.AsEnumerable().Select(r => StringFunctions.AsString(r["traloi"]) ?? "").Max(r => r.Length);
                if (maxTraloi > 0)
                {
                    // Splits traloi into columns C1..Cn, one character each. For example, "ABD"
                    // and "AC" give C1 to C3, and the second row's C3 stays empty.
                    for (int i = 0; i < maxTraloi; i++)
                    {
                        string colName = "C" + (i + 1);
                        tb.Columns.Add(colName);
                        foreach (DataRow row in tb.Rows)
                        {
                            if (i < StringFunctions.AsString(row["traloi"]).Length)
                                row[colName] = StringFunctions.AsString(StringFunctions.AsString(row["traloi"])[i]);
                        }
                    }
                    tb.Columns.Remove("traloi");
                }
                ResultPrinter.GetTTThisinh(tb, "sbd");
                // Marks the added values as unchanged before export.
                tb.AcceptChanges();
            }
            string filename = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_" + PublicVars.CurPaperInfo.Nbr + "_chitietcham.xls");
            // Runs even when the query returned no rows, so a file is written in that case too.
            ExternalData.Export(tb, filename);
            MsgBox.Show(("Đã xuất kết quả ra file:\n" + filename), ProductInfo.Value);
        }

        private SplitContainer split1;
        private SplitContainer split2;
        private MirenoDataGridView grid;
        private Label lblSubject;
        private Label lblExam;
        private Label label2;
        private Label label1;
        private MirenoMenuButton bnSubInfo;
        private ContextMenuStrip popupSubject;
        private ToolStripMenuItem mnuDefine;
        private ToolStripMenuItem mnuStd;
        private ToolStripMenuItem mnuSwap;
        private ContextMenuStrip popupMain;
        private MirenoMenuButton bnEdit;
        private ToolStripMenuItem mnuViewImage;
        private MirenoMenuButton bnPrint;
        private MirenoMenuButton bnChart;
        private MirenoMenuButton bnExit;
        private MirenoMenuButton bnViewImage;
        private ToolStripMenuItem mnuTaskEdit;
        private ToolStripSeparator toolStripSeparator1;
        private MirenoMenuButton bnDoMark;
        private MirenoLabel mirenoLabel1;
        private MirenoComboBox cboLo;
        private MirenoLabel lblLo;
        private MirenoLabel lblSumTask;
        private MirenoMenuButton bnCopyTo;
        private MirenoMenuButton bnExport;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem bnPrintOne;
        private ToolStripMenuItem bnBaocao;
        private ToolStripMenuItem bnDetail;
        /// <summary>
        /// The designer order of these grid columns (mautin 0, TT 1, cLocham 2, tenfile 3) is what
        /// bnViewImage_Click and bnPrintOne_Click rely on when reading cells by index.
        /// </summary>
        private DataGridViewTextBoxColumn mautin;
        private DataGridViewTextBoxColumn TT;
        private DataGridViewTextBoxColumn cLocham;
        private DataGridViewTextBoxColumn tenfile;
        private DataGridViewTextBoxColumn sldbl;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn SBD;
        private DataGridViewTextBoxColumn made;
        private DataGridViewTextBoxColumn traloi;
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container that owns the context menus and the grid.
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
        /// Designer layout: builds the controls, attaches every event handler used above and sets
        /// sldbl's format to N2, which MakeScore_Load then overwrites from RoundMode.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MakeScore));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            split1 = new SplitContainer();
            split2 = new SplitContainer();
            bnSubInfo = new MirenoMenuButton();
            popupSubject = new ContextMenuStrip(components);
            mnuDefine = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            mnuStd = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            mnuSwap = new ToolStripMenuItem();
            lblSubject = new Label();
            lblExam = new Label();
            label2 = new Label();
            label1 = new Label();
            grid = new MirenoDataGridView(components);
            popupMain = new ContextMenuStrip(components);
            mnuTaskEdit = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            mnuViewImage = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            bnPrintOne = new ToolStripMenuItem();
            bnBaocao = new ToolStripMenuItem();
            bnDetail = new ToolStripMenuItem();
            bnCopyTo = new MirenoMenuButton();
            bnExport = new MirenoMenuButton();
            mirenoLabel1 = new MirenoLabel();
            cboLo = new MirenoComboBox();
            lblLo = new MirenoLabel();
            lblSumTask = new MirenoLabel();
            bnDoMark = new MirenoMenuButton();
            bnViewImage = new MirenoMenuButton();
            bnExit = new MirenoMenuButton();
            bnPrint = new MirenoMenuButton();
            bnChart = new MirenoMenuButton();
            bnEdit = new MirenoMenuButton();
            mautin = new DataGridViewTextBoxColumn();
            TT = new DataGridViewTextBoxColumn();
            cLocham = new DataGridViewTextBoxColumn();
            tenfile = new DataGridViewTextBoxColumn();
            sldbl = new DataGridViewTextBoxColumn();
            Column1 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            SBD = new DataGridViewTextBoxColumn();
            made = new DataGridViewTextBoxColumn();
            traloi = new DataGridViewTextBoxColumn();
            panelHeader.SuspendLayout();
            ((ISupportInitialize)statusBarPanel1).BeginInit();
            ((ISupportInitialize)statusBarPanel2).BeginInit();
            lblTitle.SuspendLayout();
            split1.Panel2.SuspendLayout();
            split1.SuspendLayout();
            split2.Panel1.SuspendLayout();
            split2.Panel2.SuspendLayout();
            split2.SuspendLayout();
            popupSubject.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            popupMain.SuspendLayout();
            SuspendLayout();
            // 
            // gLine1
            // 
            gLine1.Size = new Size(810, 2);
            // 
            // LineLabel
            // 
            LineLabel.Location = new Point(-1, 574);
            LineLabel.Visible = false;
            // 
            // shadow
            // 
            shadow.ForeColor = Color.Blue;
            shadow.Size = new Size(794, 20);
            shadow.Text = "Chấm thi";
            // 
            // images
            // 
            images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
            images.Images.SetKeyName(0, "");
            images.Images.SetKeyName(1, "");
            images.Images.SetKeyName(2, "");
            images.Images.SetKeyName(3, "");
            images.Images.SetKeyName(4, "");
            images.Images.SetKeyName(5, "");
            images.Images.SetKeyName(6, "");
            images.Images.SetKeyName(7, "");
            images.Images.SetKeyName(8, "");
            images.Images.SetKeyName(9, "");
            images.Images.SetKeyName(10, "");
            images.Images.SetKeyName(11, "");
            images.Images.SetKeyName(12, "");
            images.Images.SetKeyName(13, "");
            images.Images.SetKeyName(14, "");
            images.Images.SetKeyName(15, "");
            images.Images.SetKeyName(16, "");
            images.Images.SetKeyName(17, "");
            images.Images.SetKeyName(18, "");
            images.Images.SetKeyName(19, "");
            images.Images.SetKeyName(20, "");
            images.Images.SetKeyName(21, "");
            images.Images.SetKeyName(22, "");
            images.Images.SetKeyName(23, "");
            images.Images.SetKeyName(24, "");
            images.Images.SetKeyName(25, "");
            images.Images.SetKeyName(26, "");
            images.Images.SetKeyName(27, "");
            images.Images.SetKeyName(28, "");
            images.Images.SetKeyName(29, "");
            images.Images.SetKeyName(30, "");
            images.Images.SetKeyName(31, "");
            images.Images.SetKeyName(32, "");
            // 
            // bnOK1
            // 
            bnOK1.FlatAppearance.BorderSize = 0;
            bnOK1.Location = new Point(343, 574);
            bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            bnExit1.FlatAppearance.BorderSize = 0;
            bnExit1.Location = new Point(406, 577);
            bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            panelHeader.Size = new Size(794, 20);
            // 
            // stInfo
            // 
            stInfo.Location = new Point(0, 568);
            stInfo.Size = new Size(794, 0);
            // 
            // statusBarPanel2
            // 
            statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            lblTitle.Size = new Size(794, 20);
            lblTitle.Text = "Chấm thi";
            // 
            // split1
            // 
            split1.Dock = DockStyle.Fill;
            split1.FixedPanel = FixedPanel.Panel1;
            split1.IsSplitterFixed = true;
            split1.Location = new Point(0, 0);
            split1.Name = "split1";
            split1.Orientation = Orientation.Horizontal;
            split1.Panel2.Controls.Add(split2);
            split1.Panel2.Padding = new Padding(10, 5, 10, 10);
            split1.Size = new Size(794, 568);
            split1.SplitterDistance = 26;
            split1.TabIndex = 70;
            // 
            // split2
            // 
            split2.Dock = DockStyle.Fill;
            split2.FixedPanel = FixedPanel.Panel2;
            split2.Location = new Point(10, 5);
            split2.Name = "split2";
            split2.Orientation = Orientation.Horizontal;
            split2.Panel1.Controls.Add(bnSubInfo);
            split2.Panel1.Controls.Add(lblSubject);
            split2.Panel1.Controls.Add(lblExam);
            split2.Panel1.Controls.Add(label2);
            split2.Panel1.Controls.Add(label1);
            split2.Panel1.Controls.Add(grid);
            split2.Panel1.Padding = new Padding(8, 40, 0, 0);
            split2.Panel2.Controls.Add(bnCopyTo);
            split2.Panel2.Controls.Add(bnExport);
            split2.Panel2.Controls.Add(mirenoLabel1);
            split2.Panel2.Controls.Add(cboLo);
            split2.Panel2.Controls.Add(lblLo);
            split2.Panel2.Controls.Add(lblSumTask);
            split2.Panel2.Controls.Add(bnDoMark);
            split2.Panel2.Controls.Add(bnViewImage);
            split2.Panel2.Controls.Add(bnExit);
            split2.Panel2.Controls.Add(bnPrint);
            split2.Panel2.Controls.Add(bnChart);
            split2.Panel2.Controls.Add(bnEdit);
            split2.Size = new Size(774, 523);
            split2.SplitterDistance = 449;
            split2.TabIndex = 0;
            // 
            // bnSubInfo
            // 
            bnSubInfo.Arrow = MirenoMenuButton.e_arrow.ToDown;
            bnSubInfo.BackColor = Color.Transparent;
            bnSubInfo.ColorBase = Color.FromArgb(186, 209, 240);
            bnSubInfo.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnSubInfo.ColorOn = Color.FromArgb(255, 214, 78);
            bnSubInfo.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnSubInfo.ColorPress = Color.FromArgb(255, 128, 0);
            bnSubInfo.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnSubInfo.ContextMenuStrip = popupSubject;
            bnSubInfo.FadingSpeed = 35;
            bnSubInfo.FlatAppearance.BorderSize = 0;
            bnSubInfo.FlatStyle = FlatStyle.Flat;
            bnSubInfo.ForeColor = Color.Navy;
            bnSubInfo.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnSubInfo.Image = Resources.gtk_paste;
            bnSubInfo.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnSubInfo.ImageOffset = 0;
            bnSubInfo.IsPressed = false;
            bnSubInfo.KeepPress = false;
            bnSubInfo.Location = new Point(620, 4);
            bnSubInfo.MaxImageSize = new Point(0, 0);
            bnSubInfo.MenuPos = new Point(0, 0);
            bnSubInfo.Name = "bnSubInfo";
            bnSubInfo.Radius = 4;
            bnSubInfo.ShowBase = MirenoMenuButton.e_showbase.No;
            bnSubInfo.Size = new Size(131, 26);
            bnSubInfo.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnSubInfo.SplitDistance = 16;
            bnSubInfo.TabIndex = 9;
            bnSubInfo.Text = "Chuẩn bị";
            bnSubInfo.Title = "";
            bnSubInfo.UseVisualStyleBackColor = true;
            bnSubInfo.Click += new EventHandler(bnSubInfo_Click);
            // 
            // popupSubject
            // 
            popupSubject.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            popupSubject.Items.AddRange(new ToolStripItem[] { mnuDefine, toolStripSeparator2, mnuStd, toolStripSeparator3, mnuSwap });
            popupSubject.Name = "popupSubject";
            popupSubject.Size = new Size(173, 82);
            // 
            // mnuDefine
            // 
            mnuDefine.Image = Resources.mohinh1;
            mnuDefine.Name = "mnuDefine";
            mnuDefine.Size = new Size(172, 22);
            mnuDefine.Text = "Định nghĩa mô hình";
            mnuDefine.Click += new EventHandler(mnuSubEdit_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(169, 6);
            // 
            // mnuStd
            // 
            mnuStd.Image = Resources.hoanvi2;
            mnuStd.Name = "mnuStd";
            mnuStd.Size = new Size(172, 22);
            mnuStd.Text = "Đáp án - thang điểm";
            mnuStd.Click += new EventHandler(mnuStd_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(169, 6);
            // 
            // mnuSwap
            // 
            mnuSwap.Image = Resources.hoanvi;
            mnuSwap.Name = "mnuSwap";
            mnuSwap.Size = new Size(172, 22);
            mnuSwap.Text = "Hoán vị";
            mnuSwap.Click += new EventHandler(mnuSwap_Click);
            // 
            // lblSubject
            // 
            lblSubject.BackColor = Color.White;
            lblSubject.BorderStyle = BorderStyle.FixedSingle;
            lblSubject.Location = new Point(316, 7);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new Size(298, 21);
            lblSubject.TabIndex = 4;
            lblSubject.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblExam
            // 
            lblExam.BackColor = Color.White;
            lblExam.BorderStyle = BorderStyle.FixedSingle;
            lblExam.Location = new Point(44, 7);
            lblExam.Name = "lblExam";
            lblExam.Size = new Size(215, 21);
            lblExam.TabIndex = 3;
            lblExam.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(268, 11);
            label2.Name = "label2";
            label2.Size = new Size(42, 13);
            label2.TabIndex = 2;
            label2.Text = "Môn thi";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(5, 11);
            label1.Name = "label1";
            label1.Size = new Size(33, 13);
            label1.TabIndex = 1;
            label1.Text = "Kỳ thi";
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            grid.BackgroundColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            grid.ColumnHeadersHeight = 30;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Columns.AddRange(new DataGridViewColumn[] { mautin, TT, cLocham, tenfile, sldbl, Column1, Column2, Column3, SBD, made, traloi });
            grid.ContextMenuStrip = popupMain;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Courier New", 9f);
            dataGridViewCellStyle3.ForeColor = Color.Navy;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            grid.DefaultCellStyle = dataGridViewCellStyle3;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(8, 40);
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.RowHeadersWidth = 10;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(766, 409);
            grid.TabIndex = 0;
            grid.CellContentClick += new DataGridViewCellEventHandler(grid_CellContentClick);
            grid.CellDoubleClick += new DataGridViewCellEventHandler(grid_CellDoubleClick);
            grid.SelectionChanged += new EventHandler(grid_SelectionChanged);
            grid.Paint += new PaintEventHandler(grid_Paint);
            grid.KeyDown += new KeyEventHandler(MakeScore_KeyDown);
            // 
            // popupMain
            // 
            popupMain.Font = new Font("Tahoma", 8f);
            popupMain.Items.AddRange(new ToolStripItem[] { mnuTaskEdit, toolStripSeparator1, mnuViewImage, toolStripMenuItem1, bnPrintOne, bnBaocao, bnDetail });
            popupMain.Name = "contextMenu";
            popupMain.Size = new Size(148, 126);
            // 
            // mnuTaskEdit
            // 
            mnuTaskEdit.Image = Resources.kedit;
            mnuTaskEdit.Name = "mnuTaskEdit";
            mnuTaskEdit.Size = new Size(147, 22);
            mnuTaskEdit.Text = "Sửa bài thi";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(144, 6);
            // 
            // mnuViewImage
            // 
            mnuViewImage.Image = Resources.Xem_hinh;
            mnuViewImage.Name = "mnuViewImage";
            mnuViewImage.Size = new Size(147, 22);
            mnuViewImage.Text = "Xem ảnh";
            mnuViewImage.Click += new EventHandler(bnViewImage_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(144, 6);
            // 
            // bnPrintOne
            // 
            bnPrintOne.Image = Resources.printer;
            bnPrintOne.Name = "bnPrintOne";
            bnPrintOne.Size = new Size(147, 22);
            bnPrintOne.Text = "In chi tiết chấm";
            bnPrintOne.Click += new EventHandler(bnPrintOne_Click);
            // 
            // bnBaocao
            // 
            bnBaocao.Name = "bnBaocao";
            bnBaocao.Size = new Size(147, 22);
            bnBaocao.Text = "In báo cáo";
            bnBaocao.Click += new EventHandler(bnBaocao_Click);
            // 
            // bnDetail
            // 
            bnDetail.Name = "bnDetail";
            bnDetail.Size = new Size(147, 22);
            bnDetail.Text = "Xuất chi tiết";
            bnDetail.Click += new EventHandler(bnDetail_Click);
            // 
            // bnCopyTo
            // 
            bnCopyTo.Arrow = MirenoMenuButton.e_arrow.none;
            bnCopyTo.BackColor = Color.Transparent;
            bnCopyTo.ColorBase = Color.FromArgb(186, 209, 240);
            bnCopyTo.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnCopyTo.ColorOn = Color.FromArgb(255, 214, 78);
            bnCopyTo.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnCopyTo.ColorPress = Color.FromArgb(255, 128, 0);
            bnCopyTo.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnCopyTo.FadingSpeed = 35;
            bnCopyTo.FlatAppearance.BorderSize = 0;
            bnCopyTo.FlatStyle = FlatStyle.Flat;
            bnCopyTo.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnCopyTo.Image = Resources.chuyen_kq;
            bnCopyTo.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnCopyTo.ImageOffset = 0;
            bnCopyTo.IsPressed = false;
            bnCopyTo.KeepPress = false;
            bnCopyTo.Location = new Point(567, 33);
            bnCopyTo.MaxImageSize = new Point(0, 0);
            bnCopyTo.MenuPos = new Point(0, 0);
            bnCopyTo.Name = "bnCopyTo";
            bnCopyTo.Radius = 4;
            bnCopyTo.ShowBase = MirenoMenuButton.e_showbase.No;
            bnCopyTo.Size = new Size(114, 26);
            bnCopyTo.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnCopyTo.SplitDistance = 0;
            bnCopyTo.TabIndex = 129;
            bnCopyTo.Text = "Chuyển kết quả";
            bnCopyTo.Title = "";
            bnCopyTo.UseVisualStyleBackColor = true;
            bnCopyTo.Click += new EventHandler(bnCopyTo_Click);
            // 
            // bnExport
            // 
            bnExport.Arrow = MirenoMenuButton.e_arrow.none;
            bnExport.BackColor = Color.Transparent;
            bnExport.ColorBase = Color.FromArgb(186, 209, 240);
            bnExport.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnExport.ColorOn = Color.FromArgb(255, 214, 78);
            bnExport.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnExport.ColorPress = Color.FromArgb(255, 128, 0);
            bnExport.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnExport.FadingSpeed = 35;
            bnExport.FlatAppearance.BorderSize = 0;
            bnExport.FlatStyle = FlatStyle.Flat;
            bnExport.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnExport.Image = Resources.export;
            bnExport.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnExport.ImageOffset = 0;
            bnExport.IsPressed = false;
            bnExport.KeepPress = false;
            bnExport.Location = new Point(465, 33);
            bnExport.MaxImageSize = new Point(0, 0);
            bnExport.MenuPos = new Point(0, 0);
            bnExport.Name = "bnExport";
            bnExport.Radius = 4;
            bnExport.ShowBase = MirenoMenuButton.e_showbase.No;
            bnExport.Size = new Size(96, 26);
            bnExport.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnExport.SplitDistance = 0;
            bnExport.TabIndex = 128;
            bnExport.Text = "Xuất kết quả";
            bnExport.Title = "";
            bnExport.UseVisualStyleBackColor = true;
            bnExport.Click += new EventHandler(bnExport_Click);
            // 
            // mirenoLabel1
            // 
            mirenoLabel1.AutoSize = true;
            mirenoLabel1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            mirenoLabel1.FontShadow = Color.Transparent;
            mirenoLabel1.ForeColor = Color.Navy;
            mirenoLabel1.Location = new Point(5, 8);
            mirenoLabel1.Name = "mirenoLabel1";
            mirenoLabel1.Size = new Size(77, 13);
            mirenoLabel1.TabIndex = 126;
            mirenoLabel1.Text = "Tổng số bài thi";
            // 
            // cboLo
            // 
            cboLo.Font = new Font("Tahoma", 8f);
            cboLo.ForeColor = Color.Navy;
            cboLo.FormattingEnabled = true;
            cboLo.LimitToList = true;
            cboLo.Location = new Point(213, 5);
            cboLo.Name = "cboLo";
            cboLo.Size = new Size(110, 21);
            cboLo.TabIndex = 125;
            cboLo.SelectedIndexChanged += new EventHandler(cboLo_SelectedIndexChanged_1);
            // 
            // lblLo
            // 
            lblLo.AutoSize = true;
            lblLo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLo.FontShadow = Color.Transparent;
            lblLo.ForeColor = Color.Navy;
            lblLo.Location = new Point(159, 8);
            lblLo.Name = "lblLo";
            lblLo.Size = new Size(48, 13);
            lblLo.TabIndex = 124;
            lblLo.Text = "Lô chấm";
            // 
            // lblSumTask
            // 
            lblSumTask.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSumTask.FontShadow = Color.Transparent;
            lblSumTask.ForeColor = Color.Navy;
            lblSumTask.Location = new Point(90, 8);
            lblSumTask.Name = "lblSumTask";
            lblSumTask.Size = new Size(63, 22);
            lblSumTask.TabIndex = 127;
            // 
            // bnDoMark
            // 
            bnDoMark.Arrow = MirenoMenuButton.e_arrow.none;
            bnDoMark.BackColor = Color.Transparent;
            bnDoMark.ColorBase = Color.FromArgb(186, 209, 240);
            bnDoMark.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnDoMark.ColorOn = Color.FromArgb(255, 214, 78);
            bnDoMark.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnDoMark.ColorPress = Color.FromArgb(255, 128, 0);
            bnDoMark.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnDoMark.FadingSpeed = 35;
            bnDoMark.FlatAppearance.BorderSize = 0;
            bnDoMark.FlatStyle = FlatStyle.Flat;
            bnDoMark.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnDoMark.Image = Resources.score;
            bnDoMark.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnDoMark.ImageOffset = 0;
            bnDoMark.IsPressed = false;
            bnDoMark.KeepPress = false;
            bnDoMark.Location = new Point(192, 33);
            bnDoMark.MaxImageSize = new Point(0, 0);
            bnDoMark.MenuPos = new Point(0, 0);
            bnDoMark.Name = "bnDoMark";
            bnDoMark.Radius = 4;
            bnDoMark.ShowBase = MirenoMenuButton.e_showbase.No;
            bnDoMark.Size = new Size(91, 26);
            bnDoMark.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnDoMark.SplitDistance = 0;
            bnDoMark.TabIndex = 120;
            bnDoMark.Text = "Chấm điểm";
            bnDoMark.Title = "";
            bnDoMark.UseVisualStyleBackColor = true;
            bnDoMark.Click += new EventHandler(bnDoMark_Click);
            // 
            // bnViewImage
            // 
            bnViewImage.Arrow = MirenoMenuButton.e_arrow.none;
            bnViewImage.BackColor = Color.Transparent;
            bnViewImage.ColorBase = Color.FromArgb(186, 209, 240);
            bnViewImage.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnViewImage.ColorOn = Color.FromArgb(255, 214, 78);
            bnViewImage.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnViewImage.ColorPress = Color.FromArgb(255, 128, 0);
            bnViewImage.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnViewImage.FadingSpeed = 35;
            bnViewImage.FlatAppearance.BorderSize = 0;
            bnViewImage.FlatStyle = FlatStyle.Flat;
            bnViewImage.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnViewImage.Image = Resources.Xem_hinh;
            bnViewImage.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnViewImage.ImageOffset = 0;
            bnViewImage.IsPressed = false;
            bnViewImage.KeepPress = false;
            bnViewImage.Location = new Point(107, 33);
            bnViewImage.MaxImageSize = new Point(0, 0);
            bnViewImage.MenuPos = new Point(0, 0);
            bnViewImage.Name = "bnViewImage";
            bnViewImage.Radius = 4;
            bnViewImage.ShowBase = MirenoMenuButton.e_showbase.No;
            bnViewImage.Size = new Size(79, 26);
            bnViewImage.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnViewImage.SplitDistance = 0;
            bnViewImage.TabIndex = 119;
            bnViewImage.Text = "Xem ảnh";
            bnViewImage.Title = "";
            bnViewImage.UseVisualStyleBackColor = true;
            bnViewImage.Click += new EventHandler(bnViewImage_Click);
            // 
            // bnExit
            // 
            bnExit.Arrow = MirenoMenuButton.e_arrow.none;
            bnExit.BackColor = Color.Transparent;
            bnExit.ColorBase = Color.FromArgb(186, 209, 240);
            bnExit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnExit.ColorOn = Color.FromArgb(255, 214, 78);
            bnExit.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnExit.ColorPress = Color.FromArgb(255, 128, 0);
            bnExit.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnExit.FadingSpeed = 35;
            bnExit.FlatAppearance.BorderSize = 0;
            bnExit.FlatStyle = FlatStyle.Flat;
            bnExit.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnExit.Image = Resources.back;
            bnExit.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnExit.ImageOffset = 0;
            bnExit.IsPressed = false;
            bnExit.KeepPress = false;
            bnExit.Location = new Point(687, 33);
            bnExit.MaxImageSize = new Point(0, 0);
            bnExit.MenuPos = new Point(0, 0);
            bnExit.Name = "bnExit";
            bnExit.Radius = 4;
            bnExit.ShowBase = MirenoMenuButton.e_showbase.No;
            bnExit.Size = new Size(79, 26);
            bnExit.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnExit.SplitDistance = 0;
            bnExit.TabIndex = 41;
            bnExit.Text = "Trở về";
            bnExit.Title = "";
            bnExit.UseVisualStyleBackColor = true;
            bnExit.Click += new EventHandler(bnExit_Click);
            // 
            // bnPrint
            // 
            bnPrint.Arrow = MirenoMenuButton.e_arrow.none;
            bnPrint.BackColor = Color.Transparent;
            bnPrint.ColorBase = Color.FromArgb(186, 209, 240);
            bnPrint.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnPrint.ColorOn = Color.FromArgb(255, 214, 78);
            bnPrint.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnPrint.ColorPress = Color.FromArgb(255, 128, 0);
            bnPrint.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnPrint.FadingSpeed = 35;
            bnPrint.FlatAppearance.BorderSize = 0;
            bnPrint.FlatStyle = FlatStyle.Flat;
            bnPrint.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnPrint.Image = Resources.printer;
            bnPrint.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnPrint.ImageOffset = 0;
            bnPrint.IsPressed = false;
            bnPrint.KeepPress = false;
            bnPrint.Location = new Point(377, 33);
            bnPrint.MaxImageSize = new Point(0, 0);
            bnPrint.MenuPos = new Point(0, 0);
            bnPrint.Name = "bnPrint";
            bnPrint.Radius = 4;
            bnPrint.ShowBase = MirenoMenuButton.e_showbase.No;
            bnPrint.Size = new Size(82, 26);
            bnPrint.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnPrint.SplitDistance = 0;
            bnPrint.TabIndex = 39;
            bnPrint.Text = "In kết quả";
            bnPrint.Title = "";
            bnPrint.UseVisualStyleBackColor = true;
            bnPrint.Click += new EventHandler(bnPrint_Click);
            // 
            // bnChart
            // 
            bnChart.Arrow = MirenoMenuButton.e_arrow.none;
            bnChart.BackColor = Color.Transparent;
            bnChart.ColorBase = Color.FromArgb(186, 209, 240);
            bnChart.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnChart.ColorOn = Color.FromArgb(255, 214, 78);
            bnChart.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnChart.ColorPress = Color.FromArgb(255, 128, 0);
            bnChart.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnChart.FadingSpeed = 35;
            bnChart.FlatAppearance.BorderSize = 0;
            bnChart.FlatStyle = FlatStyle.Flat;
            bnChart.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnChart.Image = Resources.chart;
            bnChart.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnChart.ImageOffset = 0;
            bnChart.IsPressed = false;
            bnChart.KeepPress = false;
            bnChart.Location = new Point(289, 33);
            bnChart.MaxImageSize = new Point(0, 0);
            bnChart.MenuPos = new Point(0, 0);
            bnChart.Name = "bnChart";
            bnChart.Radius = 4;
            bnChart.ShowBase = MirenoMenuButton.e_showbase.No;
            bnChart.Size = new Size(82, 26);
            bnChart.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnChart.SplitDistance = 0;
            bnChart.TabIndex = 38;
            bnChart.Text = "Biểu đồ";
            bnChart.Title = "";
            bnChart.UseVisualStyleBackColor = true;
            bnChart.Click += new EventHandler(bnChart_Click);
            // 
            // bnEdit
            // 
            bnEdit.Arrow = MirenoMenuButton.e_arrow.none;
            bnEdit.BackColor = Color.Transparent;
            bnEdit.ColorBase = Color.FromArgb(186, 209, 240);
            bnEdit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnEdit.ColorOn = Color.FromArgb(255, 214, 78);
            bnEdit.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnEdit.ColorPress = Color.FromArgb(255, 128, 0);
            bnEdit.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnEdit.FadingSpeed = 35;
            bnEdit.FlatAppearance.BorderSize = 0;
            bnEdit.FlatStyle = FlatStyle.Flat;
            bnEdit.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnEdit.Image = Resources.kedit;
            bnEdit.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnEdit.ImageOffset = 0;
            bnEdit.IsPressed = false;
            bnEdit.KeepPress = false;
            bnEdit.Location = new Point(7, 33);
            bnEdit.MaxImageSize = new Point(0, 0);
            bnEdit.MenuPos = new Point(0, 0);
            bnEdit.Name = "bnEdit";
            bnEdit.Radius = 4;
            bnEdit.ShowBase = MirenoMenuButton.e_showbase.No;
            bnEdit.Size = new Size(94, 26);
            bnEdit.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnEdit.SplitDistance = 0;
            bnEdit.TabIndex = 36;
            bnEdit.Text = "Sửa bài làm";
            bnEdit.Title = "";
            bnEdit.UseVisualStyleBackColor = true;
            bnEdit.Click += new EventHandler(bnEdit_Click);
            // 
            // mautin
            // 
            mautin.DataPropertyName = "mautin";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            mautin.DefaultCellStyle = dataGridViewCellStyle4;
            mautin.HeaderText = "STT";
            mautin.Name = "mautin";
            mautin.ReadOnly = true;
            mautin.ToolTipText = "Số mẫu tin";
            mautin.Width = 40;
            // 
            // TT
            // 
            TT.DataPropertyName = "trangthai";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TT.DefaultCellStyle = dataGridViewCellStyle5;
            TT.HeaderText = "TT";
            TT.Name = "TT";
            TT.ReadOnly = true;
            TT.Width = 30;
            // 
            // cLocham
            // 
            cLocham.DataPropertyName = "locham";
            cLocham.HeaderText = "Lô";
            cLocham.MinimumWidth = 2;
            cLocham.Name = "cLocham";
            cLocham.ReadOnly = true;
            cLocham.Width = 50;
            // 
            // tenfile
            // 
            tenfile.DataPropertyName = "tenfile";
            tenfile.HeaderText = "Tên File";
            tenfile.Name = "tenfile";
            tenfile.ReadOnly = true;
            tenfile.Width = 100;
            // 
            // sldbl
            // 
            sldbl.DataPropertyName = "diem";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            sldbl.DefaultCellStyle = dataGridViewCellStyle6;
            sldbl.HeaderText = "Điểm";
            sldbl.Name = "sldbl";
            sldbl.ReadOnly = true;
            sldbl.ToolTipText = "Số câu có nhiều chọn lựa";
            sldbl.Width = 60;
            // 
            // Column1
            // 
            Column1.DataPropertyName = "hoten";
            Column1.HeaderText = "Họ và tên";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.Width = 200;
            // 
            // Column2
            // 
            Column2.DataPropertyName = "ngaysinh";
            Column2.HeaderText = "Ngày sinh";
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            // 
            // Column3
            // 
            Column3.DataPropertyName = "malop";
            Column3.HeaderText = "Lớp";
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.Width = 70;
            // 
            // SBD
            // 
            SBD.DataPropertyName = "sbd";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            SBD.DefaultCellStyle = dataGridViewCellStyle7;
            SBD.HeaderText = "SBD";
            SBD.Name = "SBD";
            SBD.ReadOnly = true;
            SBD.ToolTipText = "Số báo danh";
            SBD.Width = 60;
            // 
            // made
            // 
            made.DataPropertyName = "made";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            made.DefaultCellStyle = dataGridViewCellStyle8;
            made.HeaderText = "Mã đề";
            made.Name = "made";
            made.ReadOnly = true;
            made.Width = 50;
            // 
            // traloi
            // 
            traloi.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            traloi.DataPropertyName = "traloi";
            traloi.HeaderText = "Trả lời";
            traloi.Name = "traloi";
            traloi.ReadOnly = true;
            // 
            // MakeScore
            // 
            ClientSize = new Size(794, 568);
            Controls.Add(split1);
            Name = "MakeScore";
            Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (RalvaLio)";
            WindowState = FormWindowState.Maximized;
            FormClosed += new FormClosedEventHandler(MakeScore_FormClosed);
            Load += new EventHandler(MakeScore_Load);
            KeyDown += new KeyEventHandler(MakeScore_KeyDown);
            Resize += new EventHandler(MakeScore_Resize);
            Controls.SetChildIndex(gLine1, 0);
            Controls.SetChildIndex(split1, 0);
            Controls.SetChildIndex(panelHeader, 0);
            Controls.SetChildIndex(stInfo, 0);
            Controls.SetChildIndex(LineLabel, 0);
            Controls.SetChildIndex(bnOK1, 0);
            Controls.SetChildIndex(bnExit1, 0);
            panelHeader.ResumeLayout(false);
            ((ISupportInitialize)statusBarPanel1).EndInit();
            ((ISupportInitialize)statusBarPanel2).EndInit();
            lblTitle.ResumeLayout(false);
            split1.Panel2.ResumeLayout(false);
            split1.ResumeLayout(false);
            split2.Panel1.ResumeLayout(false);
            split2.Panel1.PerformLayout();
            split2.Panel2.ResumeLayout(false);
            split2.Panel2.PerformLayout();
            split2.ResumeLayout(false);
            popupSubject.ResumeLayout(false);
            ((ISupportInitialize)grid).EndInit();
            popupMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
