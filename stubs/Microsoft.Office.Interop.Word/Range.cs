// Stand-in for Word's Range, Selection, Find, Font and the collections over a range (see Document.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal Document D;
        internal int s, e;
        internal Range(Document d, int start, int end) { D = d; s = start; e = end; d.Track(this); }
        int Clamp(int p) => Math.Max(0, Math.Min(p, D.T.Length));
        public int Start { get => s; set { s = Clamp(value); if (e < s) e = s; } }
        public int End { get => e; set { e = Clamp(value); if (s > e) s = e; } }
        public void SetRange(int Start, int End) { s = Clamp(Start); e = Math.Max(s, Clamp(End)); }
        public Document Document => D;
        public Application Application => D.Application;
        public string Text
        {
            get => D.T.ToString(s, e - s);
            set { int n = D.Insert(s, e, Items(value ?? "")); e = s + n; }
        }
        internal TextFmt fmt; // a font set on an empty range: the text written into it takes it
        internal TextFmt FmtHere => fmt ?? D.FmtAt(s > 0 && s == D.T.Length ? s - 1 : s);
        List<RtfItem> Items(string text) => text.Replace("\r\n", "\r").Replace('\n', '\r').Split('\r').SelectMany((t, i) => i == 0
            ? new[] { new RtfItem(RtfKind.Text, t, FmtHere) }
            : new[] { new RtfItem(RtfKind.Par), new RtfItem(RtfKind.Text, t, fmt ?? D.FmtAt(s)) }).ToList();
        /// <summary>
        /// Assigning a Font does nothing in this stub, while Word applies the given font to the
        /// range; formatting changes take effect here only through the members of the Font that the
        /// getter returns.
        /// </summary>
        public Font Font { get => new Font(this); set { } }
        Find find;
        public Find Find => find ?? (find = new Find(this));
        public void Select() => Application.Selection.Set(this);
        public void Collapse(ref object Direction) { if (Convert.ToInt32(Direction) == (int)WdCollapseDirection.wdCollapseEnd) s = e; else e = s; }
        public void InsertBefore(string Text) { int e0 = e, n = D.Insert(s, s, Items(Text)); e = e0 + n; }
        public void InsertAfter(string Text) { int n = D.Insert(e, e, Items(Text)); e += n; }
        public void InsertParagraphAfter() => InsertAfter("\r");
        public void InsertBreak(ref object Type) { e = s + D.Insert(s, e, Items(Convert.ToInt32(Type) == (int)WdBreakType.wdPageBreak ? "\f" : "\r")); }
        /// <summary>
        /// The Transform argument is ignored in this stub, while Word applies it to the XML before
        /// inserting it.
        /// </summary>
        public void InsertXML(string XML, object Transform = null) => e = s + D.Insert(s, e, WordMl.Read(XML));
        internal void InsertRtf(byte[] rtf) => e = s + D.Insert(s, e, Document.Parse(rtf));
        public void InsertFile(string FileName) => InsertRtf(System.IO.File.ReadAllBytes(FileName));
        internal string Rtf => RtfText.Write(D.Items(s, e));
        public void Copy()
        {
            var o = new DataObject();
            o.SetData(DataFormats.Rtf, Rtf);
            o.SetData(DataFormats.UnicodeText, Text);
            Clipboard.SetDataObject(o, true);
        }
        /// <summary>
        /// This stub takes only RTF or plain text from the clipboard, while Word's Paste can insert
        /// other formats the clipboard holds, such as pictures.
        /// </summary>
        public void Paste()
        {
            var rtf = Clipboard.GetData(DataFormats.Rtf) as string;
            if (rtf != null) InsertRtf(System.Text.Encoding.UTF8.GetBytes(rtf)); else Text = Clipboard.GetText();
        }
        public object get_Information(WdInformation Type)
        {
            switch (Type)
            {
                case WdInformation.wdWithInTable: return D.tables.Any(t => s >= t.Range.Start && s < t.Range.End);
                case WdInformation.wdHorizontalPositionRelativeToPage: return D.PageSetup.LeftMargin + Window.Measure(this, LineStart(s), s).Width * 72f / 96;
                // Any other information type gives 0 in this stub, while Word returns the value
                // that type asks for.
                default: return 0;
            }
        }
        internal int LineStart(int p) { while (p > 0 && D.T[p - 1] != '\r' && D.T[p - 1] != '\v') p--; return p; }
        IEnumerable<Range> Split(string pattern) => Regex.Matches(D.T.ToString(s, e - s), pattern).Cast<Match>().Select(m => new Range(D, s + m.Index, s + m.Index + m.Length));
        public Characters Characters => new Characters(Split("(?s)."));
        public Words Words => new Words(Split(@"[^\s]+[ \t]*|\r|[ \t]+"));
        public Paragraphs Paragraphs
        {
            get
            {
                int a = s; while (a > 0 && D.T[a - 1] != '\r') a--;
                int b = e; while (b < D.T.Length && (b == a || D.T[b - 1] != '\r')) b++;
                var list = new Range(D, a, b).Split(@"[^\r]*\r|[^\r]+$").ToList();
                if (list.Count == 0 || D.T.Length == b && b > 0 && D.T[b - 1] == '\r') list.Add(new Range(D, b, b));
                return new Paragraphs(D, list.Select(r => new Paragraph(r)));
            }
        }
        public Tables Tables => new Tables(D, D.tables.Where(t => t.Range.Start >= s && t.Range.Start < Math.Max(e, s + 1)).ToList());
        /// <summary>
        /// Shading and ParagraphFormat only store what is set on them here and change nothing in
        /// the document, unlike Word, where they format the text and paragraphs of the range.
        /// </summary>
        public Shading Shading { get; } = new Shading();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
    }

    public class Selection : Range
    {
        internal Selection(Document d) : base(d, 0, 0) { }
        internal int scopeEnd;
        internal bool fresh;
        internal void Set(Range r) { D = r.D; s = r.Start; e = r.End; scopeEnd = r.Start == r.End ? r.D.T.Length : r.End; fresh = true; }
    }

    public class Find
    {
        readonly Range owner;
        internal Find(Range r) { owner = r; }
        public bool Found { get; private set; }
        static string Code(object o) => (o as string ?? o?.ToString() ?? "").Replace("^m", "\f").Replace("^p", "\r").Replace("^t", "\t").Replace("^l", "\v");
        static bool On(object o) => o is bool b && b;
        public bool ExecuteOld(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike,
            ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace)
        {
            object m = false;
            return Execute(ref FindText, ref MatchCase, ref MatchWholeWord, ref MatchWildcards, ref MatchSoundsLike, ref MatchAllWordForms, ref Forward,
                ref Wrap, ref Format, ref ReplaceWith, ref Replace, ref m, ref m, ref m, ref m);
        }
        /// <summary>
        /// MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward, Wrap,
        /// Format and the last four flags are ignored in this stub, which searches only forward for
        /// the plain text and never wraps, while Word honours each of them.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards, ref object MatchSoundsLike,
            ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith, ref object Replace,
            ref object MatchKashida, ref object MatchDiacritics, ref object MatchAlefHamza, ref object MatchControl)
        {
            string what = Code(FindText), with = ReplaceWith == null || ReplaceWith is System.Reflection.Missing ? null : Code(ReplaceWith);
            var cmp = On(MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var doc = owner.D;
            var sel = owner as Selection;
            int from = sel == null ? owner.Start : sel.fresh ? sel.Start : sel.End;
            int to = sel == null ? (owner.Start == owner.End ? doc.T.Length : owner.End) : Math.Min(sel.scopeEnd, doc.T.Length);
            int mode = Replace == null || Replace is System.Reflection.Missing ? 0 : Convert.ToInt32(Replace);
            Found = false;
            if (what.Length == 0) return false;
            if (with != null && mode == (int)WdReplace.wdReplaceAll)
            {
                for (int p = from; p + what.Length <= to && (p = doc.T.ToString(0, to).IndexOf(what, p, cmp)) >= 0; p += with.Length)
                {
                    doc.Replace(p, p + what.Length, with, doc.FmtAt(p));
                    to += with.Length - what.Length;
                    Found = true;
                }
                if (sel == null) owner.End = Math.Max(owner.Start, to); else sel.scopeEnd = to;
                return Found;
            }
            int at = from + what.Length <= to ? doc.T.ToString(0, to).IndexOf(what, from, cmp) : -1;
            if (at < 0) return false;
            Found = true;
            owner.SetRange(at, at + what.Length);
            if (sel != null) sel.fresh = false;
            if (with != null && mode == (int)WdReplace.wdReplaceOne) { owner.Text = with; if (sel != null) sel.scopeEnd += with.Length - what.Length; }
            return true;
        }
    }

    public class Font
    {
        readonly Range r;
        internal Font(Range range) { r = range; }
        const int Undefined = 9999999;
        T Get<T>(Func<TextFmt, T> f, T undefined)
        {
            var d = r.D;
            if (r.End <= r.Start) return f(r.FmtHere);
            var v = d.F.Skip(r.Start).Take(r.End - r.Start).Select(f).Distinct().ToList();
            return v.Count == 1 ? v[0] : undefined;
        }
        void Set(Action<TextFmt> a)
        {
            r.fmt = r.End <= r.Start ? r.FmtHere.With(a) : null;
            for (int i = r.Start; i < r.End; i++) r.D.F[i] = r.D.F[i].With(a);
            r.D.Insert(r.Start, r.Start, new List<RtfItem>());
        }
        public int Bold { get => Get(f => f.B ? -1 : 0, Undefined); set => Set(f => f.B = value != 0); }
        public int Italic { get => Get(f => f.I ? -1 : 0, Undefined); set => Set(f => f.I = value != 0); }
        public WdUnderline Underline { get => Get(f => (WdUnderline)f.U, (WdUnderline)Undefined); set => Set(f => f.U = (int)value); }
        public WdColor Color
        {
            get => Get(f => f.C.IsEmpty ? WdColor.wdColorAutomatic : (WdColor)(f.C.R | f.C.G << 8 | f.C.B << 16), (WdColor)Undefined);
            set => Set(f => f.C = value == WdColor.wdColorAutomatic ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb((int)value & 255, (int)value >> 8 & 255, (int)value >> 16 & 255));
        }
        public float Size { get => Get(f => f.Size, Undefined); set => Set(f => f.Size = value); }
        public string Name { get => Get(f => f.Name, ""); set => Set(f => f.Name = value); }
    }

    public class RangeList<T> : IEnumerable
    {
        internal readonly List<T> list;
        internal RangeList(IEnumerable<T> items) { list = items.ToList(); }
        public int Count => list.Count;
        public T First => list.FirstOrDefault();
        public T Last => list.LastOrDefault();
        public T this[int Index] => list[Index - 1];
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }
    public class Characters : RangeList<Range> { internal Characters(IEnumerable<Range> r) : base(r) { } }
    public class Words : RangeList<Range> { internal Words(IEnumerable<Range> r) : base(r) { } }

    public class Paragraph
    {
        internal Paragraph(Range r) { Range = r; }
        public Range Range { get; }
        public ParagraphFormat Format { get; } = new ParagraphFormat();
    }
    public class Paragraphs : RangeList<Paragraph>
    {
        readonly Document d;
        internal Paragraphs(Document doc, IEnumerable<Paragraph> p) : base(p) { d = doc; }
        public Paragraph Add() { d.Content.InsertAfter("\r"); return d.Paragraphs.Last; }
        /// <summary>
        /// These paragraph settings are only stored here and never reach the text, while in Word
        /// they format every paragraph in the collection.
        /// </summary>
        public float SpaceBefore { get; set; }
        public float SpaceAfter { get; set; }
        public WdParagraphAlignment Alignment { get; set; }
        public float FirstLineIndent { get; set; }
        public ParagraphFormat Format { get; set; } = new ParagraphFormat();
    }
    public class ParagraphFormat { public WdParagraphAlignment Alignment { get; set; } }
    public class Shading { public WdColor BackgroundPatternColor { get; set; } }
}
