// Stand-in for Word tables: a table is written into the document as rows of text (cells split by tabs), see Document.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Tables : IEnumerable
    {
        readonly Document d;
        readonly List<Table> list;
        internal Tables(Document doc, List<Table> l) { d = doc; list = l; }
        public int Count => list.Count;
        public Table this[int Index] => list[Index - 1];
        public IEnumerator GetEnumerator() => list.GetEnumerator();
        public Table Add(Range Range, int NumRows, int NumColumns)
        {
            object a = null, b = null;
            return Add(Range, NumRows, NumColumns, ref a, ref b);
        }
        /// <summary>
        /// DefaultTableBehavior and AutoFitBehavior are ignored, and the table is only
        /// tab-separated text in this stub, while Word builds a real table with cells at the range.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Range.Text = string.Concat(Enumerable.Repeat(new string('\t', NumColumns - 1) + "\r", NumRows));
            var t = new Table(d, Range.Start, Range.Start + NumRows * NumColumns);
            d.tables.Add(t);
            return t;
        }
    }

    public class Table
    {
        readonly Range[,] cells;
        readonly Range all;
        /// <summary>The rows of text [start, end): each ends with a paragraph mark, its cells split by tabs.</summary>
        internal Table(Document d, int start, int end)
        {
            var rows = d.T.ToString(start, end - start - 1).Split('\r').Select(r => r.Split('\t')).ToList();
            int cols = rows.Max(r => r.Length);
            cells = new Range[rows.Count, cols];
            for (int r = 0, p = start; r < rows.Count; r++)
                for (int c = 0; c < cols; c++)
                    if (c < rows[r].Length) { cells[r, c] = new Range(d, p, p + rows[r][c].Length); p += rows[r][c].Length + 1; }
                    else cells[r, c] = new Range(d, p - 1, p - 1);
            all = new Range(d, start, end);
            Rows = new RangeList<Row>(Enumerable.Range(0, rows.Count).Select(i => new Row()));
            Columns = new Columns(Enumerable.Range(0, cols).Select(i => new Column()));
        }
        public Range Range => all;
        public Cell Cell(int Row, int Column) => new Cell(cells[Row - 1, Column - 1]);
        public RangeList<Row> Rows { get; }
        public Columns Columns { get; }
        public Borders Borders { get; } = new Borders();
        public Application Application => all.Application;
        public void Select() => all.Select();
    }
    public class Cell
    {
        internal Cell(Range r) { Range = r; }
        public Range Range { get; }
        /// <summary>
        /// Padding, vertical alignment, row heights, column widths and borders are only stored
        /// here, unlike Word, where they change the table's layout.
        /// </summary>
        public float LeftPadding { get; set; }
        public float RightPadding { get; set; }
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
    }
    public class Row { public float Height { get; set; } }
    public class Column { public float Width { get; set; } }
    public class Columns : RangeList<Column> { internal Columns(IEnumerable<Column> c) : base(c) { } }
    public class Borders { public int Enable { get; set; } }
}
