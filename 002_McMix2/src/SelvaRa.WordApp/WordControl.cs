using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace SelvaRa.WordApp
{
    /// <summary>
    /// Hiển thị tài liệu Word trong form để người dùng gõ/dán câu hỏi; AfterRunWord báo khi tài liệu đã sẵn sàng.
    /// </summary>
    public class WordControl : UserControl
    {
        /// <summary>
        /// Word starts with the control; Dispose quits it without saving.
        /// </summary>
        public Microsoft.Office.Interop.Word.Application oWordApp = new ApplicationClass();
        public Document oWordDoc;
        public event EventHandler AfterRunWord;
        public const string TempDir = "Temp";
        public const string DocDir = "Templates";

        public WordControl(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>Mở bản sao của mẫu (thư mục Templates) hoặc tài liệu trắng nếu không có mẫu.</summary>
        public void Navigate(string docFile)
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            string file = docFile;
            // A name that is not an existing path is looked up under Templates beside the
            // executable.
            if (!string.IsNullOrEmpty(file) && !File.Exists(file))
                file = Path.Combine(exeDir, DocDir, docFile);
            // An empty name or a missing file opens a new blank document.
            if (string.IsNullOrEmpty(docFile) || !File.Exists(file))
            {
                Show(oWordApp.Documents.Add());
                return;
            }
            // The template is copied into Temp, overwriting any earlier copy, so edits go to the
            // copy.
            string temp = Path.Combine(exeDir, TempDir);
            Directory.CreateDirectory(temp);
            temp = Path.Combine(temp, Path.GetFileName(file));
            File.Copy(file, temp, true);
            LoadDocument(temp);
        }

        public void LoadDocument(string path)
        {
            object file = path, m = Type.Missing;
            Show(oWordApp.Documents.Open(ref file, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m));
        }

        void Show(Document doc)
        {
            // The previous document is closed unsaved; showing the same document again keeps it
            // open.
            if (oWordDoc != null && oWordDoc != doc)
            {
                object save = false, m = Type.Missing;
                oWordDoc.Close(ref save, ref m, ref m);
            }
            oWordDoc = doc;
            Controls.Clear();
            Controls.Add(doc.ActiveWindow.View);
            // Fires after every document shown, including blank ones.
            AfterRunWord?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && oWordApp != null)
            {
                object save = false, m = Type.Missing;
                oWordApp.Quit(ref save, ref m, ref m);
                oWordApp = null;
                oWordDoc = null;
            }
            base.Dispose(disposing);
        }
    }
}
