using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace SelvaRa.WordApp
{
    public static class WordCommon
    {
        const string WhiteSpaces = "\0 \x0007\x000C\x000D\x000A\x0009\x000B\u00A0";

        /// <summary>Vị trí đầu vùng sau khi bỏ khoảng trắng bên trái; apply: xóa luôn khoảng trắng đó khỏi tài liệu.</summary>
        public static int LTrimRange(this Range r, bool apply = false)
        {
            string s = r.Text ?? "";
            int n = 0;
            while (n < s.Length && WhiteSpaces.IndexOf(s[n]) >= 0) n++;
            if (apply && n > 0) r.Clone(r.Start, r.Start + n).Text = "";
            return apply ? r.Start : r.Start + n;
        }

        /// <summary>Vị trí cuối vùng sau khi bỏ khoảng trắng bên phải; apply: xóa luôn khoảng trắng đó khỏi tài liệu.</summary>
        public static int RTrimRange(this Range r, bool apply = false)
        {
            string s = r.Text ?? "";
            int n = 0;
            while (n < s.Length && WhiteSpaces.IndexOf(s[s.Length - 1 - n]) >= 0) n++;
            if (apply && n > 0) r.Clone(r.End - n, r.End).Text = "";
            return r.End - (apply ? 0 : n);
        }

        /// <summary>Vùng mới từ start (≤0: đầu vùng r) đến end (≤0: cuối vùng r).</summary>
        public static Range Clone(this Range r, int start, int end = 0)
        {
            Range c = r.Document.Content;
            c.SetRange(start <= 0 ? r.Start : start, end <= 0 ? r.End : end);
            return c;
        }

        /// <summary>Chép vùng vào clipboard và trả về nội dung RTF (byte UTF-8) để lưu vào CSDL.</summary>
        public static object ToClipboard(this Range r)
        {
            r.Copy();
            return Encoding.UTF8.GetBytes(Clipboard.GetData(DataFormats.Rtf) as string ?? "");
        }
    }
}
