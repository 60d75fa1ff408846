/*
 * Workbook formats; ExternalData.Export picks Excel2003 for .xls, otherwise Excel2007.
 */
namespace DraraRio.Data
{
    public enum ExportFormat { Excel2003, Excel2007 }
}
