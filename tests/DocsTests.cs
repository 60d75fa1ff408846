using System.Text;
using Microsoft.Office.Interop.Word;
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
    }
}
