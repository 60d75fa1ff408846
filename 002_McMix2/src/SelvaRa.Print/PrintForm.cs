/*
 * Shows a Word document in oWeb and builds its content when the form is first shown. OnShown
 * queues LoadContent with BeginInvoke only when a document is loaded, so the build starts after
 * OnShown returns. Subclasses override LoadContent and call the base, which sets contentLoaded and
 * enables Print and Page Setup. Closing before that point sets BrokenByUser, and errors from an
 * interrupted build are then not reported. PrintProgress pumps window messages each time its Value
 * changes, so the Stop button stays clickable during a long build. Printing draws the document's
 * plain text page by page, and printPos carries the position from one PrintPage call to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.WordApp;

namespace SelvaRa.Print
{
    /// <summary>
    /// Nền của các màn hình in: mở mẫu trong oWeb, dựng nội dung (LoadContent) khi form hiện, lưu ra tệp.
    /// Trong lúc dựng, mỗi lần thanh tiến trình đổi, form nhận thao tác để người dùng có thể dừng (BrokenByUser).
    /// </summary>
    public class PrintForm : FormBase
    {
        public WordControl oWeb;
        public PrintProgress progressBar;
        public MirenoMenuButton bnExit, bnPrint, bnPageSetup, bnStopPrint;
        private Panel panelButtons;
        private PrintDocument printDoc = new PrintDocument();
        /// <summary>
        /// Character offset in the normalised document text where the next printed page starts;
        /// bnPrint_Click resets it to 0 before each print job.
        /// </summary>
        private int printPos;
        /// <summary>
        /// Set only by the base LoadContent; OnFormClosing uses it to tell an interrupted build
        /// from a finished one.
        /// </summary>
        private bool contentLoaded;

        public string TemplateFile { get; set; }
        public int NumPages { get; set; } = 1;
        public bool CloseWhenLoaded { get; set; }
        public bool BrokenByUser { get; private set; }
        public bool ExitProgress { get { return BrokenByUser; } }
        public bool ShowMessage { get { return !CloseWhenLoaded; } }

        public PrintForm()
        {
            InitializeComponent();
            printDoc.PrintPage += printDoc_PrintPage;
        }

        public virtual void LoadContent()
        {
            contentLoaded = true;
            bnPrint.Enabled = bnPageSetup.Enabled = true;
        }

        public void SaveFile(string path, string message, bool bShowMessage)
        {
            // Creates any missing folders on the target path; an existing folder is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            oWeb.oWordDoc.SaveAs2(path, Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument);
            // Newlines become spaces so a multi-line message fits the single-line status panel.
            statusBarPanel1.Text = message.Replace("\n", " ");
            if (bShowMessage && message != "") MsgBox.Show(message);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (oWeb.oWordDoc == null) return;
            BeginInvoke(new Action(() =>
            {
                try { LoadContent(); }
                catch (Exception ex)
                {
                    // After Stop or after the form is closed, the exception from the broken build
                    // is dropped instead of shown.
                    if (BrokenByUser || IsDisposed) return;
                    MsgBox.Show("Lỗi in đề thi\n" + ex.Message);
                }
            }));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing while a document is open but the build has not finished counts as a user
            // break, so ExitProgress reports true to code that polls it.
            if (!contentLoaded && oWeb.oWordDoc != null) BrokenByUser = true;
            base.OnFormClosing(e);
        }

        private void bnStopPrint_Click(object sender, EventArgs e)
        {
            BrokenByUser = true;
            Close();
        }

        private void bnPrint_Click(object sender, EventArgs e)
        {
            printPos = 0;
            using (PrintDialog d = new PrintDialog { Document = printDoc, UseEXDialog = true })
                if (d.ShowDialog(this) == DialogResult.OK) printDoc.Print();
        }

        private void bnPageSetup_Click(object sender, EventArgs e)
        {
            using (PageSetupDialog d = new PageSetupDialog { Document = printDoc }) d.ShowDialog(this);
        }

        // in nội dung tài liệu thành chữ, mỗi trang đến hết lề dưới
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The whole text is read again on every page; \r and \f become \n so paragraph and
            // page breaks print as line breaks, and Substring keeps only the part not printed yet.
            string text = oWeb.oWordDoc.Content.Text.Replace("\r", "\n").Replace("\f", "\n").Substring(printPos);
            using (Font f = new Font("Times New Roman", 12))
            {
                // chars is how many characters fit in the margin box, e.g. 1800 of 5000 remaining,
                // which moves printPos to 1800 and asks for another page.
                e.Graphics.MeasureString(text, f, e.MarginBounds.Size, StringFormat.GenericTypographic, out int chars, out int lines);
                e.Graphics.DrawString(text.Substring(0, chars), f, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                printPos += chars;
                // chars > 0 stops the job when nothing fits on a page, so PrintPage cannot be
                // asked for pages forever.
                e.HasMorePages = chars > 0 && chars < text.Length;
            }
        }

        public class PrintProgress : ProgressBar
        {
            public new int Value
            {
                get { return base.Value; }
                // DoEvents runs queued window messages here, which lets clicks such as Stop take
                // effect in the middle of a build.
                set { base.Value = value; Application.DoEvents(); }
            }
        }

        private void InitializeComponent()
        {
            oWeb = new WordControl(null);
            panelButtons = new Panel();
            progressBar = new PrintProgress();
            bnExit = new MirenoMenuButton();
            bnPrint = new MirenoMenuButton();
            bnPageSetup = new MirenoMenuButton();
            bnStopPrint = new MirenoMenuButton();
            panelButtons.SuspendLayout();
            SuspendLayout();
            oWeb.Dock = DockStyle.Fill;
            oWeb.Name = "oWeb";
            progressBar.Location = new Point(8, 20);
            progressBar.Size = new Size(200, 18);
            bnStopPrint.Location = new Point(214, 16);
            bnStopPrint.Size = new Size(72, 26);
            bnStopPrint.Text = "Dừng";
            bnStopPrint.Click += bnStopPrint_Click;
            bnPageSetup.Location = new Point(362, 16);
            bnPageSetup.Size = new Size(118, 26);
            bnPageSetup.Text = "Định dạng trang";
            bnPageSetup.Enabled = false;
            bnPageSetup.Click += bnPageSetup_Click;
            bnPrint.Location = new Point(486, 16);
            bnPrint.Size = new Size(72, 26);
            bnPrint.Text = "In";
            bnPrint.Enabled = false;
            bnPrint.Click += bnPrint_Click;
            bnExit.Location = new Point(562, 16);
            bnExit.Size = new Size(72, 26);
            bnExit.Text = "Thoát";
            bnExit.Click += bnExitClick;
            panelButtons.Controls.AddRange(new Control[] { progressBar, bnStopPrint, bnPageSetup, bnPrint, bnExit });
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 48;
            bnOK1.Visible = bnExit1.Visible = LineLabel.Visible = false;
            Controls.Add(oWeb);
            Controls.Add(panelButtons);
            Controls.SetChildIndex(oWeb, 0);
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
