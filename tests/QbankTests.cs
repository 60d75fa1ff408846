/*
 * Exercises the question bank and test matrices through their forms. NewBank gives each test a
 * fresh data folder with exam KT1 and bank subject TOAN holding three knowledge units, and stores
 * their ids in the static fields Sub and Cls, so it must run before Seed, OpenGetQuestions or any
 * form. Seed fills the bank, OpenGetQuestions opens the form that takes bank questions into a
 * paper, and Call invokes private handlers by reflection. Assertions read DbConnect.Connection for
 * the paper side and DbConnect.CnMain for the bank side, often through Rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.QBank;
using Xunit;
using static Dialogs;

public class QbankTests
{
    /// <summary>
    /// Bank subject id, created once per run and inserted afresh by each NewBank; Seed,
    /// OpenGetQuestions and the matrix rows all refer to it.
    /// </summary>
    static Guid Sub = Guid.NewGuid();
    /// <summary>
    /// Unit ids, index i being the unit whose ClassNbr is "0"+i; replaced by each NewBank.
    /// </summary>
    static Guid[] Cls;

    // a fresh data folder: exam KT1, bank subject TOAN with knowledge units 00, 01, 02 chosen in the catalogue
    static void NewBank()
    {
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-qbank-" + Guid.NewGuid().ToString("N"));
        // Copies the sample exam database into the KT1 folder of a data folder unique to this
        // call, so no test sees another's rows.
        DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
        DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,'KT1','Học kỳ I')", DbConnect.CnMain, Guid.NewGuid());
        PublicVars.CurExam = "KT1";
        DbConnect.ResetConnecttion();
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr) Values(@0,'TOAN','Toán')", DbConnect.CnMain, Sub);
        Cls = new[] { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
        for (int i = 0; i < 3; i++)
            DbConnect.ExecSql("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values(@0,@1,@2,@3)", DbConnect.CnMain, Sub, Cls[i], "0" + i, "ĐV " + i);
        // The current paper info carries the bank subject, which the forms and OpenGetQuestions
        // read.
        PublicVars.CurPaperInfo = new SelvaRa.SubPaper { Nbr = "", SubID = Sub, SubDescr = "Toán" };
    }

    /// <summary>
    /// Takes the first instance method, public or private, with that name whose parameter types
    /// equal the runtime argument types exactly; a null argument matches any parameter type. So
    /// Call(gq, "AutoSelect", guid, true) needs a (Guid, bool) method, and First throws when
    /// nothing matches.
    /// </summary>
    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == name
            && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(args.Select((a, i) => a?.GetType() ?? m.GetParameters()[i].ParameterType))).Invoke(o, args);
    }


    [Fact]
    public void MatrixAddRefusesDuplicateCodeCapsTheSizeInTrialAndSavesCountsPerUnit()
    {
        NewBank();
        var ed = new MatrixEditor();
        ed.Show();
        Get<TextBox>(ed, "txtNbr").Text = "MT1";
        Get<TextBox>(ed, "txtDescr").Text = "Kiểm tra";
        // The size box is capped at the trial limit PublicVars.MaxDemoQuestion.
        Assert.Equal(PublicVars.MaxDemoQuestion, Get<NumericUpDown>(ed, "nNoOfQuestions").Maximum);
        Get<NumericUpDown>(ed, "nNoOfQuestions").Value = 20;
        Assert.Empty(Msgs(() => Call(ed, "RunCmdDefault")));
        var dup = new MatrixEditor();
        dup.Show();
        Get<TextBox>(dup, "txtNbr").Text = "MT1";
        // A second matrix with the same code is refused; Single() below also proves it added no
        // row.
        Assert.Equal(new[] { "Mã ma trận đã có rồi!" }, Msgs(() => Call(dup, "RunCmdDefault")));
        dup.Close();
        DataRow m = DbConnect.Select("Select * From Matrix", DbConnect.CnMain).Rows.Cast<DataRow>().Single();
        Assert.Equal("MT1|20", m["MatrixNbr"] + "|" + m["NoOfQuestions"]);
        // Renaming onto the existing MT2 is refused while keeping MT1 is not, so the duplicate
        // check leaves out the matrix's own row.
        var edit = new MatrixEditor { MatrixID = (Guid)m["MatrixID"] };
        edit.Show();
        DbConnect.ExecSql("Insert Into Matrix(MatrixID,MatrixNbr,Descr) Values(@0,'MT2','Khác')", DbConnect.CnMain, Guid.NewGuid());
        Get<TextBox>(edit, "txtNbr").Text = "MT2";
        Assert.Equal(new[] { "Mã ma trận đã có rồi!" }, Msgs(() => Call(edit, "RunCmdDefault")));
        Get<TextBox>(edit, "txtNbr").Text = "MT1";
        Assert.Empty(Msgs(() => Call(edit, "RunCmdDefault")));
        DbConnect.ExecSql("Delete From Matrix Where MatrixNbr='MT2'", DbConnect.CnMain);

        var det = new MatrixDetail { MatrixID = (Guid)m["MatrixID"] };
        var grd = Get<DataGridView>(det, "grdMain");
        det.Show();
        DataTable grid = (DataTable)grd.DataSource;
        // 20 questions over three units: 20 = 3 × 6 + 2, the remainder going one each to the first
        // two units, gives 7, 7, 6.
        Assert.Equal(new[] { 7, 7, 6 }, grid.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["c"])));
        grid.Rows[0]["c"] = 2; grid.Rows[1]["c"] = 10; grid.Rows[2]["c"] = 8;
        // A true Tag on cell 3 of unit 01's row is saved as GroupYN 1.
        grd.Rows[1].Cells[3].Tag = true;
        Call(det, "RunCmdDefault");
        det.Close();
        Assert.Equal("00:2:0 01:10:1 02:8:0", string.Join(" ", DbConnect.Select("Select ClassNbr||':'||Num||':'||GroupYN From MatrixDetail d Join QClass c On c.ClassID=d.ClassID Order By ClassNbr",
            DbConnect.CnMain).Rows.Cast<DataRow>().Select(r => r[0])));
    }

    // bank questions of unit c, difficulty d (QVersion 20240101); numbers continue the bank's
    static void Seed(int c, int d, int n)
    {
        for (int i = 0; i < n; i++)
            DbConnect.ExecSql("Insert Into Question(QuestionID,QuestionNbr,SubjectID,OSubjectID,ClassID,DiffID,NoOfAnswers,TheAnswer,Used,QVersion,Content) Values(@0,@1,@2,@2,@3,@4,4,1,0,'20240101',@5)",
                DbConnect.CnMain, Guid.NewGuid(), PubFuncs.QGetNextNbr(Sub, DbConnect.CnMain), Sub, Cls[c], d, new byte[] { 1 });
    }

    // the standard paper TOAN1 of the bank subject (n questions expected) opened as SBank opens "Nhập từ ngân hàng câu hỏi"
    static GetQuestions OpenGetQuestions(int n)
    {
        // No connection argument here, unlike the bank rows; ParentID ties the paper to the bank
        // subject and NoOfQuestions is n.
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,ParentID) Values(@0,'TOAN1','Đề 1',@1,@2)", Guid.NewGuid(), n, Sub);
        PublicVars.CurPaper = "TOAN1";
        var tree = new Aga.Controls.Tree.MirenoTree();
        SelvaRa.Sample.SampleCommon.LoadSamplePaper(tree, PublicVars.CurPaperInfo.ID);
        var gq = new GetQuestions(tree);
        gq.Show();
        return gq;
    }

    static string Rows(string sql, System.Data.SQLite.SQLiteConnection cn, params object[] args)
    {
        return string.Join(" ", DbConnect.Select(sql, cn, args).Rows.Cast<DataRow>().Select(r => r[0]));
    }

    [Fact]
    public void QuestionsTakenByAMatrixPerUnitAndDifficultyAreSavedAndCountedAsUsed()
    {
        NewBank();
        // Numbering: unit 0 gets 000001–000002, unit 1 difficulty 1 gets 000003–000004, unit 1
        // difficulty 3 gets 000005–000007, unit 2 gets 000008–000009.
        Seed(0, 3, 2); Seed(1, 1, 2); Seed(1, 3, 3); Seed(2, 5, 2);
        DbConnect.ExecSql("Update Question Set Used=1 Where QuestionNbr='000003'", DbConnect.CnMain);
        Guid m = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into Matrix(MatrixID,MatrixNbr,Descr,NoOfQuestions,SubjectID) Values(@0,'MT1','KT',5,@1)", DbConnect.CnMain, m, Sub);
        // 1 question from unit 0, 4 from unit 1, none from unit 2.
        DbConnect.ExecSql("Insert Into MatrixDetail(MatrixID,ClassID,Num,Type,GroupYN) Values(@0,@1,1,0,0),(@0,@2,4,0,0)", DbConnect.CnMain, m, Cls[0], Cls[1]);
        GetQuestions gq = OpenGetQuestions(5);

        var fm = new MatrixDetail { IsChosen = true };   // "Chọn tự động từ ma trận": by difficulty, only questions never used
        fm.Show();
        // Sets the detail form's matrix rows into GetQuestions' private MatrixDetail field, which
        // AutoSelect reads.
        typeof(GetQuestions).GetField("MatrixDetail", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gq, fm.MatrixData);
        Call(gq, "AutoSelect", new Guid(fm.cboLoad.SelectedValue.ToString()), !fm.chkFreeOnly.Checked);
        fm.Close();
        Assert.Empty(Msgs(() => Call(gq, "RunCmdDefault")));

        Assert.Equal("1 4 0", string.Join(" ", Cls.Select(c => Rows("Select count(*) From Question Where ClassID=@0", DbConnect.Connection, c))));
        // One difficulty-1 question and all three of difficulty 3; the next check shows the used
        // 000003 was passed over, so the difficulty-1 one is 000004.
        Assert.Equal("1:1 3:3", Rows("Select DiffID||':'||count(*) From Question Where ClassID=@0 Group By DiffID", DbConnect.Connection, Cls[1]));
        Assert.Equal(0, DbConnect.Select("Select 1 From Question Where QuestionNbr='000003'", DbConnect.Connection).Rows.Count);
        // The 5 taken plus the earlier used 000003 make 6 bank questions, all with Used exactly 1.
        Assert.Equal("1:6", Rows("Select Used||':'||count(*) From Question Where Used>0 Group By Used", DbConnect.CnMain));
    }

    static void Pick(Aga.Controls.Tree.MirenoTree tree, int n)
    {
        // An n larger than the node count selects them all.
        tree.ClearSelection();
        foreach (var t in tree.Root.Nodes.Take(n)) t.IsSelected = true;
    }

    [Fact]
    public void TrialRefusesTheBankQuestionPastTwentyAndSavesNoMore()
    {
        NewBank();
        Seed(1, 3, 22);
        GetQuestions gq = OpenGetQuestions(22);
        string cap = "Phiên bản demo, chỉ lấy từ ngân hàng tối đa 20 câu";
        Pick(gq.tvLeft, 21);
        // Taking 21 at once is refused as a whole: nothing reaches tvMain.
        Assert.Equal(new[] { cap }, Msgs(() => Call(gq, "tvLeft_NodeMouseDoubleClick", null, null)));
        Assert.Empty(gq.tvMain.DataNodes);
        Pick(gq.tvLeft, 20);
        Assert.Empty(Msgs(() => Call(gq, "tvLeft_NodeMouseDoubleClick", null, null)));
        Pick(gq.tvLeft, 1);
        // One more on top of the 20 is refused, so the cap counts what the paper already holds.
        Assert.Equal(new[] { cap }, Msgs(() => Call(gq, "tvLeft_NodeMouseDoubleClick", null, null)));
        Assert.Equal(20, gq.tvMain.DataNodes.Count);
        Msgs(() => Call(gq, "RunCmdDefault"), DialogResult.Yes);
        Assert.Equal("20", Rows("Select count(*) From Question", DbConnect.Connection));
        // The 20 are saved in the paper and marked used in the bank.
        Assert.Equal("20", Rows("Select count(*) From Question Where Used=1", DbConnect.CnMain));
    }

    [Fact]
    public void FindSelectsTheBankQuestionByItsNumber()
    {
        NewBank();
        Seed(0, 3, 3);
        GetQuestions gq = OpenGetQuestions(3);
        Call(gq, "FindQuestion", "003");
        Assert.Equal("000003", ((SelvaRa.TreeHelper.BaseNode)gq.tvLeft.SelectedDataNode).Nbr);
    }

    [Fact]
    public void SyncCopiesTheNewerVersionInTheChosenDirection()
    {
        NewBank();
        Seed(0, 3, 4);
        GetQuestions gq = OpenGetQuestions(4);
        // All four are taken and saved, so both sides hold them at QVersion 20240101.
        Pick(gq.tvLeft, 4);
        Call(gq, "tvLeft_NodeMouseDoubleClick", null, null);
        Call(gq, "RunCmdDefault");
        string set = "Update Question Set QVersion=@1, Content=@2 Where QuestionNbr=@0", get = "Select CAST(Content AS TEXT) From Question Where QuestionNbr=@0";
        // Version "2025" + n, e.g. "2025000001", sorts above "20240101", making side cn the newer
        // one; Content is the ASCII bytes of c.
        Action<string, string, System.Data.SQLite.SQLiteConnection> newer = (n, c, cn) => DbConnect.ExecSql(set, cn, n, "2025" + n, System.Text.Encoding.ASCII.GetBytes(c));
        Func<string, string> both = n => Rows(get, DbConnect.Connection, n) + "/" + Rows(get, DbConnect.CnMain, n);   // paper/bank
        Action<string> sync = opt => { var f = new QSyn(); f.Show(); Get<RadioButton>(f, opt).Checked = true; Call(f, "RunCmdDefault"); f.Close(); };
        newer("000001", "P1", DbConnect.Connection);
        newer("000002", "B2", DbConnect.CnMain);
        sync("radSynOption2");   // "Chỉ đồng bộ từ ngân hàng vào đề thi"
        // Bank to paper only: the newer paper text P1 stays out of the bank, while the newer bank
        // text B2 reaches the paper.
        Assert.Equal("P1/\u0001 B2/B2", both("000001") + " " + both("000002"));
        sync("radSynOption3");   // "Chỉ đồng bộ từ đề thi vào ngân hàng"
        Assert.Equal("P1/P1", both("000001"));
        newer("000003", "P3", DbConnect.Connection);
        newer("000004", "B4", DbConnect.CnMain);
        sync("radSynOption1");   // "Đồng bộ nội dung mới nhất"
        // Newest wins each way: P3 reaches the bank and B4 the paper.
        Assert.Equal("P3/P3 B4/B4", both("000003") + " " + both("000004"));
    }

    [Fact]
    public void BankListsTheChosenUnitsQuestionsAndDeletesOne()
    {
        NewBank();
        Seed(1, 3, 2);
        Seed(2, 3, 1);
        var qb = new SelvaRa.QBank.QBank { currClassID = Cls[1] };   // "Ngân hàng câu hỏi" on knowledge unit 01
        qb.Show();
        Assert.Equal("000001 000002", string.Join(" ", qb.tvMain.DataNodes.Select(n => ((SelvaRa.TreeHelper.BaseNode)n).Nbr)));
        // QuestionCount is static and counts the whole bank, both units.
        Assert.Equal(3, SelvaRa.QBank.QBank.QuestionCount);
        Pick(qb.tvMain, 1);
        // Yes to the single confirmation deletes the selected 000001 from the list and from the
        // bank.
        Assert.Equal(new[] { "Xóa các câu hỏi đang chọn khỏi ngân hàng?" }, Msgs(() => Call(qb, "bnDelete_Click", null, EventArgs.Empty), DialogResult.Yes));
        Assert.Equal("000002", string.Join(" ", qb.tvMain.DataNodes.Select(n => ((SelvaRa.TreeHelper.BaseNode)n).Nbr)));
        Assert.Equal("000002 000003", Rows("Select group_concat(QuestionNbr,' ') From Question", DbConnect.CnMain));
    }

    [Fact]
    public void SaveToBankRefusesWithoutALicenceAndSavesNothing()
    {
        NewBank();
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,ParentID) Values(@0,'TOAN1','Đề 1',1,@1)", Guid.NewGuid(), Sub);
        PublicVars.CurPaper = "TOAN1";
        DbConnect.ExecSql("Insert Into Question(QuestionID,QuestionNbr,SubjectID,TestOrderNo,NoOfAnswers,TheAnswer) Values(@0,'000001',@1,100,4,1)", Guid.NewGuid(), PublicVars.CurPaperInfo.ID);
        var sb = new SelvaRa.Question.SBank();
        sb.Show();
        // Sending questions back to the bank is refused with the licence message, and the bank
        // stays empty.
        Assert.Equal(new[] { "Chức năng này chỉ được dùng khi có license!" }, Msgs(() => Call(sb, "mnuBackToBank_Click", null, EventArgs.Empty)));
        sb.Close();
        Assert.Equal("0", Rows("Select count(*) From Question", DbConnect.CnMain));
    }
}
