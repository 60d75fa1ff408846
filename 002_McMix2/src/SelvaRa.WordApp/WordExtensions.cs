using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace SelvaRa.WordApp
{
    public static class WordExtensions
    {
        /// <summary>Ghi nội dung RTF (từ CSDL hoặc tệp .doc đã chuyển) vào vùng của tài liệu Word.</summary>
        public static void ToWord(this Range range, object content)
        {
            var bytes = content as byte[];
            if (bytes == null || bytes.Length == 0) return;
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, bytes);
                range.InsertFile(file);
            }
            finally { File.Delete(file); }
        }

        /// <summary>Chuyển nội dung RTF sang định dạng khác: "htm" (HTML), "txt" (văn bản); khác: giữ nguyên RTF.</summary>
        public static byte[] ToRtf(this byte[] content, string format)
        {
            if (content == null || content.Length == 0) return new byte[0];
            string rtf = Encoding.UTF8.GetString(content);
            switch (format.ToLower())
            {
                case "htm":
                case "html":
                    return Encoding.UTF8.GetBytes(RtfPipe.Rtf.ToHtml(rtf));
                case "txt":
                    using (var rtb = new RichTextBox())
                    {
                        try { rtb.Rtf = rtf; } catch (ArgumentException) { rtb.Text = rtf; }
                        return Encoding.UTF8.GetBytes(rtb.Text.Trim());
                    }
                default:
                    return content;
            }
        }
    }
}
