/*
 * Generates a standard paper, or a "Swap" paper, chosen by SwapOrStd, inside the Word interop
 * document shown by oWeb. Loading the form reads the subject's template, header and footer blobs
 * and opens the template. LoadContent fills the placeholder values, writes the heading, and prints
 * every question group through AsposePrinter into an Aspose document. It then merges that document
 * into the Word one as WordML, appends the footer and saves. In web mode the heading becomes a
 * plain table and the result is saved as a web archive, which OnClosed reads back and stores with
 * the answer key in SwapPaper.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SelvaRa.Common;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using SelvaRa.Question;
using System.IO;
using ElteLor.Windows.Forms;
using Aspose.Words;
using System.Linq;
using SelvaRa.WordApp;
using Aspose.Words.Tables;
using Aspose.Words.Drawing;
using Aspose.Words.Layout;
using Aspose.Words.Replacing;

namespace SelvaRa.Print
{
    public class PrintStdSwap : PrintForm
    {
        /// <summary>
        /// ma de
        /// </summary>
        public Guid PaperID;
        /// <summary>
        /// Compared only with "Swap"; any other value gives the standard paper. The raw text is
        /// also spliced into the view name v{SwapOrStd}QuestionGroup and into the temp template
        /// file name.
        /// </summary>
        public string SwapOrStd;
        /// <summary>
        /// Switches between the printed and the web archive output paths in LoadContent and
        /// OnClosed.
        /// </summary>
        public bool ForWeb = false;

        /// <summary>
        /// Placeholder values used by UpdateHFFTFieldValues. GetHFFTVariables fills them, and any
        /// that it can't fill keep their initial value.
        /// </summary>
        private string socaudinhnghia;
        private string made = "";
        private string mon = "";
        private string ngay = "";
        private string tgian = "";
        private string tgAmt = "";
        private string socau = "";
        /// <summary>
        /// Set only once the web archive has been saved; OnClosed does nothing while it is empty.
        /// </summary>
        private string htmPath="";

        /// <summary>
        /// Holds the subject's text1 to text5 columns, in that order, for the {dethi_text1} to
        /// {dethi_text5} placeholders.
        /// </summary>
        private string[] sText = new string[5];
        /// <summary>
        /// Template, header and footer blobs read in the Load handler; each is null when its
        /// database value is missing.
        /// </summary>
        private byte[] tpContent;
        private byte[] hdContent;
        private byte[] ftContent;

        /// <summary>
        /// Radio input tag as it appears in the web archive text, where "=3D" is the
        /// quoted-printable form of "=". GetFirstAnswers and UpdateHTML search for it.
        /// </summary>
        const string optionCode = "<INPUT TYPE=3D\"RADIO\">";

        private System.ComponentModel.IContainer components = null;

        public PrintStdSwap()
        {
            InitializeComponent();
            TemplateFile = "QPrintPreview.doc";
            
        }

        private void PrintStdSwap_Load(object sender, EventArgs e)
        {
            Program.StartWait(this);

            Text = PubFuncs.FormatText("In Đề Thi " + (SwapOrStd == "Swap" ? "Hoán Vị" : "Chuẩn"));

            // Assumes the current subject row exists; Rows[0] is read without a check.
            DataTable dt = DbConnect.Select("select headerid,footerid,templateid from subject where subjectid=@0",PublicVars.CurPaperInfo.ID);

            // Left joining from the one-row dummy select always yields exactly one row. A missing
            // header, footer or template shows up as a null column, not as an empty table.
            DataTable dtContent = DbConnect.Select("select h.content hd, f.content ft, t.content tp from (select 1 v) s left join hfft h on h.hfftid=@0 left join hfft f on f.hfftid=@1 left join PrintTemplate t on t.templateid=@2", DbConnect.CnMain,dt.Rows[0][0],dt.Rows[0][1],dt.Rows[0][2]);

            tpContent = dtContent.Rows[0]["tp"] as byte[];
            hdContent = dtContent.Rows[0]["hd"] as byte[];
            ftContent = dtContent.Rows[0]["ft"] as byte[];

            if (tpContent != null)
            {
                try
                {
                    // The template is written to Temp under the SwapOrStd name and opened from
                    // there. Any failure is swallowed, which leaves the view without the template.
                    string tempPath = Path.Combine(PublicVars.CurDir, "Temp", SwapOrStd + ".doc");
                    Directory.CreateDirectory(Path.GetDirectoryName(tempPath));
                    File.WriteAllBytes(tempPath, tpContent);
                    oWeb.LoadDocument(tempPath);
                }
                catch { }
            }
            else
            {
                oWeb.Navigate(TemplateFile);
            }
            
            Program.StopWait();
        }

        /// <summary>
        /// Inserts a 4x2 table of labels and bold values at the given range. It is used instead of
        /// the header blob when ForWeb is set.
        /// </summary>
        private void PrintWebHeader(Microsoft.Office.Interop.Word.Range range)
        {
             object Auto= null, FitContent= WdAutoFitBehavior.wdAutoFitContent;
             Microsoft.Office.Interop.Word.Table newTable= range.Tables.Add(range, 4, 2, ref Auto, ref FitContent);

                newTable.Cell(1, 1).Range.Text = "MÃ MÔN";
                newTable.Cell(1, 2).Range.Text = PublicVars.CurPaperInfo.Nbr;
                newTable.Cell(1, 2).Range.Font.Bold = 1;
                newTable.Cell(2, 1).Range.Text = "TÊN MÔN";
                newTable.Cell(2, 2).Range.Text = PublicVars.CurPaperInfo.Descr;
                newTable.Cell(2, 2).Range.Font.Bold = 1;
                newTable.Cell(3, 1).Range.Text = "MÃ ĐỀ";
                // The paper code is shown as the GUID text with braces and hyphens removed, then
                // upper-cased, for example {1a2b-3c} becomes 1A2B3C.
                newTable.Cell(3, 2).Range.Text = StringFunctions.UpperCase(StringFunctions.AsString(PaperID).Replace("{","").Replace("}","").Replace("-",""));
                newTable.Cell(3, 2).Range.Font.Bold = 1;
                newTable.Cell(4, 1).Range.Text = "SỐ CÂU HỎI";
                newTable.Cell(4, 2).Range.Text = StringFunctions.AsString(socau);
                newTable.Cell(4, 2).Range.Font.Bold = 1;
        }

        /// <summary>
        /// Saves the document in Word's web archive format with US-ASCII encoding. Save errors are
        /// swallowed, so a missing output file is the only sign of failure.
        /// </summary>
        void SaveHTML(Microsoft.Office.Interop.Word.Document doc, object filename)
        {
            object WdFormatHTML = WdSaveFormat.wdFormatWebArchive;
            object oConfirmConversions = false;
            object oLockComments = true;
            object oAddToRecentFiles = false;
            object oSaveNativePictureFormat = false;
            object oSaveFormsData = true;
            object oSaveAsAOCELetter = true;
            object oAllowSubstitutions = false;
            object oEncoding = MsoEncoding.msoEncodingUSASCII;
            object oInsertLineBreaks = false;
            object oOutputEncodingWorks = false;
            object oLineEndingType = WdLineEndingType.wdCRLF;
            object oUseCompressedStyles = false;
            object oMissing = System.Reflection.Missing.Value;
            
            try
            {
                doc.SaveAs(ref filename,
                ref WdFormatHTML, ref oConfirmConversions, ref oMissing,
                ref oLockComments, ref oMissing, ref oAddToRecentFiles,
                ref oSaveNativePictureFormat, ref oSaveFormsData,
                ref oSaveAsAOCELetter, ref oAllowSubstitutions,
                ref oEncoding, ref oInsertLineBreaks, ref oOutputEncodingWorks,
                ref oLineEndingType, ref oUseCompressedStyles);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns one position per question (socau of them): the start of each successive option-A
        /// radio tag, each search beginning just past the previous hit. If a search fails, IndexOf
        /// gives -1, so the next search restarts from 0.
        /// </summary>
        int[] GetFirstAnswers(string html)
        {
            int[] result = new int[StringFunctions.ParseInt( socau,0)];
            int index = 0;
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = html.IndexOf(optionCode + "A.", index);
                index = result[i] + 1;
            }
            return result;
        }
        /// <summary>
        /// Gives every option radio tag a NAME of Q{question number} and a VALUE of its letter.
        /// </summary>
        string UpdateHTML(string htmlString)
        {
            string str = htmlString;
            int[] indexes = GetFirstAnswers(str);

            Regex regex = null;
            string c = "";
            // Questions are handled from last to first. Each replacement lengthens the string
            // after its own position, so the stored start indexes of earlier questions stay valid.
            for (int i = indexes.Length; i > 0; i--)
            {
                for (int j = 1; j <= 5; j++)
                {
                    c = AnswerHelper.ChangeToABC(j);
                    regex = new Regex(optionCode + c);
                    // Replaces only the first match at or after that question's start. For
                    // question 2 starting at 900, the first tag followed by "A" after 900 becomes
                    // `<INPUT TYPE=3D"RADIO" NAME="Q2" VALUE="A">A`.
                    str = regex.Replace(str, string.Format("<INPUT TYPE=3D\"RADIO\" NAME=\"Q{0}\" VALUE=\"{1}\">", i, c) + c, 1, indexes[i - 1]);
                }
            }
            return str;
        }

        /// <summary>
        /// Builds one letter per swapped question, in Cautron order. The letter names the troncl1
        /// to troncl5 column that equals dapan, with F when none does. For example, dapan matching
        /// troncl3 then troncl1 gives "CA".
        /// </summary>
        string GetAnswers()
        {
            DataTable dt = DbConnect.Select("Select * From _SwapInfo Where PaperID=@0 And SubjectID=@1 Order By Cautron ",PaperID,PublicVars.CurPaperInfo.ID);
            string s = "";
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["dapan"].Equals(dr["troncl1"])) s += "A";
                else if (dr["dapan"].Equals(dr["troncl2"])) s += "B";
                else if (dr["dapan"].Equals(dr["troncl3"])) s += "C";
                else if (dr["dapan"].Equals(dr["troncl4"])) s += "D";
                else if (dr["dapan"].Equals(dr["troncl5"])) s += "E";
                else s += "F";
            }

            return s;
        }

        
        public override void LoadContent()
        {
            // Starts from the template blob when one exists, so Aspose output carries its styles;
            // otherwise it starts from an empty document.
            Aspose.Words.Document APDoc = tpContent == null ? new Aspose.Words.Document() : new Aspose.Words.Document(new MemoryStream(tpContent));
            
            // Must run before the heading and footer are written, because they replace
            // placeholders with the values set here.
            GetHFFTVariables(PaperID);
            if (!ForWeb)
            {
                PrintHeaderFooter();
                PrintHeadingFooting(true);
            }

            if (ForWeb)
            {
                PrintWebHeader(oWeb.oWordDoc.Content);
            }

            // @0 is PaperID and @1 the subject ID. For Swap, it takes the groups of this paper
            // whose question has the lowest testorderno in its group for the subject, skipping
            // group 0, in OrderNo order. For the standard paper, it takes the SamplePaperGroup
            // rows in GroupNo order.
            string cmdText = SwapOrStd == "Swap"
                ?
@"
select s.GroupNo GroupNo,OrderNo from vSwapQuestionGroup s join
(
	select QuestionID from Question q join (select min(testorderno) ord from Question where SubjectID=@1 group by groupno) as g 
    on q.testorderno=g.ord where q.SubjectID=@1
) gn on s.QuestionID = gn.QuestionID where s.PaperID=@0 and s.GroupNo > 0
order by OrderNo
"
 :
"Select GroupNo, GroupNo OrderNo From SamplePaperGroup Where PaperID=@0 order by GroupNo";
                

            DataTable dt = DbConnect.Select(cmdText, PaperID, PublicVars.CurPaperInfo.ID);
            var dt1 = DbConnect.Select("Select 0 From "+PublicVars.EPrintPaperContent+" Where PaperID=@1 And ifnull(GroupYN,0)<>1", PublicVars.CurPaperInfo.ID, PaperID);
            // Number of non-group rows for the paper, used only as the 100% mark of the progress
            // bar.
            var total = dt1.Rows.Count;
            string qNo = "";
            int grpIndex = 0;
            // Numbering continues from the paper's Start value: with Start 11, questNo begins at
            // 10 and the first question printed is 11.
            int questNo = PublicVars.CurPaperInfo.Start > 1 ? PublicVars.CurPaperInfo.Start - 1 : 0;
            do
            {
                // GroupNo is read only when there are at least two groups. With zero or one group,
                // qNo stays empty and a single pass prints every non-child row.
                if (dt.Rows.Count > 1)
                {
                    qNo = StringFunctions.AsString(dt.Rows[grpIndex]["GroupNo"]);
                }

                if (qNo != "")
                {
                    // The group number and SwapOrStd are pasted into the SQL text; only @1, bound
                    // to PaperID, is a parameter.
                    dt1 = DbConnect.Select("Select * FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=@1 AND ifnull(ChildYN,0)<>1 AND QuestionID in (Select Distinct QuestionID From v" + SwapOrStd + "QuestionGroup Where PaperID=@1 And GroupNo=" + qNo + ") ORDER BY OrderNo", PublicVars.CurPaperInfo.ID, PaperID);
                    AsposePrinter.PrintGroup(APDoc, PublicVars.CurPaperInfo.ID, qNo, ForWeb);

                }
                else
                {
                    dt1 = DbConnect.Select("Select * FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=@1 AND ifnull(ChildYN,0)<>1 ORDER BY OrderNo", PublicVars.CurPaperInfo.ID, PaperID);
                }
                var allDistinctGroupYN = dt1.AsEnumerable().Select(r => r["groupyn"]).Distinct().ToList();

                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    questNo++;
                    try
                    {
                        // A null GroupYN counts as a single question.
                        if (dt1.Rows[i].Field<bool?>("GroupYN") == true)
                        {
                            AsposePrinter.MPrint(APDoc, dt1.Rows[i], questNo, false, 2, ForWeb);
                            
                            // A group row takes up NoOfChildren numbers: at questNo 5 with 3
                            // children, questNo becomes 7 and the next question gets 8.
                            questNo += StringFunctions.ParseInt(dt1.Rows[i]["NoOfChildren"], 0) - 1;
                        }
                        else
                        {
                            AsposePrinter.SPrint(APDoc, dt1.Rows[i], questNo, false,2,ForWeb);
                        }
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show(string.Format("Lỗi in câu hỏi {0}\n{1}", questNo, ex.Message));
                        // Stops only the current group's rows; the do-while goes on to the next
                        // group.
                        break;
                    }
                    // Progress is set through Invoke so the control is updated on the form's
                    // thread.
                    this.Invoke(new Action(() =>
                    {
                        float percentReady = Math.Max(questNo - PublicVars.CurPaperInfo.Start, 0);
                        // With Start 11, total 40 and questNo 21: the clamp gives 10, and 10 * 100
                        // / 40 = 25 percent.
                        percentReady = Math.Min(percentReady, total) * 100 / total;
                        progressBar.Value = (int)Math.Round(percentReady); 
                    }));
                }
            }
            while (++grpIndex < dt.Rows.Count);

            var fileName = SwapOrStd == "Swap" ? made + ".doc" : "DECHUAN.doc";
            var filePath = AsposePrinter.GetFileSave(fileName);
            using (MemoryStream ms = new MemoryStream())
            {
                // The Aspose document is turned into WordML in memory and inserted as XML at the
                // collapsed end of the Word content, after any heading already written there.
                APDoc.Save(ms, Aspose.Words.SaveFormat.WordML);
                Microsoft.Office.Interop.Word.Range endRange = oWeb.oWordDoc.Content;
                endRange.Start = endRange.End;
                endRange.InsertXML(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
            }

            base.LoadContent();
            
            this.Invoke(new Action(() =>
            {
                progressBar.Value = 0;
                bnStopPrint.Enabled = false;
            }));

            if (!ForWeb)
            {
                // The footer is appended only after all questions, so it lands at the end of the
                // body.
                PrintHeadingFooting(false);
            }
            oWeb.oWordDoc.Save();
            if (!ForWeb)
            {
                var msg = "";
                if (ShowMessage)
                {
                    if (NumPages > 1)
                    {
                        msg = "Đã lưu các đề thi vào\n" + Path.Combine(PublicVars.ExamDir, PublicVars.CurExam) + "_" + PublicVars.CurPaperInfo.Nbr + "_xxx.doc";
                    }
                    else
                    {
                        msg = "Đã lưu đề thi vào\n" + Path.Combine(PublicVars.ExamDir, PublicVars.CurExam) + "_" + PublicVars.CurPaperInfo.Nbr + "_" + fileName;
                    }
                }
                // The save message is shown only for a standard paper whose exam has no swap
                // paper.
                var bShowMessage = SwapOrStd != "Swap" && !PublicVars.CurPaperInfo.HasSwapPaper;
                SaveFile(filePath, msg, bShowMessage);
            }
            else
            {
                // The path is kept in htmPath so that OnClosed can pick up the saved file.
                htmPath = AsposePrinter.GetFileSave(made + ".htm");
                SaveHTML(oWeb.oWordDoc, htmPath);
            }

            if (CloseWhenLoaded || ForWeb)
            {
                // Closing goes through Invoke, which triggers OnClosed and, in web mode, the
                // database upload.
                this.Invoke(new Action(() => this.Close()));
            }
        }

        void GetHFFTVariables(Guid PaperID)
        {

            DataTable dt3 = DbConnect.Select("Select * From vEPaperInfoAll Where PaperID=@0",PaperID);
            if (dt3.Rows.Count != 0)
            {
                DataRow dr = dt3.Rows[0];
                made = StringFunctions.AsString(dr["PaperNbr"]);
                mon = PublicVars.CurPaperInfo.Descr;
                socau = StringFunctions.AsString(PublicVars.CurPaperInfo.CurQuestCount);
                socaudinhnghia = StringFunctions.AsString(PublicVars.CurPaperInfo.QuestCount);
                // The date is built as two-digit day and month plus the year, so day 5 of month 3
                // gives "05/03/" followed by the year.
                if (dr["ExecuteDate"] != DBNull.Value)
                {
                    DateTime ms = (DateTime)dr["ExecuteDate"];
                    ngay = StringFunctions.AsString(ms.Day).PadLeft(2, '0') + "/" + StringFunctions.AsString(ms.Month).PadLeft(2, '0') + "/" + StringFunctions.AsString(ms.Year);
                }
                // ExecuteTime is shown as 24-hour hours and minutes, for example 14:05.
                if (dr["ExecuteTime"] != DBNull.Value) tgian = ((DateTime)dr["ExecuteTime"]).ToString("HH:mm");
                if (dr["ExecutingTimeAmt"] != DBNull.Value) tgAmt = StringFunctions.AsString(dr["ExecutingTimeAmt"]);
            }

            DataTable dt2 = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", PublicVars.CurPaperInfo.Nbr);
            if (dt2.Rows.Count > 0)
            {
                // The subject is looked up by its number, and the fields are filled only when a
                // match exists; otherwise the array keeps its previous entries.
                for (int i = 1; i <= 5; i++)
                {
                    sText[i - 1] = StringFunctions.AsString(dt2.Rows[0]["text" + StringFunctions.AsString(i)]);
                }
            }
        }

        /// <summary>
        /// Runs the placeholder replacement over every header and footer range of every section of
        /// the template.
        /// </summary>
        void PrintHeaderFooter()
        {
            foreach (Microsoft.Office.Interop.Word.Section wordSection in oWeb.oWordDoc.Sections)
            {
                foreach (Microsoft.Office.Interop.Word.HeaderFooter wordHeader in wordSection.Headers)
                {
                    UpdateHFFTFieldValues(wordHeader.Range);
                }
                foreach (Microsoft.Office.Interop.Word.HeaderFooter wordFooter in wordSection.Footers)
                {
                    UpdateHFFTFieldValues(wordFooter.Range);
                }

            }
        }

        /// <summary>
        /// Replaces each known {…} placeholder inside the given range with the value gathered by
        /// GetHFFTVariables or the current paper info.
        /// </summary>
        void UpdateHFFTFieldValues(Microsoft.Office.Interop.Word.Range range)
        {
            AsposePrinter.InteropFindReplace(range, "{MAMON}", PublicVars.CurPaperInfo.Nbr);
            AsposePrinter.InteropFindReplace(range, "{TENMON}", PublicVars.CurPaperInfo.Descr);
            AsposePrinter.InteropFindReplace(range, "{TENKYTHI}",PublicVars.CurExamDescr);
            AsposePrinter.InteropFindReplace(range, "{MADE}", made);
            AsposePrinter.InteropFindReplace(range, "{PAPERDESCR}", mon);
            AsposePrinter.InteropFindReplace(range, "{EXECDATE}", ngay);
            AsposePrinter.InteropFindReplace(range, "{EXECTIME}", tgian);
            AsposePrinter.InteropFindReplace(range, "{EXECTIMEAMT}", tgAmt);
            AsposePrinter.InteropFindReplace(range, "{SOCAUHOI}", socau);
            AsposePrinter.InteropFindReplace(range, "{SOCAUDUKIEN}",socaudinhnghia);
            for (int i = 1; i <= 5; i++)
            {
                AsposePrinter.InteropFindReplace(range, "{dethi_text" + StringFunctions.AsString(i) + "}", sText[i - 1]);
            }
        }

        /// <summary>
        /// Inserts the header blob (true) or footer blob (false) at the last paragraph and fills
        /// its placeholders. It does nothing when that blob is null.
        /// </summary>
        void PrintHeadingFooting(bool header)
        {
            var bts = header ? hdContent : ftContent;
            if (bts != null)
            {
                if (!header)
                {
                    // Adding a paragraph first keeps the footer from overwriting the last line of
                    // the body.
                    oWeb.oWordDoc.Paragraphs.Add();
                }
                var range = oWeb.oWordDoc.Paragraphs.Last.Range;
                range.ToWord(bts);
                UpdateHFFTFieldValues(range);
                // Text in floating shapes is not part of the range, so each shape's text frame is
                // updated too. Shapes without text throw, and those errors are ignored.
                foreach (Microsoft.Office.Interop.Word.Shape objShape in oWeb.oWordDoc.Shapes)
                {
                    try
                    {
                        UpdateHFFTFieldValues(objShape.TextFrame.TextRange);
                    }
                    catch
                    { }
                }
                // Called only after the heading is inserted, to run WordCommon.RTrimRange over the
                // whole content before the questions are appended.
                if(header) WordCommon.RTrimRange(oWeb.oWordDoc.Content, true);
            }
        }

        /// <summary>
        /// In web mode, after a run that the user did not break, this reads the saved web archive
        /// and stores its bytes as SwapPaper.Content, with the GetAnswers letters in LockedBy.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (htmPath == "") return;
            if (!BrokenByUser && ForWeb)
            {
                // Retries the read for as long as the file exists and reading it fails. The update
                // runs once, after the first successful read; if the file is gone, nothing is
                // stored.
                while (File.Exists(htmPath))
                {
                    byte[] bytes = null;
                    try
                    { 
                        bytes = File.ReadAllBytes(htmPath);
                    }
                    catch{continue;}

                    var answers = GetAnswers();
                    DbConnect.ExecSql("Update SwapPaper Set Content=@0, LockedBy=@1 Where PaperID=@2",bytes, answers, PaperID);
                    break;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base form releases its own
        /// resources.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintStdSwap));
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // oWeb
            // 
            this.oWeb.Size = new System.Drawing.Size(634, 391);
            // 
            // bnExit
            // 
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.Location = new System.Drawing.Point(562, 16);
            // 
            // bnPrint
            // 
            this.bnPrint.FlatAppearance.BorderSize = 0;
            this.bnPrint.Location = new System.Drawing.Point(486, 16);
            // 
            // bnPageSetup
            // 
            this.bnPageSetup.FlatAppearance.BorderSize = 0;
            this.bnPageSetup.Location = new System.Drawing.Point(362, 16);
            // 
            // bnStopPrint
            // 
            this.bnStopPrint.FlatAppearance.BorderSize = 0;
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            this.images.Images.SetKeyName(4, "");
            this.images.Images.SetKeyName(5, "");
            this.images.Images.SetKeyName(6, "");
            this.images.Images.SetKeyName(7, "");
            this.images.Images.SetKeyName(8, "");
            this.images.Images.SetKeyName(9, "");
            this.images.Images.SetKeyName(10, "");
            this.images.Images.SetKeyName(11, "");
            this.images.Images.SetKeyName(12, "");
            this.images.Images.SetKeyName(13, "");
            this.images.Images.SetKeyName(14, "");
            this.images.Images.SetKeyName(15, "");
            this.images.Images.SetKeyName(16, "");
            this.images.Images.SetKeyName(17, "");
            this.images.Images.SetKeyName(18, "");
            this.images.Images.SetKeyName(19, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(21, "");
            this.images.Images.SetKeyName(22, "");
            this.images.Images.SetKeyName(23, "");
            this.images.Images.SetKeyName(24, "");
            this.images.Images.SetKeyName(25, "");
            this.images.Images.SetKeyName(26, "");
            this.images.Images.SetKeyName(27, "");
            this.images.Images.SetKeyName(28, "");
            this.images.Images.SetKeyName(29, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(31, "");
            this.images.Images.SetKeyName(32, "");
            this.images.Images.SetKeyName(33, "check.bmp");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            // 
            // PrintStdSwap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintStdSwap";
            this.ShowInTaskbar = true;
            this.Text = "McTEST-Lite v2010.01 - Chương Trình Quản Lý Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.PrintStdSwap_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
