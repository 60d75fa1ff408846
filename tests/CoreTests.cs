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
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-core-" + Guid.NewGuid().ToString("N"));
        DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, exam)).FullName + "/" + DbConnect.ExamFile);
        DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,@1,@2)", DbConnect.CnMain, Guid.NewGuid(), exam, "Học kỳ I");
        PublicVars.CurExam = exam;
        DbConnect.ResetConnecttion();
    }

    [Fact]
    public void PositionalParametersAndTypedColumns()
    {
        NewExam();
        Guid id = Guid.NewGuid();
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
        Assert.Equal(2, DbConnect.BatchSave("Insert Into dethi(made,mamon) Values(@1,@0)", tb.Rows.Cast<DataRow>().ToArray(), "m", "d"));
        Assert.Equal(2, DbConnect.Select("Select * From dethi Where mamon=@0", "TOAN").Rows.Count);
    }

    [Fact]
    public void SampleDataGivesAnExamWithItsOneExamRow()
    {
        NewExam("KT2");
        Assert.NotNull(DbConnect.Connection);
        Assert.Equal("Học kỳ I", PublicVars.CurExamDescr);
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
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr) Values(@0,'LY','Vật lý')", DbConnect.CnMain, bank);
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,IsMerge,MergeView,ParentID,Author) Values(@0,'KHTN','Tự nhiên',40,1,1,@1,'')", grp, bank);
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,SubjectGroupID,StartGroup) Values(@0,@1,'',20,@2,@3)", Guid.NewGuid(), "HOA", grp, 21);
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,SubjectGroupID,StartGroup,Author) Values(@0,@1,'',20,@2,@3,'Bài')", Guid.NewGuid(), "LY1", grp, 1);
        DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,QuestionNbr) Values(@0,@1,'000001')", Guid.NewGuid(), grp);

        PublicVars.CurPaper = "KHTN";
        SubPaper p = PublicVars.CurPaperInfo;
        Assert.Equal(grp, p.ID);
        Assert.True(p.IsGroupWithMerge());
        Assert.Equal(40, p.QuestCount);
        Assert.Equal(1, p.CurQuestCount);
        Assert.Equal("Vật lý", p.SubDescr);
        Assert.Equal("Câu ", p.QuestNoPrefix);
        Assert.Equal(4, p.NoOfAnswers);
        Assert.Equal(new[] { "LY1", "HOA" }, PubFuncs.ChildListSubject().Select(s => s.Nbr));

        PublicVars.CurPaper = "LY1";
        Assert.True(PublicVars.CurPaperInfo.IsPartSub);
        Assert.Equal("KHTN", PublicVars.CurSubjectGroup.Nbr);
        Assert.Equal("Bài", PublicVars.CurPaperInfo.QuestNoPrefix);
        Assert.Equal(Guid.Empty, PublicVars.CurPaperInfo.SubID);
    }

    [Fact]
    public void NextQuestionNumberAndDuplicateCode()
    {
        NewExam();
        Guid sub = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,QuestionNbr,ChildYN) Values(@0,@1,'000007',0),(@2,@1,'000009',1)", Guid.NewGuid(), sub, Guid.NewGuid());
        Assert.Equal("000008", PubFuncs.QGetNextNbr(sub, DbConnect.Connection));
        Assert.Equal("000001", PubFuncs.QGetNextNbr(sub, DbConnect.CnMain));
        Assert.True(PubFuncs.CheckNbrExist("KT1", "Exam", "ExamNbr", DbConnect.CnMain));
        Assert.False(PubFuncs.CheckNbrExist("KT9", "Exam", "ExamNbr", DbConnect.CnMain));
    }

    [Fact]
    public void SwapAnswerIsThePlaceOfTheKey()
    {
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
        Config.WriteSetting("CurSubject", "TOAN");
        Config.WriteSetting("CurExam", "KT2");
        Assert.Equal("TOAN", Config.ReadStrSetting("CurSubject"));
        Assert.Equal("KT2", Config.ReadSetting("CurExam"));
        Assert.Equal("", Config.ReadStrSetting("SwapGroup"));
    }

    [Fact]
    public void LicenceStandInRefusesEveryKey()
    {
        Assert.Equal(0, PSecure.ValidateK("MCMIXPRO", "1;KH01;MCMIXPRO;ABCDEF;31/12/2099\n"));
        Assert.Equal(0, KeyManager.ValidateK("1;KH01;MCMIXPRO;ABCDEF;31/12/2099", "MCMIXPRO"));
        Assert.Null(KeyManager.LSInfo);
    }
}
