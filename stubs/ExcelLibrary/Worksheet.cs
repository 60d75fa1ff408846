// Stands for ExcelLibrary's Worksheet (see Workbook.cs).
namespace ExcelLibrary.SpreadSheet
{
    public class Worksheet
    {
        public string Name;
        public CellCollection Cells = new CellCollection();

        public Worksheet(string name) { Name = name; }
    }
}
