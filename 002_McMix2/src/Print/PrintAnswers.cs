/*
 * Builds a multiple-choice answer sheet, or an answer key, inside a hosted Word document and saves
 * it as a .doc file. Run only loads the template; the control's AfterRunWord event then calls
 * LoadContent. LoadContent reads the paper's answer rows in OrderNo order and fills the header and
 * footer placeholders with paper and subject data. It then appends grid tables with question
 * numbers across the top and answer letters down the side. GetHFFTVariables has to run before
 * PrintHeaderFooter because it sets the fields that the replacements read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ElteLor.Windows.Forms;

using Office = Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using ElteLor.Utilities;
using ElteLor.Utilities.FontConvert;
using System.Runtime.InteropServices;

using System.Drawing.Imaging;
using System.Drawing;
using SelvaRa.Common;
using SelvaRa.TreeHelper;

namespace SelvaRa.Print
{
    /// <summary>
    /// Hosts a Word control and drives it; the Word document itself belongs to oWeb.
    /// </summary>
    public class PrintAnswers_ : Control
    {
        /// <summary>
        /// While left as Guid.Empty, LoadContent runs no answer query and dt_ stays an empty table.
        /// </summary>
        public Guid PaperID = Guid.Empty;
        public string TemplateFile;
        public bool IsAnswer = false;

        /// <summary>
        /// Placeholder values that GetHFFTVariables sets and UpdateHFFTFieldValues writes out; each
        /// one keeps an empty string when its source column is DBNull or no paper row exists.
        /// </summary>
        string made = "";
        string mon = "";
        string ngay = "";
        string tgian = "";
        string tgAmt = "";
        string socau = "";
        string socaudinhnghia = "";
        private WordApp.WordControl oWeb;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the subject row's text1..text5 at indices 0..4, matching the placeholders
        /// {dethi_text1}..{dethi_text5}.
        /// </summary>
        string[] sText = new string[5];

        public PrintAnswers_()
        {
            InitializeComponent();
        }
       
       
        public void Run()
        {

            // Only loads the template; the content is filled in later, when the AfterRunWord
            // handler calls LoadContent.
            oWeb.Navigate(TemplateFile);

        }

       
        private void oweb_AfterRunWord(object sender, EventArgs e)
        {
            LoadContent();
        }
      

        public void LoadContent()
        {
            object unitype = Word.WdBreakType.wdPageBreak;
            
            DataTable dt_ = new DataTable();
            // Group rows (GroupYN = 1, with null counted as 0) are left out, and rows are ordered
            // by OrderNo so that row index n is question n+1.
            if (PaperID != Guid.Empty)
                dt_ = DbConnect.Select(@"SELECT OrderNo, TheAnswer FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=@1 AND ifnull(GroupYN,0)<>1 ORDER BY OrderNo ASC", PublicVars.CurPaperInfo.ID, PaperID);

            GetHFFTVariables(PaperID);

            PrintHeaderFooter();

            AsposePrinter.NewLine(oWeb.oWordDoc);

            // Printable width in inches, that is, page width minus both side margins.
            float PageWidth = oWeb.oWordApp.PointsToInches(oWeb.oWordDoc.PageSetup.PageWidth - oWeb.oWordDoc.PageSetup.LeftMargin - oWeb.oWordDoc.PageSetup.RightMargin);
            // Gives one answer column per 0.4 inch, so a 6.5-inch text width yields floor(16.25) =
            // 16 question columns per table.
            int SoCot_w = (int)Math.Floor(PageWidth / 0.4f);

            // Ceiling division: 40 questions at 16 columns gives (40 + 15) / 16 = 3 tables.
            int SoTable = (PublicVars.CurPaperInfo.CurQuestCount + SoCot_w - 1) / SoCot_w;

            Word.Table DTable;
            Word.Range Wrange = oWeb.oWordDoc.Paragraphs.Last.Range;

            object missing_w = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
            object missing = null;

            for (int i = 0; i < SoTable; i++)
            {
                // From the second table on, a fresh last paragraph is added so that each new table
                // is inserted below the previous one.
                if (i > 0)
                {
                    AsposePrinter.NewLine(oWeb.oWordDoc);
                    Wrange = oWeb.oWordDoc.Paragraphs.Last.Range;
                }
                // Every table holds a full SoCot_w columns except the last, which takes the
                // remainder; with 40 questions and 16 columns the third table gets 40 - 32 = 8.
                int SoCot = Math.Min(SoCot_w, PublicVars.CurPaperInfo.CurQuestCount - i * SoCot_w);
                // One extra row holds the question numbers and one extra column holds the answer
                // letters.
                DTable = Wrange.Tables.Add(Wrange, PublicVars.CurPaperInfo.NoOfAnswers + 1, SoCot + 1, ref missing_w, ref missing);
                for (int j = 1; j <= SoCot; j++)
                {
                    // Numbering continues across tables, so in the second table (i = 1) the first
                    // column is question 1*16 + 1 = 17.
                    DTable.Cell(1, j + 1).Range.Text = (i * SoCot_w + j) + "";
                    DTable.Cell(1, j + 1).Range.Font.Bold = 1;
                    DTable.Cell(1, j + 1).Range.Paragraphs.Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                }

                for (int j = 1; j <= PublicVars.CurPaperInfo.NoOfAnswers; j++)
                {
                    // Row labels run from 'A' upward: j = 1 gives 'A' and j = 4 gives 'D'.
                    DTable.Cell(j + 1, 1).Range.Text = (char)((int)'A' + j - 1) + "";
                    DTable.Cell(j + 1, 1).Range.Font.Bold = 1;
                    DTable.Cell(j + 1, 1).Range.Paragraphs.Format.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                }

                if (IsAnswer)
                {
                    for (int j = 1; j <= SoCot; j++)
                    {
                        for (int k = 1; k <= PublicVars.CurPaperInfo.NoOfAnswers; k++)
                        {
                            // TheAnswer is read as a 1-based answer number, and every cell in the
                            // column except the correct one is shaded grey. If it fails to parse
                            // it becomes 0, so the whole column is shaded.
                            if (k != StringFunctions.ParseInt(dt_.Rows[i * SoCot_w + j - 1]["TheAnswer"], 0))
                                DTable.Cell(k + 1, j + 1).Range.Shading.BackgroundPatternColor = (Word.WdColor)15987699; //to xám
                        }
                    }
                }
            }
            
            // The answer key's file name includes the paper number held in made.
            string sFile = !IsAnswer ? "phieutraloi.doc" : "phieudapan_" + made + ".doc";
            string filename = AsposePrinter.GetFileSave(sFile);
            oWeb.oWordDoc.SaveAs2(filename, Word.WdSaveFormat.wdFormatDocument);
        }
        /// <summary>
        /// Fills the placeholder fields from the paper's first view row and from the current
        /// subject row.
        /// </summary>
        private void GetHFFTVariables(Guid PaperID)
        {
            // get paper info
            DataTable dt = DbConnect.Select(@"Select * From vEPaperInfoAll Where PaperID=@0", PaperID);
            if (dt.Rows.Count != 0)
            {
                System.Data.DataRow r = dt.Rows[0];
                made = StringFunctions.AsString(r["PaperNbr"]);
                mon = PublicVars.CurPaperInfo.Descr;
                socau = StringFunctions.AsString(PublicVars.CurPaperInfo.CurQuestCount);
                socaudinhnghia = StringFunctions.AsString(PublicVars.CurPaperInfo.QuestCount);
                if (r["ExecuteDate"] != DBNull.Value)
                {
                    DateTime ngay_ = (DateTime)r["ExecuteDate"];
                    // Builds dd/MM/yyyy with zero padding, so day 5 of month 3 becomes "05/03/"
                    // followed by the four-digit year.
                    ngay = StringFunctions.AsString(ngay_.Day).PadLeft(2, '0') + "/" + StringFunctions.AsString(ngay_.Month).PadLeft(2, '0') + "/" + ngay_.Year;
                }
                if (r["ExecuteTime"] != DBNull.Value)
                    tgian = StringFunctions.AsString(r["ExecuteTime"]);
                if (r["ExecutingTimeAmt"] != DBNull.Value)
                    tgAmt = StringFunctions.AsString(r["ExecutingTimeAmt"]);
            }

            // Reads text1..text5 from the subject row matched by CurPaperInfo.Nbr; if there is no
            // row, sText keeps its earlier entries.
            DataTable dt_ = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", PublicVars.CurPaperInfo.Nbr);
            if (dt_.Rows.Count > 0)
            {
                for (int i = 1; i <= 5; i++)
                {
                    sText[i - 1] = StringFunctions.AsString(dt_.Rows[0]["text" + StringFunctions.AsString(i)]);
                }
            }
        }

        /// <summary>
        /// Covers every header and footer kind in every section, so placeholders are replaced
        /// wherever the template puts them.
        /// </summary>
        private void PrintHeaderFooter()
        {
            foreach (Word.Section sec in oWeb.oWordDoc.Sections)
            {
                foreach (Word.HeaderFooter hff in sec.Headers)
                    UpdateHFFTFieldValues(hff.Range);
                foreach (Word.HeaderFooter hff in sec.Footers)
                    UpdateHFFTFieldValues(hff.Range);
            }
        }
        /// <summary>
        /// mon holds CurPaperInfo.Descr, so {TENMON} and {PAPERDESCR} both receive the same text.
        /// </summary>
        private void UpdateHFFTFieldValues(Word.Range range)
        {
            AsposePrinter.InteropFindReplace(range, "{MAMON}", PublicVars.CurPaperInfo.Nbr);
            AsposePrinter.InteropFindReplace(range, "{TENMON}", PublicVars.CurPaperInfo.Descr);
            AsposePrinter.InteropFindReplace(range, "{TENKYTHI}", PublicVars.CurExamDescr);
            AsposePrinter.InteropFindReplace(range, "{MADE}", made);
            AsposePrinter.InteropFindReplace(range, "{PAPERDESCR}", mon); // ten de
            AsposePrinter.InteropFindReplace(range, "{EXECDATE}", ngay);
            AsposePrinter.InteropFindReplace(range, "{EXECTIME}", tgian);
            AsposePrinter.InteropFindReplace(range, "{EXECTIMEAMT}", tgAmt);
            AsposePrinter.InteropFindReplace(range, "{SOCAUHOI}", socau); // kia thi la PublicVars.CurPaperInfo.CurQuestCount
            AsposePrinter.InteropFindReplace(range, "{SOCAUDUKIEN}", socaudinhnghia); // kia la "PublicVars.CurPaperInfo.QuestCount"
            for (int i = 1; i <= 5; i++)
            {
                AsposePrinter.InteropFindReplace(range, "{dethi_text" + StringFunctions.AsString(i) + "}", sText[i - 1]);
            }
        }

        /// <summary>
        /// The AfterRunWord subscription here is what makes LoadContent run after Run.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.oWeb = new SelvaRa.WordApp.WordControl(components);
            this.SuspendLayout();
            // 
            // oweb
            // 
            this.oWeb.Location = new System.Drawing.Point(0, 0);
            this.oWeb.Name = "oWeb";
            this.oWeb.Size = new System.Drawing.Size(440, 336);
            this.oWeb.TabIndex = 0;
            this.oWeb.AfterRunWord += new System.EventHandler(this.oweb_AfterRunWord);
            this.ResumeLayout(false);
        }
    }
}
