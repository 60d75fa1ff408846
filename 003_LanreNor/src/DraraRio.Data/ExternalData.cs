using System;
using System.Data;
using System.IO;

namespace DraraRio.Data
{
    // reads a sheet of an Excel file into a table and writes a table to an Excel file (.xls or .xlsx by its name)
    public static class ExternalData
    {
        public static DataTable ReadData(string file, string sheet, string hdr)
        {
            return ExcelHelper.ToDataTable(file, sheet, string.Equals(hdr, "YES", StringComparison.OrdinalIgnoreCase));
        }

        public static void Export(DataTable table, string file)
        {
            if (table.TableName == "") table.TableName = "data"; // the sheet the program's imports read (DbTools.DoImport)
            ExcelHelper.ToExcel(table, file, Path.GetExtension(file).ToLower() == ".xls" ? ExportFormat.Excel2003 : ExportFormat.Excel2007);
        }
    }
}
