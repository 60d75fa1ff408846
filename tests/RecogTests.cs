/*
 * Checks answer-sheet recognition and batch bookkeeping. Sheet draws a synthetic sheet image with
 * registration marks, a six-digit number block and ten four-option questions, optionally shifted;
 * Template builds a two-field template matching that layout, saves it through McDesigner and reads
 * the saved file back; Read runs PrepareExec on one image and returns the field values as one
 * string. Other tests cover the baithi rows of a batch, the numbering of scanned pages, the result
 * file and ViewForm. The static PubVars.ErrCode is cleared before each read and inspected after
 * it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using McScanner;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.Scanner.Solution;
using SelvaRa.Scanner;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;
using SelvaRa.Scanner.Tools.GraphicTools;
using Xunit;

namespace McMix.Tests
{
    public class RecogTests
    {
        // The thresholds come from the shipped settings.
        public RecogTests()
        {
            // xUnit builds a new instance for each test, so every test sets the settings file
            // first.
            Config.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "McMix.exe.xml");
        }

        // An answer sheet: three 40 px registration marks, a 6-digit SBD block (columns of 10 bubbles, cells 40x40 at 200,200)
        // and 10 questions of 4 bubbles (cells 50x40 at 600,200); answers: a letter, '-' none, '*' A and C.
        static string Sheet(string sbd, string answers, bool marks = true, int dx = 0, int dy = 0)
        {
            string file = Path.Combine(Path.GetTempPath(), "recog-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(1240, 1754))
            using (Graphics g = Graphics.FromImage(b))
            using (Pen pen = new Pen(Color.Black, 2))
            {
                g.Clear(Color.White);
                // The shift moves marks and bubbles together while the template stays put, like a
                // sheet placed off by dx, dy.
                g.TranslateTransform(dx, dy);
                if (marks)
                    foreach (Point p in new[] { new Point(60, 60), new Point(1140, 60), new Point(60, 1654) })
                        g.FillRectangle(Brushes.Black, p.X, p.Y, 40, 40);
                for (int c = 0; c < 6; c++)
                    for (int r = 0; r < 10; r++)
                        Bubble(g, pen, 207 + c * 40, 207 + r * 40, c < sbd.Length && sbd[c] - '0' == r);
                for (int i = 0; i < 10; i++)
                    for (int j = 0; j < 4; j++)
                        Bubble(g, pen, 612 + j * 50, 207 + i * 40, i < answers.Length && (answers[i] == "ABCD"[j] || answers[i] == '*' && j % 2 == 0));
                b.Save(file);
            }
            return file;
        }

        static void Bubble(Graphics g, Pen pen, int x, int y, bool filled)
        {
            if (filled) g.FillEllipse(Brushes.Black, x, y, 26, 26);
            else g.DrawEllipse(pen, x, y, 26, 26);
        }

        static McField Field(int x, int y, int w, int h, int number, int options, FieldDirection dir, TypeAnswer type)
        {
            // k is one point in internal units; every coordinate is scaled by it.
            float k = Unit.Convert(1, Unit.Point, Unit.InternalUnit);
            return new McField { Bounds = new VectorRect(x * k, y * k, w * k, h * k), Number = number, Options = options, Direction = dir, Type = type };
        }

        // The template saved through the designer (marks, StdDark) and read back.
        static McTemplate Template(out string file)
        {
            McTemplate t = new McTemplate { Name = "Template" };
            McPage p = t.Pages.Add(new McPage(Sheet("", "")) { Name = "mcPage1", MarkType = 3 });
            // Six columns of ten at 40 px make 240 by 400; the answer field's four 50 px options
            // make 200 by 400.
            p.Controls.Add(Field(200, 200, 240, 400, 6, 10, FieldDirection.Ngang, TypeAnswer.Chuso));
            p.Controls.Add(Field(600, 200, 200, 400, 10, 4, FieldDirection.Doc, TypeAnswer.Chucai));
            file = Path.Combine(PublicVars.CurDir, "Data", "Templates", Guid.NewGuid().ToString("N") + ".tpl");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            McDesigner d = new McDesigner();
            d.AttachDocument(file, t);
            using (Timer tm = new Timer { Interval = 100 })
            {
                // Every 100 ms any modal form is closed with OK, so a dialog shown by SaveDocument
                // cannot block the test; the Windows Forms timer ticks on the UI thread while the
                // modal loop runs.
                tm.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToArray()) m.DialogResult = DialogResult.OK; };
                tm.Start();
                d.SaveDocument();
            }
            // Tests use the deserialized file, so they check what was saved rather than the object
            // built above.
            return (McTemplate)new XmlSerializationManager().DeSerialize(file);
        }

        static string Read(McTemplate t, string image)
        {
            Common.LoadCommonParams();
            // ErrCode is static, so an earlier read's error is cleared first.
            PubVars.ErrCode = ErrorCode.None;
            PrepareExec pe = new PrepareExec(new LockBitmap(image), new PageParams(t.Pages[0], 0));
            // Fills a new row of the template's result table; the string returned is field 0 then
            // field 1, e.g. "123456" + "ABCD*-DCBA".
            return pe.ScanResult(new ScannerUtils(t).CreateTableResult().NewRow());
        }

        [Fact]
        public void BatchImportedAgainReplacesItsRows()
        {
            PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "recog-" + Guid.NewGuid().ToString("N"));
            DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
            PublicVars.CurExam = "KT1";
            DbConnect.ResetConnecttion();
            PublicVars.CurPaperInfo = new SubPaper { Nbr = "TOAN" };
            DbConnect.ExecSql("Insert Into baithi(mamon,mautin,locham) Values('TOAN',1,'1'),('TOAN',2,'1'),('LY',3,'1'),('TOAN',4,'2')");
            // Batch 1's TOAN rows are removed; the LY row and batch 2's row stay.
            Assert.Equal(4, Progress.PrepareLocham("1"));
            Assert.Equal(new[] { "3 LY", "4 TOAN" }, DbConnect.Select("Select mautin, mamon From baithi Order By mautin").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            Assert.Equal(4, Progress.PrepareLocham("3"));
        }

        [Fact]
        public void ScannedImagesBecomeTheBatchPagesAfterThoseItHas()
        {
            PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "recog-" + Guid.NewGuid().ToString("N"));
            PublicVars.CurExam = "KT1";
            PublicVars.CurPaperInfo = new SubPaper { Nbr = "TOAN" };
            string src = Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "scan")).FullName;
            // Two images, one with an upper-case extension, and a text file that is not counted.
            foreach (string f in new[] { "b.PNG", "a.jpg", "note.txt" }) File.WriteAllText(Path.Combine(src, f), f);
            Assert.Equal(2, PaperScan.Scan(src, "1"));
            // A second scan of the same folder appends its two pages, giving 4.
            Assert.Equal(4, PaperScan.Scan(src, "1"));
            string[] pages = Progress.Images(Path.Combine(Progress.ScanDir, "1"));
            // Pages are numbered from 00001 with lower-case extensions; a.jpg comes before b.PNG
            // although it was written after it.
            Assert.Equal(new[] { "00001.jpg", "00002.png", "00003.jpg", "00004.png" }, pages.Select(Path.GetFileName));
            // The fourth page holds b.PNG's content, copied by the second scan.
            Assert.Equal("b.PNG", File.ReadAllText(pages[3]));
        }

        [Fact]
        public void FilledSheetIsReadAlsoWhenShifted()
        {
            string f;
            McTemplate t = Template(out f);
            Assert.Equal("123456ABCD*-DCBA", Read(t, Sheet("123456", "ABCD*-DCBA")));
            // Shifted 15 px right and 10 px up, the sheet still reads the same through its marks.
            Assert.Equal("907050BBAD--C*AA", Read(t, Sheet("907050", "BBAD--C*AA", true, 15, -10)));
            Assert.Equal(ErrorCode.None, PubVars.ErrCode);
        }

        [Fact]
        public void SheetWithoutMarksIsMarkNotFound()
        {
            string f;
            McTemplate t = Template(out f);
            Read(t, Sheet("123456", "ABCD", false));
            ErrorCode err = PubVars.ErrCode;
            // Cleared before asserting, so a failure leaves no error behind for later reads.
            PubVars.ErrCode = ErrorCode.None;
            Assert.Equal(ErrorCode.MarkNotFound, err);
        }

        [Fact]
        public void ResultFileIsReadBackByOpenFile()
        {
            string tpl, dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "recog-" + Guid.NewGuid().ToString("N"))).FullName;
            Template(out tpl);
            File.Copy(Sheet("000123", "DCBA"), Path.Combine(dir, "00001.png"));
            File.Copy(Sheet("000124", "A", false), Path.Combine(dir, "00002.png"));
            // Both pages are processed, the second lacking marks, and one result file is written.
            Assert.Equal(2, Progress.Scan(tpl, dir, Path.Combine(dir, "KQ_1.txt")));
            DataTable r = OpenFile.Open(Path.Combine(dir, "KQ_1.txt"));
            // Row 0 has no error, number 1, one page, and the four answers padded with '-' to ten.
            Assert.Equal(new object[] { "0", "1", "00001.png", 1, "000123", "DCBA------" },
                new[] { r.Rows[0]["Err"], r.Rows[0]["STT"], r.Rows[0]["SourceFile"], r.Rows[0]["Pages"], r.Rows[0]["Field0"], r.Rows[0]["Field1"] });
            // The sheet without marks gets Err "1".
            Assert.Equal(new object[] { "1", "2", "00002.png" }, new[] { r.Rows[1]["Err"], r.Rows[1]["STT"], r.Rows[1]["SourceFile"] });
        }

        [Fact]
        public void ViewedSheetShowsTheMarksReadWhereTheSheetIs()
        {
            string tpl;
            Template(out tpl);
            string sheet = Sheet("123456", "ABCD", true, 12, -8);
            using (ViewForm v = new ViewForm { ListFiles = new[] { sheet }, Template = tpl })
            {
                McPage p = v.Designer.Document.Pages[0];
                // Diff equals the drawn offset (12, -8), and both fields are read.
                Assert.Equal(new object[] { sheet, new Point(12, -8), "123456", "ABCD------" },
                    new[] { p.ImageFile, p.Diff, ((McField)p.Controls[0]).Value, ((McField)p.Controls[1]).Value });
            }
        }
    }
}
