/*
 * Tests for the print screens, each starting from NewPaper and then running a form until it
 * finishes. The text each form produced is compared against an expected order of pieces. InOrder
 * is the shared check: every part must occur, and each part's first occurrence must come after the
 * previous part's. Some tests reach private members by reflection. Others use a WinForms timer to
 * stop or close windows while a blocking run is in progress, since that run returns only once its
 * windows close.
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

// the jobs whose screens need Program (PrintStdSwap, PrintBank, Report): see tests/McMix.Tests.csproj
public partial class PrintTests
{
    /// <summary>
    /// IndexOf finds first occurrences only, so a part that also appears earlier in the text can
    /// fail the order. Example: parts "A","B" in "xBxA" give positions 3 and 1, and 3 &lt; 1 fails.
    /// The failure message lists the parts joined by | and then the whole text.
    /// </summary>
    static void InOrder(string text, params string[] parts)
    {
        int[] at = parts.Select(p => text.IndexOf(p)).ToArray();
        Assert.True(at.All(i => i >= 0) && at.Zip(at.Skip(1), (a, b) => a < b).All(x => x), string.Join("|", parts) + "\n" + text);
    }

    [Fact]
    public void StandardPaperFillsTheTemplateHeaderAndFooter()
    {
        NewPaper();
        // In RTF, \{ and \} are literal braces, so the template's visible text is {MAMON}. The
        // saved paper must show it filled in as TOAN.
        DbConnect.ExecSql("Update PrintTemplate Set Content=@0", DbConnect.CnMain, Encoding.UTF8.GetBytes(@"{\rtf1\ansi{\header Ma mon: \{MAMON\}\par}\par}"));
        DbConnect.ExecSql("Update HFFT Set Content=@0 Where headerYN=1", DbConnect.CnMain, R("ĐỀ THI {TENMON} ({MAMON}) - {TENKYTHI} - mã đề {MADE}, {SOCAUHOI} câu, {EXECTIME} ngày {EXECDATE}"));
        DbConnect.ExecSql("Update HFFT Set Content=@0 Where headerYN=0", DbConnect.CnMain, R("HẾT {MAMON}"));
        // The date and time are stored as typed values. The expected header shows the time as
        // hours:minutes and the date as day/month/year.
        DbConnect.ExecSql("Update Subject Set TemplateID=@0,HeaderID=@1,FooterID=@2,ExecuteDate=@3,ExecuteTime=@4", PublicVars.DefaultTemplate, PublicVars.DefaultHeader, PublicVars.DefaultFooter,
            new DateTime(2026, 12, 15), new TimeSpan(7, 30, 0)); // as TemplateEdit writes them
        string text = Print(new PrintStdSwap { PaperID = PublicVars.CurPaperInfo.ID, NumPages = 1, SwapOrStd = "Std" }, "DECHUAN.doc");
        InOrder(text, "ĐỀ THI Toán (TOAN) - Học kỳ I - mã đề TOAN, 3 câu, 07:30 ngày 15/12/2026", "Câu 1: Thủ đô?", "A. Hà Nội", "D. Đà Lạt", "Câu 2: 2 + 2 = ?", "Câu 3: Số chẵn?", "HẾT TOAN");
        Assert.Contains("Ma mon: TOAN", File.ReadAllText(Path.Combine(PublicVars.ExamDir, "KT1_TOAN_DECHUAN.doc")));
    }

    [Fact]
    public void ShuffledPapersFollowTheirOrder()
    {
        NewPaper();
        // Two papers are printed in turn. Only the first closes when loaded, and the second asks
        // for two pages. The second paper's questions and options must appear in their own
        // shuffled order.
        string[] text = new[] { P101, P102 }.Select((p, i) => Print(new PrintStdSwap { SwapOrStd = "Swap", PaperID = p, CloseWhenLoaded = i == 0, NumPages = i + 1 }, (101 + i) + ".doc")).ToArray();
        InOrder(text[0], "Câu 1: Thủ đô?", "A. Hà Nội", "Câu 3: Số chẵn?");
        InOrder(text[1], "Câu 1: Số chẵn?", "A. 5", "B. 3", "C. 2", "D. 1", "Câu 2: 2 + 2 = ?", "A. 22", "Câu 3: Thủ đô?", "A. Đà Lạt", "D. Hà Nội");
    }

    [Fact]
    public void ShuffledPaperWithTheShippedDefaultsShowsItsCodeAndExam()
    {
        NewPaper();
        // Pointing the subject at the default template, header and footer checks the shipped
        // wording, including the 45-minute time set here.
        DbConnect.ExecSql("Update Subject Set TemplateID=@0,HeaderID=@1,FooterID=@2,ExecutingTimeAmt=45", PublicVars.DefaultTemplate, PublicVars.DefaultHeader, PublicVars.DefaultFooter);
        InOrder(Print(new PrintStdSwap { SwapOrStd = "Swap", PaperID = P102 }, "102.doc"),
            "ĐỀ THI Học kỳ I", "Môn: Toán", "Thời gian làm bài: 45 phút", "Mã đề: 102", "Câu 1: Số chẵn?", "Câu 3: Thủ đô?", "- - - HẾT - - -");
    }

    [Fact]
    public void StopDuringAShuffledPaperEndsTheRun()
    {
        NewPaper();
        var f = new SelvaRa.Sample.SwapList();
        f.Show();
        var list = (Aga.Controls.Tree.MirenoTree)typeof(SelvaRa.Sample.SwapList).GetField("tvList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
        foreach (var n in list.Root.Nodes) n.IsSelected = true;
        // The ticks are handled by the message loop that the print forms keep running, so they
        // still fire while bnPrint_Click blocks.
        Timer t = new Timer { Interval = 1 };
        // the user stops the first paper while it is built (a paper built to the end is closed, so a run not stopped ends too)
        t.Tick += (s, e) =>
        {
            foreach (var p in Application.OpenForms.OfType<PrintStdSwap>().ToList())
                if (!p.bnStopPrint.Enabled) p.Close(); else if (p.progressBar.Value > 0 && !p.BrokenByUser) p.bnStopPrint.PerformClick();
        };
        t.Start();
        f.GetType().GetMethod("bnPrint_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
        t.Dispose();
        f.Close();
        // Paper 102 is stopped during the run, so no saved file may exist for it.
        Assert.False(File.Exists(Path.Combine(PublicVars.ExamDir, "KT1_TOAN_102.doc")));
    }

    [Fact]
    public void OnlinePaperMarksItsQuestionsAndOptions()
    {
        NewPaper();
        var f = new PrintStdSwap { SwapOrStd = "Swap", PaperID = P102, ForWeb = true };
        f.ShowDialog(); // closes itself once built and saved as a web page, which keeps no markers: the shown document is read here
        string file = Path.Combine(PublicVars.DataDir, "web.doc");
        // The shown document is saved so its markers are kept. The check then requires each
        // question and option to sit between its begin and end markers.
        f.oWeb.oWordDoc.SaveAs2(file);
        InOrder(new Aspose.Words.Document(file).GetText(), "MÃ ĐỀ", P102.ToString("N").ToUpper(), "SỐ CÂU HỎI", "\"http://bq,1_1,0\"", "Câu 1: Số chẵn?", "\"http://eq,1_1,0\"",
            "\"http://ba,1,1\"", "A. 5", "\"http://ea,1,1\"", "\"http://ba,1,2\"", "B. 3", "\"http://bq,3_3,0\"", "Câu 3: Thủ đô?", "D. Hà Nội", "\"http://ea,3,4\"");
        string web = Path.Combine(PublicVars.ExamDir, "KT1_TOAN_102.htm"); // the web page, stored in SwapPaper with the paper's answers
        // Tags are stripped with a non-greedy pattern, so only the page's visible text is
        // compared.
        InOrder(System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(web), "<.*?>", ""), "MÃ MÔN", "TOAN", "MÃ ĐỀ", P102.ToString("N").ToUpper(), "SỐ CÂU HỎI", "Câu 1: Số chẵn?", "A. 5", "Câu 3: Thủ đô?", "D. Hà Nội");
        var row = DbConnect.Select("Select Content, LockedBy From SwapPaper Where PaperID=@0", P102).Rows[0];
        // The stored content must match the written page byte for byte.
        Assert.Equal(File.ReadAllBytes(web), row["Content"]);
        Assert.Equal("CBD", row["LockedBy"]);
    }

    [Fact]
    public void BankPrintKeepsTheImportTags()
    {
        NewPaper();
        // Questions are taken in QuestionNbr order, so the bank print lists them as 000001 to
        // 000003, each followed by its import tags.
        var list = DbConnect.Select("Select QuestionID From Question Order By QuestionNbr").Rows.Cast<System.Data.DataRow>().Select(r => new SelvaRa.TreeHelper.QuestionNode(r[0].ToString())).ToArray();
        InOrder(Print(new PrintBank { printDetail = false, list = list }, "DEGOC.doc"),
            "Kỳ thi: HỌC KỲ I", "Môn thi: TOÁN", "000001: Thủ đô?", "[<O a=`1`", "[<br>]", "000002: 2 + 2 = ?", "[<O a=`3`", "000003: Số chẵn?");
    }

    [Fact]
    public void SamplePaperShowsItsQuestions()
    {
        NewPaper();
        var f = new PrintSample(PublicVars.CurPaperInfo.ID);
        // The viewer is navigated before LoadContent is called, and the form is never shown. It is
        // disposed once the text and the print button have been checked.
        f.oWeb.Navigate("");
        f.LoadContent();
        InOrder(f.oWeb.oWordDoc.Content.Text, "Thủ đô?", "A. Hà Nội", "2 + 2 = ?", "Số chẵn?");
        Assert.True(f.bnPrint.Enabled);
        f.Dispose();
    }

    [Fact]
    public void SwapKeyReportShowsEachPapersAnswers()
    {
        NewPaper();
        // Kyten is a format string with three slots. The report's date line is expected to be
        // filled with today's day, month and year.
        PublicVars.Kyten = "Ngày {0} tháng {1} năm {2}";
        PerpetuumSoft.Reporting.View.PreviewForm shown = null;
        // Each tick closes the preview if it is open but keeps a reference, so its controls can
        // still be read after ShowTTDeHoanvi returns.
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) => { shown = Application.OpenForms.OfType<PerpetuumSoft.Reporting.View.PreviewForm>().FirstOrDefault(); shown?.Close(); };
        t.Start();
        new Report().ShowTTDeHoanvi();
        t.Dispose();
        var texts = shown.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text);
        Assert.Contains("THÔNG TIN ĐỀ HOÁN VỊ", texts);
        Assert.Contains(string.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year), texts);
        var rows = ((System.Data.DataView)shown.Controls.OfType<TabControl>().Single().TabPages[0].Controls.OfType<DataGridView>().Single().DataSource).Cast<System.Data.DataRowView>();
        // Each row is read as paper, question and answer letter. For example, "101:1A" means paper
        // 101, question 1, answer A. The last row's stHoanvi gives that paper's option order.
        Assert.Equal(new[] { "101:1A", "101:2C", "101:3B", "102:1C", "102:2B", "102:3D" }, rows.Select(r => r["SWPaperNbr"] + ":" + r["cautron"] + r["dapanhv"]));
        Assert.Equal("D-C-B-A", rows.Last()["stHoanvi"]);
    }
}
