/*
 * Builds printable answer sheets or answer keys in a Word document hosted by oWeb, one block per
 * exam paper. LoadContent goes to LoadMobileContent, which copies the template as RTF and then
 * walks the comma-separated PaperID list. For each paper it queries _SwapInfo and appends tagged
 * paragraphs and a numbered grid, or a single answer string when IsAnswer is set. LoadVertical and
 * LoadMobileVertical run the same per-paper loop with other layouts. Every layout then calls
 * GetHFFTVariables to fill the shared fields before UpdateHFFTFieldValues and PrintHeaderFooter
 * replace placeholders, and finally saves the file and calls base.LoadContent.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.Properties;
using System.Web;
using System.Web.UI;
using Aspose.Words.Replacing;
using System.Web.Script.Serialization;
using SelvaRa.Common;

namespace SelvaRa.Print
{
	public class PrintCard : PrintForm
	{
		/// <summary>
		/// Comma-separated paper Guids, each parsed by new Guid in turn; an empty string gives one
		/// pass with no database query.
		/// </summary>
		public string PaperID = "";
		/// <summary>
		/// Chooses answer-key output over blank answer sheets and also picks the saved file name.
		/// </summary>
		public bool IsAnswer = false;
		public bool IsVertical = false;
		#region variable
		/// <summary>
		/// Values written into the header and footer placeholders; GetHFFTVariables fills them and
		/// they keep earlier values when a source column is null.
		/// </summary>
		string made = "",mon ="",ngay="",tgian="",tgAmt="",socau="", socaudinhnghia ="";
		/// <summary>
		/// Holds the Subject columns text1 to text5 at indexes 0 to 4, matching the placeholders
		/// {dethi_text1} to {dethi_text5}.
		/// </summary>
		string[] sText = new string[5];
        /// <summary>
        /// Tag words wrapped in angle brackets around layout areas; only tagMADE goes through a
        /// constant, the other tags are written as literals.
        /// </summary>
        private const string tagSBD = "SBD";
        private const string tagMADE = "MADE";
        private const string tagBAILAM = "BAILAM";
        private const string tagHOTEN = "HOTEN";
        private System.ComponentModel.IContainer components = null;
       
		#endregion	
		#region Set Parameters
		public PrintCard()
		{			
            InitializeComponent();
		}
		/// <summary>
		/// this() runs InitializeComponent before TemplateFile is set.
		/// </summary>
		public PrintCard(string template) : this()		
		{
			TemplateFile = template;
        }
        
		private void PrintCard_Load(object sender, EventArgs e)
		{
            oWeb.Navigate(TemplateFile);            
		}		
		public void Run()
		{
			oWeb.Navigate(TemplateFile);
		}
		/// <summary>
		/// Every LoadContent call produces the mobile layout.
		/// </summary>
		public override void LoadContent()
		{
            LoadMobileContent();
		}

		public void LoadMobileContent()
		{
			// Starts as an empty table, so with no PaperID the Rows.Count checks give zero and the
			// paper code is blank.
			System.Data.DataTable dtSwap = new System.Data.DataTable();
			// Splitting "" yields one empty element, so the loop also tests PaperID != "" to stop
			// after one pass.
			string[] arrPaperID = PaperID.Split(',');
            Microsoft.Office.Interop.Word.Range range;
            #region Normal          
			int count = 0;
			int paperID = 0;
            #endregion
			// The template body goes through the clipboard and is read back as RTF so each later
			// paper can paste a fresh copy; this overwrites whatever the clipboard held.
			oWeb.oWordDoc.Content.Copy();
            string content = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Rtf);
			// The first paper uses the template already in the document, so only later papers
			// paste a copy.
			bool First = true;
            do
            {
                // Create new page
                if (!First)
                    if (!IsAnswer)
                    {
                        AsposePrinter.NewLine(oWeb.oWordDoc);
                        System.Windows.Forms.Clipboard.SetText(content, System.Windows.Forms.TextDataFormat.Rtf);
                        oWeb.oWordDoc.Paragraphs.Last.Range.Paste();
                    }

                // Question numbering base is Start - 1, clamped at 0; with Start 11 the first grid
                // cell reads No.11 because paperID is incremented before each write.
                paperID = Math.Max(0, PublicVars.CurPaperInfo.Start - 1);
                #region Normal
                if (PaperID != "")
                {
                    // One row per question of this paper in cautron order, with the answer letter
                    // in dapanhv and the paper code in SWPaperNbr; count++ moves to the next ID.
                    dtSwap = DbConnect.Select("Select cautron,dapanhv,SWPaperNbr From _SwapInfo Where PaperID=@0 And SubjectID=@1 ORDER BY cautron ASC",
                        new Object[] { new Guid(arrPaperID[count++]), PublicVars.CurPaperInfo.ID });
                }

                //tạo dòng mới
                AsposePrinter.NewLine(oWeb.oWordDoc);
                // After NewLine the last paragraph is the fresh empty line, so setting its Text
                // appends rather than overwrites earlier content.
                range = oWeb.oWordDoc.Paragraphs.Last.Range;
                //set kiểu chữ
                range.Font.Name = "Calibri";
                range.Font.Size = 13;
                // <MADE> mã đề <MADE>
                range.Text = string.Format("<{0}> {1} <{0}>", tagMADE, dtSwap.Rows.Count > 0 ? dtSwap.Rows[0]["SWPaperNbr"] : (object)"");

                if (IsAnswer)
                {
                    //BAILAM
                    string cautl = String.Join("", dtSwap.AsEnumerable().Select(x => x["dapanhv"].ToString()).ToArray());
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    range.Text = "<BAILAM> " + cautl + " <BAILAM>";
                }
                else
                {
                    // <SBD> số báo danh <SBD>
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    // Spaces between the inner brackets leave a blank of 30 characters; the name
                    // line below uses 60.
                    range.Text = "<SBD> <" + ("".PadLeft(30, ' ')) + "> <SBD>";
                    range.Paragraphs.SpaceBefore = oWeb.oWordApp.CentimetersToPoints(0.2f);
                    range.Paragraphs.SpaceAfter = oWeb.oWordApp.CentimetersToPoints(0.2f);
                    // <HOTEN> Họ tên sinh <HOTEN>
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    range.Paragraphs.SpaceBefore = oWeb.oWordApp.CentimetersToPoints(0.2f);
                    range.Paragraphs.SpaceAfter = oWeb.oWordApp.CentimetersToPoints(0.2f);
                    range.Text = "<HOTEN> <" + ("".PadLeft(60, ' ')) + "> <HOTEN>";
                    // <BAILAM> làm bài thi <BAILAM>
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    range.Text = "<BAILAM>";
                    //Insert bảng
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    Int32 rows = (dtSwap.Rows.Count);
                    Int32 cols = 5;
                    // Ceiling division: 23 questions over 5 columns gives 4 remainder 3, so 5
                    // rows.
                    rows = rows / cols + (rows % cols > 0 ? 1 : 0);
                    Microsoft.Office.Interop.Word.Table mobileTable = range.Tables.Add(range, rows, cols);
                    for (Int32 i = 1; i <= rows; i++)
                    {
                        mobileTable.Rows[i].Height = oWeb.oWordApp.CentimetersToPoints(1f);
                        for (Int32 j = 1; j <= cols; j++)
                        {
                            paperID++;
                            mobileTable.Cell(i, j).Range.Text = "No." + paperID.ToString().PadLeft(2, '0') + ":";
                            // Stops after the last question number (row count plus base); with 23
                            // questions and base 0 this ends at No.23 in row 5, column 3, leaving
                            // the last two cells empty.
                            if (paperID == dtSwap.Rows.Count + Math.Max(0, PublicVars.CurPaperInfo.Start - 1))
                                break;
                        }
                    }
                    // The closing <BAILAM> goes into the paragraph after the table.
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    range.Text = "<BAILAM>";
                }
                #endregion
                // Kiểm tra xem mã đề đó có giãn trang hay không
                if(!IsAnswer)
                    if (count < arrPaperID.Length && (PrintCardOption.BreakPage || count % 2 == 0))
                        AsposePrinter.NewPage(oWeb.oWordDoc);

                // The page break just before this runs only for sheets, when papers remain and
                // BreakPage is set or count is even; count is already advanced, so breaks fall
                // after the 2nd, 4th and later papers and two papers share a page. Clearing First
                // makes later sheet passes paste the template.
                First = false;
            } while (count < arrPaperID.Length && PaperID != "");//end do
			// Tiêu đề Header, Footer

            this.GetHFFTVariables(PaperID);
            this.UpdateHFFTFieldValues(oWeb.oWordDoc.Content);
            PrintHeaderFooter();
			
			// GetFileSave turns the file name, chosen by IsAnswer, into the path passed to
			// SaveFile.
			string strFName =IsAnswer?"phieudapan_mobile.doc":"phieutraloi_mobile.doc";	
			string strFilePath = AsposePrinter.GetFileSave(strFName);                    
            SaveFile(strFilePath, "Đã xuất xong file:\n"+ strFilePath, false);
            base.LoadContent();
		}
		/// <summary>
		/// In phếu trả lời ngang
		/// </summary>
		private void LoadVertical( )
		{
			System.Data.DataTable dtSwap = new System.Data.DataTable();
			string[] arrPaperID = PaperID.Split(',');

			// One label column plus one per answer, and one header row plus one per question; 4
			// answers and 40 questions give a 41 by 5 table.
			int numCol = PublicVars.CurPaperInfo.NoOfAnswers +1;//Số câu hỏi
			int numRow = PublicVars.CurPaperInfo.CurQuestCount + 1;//Số câu trả lời

			Microsoft.Office.Interop.Word.Table t = null;
			Microsoft.Office.Interop.Word.Range range;
			// Interop's Tables.Add takes these options by ref as object, hence the boxed locals.
			object DefaultTableBehavior = Microsoft.Office.Interop.Word.WdDefaultTableBehavior.wdWord9TableBehavior;
            object AutoFitBehavior =
             Microsoft.Office.Interop.Word.WdAutoFitBehavior.wdAutoFitFixed;

			// Reset for each paper so every table numbers its rows from 1.
			int cauDem = 0;
			int count = 0;
            do
            {
                cauDem = 0;

                //Chèn dòng mới
                AsposePrinter.NewLine(oWeb.oWordDoc);

                if (PaperID != "")
                {
                    dtSwap = DbConnect.Select("Select cautron,dapanhv,SWPaperNbr From _SwapInfo Where PaperID=@0 And SubjectID=@1 ORDER BY cautron ASC", new Object[] { new Guid(arrPaperID[count++]), PublicVars.CurPaperInfo.ID });
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    range.Text = "Mã đề: " + dtSwap.Rows[0]["SWPaperNbr"].AsString();
                    range.Font.Bold = 1;
                    range.Font.Size = 12;
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                }

                // c1 shades the cell matching the answer and c2 every other cell; AnsColored swaps
                // which of the two configured colours each one gets.
                Microsoft.Office.Interop.Word.WdColor c1 = PrintCardOption.AnsColored ? PrintCardOption.NotAnswerColor : PrintCardOption.AnswerColor;
                Microsoft.Office.Interop.Word.WdColor c2 = !PrintCardOption.AnsColored ? PrintCardOption.NotAnswerColor : PrintCardOption.AnswerColor;
                //Chèn new line
                AsposePrinter.NewLine(oWeb.oWordDoc);
                range = oWeb.oWordDoc.Paragraphs.Last.Range;
                t = range.Tables.Add(range, numRow, numCol, ref DefaultTableBehavior, ref AutoFitBehavior);
                t.Select();
                //--- Cột số thứ tự
                for (int i = 1; i <= numRow - 1; i++)
                {
                    cauDem++;
                    t.Cell(i + 1, 1).Range.Text = StringFunctions.AsString(cauDem);
                    t.Cell(i + 1, 1).Range.Font.Bold = 1;
                    t.Cell(i + 1, 1).Range.Paragraphs.Format.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                }
                //--- Dòng thứ tự CHAR
                for (int i = 1; i <= numCol - 1; i++)
                {
                    // Column letters start at 65, 'A', so i = 4 writes 'D'.
                    t.Cell(1, i + 1).Range.Text = StringFunctions.AsString((char)(65 + i - 1));
                    t.Cell(1, i + 1).Range.Font.Bold = 1;
                    t.Cell(1, i + 1).Range.Paragraphs.Format.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                }

                //Bôi đen đáp án
                //Nếu chỉ có IsAnswer => Đánh dáu đáp án tự động
                if (IsAnswer)
                {
                    for (int i = 1; i <= numRow - 1; i++)
                    {
                        for (int ii = 1; ii <= numCol - 1; ii++)
                        {
                            try
                            {
                                // The answer's first character minus 64 gives its column index,
                                // e.g. 'C' (67) gives 3, shaded at table column 4; any exception
                                // for a cell leaves that cell unshaded.
                                if (ii != Convert.ToInt32(dtSwap.Rows[i - 1]["dapanhv"].AsString()[0]) - 64)
                                    t.Cell(i + 1, ii + 1).Range.Shading.BackgroundPatternColor = c2;
                                else
                                    t.Cell(i + 1, ii + 1).Range.Shading.BackgroundPatternColor = c1;
                            }
                            catch { }
                        }
                    }
                }
                // Kiểm tra trang đó có rẽ hay không so với trang trước đó
                if (count < arrPaperID.Length)
                    if (PrintCardOption.BreakPage || count % 2 == 0)
                        AsposePrinter.NewPage(oWeb.oWordDoc);
            } while (count < arrPaperID.Length && PaperID != "");//end do
            // Tiêu đề Header, Footer
            GetHFFTVariables(PaperID);
            // Same order as the other layouts: fields first, then body, then headers and footers.
            UpdateHFFTFieldValues(oWeb.oWordDoc.Content);
            PrintHeaderFooter();
			
				// Lưu phiếu trả lời và phiếu đáp án đề thi
				string strFName =IsAnswer?"phieudapan.doc":"phieutraloi.doc";	
				// File names differ from the other two layouts, so each layout's output stays
				// separate.
				string strFilePath = AsposePrinter.GetFileSave(strFName);                    
                
				SaveFile(strFilePath, "Đã xuất xong file: \n"+ strFilePath, false);
            
            base.LoadContent();
            
        }
		/// <summary>
		/// In phếu trả lời ngang cho Mobile
		/// </summary>
		private void LoadMobileVertical()
		{
			System.Data.DataTable dtSwap = new System.Data.DataTable();
			string[] arrPaperID = PaperID.Split(',');

			int cauDem = 0;
			Microsoft.Office.Interop.Word.Range range;
			int count = 0;
            do
            {
                cauDem = 0;

                //Chèn dòng mới
                AsposePrinter.NewLine(oWeb.oWordDoc);

                if (PaperID != "")
                {
                    dtSwap = DbConnect.Select("Select cautron,dapanhv,SWPaperNbr From _SwapInfo Where PaperID=@0 And SubjectID=@1 ORDER BY cautron ASC", new Object[] { new Guid(arrPaperID[count++]), PublicVars.CurPaperInfo.ID });
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    range.Text = "Mã đề: " + dtSwap.Rows[0]["SWPaperNbr"].AsString();
                    range.Font.Bold = 1;
                    range.Font.Size = 12;
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                }

                //Chèn new line
                AsposePrinter.NewLine(oWeb.oWordDoc);
                range = oWeb.oWordDoc.Paragraphs.Last.Range;
                range.Font.Name = "Courier New";
                range.Font.Size = 14;
                // Unlike LoadMobileContent there are no spaces inside the tags, e.g.
                // "<MADE>132<MADE>", in Courier New 14.
                range.Text = string.Format("<{0}>{1}<{0}>", tagMADE, dtSwap.Rows.Count > 0 ? dtSwap.Rows[0]["SWPaperNbr"] : (object)"");

                if (IsAnswer)
                {
                    //cau dap an
                    string cautl = String.Join("", dtSwap.AsEnumerable().Select(x => x["dapanhv"].ToString()).ToArray());
                    //--- Bỏ xuống 1 dòng
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    // The answer string is wrapped in <DAPAN> tags rather than <BAILAM>.
                    range.Text = "<DAPAN>" + cautl + "<DAPAN>";
                }
                else
                {
                    Microsoft.Office.Interop.Word.Table mobileTable;
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    Int32 rows = (dtSwap.Rows.Count);
                    Int32 cols = 4;
                    // Ceiling rows over 4 columns, with the table created at least 20 rows tall;
                    // only the computed rows get labels, so 30 questions give 8 rows labelled C01
                    // to C32.
                    rows = rows / cols + (rows % cols > 0 ? 1 : 0);
                    mobileTable = range.Tables.Add(range, Math.Max(rows, 20), 4);
                    for (Int32 i = 1; i <= rows; i++)
                    {
                        for (Int32 j = 1; j <= cols; j++)
                        {
                            cauDem++;
                            // Labels pad to two digits, e.g. "C05:_".
                            mobileTable.Cell(i, j).Range.Text = "C" + cauDem.ToString().PadLeft(2, '0') + ":_";
                        }
                    }
                }
                // Kiểm tra trang đó có rẽ hay không so với trang trước đó
                if (count < arrPaperID.Length)
                    if (PrintCardOption.BreakPage || count % 2 == 0)
                        AsposePrinter.NewPage(oWeb.oWordDoc);

            } while (count < arrPaperID.Length && PaperID != "");//end do
            // Tiêu đề Header, Footer
            GetHFFTVariables(PaperID);
            UpdateHFFTFieldValues(oWeb.oWordDoc.Content);
            PrintHeaderFooter();

            // Answer keys and sheets get their own names for this layout.
            string strFName = IsAnswer ? "mob_phieudapan.doc" : "mob_phieutraloi.doc";
            string strFilePath = AsposePrinter.GetFileSave(strFName);

            SaveFile(strFilePath, "Đã xuất xong file: \n" + strFilePath, false);
            base.LoadContent();
		}
		/// <summary>
		/// Hàm Lấy dữ liệu cho Header - Footer
		/// </summary>
        private void GetHFFTVariables(string PaperID)
        {
			mon = PublicVars.CurPaperInfo.Descr;
			socau = PublicVars.CurPaperInfo.CurQuestCount.AsString();
			socaudinhnghia = PublicVars.CurPaperInfo.QuestCount.AsString();
			// made is set only here, to "____" when no paper is chosen.
			if (PaperID == "")
			{
				made = "____";
			}

			// Header text and exam timing come from the Subject row matching the paper's Nbr; with
			// no row these fields keep their previous values.
			System.Data.DataTable dt = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", new Object[] { PublicVars.CurPaperInfo.Nbr });
			if (dt.Rows.Count > 0)
			{

				for (int i = 1; i <= 5; i++)
				{
					sText[i - 1] = dt.Rows[0]["text" + i.AsString()].AsString();
				}
                DataRow dr = dt.Rows[0];
				if (dr["ExecuteDate"] != DBNull.Value)
				{
					DateTime d = (DateTime)dr["ExecuteDate"];
					// Day and month are padded to two digits and the year follows as is, giving
					// dd/MM/yyyy.
					ngay = d.Day.AsString().PadLeft(2, '0') + "/" + d.Month.AsString().PadLeft(2, '0') + "/" + d.Year;
				}
				if (dr["ExecuteTime"] != DBNull.Value)
					tgian = ((DateTime)dr["ExecuteTime"]).ToString("HH:mm");
				if (dr["ExecutingTimeAmt"] != DBNull.Value)
					tgAmt = dr["ExecutingTimeAmt"].AsString();
			}
		}

		/// Hàm Xuất Header và Footer ra File Word
        private void PrintHeaderFooter()
        {
            // Body replacement does not reach headers and footers, so each section's header and
            // footer collections are walked and each range is replaced separately.
            foreach (Microsoft.Office.Interop.Word.Section wordSection in oWeb.oWordDoc.Sections)
            {
                // Print page headers for each section.
                foreach (Microsoft.Office.Interop.Word.HeaderFooter headerFooter in wordSection.Headers)
                {
                    UpdateHFFTFieldValues(headerFooter.Range);
                }
                // Print page footers for each section.
                foreach (Microsoft.Office.Interop.Word.HeaderFooter headerFooter in wordSection.Footers)
                {
                    UpdateHFFTFieldValues(headerFooter.Range);
                }
            }
        }
		
		/// Hàm xuất nội dung cho Header và Footer bao gồm:
		///	Mã môn,Tên môn,Mã đề, mô tả đê, ngày thi, giờ thi, số câu hỏi, tên kỳ thi, và text1, text2, ...,text5 
        private void UpdateHFFTFieldValues(Microsoft.Office.Interop.Word.Range range)
        {
            // Null or whitespace-only ranges are skipped, so empty headers and footers cost no
            // find calls.
            if (range.Text != null && range.Text.Trim() != "")
            {
                AsposePrinter.InteropFindReplace(range, "{MAMON}", PublicVars.CurPaperInfo.Nbr);
                AsposePrinter.InteropFindReplace(range, "{TENMON}", PublicVars.CurPaperInfo.Descr);
                AsposePrinter.InteropFindReplace(range, "{MADE}", made);
                // PAPERDESCR gets mon, which holds the same Descr as TENMON.
                AsposePrinter.InteropFindReplace(range, "{PAPERDESCR}", mon);
                AsposePrinter.InteropFindReplace(range, "{EXECDATE}", ngay);
                AsposePrinter.InteropFindReplace(range, "{EXECTIME}", tgian);
                AsposePrinter.InteropFindReplace(range, "{EXECTIMEAMT}", tgAmt);
                AsposePrinter.InteropFindReplace(range, "{SOCAUHOI}", socau);
                AsposePrinter.InteropFindReplace(range, "{SOCAUDUKIEN}", socaudinhnghia);
                AsposePrinter.InteropFindReplace(range, "{TENKYTHI}", PublicVars.CurExamDescr);
                for (int i = 1; i <= 5; i++)
                {
                    // Xuất nội dung cho text1, text2 ,..., text5
                    AsposePrinter.InteropFindReplace(range, "{dethi_text" + i.AsString() + "}", sText[i - 1]);
                }
            }
        }
        /// Hàm chạy khi đóng User Control
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose and only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintCard));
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
            // progressBar
            // 
            this.progressBar.Visible = false;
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
            this.bnStopPrint.Visible = false;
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
            // PrintCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintCard";
            this.Text = "McTEST-Lite v2008.09 - Chương Trình Quản Lý Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.PrintCard_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
