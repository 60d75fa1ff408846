/*
 * Moves tabular data between DataTables and spreadsheet or CSV files. Export builds an .xlsx in
 * the temp folder with OfficeOpenXml, adding one sheet per table. It then copies that file to the
 * target, or for .xls passes it to LorleLor.ExcelConvert, with an ExcelLibrary writer as a
 * fallback. Import loads a .xls through ReadExcelWithXls95 or a .xlsx through ExcelPackage.
 * createDataTables then infers column names and types from one sheet, and importSheetData fills
 * the rows. When a value does not fit a column's type, that column is retyped to string through
 * ChangeColumnDataType and the row is read again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.IO;

using OfficeOpenXml;

namespace DraraRio.Data
{
    public static class ExcelHelper
    {
        #region
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="excelFormat"></param>
        /// <param name="dtInput"></param>
        /// <param name="IsPrintHeader"></param>
        /// <param name="pColorColumns">背景颜色</param>
        /// <param name="filename"></param>
        public static void ToExcel(DataTable dtInput, string filename,  ExportFormat excelFormat = ExportFormat.Excel2007, bool IsPrintHeader = true,
             Dictionary<string, System.Drawing.Color> pColorColumns = null)
        {
            // A DataTable can belong to only one DataSet. A table that already has one is copied.
            // Otherwise the caller's own table is added, and from then on it belongs to dsInput.
            DataSet dsInput = new DataSet();
            if (dtInput.DataSet != null)
            {
                dsInput.Tables.Add(dtInput.Copy());
            }
            else
            {
                dsInput.Tables.Add(dtInput);
            }

            ToExcel(dsInput, filename, excelFormat, IsPrintHeader, pColorColumns);

        }

        /// <summary>
        /// 导出Excel，dataSet 可以导出多表
        /// </summary>
        /// <param name="dsInput"></param>
        /// <param name="filePath_"></param>
        /// <param name="excelFormat"></param>
        /// <param name="IsPrintHeader"></param>
        /// <param name="pColorColumns">背景颜色</param>
        public static void ToExcel(DataSet dsInput, string filePath_, ExportFormat excelFormat,
            bool IsPrintHeader = true,
            Dictionary<string, System.Drawing.Color> pColorColumns = null)
        {
            string filename = filePath_;

            // The extension of filePath_ is not used for the output. excelFormat decides it, and
            // the file already at filePath_ is deleted first.
            string fileExt = System.IO.Path.GetExtension(filename).ToLower();
            var name = System.IO.Path.GetFileNameWithoutExtension(filename);
            if (File.Exists(filename)) File.Delete(filename);

            //文件后缀 变
            if (excelFormat == ExportFormat.Excel2003)
                fileExt = ".xls";
            else fileExt = ".xlsx";

            if (fileExt == ".xls")
            {
                // .xls is given up for .xlsx when any table has 65000 rows or more. For example,
                // Excel2003 with a 70000-row table writes an .xlsx.
                foreach (DataTable dtInput in dsInput.Tables)
                    if (dtInput.Rows.Count >= 65000)
                    {
                        fileExt = ".xlsx";
                        break;
                    }
            }


            filename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath_), System.IO.Path.GetFileNameWithoutExtension(filePath_) + fileExt);


            #region 操作

            int iCount = 0;
            string sheets = "";

            // fileExt is always .xls or .xlsx at this point, so this block always runs.
            if (fileExt == ".xlsx" || fileExt == ".xls")
            {
                #region 建立文件

                // The workbook is always built as .xlsx in the temp folder, named after the
                // target, and is only copied or converted to the target at the end.
                var tempFile = System.IO.Path.Combine(Path.GetTempPath(),
                    System.IO.Path.GetFileNameWithoutExtension(filename) + ".xlsx");

                if (File.Exists(tempFile)) File.Delete(tempFile);
                FileInfo fi = new FileInfo(tempFile);

                sheets = "";
                iCount = 0;


                foreach (DataTable dtInput in dsInput.Tables)
                {

                    DataTable dt = dtInput.Copy();
                    dt.AcceptChanges();

                    // Each pass opens a new package on the same temp FileInfo. The second table
                    // therefore reopens the workbook saved by the first and adds a sheet to it,
                    // which is how several tables end up in one file.
                    using (ExcelPackage package = new ExcelPackage(fi))
                    {

                        //添加worksheet

                        string sheetName = (String.IsNullOrEmpty(dt.TableName)
                            ? name + iCount++ : dt.TableName);

                        // sheets keeps the used names wrapped in slashes, so "/Orders/" does not
                        // match "Orders2". A second table named Orders becomes Orders0, because
                        // iCount is still 0. A further clash gets a random number appended.
                        if (sheets.Contains("/" + sheetName + "/")) sheetName = sheetName + iCount++;
                        if (sheets.Contains("/" + sheetName + "/")) sheetName += new Random().Next();


                        sheets += "/" + sheetName + "/";

                        var sheet = package.Workbook.Worksheets.Add(sheetName);

                        //载入数据
                        sheet.Cells[1, 1].LoadFromDataTable(dt, IsPrintHeader);

                        //标记单元格
                        int i = 0;
                        // i is a 1-based counter, because OfficeOpenXml columns start at 1 while
                        // dt.Columns starts at 0. String columns get the text format "@" and
                        // DateTime columns a day/month/year format.
                        foreach (DataColumn dc in dt.Columns)
                        {
                            i++;
                            if (dc.DataType == typeof(string))
                            {
                                #region
                                sheet.Column(i).Style.Numberformat.Format = "@";
                                #endregion
                            }
                            else if (dc.DataType == typeof(DateTime))
                            {
                                sheet.Column(i).Style.Numberformat.Format = "dd/mm/yyyy";
                            }

                            // Only columns named in pColorColumns get a solid background fill;
                            // names that are not found are ignored.
                            if (pColorColumns != null && pColorColumns.ContainsKey(dc.ColumnName))
                            {
                                sheet.Column(i).Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;

                                sheet.Column(i).Style.Fill.BackgroundColor.SetColor(pColorColumns[dc.ColumnName]);
                            }

                        }

                        package.Save();
                    }
                }
                // For .xlsx the temp file is the result and overwrites any file at the target.
                if (fileExt == ".xlsx" && File.Exists(tempFile))
                {
                    File.Copy(tempFile, filename, true);
                }
                else if (fileExt == ".xls" && File.Exists(tempFile))
                {
                    using (LorleLor excel = new LorleLor())
                    {
                        excel.ExcelConvert("Excel95to97", tempFile, filename);
                        // The fallback rebuilds every table with ExcelLibrary when ExcelConvert
                        // left no file at the target. It reuses the same sheet-naming rules, with
                        // sheets and iCount reset.
                        if (!File.Exists(filename))
                        {
                            #region
                            //网上搜索不到以xls格式保存的方式，就以另一种方式存储			
                            ExcelLibrary.SpreadSheet.Workbook xlsBook2003 = new ExcelLibrary.SpreadSheet.Workbook();
                            sheets = "";
                            iCount = 0;
                            foreach (System.Data.DataTable dtInput in dsInput.Tables)
                            {
                                //添加worksheet
                                string sheetName = (String.IsNullOrEmpty(dtInput.TableName)
                                    ? name + iCount++ : dtInput.TableName);

                                if (sheets.Contains("/" + sheetName + "/")) sheetName = sheetName + iCount++;
                                if (sheets.Contains("/" + sheetName + "/")) sheetName += new Random().Next();
                                sheets += "/" + sheetName + "/";

                                ExcelLibrary.SpreadSheet.Worksheet sheet =
                                    new ExcelLibrary.SpreadSheet.Worksheet(sheetName);


                                for (int Col = 0; Col < dtInput.Columns.Count; Col++)
                                {

                                    // ExcelLibrary is 0-based. The header goes in row 0, and
                                    // HeadRow shifts the data down by one row when a header is
                                    // printed.
                                    if (IsPrintHeader) sheet.Cells[0, Col] = new ExcelLibrary.SpreadSheet.Cell(dtInput.Columns[Col].ColumnName);
                                    int HeadRow = IsPrintHeader ? 1 : 0;
                                    for (int Row = 0; Row < dtInput.Rows.Count; Row++)
                                        if (dtInput.Rows[Row][Col] != null)
                                            if (dtInput.Rows[Row][Col] != DBNull.Value)
                                                sheet.Cells[Row + HeadRow, Col] = new ExcelLibrary.SpreadSheet.Cell(dtInput.Rows[Row][Col]);
                                }
                                xlsBook2003.Worksheets.Add(sheet);
                            }


                            xlsBook2003.Save(filename);
                        }
                        // When neither route produced the file, the .xlsx bytes are copied under
                        // the .xls name.
                        if (!File.Exists(filename))
                            File.Copy(tempFile, filename);
                        #endregion
                    }
                }
                // The temp workbook is removed whichever route was taken.
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
                #endregion

            }
            #endregion

        }
        #endregion

        #region csv

        public static void ToCsv(DataSet dsInput, string filename, bool IsPrintHeader = true)
        {

            // A null or empty DataSet writes nothing. A single table goes to filename as given.
            if (dsInput != null && dsInput.Tables.Count > 0)
            {
                if (dsInput.Tables.Count == 1) ToCsv(dsInput.Tables[0], filename, IsPrintHeader);
                else
                {
                    int i = 0;
                    foreach (System.Data.DataTable dt in dsInput.Tables)
                    {
                        i++;
                        // Each table gets its own file named base_suffix.ext, with the table name
                        // as the suffix or else its 1-based position. For out.csv with tables A
                        // and an unnamed second one, this writes out_A.csv and out_2.csv.
                        ToCsv(dt,
                            Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename)
                            + "_" + (String.IsNullOrEmpty(dt.TableName) ? i.ToString() : dt.TableName) + Path.GetExtension(filename)), IsPrintHeader);
                    }
                }
            }
        }

        /// <summary>
        /// 转化成csv文件
        /// </summary>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public static void ToCsv(System.Data.DataTable dtInput, string filename, bool IsPrintHeader = true)
        {
            System.Data.DataTable dt = dtInput;

            // append is false, so an existing file is overwritten; StreamWriter writes UTF-8 by
            // default.
            using (StreamWriter writer = new StreamWriter(filename, false))
            {
                string rowStr = "";
                string finalData = "";
                string strSplit = "";

               
                //写出列名称
                for (int Col = 0; Col < dt.Columns.Count; Col++)
                {
                    // The header line is built even when IsPrintHeader is false, but it is only
                    // written when the flag is set. Header and data lines both end with a trailing
                    // comma.
                    strSplit += dt.Columns[Col].ColumnName + ",";
                }
                if (IsPrintHeader)
                    writer.WriteLine(strSplit);


                //写出各行数据
                for (int Row = 0; Row < dt.Rows.Count; Row++)
                {
                    rowStr = "";
                    finalData = "";
                    //该循环体内，对数据表的每一列（字段）进行处理
                    for (int Col = 0; Col < dt.Rows[Row].ItemArray.Length; Col++)
                    {
                        // DBNull.ToString gives an empty string, so database nulls become empty
                        // fields.
                        finalData = dt.Rows[Row][Col].ToString();
                        if (finalData == null)
                        {
                            finalData = "";
                        }

                        // Only a value that contains a comma is wrapped in double quotes. Other
                        // values are written unchanged.
                        if (finalData.Contains(","))//如果含有逗号，则该字段应放在双引号中
                        {
                            finalData = "\"" + finalData + "\"";
                        }

                        rowStr += finalData + ",";
                    }

                    writer.WriteLine(rowStr);
                }
            }
        }


        #endregion

        #region

        /// <summary>
        /// Read a Excel97 File into a Workbook Object
        /// </summary>
        /// <param name="fileExcel">Physical path to Excel 97 File</param>
        /// <returns>Workbook object</returns>
        public static ExcelLibrary.SpreadSheet.Workbook ReadExcelWithXls95(string fileExcel)
        {
            // This empty workbook is what is returned when Load throws and the version is not
            // "95". Callers then see a workbook with no worksheets rather than null.
            ExcelLibrary.SpreadSheet.Workbook xlsWorkBook = new ExcelLibrary.SpreadSheet.Workbook();
            try
            {
                //read using binary
                xlsWorkBook = ExcelLibrary.SpreadSheet.Workbook.Load(fileExcel);
            }
            catch
            {
                //If the Excel Version is not 97 but 95 , throw error in the above code
                //The below code converts the excel file from 95 to 97
                try
                {
                    using (LorleLor excel = new LorleLor())
                    {
                        // The fallback applies only when ExcelGetVersion returns "95". The
                        // converted copy goes to the temp folder under the same file name, is
                        // loaded, and is then deleted.
                        if (excel.ExcelGetVersion(fileExcel) == "95")
                        {
                            string tempExcelFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(fileExcel));
                            excel.ExcelConvert("Excel95to97", fileExcel, tempExcelFile);
                            //read using binary
                            if (File.Exists(tempExcelFile))
                            {
                                xlsWorkBook = ExcelLibrary.SpreadSheet.Workbook.Load(tempExcelFile);
                                File.Delete(tempExcelFile);
                            }
                            else
                                return null;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure in the fallback, or a converted file that does not appear,
                    // returns null.
                    return null;
                }
            }
            return xlsWorkBook;
        }

        /// <summary>
        /// 导出sheet名
        /// </summary>
        /// <param name="fileExcel"></param>
        /// <returns></returns>
        public static DataTable ToSheetNames(string fileExcel)
        {

            string fileExt = System.IO.Path.GetExtension(fileExcel).ToLower();
            System.Data.DataTable dt = new System.Data.DataTable();
            // Each row leaves the first two columns blank and puts the sheet name, with "$"
            // removed, in the third. An unknown extension returns the table with its columns but
            // no rows.
            dt.Columns.Add("c0", typeof(string)).MaxLength = 50;//可用性
            dt.Columns.Add("c1", typeof(string)).MaxLength = 50;//对应表名
            dt.Columns.Add("sheetName", typeof(string)).MaxLength = 150;//sheet

         
            if (fileExt == ".xlsx")
            {
                using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(fileExcel)))
                {
                    if (package != null)
                    {
                        foreach (var ws in package.Workbook.Worksheets)
                        {
                            dt.Rows.Add("", "", ws.Name.Replace("$",""));
                        }
                    }


                }

            }
            else if (fileExt == ".xls")
            {
                // A null from ReadExcelWithXls95 and an empty workbook both give a table with no
                // rows.
                ExcelLibrary.SpreadSheet.Workbook xlsWorkBook = ReadExcelWithXls95(fileExcel);

                if (xlsWorkBook != null)
                {
                    foreach (ExcelLibrary.SpreadSheet.Worksheet ws in xlsWorkBook.Worksheets)
                    {
                        dt.Rows.Add("", "", ws.Name.Replace("$", ""));
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// 导入行数据
        /// </summary>
        /// <param name="isXLS2003"></param>
        /// <param name="dt"></param>
        /// <param name="oSheet"></param>
        /// <param name="startRow"></param>
        /// <param name="endRow"></param>
        /// <param name="startColumn"></param>
        /// <param name="endColumn"></param>
        /// <param name="hasHeader"></param>
        /// <returns></returns>
        private static bool importSheetData(bool isXLS2003, DataTable dt, object oSheet,
            int startRow, int endRow, int startColumn, int endColumn,
            bool hasHeader)
        {
            bool hasFind;
            // When hasHeader is set, reading starts one row below startRow, matching the header
            // row that createDataTables used for names.
            for (int rowCount = startRow + (hasHeader ? 1 : 0); rowCount <= endRow; rowCount++)
            {

                DataRow dr = dt.NewRow();

                int colCountNew = 0;
                hasFind = false;
                for (int colCount = startColumn; colCount <= endColumn; colCount++)
                {
                    // colCountNewNow is the 0-based DataTable ordinal for sheet column colCount.
                    // With startColumn 3, sheet column 3 fills dt column 0.
                    int colCountNewNow = colCountNew++;//插入新列数
                    object valueCell = getCellValue(oSheet, rowCount, colCount);
                    if (valueCell != null)
                    {
                        #region //fill into the dr object
                        try
                        {
                            if (isXLS2003)
                            {
                                // A Double whose cell format contains "/yy" is taken as an OLE
                                // Automation date. A value of 0 leaves the field empty. A DateTime
                                // column stores the DateTime; any other column stores it
                                // formatted, with "m" turned into "M" because .NET uses M for
                                // months.
                                if (valueCell.GetType() != null
                                && valueCell.GetType() == typeof(System.Double)
                                && (oSheet as ExcelLibrary.SpreadSheet.Worksheet).Cells[rowCount, colCount].FormatString != null
                                && (oSheet as ExcelLibrary.SpreadSheet.Worksheet).Cells[rowCount, colCount].FormatString.Contains("/yy"))
                                {
                                    double dt1 = valueCell as double? ?? 0;
                                    if (dt1 != 0)
                                    {
                                        string format1 =
                                            (oSheet as ExcelLibrary.SpreadSheet.Worksheet).Cells[rowCount, colCount].FormatString;

                                        format1 = format1.Replace("m", "M");
                                        DateTime dt2
                                            = DateTime.FromOADate(dt1);

                                        if (dr.Table.Columns[colCountNewNow].DataType == typeof(DateTime))
                                            dr[colCountNewNow] = dt2;
                                        else dr[colCountNewNow] = dt2.ToString(format1);
                                    }
                                }
                                else dr[colCountNewNow] = valueCell;
                            }
                            else//xlsx
                            {

                                // && binds tighter than ||, so a Double cell is treated as a date
                                // when either its own format or its column's format contains
                                // "/yy". The cell's own format is preferred when choosing format1.
                                if (valueCell.GetType() != null
                                && valueCell.GetType() == typeof(System.Double)
                                && ((oSheet as OfficeOpenXml.ExcelWorksheet).Cells[rowCount, colCount].Style != null
                                && (oSheet as OfficeOpenXml.ExcelWorksheet).Cells[rowCount, colCount].Style.Numberformat.Format.Contains("/yy")
                                || (oSheet as OfficeOpenXml.ExcelWorksheet).Column(colCount).Style != null
                                && (oSheet as OfficeOpenXml.ExcelWorksheet).Column(colCount).Style.Numberformat.Format.Contains("/yy")))
                                {
                                    double dt1 = valueCell as double? ?? 0;
                                    if (dt1 != 0)
                                    {
                                        string format1 =
                                            (oSheet as OfficeOpenXml.ExcelWorksheet).Cells[rowCount, colCount].Style.Numberformat.Format.Contains("/yy")
                                            ? (oSheet as OfficeOpenXml.ExcelWorksheet).Cells[rowCount, colCount].Style.Numberformat.Format
                                            : (oSheet as OfficeOpenXml.ExcelWorksheet).Column(colCount).Style.Numberformat.Format;

                                        format1 = format1.Replace("m", "M");
                                        DateTime dt2
                                            = DateTime.FromOADate(dt1);

                                        if (dr.Table.Columns[colCountNewNow].DataType == typeof(DateTime))
                                            dr[colCountNewNow] = dt2;
                                        else dr[colCountNewNow] = dt2.ToString(format1);
                                    }
                                }
                                else dr[colCountNewNow] = valueCell;
                            }

                        }
                        catch (Exception ex)
                        {
                            string sEx = ex.Message;
                            // The match is on the message DataRow gives when a value does not fit
                            // the column type. The column becomes string, and ChangeColumnDataType
                            // re-adds it at the end, so SetOrdinal puts it back in place.
                            if (sEx.Contains("Expected type is"))
                            {
                                string sColumnName = dt.Columns[colCountNewNow].ColumnName;

                                //减1，变成字符串类型
                                ExcelHelper.ChangeColumnDataType(dt, sColumnName, typeof(string));
                                dt.Columns[sColumnName].SetOrdinal(colCountNewNow);

                                // rowCount-- plus break reads the same sheet row again into a new
                                // DataRow built on the retyped schema. hasFind keeps the
                                // half-filled row from being added. Any other exception is
                                // swallowed and leaves that field empty.
                                rowCount--;

                                hasFind = true;
                                break;

                            }
                        }
                        #endregion
                    }
                }
                if (!hasFind) dt.Rows.Add(dr);

            }
            // Always returns true.
            return true;
        }

        /// <summary>
        /// Picks the reader by the sheet's runtime type and returns the cell's Value, or null for
        /// an absent cell or an unknown sheet type. Indexes are passed through unchanged, so the
        /// caller must use the library's own base: 0 for ExcelLibrary, 1 for OfficeOpenXml.
        /// </summary>
        private static object getCellValue(object oSheet, int iRow, int iCol)
        {
            if (oSheet is ExcelLibrary.SpreadSheet.Worksheet)
            {
                ExcelLibrary.SpreadSheet.CellCollection cells = (oSheet as ExcelLibrary.SpreadSheet.Worksheet).Cells;
                return cells[iRow, iCol] != null ? cells[iRow, iCol].Value : null;
            }
            else if (oSheet is OfficeOpenXml.ExcelWorksheet)
            {
                OfficeOpenXml.ExcelRange cells = (oSheet as OfficeOpenXml.ExcelWorksheet).Cells;
                return cells[iRow, iCol] != null ? cells[iRow, iCol].Value : null;
            }
            else return null;

        }

        private static bool createDataTables(DataTable dt, object oSheet,
          int startRow, int endRow, int startColumn, int endColumn,
          bool hasHeader)
        {
            //load columns
            for (int colCount = startColumn; colCount <= endColumn; colCount++)
            {
                // Without a header, or with an empty header cell, the name is Column_ plus the
                // sheet column number.
                string columnName = "Column_" + colCount;

                if (hasHeader)
                {
                    object objHeaderValue = getCellValue(oSheet, startRow, colCount);

                    columnName = objHeaderValue != null ? objHeaderValue.ToString() : columnName;

                }
                // A repeated name gets the sheet column number appended. Headers "Name" in columns
                // 2 and 5 give Name and Name5.
                if (dt.Columns.Contains(columnName)) columnName += colCount;

                Type columnType = null;
                //sure data type
                for (int rowCount = startRow + (hasHeader ? 1 : 0); rowCount <= endRow; rowCount++)
                {
                    object valueCell = getCellValue(oSheet, rowCount, colCount);
                    if (valueCell != null)
                    {
                        columnType = valueCell.GetType();
                        break;
                    }
                }
                if (columnType == null) columnType = typeof(string);

                //create DataColumn
                dt.Columns.Add(columnName, columnType);

            }
            return true;
        }

        public static System.Data.DataTable ToDataTable(string fileExcel, string pSheetName="", bool hasHeader = true, string pFileExt="")
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileExcel);
            // pFileExt overrides the file's own extension. It is compared exactly with ".xlsx" and
            // ".xls", so it must be lowercase and include the dot. Any other value returns an
            // empty DataTable.
            string fileExt = pFileExt==""?System.IO.Path.GetExtension(fileExcel).ToLower():pFileExt;

            // "$" is stripped so that names in OLE DB style such as "Sheet1$" match the plain
            // sheet name.
            string sSearchSheetName = pSheetName.Replace("$", "");
            if (!fileInfo.Exists)
                throw new Exception("File " + fileExcel + " Does Not Exists");

            if (fileExt == ".xlsx")
            {
                #region
                using (OfficeOpenXml.ExcelPackage package = new OfficeOpenXml.ExcelPackage(fileInfo))
                {
                    if (package.Workbook.Worksheets.Count <= 0)
                        return new DataTable();//打开了xlsx文件但是不是excel的文件

                    OfficeOpenXml.ExcelWorksheet worksheet;
                    // For .xlsx, a sheet name that is empty or not found falls back to the first
                    // worksheet.
                    if (sSearchSheetName != "" && package.Workbook.Worksheets[sSearchSheetName] != null)
                        worksheet = package.Workbook.Worksheets[sSearchSheetName];
                    else worksheet = package.Workbook.Worksheets.First();

                    DataTable dt = new DataTable(worksheet.Name);

                    {
                        // Dimension is null for a sheet with no cells, which gives a named table
                        // with no columns.
                        if (worksheet.Dimension == null) return dt;
                        OfficeOpenXml.ExcelCellAddress start = worksheet.Dimension.Start;
                        OfficeOpenXml.ExcelCellAddress end = worksheet.Dimension.End;

                        // The order matters: createDataTables must define the columns before
                        // importSheetData fills rows by ordinal.
                        createDataTables(dt, worksheet, start.Row, end.Row, start.Column, end.Column, hasHeader);

                        importSheetData(false, dt, worksheet, start.Row, end.Row, start.Column, end.Column, hasHeader);

                        return dt;
                    }
                   

                }
                #endregion
            }
            else if (fileExt == ".xls")
            {
                ExcelLibrary.SpreadSheet.Workbook xlsWorkBook = ReadExcelWithXls95(fileExcel);

                if (xlsWorkBook == null) return new DataTable();

                if (xlsWorkBook.Worksheets.Count <= 0)
                {
                    xlsWorkBook = null;
                    return new DataTable();
                }

                // For .xls only an empty name falls back to the first sheet. A name with no exact,
                // case-sensitive match returns an empty DataTable.
                if (string.IsNullOrEmpty(sSearchSheetName)) sSearchSheetName = xlsWorkBook.Worksheets[0].Name;

                foreach (ExcelLibrary.SpreadSheet.Worksheet ws in xlsWorkBook.Worksheets)
                    if (ws.Name.Equals(sSearchSheetName))
                    {
                        ExcelLibrary.SpreadSheet.CellCollection cc = ws.Cells;

                        DataTable dt = new DataTable(ws.Name);
                        // A missing cell collection or an inverted index range means the sheet is
                        // empty, so a table with only a name is returned.
                        if (cc == null || cc.LastRowIndex < cc.FirstRowIndex || cc.LastColIndex < cc.FirstColIndex) return dt;

                        createDataTables(dt, ws, cc.FirstRowIndex, cc.LastRowIndex, cc.FirstColIndex, cc.LastColIndex, hasHeader);

                        importSheetData(true, dt, ws, cc.FirstRowIndex, cc.LastRowIndex, cc.FirstColIndex, cc.LastColIndex, hasHeader);

                        return dt;
                    }

                xlsWorkBook = null;
                return new DataTable();
            }
            return new DataTable();
        }

        public static bool ChangeColumnDataType(System.Data.DataTable table, string columnname, System.Type newtype)
        {
            if (!table.Columns.Contains(columnname)) return false;


            System.Data.DataColumn column = table.Columns[columnname];

            // Returns true without changes when the column already has the target type, and false
            // when the column does not exist.
            if (column.DataType == newtype) return true;

            try
            {

                //create a new temperary column of the desired type
                System.Data.DataColumn newcolumn = new System.Data.DataColumn("temperary", newtype);
                // The values are copied into a temporary column named "temperary". If the table
                // already has a column with that name, Add throws and the method returns false.
                table.Columns.Add(newcolumn);

                //foreach row, translate the old column to the new temperary column
                foreach (System.Data.DataRow row in table.Rows)
                {
                    try
                    {
                        // A value that cannot be converted leaves DBNull in that row, and the loop
                        // goes on with the others.
                        row["temperary"] = Convert.ChangeType(row[columnname], newtype);
                    }
                    catch
                    {
                    }
                }

                //remove the original column
                table.Columns.Remove(columnname);

                //give the temperary column the correct name
                newcolumn.ColumnName = columnname;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion

    }



}
