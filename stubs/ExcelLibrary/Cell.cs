// Stands for ExcelLibrary's Cell (see Workbook.cs).
namespace ExcelLibrary.SpreadSheet
{
    public class Cell
    {
        public object Value;
        public string FormatString;

        public Cell(object value) { Value = value; }
    }
}
