// Replacement of Aspose.Words: the document, loading RTF (also WordML and plain text) and saving as RTF, WordML or HTML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Words.Fields;
using Aspose.Words.Saving;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    public enum LoadFormat { Auto, Doc, Docx, Rtf, WordML, Html, Text }
    public enum SaveFormat { Doc, Docx, Rtf, WordML, Html, Text }
    public class LoadOptions { public LoadFormat LoadFormat { get; set; } }

    public class SectionCollection : NodeCollection
    {
        internal SectionCollection(IEnumerable<Node> n) : base(n) { }
        public new Section this[int index] => (Section)base[index];
    }

    public class Document : DocumentBase
    {
        public Document() { doc = this; AppendChild(new Section(this)); FirstSection.Body.AppendChild(new Paragraph(this)); }
        public Document(Stream stream) : this(stream, null) { }
        public Document(string fileName) : this(File.OpenRead(fileName), null) { }
        /// <summary>
        /// The loadOptions argument is ignored, and the format is always detected from the bytes.
        /// Aspose.Words instead honours an explicit LoadFormat.
        /// </summary>
        public Document(Stream stream, LoadOptions loadOptions)
        {
            doc = this;
            byte[] b;
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); b = ms.ToArray(); }
            stream.Dispose();
            var s = Encoding.UTF8.GetString(b);
            FromItems(b.Length > 1 && b[0] == 'P' && b[1] == 'K' ? WordMl.ReadDocx(b) : RtfText.IsRtf(b) ? RtfText.Read(s) : s.Contains("wordDocument") ? WordMl.Read(s)
                : s.Replace("\r\n", "\r").Split('\r', '\n').SelectMany(l => new[] { new RtfItem(RtfKind.Text, l), new RtfItem(RtfKind.Par) }).ToList());
        }
        public override NodeType NodeType => NodeType.Document;
        public SectionCollection Sections => new SectionCollection(kids);
        public Section FirstSection => First<Section>();
        public Section LastSection => Last<Section>();
        public Range Range => new Range(this);

        public int JoinRunsWithSameFormatting()
        {
            int n = 0;
            foreach (Paragraph p in GetChildNodes(NodeType.Paragraph, true))
                for (int i = p.kids.Count - 1; i > 0; i--)
                    if (p.kids[i] is Run r && p.kids[i - 1] is Run q && r.f.Equals(q.f)) { q.Text += r.Text; r.Remove(); n++; }
            return n;
        }

        void FromItems(List<RtfItem> items)
        {
            var body = ((Section)AppendChild(new Section(this))).Body;
            CompositeNode into = body;
            Paragraph p = null;
            Table t = null;
            Row row = null;
            Paragraph Para() => p ?? (p = (Paragraph)into.AppendChild(new Paragraph(this)));
            var fields = new Stack<FieldStart>();
            foreach (var it in items)
            {
                if (t != null && row == null && it.Kind != RtfKind.RowStart) { t = null; into = body; p = null; }
                switch (it.Kind)
                {
                    case RtfKind.Text:
                        if (fields.Count > 0) fields.Peek().Field.Result += it.Text;
                        else Para().AppendChild(new Run(this, it.Text) { f = it.F });
                        break;
                    case RtfKind.Par: Para(); p = null; break;
                    case RtfKind.RowStart:
                        if (t == null) { p = null; t = (Table)body.AppendChild(new Table(this)); }
                        row = (Row)t.AppendChild(new Row(this));
                        into = row.AppendChild(new Cell(this)) as Cell; p = null;
                        break;
                    case RtfKind.Cell:
                        if (row == null) break;
                        Para(); p = null;
                        into = row.AppendChild(new Cell(this)) as Cell;
                        break;
                    case RtfKind.Row:
                        if (row == null) break;
                        if (into is Cell c && c.Count == 0) c.Remove();
                        row = null; into = body; p = null;
                        break;
                    case RtfKind.FieldStart:
                        var fs = new FieldStart(this, new FieldHyperlink { Address = WordMl.Address(it.Text) });
                        Para().AppendChild(fs); fields.Push(fs);
                        break;
                    case RtfKind.FieldEnd: if (fields.Count > 0) fields.Pop(); break;
                }
            }
            if (body.Count == 0) body.AppendChild(new Paragraph(this));
        }

        internal static void Items(Node n, List<RtfItem> items, bool lastInCell = false)
        {
            switch (n)
            {
                case Run r: items.Add(new RtfItem(RtfKind.Text, r.Text, r.f)); break;
                case FieldStart f:
                    items.Add(new RtfItem(RtfKind.FieldStart, f.Field.Code));
                    if (!string.IsNullOrEmpty(f.Field.Result)) items.Add(new RtfItem(RtfKind.Text, f.Field.Result));
                    items.Add(new RtfItem(RtfKind.FieldEnd));
                    break;
                case Paragraph p:
                    foreach (var k in p.kids) Items(k, items);
                    items.Add(new RtfItem(lastInCell ? RtfKind.Cell : RtfKind.Par));
                    break;
                case Row row:
                    items.Add(new RtfItem(RtfKind.RowStart));
                    foreach (var c in row.kids.OfType<Cell>())
                    {
                        var ps = c.kids.ToList();
                        if (ps.Count == 0 || !(ps.Last() is Paragraph)) ps.Add(new Paragraph(n.doc));
                        for (int i = 0; i < ps.Count; i++) Items(ps[i], items, i == ps.Count - 1);
                    }
                    items.Add(new RtfItem(RtfKind.Row));
                    break;
                case CompositeNode c: foreach (var k in c.kids) Items(k, items); break;
            }
        }

        internal string Rtf() { var items = new List<RtfItem>(); Items(this, items); return RtfText.Write(items); }

        public void Save(Stream stream, SaveFormat saveFormat)
        {
            var items = new List<RtfItem>();
            Items(this, items);
            // Doc and Docx fall through to RTF here, and every format is written as UTF-8 text.
            // Aspose.Words writes binary DOC and zipped DOCX for those formats.
            var text = saveFormat == SaveFormat.WordML ? WordMl.Write(items) : saveFormat == SaveFormat.Html ? RtfText.ToHtml(RtfText.Write(items))
                : saveFormat == SaveFormat.Text ? GetText() : RtfText.Write(items);
            var b = Encoding.UTF8.GetBytes(text);
            stream.Write(b, 0, b.Length);
        }
        public void Save(Stream stream, SaveOptions saveOptions) => Save(stream, saveOptions.SaveFormat);
        public void Save(string fileName)
        {
            var ext = Path.GetExtension(fileName).ToLowerInvariant();
            // Any extension other than .htm*, .xml or .txt, including .doc and .docx, is saved as
            // RTF. Aspose.Words chooses DOC or DOCX from those extensions.
            using (var f = File.Create(fileName))
                Save(f, ext.StartsWith(".htm") ? SaveFormat.Html : ext == ".xml" ? SaveFormat.WordML : ext == ".txt" ? SaveFormat.Text : SaveFormat.Rtf);
        }
    }

    public class Range
    {
        readonly Node node;
        internal Range(Node n) { node = n; }
        public string Text => node.GetText();

        /// <summary>
        /// Only MatchCase and ReplacingCallback are read from FindReplaceOptions in this stub.
        /// Aspose.Words also applies its other options, such as whole-word matching.
        /// </summary>
        public int Replace(string pattern, string replacement, Replacing.FindReplaceOptions options)
            => Replace(new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(pattern),
                options != null && options.MatchCase ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase), replacement, options);

        public int Replace(System.Text.RegularExpressions.Regex pattern, string replacement, Replacing.FindReplaceOptions options)
        {
            int count = 0;
            var paras = node is Paragraph pp ? new List<Paragraph> { pp } : node is CompositeNode c ? c.GetChildNodes(NodeType.Paragraph, true).Cast<Paragraph>().ToList() : new List<Paragraph>();
            foreach (var p in paras)
                for (int from = 0; ;)
                {
                    var runs = p.kids.OfType<Run>().ToList();
                    var text = string.Concat(runs.Select(r => r.Text));
                    var m = from <= text.Length ? pattern.Match(text, from) : System.Text.RegularExpressions.Match.Empty;
                    if (!m.Success || m.Length == 0) break;
                    int at = 0, i = 0;
                    while (i < runs.Count - 1 && at + runs[i].Text.Length <= m.Index) at += runs[i++].Text.Length;
                    var action = options?.ReplacingCallback?.Replacing(new Replacing.ReplacingArgs(runs[i], m.Index - at, m)) ?? Replacing.ReplaceAction.Replace;
                    if (action == Replacing.ReplaceAction.Stop) return count;
                    if (action == Replacing.ReplaceAction.Skip)
                    {
                        var now = string.Concat(p.kids.OfType<Run>().Select(r => r.Text));
                        from = now.Length >= m.Index + m.Length && now.Substring(m.Index, m.Length) == m.Value ? m.Index + m.Length : m.Index;
                        if (from == m.Index && now == text) from++;
                        continue;
                    }
                    int off = m.Index - at, inRun = Math.Min(m.Length, runs[i].Text.Length - off), left = m.Length - inRun;
                    var repl = m.Result(replacement);
                    runs[i].Text = runs[i].Text.Substring(0, off) + repl + runs[i].Text.Substring(off + inRun);
                    for (int k = i + 1; k < runs.Count && left > 0; k++)
                    {
                        int cut = Math.Min(left, runs[k].Text.Length);
                        runs[k].Text = runs[k].Text.Substring(cut);
                        left -= cut;
                    }
                    count++;
                    from = m.Index + repl.Length;
                }
            return count;
        }
    }
}
