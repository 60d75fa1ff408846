// Replacement of Aspose.Words: tables, hyperlink fields, find/replace callbacks, save options and the list format.
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Aspose.Words;

namespace Aspose.Words.Tables
{
    public enum CellVerticalAlignment { Top, Center, Bottom }
    public enum CellMerge { None, First, Previous }
    public enum AutoFitBehavior { AutoFitToContents, AutoFitToWindow, FixedColumnWidths }
    public enum LineStyle { None, Single }
    public class PreferredWidth
    {
        public double Value { get; private set; }
        /// <summary>
        /// Only the number is kept, with no record that it is a percent, unlike Aspose.Words, whose
        /// PreferredWidth also carries its type.
        /// </summary>
        public static PreferredWidth FromPercent(double percent) => new PreferredWidth { Value = percent };
    }
    public class CellFormat
    {
        public CellVerticalAlignment VerticalAlignment { get; set; }
        public PreferredWidth PreferredWidth { get; set; }
        public double Width { get; set; }
        public CellMerge HorizontalMerge { get; set; }
    }
    public class Table : CompositeNode
    {
        public Table(DocumentBase doc) { this.doc = doc; }
        public override NodeType NodeType => NodeType.Table;
        public RowCollection Rows => new RowCollection(this);
        public double LeftIndent { get; set; }
        /// <summary>
        /// Does nothing here and stores no border, while Aspose.Words sets the table's borders to
        /// the given style, width and color.
        /// </summary>
        public void SetBorders(LineStyle lineStyle, double lineWidth, Color color) { }
        /// <summary>
        /// No width changes here, while Aspose.Words resizes the table by the given behavior.
        /// </summary>
        public void AutoFit(AutoFitBehavior behavior) { }
    }
    public class RowCollection
    {
        readonly CompositeNode t;
        internal RowCollection(CompositeNode table) { t = table; }
        public int Count => t.kids.Count;
        public Row this[int index] => (Row)t.kids[index];
        public void Add(Node node) => t.AppendChild(node);
        public void Clear() { foreach (var k in t.kids.ToList()) k.Remove(); }
    }
    public class Row : CompositeNode
    {
        public Row(DocumentBase doc) { this.doc = doc; }
        public override NodeType NodeType => NodeType.Row;
        public override string GetText() => base.GetText() + "\a";
        public CellCollection Cells => new CellCollection(this);
    }
    public class CellCollection
    {
        readonly CompositeNode r;
        internal CellCollection(CompositeNode row) { r = row; }
        public int Count => r.kids.Count;
        public Cell this[int index] => (Cell)r.kids[index];
        public void Add(Node node) => r.AppendChild(node);
    }
    public class Cell : CompositeNode
    {
        public Cell(DocumentBase doc) { this.doc = doc; }
        public override NodeType NodeType => NodeType.Cell;
        public override string GetText() => base.GetText() + "\a";
        public CellFormat CellFormat { get; } = new CellFormat();
        public Paragraph FirstParagraph => First<Paragraph>();
        /// <summary>
        /// Appends an empty paragraph when the cell has none, where Aspose.Words gives null.
        /// </summary>
        public Paragraph LastParagraph => Last<Paragraph>() ?? (Paragraph)AppendChild(new Paragraph(doc));
    }
}

namespace Aspose.Words.Fields
{
    public enum FieldType { FieldHyperlink = 88 }
    public class Field
    {
        internal string Result = "";
        internal virtual string Code => "";
        internal Field Copy() => (Field)MemberwiseClone();
    }
    public class FieldHyperlink : Field
    {
        public string Address { get; set; } = "";
        public bool IsLocked { get; set; }
        internal override string Code => "HYPERLINK \"" + Address + "\"";
    }
}

namespace Aspose.Words.Replacing
{
    public enum ReplaceAction { Replace, Skip, Stop }
    public interface IReplacingCallback { ReplaceAction Replacing(ReplacingArgs args); }
    public class ReplacingArgs
    {
        internal ReplacingArgs(Node node, int offset, Match match) { MatchNode = node; MatchOffset = offset; Match = match; }
        public Node MatchNode { get; }
        public int MatchOffset { get; }
        public Match Match { get; }
    }
    public class FindReplaceOptions
    {
        public bool MatchCase { get; set; }
        public IReplacingCallback ReplacingCallback { get; set; }
    }
}

namespace Aspose.Words.Saving
{
    public enum HtmlVersion { Xhtml, Html5 }
    public enum HtmlMetafileFormat { Png, Svg, EmfOrWmf }
    public abstract class SaveOptions
    {
        public abstract SaveFormat SaveFormat { get; }
        public bool MemoryOptimization { get; set; }
        public bool PrettyFormat { get; set; }
        public bool UpdateFields { get; set; }
    }
    /// <summary>Saves as .doc: written as RTF, which Word reads as a .doc.</summary>
    public class DocSaveOptions : SaveOptions { public override SaveFormat SaveFormat => SaveFormat.Doc; }
    public class HtmlSaveOptions : SaveOptions
    {
        public override SaveFormat SaveFormat => SaveFormat.Html;
        public bool ExportFontsAsBase64 { get; set; }
        public bool ExportImagesAsBase64 { get; set; }
        public HtmlVersion HtmlVersion { get; set; }
        public bool ExportTextBoxAsSvg { get; set; }
        public HtmlMetafileFormat MetafileFormat { get; set; }
    }
}

namespace Aspose.Words.Lists
{
    /// <summary>
    /// Numbering stays as it was, because this does nothing, while Aspose.Words removes the
    /// paragraph's list numbering.
    /// </summary>
    public class ListFormat { public void RemoveNumbers() { } }
}

namespace Aspose.Words.Drawing { public enum ShapeMarkupLanguage { Vml, Dml } }
namespace Aspose.Words.Layout { public enum LayoutEntityType { None, Page } }
namespace Aspose.Words.Reporting { public enum ReportBuildOptions { None } }
namespace Aspose.Words.Properties { public enum PropertyType { String } }
