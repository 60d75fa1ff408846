/*
 * Drives the main window and its dialogs through their private handlers, which are called by
 * reflection. Each test runs against a data folder made fresh for it. Start builds that folder,
 * registers the exams in the main database, puts subjects into one exam and opens the window the
 * way the program does. The tests then read controls and database rows to check what the handlers
 * did. Dispose runs after each test and disposes every form still open, so windows from one test
 * do not carry into the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ElteLor.Windows.Forms;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.Question;
using SelvaRa.TreeHelper;
using Xunit;
using static Dialogs;

public class MainWindowTests : IDisposable
{
    public void Dispose()
    {
        // The open forms are copied into an array first, because disposing a form removes it from
        // Application.OpenForms while the loop would still be walking that collection.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
    }

    /// <summary>
    /// Looks up only non-public instance methods, such as the forms' click handlers, which get two
    /// null arguments here. A public or misspelled name makes GetMethod return null, and the Invoke
    /// then throws.
    /// </summary>
    static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

    // a fresh data folder with exams KT2 and KT1 (subjects TOAN10, LY10), started as Program.Main starts the main window
    static MainFormMix Start()
    {
        // CurDir and DataDir share one new temp folder, so the help-file lookups in the first test
        // search this empty folder.
        PublicVars.CurDir = PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-main-" + Guid.NewGuid().ToString("N"));
        // KT2 is created before KT1, so the exam list coming out as KT1, KT2 shows that it is
        // sorted and not kept in insertion order.
        foreach (string exam in new[] { "KT2", "KT1" })
        {
            // Each exam gets its own copy of the sample database in its own folder, plus a
            // matching Exam row in the main database.
            DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, exam)).FullName + "/" + DbConnect.ExamFile);
            DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,@1,@2)", DbConnect.CnMain, Guid.NewGuid(), exam, "Kỳ thi " + exam);
        }
        // Only KT1 gets subjects, which is why switching to KT2 leaves the subject tree empty.
        using (var cn = DbConnect.GetConnection(Path.Combine(PublicVars.DataDir, "KT1", DbConnect.ExamFile)))
            DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions) Values(@0,'TOAN10','Toán 10',40),(@1,'LY10','Vật lý 10',30)", cn, Guid.NewGuid(), Guid.NewGuid());
        // CurExam is cleared before the window opens. The first test shows that the window then
        // picks KT1, the first exam in the sorted list.
        PublicVars.CurExam = "";
        var f = new MainFormMix();
        f.Show();
        // Lets the window handle the messages queued by Show before the tests read its controls.
        Application.DoEvents();
        return f;
    }

    [Fact]
    public void StartsAsTheTrialListsTheExamsAndOpensTheSelectedOne()
    {
        MainFormMix f = Start();
        Assert.Equal("McMIX - Phần mềm trộn đề thi trắc nghiệm*****Bản Chạy Thử*****", f.Text);
        Assert.Equal("McMIX", MsgBox.csTitle);
        // The About box's single label must begin with the window title followed by a newline.
        Assert.StartsWith(f.Text + "\n", new About().Controls.OfType<Label>().Single().Text);
        Assert.False(Get<LinkLabel>(f, "lblUpdate").Visible);
        MirenoTree exams = Get<MirenoTree>(f, "tvExam"), subjects = Get<MirenoTree>(f, "tvSubject");
        Assert.Equal(new[] { "KT1", "KT2" }, exams.DataNodes.Cast<ExamNode>().Select(n => n.Nbr));
        Assert.Equal("KT1", PublicVars.CurExam);
        Assert.Equal(new[] { "LY10", "TOAN10" }, subjects.DataNodes.Cast<SubjectNode>().Select(n => n.Nbr));
        // Selecting the second node switches the current exam and moves the connection to that
        // exam's database file.
        exams.SelectedNode = exams.Root.Nodes[1];
        Assert.Equal("KT2", PublicVars.CurExam);
        Assert.EndsWith(Path.Combine("KT2", DbConnect.ExamFile), DbConnect.Connection.FileName);
        Assert.Empty(subjects.DataNodes);

        // The help button first checks for the viewer program in CurDir. Once an empty file with
        // that name exists, the next click fails on the missing guide PDF instead.
        Assert.Equal(new[] { "Không tìm thấy file: " + Path.Combine(PublicVars.CurDir, "SumatraPDF.exe") }, Msgs(() => Call(f, "bnHelp_Click", null, null)));
        File.WriteAllText(Path.Combine(PublicVars.CurDir, "SumatraPDF.exe"), "");
        Assert.Equal(new[] { "Không tìm thấy file: " + Path.Combine(PublicVars.CurDir, "HuongDan_mcMIX.pdf") }, Msgs(() => Call(f, "bnHelp_Click", null, null)));
    }

    [Fact]
    public void SubjectDeleteIsRefusedWhileLockedThenTakesItsRowsAndFiles()
    {
        MainFormMix f = Start();
        MirenoTree subjects = Get<MirenoTree>(f, "tvSubject");
        // Subjects are listed sorted, LY10 then TOAN10, so index 1 is TOAN10.
        subjects.SelectedNode = subjects.Root.Nodes[1];
        Guid toan = subjects.SelectedDataNode.Guid;
        DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,QuestionNbr) Values(@0,@1,'000001')", Guid.NewGuid(), toan);
        // Answer-key files exist for both subjects, so the test can show that deleting TOAN10
        // removes only its own file.
        string file = Path.Combine(PublicVars.ExamDir, "KT1_TOAN10_dapandechuan.xls"), other = Path.Combine(PublicVars.ExamDir, "KT1_LY10_dapandechuan.xls");
        File.WriteAllText(file, "");
        File.WriteAllText(other, "");
        // While the subject is locked, the delete is refused and both Subject rows remain.
        DbConnect.ExecSql("Update Subject Set Locked = 1 Where SubjectID=@0", toan); // SwapList's "Khóa"
        Assert.Equal(new[] { "Môn/Đề thi đã bị khóa, cần mở khóa trước khi xóa!" }, Msgs(() => Call(f, "bnSubDelete_Click", null, null)));
        Assert.Equal(2, DbConnect.Select("Select * From Subject").Rows.Count);
        DbConnect.ExecSql("Update Subject Set Locked = 0 Where SubjectID=@0", toan);
        // Answering Yes to the confirmation removes the subject row, its question and its
        // answer-key file, and the tree then lists only LY10.
        Assert.Equal(new[] { "Xóa môn/đề thi đã chọn?" }, Msgs(() => Call(f, "bnSubDelete_Click", null, null), DialogResult.Yes));
        Assert.Equal(new object[] { "LY10" }, DbConnect.Select("Select SubjectNbr From Subject").Rows.Cast<DataRow>().Select(r => r[0]));
        Assert.Empty(DbConnect.Select("Select * From Question").Rows);
        Assert.False(File.Exists(file));
        Assert.True(File.Exists(other));
        Assert.Equal(new[] { "LY10" }, subjects.DataNodes.Cast<SubjectNode>().Select(n => n.Nbr));
    }

    [Fact]
    public void BankUnitsReachAPaperWhoseUnitsStdPaperCopiedOnceEach()
    {
        // The window is disposed at once, because only the data folder and the current exam set up
        // by Start are needed.
        Start().Dispose();
        Guid bank = Guid.NewGuid(), paper = Guid.NewGuid(), unit = Guid.NewGuid();
        // The bank subject's two classes go into the main database. ClassID unit is shared with
        // the paper's copy below.
        DbConnect.ExecSql("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values(@0,@1,'01','Đại số'),(@0,@2,'02','Hình học')", DbConnect.CnMain, bank, unit, Guid.NewGuid());
        // The paper's copy of class 01 is stored, under the paper's id, in the current exam's
        // database, through the default connection.
        DbConnect.ExecSql("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values(@0,@1,'01','Đại số')", paper, unit); // StdPaper's copy, under the paper
        SBank.SynSubject(bank);
        // After the sync, that database holds 01 and 02 once each: 02 is added from the bank, and
        // 01 is not copied a second time.
        Assert.Equal(new object[] { "01", "02" }, DbConnect.Select("Select ClassNbr From QClass Order By ClassNbr").Rows.Cast<DataRow>().Select(r => r[0]));
    }

    [Fact]
    public void ReportHeaderLinesAreSavedInTheSettingsAndShownAtTheNextOpening()
    {
        // The settings file name and the five header values are kept so the finally block can
        // restore them for the other tests.
        string keep = Config.FileName;
        string[] old = { PublicVars.RegCoName1, PublicVars.RegCoName2, PublicVars.Kyten, PublicVars.RegInfoLine1, PublicVars.RegInfoLine2 };
        Config.FileName = Path.GetTempFileName();
        // The temporary settings file starts with only an empty RegInfoLine1 entry.
        File.WriteAllText(Config.FileName, "<settings><add key=\"RegInfoLine1\" value=\"\" /></settings>");
        try
        {
            string[] v = { "Sở GD&ĐT Hà Nội", "Trường THPT Chu Văn An", "Nguyễn Văn A", "Tổ Toán", "Năm học 2024-2025" };
            var f = new RegEdit();
            MirenoTextBox[] boxes = Get<MirenoTextBox[]>(f, "boxes");
            // The boxes are filled in the order of the boxes array: first the three values read
            // back through CustInfo, then the two read from the settings.
            for (int i = 0; i < v.Length; i++) boxes[i].Text = v[i];
            // The default command saves the values and sets DialogResult to Yes.
            Call(f, "RunCmdDefault");
            Assert.Equal(DialogResult.Yes, f.DialogResult);
            CustInfo c = CustInfo.Read();
            Assert.Equal(v, new[] { c.DV1, c.DV2, c.KT, Config.ReadStrSetting("RegInfoLine1"), Config.ReadStrSetting("RegInfoLine2") });
            // A second dialog must load the saved values back into its boxes in the same order.
            Assert.Equal(v, Get<MirenoTextBox[]>(new RegEdit(), "boxes").Select(b => b.Text));
        }
        finally
        {
            Config.FileName = keep;
            // CustomerInfo is reread from the restored settings file, and then the other static
            // values are put back.
            PublicVars.CustomerInfo = CustInfo.Read();
            PublicVars.RegCoName1 = old[0]; PublicVars.RegCoName2 = old[1]; PublicVars.Kyten = old[2]; PublicVars.RegInfoLine1 = old[3]; PublicVars.RegInfoLine2 = old[4];
        }
    }

    [Fact]
    public void CandidatesListSavesTheRowsTypedSkippingBlankOnes()
    {
        Start().Dispose();
        // A row that is blank in every column is stored next to a real one; after the save only
        // 001 and 002 remain, so the blank row is dropped.
        DbConnect.ExecSql("Insert Into Student(StudentCode,StudentName,ClassName) Values('001','Nguyễn Văn An','10A1'),('','','')");
        var f = new SelvaRa.Online.Students();
        f.Show();
        CurrencyManager cm = (CurrencyManager)f.BindingContext[Get<DataTable>(f, "tbStudent")];
        // AddNew starts a row that is still being edited, so the save must also commit that
        // pending row to give 001 and 002.
        cm.AddNew();
        ((DataRowView)cm.Current)["StudentCode"] = "002"; // the row still being typed
        Call(f, "RunCmdDefault");
        Assert.Equal(new object[] { "001", "002" }, DbConnect.Select("Select StudentCode From Student Order By 1").Rows.Cast<DataRow>().Select(r => r[0]));
    }
}
