/*
 * Tests of the data layer and the exam-paper logic against real SQLite files. Each database test
 * calls NewExam first, so it starts from a fresh copy of the sample exam made current. SQL then
 * goes through DbConnect with positional parameters @0, @1, bound in order to the arguments after
 * the text. It runs against the main database when CnMain is given and against the current exam's
 * database otherwise. PublicVars is global, so each test sets what it reads.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using BELVIVEL.Common.Security;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.TreeHelper;
using Xunit;

public class CoreTests
{
    // A fresh data folder with one exam made from the sample database, opened as the current exam.
    static void NewExam(string exam = "KT1")
    {
        // A new GUID-named folder per call keeps tests from sharing a database file.
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-core-" + Guid.NewGuid().ToString("N"));
        DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, exam)).FullName + "/" + DbConnect.ExamFile);
        DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,@1,@2)", DbConnect.CnMain, Guid.NewGuid(), exam, "Học kỳ I");
        PublicVars.CurExam = exam;
        // Connection follows CurExam only after this reset, as the KHONGCO case further down
        // shows.
        DbConnect.ResetConnecttion();
    }

    [Fact]
    public void PositionalParametersAndTypedColumns()
    {
        NewExam();
        Guid id = Guid.NewGuid();
        // @0 is bound to both QuestionID and ParentID. The bool, byte array and int go into typed
        // columns and come back as Guid, bool, bytes and long.
        DbConnect.ExecSql("Insert Into Question(QuestionID,QuestionNbr,SubjectID,ParentID,GroupYN,Content,TheAnswer) Values(@0,@1,@2,@0,@3,@4,@5)",
            id, "000001", Guid.Empty, true, new byte[] { 1, 2, 3 }, 2);
        DataRow r = DbConnect.Select("Select * From Question Where QuestionID=@0 And ParentID=@0", id).Rows[0];
        Assert.Equal(id, r["QuestionID"]);
        Assert.Equal(true, r["GroupYN"]);
        Assert.Equal(new byte[] { 1, 2, 3 }, r["Content"]);
        Assert.Equal(2L, r["TheAnswer"]);
        Assert.Equal(DBNull.Value, r["OSubjectID"]);
        Assert.Equal(new byte[] { 1, 2, 3 }, DbConnect.ReadImage("Select Content From Question Where QuestionID=@0", "Content", id));
        Assert.Equal(PublicVars.DefaultTemplate, DbConnect.Select("Select TemplateID From PrintTemplate", DbConnect.CnMain).Rows[0][0]);
        // Both statements run in one call. The second inserts the same row again, and the test
        // expects dethi to refuse it with an SQLiteException.
        Assert.Throws<System.Data.SQLite.SQLiteException>(() => DbConnect.ExecSql("Insert Into dethi Values(@0,@1); Insert Into dethi Values(@0,@1)", "M1", "101"));
    }

    [Fact]
    public void BatchSaveRunsOncePerRow()
    {
        NewExam();
        DataTable tb = new DataTable();
        tb.Columns.Add("m");
        tb.Columns.Add("d");
        tb.Rows.Add("TOAN", "101");
        tb.Rows.Add("TOAN", "102");
        // The names m and d bind each row's columns to @0 and @1 in that order, so the SQL puts d
        // into made and m into mamon. The result 2 is one run per row.
        Assert.Equal(2, DbConnect.BatchSave("Insert Into dethi(made,mamon) Values(@1,@0)", tb.Rows.Cast<DataRow>().ToArray(), "m", "d"));
        Assert.Equal(2, DbConnect.Select("Select * From dethi Where mamon=@0", "TOAN").Rows.Count);
    }

    [Fact]
    public void SampleDataGivesAnExamWithItsOneExamRow()
    {
        NewExam("KT2");
        Assert.NotNull(DbConnect.Connection);
        Assert.Equal("Học kỳ I", PublicVars.CurExamDescr);
        // The exam's own database holds exactly one Exam row from the sample, so the update
        // touches 1 row.
        Assert.Equal(1, DbConnect.ExecSql("Update Exam Set ExamNbr=@0", DbConnect.Connection, "KT2"));
        PublicVars.CurExam = "KHONGCO";
        DbConnect.ResetConnecttion();
        Assert.Null(DbConnect.Connection);
    }

    [Fact]
    public void UpdateDbAddsWhatAnOldExamLacks()
    {
        NewExam();
        DbConnect.ExecSql("Drop View vBaithi; Drop Table baithi; Create Table baithi(mamon text)");
        // updateDB adds what the cut-down baithi lacks. Afterwards mautin can be inserted, xoa
        // reads 0 when not given, and vBaithi exists again with traloi0.
        DbConnect.updateDB(DbConnect.Connection);
        Assert.True(DbConnect.Select("Select * From vBaithi").Columns.Contains("traloi0"));
        DbConnect.ExecSql("Insert Into baithi(mamon,mautin) Values('M',1)");
        Assert.Equal(0, DbConnect.Select("Select xoa From baithi").Rows[0][0]);
    }

    [Fact]
    public void CurPaperLoadsSubjectGroupAndParts()
    {
        NewExam();
        Guid bank = Guid.NewGuid(), grp = Guid.NewGuid();
        // The bank LY is written to the main database. The group KHTN, its two parts and one
        // question go to the exam's database.
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr) Values(@0,'LY','Vật lý')", DbConnect.CnMain, bank);
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,IsMerge,MergeView,ParentID,Author) Values(@0,'KHTN','Tự nhiên',40,1,1,@1,'')", grp, bank);
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,SubjectGroupID,StartGroup) Values(@0,@1,'',20,@2,@3)", Guid.NewGuid(), "HOA", grp, 21);
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,SubjectGroupID,StartGroup,Author) Values(@0,@1,'',20,@2,@3,'Bài')", Guid.NewGuid(), "LY1", grp, 1);
        DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,QuestionNbr) Values(@0,@1,'000001')", Guid.NewGuid(), grp);

        PublicVars.CurPaper = "KHTN";
        SubPaper p = PublicVars.CurPaperInfo;
        Assert.Equal(grp, p.ID);
        Assert.True(p.IsGroupWithMerge());
        // QuestCount is the planned 40 from NoOfQuestions and CurQuestCount the 1 question stored
        // under the group. SubDescr is the Descr of the bank that ParentID points at. With Author
        // empty, the prefix is "Câu " and there are 4 options.
        Assert.Equal(40, p.QuestCount);
        Assert.Equal(1, p.CurQuestCount);
        Assert.Equal("Vật lý", p.SubDescr);
        Assert.Equal("Câu ", p.QuestNoPrefix);
        Assert.Equal(4, p.NoOfAnswers);
        // Parts come in StartGroup order, so LY1 (1) precedes HOA (21) though it was inserted
        // later.
        Assert.Equal(new[] { "LY1", "HOA" }, PubFuncs.ChildListSubject().Select(s => s.Nbr));

        PublicVars.CurPaper = "LY1";
        Assert.True(PublicVars.CurPaperInfo.IsPartSub);
        Assert.Equal("KHTN", PublicVars.CurSubjectGroup.Nbr);
        // A part's Author holds its number prefix, here "Bài". LY1 has no ParentID, and its SubID
        // is Guid.Empty.
        Assert.Equal("Bài", PublicVars.CurPaperInfo.QuestNoPrefix);
        Assert.Equal(Guid.Empty, PublicVars.CurPaperInfo.SubID);
    }

    [Fact]
    public void NextQuestionNumberAndDuplicateCode()
    {
        NewExam();
        Guid sub = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,QuestionNbr,ChildYN) Values(@0,@1,'000007',0),(@2,@1,'000009',1)", Guid.NewGuid(), sub, Guid.NewGuid());
        // 000009 is a child question and is not counted, so the number after 000007 is 000008,
        // padded to six digits. The main database has no questions, giving 000001.
        Assert.Equal("000008", PubFuncs.QGetNextNbr(sub, DbConnect.Connection));
        Assert.Equal("000001", PubFuncs.QGetNextNbr(sub, DbConnect.CnMain));
        Assert.True(PubFuncs.CheckNbrExist("KT1", "Exam", "ExamNbr", DbConnect.CnMain));
        Assert.False(PubFuncs.CheckNbrExist("KT9", "Exam", "ExamNbr", DbConnect.CnMain));
    }

    [Fact]
    public void SaveQuestionsRenumbersAndTheKeyFollows()
    {
        NewExam();
        Guid sub = Guid.NewGuid(), g = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr) Values(@0,'TOAN','Toán')", sub);
        string ins = "Insert Into Question(QuestionID,SubjectID,QuestionNbr,GroupYN,ChildYN,ParentID,ChildOrderNo,TheAnswer) Values(@0,@1,@2,@3,@4,@5,@6,@7)";
        DbConnect.ExecSql(ins, Guid.NewGuid(), sub, "000001", false, false, null, null, 1);
        DbConnect.ExecSql(ins, g, sub, "000002", true, false, null, null, 0);
        DbConnect.ExecSql(ins, Guid.NewGuid(), sub, "000002_2", false, true, g, 2, 3);
        DbConnect.ExecSql(ins, Guid.NewGuid(), sub, "000002_1", false, true, g, 1, 2);
        DbConnect.ExecSql(ins, Guid.NewGuid(), sub, "000003", false, false, null, null, 5);
        PublicVars.CurPaper = "TOAN";
        // Trace: 000001 is question 1 at 100. The group 000002 takes 200 but is no question
        // itself; its children, sorted by ChildOrderNo, become questions 2 and 3 at 201 and 202.
        // 000003 is question 4 at 400, so the count is 4 and the key reads answers 1,2,3,5 as
        // A,B,C,E.
        SelvaRa.Exam.EStdPaper.SaveQuestions("1");
        Assert.Equal(new[] { "000001:100", "000002:200", "000002_1:201", "000002_2:202", "000003:400" },
            DbConnect.Select("Select QuestionNbr||':'||TestOrderNo From Question Where GroupNo=1 Order By TestOrderNo").Rows.Cast<DataRow>().Select(r => r[0]));
        Assert.Equal(4, PublicVars.CurPaperInfo.CurQuestCount);
        Assert.Equal("1A 2B 3C 4E", string.Join(" ", DbConnect.Select("Select cauhoi||dapan From ____ExportDapan Where mamon='TOAN' Order By cauhoi").Rows.Cast<DataRow>().Select(r => r[0])));
    }

    [Fact]
    public void SwapInfoMapsQuestionsAndOptions()
    {
        NewExam();
        Guid sub = Guid.NewGuid(), paper = Guid.NewGuid(), q1 = Guid.NewGuid(), q2 = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr) Values(@0,'TOAN')", sub);
        DbConnect.ExecSql("Insert Into SwapPaper(PaperID,PaperNbr,SubjectID,StdPaperID) Values(@0,'101',@1,@1)", paper, sub);
        DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,TestOrderNo,TheAnswer) Values(@0,@2,100,1),(@1,@2,200,4)", q1, q2, sub);
        // the swapped paper puts question 2 first; its options D,A,B,C sit at A..D
        DbConnect.ExecSql("Insert Into SwapPaperQuestion Values(@0,@1,100,4,1,2,3,5),(@0,@2,200,2,1,3,4,5)", paper, q2, q1);
        // Trace: q2, question 2 of the original at 200, comes first on paper 101 with options
        // 4,1,2,3,5, so its key 4 (D) now sits in place 1 and the student's answer is A. For q1,
        // options 2,1,3,4,5 put its key 1 in place 2, giving B.
        DataRow[] r = DbConnect.Select("Select * From _SwapInfo Order By cautron").Rows.Cast<DataRow>().ToArray();
        Assert.Equal(new object[] { 2L, 1L, "DABCE", "D", "A" }, new object[] { r[0]["cauhoi"], r[0]["cautron"], string.Concat(r[0]["troncl1"], r[0]["troncl2"], r[0]["troncl3"], r[0]["troncl4"], r[0]["troncl5"]), r[0]["dapan"], r[0]["dapanhv"] });
        Assert.Equal(new object[] { 1L, 2L, "A", "B" }, new object[] { r[1]["cauhoi"], r[1]["cautron"], r[1]["dapan"], r[1]["dapanhv"] });
        Assert.Equal(2, DbConnect.Select("Select * From ____ExportHoanvi Where Mamon='TOAN' And Made='101'").Rows.Count);
    }

    [Fact]
    public void SwapAnswerIsThePlaceOfTheKey()
    {
        // A1..A5 name the original option at each place. Key A sits at place 2, so SwapAnswer is
        // B, and key E at place 5 stays E.
        QuestionNode q = new QuestionNode("") { A1 = "C", A2 = "A", A3 = "B", A4 = "D", A5 = "E", TheAnswer = "A" };
        Assert.Equal("B", q.SwapAnswer);
        q.TheAnswer = "E";
        Assert.Equal("E", q.SwapAnswer);
        q.TheAnswer = "X";
        q.A5 = "X";
        Assert.Equal("", q.SwapAnswer);
    }

    [Fact]
    public void SettingsRoundTrip()
    {
        Config.FileName = Path.GetTempFileName();
        File.WriteAllText(Config.FileName, "<settings><add key=\"CurExam\" value=\"KT1\" /></settings>");
        // WriteSetting adds the new key CurSubject and overwrites CurExam. A key never written
        // reads as "".
        Config.WriteSetting("CurSubject", "TOAN");
        Config.WriteSetting("CurExam", "KT2");
        Assert.Equal("TOAN", Config.ReadStrSetting("CurSubject"));
        Assert.Equal("KT2", Config.ReadSetting("CurExam"));
        Assert.Equal("", Config.ReadStrSetting("SwapGroup"));
    }

    [Fact]
    public void LicenceStandInRefusesEveryKey()
    {
        // PSecure takes the product before the key text, KeyManager the key first. Both give 0 for
        // this key, and no licence info is kept.
        Assert.Equal(0, PSecure.ValidateK("MCMIXPRO", "1;KH01;MCMIXPRO;ABCDEF;31/12/2099\n"));
        Assert.Equal(0, KeyManager.ValidateK("1;KH01;MCMIXPRO;ABCDEF;31/12/2099", "MCMIXPRO"));
        Assert.Null(KeyManager.LSInfo);
    }
}
