// Stands for ExcelLibrary (ExcelLibrary.SpreadSheet, .xls workbooks): reads and writes through the NPOI package (HSSF).
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ExcelLibrary.SpreadSheet
{
    public class Workbook
    {
        public List<Worksheet> Worksheets = new List<Worksheet>();

        public static Workbook Load(string file)
        {
            Workbook book = new Workbook();
            using (FileStream fs = File.OpenRead(file))
            {
                HSSFWorkbook wb = new HSSFWorkbook(fs);
                for (int s = 0; s < wb.NumberOfSheets; s++)
                {
                    ISheet sheet = wb.GetSheetAt(s);
                    Worksheet ws = new Worksheet(sheet.SheetName);
                    foreach (IRow row in sheet)
                        foreach (ICell c in row)
                        {
                            CellType t = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
                            object v = t == CellType.Numeric ? (object)c.NumericCellValue
                                : t == CellType.String ? c.StringCellValue
                                : t == CellType.Boolean ? (object)c.BooleanCellValue : null;
                            if (v != null) ws.Cells[c.RowIndex, c.ColumnIndex] = new Cell(v) { FormatString = c.CellStyle.GetDataFormatString() };
                        }
                    book.Worksheets.Add(ws);
                }
            }
            return book;
        }

        public void Save(string file)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            ICellStyle date = wb.CreateCellStyle();
            date.DataFormat = wb.CreateDataFormat().GetFormat("dd/mm/yyyy");
            foreach (Worksheet ws in Worksheets)
            {
                ISheet sheet = wb.CreateSheet(ws.Name);
                foreach (KeyValuePair<long, Cell> p in ws.Cells.All)
                {
                    int r = (int)(p.Key >> 16), col = (int)(p.Key & 0xFFFF);
                    IRow row = sheet.GetRow(r) ?? sheet.CreateRow(r);
                    ICell c = row.CreateCell(col);
                    object v = p.Value.Value;
                    // A date always gets the fixed dd/mm/yyyy style here and the cell's
                    // FormatString is ignored, while ExcelLibrary writes each cell with its own
                    // CellFormat.
                    if (v is DateTime) { c.SetCellValue((DateTime)v); c.CellStyle = date; }
                    else if (v is bool) c.SetCellValue((bool)v);
                    else if (v is IConvertible && !(v is string) && !(v is char)) c.SetCellValue(Convert.ToDouble(v));
                    else c.SetCellValue(Convert.ToString(v));
                }
            }
            using (FileStream fs = File.Create(file)) wb.Write(fs);
        }
    }
}
