/*
 * Exports a DataTable to a file as CSV, tab-separated text, XML, XLSX, or an Excel sheet filled
 * through OLE DB. Callers use an ExportDetails overload, which picks the columns and their
 * headers. The OLE DB Excel path goes to ToExcel. All other formats copy the table into a DataSet
 * named "Export" holding a table named "Values" and pass it to Execute. Execute writes XML or XLSX
 * directly. For text formats it builds an XSLT stylesheet with CreateStylesheet and transforms the
 * DataSet's XML view into the output file, using the instance's encoding.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Security.Policy;
using ElteLor.Data.Resources;

namespace ElteLor.Data
{
	public class MirenoToExcel
  {
    /// <summary>
    /// Encoding for the generated stylesheet and the text output file; the Xml, XLSX and OLE DB
    /// Excel paths don't use it.
    /// </summary>
    private Encoding tableCode = Encoding.UTF8;

    public MirenoToExcel()
    {
    }

    public MirenoToExcel(Encoding encode)
      : this()
    {
      tableCode = encode;
    }

    private void ToExcel(DataTable data, string file)
    {
      // The file is created or overwritten, filled with the template bytes and closed before the
      // OLE DB provider opens it by path.
      FileStream ef = new FileStream(file, FileMode.Create);
      try
      {
        byte[] b = ElteLor.Data.Resources.Resource.ExcelTemplate;
        ef.Write(b, 0, b.Length);
        ef.Close();
        OleDbConnection cnn = new OleDbConnection();
        
        // HDR=Yes makes the Jet Excel provider treat the sheet's first row as column names, which
        // the inserts below rely on.
        cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Extended Properties=\"Excel 8.0;HDR=Yes;\"";
        string strSql = "";
        string strCols = "";
        string strParameters = "";
        // Each column adds a leading comma that is stripped afterwards; for int Id and string Name
        // this gives "[Id] int,[Name] varchar(200)", "[Id],[Name]" and "?,?".
        foreach (DataColumn dc in data.Columns)
        {
          if (dc.DataType == typeof(int)) strSql += "," + QuoteName(dc.ColumnName) + " int";
          else strSql += "," + QuoteName(dc.ColumnName) + " varchar(200)";
          strCols += "," + QuoteName(dc.ColumnName);
          strParameters += ",?";
        }
        // With no columns the method returns here, leaving the file holding only the template.
        if (strSql.Length > 1) strSql = strSql.Substring(1);
        else return;

        string sheetName = "Data";

        OleDbDataAdapter cmd = new OleDbDataAdapter("Create Table " + sheetName + "(" + strSql + ")", cnn);

        DataSet ds = new DataSet();

        // Fill is used only to execute the Create Table statement against the workbook.
        cmd.Fill(ds);

        cmd.TableMappings.Add(sheetName, sheetName);
        foreach (DataColumn dc in data.Columns)
        {
          // Each column is mapped to the same name, so the adapter binds parameters by the
          // DataTable's own column names.
          cmd.TableMappings[0].ColumnMappings.Add(new System.Data.Common.DataColumnMapping(dc.ColumnName, dc.ColumnName));
        }
        if (strCols != "")
        {
          strCols = strCols.Substring(1);
          strParameters = strParameters.Substring(1);
        }
        cmd.InsertCommand = new OleDbCommand(string.Format("Insert Into Data ({0}) Values({1})", strCols, strParameters), cnn);
        foreach (DataColumn dc in data.Columns)
        {
          // Each parameter takes its value from the same-named source column of each row, in the
          // same order as the "?" placeholders.
          cmd.InsertCommand.Parameters.Add(new OleDbParameter(dc.ColumnName, OleDbType.LongVarWChar, 0, dc.ColumnName));
        }
        foreach (DataRow dr in data.Rows)
        {
          // Update inserts only rows in the Added state. SetAdded requires an Unchanged row, so
          // pending changes are accepted first. This changes the caller's table in place.
          if (dr.RowState != DataRowState.Added)
          {
            dr.AcceptChanges();
            dr.SetAdded();
          }
        }
        cmd.Update(data);
        try
        {
          // Drops a sheet named Sheet1 from the workbook; any error here is swallowed, so the
          // export still succeeds when that sheet can't be dropped.
          cmd = new OleDbDataAdapter("Delete Table [Sheet1$]", cnn);
          cmd.Fill(new DataTable());
        }
        catch
        {
        }
      }
      catch
      {
        throw;
      }
    }

    private static string QuoteName(string name)
    {
      // Removes every ']' rather than escaping it, so "a]b" becomes "[ab]" and the name can't end
      // the bracketed identifier early.
      return "[" + name.Replace("]", "") + "]";
    }

    private void grid_PreRender(object sender, EventArgs e)
    {
    }

    private void grid_ItemDataBound(Object sender, DataGridItemEventArgs e)
    {
      // Header items are left unchanged; every other cell gets an apostrophe prepended to its
      // text.
      if (e.Item.ItemType == ListItemType.Header) return;

      foreach (TableCell tc in e.Item.Cells)
      {
        tc.Text = "'" + tc.Text;
      }
    }

    public void ExportDetails(DataTable table, ExportFormat FormatType, string FileName)
    {
      if (FormatType == ExportFormat.Excel)
      {
        // This path passes the caller's table itself, not a copy, so ToExcel's row-state changes
        // are visible to the caller. Unlike the other overloads, an empty table is not rejected.
        ToExcel(table, FileName);
      }
      else
      {
        DataTable DetailsTable = table;
        try
        {
          DataSet objExportData = new DataSet("Export");

          //Add a copy of detail data table to Export data set
          DataTable dtDetails = DetailsTable.Copy();
          // The names "Export" and "Values" must match the "Export/Values" path that
          // CreateStylesheet selects.
          dtDetails.TableName = "Values";
          objExportData.Tables.Add(dtDetails);

          string[] Headers = new string[dtDetails.Columns.Count];
          string[] Fields = new string[dtDetails.Columns.Count];

          for (int i = 0; i < dtDetails.Columns.Count; i++)
          {
            // All columns are exported in table order, using their names as both headers and field
            // names.
            Headers[i] = dtDetails.Columns[i].ColumnName;
            Fields[i] = dtDetails.Columns[i].ColumnName;
          }

          //Call Execute
          Execute(objExportData, Headers, Fields, FormatType, FileName);

        }
        catch (Exception ex)
        {
          throw ex;
        }
      }
    }

    /// <summary>
    /// To Export Details from DataTable to Csv/Excel 
    /// </summary>
    /// <param name="DetailsTable">DataTable to be Exported</param>
    /// <param name="ColumnList">DataColumn List to be Exported</param>
    /// <param name="FormatType">Export Format Type</param>
    /// <param name="FileName">File Name to be Exported</param>
    public void ExportDetails(DataTable DetailsTable, int[] ColumnList, ExportFormat FormatType, string FileName)
    {
      try
      {
        // The table is checked before it is copied, so an empty table fails without any work.
        if (DetailsTable.Rows.Count == 0)
          throw new Exception("There are no details to export");

        DataSet dsExport = new DataSet("Export");

        DataTable dtDetails = DetailsTable.Copy();
        dtDetails.TableName = "Values";
        dsExport.Tables.Add(dtDetails);

        // This rejects only lists longer than the column count; repeated indices within that limit
        // pass, e.g. {0,0} on a three-column table.
        if (ColumnList.Length > dtDetails.Columns.Count)
          throw new Exception("ExportColumn List should not exceed Total Columns");

        string[] Headers = new string[ColumnList.Length];
        string[] Fields = new string[ColumnList.Length];

        for (int i = 0; i < ColumnList.Length; i++)
        {
          if (ColumnList[i] < 0 || ColumnList[i] >= dtDetails.Columns.Count)
            throw new Exception("ExportColumn Number should not exceed Total Columns Range");

          // Headers follow the list order, so columns A,B,C with {2,0} export C then A, both
          // headed by their own names.
          Headers[i] = dtDetails.Columns[ColumnList[i]].ColumnName;
          Fields[i] = dtDetails.Columns[ColumnList[i]].ColumnName;
        }
        Execute(dsExport, Headers, Fields, FormatType, FileName);

      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// To Export Details from DataTable to Csv/Excel 
    /// </summary>
    /// <param name="DetailsTable">DataTable to be Exported</param>
    /// <param name="ColumnList">DataColumn List to be Exported</param>
    /// <param name="Headers">Column Headers for Headers List</param>
    /// <param name="FormatType">Export Format Type</param>
    /// <param name="FileName">File Name to be Exported</param>
    public void ExportDetails(DataTable DetailsTable, int[] ColumnList, string[] Headers, ExportFormat FormatType, string FileName)
    {
      try
      {
        if (DetailsTable.Rows.Count == 0)
          throw new Exception("There are no details to export");

        DataSet dsExport = new DataSet("Export");

        DataTable dtDetails = DetailsTable.Copy();
        dtDetails.TableName = "Values";
        dsExport.Tables.Add(dtDetails);

        // Headers pair up by position with ColumnList, so the lengths must match before either
        // array is used.
        if (ColumnList.Length != Headers.Length)
          throw new Exception("ExportColumn List and Headers List should be of same length");
        if (ColumnList.Length > dtDetails.Columns.Count || Headers.Length > dtDetails.Columns.Count)
          throw new Exception("ExportColumn List should not exceed Total Columns");

        string[] Fields = new string[ColumnList.Length];
        for (int i = 0; i < ColumnList.Length; i++)
        {
          if (ColumnList[i] < 0 || ColumnList[i] >= dtDetails.Columns.Count)
            throw new Exception("ExportColumn Number should not exceed Total Columns Range");

          // Only the field names are taken from the table; the caller's headers are used as given.
          Fields[i] = dtDetails.Columns[ColumnList[i]].ColumnName;
        }
        Execute(dsExport, Headers, Fields, FormatType, FileName);

      }
      catch (Exception ex)
      {
        throw ex;
      }

    }

    /// <summary>
    /// To Export Details to CSV/Excel with Xsl style sheets
    /// </summary>
    /// <param name="dsExport">DataSet Containing Details</param>
    /// <param name="sHeaders">Headers for columns</param>
    /// <param name="sFileds">Fields List to be Exported</param>
    /// <param name="FormatType">Export Format Type CSV/Excel</param>
    /// <param name="FileName">Exported File Name</param>
    private void Execute(DataSet dsExport, string[] sHeaders, string[] sFileds, ExportFormat FormatType, string FileName)
    {
      try
      {
        //Xml and XLSX are written in their own format, not as text
        if (FormatType == ExportFormat.Xml || FormatType == ExportFormat.XLSX)
        {
          // ToTable keeps only the chosen fields, in the given order, without removing duplicate
          // rows. The loop then renames them by position, so duplicate headers would fail with a
          // duplicate-column error.
          DataTable dt = dsExport.Tables[0].DefaultView.ToTable("Values", false, sFileds);
          for (int i = 0; i < sHeaders.Length; i++) dt.Columns[i].ColumnName = sHeaders[i];
          if (FormatType == ExportFormat.Xml) dt.WriteXml(FileName);
          else DraraRio.Data.ExcelHelper.ToExcel(dt, FileName);
          return;
        }

        //Create a temporary memory stream
        MemoryStream memoryStream = new MemoryStream();
        XmlTextWriter textWriter = new XmlTextWriter(memoryStream, tableCode);

        //Call CreateStylesheet method to create a export 
        CreateStylesheet(textWriter, sHeaders, sFileds, FormatType);
        textWriter.Flush();
        // The stylesheet was written into the stream just before, so the position is rewound for
        // the XSLT loader to read it from the start.
        memoryStream.Seek(0, System.IO.SeekOrigin.Begin);

        //Create a XmlDataDocument instance from source object parameter
        XmlDataDocument xmlDataDocument = new XmlDataDocument(dsExport);

        //Create new instance of XmlTransform
        XslTransform xmlTransform = new XslTransform();

        xmlTransform.Load(new XmlTextReader(memoryStream), null, null);
        StringWriter stringWriter = new StringWriter();
        xmlTransform.Transform(xmlDataDocument, null, stringWriter, null);

        //Create a StreamWriter to write transformed matter
        StreamWriter writer = new StreamWriter(FileName, false, tableCode);
        // WriteLine adds a line break after the last data row, which the stylesheet itself does
        // not write.
        writer.WriteLine(stringWriter.ToString());

        //Close all file handle and flush memory
        writer.Close();
        stringWriter.Close();
        textWriter.Close();
        memoryStream.Close();
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// To Create XSL style sheets for Export
    /// </summary>
    /// <param name="writer">XmlTextWriter Instance</param>
    /// <param name="sHeaders">Header List</param>
    /// <param name="sFileds">Fields List</param>
    private void CreateStylesheet(XmlTextWriter writer, string[] sHeaders, string[] sFileds, ExportFormat FormatType)
    {
      try
      {
        //Namespace of XSLT
        string strNameSpace = "http://www.w3.org/1999/XSL/Transform";

        //Create stylesheet header
        writer.Formatting = Formatting.Indented;
        writer.WriteStartDocument();
        writer.WriteStartElement("xsl", "stylesheet", strNameSpace);
        writer.WriteAttributeString("version", "1.0");

        //xsl:output statement to write plain text
        writer.WriteStartElement("xsl:output");
        writer.WriteAttributeString("method", "text");
        writer.WriteAttributeString("version", "4.0");
        writer.WriteEndElement();
        writer.WriteStartElement("xsl:template");
        writer.WriteAttributeString("match", "/");

        //Writing first line
        for (int i = 0; i < sHeaders.Length; i++)
        {
          writer.WriteString("\"");
          writer.WriteStartElement("xsl:value-of");
          // Each header is emitted as an XPath string literal, so the header line is constant
          // text, not data.
          writer.WriteAttributeString("select", "'" + sHeaders[i] + "'");
          writer.WriteEndElement();
          writer.WriteString("\"");
          // The separator test uses the field count while looping over headers. This relies on
          // both arrays having the same length, which every ExportDetails overload ensures.
          if (i != (sFileds.Length - 1)) writer.WriteString(FormatType == ExportFormat.CSV ? "," : "\t");
        }
        writer.WriteStartElement("xsl:for-each");
        writer.WriteAttributeString("select", "Export/Values");
        // The line break is written at the start of each row, so the header line ends only when
        // the first data row begins.
        writer.WriteString("\r\n");

        //Write data to be exported
        for (int i = 0; i < sFileds.Length; i++)
        {
          writer.WriteString("\"");
          writer.WriteStartElement("xsl:value-of");
          // Column names are encoded the same way the DataSet's XML encodes element names, so
          // "Unit Price" is selected as "Unit_x0020_Price".
          writer.WriteAttributeString("select", XmlConvert.EncodeLocalName(sFileds[i]));
          writer.WriteEndElement();
          writer.WriteString("\"");
          if (i != (sFileds.Length - 1)) writer.WriteString(FormatType == ExportFormat.CSV ? "," : "\t");
        }

        //Close All open tags
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();

        //Close the Xml Document after being written
        writer.WriteEndDocument();
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// CSV gives comma-separated text. Excel gives OLE DB output from the table-only overload and
    /// tab-separated text otherwise. Xml and XLSX write a reduced table directly.
    /// </summary>
    public enum ExportFormat
    {
      CSV = 1,
      Excel = 2,
      Xml = 3,
      XLSX = 4
    }
  }
}
