using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.Marker;
using Xunit;
using static Dialogs;

/// <summary>
/// Each test builds its own exam and subject through NewSubject, so none depend on another's data.
/// </summary>
public class MarkerTests
{
    // a fresh exam with subject TOAN of 10 questions, optional parts 7-8 and 9-10, points 1 per question, 0.5 off for a wrong Q1
    static void NewSubject(bool skipSwap = true)
    {
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-marker-" + Guid.NewGuid().ToString("N"));
        DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
        DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,'KT1','Học kỳ I')", DbConnect.CnMain, Guid.NewGuid());
        PublicVars.CurExam = "KT1";
        // Makes the connection-less ExecSql calls below open the new KT1 database.
        DbConnect.ResetConnecttion();
        // From1=7 and NoQuest1=2 give optional part 1 as questions 7-8, and From2=9 and NoQuest2=2
        // give part 2 as 9-10.
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,NoOfAnswers,RoundMode,MaxPoint,MinPoint,MarkOpt,Minus,SkipSwap,From1,NoQuest1,From2,NoQuest2) Values(@0,'TOAN','Toán',10,4,4,10,0,1,0,@1,7,2,9,2)", Guid.NewGuid(), skipSwap);
        for (int i = 1; i <= 10; i++)
            DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan,diem,diemtru) Values('TOAN','',@0,@1,1,@2)", i, "ABCDABCDAB"[i - 1].ToString(), i == 1 ? 0.5 : 0);
        PublicVars.CurPaper = "TOAN";
        // The trial cap of 20 marked sheets counts through DemoCount, so each test starts it at
        // zero.
        SelvaRa.Scanner.PubVars.DemoCount = 0;
    }

    static void Sheets(params string[] answers)
    {
        // Sheet i gets mautin i+1 and SBD i+1 padded to six digits (sheet 0 is 000001), with code
        // 101 and batch LO1.
        for (int i = 0; i < answers.Length; i++)
            DbConnect.ExecSql("Insert Into baithi(mamon,mautin,sbdc,made,traloi,locham) Values('TOAN',@0,@1,'101',@2,'LO1')", i + 1, (i + 1).ToString("000000"), answers[i]);
    }

    static double[] Mark(bool fitPP = true)
    {
        DbTools.DoMark("TOAN", fitPP);
        // An unmarked sheet, such as one past the trial cap, reads as -1 so it can be counted
        // apart.
        return DbConnect.Select("Select diem From baithi Order By mautin").Rows.Cast<DataRow>().Select(r => r["diem"] is DBNull ? -1 : (double)r["diem"]).ToArray();
    }

    /// <summary>
    /// _Click handlers take (sender, args) as nulls; the other handlers take no arguments.
    /// </summary>
    static object Call(object o, string name) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, name.EndsWith("_Click") ? new object[] { null, null } : null);
    /// <summary>
    /// Showing the form inside Msgs captures any message box raised on load, so it does not block
    /// the test.
    /// </summary>
    static T Shown<T>(T f) where T : Form { Msgs(() => { f.Show(); Application.DoEvents(); }); return f; }
    /// <summary>
    /// Ordering by xoa puts the scanned row (0, or -1 once deleted) ahead of an added one (1).
    /// </summary>
    static DataRow Row(int mautin) => DbConnect.Select("Select * From baithi Where mautin=@0 Order By xoa", mautin).Rows[0];

    [Fact]
    public void ImportReadsResultLinesOfTheBatchAndStopsAt20InTrial()
    {
        NewSubject();
        var tl = new TaskList();
        MethodInfo import = typeof(TaskList).GetMethod("ImportTask", BindingFlags.Instance | BindingFlags.NonPublic);
        string file = Path.Combine(PublicVars.ExamDir, "TOAN_LO1.txt");
        // Each line is fixed width: "0001" and mautin fill columns 1-10, the image name 12-41, SBD
        // 43-48, code 50-52 and answers 54-63. The last line is the prefix alone.
        File.WriteAllLines(file, Enumerable.Range(1, 25).Select(i => "0001" + i.ToString("000000") + " " + ("s" + i + ".png").PadRight(30) + " " + i.ToString("000000") + " 101 ABCDABCDAB")
            .Concat(new[] { "0001" }));
        // Import fails until the field positions are set on the subject.
        Assert.False((bool)import.Invoke(tl, new object[] { file }));
        // The positions are 1-based and match the layout above, e.g. pfsbd=43 with pnsbd=6 reads
        // columns 43-48.
        DbConnect.ExecSql("Update Subject Set pfsbd=43,pnsbd=6,pfmade=50,pnmade=3,pftraloi=54,pntraloi=10,pfimage=12,pnimage=30");
        Assert.True((bool)import.Invoke(tl, new object[] { file }));
        DataTable tb = DbConnect.Select("Select * From vBaithi Order By mautin");
        // Of the 25 lines, the trial keeps only 20.
        Assert.Equal(20, tb.Rows.Count);
        // The third line gives SBD 000003 and image s3.png; its mautin comes from the line, as a
        // long.
        Assert.Equal(new object[] { "000003", "101", "ABCDABCDAB", "LO1", "s3.png", 3L }, new[] { "sbd", "made", "traloi", "locham", "tenfile", "mautin" }.Select(c => tb.Rows[2][c]));
        SelvaRa.Scanner.PubVars.DemoCount = 0;
        // This line ends after the image name, so the SBD is blank and the answers become ten
        // dashes, one per question.
        File.WriteAllLines(file, new[] { "0001000001 x.png" });
        Assert.True((bool)import.Invoke(tl, new object[] { file }));
        DataRow r = DbConnect.Select("Select * From vBaithi").Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { "", "----------" }, new[] { r["sbd"], r["traloi"] });
        tl.Dispose();
    }

    [Fact]
    public void RightWrongBlankAndOptionalPartsByMarkOpt()
    {
        NewSubject();
        Sheets("ABCDAB----", "BBCDAB-*--", "ABCDABCDAA", "ABCDAB--CB");
        // common part 6; a wrong Q1 costs 0.5, a blank or a double mark with no penalty nothing; sheet 3 answered both parts (2 and 1), sheet 4 only part 2 (1)
        Assert.Equal(new[] { 6, 4.5, 8, 7 }, Mark());
        // Only sheet 3, which answered both optional parts, changes. It gets 6 with neither part,
        // 8 with both, 7 as 6 + 1, and 0 for MarkOpt 5.
        double[][] byOpt = { new[] { 6, 4.5, 6, 7.0 }, new[] { 6, 4.5, 8, 7.0 }, new[] { 6, 4.5, 7, 7.0 }, new[] { 6, 4.5, 0, 7.0 } };
        for (int opt = 2; opt <= 5; opt++)
        {
            DbConnect.ExecSql("Update Subject Set MarkOpt=@0", opt);
            Assert.Equal(byOpt[opt - 2], Mark());
        }
        // ketqua counts right answers: sheet 2 has Q2-Q6 right, which makes 5.
        Assert.Equal(5L, DbConnect.Select("Select ketqua From baithi Where mautin=2").Rows[0][0]);
    }

    [Fact]
    public void DeductionRoundingClampAndTrialLimitOf20()
    {
        NewSubject();
        // There are 25 sheets, so the trial cap of 20 is reached.
        Sheets(new[] { "ABCDABCDAA", "----------" }.Concat(Enumerable.Repeat("ABCDAB----", 23)).ToArray());
        DbConnect.ExecSql("Update Subject Set Minus=10, MinPoint=1, MaxPoint=7.5");
        double[] d = Mark();
        // 8 less 10% = 7.2, to the quarter 7.25; a blank sheet 0 raised to 1; 6 less 10% = 5.4 -> 5.5
        Assert.Equal(new[] { 7.25, 1, 5.5 }, d.Take(3));
        Assert.Equal(20, d.Count(x => x >= 0));
        // Lowering the cap to 7 clamps the 7.25 down.
        DbConnect.ExecSql("Update Subject Set MaxPoint=7");
        Assert.Equal(7, Mark()[0]);
    }

    [Fact]
    public void ConversionTableTurnsTheCountIntoTheScore()
    {
        NewSubject();
        Sheets("ABCDAB----", "BBCDAB----");
        // The table maps each count to itself except 6, which becomes 9.5.
        var table = Enumerable.Range(0, 11).Select(i => new QuiDiem { Diem = i, Quidoi = i == 6 ? 9.5M : i }).ToList();
        DbConnect.ExecSql("Update Subject Set quidiem=@0", SelvaRa.Coding.JSONSerialize(table));
        // points per question become 1, the 0.5 penalty stays: 6 -> 9.5; 4.5 -> the row of 4
        Assert.Equal(new[] { 9.5, 4 }, Mark());
        // diemtotal keeps the score from before conversion.
        Assert.Equal(4.5, DbConnect.Select("Select diemtotal From baithi Where mautin=2").Rows[0][0]);
        // An empty table turns conversion off.
        DbConnect.ExecSql("Update Subject Set quidiem=''");
        Assert.Equal(new[] { 6, 4.5 }, Mark());
    }

    [Fact]
    public void CodesFromTheMixingAndTheBestCode()
    {
        NewSubject(false);
        DbConnect.ExecSql("Delete From dapan");
        Guid sid = PublicVars.CurPaperInfo.ID, p1 = Guid.NewGuid(), p2 = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into SwapPaper(PaperID,PaperNbr,SubjectID) Values(@0,'101',@2),(@1,'102',@2)", p1, p2, sid);
        for (int i = 1; i <= 10; i++)
        {
            Guid q = Guid.NewGuid();
            // The original right answers cycle through options 1 to 4.
            DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,TestOrderNo,TheAnswer,GroupYN) Values(@0,@1,@2,@3,0)", q, sid, i, (i - 1) % 4 + 1);
            // Paper 101 keeps order and options. Paper 102 places question i at 11-i and rotates
            // the options, so option A shows the original option 2.
            DbConnect.ExecSql("Insert Into SwapPaperQuestion(PaperID,QuestionID,OrderNo,Answer1,Answer2,Answer3,Answer4) Values(@0,@2,@3,1,2,3,4),(@1,@2,@4,2,3,4,1)", p1, p2, q, i, 11 - i);
        }
        DbTools.SynSwapCode(true);
        DbTools.SynStandard(true);
        DbTools.SynSwap(true);
        // The points are reset after the sync, so each right answer is worth 1 with no penalty.
        DbConnect.ExecSql("Update dapan Set diem=1, diemtru=0");
        DbTools.LoadOption("");
        // code 102: questions in reverse order, option A holds the original B
        Assert.Equal("ADCBADCBAD", new string((char[])DbTools.LoadDapan("TOAN", "102")["dapan"]));
        Sheets("ADCBAD----", "ABCDAB----");
        DbConnect.ExecSql("Update baithi Set made='102' Where mautin=1");
        Assert.Equal(new double[] { 6, 6 }, Mark());
        DbConnect.ExecSql("Update baithi Set made='102' Where mautin=2");
        // Sheet 2 was answered as paper 101. Against the 102 key ADCBAD it matches positions 1, 3
        // and 5 only, which gives 3.
        Assert.Equal(new double[] { 6, 3 }, Mark());
        // Without fitPP it gets the same 6 as with its real code.
        Assert.Equal(new double[] { 6, 6 }, Mark(false));
        Assert.Equal(6, DbConnect.Select("Select ketqua From baithi Where mautin=2").Rows[0][0].ParseInt());
        // a code with no key scores 0 with no right answers
        DbConnect.ExecSql("Update baithi Set made='999' Where mautin=2");
        Assert.Equal(new double[] { 6, 0 }, Mark());
        Assert.Equal(0, DbConnect.Select("Select ketqua From baithi Where mautin=2").Rows[0][0].ParseInt());
    }

    [Fact]
    public void KeyImportRefusesABadAnswerLetter()
    {
        NewSubject();
        DataTable src = new DataTable();
        foreach (string c in new[] { "mamon", "cauhoi", "dapan", "diem" }) src.Columns.Add(c);
        for (int i = 1; i <= 10; i++) src.Rows.Add("TOAN", i, i == 2 ? "F" : "C", "0.5");
        int n = 0;
        Assert.Equal(new[] { "Đáp án câu hỏi 2 không đúng (nhập ABCDE)." }, Msgs(() => n = DbTools.ImportDapan(src)));
        // One bad letter stops the whole import, so no rows are written.
        Assert.Equal(0, n);
        foreach (string bad in new[] { "", "AB" })
        {
            src.Rows[1]["dapan"] = bad;
            Assert.Equal(new[] { "Đáp án câu hỏi 2 không đúng (nhập ABCDE)." }, Msgs(() => DbTools.ImportDapan(src)));
        }
        // Lowercase passes and is stored as typed.
        src.Rows[1]["dapan"] = "b";
        Assert.Equal(10, DbTools.ImportDapan(src));
        Assert.Equal("CbCCCCCCCC", string.Concat(DbConnect.Select("Select dapan From dapan Order By cauhoi").Rows.Cast<DataRow>().Select(r => r[0])));
    }

    [Fact]
    public void TaskListFlagsFiltersDeletesCorrectsCodesAndUndoes()
    {
        NewSubject(false);
        DbConnect.ExecSql("Insert Into dethi(mamon,made) Values('TOAN','101'),('TOAN','102')");
        // The second row marks SBD 4 as a skipped number within the 1-5 batch.
        DbConnect.ExecSql("Insert Into ttlo(mamon,sbdmin,sbdmax,thieu) Values('TOAN',1,5,0),('TOAN',4,4,1)");
        DbConnect.ExecSql("Update Subject Set clogic=1");
        Sheets("ABCDAB----", "ABCDABCDAB", "ABCDAB----", "ABCDAB----", "ABCDAB----");
        // sheet 2: a code one letter off 101, both optional parts answered; sheet 3: the SBD of sheet 1; sheet 4: in the skipped range
        DbConnect.ExecSql("Update baithi Set made='181' Where mautin=2");
        DbConnect.ExecSql("Update baithi Set sbdc='000001' Where mautin=3");
        TaskList tl = Shown(new TaskList());
        MirenoDataGridView grid = Get<MirenoDataGridView>(tl, "grid");
        DataTable tb = (DataTable)grid.DataSource;
        // Each row becomes four X-or-space flags (duplicate SBD, code, optional parts, SBD),
        // followed by slblk.
        Assert.Equal(new[] { "X   2", " XX 0", "X   2", "   X2", "    2" }, tb.Rows.Cast<DataRow>().Select(r => string.Concat(new[] { "loitrung", "loide", "loibl", "loisbd" }.Select(c => r[c] is DBNull || r[c].ToString() == "" ? " " : "X")) + r["slblk"]));
        // The filter leaves the four flagged sheets; a second click clears it.
        Call(tl, "bnLogicFilter_Click");
        Assert.Equal(4, grid.RowCount);
        Call(tl, "bnLogicFilter_Click");
        // Code 181 is one letter from 101 and is written to made1, leaving made untouched.
        Assert.Equal(new[] { "Đã sửa tự động được (1) mã đề." }, Msgs(() => Call(tl, "bnDynEdit_Click")));
        Assert.Equal("101", Row(2)["made1"]);
        // Row 2 is sheet 3. Deleting it sets xoa to -1 and clears the duplicate flag on sheet 1.
        grid.CurrentCell = grid[0, 2];
        Msgs(() => Call(tl, "bnDelete_Click"), DialogResult.Yes);
        Assert.Equal(-1, Row(3)["xoa"].ParseInt());
        Assert.Equal(DBNull.Value, tb.Rows[0]["loitrung"]);
        // Undo reverts the deletion and the code correction together.
        Msgs(() => Call(tl, "bnUndo_Click"), DialogResult.Yes);
        Assert.Equal(new object[] { 0, "" }, new[] { Row(3)["xoa"].ParseInt(), Row(2)["made1"] });
        DbConnect.ExecSql("Insert Into dethi(mamon,made) Values('TOAN','1020')"); // a longer code in the list
        // With 1020 also on the list, 181 is still corrected once.
        Assert.Equal(new[] { "Đã sửa tự động được (1) mã đề." }, Msgs(() => Call(tl, "bnDynEdit_Click")));
        tl.Close();
    }

    [Fact]
    public void FirstTaskListOpeningFlagsOnlyCodesNoMixedPaperHas()
    {
        NewSubject(false);
        Guid sid = PublicVars.CurPaperInfo.ID;
        DbConnect.ExecSql("Insert Into SwapPaper(PaperID,PaperNbr,SubjectID) Values(@0,'101',@2),(@1,'102',@2)", Guid.NewGuid(), Guid.NewGuid(), sid);
        Sheets("ABCDAB----", "ABCDAB----", "ABCDAB----");
        DbConnect.ExecSql("Update baithi Set made='102' Where mautin=2");
        DbConnect.ExecSql("Update baithi Set made='999' Where mautin=3");
        TaskList tl = Shown(new TaskList());
        DataTable tb = (DataTable)Get<MirenoDataGridView>(tl, "grid").DataSource;
        // With no dethi list, codes are checked against the mixed papers, so only 999 is flagged.
        Assert.Equal(new[] { "", "", "X" }, tb.Rows.Cast<DataRow>().Select(r => r["loide"].ToString()));
        tl.Close();
    }

    [Fact]
    public void ConversionTableOfASubjectWithNoSavedOptionsRunsUpToTen()
    {
        NewSubject();
        // With no MaxPoint saved, the default table must still run up to 10.
        DbConnect.ExecSql("Update Subject Set MaxPoint=NULL");
        FrmQuiDiem f = Shown(new FrmQuiDiem());
        Msgs(() => f.bnOK1.PerformClick());
        // the table runs 0 = 0 ... 10 = 10, so 6 right answers keep their 6 points
        Sheets("ABCDAB----");
        Assert.Equal(new[] { 6.0 }, Mark());
    }

    [Fact]
    public void EditorWarnsOfADuplicateSbdAndSavesTheEdit()
    {
        NewSubject();
        Sheets("ABCDAB----", "ABCDAB----");
        TaskList tl = Shown(new TaskList());
        MirenoDataGridView grid = Get<MirenoDataGridView>(tl, "grid");
        grid.CurrentCell = grid[0, 1];
        EditorForm ed = Shown(new EditorForm { CurRow = grid.CurrentRow });
        Get<TextBox>(ed, "txtCodeNew").Text = "000001";
        // Answering No must leave sbd1 empty.
        Assert.Equal(new[] { "Số báo danh trùng! Tiếp tục?" }, Msgs(() => Call(ed, "RunCmdDefault"), DialogResult.No));
        Assert.Equal("", Row(2)["sbd1"].ToString());
        Get<TextBox>(ed, "txtCodeNew").Text = "000009";
        Assert.Empty(Msgs(() => Call(ed, "RunCmdDefault")));
        Assert.Equal("000009", Row(2)["sbd1"]);
        // the edit log (ResultPrinter.PrintReport reads vBienban) lists the changed number only
        Assert.Equal(new object[] { 2L }, DbConnect.Select("Select gid From vBienban Where mautin=2").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        ed.Close();
        tl.Close();
    }

    [Fact]
    public void ResultsExportHoldsAddedSheetsAndTheGridShowsHundredths()
    {
        NewSubject();
        // RoundMode 100 rounds to hundredths, which the N2 grid format shows; Minus takes 10%.
        DbConnect.ExecSql("Update Subject Set RoundMode=100, Minus=10");
        Sheets("BBCDABCD--");
        // An added sheet carries its values in the corrected fields sbd1, made1 and traloi1, with
        // xoa=1.
        DbConnect.ExecSql("Insert Into baithi(mamon,mautin,sbd1,made1,traloi1,xoa) Values('TOAN',2,'000002','101','ABCDAB----',1)");
        // wrong Q1 costs 0.5: 5 - 0.5 + part 1 (2) = 6.5, less 10% = 5.85; the added sheet 6 -> 5.4
        DbTools.DoMark("TOAN", true);
        MakeScore ms = Shown(new MakeScore());
        Assert.Equal("N2", Get<DataGridViewTextBoxColumn>(ms, "sldbl").DefaultCellStyle.Format);
        Msgs(() => Call(ms, "bnExport_Click"));
        DataTable x = DraraRio.Data.ExcelHelper.ToDataTable(Path.Combine(PublicVars.ExamDir, "KT1_TOAN_KQ.xls"));
        Assert.Equal(new[] { "000002 5.4", "000001 5.85" }, x.Rows.Cast<DataRow>().Select(r => r["sbd"] + " " + r["diem"]));
        ms.Close();
    }

    [Fact]
    public void OptionScreensRefuseOverlapsAndSaveWhatMarkingReads()
    {
        NewSubject();
        ExamSubOptions ex = Shown(new ExamSubOptions());
        // Part 2 starting at 8 overlaps part 1 (7-8).
        Get<NumericUpDown>(ex, "nFrom2").Value = 8;
        Assert.Equal(new[] { "Các khoảng tùy chọn không được chồng nhau!" }, Msgs(() => ex.bnOK1.PerformClick()));
        // Part 1 now covers 1-2, so the overlap is gone.
        Get<NumericUpDown>(ex, "nFrom1").Value = 1;
        Msgs(() => ex.bnOK1.PerformClick());
        ScoreSubOption so = Shown(new ScoreSubOption());
        Get<RadioButton>(so, "R3").Checked = Get<RadioButton>(so, "rr01").Checked = true;
        Get<NumericUpDown>(so, "nMaxPoint").Value = 7.5m;
        Msgs(() => so.bnOK1.PerformClick());
        DbTools.LoadOption("");
        // R3 saves MarkOpt 3 and rr01 saves RoundMode 100.
        Assert.Equal(new[] { 1, 8, 3, 100 }, new[] { DbTools.From1, DbTools.From2, DbTools.MarkOpt, DbTools.RoundMode });
        Assert.Equal(7.5m, DbTools.MaxPoint);
        CodeDefine cd = Shown(new CodeDefine());
        Get<NumericUpDown>(cd, "nCodeMin").Value = 9;
        Get<NumericUpDown>(cd, "nCodeMax").Value = 5;
        Assert.Equal(new[] { "Số báo danh lớn nhất phải lớn hơn!" }, Msgs(() => cd.bnOK1.PerformClick()));
        cd.Close();
    }

    // group KHTN merged from LY (questions 1-2) and HOA (3-4); sheet 2 is only in HOA
    static void MergedGroup()
    {
        NewSubject();
        Guid grp = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,IsMerge,MergeView) Values(@0,'KHTN','Tự nhiên',4,1,1)", grp);
        // StartGroup places LY at question 1 and HOA at question 3 of the four-question group.
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,SubjectGroupID,StartGroup) Values(@0,'LY','Lý',2,@1,1),(@2,'HOA','Hóa',2,@1,3)", Guid.NewGuid(), grp, Guid.NewGuid());
        DbConnect.ExecSql("Insert Into baithi(mamon,mautin,sbdc,made,traloi,diem) Values('LY',1,'000001','101','AB',2),('HOA',1,'000001','101','CD',3),('HOA',2,'000002','101','DA',4)");
        PublicVars.CurPaper = "KHTN";
        // The report fills the three placeholders with the print date.
        PublicVars.Kyten = "Ngày {0} tháng {1} năm {2}";
    }

    static string[] MergeReport()
    {
        PerpetuumSoft.Reporting.View.PreviewForm shown = null;
        // The tick only fires while PrintMergeResult pumps messages, as a modal preview does. The
        // handler catches the preview, keeps it for reading and closes it so the call returns.
        using (Timer t = new Timer { Interval = 100 })
        {
            t.Tick += (s, e) => { shown = Application.OpenForms.OfType<PerpetuumSoft.Reporting.View.PreviewForm>().FirstOrDefault(); shown?.Close(); };
            t.Start();
            ResultPrinter.PrintMergeResult("KHTN");
        }
        var rows = ((DataTable)shown.Controls.OfType<TabControl>().Single().TabPages[0].Controls.OfType<DataGridView>().Single().DataSource).Rows.Cast<DataRow>();
        // d2 holds HOA's score: 3 for sheet 1 and 4 for sheet 2.
        return rows.Select(r => r["sbd"] + " " + r["diem"] + " " + r["d2"]).ToArray();
    }

    [Fact]
    public void MergedGroupJoinsEachSheetOnceAlsoWhenTheFirstSubjectHasNone()
    {
        MergedGroup();
        // Sheet 1 joins AB and CD, scoring 2 + 3 = 5. Sheet 2 has no LY row, so dashes fill
        // questions 1-2.
        Assert.Equal(new[] { "1 ABCD ABCD 5", "2 --DA --DA 4" }, TaskList.GetAllTasks(true).Rows.Cast<DataRow>().Select(r => r["mautin"] + " " + r["traloi"] + " " + r["traloi0"] + " " + r["diem"]));
        Assert.Equal(new[] { "000001 5 3", "000002 4 4" }, MergeReport());
        // With LY empty, the first subject has no sheets, and each sheet must still appear once.
        DbConnect.ExecSql("Delete From baithi Where mamon='LY'");
        Assert.Equal(new[] { "1 --CD 3", "2 --DA 4" }, TaskList.GetAllTasks(true).Rows.Cast<DataRow>().Select(r => r["mautin"] + " " + r["traloi"] + " " + r["diem"]));
        Assert.Equal(new[] { "000001 3 3", "000002 4 4" }, MergeReport());
    }

    [Fact]
    public void AGroupWithNoRoundingModeIsMarkedAndPrintOneOnAnEmptyGridDoesNothing()
    {
        NewSubject();
        MakeScore ms = Shown(new MakeScore());
        // The grid has no rows; printing one must not throw.
        Call(ms, "bnPrintOne_Click");
        ms.Close();
        Guid grp = Guid.NewGuid();
        // The group row sets no RoundMode, yet its member must still be marked.
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,IsMerge,SkipSwap) Values(@0,'KHTN','Tự nhiên',10,1,1)", grp);
        DbConnect.ExecSql("Update Subject Set SubjectGroupID=@0 Where SubjectNbr='TOAN'", grp);
        PublicVars.CurPaper = "TOAN";
        Sheets("ABCDABCDAB");
        Assert.Equal(new[] { 8.0 }, Mark());
    }
}
