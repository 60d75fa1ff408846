/*
 * Prints a list of question nodes into the hosted Word document, either as a question bank or as
 * an exam's base paper. LoadContent first writes a heading into Word. It then builds an Aspose
 * document question by question, adding optional detail info, the question body, an answer marker
 * tag and a break, and updates the progress bar as it goes. At the end the Aspose document is
 * converted to WordML and inserted after the heading. When the tooltip connection is the main
 * database connection, the exam mode also limits each query to the current subject, passes hide =
 * 1 and saves the result as DEGOC.doc.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using ElteLor.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;
using System.IO;
using Aspose.Words;
using System.Drawing;
using SelvaRa.Common;
using SelvaRa.TreeHelper;

namespace SelvaRa.Print
{
    public class PrintBank : PrintForm
    {
        /// <summary>
        /// When true, each question is preceded by its info block and a "Nội dung câu hỏi" label.
        /// </summary>
        public bool printDetail = true;
        public bool printNewPage = true;
        /// <summary>
        /// Must be set before LoadContent runs; it is printed in Nbr order.
        /// </summary>
        public SelvaRa.TreeHelper.QuestionNode[] list = null;
        private System.ComponentModel.IContainer components = null;

        public PrintBank()
        {
            InitializeComponent();
        }
        private void PrintBank_Load(object sender, EventArgs e)
        {
            // The wait indicator stays on while the Word control is navigating.
            Program.StartWait(this);
            this.Text = PubFuncs.FormatText("In Đề Thi Gốc");
            oWeb.Navigate("");
            Program.StopWait();
        }
        public override void LoadContent()
        {
            // A failed Activate is ignored so that printing still goes ahead.
            try
            {
                // moi
                oWeb.oWordApp.Activate();
            }
            catch
            {
                // ignore
            }
            Document doc = new Document();

            // i is 1-based for the progress percentage; hide is 0 in bank mode and 1 in exam mode,
            // and the single-question print gets hide + 1.
            int i = 1, hide = 0; ;
            string SQLSelect = "Select q.*,ClassNbr From Question q left join QClass c on q.ClassID=c.ClassID Where QuestionID=@0 ";
            if (SelvaRa.TreeHelper.ToolTipProvider.conn.Equals(DbConnect.Connection))
            {
                // Moi : In thi cho hoi doi khac dap an
                oWeb.oWordDoc.Content.Text = "Kỳ thi: " + SelvaRa.Common.StringFunctions.UpperCase(PublicVars.CurExamDescr) + "\nMôn thi: "
                           + SelvaRa.Common.StringFunctions.UpperCase(PublicVars.CurPaperInfo.Descr) + "\n\n\n";
                // In both modes CurPaperInfo.ID is passed as the second argument, but only the
                // exam query binds it as @1.
                SQLSelect += "And q.SubjectID=@1";
                hide = 1;
            }
            else
            {
                // In ngan hang cau hoi
                oWeb.oWordDoc.Content.Text = "IN NGÂN HÀNG CÂU HỎI:\n\n\n";
            }
            foreach (var row in list.OrderBy(r => r.Nbr))
            {
                if (printDetail)
                {
                    // A question with child questions goes through the multi-question routines and
                    // the others go through the single-question ones.
                    if (row.NoOfChildren > 0)
                        AsposePrinter.MQPrintInfo(doc, row.Guid);
                    else
                        AsposePrinter.SQPrintInfo(doc, row.Guid);
                    AsposePrinter.AppendText(doc, "Nội dung câu hỏi", null);
                }
                DataRow dr = DbConnect.Select(SQLSelect, ToolTipProvider.conn, row.Guid, PublicVars.CurPaperInfo.ID).AsEnumerable().FirstOrDefault();
                try
                {
                    if (row.NoOfChildren > 0)
                        AsposePrinter.MPrint(doc, dr, 0, true, hide, false);
                    else
                    {
                        AsposePrinter.SPrint(doc, dr, 0, true, hide + 1, false);
                    }

                    // Child questions get no answer marker.
                    if (dr.Field<bool?>("ChildYN") != true)
                    {
                        // This branch is taken for DiffID 0 or 3 (0 also when unparsable) with a
                        // ClassNbr that is empty or all zeros, and there the marker is written
                        // only when SkipAnswersYN is true. For example, DiffID 2 falls to the else
                        // branch, which always writes the marker.
                        if (("0,3".Contains(StringFunctions.AsString(StringFunctions.ParseInt(dr["DiffID"], 0))))
                            && (!(StringFunctions.AsString(dr["ClassNbr"]).Replace("0", "") != "")))
                        {
                            if (dr.Field<bool?>("SkipAnswersYN") == true)
                            {
                                AsposePrinter.AppendText(doc, $"[<O a=`{dr["TheAnswer"]}` c=`{dr["ClassNbr"]}` d=`{dr["DiffID"]}`>]", null);
                            }
                        }
                        else
                        {
                            AsposePrinter.AppendText(doc, $"[<O a=`{dr["TheAnswer"]}` c=`{dr["ClassNbr"]}` d=`{dr["DiffID"]}`>]", null);
                        }
                    }
                    AsposePrinter.AppendText(doc, "[<br>]", null);

                }
                catch (Exception ex)
                {
                    // Any failure reports the question number and stops the loop, but the
                    // questions already built are still inserted below.
                    MsgBox.Show("Lỗi in câu hỏi " + row.Nbr + "\n" + ex.Message);
                    break;
                }

                try
                {
                    // Percentage of the list done: item 25 of 50 gives 50. Assignment errors are
                    // swallowed so that they cannot abort printing.
                    progressBar.Value = (int)Math.Round((i++) * 100f / list.Length);
                }
                catch
                {
                    // do nothing
                }
            }// end foreach

            using (MemoryStream dataStream = new MemoryStream())
            {
                // Setting Start to End collapses the range to the end of the heading text, so the
                // converted UTF-8 WordML is appended rather than replacing it.
                doc.Save(dataStream, Aspose.Words.SaveFormat.WordML);
                Word.Range range = oWeb.oWordDoc.Content;
                range.Start = range.End;
                range.InsertXML(Encoding.UTF8.GetString(dataStream.ToArray()));
            }

            // The progress reset and the button change go through Invoke so that they run on the
            // form's own thread.
            Invoke(new Action(() =>
            {
                progressBar.Value = 0;
                bnStopPrint.Enabled = false;
            }));

            base.LoadContent();
            if (SelvaRa.TreeHelper.ToolTipProvider.conn.Equals(DbConnect.Connection))
            {
                // Only the exam mode saves a file.
                string filename = AsposePrinter.GetFileSave(@"DEGOC.doc");

                SaveFile(filename, "Đã lưu đề thi gốc vào " + filename, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // oWeb
            // 
            this.oWeb.Size = new System.Drawing.Size(634, 391);
            // 
            // PrintBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintBank";
            this.ShowInTaskbar = true;
            this.Load += new System.EventHandler(this.PrintBank_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
