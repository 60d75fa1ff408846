/*
 * Writes multiple-choice exam questions and their metadata into a Word document through Office
 * interop, adding new content at the document's last paragraph. A single question goes through
 * S_PrintExamQuest for print or S_PrintWeb for a form with option buttons. Each writes the
 * question text, inserts and formats a number prefix, then lays the answers out in a borderless
 * table sized by AnswerLayout, which may be turned into tab-separated text. A group question goes
 * through m_PrintExamQuest, which writes the shared stem, renumbers its placeholders with
 * replaceToken, loads the children from the database and prints each one with the single-question
 * printers. Layout and colour choices come from PublicVars and Config, and many public methods
 * just forward to a private lowercase twin.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Print
{
    using WordApp = Microsoft.Office.Interop.Word;

    /// <summary>
    /// Stateless helper: every member is static, and the only state the calls share is the Word
    /// document passed in plus the PublicVars and Config settings read along the way.
    /// </summary>
    class PrintCommon
    {
        /// <summary>
        /// Public entry points like this one forward their arguments unchanged to the private
        /// lowercase method that does the work.
        /// </summary>
        public static void PrintGroup(WordApp.Document  oDoc, Guid paper, string group)
        {
            printGroup(oDoc, paper, group);
        }
        private static void printGroup(WordApp.Document  oDoc, Guid paper, string group)
        {
            string sql = "SELECT Content FROM SamplePaperGroup Where PaperID=@0 And GroupNo=@1";
            // The database read sits outside the try, so a failure there reaches the caller, while
            // failures while writing to Word are swallowed below.
            object Content = DbConnect.ReadImage(sql, "Content", TreeHelper.ToolTipProvider.conn, paper, group);
            try
            {                
                // The group content goes into a new paragraph added after whatever the document
                // already ends with.
                NewLine(oDoc);
                WordApp.Range range = oDoc.Paragraphs.Last.Range;
                SelvaRa.WordApp.WordCommon.WriteToWord(range, Content);
            }
            catch { }
        }
        public static float CutHead(WordApp.Range range, string smarttag)
        {
            return cutHead(range, smarttag);
        }
        /// <summary>
        /// Returns 55 when the range holds nothing but the given tag and whitespace, or when
        /// reading its text throws; otherwise returns 0. Callers use the 55 as a width in points
        /// for a separate number column. Example: a child question whose text is only its
        /// "(&lt;2&gt;)" marker yields 55, so the caller puts the question number in its own column
        /// beside the answers.
        /// </summary>
        private static float cutHead(WordApp.Range range, string smarttag)
        {
            try
            {
                // When the tag passed is " ", every space is removed, so for ordinary questions
                // the test is simply whether the text is blank.
                string text = range.Text.Replace(smarttag, "").Trim();
                if (text == "") return 55f;
            }
            catch
            {
                return 55f;
            }
            return 0f;
        }
        public static void S_PrintExamQuest(WordApp.Document  oDoc, DataRow quest, int questNo, bool answer, int printNbr)
        {
            s_PrintExamQuest(oDoc, quest, questNo, answer, printNbr);
        }
        /// <summary>
        /// Adds one single-answer question: the text, a bold number prefix, then the answers
        /// labelled A., B., ... in a grid, with the correct one highlighted when answer is true.
        /// questNo 0 suppresses the running number. printNbr chooses how the prefix is built and
        /// whether the shuffled order in a1..a5 is used.
        /// </summary>
        private static void s_PrintExamQuest(WordApp.Document  oDoc, DataRow quest, int questNo, bool answer, int printNbr)
        {
            //Tạo thụt lề theo tùy chọn
            float LeftIndent = oDoc.Application.CentimetersToPoints (PublicVars.AnswerLeftIndent);

            //Tạo số thứu tự câu hỏi theo tùy chọn
            string num = PublicVars.CurPaperInfo.QuestNoPrefix + (questNo > 0 ? questNo.ToString() : "") + ": ";
            //Trường hợp thông thường - không ghép câu hỏi nào hết                    
            if (printNbr == 0 && quest["ChildYN"].ToString() != "True")
                num = "";
            else if (printNbr == 1 && quest["ChildYN"].ToString() != "True")
            {
                // Removes the colons and appends the uppercased code in brackets. Example: prefix
                // "Câu " with questNo 3 gives "Câu 3: ", which becomes "Câu 3 (Q12): ".
                num = num.Replace(":", "") + "("+ quest["QuestionNbr"].ToString().ToUpper() + "): ";
            }
            else if (questNo > 0)
            { }
            else
            {
                // Reached when questNo is not positive and the question is either a child or
                // printed with a printNbr other than 0 or 1. The prefix is then the uppercased
                // question code alone, such as "Q12: ".
                num = quest["QuestionNbr"].ToString().ToUpper() + ": ";
            } 
            //Chèn nội dung câu hỏi
            WordApp.Range range = oDoc.Paragraphs.Last.Range;
            // A new paragraph is started only when the last one already has text, so the question
            // does not run into earlier content and no extra blank line is left.
            if (range.Text.Trim() != "")
            {
                NewLine(oDoc);
                range = oDoc.Paragraphs.Last.Range;
            }
            range.Paragraphs.SpaceBefore = PublicVars.SpaceBeforeSQuestion;
            SelvaRa.WordApp.WordCommon.WriteToWord(range, quest["Question"]);
            // Stretches the range to the end of the document so that justification, marker
            // removal, CutHead and trimming cover all the text just written.
            range.End = range.Document.Content.End;
            //Gióng hai bên văn bản câu hỏi
            range.Paragraphs.Alignment = WordApp.WdParagraphAlignment.wdAlignParagraphJustify;
            //Tìm chuỗi (<x>) trong câu hỏi, nếu có thì thay thế bằng số thứ tự chuẩn truyền vào (dùng cho kiểm tra thép)
            if (quest["ChildYN"].ToString() == "True")
            {
                // The child's own "(<n>)" marker is deleted outright, because the number prefix is
                // inserted separately below.
                FindAndReplaceTextInDocument(range, "(<" + quest["ChildOrderNo"].ToString() + ">)", "");
            }
           
            //Cắt các phần đáp án và tìm xem có đáp án xuống dòng hay không            
            float col1Width = 0f;
            // col1Width stays 0 when answers are skipped. Otherwise a value of 55 means the stem
            // was empty, and the number must go into the first column of the answer table.
            if (quest["SkipAnswersYN"].ToString() != "True")
            {
                if (quest["ChildYN"].ToString() == "True")
                    col1Width = CutHead(range, "(<" + quest["ChildOrderNo"].ToString() + ">)");
                else
                    col1Width = CutHead(range, " ");
            }
            //Nếu câu hỏi không để trống thì chèn điểm ngắt đoạn              
            if (range.Text.Trim() != "")
            {
                // InsertAfter extends the range over the new paragraph mark, so the question
                // closes its own paragraph and the answers begin on the next one.
                range.InsertAfter("\r");
            }
            //Xóa bỏ những ký tự spaces ngay ở cuối câu hỏi
            SelvaRa.WordApp.WordCommon.TrimRange(range);
            //Chèn nội dung đánh số thứu tự câu hỏi
            range.InsertBefore(num);           
            //Định dạng lại đoạn văn        
            FormatParagraph(range, PublicVars.AnswerLeftIndent, 0);

            //Định dạng màu cho phần đánh số
            range.End = range.Start + num.Length - 1;            
            // InsertBefore widened the range to include the prefix, so Start + num.Length - 1
            // covers the prefix without its trailing space. For example, "Câu 3: " (7 characters)
            // gives the 6 characters "Câu 3:".
            range.Select();
            // Setting QuestNoColor to "1" adds the blue colour; size, bold, no italic, no
            // underline and the font name apply in every case.
            if (PublicVars.QuestNoColor == "1")
                range.Font.Color = WordApp.WdColor.wdColorBlue;
            range.Font.Size = SelvaRa.WordApp.WordControl.WordFontSize;
            range.Font.Italic = 0;
            range.Font.Underline = WordApp.WdUnderline.wdUnderlineNone;
            range.Font.Bold = 1;
            range.Font.Name = "Times New Roman";

            //Tô đậm đáp án đúng
            int pos = 0;
            try
            {
                 // pos stays 0 when TheAnswer is missing or not numeric; answer positions start at
                 // 1, so nothing is highlighted then.
                 pos = Convert.ToInt32(quest["TheAnswer"]);
            }
            catch
            { }
            // A question without printed answers ends here. At most it gets an "Đáp án:" line with
            // the letter for pos, and no table is built.
            if (quest["SkipAnswersYN"].ToString() == "True") //Trường hợp không cho đáp án - chèn số thứ tự              
            {
                if (answer)
                {
                    NewLine(oDoc);
                    range = oDoc.Paragraphs.Last.Range;
                    range.Text = "Đáp án: " + SelvaRa.Question.QUtils.ChangeToABC(pos);
                    // Narrows the range to the single character that ends one position before the
                    // range end; that character gets the red colour and the double underline.
                    range.SetRange(range.End - 2, range.End - 1);
                    if (PublicVars.QuestNoColor == "1")
                        range.Font.Color = WordApp.WdColor.wdColorRed;
                    range.Font.Underline = WordApp.WdUnderline.wdUnderlineDouble;
                }
                return;
            }
            //Tạo Layout đáp án
            int num2 = System.Convert.ToInt32(quest["NoOfAnswers"]);
            // MaxAnswerLen is divided into the usable width in points, so it is measured in the
            // same unit as the page setup.
            int MaxAnsLen = System.Convert.ToInt32(quest["MaxAnswerLen"]);
            int number2 = 1;
            int rows = num2;
            float Col1Width = 0f;
            // The cols output of AnswerLayout lands in the variable named rows, and its rows
            // output in number2. From here on, rows is the column count and number2 the row count.
            // The usable width also subtracts col1Width and the left indent. Example: 4 answers,
            // 423 usable points and MaxAnswerLen 150 give 2 columns, 2 rows and 211.5 points per
            // column.
            AnswerLayout(oDoc.PageSetup.PageWidth, oDoc.PageSetup.LeftMargin, oDoc.PageSetup.RightMargin, col1Width + LeftIndent, MaxAnsLen, num2, ref rows, ref number2, ref Col1Width);
            range = oDoc.Paragraphs.Last.Range;
            // With a number column (col1Width > 0) the stem was empty, so the table can go into
            // the current paragraph. Without one, a last paragraph that has text gets a new
            // paragraph first.
            if (col1Width == 0f && range.Text.Trim() != "")
            {
                NewLine(oDoc);
                range = oDoc.Paragraphs.Last.Range;
            }
            // Removes the space before this paragraph so the answers sit directly under the stem.
            range.Paragraphs[1].SpaceBefore = 0f;

            WordApp.Table _Answers;
            //Bắt đầu tạo Table            
            object DefaultTableBehavior =  null; 
            // AutoFitWindow lets Word fit the new table to the window before AnswerLayoutFormat
            // sets explicit column widths.
            object AutoFitBehavior      = WordApp.WdAutoFitBehavior.wdAutoFitWindow; 
            if (col1Width == 0f)
            {
                // Tables.Add takes the row count first, then the column count: number2 rows by
                // rows columns, plus one extra leading column when the question number needs its
                // own cell.
                _Answers = range.Tables.Add(range.Paragraphs.Last.Range, number2, rows, ref DefaultTableBehavior, ref AutoFitBehavior);
            }
            else
                _Answers = range.Tables.Add(range.Paragraphs.Last.Range, number2, rows + 1, ref DefaultTableBehavior, ref AutoFitBehavior);
            // Col1Width is the width of each answer column from AnswerLayout; col1Width is the
            // width of the number column from CutHead.
            AnswerLayoutFormat(_Answers, Col1Width, col1Width);

            WordApp.Range rng;
            int curRow = 1, curCol = 1, cellStart = 0;
            // The number prefix goes into cell (1,1), and every answer cell below is shifted right
            // by cellStart.
            if (col1Width > 0f)
            {
                rng = _Answers.Cell(1, 1).Range;
                _Answers.Cell(1, 1).LeftPadding = 0f;
                _Answers.Cell(1, 1).RightPadding = 0f;
                _Answers.Cell(1, 1).VerticalAlignment = WordApp.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                rng.Text = num;
                rng.Select();
                if (PublicVars.QuestNoColor == "1")
                    rng.Font.Color = WordApp.WdColor.wdColorBlue;
                rng.Font.Size = SelvaRa.WordApp.WordControl.WordFontSize;
                rng.Font.Italic = 0;
                rng.Font.Underline = WordApp.WdUnderline.wdUnderlineNone;
                rng.Font.Bold = 1;
                cellStart = 1;
            }

            // Ans maps display position to stored answer: position c prints column
            // Answer{Ans[c-1]}. With printNbr 0, or when any of a1..a5 is missing or not numeric,
            // the stored order 1..5 is used.
            int[] Ans;
            if (printNbr != 0)   //Kiểm tra PublicVars.PrintNbr lớn hơn không thì kiểm tra thêm xem câu hỏi cho hoán vị không
            {
                try
                {
                    Ans = new int[] {Convert.ToInt32(quest["a1"]),
                            Convert.ToInt32(quest["a2"]),
                            Convert.ToInt32(quest["a3"]),
                            Convert.ToInt32(quest["a4"]),
                            Convert.ToInt32(quest["a5"])};
                }
                catch
                {
                    Ans = new int[] {1,2,3,4,5};
                }
            }
            else
                Ans = new int[] {1,2,3,4,5};

            // Answers fill the grid row by row, with rows holding the column count. Example with 2
            // columns: c=1 goes to (1,1), c=2 to (1,2) through the modulo-zero branch, c=3 to
            // (2,1) and c=4 to (2,2).
            for (int c = 1; c <= num2; c++)
            {
                //Tính Row, col của Answer hiện tại                
                if (c % rows == 0)
                {
                    curRow = c / rows;
                    curCol = rows;
                }
                else
                {
                    curRow = c / rows + 1;
                    curCol = c % rows;
                }
                _Answers.Cell(curRow, curCol + cellStart).LeftPadding = 0f;
                _Answers.Cell(curRow, curCol + cellStart).RightPadding = 0f;
                _Answers.Cell(curRow, curCol + cellStart).VerticalAlignment = WordApp.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                rng = _Answers.Cell(curRow, curCol + cellStart).Range;
                SelvaRa.WordApp.WordCommon.WriteToWord(rng, quest["Answer" + Ans[c - 1].ToString()]);

                //Chèn ABC. vào đầu Answer
                rng.End--;
                // Reducing End by one first drops the end-of-cell marker from the range, so the
                // letter is inserted in front of the cell's content.
                rng.InsertBefore(SelvaRa.Question.QUtils.ChangeToABC(c) + ". ");
                // Three characters cover the letter, the dot and the space, for example "B. ".
                rng.End = rng.Start + 3;
                rng.Select();
                rng.Underline = WordApp.WdUnderline.wdUnderlineNone;
                if (PublicVars.QuestABColor == "1")
                    rng.Font.Color = WordApp.WdColor.wdColorLightBlue;
                rng.Font.Bold = 1;
                rng.Font.Size = SelvaRa.WordApp.WordControl.WordFontSize;
                // The correct answer is compared with the display position c, not with the stored
                // answer number.
                if (answer && c == pos)
                {
                    rng.Underline = WordApp.WdUnderline.wdUnderlineDouble;
                    rng.Font.Color = WordApp.WdColor.wdColorRed;
                }
            }
            // The grid is turned into tab-separated text unless the AnswerTable setting is "1". A
            // question with a number column is converted in every case. ConvertToText returns the
            // range of the resulting text.
            if (Config.ReadStrSetting("AnswerTable") != "1" || col1Width > 0f)
            {
                DefaultTableBehavior = WordApp.WdTableFieldSeparator.wdSeparateByTabs;
                AutoFitBehavior = null;
                range = _Answers.ConvertToText(ref DefaultTableBehavior, ref AutoFitBehavior);
                // In this case the converted text begins the question, so it takes the question's
                // spacing.
                if (col1Width > 0f)
                    range.Paragraphs.SpaceBefore = PublicVars.SpaceBeforeSQuestion;
            }
            // range is the converted text when a conversion happened; otherwise it is the
            // paragraph range taken before the table was added.
            if (col1Width == 0f)
            {
                range.Paragraphs.FirstLineIndent = LeftIndent;
            }
        }
        /// <summary>
        /// Web variant of the single-question printer. It writes into the current last paragraph
        /// without first checking it for text, always numbers with QuestNoPrefix plus questNo, and
        /// lays the answers out as a one-column table with an HTML option button in each row. It
        /// always reads a1..a5, so the answer order follows the stored shuffle.
        /// </summary>
        public static void S_PrintWeb(WordApp.Document  oDoc, DataRow quest, int questNo)
        {            
            //Tạo thụt lề theo tùy chọn
            float LeftIndent = oDoc.Application.CentimetersToPoints (PublicVars.AnswerLeftIndent);

            //Tạo số thứu tự câu hỏi theo tùy chọn
            string num = PublicVars.CurPaperInfo.QuestNoPrefix + questNo.ToString() + ": ";
      
            //PrintWeb
            //Chèn nội dung câu hỏi
            WordApp.Range range = oDoc.Paragraphs.Last.Range;            
            range.Paragraphs.SpaceBefore = PublicVars.SpaceBeforeSQuestion;
            SelvaRa.WordApp.WordCommon.WriteToWord(range, quest["Question"]);
            range.End = range.Document.Content.End;
            //Gióng hai bên văn bản câu hỏi
            range.Paragraphs.Alignment = WordApp.WdParagraphAlignment.wdAlignParagraphJustify;
            //Tìm chuỗi (<x>) trong câu hỏi, nếu có thì thay thế bằng số thứ tự chuẩn truyền vào (dùng cho kiểm tra thép)
            if (quest["ChildYN"].ToString() == "True")
            {
                FindAndReplaceTextInDocument(range, "(<" + quest["ChildOrderNo"].ToString() + ">)", "");
            }
            //Cắt các phần đáp án và tìm xem có đáp án xuống dòng hay không     
            bool col1Break = false;
            // Here CutHead only decides whether the stem was empty; if it was, an extra paragraph
            // is added before the answer table.
            if (quest["SkipAnswersYN"].ToString() != "True")
            {
                if (quest["ChildYN"].ToString() == "True")
                    col1Break = CutHead(range, "(<" + quest["ChildOrderNo"].ToString() + ">)") > 0f;
                else
                    col1Break = CutHead(range, " ") > 0f;
            }
            //Nếu câu hỏi không để trống thì chèn điểm ngắt đoạn              
            if (range.Text.Trim() != "")
            {
                range.InsertAfter("\r");
            }
            //Xóa bỏ những ký tự spaces ngay ở cuối câu hỏi
            SelvaRa.WordApp.WordCommon.TrimRange(range);
            //Chèn nội dung đánh số thứu tự câu hỏi
            range.InsertBefore(num);
            //Định dạng lại đoạn văn        
            FormatParagraph(range, PublicVars.AnswerLeftIndent, 0);

            //Định dạng màu cho phần đánh số
            range.End = range.Start + num.Length - 1;
            range.Select();
            if (PublicVars.QuestNoColor == "1")
                range.Font.Color = WordApp.WdColor.wdColorBlue;
            range.Font.Size = SelvaRa.WordApp.WordControl.WordFontSize;
            range.Font.Italic = 0;
            range.Font.Underline = WordApp.WdUnderline.wdUnderlineNone;
            range.Font.Bold = 1;
            range.Font.Name = "Times New Roman";

            int NoOfAns = Convert.ToInt32(quest["NoOfAnswers"]);
            if (col1Break)
                NewLine(oDoc);
            range = oDoc.Paragraphs.Last.Range;
            range.Paragraphs[1].SpaceBefore = 0f;

            WordApp.Table _Answers;
            //Bắt đầu tạo Table            
            object DefaultTableBehavior = null; 
            // AutoFitContent sizes the single column to what the cells contain.
            object AutoFitBehavior      = WordApp.WdAutoFitBehavior.wdAutoFitContent; 

            int row = NoOfAns, col =1;
            // One row per answer, all in a single column.
            _Answers = range.Tables.Add(range.Paragraphs.Last.Range, row, col, ref DefaultTableBehavior, ref AutoFitBehavior);

            WordApp.Range rng;

            //Xao trộn đáp án theo shuffle
            int[] Ans = new int[] {Convert.ToInt32(quest["a1"]),
                            Convert.ToInt32(quest["a2"]),
                            Convert.ToInt32(quest["a3"]),
                            Convert.ToInt32(quest["a4"]),
                            Convert.ToInt32(quest["a5"])};

            // ProgID of the option-button form control that AddOLEControl inserts into each row.
            object ProgID = "Forms.HTML:Option.1";
            object anchor = null;
            for (int c = 1; c <= NoOfAns; c++)
            {      
                _Answers.Cell(c, 1).LeftPadding = 0f;
                _Answers.Cell(c, 1).RightPadding = 0f;                
                _Answers.Cell(c, 1).VerticalAlignment = WordApp.WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                rng = _Answers.Cell(c, 1).Range;
                // Collapsing to the cell start makes the answer text, then the letter, then the
                // option control each go in at the front, so the cell reads: control, letter,
                // answer.
                rng.End = rng.Start;                
                // When answers are skipped, the row still gets its letter and its option button,
                // just no answer text.
                if (quest["SkipAnswersYN"].ToString() != "True")
                {
                    SelvaRa.WordApp.WordCommon.WriteToWord(rng, quest["Answer" + Ans[c - 1].ToString()]);
                    SelvaRa.WordApp.WordCommon.TrimRange(rng, "");
                }
                rng.InsertBefore(SelvaRa.Question.QUtils.ChangeToABC(c) + ". ");
                rng.End = rng.Start + 3;
                rng.Select();
                rng.Underline = WordApp.WdUnderline.wdUnderlineNone;
                if (PublicVars.QuestABColor == "1")
                    rng.Font.Color = WordApp.WdColor.wdColorLightBlue;
                rng.Font.Bold = 1;
                rng.Font.Size = SelvaRa.WordApp.WordControl.WordFontSize;

                //Tạo khuôn AXOCtrl
                rng = _Answers.Cell(c, 1).Range;
                rng.End = rng.Start;
                // AddOLEControl takes the collapsed cell start as its anchor, boxed into an object
                // for the by-ref interop call.
                anchor = rng;
                WordApp.InlineShape IS = rng.InlineShapes.AddOLEControl(ref ProgID, ref anchor);
                object ctrl = IS.OLEFormat.Object;
                // The properties are set through reflection on the COM object. Every option of
                // this question shares the HTMLName "Q" plus questNo, which makes them one choice
                // group, and each option submits its display position c as Value.
                ctrl.GetType().InvokeMember("HTMLName", System.Reflection.BindingFlags.SetProperty, null, ctrl, new object[] {"Q" + questNo.ToString()});
                ctrl.GetType().InvokeMember("Value",    System.Reflection.BindingFlags.SetProperty, null, ctrl, new object[] { c.ToString() });
            }

            // Unlike the print path, conversion to text here depends only on the AnswerTable
            // setting.
            if (Config.ReadStrSetting("AnswerTable") != "1")
            {
                DefaultTableBehavior = WordApp.WdTableFieldSeparator.wdSeparateByTabs;
                AutoFitBehavior = null;
                range = _Answers.ConvertToText(ref DefaultTableBehavior, ref AutoFitBehavior);             
            }            
            range.Paragraphs.FirstLineIndent = LeftIndent;
        }
        public static void ReplaceToken(WordApp.Range range, int start, int count)
        {
            replaceToken(range, start, count);
        }
        /// <summary>
        /// Turns placeholders in a group stem into actual question numbers. "[&lt;i&gt;]" becomes
        /// start+i-1 for i from 1 to count, and "{&lt;1&gt;}" and "{&lt;count&gt;}" become the
        /// first and last numbers. Example: start 5 and count 3 give [&lt;1&gt;]→5, [&lt;2&gt;]→6,
        /// [&lt;3&gt;]→7, {&lt;1&gt;}→5, {&lt;3&gt;}→7. With count 0 the loop is skipped and
        /// "{&lt;0&gt;}" becomes start-1.
        /// </summary>
        private static void replaceToken(WordApp.Range range, int start, int count)
        {
            string textFind, textReplace;
            for (int i = 1; i <= count; i++)
            {
                textFind = "[<" + i.ToString() + ">]";
                textReplace = (start + i - 1).ToString();
                FindAndReplaceTextInDocument(range, textFind, textReplace);
            }
            textFind = "{<1>}";
            textReplace = start.ToString();
            FindAndReplaceTextInDocument(range, textFind, textReplace);
            textFind = "{<" + count.ToString() + ">}";
            textReplace = (start + count - 1).ToString();
            FindAndReplaceTextInDocument(range, textFind, textReplace);
        }
        public static void M_PrintExamQuest(WordApp.Document oDoc, DataRow quest, int questNo, bool answer, int printNbr)
        {
            //questNo để đánh số thứ tự câu hỏi (questNo > 0) hay không đánh số question (questNo = 0)
            //answer thể hiện câu chỉ cho có highlight đáp án hay không
            //printNbr thể hiện in cho sample paper (printNbr = 1), in đề thi (printNbr = 2) hay in câu hỏi (printNbr = 0)
            m_PrintExamQuest(oDoc, quest, questNo, answer, printNbr, false);
        }
        /// <summary>
        /// Web form of the group print: no answer highlight, printNbr 0, and forWeb set, so the
        /// children come from the paper-content table.
        /// </summary>
        public static void M_PrintForWeb(WordApp.Document oDoc, DataRow quest, int questNo)
        {         
            m_PrintExamQuest(oDoc, quest, questNo, false, 0, true);
        }
        /// <summary>
        /// Writes a group question: an optional header, the shared stem with its placeholders
        /// renumbered, then each child through the single-question printers, numbered one after
        /// another from questNo.
        /// </summary>
        private static void m_PrintExamQuest(WordApp.Document  oDoc, DataRow quest, int questNo, bool answer, int printNbr, bool forWeb)
        {
            NewLine(oDoc);
            WordApp.Range range = oDoc.Paragraphs.Last.Range;
            // printNbr 1 adds a blue bold header such as "Q7[3]", made of the uppercased code and
            // the number of children.
            if (printNbr == 1)
            {
                range.Select();
                range.Font.Color = WordApp.WdColor.wdColorBlue;
                range.Font.Bold = 1;
                range.Text = quest["QuestionNbr"].ToString().ToUpper() + "[" + quest["NoOfChildren"].ToString() + "]";
                NewLine(oDoc);
            }
            //Chèn nội dung câu hỏi
            range = oDoc.Paragraphs.Last.Range;
            SelvaRa.WordApp.WordCommon.WriteToWord(range, quest["Question"]);
            // Passing (AnswerLeftIndent, 0) leaves the first stem paragraph flush and indents the
            // first line of each later paragraph.
            FormatParagraph(range, PublicVars.AnswerLeftIndent, 0);
            //Gióng hai bên văn bản câu hỏi
            range.Paragraphs.Alignment = WordApp.WdParagraphAlignment.wdAlignParagraphJustify;
            //Tìm chuỗi (<x>) trong câu hỏi, nếu có thì thay thế bằng số thứ tự chuẩn truyền vào (dùng cho kiểm tra thép)
            if (questNo > 0)
            {
                // Children get the numbers questNo, questNo+1 and so on, the same numbers printed
                // for them in the loop below.
                replaceToken(range, questNo, Convert.ToInt32(quest["NoOfChildren"]));
            }
            Guid paper = Guid.Empty;
            try
            {
                // PaperID stays Guid.Empty when the column is missing or does not hold a Guid, and
                // that empty value decides which child query runs below.
                paper = (Guid)quest["PaperID"];
            }
            catch
            {}
            //tạo dataset các câu hỏi con
            DataTable rows;
            //Nếu là sample paper thì sort câu hỏi theo thứ tự trong sample paper. Trường hợp in trước sample paper ra thì dùng thứ tự mặc định từ question
            if ((forWeb || (printNbr != 0 && paper != Guid.Empty)))
            {
                // Selects this question's children from the paper-content table named by
                // EPrintPaperContent, limited to this paper and ordered by their OrderNo.
                rows = DbConnect.Select("SELECT * FROM " + PublicVars.EPrintPaperContent
                                                    + " WHERE QuestionID in (Select QuestionID From Question Where ParentID=@1) And PaperID=@2 ORDER BY OrderNo ASC",
                                            PublicVars.CurPaperInfo.ID, quest["QuestionID"], paper);
            }
            else
            {
                string tmp = "";
                if (paper != Guid.Empty)
                    tmp = " And SubjectID=@1";
                // Otherwise the children come straight from Question, in ChildOrderNo order.
                rows = DbConnect.Select("Select * From Question Where ParentID=@0 " + tmp + " Order By ChildOrderNo",
                    TreeHelper.ToolTipProvider.conn, quest["QuestionID"], paper);
            }
            //Xóa bỏ những ký tự spaces ngay ở cuối câu hỏi
            SelvaRa.WordApp.WordCommon.TrimRange(range);
            // A new paragraph separates the stem from the first child.
            NewLine(oDoc);
            for (int i = 0; i < rows.Rows.Count; i++)
            {
                // Example: questNo 7 with three children prints them as 7, 8 and 9; questNo 0
                // leaves all of them unnumbered.
                int num2 = questNo == 0 ? 0 : questNo + i;
                if (!forWeb)
                    S_PrintExamQuest(oDoc, rows.Rows[i], num2, answer, printNbr);
                else
                    S_PrintWeb(oDoc, rows.Rows[i], num2);
                // A child without printed answers ends without a table, so an extra paragraph
                // keeps the next child apart from it.
                if (rows.Rows[i]["SkipAnswersYN"].ToString() == "True")
                {
                    NewLine(oDoc);
                }
            }

        }
        //Format đoạn văn bản cho phù hợp với định dạng câu hỏi
        public static void FormatParagraph(WordApp.Range range, float firstLine, float body)
        {
            formatParagraph(range, firstLine, body);
        }
        /// <summary>
        /// Paragraph 1 gets a first-line indent of body and no left indent. Every later paragraph
        /// gets a left indent of body and a first-line indent of firstLine, both converted from
        /// centimetres to points. Callers pass (AnswerLeftIndent, 0), so with 1 cm only paragraphs
        /// after the first start about 28.35 points in.
        /// </summary>
        private static void formatParagraph(WordApp.Range range, float firstLine, float body)
        {
            for (int i = 1; i <= range.Paragraphs.Count; i++)
            {
                if (i != 1)
                {
                    range.Paragraphs[i].Format.FirstLineIndent = range.Document.Application.CentimetersToPoints(firstLine);
                    range.Paragraphs[i].Format.LeftIndent = range.Document.Application.CentimetersToPoints(body);
                }
                else
                {
                    range.Paragraphs[i].Format.FirstLineIndent = range.Document.Application.CentimetersToPoints(body);
                    range.Paragraphs[i].Format.LeftIndent = 0f;
                }
            }
        }
        //Lấy Layout đáp án
        public static WordApp.Table GetAnswerLayout(WordApp.Document oDoc, int NoOfAns, int MaxAnsLen, float Col1Width)
        {
            return getAnswerLayout(oDoc, NoOfAns, MaxAnsLen, Col1Width);
        }
        /// <summary>
        /// Builds the grid with the three-argument overload, then overrides the width of the first
        /// column when Col1Width is positive.
        /// </summary>
        private static WordApp.Table getAnswerLayout(WordApp.Document oDoc, int NoOfAns, int MaxAnsLen, float Col1Width)
        {
            WordApp.Table answers = GetAnswerLayout(oDoc, NoOfAns, MaxAnsLen);           
            if (Col1Width > 0f)
                answers.Columns[1].Width = Col1Width;
            return answers;            
        }
        public static WordApp.Table GetAnswerLayout(WordApp.Document  oDoc, int NoOfAns, int MaxAnsLen)
        {
            return getAnswerLayout(oDoc, NoOfAns, MaxAnsLen);
        }
        /// <summary>
        /// Adds a new paragraph and a borderless fixed-width table whose columns share the width
        /// between the margins equally. There are floor(width / MaxAnsLen) columns, at least 1 and
        /// at most NoOfAns. Example: 451 points and MaxAnsLen 100 give 4 columns; with 4 answers
        /// that is 1 row, and each column is 112.75 points.
        /// </summary>
        private static WordApp.Table getAnswerLayout(WordApp.Document  oDoc, int NoOfAns, int MaxAnsLen)
        {
            NewLine(oDoc);
            double num2 = ((oDoc.PageSetup.PageWidth - oDoc.PageSetup.LeftMargin) - oDoc.PageSetup.RightMargin);
            object Size =  WordApp.WdCharacterWidth.wdWidthFullWidth;
            int num3 = (int)Math.Floor(num2 / ((double)MaxAnsLen));
            if (num3 == 0)
            {
                num3 = 1;
            }
            int num4 = 1;
            if (num3 > NoOfAns)
            {
                num3 = NoOfAns;
            }
            else
            {
                // Rows are NoOfAns / cols + NoOfAns % cols. Example: 5 answers in 2 columns give 2
                // + 1 = 3 rows.
                num4 = (NoOfAns / num3) + (NoOfAns % num3);
                // 3 columns for 4 answers would give 2 rows with one answer on the second, so the
                // layout is changed to 2 by 2.
                if ((num3 == 3) && (NoOfAns == 4))
                {
                    num3 = 2;
                    num4 = 2;
                }
            }
            double num5 = num2 / ((double)num3);
            WordApp.Range range = oDoc.Paragraphs.Last.Range;
            object DefaultListBehavior = WordApp.WdDefaultListBehavior.wdWord10ListBehavior; 
            object AutoFitBehavior = WordApp.WdAutoFitBehavior.wdAutoFitFixed; 
            WordApp.Table _Answers = oDoc.Tables.Add(range, num4, num3, ref DefaultListBehavior, ref AutoFitBehavior);
            _Answers.Borders.Enable = 0;
            foreach (WordApp.Column col in _Answers.Columns)
            {
                col.Width = Convert.ToSingle(num5);
            }
            return _Answers;
        }
        public static void AnswerLayout(float pWidth, float left, float right, float lIndent, int maxlen, int NoOfAns, ref int cols, ref int rows, ref float colWidth)
        {
            answerLayout(pWidth, left, right, lIndent, maxlen, NoOfAns, ref cols, ref rows, ref colWidth);
        }
        /// <summary>
        /// Same arithmetic as the table builder, but it only calculates: the usable width is the
        /// page width minus both margins minus lIndent, and the results come back through cols,
        /// rows and colWidth. Example: 595 − 72 − 72 − 28 = 423 points with maxlen 150 gives 2
        /// columns; 4 answers then give 2 + 0 = 2 rows, and colWidth is 211.5.
        /// </summary>
        private static void answerLayout(float pWidth, float left, float right, float lIndent, int maxlen, int NoOfAns, ref int cols, ref int rows, ref float colWidth)
        {
            float num = ((pWidth - left) - right) - lIndent;
            cols = (int)Math.Floor((double)(num / ((float)maxlen)));
            // When maxlen is wider than the usable width, or that width is negative, the result
            // floors to 0 or less and is raised to one column.
            if (cols <= 0)
            {
                cols = 1;
            }
            rows = 1;
            if (cols > NoOfAns)
            {
                cols = NoOfAns;
            }
            else
            {
                // Example: 5 answers in 3 columns give 1 + 2 = 3 rows.
                rows = (NoOfAns / cols) + (NoOfAns % cols);
                if ((cols == 3) && (NoOfAns == 4))
                {
                    cols = 2;
                    rows = 2;
                }
            }
            colWidth = num / ((float)cols);
        }
        public static void AnswerLayoutFormat(WordApp.Table oTable, float colWidth, float col1Width)
        {
            answerLayoutFormat(oTable, colWidth, col1Width);
        }
        /// <summary>
        /// Turns borders off and applies widths. With a number column, column 1 takes col1Width and
        /// the others take colWidth. Without one, every column takes colWidth, then column 1 is
        /// widened by AnswerLeftIndent centimetres, the same indent AnswerLayout subtracted from
        /// the usable width.
        /// </summary>
        private static void answerLayoutFormat(WordApp.Table oTable, float colWidth, float col1Width)
        {
            oTable.Borders.Enable = 0;
            int j = 1;
            if (col1Width > 0f)
            {
                oTable.Columns[1].Width = col1Width;
                j = 2;
            }
            for (int i = j; i <= oTable.Columns.Count; i++)
                oTable.Columns[i].Width = colWidth;
            if (col1Width <= 0f)
            {
                oTable.Columns[1].Width += oTable.Application.CentimetersToPoints(PublicVars.AnswerLeftIndent);
            }
        }
        /// <summary>
        /// Writes a label in column start and its value in column start+1; a value of exactly "0"
        /// is not written. The font is applied to the value cell in every case.
        /// </summary>
        private static void WriteCell(int row, WordApp.Table table, string s1, string s2, WordApp.Font font, int start)
        {
            table.Cell(row, start).Range.Text = s1;
            if (s2 != "0")
                table.Cell(row, start + 1).Range.Text = s2;
            table.Cell(row, start + 1).Range.Font = font;
        }
        /// <summary>
        /// Prints a borderless sheet of 20 rows and 4 columns with one question's attributes from
        /// vQuestionInfo; nothing is added when the query returns no row. The row counter r skips
        /// rows 2 and 6 as spacers. Rows 11, 13 and 14 each hold two label/value pairs, a date in
        /// columns 1–2 and a person in columns 3–4, which puts the last item in row 20.
        /// </summary>
        public static void S_PrintQuestionInfo(WordApp.Document oDoc, Guid questId)
        {
            DataTable d = DbConnect.Select("Select * From vQuestionInfo Where QuestionID=@0", TreeHelper.ToolTipProvider.conn, questId);
            if (d.Rows.Count > 0)
            {
                DataRow row = d.Rows[0];
                int r = 1;
                WordApp.Range range = oDoc.Paragraphs.Last.Range;
                // A separate Word font object serves as the value font for every WriteCell call.
                WordApp.Font f = new WordApp.FontClass();
                f.Name = "Times New Roman"; f.Size = 12; f.Bold = 1;
                object DefaultTableBehavior = WordApp.WdDefaultTableBehavior.wdWord9TableBehavior;
                object AutoFitBehavior = WordApp.WdAutoFitBehavior.wdAutoFitWindow;
                WordApp.Table t = oDoc.Tables.Add(range, 20, 4, ref DefaultTableBehavior, ref AutoFitBehavior); //those number: rows, columns
                t.Borders.Enable = 0;
                t.Columns[1].Width = oDoc.Application.CentimetersToPoints(6);
                t.Columns[2].Width = oDoc.Application.CentimetersToPoints(3);
                t.Columns[3].Width = oDoc.Application.CentimetersToPoints(4);
                t.Columns[4].Width = oDoc.Application.CentimetersToPoints(4.5f);

                WriteCell(r++, t, "Mã câu hỏi", row["QuestionNbr"].ToString().ToUpper(), f, 1);
                r++;
                WriteCell(r++, t, "Môn thi", row["SubjDescr"].ToString(), f, 1);
                WriteCell(r++, t, "Chuyên môn", "", f, 1);
                string s;
                // f_phanban "1" and "2" map to the two stream labels; any other value, including
                // an empty one, prints "(Chung)".
                if (row["f_phanban"].ToString() == "1")
                    s = "Phân ban";
                else if (row["f_phanban"].ToString() == "2")
                    s = "Không phân ban";
                else
                    s = "(Chung)";
                WriteCell(r++, t, "Phân ban", s, f, 1);
                r++;
                WriteCell(r++, t, "Loại hình tư duy", "", f, 1);
                // Row 8's label is written directly here, then written again by WriteCell together
                // with the answer letter.
                t.Cell(r, 1).Range.Text = "Đáp án";
                // A letter is printed only for a positive TheAnswer; DBNull or 0 leaves the value
                // empty.
                if (row["TheAnswer"] != DBNull.Value && Convert.ToInt32(row["TheAnswer"]) > 0)
                    s = SelvaRa.Question.QUtils.ChangeToABC(row["TheAnswer"]);
                else
                    s = "";
                WriteCell(r++, t, "Đáp án", s, f, 1);
                WriteCell(r++, t, "Người nhập", row["AuthorName"].ToString(), f, 1);
                WriteCell(r++, t, "Ngày nhập", PubFuncs.DateToStr(row["InputDate"]), f, 1);
                WriteCell(r, t, "Ngày duyệt", PubFuncs.DateToStr(row["ApprovedDate"]), f, 1);
                WriteCell(r++, t, "Người duyệt", row["ApprovedBy"].ToString(), f, 3);
                WriteCell(r++, t, "Ngày khóa", PubFuncs.DateToStr(row["LockedDate"]), f, 1);
                WriteCell(r, t, "Ngày sửa đổi", PubFuncs.DateToStr(row["LUpdateDate"]), f, 1);
                WriteCell(r++, t, "Người sửa", row["LUpdateName"].ToString(), f, 3);
                WriteCell(r, t, "Ngày loại bỏ", PubFuncs.DateToStr(row["ActiveSetDate"]), f, 1);
                WriteCell(r++, t, "Người loại bỏ", row["ActiveSetBy"].ToString(), f, 3);
                s = "";
                // Collects the letters of answers whose Answer{i}SwapYN is True, for example
                // ",A,C", which is trimmed to "A,C". A missing column or a bad NoOfAnswers ends
                // the scan quietly and keeps the letters found so far.
                try
                {
                    int num2 = Convert.ToInt32(row["NoOfAnswers"]);
                    for (int i = 1; i <= num2; i++)
                    {
                        if (row["Answer" + i.ToString() + "SwapYN"].ToString() == "True")
                            s = s + "," + SelvaRa.Question.QUtils.ChangeToABC(i);
                    }

                }
                catch{}
                if (s != "") s = s.Substring(1);
                WriteCell(r++, t, "Hoán vị", s, f, 1);
                WriteCell(r++, t, "Độ khó chủ quan", row["DiffLvlSubjective"].ToString(), f, 1);
                WriteCell(r++, t, "Độ phân biệt chủ quan", row["DistincLvlSubjective"].ToString(), f, 1);
                WriteCell(r++, t, "Độ khó thống kê", row["DiffLvlAvgStat"].ToString(), f, 1);
                WriteCell(r++, t, "Số mẫu thống kê", row["TotalStatSample"].ToString(), f, 1);
                WriteCell(r++, t, "Độ phân biệt thống kê", row["DistincLvlAvgStat"].ToString(), f, 1);
                // In each of rows 3 to 6, column 2 is merged into column 3 twice. The first merge
                // joins the old columns 2 and 3; cell 3 is then the old column 4, so after the
                // second merge the value spans columns 2–4.
                t.Cell(3, 3).Merge(t.Cell(3, 2));
                t.Cell(3, 3).Merge(t.Cell(3, 2));
                t.Cell(4, 3).Merge(t.Cell(4, 2));
                t.Cell(4, 3).Merge(t.Cell(4, 2));
                t.Cell(5, 3).Merge(t.Cell(5, 2));
                t.Cell(5, 3).Merge(t.Cell(5, 2));
                t.Cell(6, 3).Merge(t.Cell(6, 2));
                t.Cell(6, 3).Merge(t.Cell(6, 2));

            }

        }
        /// <summary>
        /// Prints the parent's attribute sheet, then a bordered table of its children with two
        /// header rows plus one row per child. Each child goes in row ChildOrderNo + 2, so
        /// ChildOrderNo must run from 1 to the child count for every child to land inside the
        /// table.
        /// </summary>
        public static void M_PrintQuestionInfo(WordApp.Document oDoc, Guid questId)
        {
            S_PrintQuestionInfo(oDoc, questId);
            DataTable questions = DbConnect.Select("Select * From Question Where ParentID=@0 Order by ChildOrderNo", TreeHelper.ToolTipProvider.conn, questId);
            WordApp.Font f = new WordApp.FontClass();
            f.Name = "Times New Roman"; f.Size = 12; f.Bold = 1;
    
            NewLine(oDoc);
            WordApp.Range range = oDoc.Paragraphs.Last.Range;
            range.Text = "Thuộc tính câu hỏi con";
            range.Font.Bold = 1;
            NewLine(oDoc);
            range = oDoc.Paragraphs.Last.Range;
            object DefaultTableBehavior = WordApp.WdDefaultTableBehavior.wdWord9TableBehavior;
            object AutoFitBehavior = WordApp.WdAutoFitBehavior.wdAutoFitWindow;
            WordApp.Table t = oDoc.Tables.Add(range, questions.Rows.Count + 2, 7, ref DefaultTableBehavior, ref AutoFitBehavior);
            t.Borders.Enable = 1;
            t.Columns[1].Width = oDoc.Application.CentimetersToPoints(1.5f);
            t.Columns[3].Width = oDoc.Application.CentimetersToPoints(2.5f);
            t.Columns[4].Width = oDoc.Application.CentimetersToPoints(2.5f);
            t.Columns[5].Width = oDoc.Application.CentimetersToPoints(2.5f);
            t.Columns[6].Width = oDoc.Application.CentimetersToPoints(2.5f);
            t.Columns[7].Width = oDoc.Application.CentimetersToPoints(2.5f);
            t.Cell(1,1).Range.Text = "Câu";
            t.Cell(1, 2).Range.Text = "Đáp án";
            t.Cell(1, 3).Range.Text = "Cho hoán vị";
            t.Cell(1, 4).Range.Text = "Độ khó";
            t.Cell(1, 6).Range.Text = "Độ phân biệt";
            t.Range.ParagraphFormat.Alignment = WordApp.WdParagraphAlignment.wdAlignParagraphCenter;
            // After columns 4 and 5 are joined, header row 1 has one cell fewer, so Cell(1,5) is
            // the old column 6 and the second merge joins 6 and 7. Columns 1–3 are then merged
            // down across both header rows.
            t.Cell(1, 4).Merge(t.Cell(1, 5));
            t.Cell(1, 5).Merge(t.Cell(1, 6));
            t.Cell(1, 1).Merge(t.Cell(2, 1));
            t.Cell(1, 2).Merge(t.Cell(2, 2));
            t.Cell(1, 3).Merge(t.Cell(2, 3));
            t.Cell(2, 4).Range.Text = "Chủ quan";
            t.Cell(2, 6).Range.Text = "Chủ quan";
            t.Cell(2, 5).Range.Text = "Khách quan";
            t.Cell(2, 7).Range.Text = "Khách quan";
            int i;
            string noswap = "";            
            foreach(DataRow row in questions.Rows)
            {
                i = Convert.ToInt32(row["ChildOrderNo"]);
                t.Cell(i + 2, 1).Range.Text = i.ToString();
                // A TheAnswer of "0" leaves the answer cell blank.
                if (row["TheAnswer"].ToString() != "0")
                    t.Cell(i + 2, 2).Range.Text = SelvaRa.Question.QUtils.ChangeToABC(Convert.ToInt32(row["TheAnswer"]));
                if (row["ChildSwapYN"].ToString() == "True")
                {
                    t.Cell(i + 2, 3).Range.Text = "x";
                    noswap = noswap + "," + i.ToString();
                }
                // Columns 4–5 hold subjective and statistical difficulty, and columns 6–7
                // subjective and statistical discrimination, under the Chủ quan and Khách quan
                // sub-headers.
                t.Cell(i + 2, 4).Range.Text = row["DiffLvlSubjective"].ToString();
                t.Cell(i + 2, 5).Range.Text = row["DiffLvlAvgStat"].ToString();
                t.Cell(i + 2, 6).Range.Text = row["DistincLvlSubjective"].ToString();
                t.Cell(i + 2, 7).Range.Text = row["DistincLvlAvgStat"].ToString();
            }        
        }
        //Chèn xuống dòng
        public static void NewLine(WordApp.Document oDoc, int SpaceSize)
        {
            newLine(oDoc, SpaceSize);
        }
        /// <summary>
        /// Collapses to the end of the last paragraph and inserts a page break there.
        /// </summary>
        public static void NewPage(WordApp.Document oDoc)
        {
            WordApp.Range range = oDoc.Paragraphs.Last.Range;
            object Direction = WordApp.WdCollapseDirection.wdCollapseEnd;
            range.Collapse(ref Direction);
            object PageBreak = WordApp.WdBreakType.wdPageBreak;
            range.InsertBreak(ref PageBreak);
        }
        /// <summary>
        /// Collapses the range of the last paragraph to its end and adds a paragraph mark, so
        /// existing text is never overwritten. A positive SpaceSize sets the font size of the
        /// paragraph holding the new mark, giving a blank line of that height in points; 0 keeps
        /// the inherited size.
        /// </summary>
        private static void newLine(WordApp.Document oDoc, int SpaceSize)
        {
            WordApp.Range range = oDoc.Paragraphs.Last.Range;
            object Direction = WordApp.WdCollapseDirection.wdCollapseEnd;
            range.Collapse(ref Direction);
            range.InsertParagraphAfter();
            if (SpaceSize > 0)
            {
                range = range.Paragraphs[1].Range;
                range.Font.Size = SpaceSize;
            }
        }
        /// <summary>
        /// A plain new paragraph with no size change.
        /// </summary>
        public static void NewLine(WordApp.Document oDoc)
        {
            NewLine(oDoc, 0);
        }
        public static void FindAndReplaceTextInDocument(WordApp.Range range, string textFind, string textReplace)
        {
            findAndReplaceTextInDocument(range, textFind, textReplace);
        }
        /// <summary>
        /// Replaces every occurrence of textFind with textReplace, first in range and then in the
        /// text frame of each shape in the document. The arguments go by position: MatchCase,
        /// MatchWholeWord, MatchWildcards, sounds-like and all-word-forms get false, the seventh
        /// slot (Forward) gets UseWild's true, Wrap is continue and Replace is replace-all, so
        /// textFind is matched as literal text.
        /// </summary>
        private static void findAndReplaceTextInDocument(WordApp.Range range, string textFind, string textReplace)
        {
            object FindText = textFind;
            object ReplaceWith = textReplace;
            object Wrap = WordApp.WdFindWrap.wdFindContinue; //wrap text
            object Replace = WordApp.WdReplace.wdReplaceAll; //Replace;
            object Missing = false;
            object UseWild = true;
            WordApp.Range rngShape;
            try
            {
                // If Execute throws, ExecuteOld is tried with the same leading arguments. If that
                // also throws, the stack trace is shown and the shapes are left unchanged.
                range.Find.Execute(ref FindText, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref UseWild, ref Wrap, ref Missing, ref ReplaceWith, ref Replace, ref Missing, ref Missing, ref Missing, ref Missing);
            }
            catch
            {
                try
                {
                    range.Find.ExecuteOld(ref FindText, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref UseWild, ref Wrap, ref Missing, ref ReplaceWith, ref Replace);
                }
                catch(Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.StackTrace);
                    return;
                }
            }
            // The shapes come from range.Document, not from range, so text boxes anywhere in the
            // document are changed as well.
            foreach (WordApp.Shape sh in range.Document.Shapes)
            {
                // Only shapes whose text frame reports text are searched.
                if (sh.TextFrame.HasText > 0)
                {
                    rngShape = sh.TextFrame.TextRange;
                    try
                    {
                        rngShape.Find.Execute(ref FindText, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref UseWild, ref Wrap, ref Missing, ref ReplaceWith, ref Replace, ref Missing, ref Missing, ref Missing, ref Missing);
                    }
                    catch
                    {
                        rngShape.Find.ExecuteOld(ref FindText, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref UseWild, ref Wrap, ref Missing, ref ReplaceWith, ref Replace);
                    }
                }
            }
        }
    }
}
