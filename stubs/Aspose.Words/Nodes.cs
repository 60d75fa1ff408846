// Replacement of Aspose.Words (a paid library that cannot be had): a document tree of sections, paragraphs, runs,
// tables and hyperlink fields, loaded from RTF and saved as RTF (.doc), WordML or HTML (through RtfPipe).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Aspose.Words.Fields;
using Aspose.Words.Lists;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    public enum NodeType { Any, Document, Section, Body, Paragraph, Run, Table, Row, Cell, FieldStart }
    public enum ImportFormatMode { UseDestinationStyles, KeepSourceFormatting, KeepDifferentStyles }

    public abstract class Node
    {
        internal DocumentBase doc;
        public DocumentBase Document => doc;
        public CompositeNode ParentNode { get; internal set; }
        public abstract NodeType NodeType { get; }
        public virtual string GetText() => "";
        public Range Range => new Range(this);
        public Node NextSibling => ParentNode == null ? null : ParentNode.kids.ElementAtOrDefault(ParentNode.kids.IndexOf(this) + 1);
        public void Remove() { ParentNode?.kids.Remove(this); ParentNode = null; }
        public Node Clone(bool isCloneChildren) => CloneTo(doc, isCloneChildren);
        internal virtual Node CloneTo(DocumentBase d, bool deep)
        {
            var n = (Node)MemberwiseClone();
            n.doc = d; n.ParentNode = null;
            return n;
        }
    }

    public class NodeCollection : IEnumerable<Node>
    {
        readonly List<Node> list;
        internal NodeCollection(IEnumerable<Node> n) { list = n.ToList(); }
        public int Count => list.Count;
        public Node this[int index] => list[index];
        public IEnumerator<Node> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public abstract class CompositeNode : Node
    {
        internal List<Node> kids = new List<Node>();
        /// <summary>
        /// The collection is a copy taken when it is asked for, so later changes to the children do
        /// not show in it, unlike Aspose.Words, whose NodeCollection is live.
        /// </summary>
        public NodeCollection ChildNodes => new NodeCollection(kids);
        public int Count => kids.Count;
        public Node FirstChild => kids.FirstOrDefault();
        public Node LastChild => kids.LastOrDefault();
        public override string GetText() => string.Concat(kids.Select(k => k.GetText()));
        IEnumerable<Node> All(bool deep) => kids.SelectMany(k => deep && k is CompositeNode c ? new[] { k }.Concat(c.All(true)) : new[] { k });
        /// <summary>
        /// Like ChildNodes, this is a copy taken at the call, not the live collection that
        /// Aspose.Words returns.
        /// </summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep) => new NodeCollection(All(isDeep).Where(n => nodeType == NodeType.Any || n.NodeType == nodeType));
        public Node AppendChild(Node newChild) => InsertAt(kids.Count, newChild);
        public Node InsertBefore(Node newChild, Node refChild) => InsertAt(refChild == null ? kids.Count : kids.IndexOf(refChild), newChild);
        public Node InsertAfter(Node newChild, Node refChild) => InsertAt(refChild == null ? 0 : kids.IndexOf(refChild) + 1, newChild);
        internal Node InsertAt(int i, Node n)
        {
            if (n.ParentNode == this && kids.IndexOf(n) < i) i--;
            n.Remove();
            kids.Insert(i, n);
            n.ParentNode = this;
            return n;
        }
        internal override Node CloneTo(DocumentBase d, bool deep)
        {
            var n = (CompositeNode)base.CloneTo(d, deep);
            n.kids = new List<Node>();
            if (deep) foreach (var k in kids) n.AppendChild(k.CloneTo(d, true));
            return n;
        }
        internal T First<T>() where T : Node => kids.OfType<T>().FirstOrDefault();
        internal T Last<T>() where T : Node => kids.OfType<T>().LastOrDefault();
    }

    public abstract class DocumentBase : CompositeNode
    {
        /// <summary>
        /// The import mode is ignored here, and the node is only cloned into this document, while
        /// Aspose.Words adapts styles and lists to the destination according to that mode.
        /// </summary>
        public Node ImportNode(Node srcNode, bool isImportChildren, ImportFormatMode importFormatMode) => srcNode.CloneTo(this, isImportChildren);
    }

    public class Section : CompositeNode
    {
        /// <summary>
        /// The new section already holds a Body, unlike Aspose.Words, where a new Section is empty
        /// until a Body is appended to it.
        /// </summary>
        public Section(DocumentBase doc) { this.doc = doc; AppendChild(new Body(doc)); }
        public override NodeType NodeType => NodeType.Section;
        public Body Body => First<Body>();
        public PageSetup PageSetup { get; } = new PageSetup();
    }
    public class PageSetup
    {
        public double PageWidth { get; set; } = 612;
        public double LeftMargin { get; set; } = 72;
        public double RightMargin { get; set; } = 72;
    }

    public class Body : CompositeNode
    {
        public Body(DocumentBase doc) { this.doc = doc; }
        public override NodeType NodeType => NodeType.Body;
        public Paragraph FirstParagraph => First<Paragraph>();
        public Paragraph LastParagraph => Last<Paragraph>();
        public Paragraph AppendParagraph(string text)
        {
            var p = new Paragraph(doc);
            if (!string.IsNullOrEmpty(text)) p.AppendChild(new Run(doc, text));
            return (Paragraph)AppendChild(p);
        }
    }

    public class Paragraph : CompositeNode
    {
        public Paragraph(DocumentBase doc) { this.doc = doc; }
        public override NodeType NodeType => NodeType.Paragraph;
        public override string GetText() => base.GetText() + "\r";
        public ParagraphFormat ParagraphFormat { get; private set; } = new ParagraphFormat();
        public ListFormat ListFormat { get; } = new ListFormat();
        /// <summary>
        /// The field type and updateField are ignored, so a hyperlink field is always appended,
        /// whereas Aspose.Words inserts a field of the requested type.
        /// </summary>
        public Field AppendField(FieldType type, bool updateField) => ((FieldStart)AppendChild(new FieldStart(doc, new FieldHyperlink()))).Field;
        internal override Node CloneTo(DocumentBase d, bool deep)
        {
            var p = (Paragraph)base.CloneTo(d, deep);
            p.ParagraphFormat = ParagraphFormat.Copy();
            return p;
        }
    }
    public enum ParagraphAlignment { Left, Center, Right, Justify }
    public class ParagraphFormat
    {
        public double SpaceAfter { get; set; }
        public double SpaceBefore { get; set; }
        public double LeftIndent { get; set; }
        public ParagraphAlignment Alignment { get; set; }
        public TabStopCollection TabStops { get; private set; } = new TabStopCollection();
        internal ParagraphFormat Copy() { var f = (ParagraphFormat)MemberwiseClone(); f.TabStops = new TabStopCollection(); foreach (var t in TabStops) f.TabStops.Add(t); return f; }
    }
    public enum TabAlignment { Left, Center, Right }
    public enum TabLeader { None, Dots }
    public class TabStop
    {
        public TabStop(double position, TabAlignment alignment, TabLeader leader) { Position = position; Alignment = alignment; Leader = leader; }
        public double Position { get; }
        public TabAlignment Alignment { get; }
        public TabLeader Leader { get; }
    }
    public class TabStopCollection : List<TabStop> { }

    public class Run : Node
    {
        internal TextFmt f = TextFmt.Default;
        public Run(DocumentBase doc) : this(doc, "") { }
        public Run(DocumentBase doc, string text) { this.doc = doc; Text = text; }
        public override NodeType NodeType => NodeType.Run;
        public string Text { get; set; }
        public override string GetText() => Text;
        public Font Font => new Font(this);
    }

    public enum Underline { None = 0, Single = 1, Double = 3 }
    public class Font
    {
        readonly Run r;
        internal Font(Run run) { r = run; }
        public bool Bold { get => r.f.B; set => r.f = r.f.With(x => x.B = value); }
        public bool Italic { get => r.f.I; set => r.f = r.f.With(x => x.I = value); }
        public Underline Underline { get => (Underline)r.f.U; set => r.f = r.f.With(x => x.U = (int)value); }
        public Color Color { get => r.f.C; set => r.f = r.f.With(x => x.C = value); }
        public double Size { get => r.f.Size; set => r.f = r.f.With(x => x.Size = (float)value); }
        public string Name { get => r.f.Name; set => r.f = r.f.With(x => x.Name = value); }
    }

    /// <summary>A field in a paragraph (only hyperlinks are made here); its result text follows its code.</summary>
    internal class FieldStart : Node
    {
        internal FieldStart(DocumentBase doc, Field f) { this.doc = doc; Field = f; }
        internal Field Field;
        public override NodeType NodeType => NodeType.FieldStart;
        public override string GetText() => "\u0013" + Field.Code + "\u0014" + Field.Result + "\u0015";
        internal override Node CloneTo(DocumentBase d, bool deep) { var n = (FieldStart)base.CloneTo(d, deep); n.Field = Field.Copy(); return n; }
    }

    public class DocumentBuilder
    {
        readonly DocumentBase doc;
        Node at;
        public DocumentBuilder(DocumentBase doc) { this.doc = doc; }
        public void MoveTo(Node node) { at = node; }
        /// <summary>
        /// isBookmark is ignored, and the field code always names an address, while Aspose.Words
        /// writes a link to a bookmark with the \l switch.
        /// </summary>
        public Field InsertHyperlink(string displayText, string urlOrBookmark, bool isBookmark)
        {
            var f = new FieldHyperlink { Address = urlOrBookmark, Result = displayText };
            var fs = new FieldStart(doc, f);
            if (at?.ParentNode != null) at.ParentNode.InsertBefore(fs, at);
            else (doc as Document)?.LastSection.Body.LastParagraph.AppendChild(fs);
            return f;
        }
    }

    public static class ConvertUtil
    {
        public static double PixelToPoint(double pixels) => pixels * 72 / 96;
        public static double MillimeterToPoint(double millimeters) => millimeters * 72 / 25.4;
    }
}
