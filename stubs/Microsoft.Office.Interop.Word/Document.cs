// Stand-in for the Microsoft Word host (Microsoft.Office.Interop.Word): a document is text with character formatting,
// read and written as RTF whatever the file's extension (saved in a web format, as HTML); tables are rows of text, no layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        internal readonly StringBuilder T = new StringBuilder();
        internal readonly List<TextFmt> F = new List<TextFmt>();
        readonly List<WeakReference<Range>> live = new List<WeakReference<Range>>();
        internal readonly List<Field> fields = new List<Field>();
        internal readonly List<Table> tables = new List<Table>();
        internal event Action Changed;
        internal Window window;
        Section section;
        string path;
        bool web; // saved as a web page (SaveAs with wdFormatHTML or wdFormatWebArchive): HTML made from the RTF

        public Document(Application app = null)
        {
            Application = app ?? new Application();
        }
        public Application Application { get; }
        /// <summary>
        /// A document not yet saved gives an empty string, where Word gives a name such as its
        /// caption.
        /// </summary>
        public string FullName => path ?? "";
        public Range Content => new Range(this, 0, T.Length);
        public Range Range(ref object start, ref object end) => new Range(this, start is int s ? s : 0, end is int e ? e : T.Length);
        public Paragraphs Paragraphs => Content.Paragraphs;
        public Tables Tables => new Tables(this, tables);
        public Fields Fields => new Fields(fields.Where(f => f.Result.D == this));
        /// <summary>
        /// There is always exactly one section, made on first use, whereas a Word document can have
        /// several.
        /// </summary>
        public Sections Sections => new Sections { section ?? (section = new Section(this)) };
        public Shapes Shapes { get; } = new Shapes();
        public PageSetup PageSetup { get; } = new PageSetup();
        public Window ActiveWindow => window ?? (window = new Window(this));

        internal void Track(Range r) { lock (live) live.Add(new WeakReference<Range>(r)); }

        internal TextFmt FmtAt(int p) => F.Count == 0 ? TextFmt.Default : F[Math.Max(0, Math.Min(p, F.Count - 1))];

        internal void Replace(int s, int e, string text, TextFmt f) => Insert(s, e, text.Select(c => new RtfItem(RtfKind.Text, c.ToString(), f)).ToList());

        internal int Insert(int s, int e, List<RtfItem> items)
        {
            var sb = new StringBuilder();
            var fs = new List<TextFmt>();
            var newFields = new List<(int, string)>();
            var open = new Stack<(int, string)>();
            var rows = new List<(int, int)>();
            bool row = false;
            foreach (var it in items)
                switch (it.Kind)
                {
                    case RtfKind.Text: sb.Append(it.Text.Replace("\n", "")); fs.AddRange(Enumerable.Repeat(it.F, it.Text.Replace("\n", "").Length)); break;
                    case RtfKind.RowStart: row = true; rows.Add((sb.Length, 0)); break;
                    case RtfKind.Par: sb.Append(row ? '\v' : '\r'); fs.Add(fs.LastOrDefault() ?? FmtAt(s)); break;
                    case RtfKind.Cell: sb.Append('\t'); fs.Add(fs.LastOrDefault() ?? FmtAt(s)); break;
                    case RtfKind.Row: row = false; if (sb.Length > 0 && sb[sb.Length - 1] == '\t') sb[sb.Length - 1] = '\r'; else { sb.Append('\r'); fs.Add(FmtAt(s)); }
                        if (rows.Count > 0) rows[rows.Count - 1] = (rows[rows.Count - 1].Item1, sb.Length); break;
                    case RtfKind.FieldStart: open.Push((sb.Length, it.Text)); break;
                    case RtfKind.FieldEnd: if (open.Count > 0) { var o = open.Pop(); newFields.Add((o.Item1, o.Item2)); newFields.Add((sb.Length, null)); } break;
                }
            int delta = sb.Length - (e - s);
            T.Remove(s, e - s).Insert(s, sb.ToString());
            F.RemoveRange(s, e - s);
            F.InsertRange(s, fs);
            lock (live)
            {
                live.RemoveAll(w => !w.TryGetTarget(out _));
                foreach (var w in live)
                    if (w.TryGetTarget(out var r)) { r.s = Move(r.s, s, e, sb.Length); r.e = Move(r.e, s, e, sb.Length); }
            }
            for (int i = 0; i < newFields.Count; i += 2)
                fields.Add(new Field(newFields[i].Item2, new Range(this, s + newFields[i].Item1, s + newFields[i + 1].Item1)));
            fields.Sort((a, b) => a.Result.Start.CompareTo(b.Result.Start));
            tables.RemoveAll(t => t.Range.Start == t.Range.End);
            for (int i = 0, j; i < rows.Count; i = j + 1) // rows read one after another make a table
            {
                for (j = i; j + 1 < rows.Count && rows[j + 1].Item1 == rows[j].Item2; j++) ;
                if (rows[j].Item2 > rows[i].Item1) tables.Add(new Table(this, s + rows[i].Item1, s + rows[j].Item2));
            }
            Changed?.Invoke();
            return sb.Length;
        }

        static int Move(int p, int s, int e, int len) => p <= s ? p : p >= e ? p + len - (e - s) : Math.Min(p, s + len);

        internal List<RtfItem> Items(int s, int e)
        {
            var items = new List<RtfItem>();
            var starts = fields.Where(f => f.Result.Start >= s && f.Result.End <= e).ToList();
            for (int i = s; i < e;)
            {
                foreach (var f in starts.Where(f => f.Result.Start == i))
                {
                    items.Add(new RtfItem(RtfKind.FieldStart, f.Code));
                    if (f.Result.End == i) items.Add(new RtfItem(RtfKind.FieldEnd)); // a field with no result text
                }
                if (T[i] == '\r') { items.Add(new RtfItem(RtfKind.Par)); i++; }
                else
                {
                    int j = i + 1;
                    while (j < e && T[j] != '\r' && F[j].Equals(F[i]) && !starts.Any(f => f.Result.Start == j || f.Result.End == j)) j++;
                    items.Add(new RtfItem(RtfKind.Text, T.ToString(i, j - i), F[i]));
                    i = j;
                }
                foreach (var f in starts.Where(f => f.Result.End == i && f.Result.Start < i)) items.Add(new RtfItem(RtfKind.FieldEnd));
            }
            return items;
        }

        internal static List<RtfItem> Parse(byte[] b)
        {
            if (RtfText.IsRtf(b)) return RtfText.Read(Encoding.UTF8.GetString(b));
            if (b.Length > 1 && b[0] == 'P' && b[1] == 'K') return WordMl.ReadDocx(b);
            if (b.Contains((byte)0)) throw new IOException("Không đọc được tệp (không phải RTF)");
            return new List<RtfItem> { new RtfItem(RtfKind.Text, Encoding.UTF8.GetString(b).Replace("\r\n", "\r").Replace('\n', '\r')) };
        }

        internal Document Load(string file)
        {
            path = Path.GetFullPath(file);
            var b = File.ReadAllBytes(file);
            var st = new Dictionary<string, List<RtfItem>>();
            Insert(0, T.Length, RtfText.IsRtf(b) ? RtfText.Read(Encoding.UTF8.GetString(b), st) : Parse(b));
            foreach (var x in st) (x.Key == "header" ? Sections[0].Headers : Sections[0].Footers)[0].story.Insert(0, 0, x.Value);
            return this;
        }

        public void Save()
        {
            // A document that has never been saved returns without writing anything, whereas Word
            // asks for a file name.
            if (path == null) return;
            var st = new Dictionary<string, List<RtfItem>>();
            if (section != null)
                foreach (var h in new[] { ("header", section.Headers[0].story), ("footer", section.Footers[0].story) }) st[h.Item1] = h.Item2.Items(0, h.Item2.T.Length);
            var rtf = RtfText.Write(Items(0, T.Length), st);
            File.WriteAllText(path, web ? RtfText.ToHtml(rtf) : rtf);
        }
        /// <summary>
        /// Only FileName and FileFormat are used. Password, encoding, line ending and the other
        /// arguments have no effect.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks,
            ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks) => SaveAs2(FileName.ToString(), FileFormat);
        public void SaveAs2(object FileName, object FileFormat = null) { path = Path.GetFullPath(FileName.ToString()); web = FileFormat is WdSaveFormat f && (f == WdSaveFormat.wdFormatHTML || f == WdSaveFormat.wdFormatWebArchive); Save(); }
        /// <summary>
        /// SaveChanges is ignored: nothing is saved, and the document is only removed from the list
        /// while its window stays as it is. Word saves or discards as that argument asks and closes
        /// the window.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => Application.Documents.Remove(this);
    }

    public class Field
    {
        internal Field(string code, Range result) { Code = code; Result = result; }
        internal string Code;
        public Range Result { get; }
    }

    public class Fields : IEnumerable
    {
        readonly List<Field> list;
        internal Fields(IEnumerable<Field> f) { list = f.ToList(); }
        public int Count => list.Count;
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class Section
    {
        /// <summary>
        /// Each collection holds one entry, at index 0, while Word indexes headers and footers from
        /// 1 by their kind.
        /// </summary>
        internal Section(Document d) { Headers = new HeadersFooters { new HeaderFooter() }; Footers = new HeadersFooters { new HeaderFooter() }; }
        public HeadersFooters Headers { get; }
        public HeadersFooters Footers { get; }
    }
    public class Sections : List<Section> { }
    public class HeadersFooters : List<HeaderFooter> { }
    public class HeaderFooter
    {
        internal readonly Document story = new Document();
        public Range Range => story.Content;
    }
    public class Shapes : List<Shape> { }
    public class Shape { public TextFrame TextFrame { get; } = new TextFrame(); }
    public class TextFrame
    {
        readonly Document story = new Document();
        public int HasText => story.T.Length > 0 ? -1 : 0;
        public Range TextRange => story.Content;
    }
    public class PageSetup
    {
        public float PageWidth { get; set; } = 595.3f;
        public float LeftMargin { get; set; } = 72;
        public float RightMargin { get; set; } = 72;
    }
}
