// Stands for ExcelLibrary's CellCollection (see Workbook.cs): the cells of a sheet by row and column, from 0.
using System.Collections.Generic;
using System.Linq;

namespace ExcelLibrary.SpreadSheet
{
    public class CellCollection
    {
        internal readonly SortedDictionary<long, Cell> All = new SortedDictionary<long, Cell>();

        public Cell this[int row, int col]
        {
            // An absent cell gives null in this stub; ExcelLibrary returns an empty cell.
            get { Cell c; return All.TryGetValue(((long)row << 16) | (uint)col, out c) ? c : null; }
            set { All[((long)row << 16) | (uint)col] = value; }
        }

        public int FirstRowIndex { get { return All.Count == 0 ? 0 : (int)(All.Keys.First() >> 16); } }
        public int LastRowIndex { get { return All.Count == 0 ? -1 : (int)(All.Keys.Last() >> 16); } }
        public int FirstColIndex { get { return All.Count == 0 ? 0 : All.Keys.Min(k => (int)(k & 0xFFFF)); } }
        public int LastColIndex { get { return All.Count == 0 ? -1 : All.Keys.Max(k => (int)(k & 0xFFFF)); } }
    }
}
