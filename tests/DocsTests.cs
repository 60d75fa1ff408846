using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.Word;
using SelvaRa.Common;
using SelvaRa.Print;
using SelvaRa.WordApp;
using Xunit;

namespace McMix.Tests
{
    public class DocsTests
    {
        internal const string Rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 C\u226?u 1: Th\u7911? \u273?\u244? Vi\u7879?t Nam?\par "
            + @"{\ul A.} H\u224? N\u7897?i\par B. Hu\u7871?\par C. \u272?\u224? N\u7861?ng\par {\i D.} Kh\u244?ng c\u243?\par [<br>]\par "
            + @"C\u226?u 2: 2 + 2 = ?\par A. 3\par B. 5\par {\ul C.} 4\par D. 22\par}";

        [Fact]
        public void RtfBecomesHtmlOrText()
        {
            var bytes = Encoding.UTF8.GetBytes(Rtf);
            string html = Encoding.UTF8.GetString(bytes.ToRtf("htm"));
            Assert.Contains("<u>A.</u> Hà Nội", html);
            Assert.StartsWith("Câu 1: Thủ đô Việt Nam?\nA. Hà Nội", Encoding.UTF8.GetString(bytes.ToRtf("txt")));
        }

        [Fact]
        public void RtfGoesIntoWordAndBackWithItsFormatting()
        {
            var doc = new ApplicationClass().Documents.Add();
            doc.Content.ToWord(Encoding.UTF8.GetBytes(Rtf));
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
            Assert.True(at[0] >= 0 && at.Zip(at.Skip(1), (a, b) => a < b).All(x => x), text);
            Assert.Equal(WdUnderline.wdUnderlineSingle, word.Content.Clone(at[5], at[5] + 1).Font.Underline);
            ms = new MemoryStream();
            paper.Save(ms, new Aspose.Words.Saving.DocSaveOptions());
            Assert.Contains("A. Hà Nội", new Aspose.Words.Document(new MemoryStream(ms.ToArray())).GetText());
        }
    }
}
