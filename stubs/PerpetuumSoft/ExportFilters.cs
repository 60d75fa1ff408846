// Stands for PerpetuumSoft's export filters (see ReportGenerator.cs): their settings only; the preview exports nothing.
namespace PerpetuumSoft.Reporting.Export.Pdf
{
    public class PdfExportFilter
    {
        public bool EmbedFonts, KeepOriginalImageResolutionAndQuality;
        public int ImageQuality, ImageResolution;
    }
}

namespace PerpetuumSoft.Reporting.Export.Excel
{
    public enum ExportMode { Cells }

    public class ExcelExportFilter
    {
        public float Accuracy;
        public ExportMode ExportMode;
    }
}

namespace PerpetuumSoft.Reporting.Export.Rtf
{
    public class RtfExportFilter
    {
        public float Accuracy;
    }
}
