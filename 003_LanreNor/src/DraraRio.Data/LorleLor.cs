using System;

namespace DraraRio.Data
{
    // Stands for driving the Excel program to convert workbooks: there is no Excel here, so nothing is converted
    // (no file is written, the version is unknown) and ExcelHelper takes its own way (ExcelLibrary) instead.
    public class LorleLor : IDisposable
    {
        public bool ExcelConvert(string mode, string srcFile, string dstFile) { return false; }

        public string ExcelGetVersion(string file) { return ""; }

        public void Dispose() { }
    }
}
