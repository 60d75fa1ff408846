/*
 * Moves Word content through the Windows clipboard as UTF-8 byte arrays and makes working copies
 * of template documents. Reading copies a range to the clipboard and turns its Rich Text Format
 * text into bytes, while writing decodes bytes to text, puts it on the clipboard and pastes it
 * into a range. Documents are copied into a Temp folder under PublicVars.ExeDir, and trimming
 * helpers strip whitespace from the edges of a range.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Text;
using SelvaRa.Common;

namespace DocHelper
{
    class WordCommon
    {
        #region 类常量
        public const string WordFormat = "Rich Text Format";// Word中复制粘贴的格式
        public static string TempDir = "Temp";
        public static string DocDir = "Templates";
        public static string BlankFileName = "Blank.doc";
        #endregion

        #region 复制粘贴Word相关操作
        // 写入Word
        public static void WriteToWord(Range range)
        {
            range.Select();
            range.Paste();
            range.Select();
        }
        public static void WriteToWord(Range range,object content)
        {
            if (content == null || content.Equals(DBNull.Value))
            {
                return;
            }
            try
            {
                // The cast expects a byte array; any other type throws into the empty catch, so
                // nothing is pasted.
                byte[] bytesArray = (byte[])content;
                char[] charArray = Encoding.UTF8.GetChars(bytesArray);
                string strContent = new string(charArray); 
                Clipboard.SetData(WordFormat, strContent);
                WriteToWord(range);
            }
            catch { }
            return;
        }
        // 读取Word中的内容
        public static byte[] ReadFromWord()
        {
            string strContent = "";
            try
            {
                // With no Rich Text Format data on the clipboard, GetData returns null and
                // ToString throws, so an empty byte array is returned.
                strContent = Clipboard.GetData(WordFormat).ToString();
            }
            catch { }
            byte[] bytesArray = Encoding.UTF8.GetBytes(strContent);

            return bytesArray;
        }
        public static byte[] ReadFromWord(Range range)
        {
            int oldEnd = range.End;
            range.Select();
            try
            {
                range.Copy();
            }
            catch { }
            // Collapsing the range to its start and selecting it clears the selection; SetRange
            // then restores the extent saved in oldEnd.
            range.End = range.Start;
            range.Select();
            range.SetRange(range.Start, oldEnd);

            return ReadFromWord();
        }
        #endregion

        #region 操作Word文件
        // 默认是空白文件
        public static string GetNewDocument()
        {
            return GetNewDocument("");
        }
        public static string GetNewDocument(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) fileName = "Blank.doc";
            string docFileFullPath = PublicVars.ExeDir + "\\" + DocDir + "\\" + fileName;
            string tempFileFullPath = PublicVars.ExeDir + "\\" + TempDir + "\\" + System.IO.Path.GetFileName(fileName);
            // A name containing a backslash is used as the full source path, but the temp copy
            // keeps only the file name, so "C:\x\a.doc" goes to Temp\a.doc.
            if (fileName.IndexOf("\\") >= 0) docFileFullPath = fileName;
            try
            {
                if(!System.IO.Directory.Exists(PublicVars.ExeDir + "\\" + TempDir)) System.IO.Directory.CreateDirectory(PublicVars.ExeDir + "\\" + TempDir);
                System.IO.File.Copy(docFileFullPath, tempFileFullPath, true);
            }
            catch { }
            // The temp path is returned even when the copy failed.
            return tempFileFullPath;
        }
        #endregion

        #region 修剪操作
        public static void TrimRange(Range range)
        {
            TrimRange(range, "\r");
        }
        public static void TrimRange(Range range,string added)
        {
            if (range.Text.Trim() == "") return;
            int oldStart = range.Start;
            // Counts trailing characters that trim to empty, walking back from the last one.
            int length = range.Characters.Count;
            int trimLength = 0;
            try
            {
                while (range.Characters[length--].Text.Trim() == "") trimLength++;
            }
            catch { }

            range.Start = range.End - trimLength;

            // The trailing whitespace is replaced by added, or deleted when added is empty; "abc
            // \r\r" with "\r" becomes "abc\r".
            range.Text = string.IsNullOrEmpty(added) ? null : added;
            range.SetRange(oldStart, range.End);
        }
        public static void LTrimRange(Range range)
        {
            if (range == null || range.Text == null) return;
            while (range != null && range.Start < range.End && "\r\n\t ".IndexOf(range.Characters.First.Text[0]) >= 0)
            {
                // leftPart is the same object as range, so each pass shrinks range by one leading
                // CR, LF, tab or space.
                Range leftPart = range;
                leftPart.Start = leftPart.Start + 1;
            }
        }
        public static void RTrimRange(Range range)
        {
            if (range == null || range.Text == null) return;
            while (range != null && range.Start < range.End && "\r\n\t ".IndexOf(range.Characters.Last.Text[0]) >= 0)
            {
                // rightPart is the same object as range, so each pass drops one trailing
                // whitespace character from range.
                Range rightPart = range;
                rightPart.End = rightPart.End - 1;
            }
        }
        #endregion
    }
}
