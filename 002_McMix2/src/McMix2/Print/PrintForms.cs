/*
 * Builds a printable sample exam paper for one PaperID. LoadContent reads the paper's question
 * groups and questions from the database. It renders them into an in-memory Aspose.Words document
 * through AsposePrinter, then appends that document to the end of the Word document hosted in oWeb
 * before calling the base LoadContent. PrintHeader writes the paper's header fields into the first
 * table of that Word document and adds paragraphs for the subject list and section labels. Both
 * methods read PaperID, which the Guid constructor sets.
 */
using System;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Data;
using SelvaRa.Common;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using SelvaRa.Question;
using Aspose.Words;
using System.Linq;
using SelvaRa.WordApp;
using Aspose.Words.Tables;
using Aspose.Words.Drawing;
using Aspose.Words.Layout;
using Aspose.Words.Replacing;

namespace SelvaRa.Print
{
    public class PrintSample : PrintForm
    {
        public Guid PaperID;
        public bool b_PrintAnswer = true;
        private System.ComponentModel.IContainer components = null;

        public PrintSample()
        {
            InitializeComponent();
            TemplateFile = "SamplePaper.doc";
        }
        public PrintSample(Guid paper)
            : this()
        {
            // Chaining to this() runs InitializeComponent and sets TemplateFile before PaperID is
            // assigned.
            PaperID = paper;           
        }

        private void PrintSample_Load(object sender, EventArgs e)
        {
        }

        public override void LoadContent()
        {

            Aspose.Words.Document APDoc = new Aspose.Words.Document();

            DataTable dt = DbConnect.Select("Select * From SamplePaperGroup Where PaperID=@0 Order by GroupNo", PaperID);
            DataTable dt1 = DbConnect.Select("Select count(*) From SamplePaperQuestion Where PaperID=@0",PaperID);
            int TotalQuestion = StringFunctions.ParseInt(dt1.Rows[0][0],0);
            string qNo = "";
            int grpIndex = 0;
            int questNo=0;

            // A do-while runs at least once. With no group rows, Rows[0] throws, the catch
            // swallows it and qNo stays empty, so the else branch prints every question of the
            // paper once, ungrouped, and the loop ends because 1 < 0 is false.
            do
            {

                try
                {
                    qNo = StringFunctions.AsString(dt.Rows[grpIndex++]["GroupNo"]);
                }
                catch
                {
                }

                if (qNo != "")
                {
                    // GroupNo is spliced into the SQL text, while PaperID binds as @1, the second
                    // argument.
                    dt1 = DbConnect.Select("SELECT * FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=@1 AND ifnull(ChildYN,0) <> 1 AND QuestionID in (Select Distinct QuestionID From SamplePaperQuestion Where PaperID=@1 And GroupNo=" + qNo + ") ORDER BY OrderNo",PublicVars.CurPaperInfo.ID,PaperID);
                    // The group heading is printed before the group's questions so it precedes
                    // them in APDoc.
                    AsposePrinter.PrintGroup(APDoc, PaperID, qNo, false);

                }
                else
                {
                    dt1 = DbConnect.Select("SELECT * FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=@1 AND ifnull(ChildYN,0) <> 1 ORDER BY OrderNo",PublicVars.CurPaperInfo.ID,PaperID);
                }

                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    DataRow dr1 = dt1.Rows[i];
                    // questNo runs across all groups and is never reset per group.
                    questNo++;

                    try
                    {
                        if((StringFunctions.AsString(dr1["GroupYN"]) == "True"))
                        {

                           AsposePrinter.MPrint(APDoc, dr1, questNo, b_PrintAnswer,1, false);
                            // A group question numbers its children from questNo onward, so the
                            // counter skips past them. For example, questNo 5 with 3 children
                            // covers 5 to 7, questNo becomes 7, and the next row gets 8.
                            questNo += StringFunctions.ParseInt(dr1["NoOfChildren"],0) - 1;
                        }
                        else
                        {
                            AsposePrinter.SPrint(APDoc, dr1, questNo, b_PrintAnswer,1,false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error stops only the current group's rows. The outer do-while still
                        // moves on to the next group.
                        MsgBox.Show(string.Format("Lỗi in câu hỏi {0}\n{1}", questNo, ex.Message));
                        break;
                    }

                }
            }
            while (grpIndex < dt.Rows.Count);

            // APDoc is serialized as WordML and inserted as XML through Word interop, which joins
            // the two document models.
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                APDoc.Save(ms, Aspose.Words.SaveFormat.WordML);
                Microsoft.Office.Interop.Word.Range endRange = oWeb.oWordDoc.Content;
                // Moving Start to End collapses the range to the end of the content, so InsertXML
                // appends rather than replacing the template text.
                endRange.Start = endRange.End;
                endRange.InsertXML(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
            }
            // The base call comes after the generated questions are already in oWeb's document.
            base.LoadContent();
        }

        private void PrintHeader()
        {
            DataTable table = DbConnect.Select("Select * From SamplePaper Where PaperID=@0",PaperID);
            if (table.Rows.Count > 0)
            {
                DataRow dr = table.Rows[0];
                // Word interop collections are 1-based, so this is the template's first table; the
                // cells used need at least 6 rows and 4 columns.
                Microsoft.Office.Interop.Word.Table t = oWeb.oWordDoc.Tables[1];
                t.Cell(1, 2).Range.Text = StringFunctions.AsString(dr["PaperNbr"]);
                t.Cell(2, 2).Range.Text = StringFunctions.AsString(dr["Descr"]);
                t.Cell(3, 2).Range.Text = StringFunctions.AsString(dr["CreatedDate"]);
                t.Cell(4, 2).Range.Text = StringFunctions.AsString(dr["ApprovedDate"]);
                t.Cell(4, 4).Range.Text = StringFunctions.AsString(dr["ApprovedBy"]);
                t.Cell(5, 2).Range.Text = StringFunctions.AsString(dr["LockedDate"]);
                t.Cell(6, 2).Range.Text = StringFunctions.AsString(dr["NoOfQuestions"]);
                t.Cell(6, 4).Range.Text = StringFunctions.AsString(dr["SelectedQuestion"]);

                Microsoft.Office.Interop.Word.Range objRange = oWeb.oWordDoc.Paragraphs.Last.Range;
                object objCollapseEnd = WdCollapseDirection.wdCollapseEnd;
                // Each block first collapses to the end of the last paragraph and adds a new
                // paragraph, so text is written after existing content.
                objRange.Collapse(ref objCollapseEnd);
                objRange.InsertParagraphAfter();
                string sText = "Các môn thi trong đề:";
                DataTable dt2 = DbConnect.Select("SELECT * FROM SamplePaperSubject a, Subject b WHERE a.SubjectID=b.SubjectID And PaperID=@0 ORDER BY OrderNo", PaperID);
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    // Subject names follow the label, one per line, ordered by OrderNo; with no
                    // subjects only the label is written.
                    sText = sText + "\n" + StringFunctions.AsString(dt2.Rows[i]["Descr"]);
                }
                objRange.Text = sText;
                objRange.InsertAfter("\n");

                objRange = oWeb.oWordDoc.Paragraphs.Last.Range;
                objRange.Collapse(ref objCollapseEnd);
                objRange.InsertParagraphAfter();
                sText = "Ghi chú:";
                objRange.Text = sText;
                
                objRange = oWeb.oWordDoc.Paragraphs.Last.Range;
                objRange.Collapse(ref objCollapseEnd);
                objRange.InsertParagraphAfter();

                objRange = oWeb.oWordDoc.Paragraphs.Last.Range;
                objRange.Collapse(ref objCollapseEnd);
                objRange.InsertParagraphAfter();
                sText = "PHẦN CÂU HỎI";
                objRange.Text = sText;

                if (ExitProgress) return;
            }
        }

        /// <summary>
        /// Disposes designer components only when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the oWeb and form sizes and attaches the Load handler, suspending layout around the
        /// changes.
        /// </summary>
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
            // PrintSample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintSample";
            this.Load += new System.EventHandler(this.PrintSample_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
