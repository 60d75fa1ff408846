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
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Range.Text = string.Concat(Enumerable.Repeat(new string('\t', NumColumns - 1) + "\r", NumRows));
            var t = new Table(d, Range.Start, NumRows, NumColumns);
            d.tables.Add(t);
            return t;
        }
    }

    public class Table
    {
        readonly Range[,] cells;
        readonly Range all;
        internal Table(Document d, int start, int rows, int cols)
        {
            cells = new Range[rows, cols];
            for (int r = 0, p = start; r < rows; r++)
                for (int c = 0; c < cols; c++, p++) cells[r, c] = new Range(d, p, p);
            all = new Range(d, start, start + rows * cols);
            Rows = new RangeList<Row>(Enumerable.Range(0, rows).Select(i => new Row()));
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
        public float LeftPadding { get; set; }
        public float RightPadding { get; set; }
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
    }
    public class Row { public float Height { get; set; } }
    public class Column { public float Width { get; set; } }
    public class Columns : RangeList<Column> { internal Columns(IEnumerable<Column> c) : base(c) { } }
    public class Borders { public int Enable { get; set; } }
}
