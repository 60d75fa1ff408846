/*
 * Tests that move question text between RTF bytes, HTML, plain text, Word ranges, an Aspose
 * document and the database. The first tests convert the fixed RTF and print question rows. The
 * editor tests build a fresh exam with one paper and type or load a question into the editor's
 * document. They then press save by reflection while a timer answers any dialog, and check the
 * stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.Word;
using SelvaRa.Common;
using SelvaRa.Print;
using SelvaRa.Question;
using SelvaRa.TreeHelper;
using SelvaRa.WordApp;
using Xunit;

namespace McMix.Tests
{
    public class DocsTests
    {
        /// <summary>
        /// Two questions. Each key is marked by underlining its letter (A. in question 1, C. in
        /// question 2), D. of question 1 is italic, and a [&lt;br&gt;] paragraph separates the
        /// questions.
        /// </summary>
        internal const string Rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 C\u226?u 1: Th\u7911? \u273?\u244? Vi\u7879?t Nam?\par "
            + @"{\ul A.} H\u224? N\u7897?i\par B. Hu\u7871?\par C. \u272?\u224? N\u7861?ng\par {\i D.} Kh\u244?ng c\u243?\par [<br>]\par "
            + @"C\u226?u 2: 2 + 2 = ?\par A. 3\par B. 5\par {\ul C.} 4\par D. 22\par}";

        [Fact]
        public void RtfBecomesHtmlOrText()
        {
            var bytes = Encoding.UTF8.GetBytes(Rtf);
            // ToRtf converts RTF bytes to the named format: underline becomes <u> in htm, and
            // paragraphs become \n in txt.
            string html = Encoding.UTF8.GetString(bytes.ToRtf("htm"));
            Assert.Contains("<u>A.</u> Hà Nội", html);
            Assert.StartsWith("Câu 1: Thủ đô Việt Nam?\nA. Hà Nội", Encoding.UTF8.GetString(bytes.ToRtf("txt")));
        }

        [Fact]
        public void RtfGoesIntoWordAndBackWithItsFormatting()
        {
            var doc = new ApplicationClass().Documents.Add();
            doc.Content.ToWord(Encoding.UTF8.GetBytes(Rtf));
            // a is where "A. Hà" starts, so its letter must be underlined. The option range runs
            // from a+2, the space after "A.", up to "B. Huế". RTrimRange gives End-1, dropping the
            // paragraph mark, and LTrimRange skips the space, leaving "Hà Nội".
            int a = doc.Content.Text.IndexOf("A. Hà");
            Assert.Equal(WdUnderline.wdUnderlineSingle, doc.Content.Clone(a, a + 1).Font.Underline);
            var option = doc.Content.Clone(a + 2, doc.Content.Text.IndexOf("B. Huế"));
            Assert.Equal(option.End - 1, option.RTrimRange());
            var saved = (byte[])option.Clone(option.LTrimRange(), option.RTrimRange()).ToClipboard();
            Assert.Equal("Hà Nội", Encoding.UTF8.GetString(saved.ToRtf("txt")));
        }

        static byte[] R(string s) => Encoding.UTF8.GetBytes(@"{\rtf1\ansi " + string.Concat(s.Select(c => c > 127 ? "\\u" + (int)c + "?" : c.ToString())) + "}");

        [Fact]
        public void PaperPrintsTheQuestionsInOrder()
        {
            PublicVars.CurPaperInfo.QuestNoPrefix = "Câu ";
            var t = new DataTable();
            foreach (var c in "question,answer1,answer2".Split(',')) t.Columns.Add(c, typeof(byte[]));
            foreach (var c in "ChildYN,SkipAnswersYN,GroupYN".Split(',')) t.Columns.Add(c, typeof(bool));
            foreach (var c in "maxanswerlen,noofanswers,theanswer,childorderno".Split(',')) t.Columns.Add(c, typeof(long));
            // Each row has two options. theanswer 1 and 2 make A the key of question 1 and B the
            // key of question 2.
            t.Rows.Add(R("Thủ đô?"), R("Hà Nội"), R("Huế"), false, false, false, 60, 2, 1, 0);
            t.Rows.Add(R("2 + 2 = ?"), R("5"), R("4"), false, false, false, 60, 2, 2, 0);
            var paper = new Aspose.Words.Document();
            AsposePrinter.SPrint(paper, t.Rows[0], 1, true, 2);
            AsposePrinter.SPrint(paper, t.Rows[1], 2, true, 2);
            var ms = new MemoryStream();
            paper.Save(ms, Aspose.Words.SaveFormat.WordML);
            var word = new ApplicationClass().Documents.Add();
            word.Content.InsertXML(Encoding.UTF8.GetString(ms.ToArray()));
            string text = word.Content.Text;
            int[] at = new[] { "Câu 1: Thủ đô?", "A. Hà Nội", "B. Huế", "Câu 2: 2 + 2 = ?", "A. 5", "B. 4" }.Select(s => text.IndexOf(s)).ToArray();
            // A missing text gives -1, which can never exceed the index before it. So with at[0]
            // >= 0, a strictly rising list means all six were found in order.
            Assert.True(at[0] >= 0 && at.Zip(at.Skip(1), (a, b) => a < b).All(x => x), text);
            // at[5] is "B. 4", the key of question 2, which must print underlined.
            Assert.Equal(WdUnderline.wdUnderlineSingle, word.Content.Clone(at[5], at[5] + 1).Font.Underline);
            ms = new MemoryStream();
            // The paper is saved again as .doc and reloaded, so the text must also survive that
            // format.
            paper.Save(ms, new Aspose.Words.Saving.DocSaveOptions());
            Assert.Contains("A. Hà Nội", new Aspose.Words.Document(new MemoryStream(ms.ToArray())).GetText());
        }
            // exam KT1 with paper TOAN101 and the question editor that SBank's "Thêm" opens
        static QEditor Editor()
        {
            PublicVars.DataDir = Path.Combine(Path.GetTempPath(), "mcmix-docs-" + Guid.NewGuid().ToString("N"));
            DbConnect.CopySampleData(Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, "KT1")).FullName + "/" + DbConnect.ExamFile);
            DbConnect.ExecSql("Insert Into Exam(ExamID,ExamNbr,Descr) Values(@0,'KT1','Học kỳ I')", DbConnect.CnMain, Guid.NewGuid());
            PublicVars.CurExam = "KT1";
            DbConnect.ResetConnecttion();
            DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions) Values(@0,'TOAN101','Toán 10',6)", Guid.NewGuid());
            ToolTipProvider.conn = DbConnect.Connection;
            PublicVars.CurPaper = "TOAN101";
            var qe = new QEditor { QuestionID = Guid.NewGuid() };
            qe.dbedQuestionID.Text = SelvaRa.PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.ID, null);
            qe.Show();
            // DoEvents lets the shown form finish loading before the test reaches into it.
            System.Windows.Forms.Application.DoEvents();
            return qe;
        }

        /// <summary>
        /// oWeb is the editor's private Word control, and its oWordDoc holds the question being
        /// edited.
        /// </summary>
        static Document Doc(QEditor qe) => ((WordControl)typeof(QEditor).GetField("oWeb", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(qe)).oWordDoc;

        // "Lưu" clicked; gives the texts of the message boxes and dialogs shown (each closed)
        static List<string> Save(QEditor qe)
        {
            var seen = new List<string>();
            var t = new Timer { Interval = 50 };
            // The WinForms timer ticks only while messages are pumped, which a modal dialog's own
            // loop does. So each dialog that bnSave_Click opens is read and closed here: a message
            // box gives its private msgbox_text, any other form its title.
            t.Tick += (s, e) =>
            {
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    seen.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string ?? f.Text);
                    f.DialogResult = DialogResult.OK;
                }
            };
            t.Start();
            try { typeof(QEditor).GetMethod("bnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(qe, new object[] { null, null }); }
            finally { t.Stop(); qe.Close(); }
            return seen;
        }

        static string Txt(object rtf) => Encoding.UTF8.GetString(((byte[])rtf).ToRtf("txt"));

        [Fact]
        public void QuestionTypedInTheEditorKeepsItsUnderlinedKeyAndItalicOption()
        {
            var qe = Editor();
            // The document's view is a RichTextBox here, so text is typed through SelectedText.
            var view = (RichTextBox)Doc(qe).ActiveWindow.View;
            view.Focus();
            // typed key by key; Ctrl+U / Ctrl+I around an option's letter, as a user of Word marks the key and an unshuffled option
            foreach (var k in new object[] { "Câu 1: Thủ đô của Việt Nam?\nA. Huế\n", Keys.U, "B.", Keys.U, " Hà Nội\n", Keys.I, "C.", Keys.I, " Đà Nẵng\nD. Vinh" })
                if (k is string s) foreach (char c in s) view.SelectedText = c.ToString();
                else typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new Message(), Keys.Control | (Keys)k });
            Assert.Empty(Save(qe));
            var r = DbConnect.Select("Select * From Question").Rows[0];
            // B. was underlined, so TheAnswer is 2. Only C. was italic, so only option 3 is marked
            // not to swap. The stored question and option have lost their "Câu 1: " and "B. "
            // labels.
            Assert.Equal(2L, r["TheAnswer"]);
            Assert.Equal(new object[] { true, true, false, true }, new[] { r["Answer1SwapYN"], r["Answer2SwapYN"], r["Answer3SwapYN"], r["Answer4SwapYN"] });
            Assert.Equal("Thủ đô của Việt Nam?", Txt(r["Question"]));
            Assert.Equal("Hà Nội", Txt(r["Answer2"]));
        }

        [Fact]
        public void OptionInATableOfAnImportedFileIsRefusedAndNothingSaved()
        {
            var qe = Editor();
            string file = Path.Combine(PublicVars.DataDir, "bang.doc");
            // Options A and B sit in two table cells of an RTF text saved under a .doc name.
            File.WriteAllText(file, @"{\rtf1\ansi C\u226?u 1: 2 + 2 = ?\par\trowd\cellx3000\cellx6000\pard\intbl A. 3\cell\pard\intbl {\ul B.} 4\cell\row\pard\par}");
            QEditor.OpenWord(Doc(qe), file);
            // Exactly one dialog is shown, the refusal, and no Question row is written.
            Assert.StartsWith("Ký hiệu A. không được đặt trong table", Save(qe).Single());
            Assert.Equal(0, DbConnect.Select("Select * From Question").Rows.Count);
        }
    }
}
