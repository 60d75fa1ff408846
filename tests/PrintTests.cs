/*
 * Sets up a small exam with two shuffled papers, prints answer sheets and answer keys from it,
 * runs the online export, and checks the text of what is written. NewPaper fills the exam database
 * and saves the standard paper. Print shows a print form as a dialog, waits for its status line
 * and returns the saved document's text. R turns plain text into RTF bytes for the question and
 * template columns. The other part of this class uses the same helpers and the fixed ids P101 and
 * P102.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.Print;
using Xunit;

public partial class PrintTests
{
    static byte[] R(string s) => Encoding.UTF8.GetBytes(@"{\rtf1\ansi " + string.Concat(s.Select(c => c > 127 ? "\\u" + (int)c + "?" : c == '{' || c == '}' ? "\\" + c : c.ToString())) + "}");
    /// <summary>
    /// Static, so every NewPaper in a test run reuses the same two paper ids.
    /// </summary>
    static readonly Guid P101 = Guid.NewGuid(), P102 = Guid.NewGuid();

    // An exam with subject TOAN: three questions (keys A, C, B) numbered by the program, paper 101 as the standard,
    // paper 102 with the questions and the options in reverse, and the key entered for marking.
    static void NewPaper()
    {
        // Each call gets its own temp folder and a new copy of the sample exam database.
        PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-print-" + Guid.NewGuid().ToString("N"));
        DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
        DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,'KT1','Học kỳ I')", DbConnect.CnMain, Guid.NewGuid());
        PublicVars.CurExam = "KT1";
        DbConnect.ResetConnecttion();
        // The tooltip provider is given the exam connection that was just reset.
        SelvaRa.TreeHelper.ToolTipProvider.conn = DbConnect.Connection;
        Guid sub = Guid.NewGuid();
        DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,NoOfAnswers) Values(@0,'TOAN','Toán',3,4)", sub);
        // Each entry holds the question, its four options and the key's option number. The keys
        // are 1, 3 and 2, that is A, C and B.
        string[] q = { "Thủ đô?|Hà Nội|Huế|Vinh|Đà Lạt|1", "2 + 2 = ?|3|5|4|22|3", "Số chẵn?|1|2|3|5|2" };
        for (int i = 0; i < 3; i++)
        {
            string[] a = q[i].Split('|');
            Guid id = Guid.NewGuid();
            DbConnect.ExecSql("Insert Into Question(QuestionID,QuestionNbr,SubjectID,Question,Answer1,Answer2,Answer3,Answer4,NoOfAnswers,TheAnswer,MaxAnswerLen,DiffID) Values(@0,@1,@2,@3,@4,@5,@6,@7,4,@8,10,2)",
                id, "00000" + (i + 1), sub, R(a[0]), R(a[1]), R(a[2]), R(a[3]), R(a[4]), int.Parse(a[5]));
            // Paper 101 puts question i at place i+1 with options 1 to 5 in order. Paper 102 puts
            // it at place 3-i with options 4, 3, 2, 1, so question 3 comes first and option 1
            // moves to D. Its keys therefore become C, B, D.
            DbConnect.ExecSql("Insert Into SwapPaperQuestion Values(@0,@1,@2,1,2,3,4,5),(@3,@1,@4,4,3,2,1,5)", P101, id, i + 1, P102, 3 - i);
            // The marking key for each place: the letter, worth 1 point with 0 deducted.
            DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan,diem,diemtru) Values('TOAN','',@0,@1,1,0)", i + 1, "ACB"[i].ToString());
        }
        DbConnect.ExecSql("Insert Into SwapPaper(PaperID,PaperNbr,SubjectID) Values(@0,'101',@2),(@1,'102',@2)", P101, P102, sub);
        PublicVars.CurPaper = "TOAN";
        // Saves the standard paper's questions once the paper rows exist.
        SelvaRa.Exam.EStdPaper.SaveQuestions("1");
    }

    // shows the print screen as its caller does and closes it once the file is saved (the status line tells)
    static string Print(PrintForm f, string file)
    {
        // Ticks every 100 ms once the form is shown. The form is closed when its status line gets
        // text or when the 60-second deadline passes.
        Timer t = new Timer { Interval = 100 };
        DateTime end = DateTime.Now.AddSeconds(60);
        // past the deadline an error message left open ("Lỗi in đề thi ...") is closed too, so a failed print fails the test
        t.Tick += (s, e) =>
        {
            if (DateTime.Now > end) foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToList()) m.Close();
            // Closing the form lets ShowDialog below return.
            if (f.statusBarPanel1.Text != "" || DateTime.Now > end) f.Close();
        };
        f.Shown += (s, e) => t.Start();
        f.ShowDialog();
        t.Dispose();
        // Saved files are named KT1_TOAN_ plus the given name, inside the exam folder.
        string path = Path.Combine(PublicVars.ExamDir, "KT1_TOAN_" + file);
        Assert.True(File.Exists(path), path);
        return new Aspose.Words.Document(path).GetText();
    }

    static string Template(string name)
    {
        string path = Path.Combine(PublicVars.DataDir, name);
        // The resource is named after the file without .doc. Its bytes are written into the data
        // folder, and that path is passed to the print form.
        File.WriteAllBytes(path, (byte[])SelvaRa.Properties.Resources.ResourceManager.GetObject(name.Replace(".doc", "")));
        return path;
    }

    /// <summary>
    /// Both paper ids, separated by a comma, since PaperID takes several ids here.
    /// </summary>
    static string Papers() => P101 + "," + P102;

    [Fact]
    public void AnswerSheetsHaveABlockPerPaper()
    {
        NewPaper();
        string text = Print(new PrintCard(Template("phieutraloi_mobile.doc")) { PaperID = Papers() }, "phieutraloi_mobile.doc");
        // There must be one block per paper, with 101 before 102.
        int a = text.IndexOf("<MADE> 101 <MADE>"), b = text.IndexOf("<MADE> 102 <MADE>");
        Assert.True(a > 0 && b > a, text);
        Assert.Contains("Môn: Toán (TOAN)", text.Substring(a));
        // Three questions give one No.03 per block and no No.04.
        Assert.Equal(2, text.Split(new[] { "No.03:" }, StringSplitOptions.None).Length - 1);
        Assert.DoesNotContain("No.04", text);
    }

    [Fact]
    public void AnswerSheetOfAPartSubjectNumbersFromItsStart()
    {
        NewPaper();
        // With StartGroup set to 21, the three questions are numbered 21 to 23.
        DbConnect.ExecSql("Update Subject Set StartGroup=21");
        PublicVars.CurPaper = "TOAN";
        string text = Print(new PrintCard(Template("phieutraloi_mobile.doc")) { PaperID = P101.ToString() }, "phieutraloi_mobile.doc");
        Assert.Contains("No.23:", text);
        Assert.DoesNotContain("No.24", text);
    }

    [Fact]
    public void AnswerKeysGiveEachPapersAnswers()
    {
        NewPaper();
        string text = Print(new PrintCard(Template("phieudapan_mobile.doc")) { PaperID = Papers(), IsAnswer = true }, "phieudapan_mobile.doc");
        // The keys per paper are ACB for 101 and CBD for 102, as NewPaper arranges them.
        Assert.Contains("<MADE> 101 <MADE>\r<BAILAM> ACB <BAILAM>", text);
        Assert.Contains("<MADE> 102 <MADE>\r<BAILAM> CBD <BAILAM>", text);
        Assert.Contains("Kỳ thi: Học kỳ I", text);
    }

    [Fact]
    public void OnlineExportWritesTheQuestionsAndKey()
    {
        NewPaper();
        Assert.StartsWith("Đã xuất file", AsposePrinter.ExportWeb());
        // The export writes the standard paper as JSON, with the keys as one string and one group
        // of questions.
        var json = Coding.JSONDeserialize<OnlineModel>(File.ReadAllText(Path.Combine(PublicVars.ExamDir, "KT1_TOAN_DECHUAN.txt")));
        Assert.Equal("ACB", json.answers);
        var qs = json.groups.Single().questions;
        Assert.Equal(new[] { 1, 2, 3 }, qs.Select(x => x.order));
        Assert.Contains("2 + 2 = ?", qs[1].question);
        // The third option of question 2 is 4.
        Assert.Contains(">4<", qs[1].a3);
    }

    [Fact]
    public void OnlineExportRefusesAnIncompleteKey()
    {
        NewPaper();
        // Without the key for place 3, the export is refused and no file is written.
        DbConnect.ExecSql("Delete From dapan Where cauhoi=3");
        Assert.Equal("Chưa nhập đáp án - thang điểm", AsposePrinter.ExportWeb());
        Assert.False(File.Exists(Path.Combine(PublicVars.ExamDir, "KT1_TOAN_DECHUAN.txt")));
    }

    [Fact]
    public void PrintOptionColoursTheQuestionLabels()
    {
        NewPaper();
        // Uses a new settings file, and both colours start at 0.
        Config.FileName = Path.GetTempFileName();
        File.WriteAllText(Config.FileName, "<settings />");
        PublicVars.QuestNoColor = PublicVars.QuestABColor = "0";
        var f = new QPrintOption();
        // When the form is shown, R1 is chosen and OK is pressed; the dialog must close with Yes.
        f.Shown += (s, e) => { ((RadioButton)f.Controls.Find("R1", true)[0]).Checked = true; ((Button)f.Controls.Find("bnOK", true)[0]).PerformClick(); };
        Assert.Equal(DialogResult.Yes, f.ShowDialog());
        // Only the question-number colour is saved as 1; the option colour stays 0.
        Assert.Equal(new[] { "1", "0" }, new[] { Config.ReadStrSetting("QuestNoColor"), PublicVars.QuestABColor });
        var paper = new Aspose.Words.Document();
        // Prints the standard paper's first content row. The question label must come out blue and
        // the option label black.
        AsposePrinter.SPrint(paper, DbConnect.Select("Select * From vEPrintPaperContent Where PaperID=@0 Order By OrderNo", PublicVars.CurPaperInfo.ID).Rows[0], 1, false, 2);
        var runs = paper.GetChildNodes(Aspose.Words.NodeType.Run, true).Cast<Aspose.Words.Run>().ToList();
        Assert.Equal(System.Drawing.Color.Blue, runs.First(r => r.Text == "Câu 1: ").Font.Color);
        Assert.Equal(System.Drawing.Color.Black, runs.First(r => r.Text == "A. ").Font.Color);
    }
}
