/*
 * Exports a DataTable to an XLSX file with MirenoToExcel.ExportDetails; the two-argument overload
 * forwards with showHeader set to true.
 */
using System.Data;

using ElteLor.Data;

namespace SelvaRa.Exam
{
    class ToExcel
    {
        public static void Run(DataTable tb, string file)
        {
            Run(tb, file, true);
        }
        public static void Run(DataTable tb, string file, bool showHeader)
        {
            MirenoToExcel.ExportFormat f = MirenoToExcel.ExportFormat.XLSX;
            MirenoToExcel e = new MirenoToExcel();
            e.ExportDetails(tb, f, file);
        }
    }
}
