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
    static void InOrder(string text, params string[] parts)
    {
        int[] at = parts.Select(p => text.IndexOf(p)).ToArray();
        Assert.True(at.All(i => i >= 0) && at.Zip(at.Skip(1), (a, b) => a < b).All(x => x), string.Join("|", parts) + "\n" + text);
    }

    [Fact]
    public void StandardPaperFillsTheTemplateHeaderAndFooter()
    {
        NewPaper();
        DbConnect.ExecSql("Update PrintTemplate Set Content=@0", DbConnect.CnMain, Encoding.UTF8.GetBytes(@"{\rtf1\ansi{\header Ma mon: \{MAMON\}\par}\par}"));
        DbConnect.ExecSql("Update HFFT Set Content=@0 Where headerYN=1", DbConnect.CnMain, R("ĐỀ THI {TENMON} ({MAMON}) - {TENKYTHI} - mã đề {MADE}, {SOCAUHOI} câu"));
        DbConnect.ExecSql("Update HFFT Set Content=@0 Where headerYN=0", DbConnect.CnMain, R("HẾT {MAMON}"));
        DbConnect.ExecSql("Update Subject Set TemplateID=@0,HeaderID=@1,FooterID=@2", PublicVars.DefaultTemplate, PublicVars.DefaultHeader, PublicVars.DefaultFooter);
        string text = Print(new PrintStdSwap { PaperID = PublicVars.CurPaperInfo.ID, NumPages = 1, SwapOrStd = "Std" }, "DECHUAN.doc");
        InOrder(text, "ĐỀ THI Toán (TOAN) - Học kỳ I - mã đề TOAN, 3 câu", "Câu 1: Thủ đô?", "A. Hà Nội", "D. Đà Lạt", "Câu 2: 2 + 2 = ?", "Câu 3: Số chẵn?", "HẾT TOAN");
        Assert.Contains("Ma mon: TOAN", File.ReadAllText(Path.Combine(PublicVars.ExamDir, "KT1_TOAN_DECHUAN.doc")));
    }

    [Fact]
    public void ShuffledPapersFollowTheirOrder()
    {
        NewPaper();
        string[] text = new[] { P101, P102 }.Select((p, i) => Print(new PrintStdSwap { SwapOrStd = "Swap", PaperID = p, CloseWhenLoaded = i == 0, NumPages = i + 1 }, (101 + i) + ".doc")).ToArray();
        InOrder(text[0], "Câu 1: Thủ đô?", "A. Hà Nội", "Câu 3: Số chẵn?");
        InOrder(text[1], "Câu 1: Số chẵn?", "A. 5", "B. 3", "C. 2", "D. 1", "Câu 2: 2 + 2 = ?", "A. 22", "Câu 3: Thủ đô?", "A. Đà Lạt", "D. Hà Nội");
    }

    [Fact]
    public void BankPrintKeepsTheImportTags()
    {
        NewPaper();
        var list = DbConnect.Select("Select QuestionID From Question Order By QuestionNbr").Rows.Cast<System.Data.DataRow>().Select(r => new SelvaRa.TreeHelper.QuestionNode(r[0].ToString())).ToArray();
        InOrder(Print(new PrintBank { printDetail = false, list = list }, "DEGOC.doc"),
            "Kỳ thi: HỌC KỲ I", "Môn thi: TOÁN", "000001: Thủ đô?", "[<O a=`1`", "[<br>]", "000002: 2 + 2 = ?", "[<O a=`3`", "000003: Số chẵn?");
    }

    [Fact]
    public void SwapKeyReportShowsEachPapersAnswers()
    {
        NewPaper();
        PublicVars.Kyten = "Ngày {0} tháng {1} năm {2}";
        PerpetuumSoft.Reporting.View.PreviewForm shown = null;
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) => { shown = Application.OpenForms.OfType<PerpetuumSoft.Reporting.View.PreviewForm>().FirstOrDefault(); shown?.Close(); };
        t.Start();
        new Report().ShowTTDeHoanvi();
        t.Dispose();
        var texts = shown.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text);
        Assert.Contains("THÔNG TIN ĐỀ HOÁN VỊ", texts);
        Assert.Contains(string.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year), texts);
        var rows = ((System.Data.DataView)shown.Controls.OfType<TabControl>().Single().TabPages[0].Controls.OfType<DataGridView>().Single().DataSource).Cast<System.Data.DataRowView>();
        Assert.Equal(new[] { "101:1A", "101:2C", "101:3B", "102:1C", "102:2B", "102:3D" }, rows.Select(r => r["SWPaperNbr"] + ":" + r["cautron"] + r["dapanhv"]));
        Assert.Equal("D-C-B-A", rows.Last()["stHoanvi"]);
    }
}
