/*
 * Turns the current paper's question rows, stored as RTF blobs, into output through Aspose.Words,
 * along three separate paths. ExportWeb gathers the paper header, answer key, scores, groups and
 * questions into an OnlineModel. It renders every RTF fragment to a self-contained HTML string
 * through ToHtm and writes the result as JSON text. SPrint, MPrint and PrintGroup append question
 * text, answer options and group passages to an Aspose document. In web mode they bracket each
 * piece with pairs of locked hyperlink fields whose addresses carry question numbers. SQPrintInfo
 * and MQPrintInfo build property tables, and the Interop helpers edit a live Word document
 * directly. All paths read the current paper from PublicVars and share the static option objects
 * declared at the top of the class.
 */
using Aspose.Words;
using System.Data;
using Aspose.Words.Tables;
using System.Linq;
using System.Data.Common;
using Aspose.Words.Fields;
using System.IO;
using ElteLor.Windows.Forms;
using ElteLor.Data;
using System.Text;
using System.Drawing;
using System;
using System.Collections.Generic;

using Application = Microsoft.Office.Interop.Word.Application;
using Document = Aspose.Words.Document;
using Font = Aspose.Words.Font;
using SelvaRa.Common;
using SelvaRa.Question;
using SelvaRa.TreeHelper;
using System.Text.RegularExpressions;
using Aspose.Words.Saving;
using Aspose.Words.Reporting;
using Aspose.Words.Replacing;
using Aspose.Words.Lists;

namespace SelvaRa.Print
{
    /// <summary>
    /// Holds no per-call state: every method works on the document or row passed in, plus
    /// PublicVars and the static options below, which are shared by all calls.
    /// </summary>
    static class AsposePrinter
    {
        /// <summary>
        /// Labels for answer positions 1 to 6, read as answerSymbols[position - 1] by both answer
        /// layouts.
        /// </summary>
        internal static string[] answerSymbols = new string[] { "A.", "B.", "C.", "D.", "E.", "F." };
        /// <summary>
        /// Import mode used each time a node from a loaded RTF fragment is imported into a target
        /// document; it is public, so callers can change how source formatting is carried over.
        /// </summary>
        public static ImportFormatMode RtfImportMode = ImportFormatMode.KeepSourceFormatting;
        /// <summary>
        /// Shared HTML export settings for ToHtm. Fonts and images are embedded as base64 and
        /// metafiles and text boxes become SVG, so each HTML fragment stands alone with no side
        /// files.
        /// </summary>
        private static HtmlSaveOptions htmlop = new HtmlSaveOptions { ExportFontsAsBase64 = true, ExportImagesAsBase64 = true, PrettyFormat = true, HtmlVersion = HtmlVersion.Html5, ExportTextBoxAsSvg = true , MemoryOptimization= true, MetafileFormat= HtmlMetafileFormat.Svg };

        /// <summary>
        /// Left indent applied to answer tables and answer tab stops when no question label shares
        /// their first line; SQPrintInfo also uses it.
        /// </summary>
        const int leftIndent = 10;
        /// <summary>
        /// Case-insensitive plain-text matching, used for placeholder and label replacement across
        /// a range.
        /// </summary>
        static FindReplaceOptions FindMode = new FindReplaceOptions { MatchCase = false };
        /// <summary>
        /// Builds "{exam}_{paper number}_{suffix}" inside the exam directory. Splitting on the
        /// invalid file-name characters and rejoining with "_" turns each such character into an
        /// underscore, e.g. "A/B" becomes "A_B"; two invalid characters in a row give two
        /// underscores.
        /// </summary>
        internal static string GetFileSave(string suffix)
        {
            var file = $"{PublicVars.CurExam}_{PublicVars.CurPaperInfo.Nbr}_{suffix}";
            file = string.Join("_", file.Split(Path.GetInvalidFileNameChars()));
            string r = Path.Combine(PublicVars.ExamDir, file);
            return r;
        }
        /// <summary>
        /// Returns a message for the user rather than throwing for a missing key. It returns early
        /// without writing anything when the answer string's length differs from the paper's
        /// question count; otherwise it returns the path of the written file.
        /// </summary>
        public static string ExportWeb()
        {
            // Receives the swap flag that ToHtm computes for group passages; the value is not used
            // afterwards.
            bool sw;
            var ret = new OnlineModel
            {
                subjectCode = PublicVars.CurPaperInfo.Nbr,
                subjectName = PublicVars.CurPaperInfo.Descr,
                qTitle = PublicVars.CurPaperInfo.QuestNoPrefix,
                groups=new List<GroupModel>(),
                totalTime= PublicVars.CurPaperInfo.TotalTime,
                startTime= PublicVars.CurPaperInfo.StartTime
            };
            // First() throws when no subject row matches the paper id, so the export needs the
            // subject record to exist.
            var crow = DbConnect.Select("select * from subject where subjectid=@0",DbConnect.Connection, PublicVars.CurPaperInfo.ID).AsEnumerable().First();

            // The two option ranges are read as start and length pairs from the subject row;
            // missing values parse to 0.
            ret.option = new ScoreOption { startOption1 = crow["from1"].ParseInt(0),lenOption1=crow["noquest1"].ParseInt(0),
                startOption2=crow["from2"].ParseInt(0),lenOption2= crow["noquest2"].ParseInt(0)
            };

            var dapan = DbConnect.Select("select * from dapan where mamon=@0", DbConnect.Connection, PublicVars.CurPaperInfo.Nbr);
            // Only non-group questions, in test order, so row i lines up with answer-key entry
            // cauhoi = i + 1.
            var db = DbConnect.Select("select theanswer,testorderno from question where subjectid=@0 and ifnull(groupyn,0)=0 order by testorderno",PublicVars.CurPaperInfo.ID);
            for (int i = 0; i < db.Rows.Count; i++)
            {
                var crd = dapan.Select("cauhoi=" + (i + 1));
                // Turns the stored answer index into a letter by offsetting from '@', e.g. 3 gives
                // 'C' and 1 gives 'A'; an index of 0 gives '@'.
                var ans = ((char)('@' + db.Rows[i]["theanswer"].ParseInt(0))).ToString();
                // The key entry is overwritten only when it exists and differs, so the question
                // table's answers win over the key table for every numbered position.
                if (crd.Length > 0 && crd[0]["dapan"].ToString() != ans) crd[0]["dapan"] = ans;
            }

            // Letters are concatenated in cauhoi order and upper-cased, giving one character per
            // question, e.g. "ACBD" for four questions; the length check below relies on this.
            ret.answers = string.Join("", dapan.AsEnumerable().OrderBy(r => r["cauhoi"]).Select(r => r["dapan"].AsString().UpperCase()).ToArray());
            if (ret.answers.Length != PublicVars.CurPaperInfo.QuestCount)
                return "Chưa nhập đáp án - thang điểm";
            // Scores use the same cauhoi order as the letters, separated by semicolons, so
            // position k of both strings refers to the same question.
            ret.scores = string.Join(";", dapan.AsEnumerable().OrderBy(r => r["cauhoi"]).Select(r => r["diem"].AsString()).ToArray());
            var grows = DbConnect.Select("select * from samplepapergroup where paperid=@0", DbConnect.Connection, PublicVars.CurPaperInfo.ID);
            sw = false;
            // Each sample-paper group becomes a GroupModel whose passage is rendered to HTML; its
            // question list starts empty and is filled by AssignQuest.
            ret.groups = grows.AsEnumerable().Select
                    (r => new GroupModel
                    {
                        order = r["groupno"].ParseInt(0),
                        questions=new List<QuestionModel>(),
                        group = ToHtm(r["content"], ref sw)
                    }).ToList();
            // With no groups, a single group with order 0 is made. AssignQuest's query treats
            // GroupNo 0 as "any group", so every question lands in it.
            if (ret.groups.Count == 0)
            {
                ret.groups=new List<GroupModel> { new GroupModel { order = 0, questions = new List<QuestionModel>() } };
            }
            AssignQuest(ret);
            var file = $"{PublicVars.CurExam}_{PublicVars.CurPaperInfo.Nbr}_DECHUAN.txt";
            string fl = Path.Combine(PublicVars.ExamDir, file);

            // "~." sequences in the serialized JSON become "." (the same substitution
            // printQuestion applies to printed text), and the generator name embedded in exported
            // HTML is replaced.
            File.WriteAllText(fl, Coding.JSONSerialize(ret).Replace("~.", ".").Replace("Aspose.Words for .NET 18.4", "MChoice"));
            return $"Đã xuất file\n{fl}";
        }
        /// <summary>
        /// Fills every group with its questions and numbers them consecutively across all groups
        /// through qNo. A group question shares its number with its first child, and each child
        /// uses up one number.
        /// </summary>
        private static void AssignQuest(OnlineModel ret)
        {
            // Maps a row to a model: qType 1 for a group parent, 2 for a child, 0 for a single
            // question, with null flags read as false. When getqu is false the question text is
            // left empty for the caller to render with its own placeholder numbers.
            Func<DataRow, bool, QuestionModel> newObject = (r, getqu) =>
            {
                int qType = r.Field<bool?>("groupyn") == true ? 1 : r.Field<bool?>("childyn") == true ? 2 : 0;
                bool sw = false;
                QuestionModel q;
                if (qType == 2)
                {
                    q = new QChildModel
                    {
                        aNumber = r["NoOfAnswers"].ParseInt(0),
                        qType = qType,
                        question = getqu ? ToHtm(r["question"], ref sw) : "",
                        skipAnswers = r.Field<bool?>("skipanswersyn") == true,
                        children = new List<QChildModel>(),
                        allowSwap= r.Field<bool?>("childswapyn") == true
                    };
                }
                else
                {
                    q = new QuestionModel
                    {
                        aNumber = r["NoOfAnswers"].ParseInt(0),
                        qType = qType,
                        question = getqu ? ToHtm(r["question"], ref sw) : "",
                        skipAnswers = r.Field<bool?>("skipanswersyn") == true,
                        children = new List<QChildModel>(),
                    };
                }
                // Answer texts are read only for questions that show answers and are not group
                // parents. a1 and a2 are always filled and a3 to a5 follow aNumber, e.g. aNumber 4
                // fills a1 to a4 with their swap flags.
                if (!q.skipAnswers && q.qType != 1)
                {

                    q.a1 = ToHtm(r["answer1"], ref sw);
                    q.a1Swap = r.Field<bool?>("answer1swapyn") == true;
                    q.a2 = ToHtm(r["answer2"], ref sw);
                    q.a2Swap = r.Field<bool?>("answer2swapyn") == true;
                    if (q.aNumber > 2)
                    {
                        q.a3 = ToHtm(r["answer3"], ref sw);
                        q.a3Swap = r.Field<bool?>("answer3swapyn") == true;
                    }
                    if (q.aNumber > 3)
                    {
                        q.a4 = ToHtm(r["answer4"], ref sw);
                        q.a4Swap = r.Field<bool?>("answer4swapyn") == true;
                    }
                    if (q.aNumber > 4)
                    {

                        q.a5 = ToHtm(r["answer5"], ref sw);
                        q.a5Swap = r.Field<bool?>("answer5swapyn") == true;
                    }
                }
                // A group text carrying neither first-child placeholder is marked as allowing its
                // children to be swapped. For top-level rows this is recomputed at the ToHtm call
                // below.
                if (q.qType == 1 && !(q.question.Contains("{<1>}") || q.question.Contains("[<1>]")))
                {
                    q.childrenSwap= true;
                }
                return q as QuestionModel;
            };
            var questions = new DataTable();
            // Running question number, shared across groups so numbering continues from one group
            // into the next.
            int qNo = 1;
            for (int n = 0; n < ret.groups.Count; n++)
            {
                var grp=ret.groups[n];
                // Child rows are excluded here because they are fetched per parent below; "@1=0 OR
                // GroupNo=@1" lets group order 0 select every group.
                questions = DbConnect.Select(@"Select * FROM QUESTION WHERE SubjectID=@0 AND ifnull(ChildYN,0)<>1 And (@1=0 OR GroupNo=@1) ORDER BY TestOrderNo", PublicVars.CurPaperInfo.ID,grp.order);
                for (int i = 0; i < questions.Rows.Count; i++)
                {
                    var r = questions.Rows[i];
                    try
                    {
                        var q = newObject(r, true);
                        // A parent takes the current number, and its first child takes the same
                        // number through qNo++. Example: qNo 5 with three children gives parent 5,
                        // children 5, 6 and 7, and qNo ends at 8.
                        q.order = qNo;
                        grp.questions.Add(q);
                        if (q.qType == 1)
                        {
                            bool c = false;
                            // Re-renders the parent with its child-count and first-number
                            // placeholders replaced; the swap flag comes from this rendering.
                            q.question = ToHtm(r["question"], ref c, r["noofchildren"].ParseInt(0), qNo);
                            q.childrenSwap = c;
                            var questions1 = DbConnect.Select(@"Select * FROM QUESTION WHERE SubjectID=@0 And ParentID=@1 ORDER BY TestOrderNo", PublicVars.CurPaperInfo.ID, r["questionid"]);
                            for (int j = 0; j < questions1.Rows.Count; j++)
                            {
                                var q1 = newObject(questions1.Rows[j], false);
                                q1.order = qNo++;
                                // Child text is rendered with qcount set to its child order and
                                // questno 0, so only its "(<n>)" marker is stripped and no
                                // numbering is substituted.
                                q1.question = ToHtm(questions1.Rows[j]["question"], ref c, questions1.Rows[j]["childorderno"].ParseInt(0));
                                q.children.Add(q1 as QChildModel);
                            }
                        }
                        else qNo++;
                    }
                    catch (Exception ex)
                    {
                        // Reports the failing question number, then leaves this group's loop;
                        // later groups are still processed.
                        MsgBox.Show($"Lỗi in câu hỏi {qNo}\n{ex.Message}");
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Loads an RTF blob and returns it as UTF-8 HTML text. Anything that is not a non-empty
        /// byte array yields "" and leaves childSwap unchanged. childSwap is set true when the text
        /// lacks both "{&lt;1&gt;}" and "[&lt;1&gt;]".
        /// </summary>
        private static string ToHtm(object content, ref bool childSwap, int qcount=0, int questno=0)
        {
            var x = content as byte[];
            if (x == null || x.Length == 0) return "";
            using (MemoryStream ms = new MemoryStream(x))
            {
                var d = new Document(ms, new LoadOptions { LoadFormat = LoadFormat.Rtf });
                // Merges adjacent runs that share formatting, so a placeholder spread over several
                // identical runs becomes one run before replacement and export.
                d.JoinRunsWithSameFormatting();
                var hp = new FindReplaceOptions();
                
                childSwap = d.Range.Text != null && d.Range.Text.IndexOf("{<1>}") < 0 && d.Range.Text.IndexOf("[<1>]") < 0;
                // Numbering example with questno 5 and qcount 3: "{<1>}" becomes 5, "{<3>}"
                // becomes 7, and "[<1>]", "[<2>]", "[<3>]" become 5, 6 and 7.
                if (questno > 0)
                {
                    d.Range.Replace(new Regex(Regex.Escape("{<1>}")), questno.ToString(), hp);
                    d.Range.Replace(new Regex(Regex.Escape("{<" + qcount.ToString() + ">}")), (questno + qcount - 1).ToString(), hp);
                    for (int i = 1; i <= qcount; i++)
                    {
                        d.Range.Replace(new Regex(Regex.Escape("[<" + i.ToString() + ">]")), (questno + i - 1).ToString(), hp);
                    }
                }
                    // Removes the "(<qcount>)" marker. The form with a trailing space is replaced
                    // first so that its space goes with it, then any bare form left over is
                    // removed.
                    if (qcount > 0)
                {
                    d.Range.Replace(new Regex(Regex.Escape("(<" + qcount.ToString() + ">) ")), "", hp);
                    d.Range.Replace(new Regex(Regex.Escape("(<" + qcount.ToString() + ">)")), "", hp);
                }
                using (MemoryStream msp = new MemoryStream())
                {
                    d.Save(msp, htmlop);
                    return Encoding.UTF8.GetString(msp.ToArray());
                }
            }
        }
        /// <summary>
        /// Appends a HYPERLINK field at the end of the paragraph. Locking it keeps field updates
        /// from recomputing it, so the address survives as a position marker in web output.
        /// </summary>
        private static void addHyperlink(Paragraph p,string name)
        {
            FieldHyperlink h = (FieldHyperlink)p.AppendField(FieldType.FieldHyperlink,false);
            h.IsLocked = true;
            h.Address = name;
        }
        /// <summary>
        /// Lays out answer options in a borderless table and is used for web output, where webNo is
        /// nonzero. Columns are min(pw / maxanswerlen, 4), with 3 reduced to 2. Example with pw
        /// 450: maxanswerlen 100 gives 4 columns and 1 row for four answers; maxanswerlen 200 gives
        /// 2 columns and 2 rows.
        /// </summary>
        private static void printOptions(DataRow dr, int pw, Section section, int answer = 0, string cutHeadText = "", int webNo = 0)
        {
            int maxanswerlen, noofanswers, colNo, rowNo;
            long[] a;
            System.Drawing.Color textColor;
            Table table;
            Row row;
            Aspose.Words.DocumentBase doc;
            int anb;
            maxanswerlen = dr.Field<long?>("maxanswerlen").ParseInt(1);
            noofanswers = dr.Field<long?>("noofanswers").ParseInt(4);
            colNo = Math.Min(pw / maxanswerlen, 4);
            rowNo = 1;
            if (colNo == 3) colNo = 2;
            // Maps a display position to a stored answer column. It is the identity by default;
            // when the row carries A1 to A5, position k shows column "answer" + a[k].
            a = new long[] { 0, 1, 2, 3, 4, 5 };
            if (dr.Table.Columns.Contains("A1"))
            {
                a[1] = dr.Field<long?>("A1").GetValueOrDefault();
                a[2] = dr.Field<long?>("A2").GetValueOrDefault();
                a[3] = dr.Field<long?>("A3").GetValueOrDefault();
                a[4] = dr.Field<long?>("A4").GetValueOrDefault();
                a[5] = dr.Field<long?>("A5").GetValueOrDefault();
            }
            // Web output or a single fitting column gives one option per row. More columns than
            // answers shrinks to one row; otherwise rows are rounded up, e.g. 5 answers in 2
            // columns give 3 rows.
            if (colNo <= 1 || webNo > 0)
            {
                colNo = 1;
                rowNo = noofanswers;
            }
            else if (colNo >= noofanswers)
                colNo = noofanswers;
            else
                rowNo = (noofanswers / colNo) + ((noofanswers % colNo) == 0 ? 0 : 1);
            // Spacing between the preceding paragraph and the options is set on that paragraph's
            // space-after.
            if (section.Body.Count > 0)
            {
                var lastChild = section.Body.LastChild;
                if(lastChild is Paragraph)
                    (lastChild as Paragraph).ParagraphFormat.SpaceAfter = PublicVars.SpaceBeforeSQuestion;
            }

            textColor = (PublicVars.QuestABColor == "1") ? Color.Blue : Color.Black;
            table = new Table(section.Document);
            row = new Row(section.Document);
            for (int j = 0; j < colNo; j++) row.Cells.Add(new Cell(section.Document));
            table.Rows.Add(row);
            table.Rows.Clear();
            doc = section.Document;
            anb = 1;
            for (int i = 0; i < rowNo; i++)
            {
                Row row1 = new Row(section.Document);
                for (int j = 0; j < colNo; j++)
                {
                    if (anb > noofanswers) { break; }
                    Cell cell = new Cell(doc);
                    cell.AppendChild(new Paragraph(doc));
                    cell.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Center;
                    // Width is an integer percentage, so 3 columns get 33% each and 4 columns get
                    // 25%.
                    cell.CellFormat.PreferredWidth = PreferredWidth.FromPercent(100 / colNo);
                    // When the question text was empty, the label arrives as cutHeadText and is
                    // placed bold in the first option's cell; in web mode it is not written into
                    // the cell.
                    if (anb == 1 && !string.IsNullOrEmpty(cutHeadText))
                    {
                        Aspose.Words.Run cHead = new Aspose.Words.Run(doc, cutHeadText);
                        cHead.Font.Bold = true;
                        cHead.Font.Color = (PublicVars.QuestNoColor == "1") ? Color.Blue : Color.Black;
                        if (webNo == 0)
                            cell.FirstParagraph.AppendChild(cHead);
                    }
                    if (webNo > 0)
                    {
                        // Start marker for this option, carrying the question number and option
                        // position; the matching end marker is appended after the option text.
                        addHyperlink(cell.FirstParagraph, $"http://ba,{webNo},{anb}");
                    }

                    // The option letter is bold in the answer colour and is underlined only when
                    // it matches the answer index passed in; 0 underlines none.
                    Aspose.Words.Run t = new Aspose.Words.Run(doc, answerSymbols[anb - 1] + " ");
                    t.Font.Bold = true;
                    t.Font.Color = textColor;
                    if (answer == anb) t.Font.Underline = Underline.Single;
                    cell.LastParagraph.AppendChild(t);

                    var im = dr["answer" + a[anb].ToString()] as Byte[];

                    if (im != null && im.Length > 0)
                    {
                        using (MemoryStream ms = new MemoryStream(im))
                        {
                            var d = new Document(ms, new LoadOptions { LoadFormat = LoadFormat.Rtf });
                            // Removes "~." from option text, whereas question text has it replaced
                            // by ".".
                            d.Range.Replace("~.", "", new FindReplaceOptions());

                            // Each non-empty imported block is unpacked, and its child nodes are
                            // moved into the cell's last paragraph, so a multi-paragraph option is
                            // flattened onto the line after its letter.
                            foreach (Node nValue in d.FirstSection.Body.ChildNodes)
                            {
                                var t1 = doc.ImportNode(nValue, true, RtfImportMode);
                                if (t1.GetText() == "") continue;
                                var arr = (t1 as CompositeNode).GetChildNodes(NodeType.Any, false).Cast<Node>().ToArray();
                                foreach (var paragraph in arr)
                                    cell.LastParagraph.AppendChild(paragraph);
                            }
                        }
                    }
                    if (webNo > 0)
                        addHyperlink(cell.LastParagraph, $"http://ea,{webNo},{anb}");
                    row1.Cells.Add(cell);
                    anb++;
                }
                table.Rows.Add(row1);
            }
            // The indent is applied only when no label occupies the first cell.
            if (string.IsNullOrEmpty(cutHeadText)) table.LeftIndent = leftIndent;
            section.Body.AppendChild(table);
            // Borders are removed after the table is appended; with LineStyle.None the colour has
            // no visible effect.
            table.SetBorders(LineStyle.None, 0, textColor);
        }
        /// <summary>
        /// Print counterpart of printOptions, with the same column and row calculation. It uses one
        /// tab-stopped paragraph per row instead of a table and has no web markers or forced single
        /// column.
        /// </summary>
        private static void printAnswers(DataRow dr, int pw, Section section, int answer = 0, string cutHeadText = "")
        {
            int maxanswerlen, noofanswers, colNo, rowNo;
            long[] a;
            System.Drawing.Color textColor;
            int anb;

            maxanswerlen = dr.Field<long?>("maxanswerlen").ParseInt(1);
            noofanswers = dr.Field<long?>("noofanswers").ParseInt(4);
            colNo = Math.Min(pw / maxanswerlen, 4);
            rowNo = 1;
            if (colNo == 3) colNo = 2;
            a = new long[] { 0, 1, 2, 3, 4, 5 };
            if (dr.Table.Columns.Contains("A1"))
            {
                a[1] = dr.Field<long?>("A1").GetValueOrDefault();
                a[2] = dr.Field<long?>("A2").GetValueOrDefault();
                a[3] = dr.Field<long?>("A3").GetValueOrDefault();
                a[4] = dr.Field<long?>("A4").GetValueOrDefault();
                a[5] = dr.Field<long?>("A5").GetValueOrDefault();
            }
            if (colNo <= 1)
            {
                colNo = 1;
                rowNo = noofanswers;
            }
            else if (colNo >= noofanswers)
                colNo = noofanswers;
            else
                rowNo = (noofanswers / colNo) + ((noofanswers % colNo) == 0 ? 0 : 1);
            if (section.Body.Count > 0)
            {
                var lastChild = section.Body.LastChild;
                if (lastChild is Paragraph)
                    (lastChild as Paragraph).ParagraphFormat.SpaceAfter = PublicVars.SpaceBeforeSQuestion;
            }

            textColor = (PublicVars.QuestABColor == "1") ? Color.Blue : Color.Black;
            anb = 1;
            for (int i = 0; i < rowNo; i++)
            {
                Paragraph prg = new Paragraph(section.Document);
                for (int j = 0; j < colNo; j++)
                {
                    if (anb > noofanswers) break;
                    // Tab stops sit at j * (pw / colNo) plus the indent. Example with pw 450 and 2
                    // columns: stops at 10 and 235. With a label in the first column, that first
                    // stop is at 0 and no tab precedes the label.
                    var indent = (j > 0 || cutHeadText.IsEmptyString()) ? leftIndent : 0;
                    TabStop t = new TabStop(j * (pw / colNo) + indent, TabAlignment.Left, TabLeader.None);
                    prg.ParagraphFormat.TabStops.Add(t);
                    if (anb == 1 && !string.IsNullOrEmpty(cutHeadText))
                    {
                        Aspose.Words.Run cHead = new Aspose.Words.Run(section.Document, cutHeadText);
                        cHead.Font.Bold = true;
                        cHead.Font.Color = (PublicVars.QuestNoColor == "1") ? Color.Blue : Color.Black;
                        prg.AppendChild(cHead);
                    }
                    // The first option follows the label directly when there is one; every other
                    // option is preceded by a tab to reach its stop.
                    if (cutHeadText.IsEmptyString() || j > 0)
                    {
                        prg.AppendChild(new Aspose.Words.Run(section.Document, "\t"));
                    }
                    Aspose.Words.Run t1 = new Aspose.Words.Run(section.Document, answerSymbols[anb - 1] + " ");
                    t1.Font.Bold = true;
                    t1.Font.Color = textColor;
                    if (answer == anb) t1.Font.Underline = Underline.Single;
                    prg.AppendChild(t1);

                    // Option text comes from the mapped answer column, with the same flattening
                    // into the row's paragraph as printOptions.
                    var im = dr["answer" + a[anb].ToString()] as Byte[];

                    if (im != null && im.Length > 0)
                    {

                        using (MemoryStream ms = new MemoryStream(im))
                        {
                            var d = new Document(ms, new LoadOptions { LoadFormat = LoadFormat.Rtf });
                            foreach (Node nValue in d.FirstSection.Body.ChildNodes)
                            {
                                var t2 = section.Document.ImportNode(nValue, true, RtfImportMode);
                                if (t2.GetText() == "") continue;
                                var arr = (t2 as CompositeNode).GetChildNodes(NodeType.Any, false).Cast<Node>().ToArray();
                                foreach (var paragraph in arr)
                                    prg.AppendChild(paragraph);
                            }
                        }
                    }
                    anb++;
                }

                section.Body.AppendChild(prg);
            }
        }
        /// <summary>
        /// Appends a question's RTF body to the section and puts the bold label before its first
        /// block. It then fills group numbering placeholders and, when needed, appends the custom
        /// answer. It returns true when the question text is null or reduces to nothing, which
        /// sPrint uses to move the label onto the answer line.
        /// </summary>
        private static bool printQuestion(DataRow dr, Section section, string qText, int questNo, bool web = false)
        {
            var doc = section.Document;
            bool retVal = true;
            if (dr["question"] != System.DBNull.Value)
            {
                var textColor = (PublicVars.QuestNoColor == "1") ? Color.Blue : Color.Black;
                Document t;
                using (MemoryStream ms = new MemoryStream(dr["question"] as Byte[]))
                {
                    t = new Document(ms, new LoadOptions { LoadFormat = LoadFormat.Rtf });
                    // Replaces "~." with ".", the substitution also applied to the web JSON.
                    t.Range.Replace("~.", ".", new FindReplaceOptions());
                    // In web mode, each "{media}" match is handed to ReplaceMediaHandler with this
                    // question's id and is replaced by an empty string.
                    if (web && t.GetText().LowerCase().Contains("{media}"))
                    {

                        var xh = new FindReplaceOptions();
                        xh.ReplacingCallback=new ReplaceMediaHandler(dr.Field<Guid>("questionid"));
                        t.Range.Replace(new Regex(Regex.Escape("{media}")), "", xh);
                    }


                    int qNo = 0;
                    foreach (Node nValue in t.FirstSection.Body.ChildNodes)
                    {
                        // The child's marker is "(<n>)" with n = childorderno mod 100, e.g. 103
                        // gives "(<3>)"; it is removed only from child questions.
                        var t0 = $"(<{dr["childorderno"].ParseInt(0) % 100}>)";
                        var t1 = doc.ImportNode(nValue, true, RtfImportMode);
                        if (dr.Field<bool?>("ChildYN") == true) t1.Range.Replace(t0, "", FindMode);
                        Node pa = null;
                        // The emptiness test covers the whole document, not the current node, so
                        // every node of one question gets the same result; empty questions append
                        // nothing.
                        retVal = (t.GetText().Replace(t0, "") == "");
                        if (!retVal)
                            pa = section.Body.AppendChild(t1);
                        // Only the first body node gets the label. Group parents never get one
                        // here, and web mode labels even an empty question by creating a new
                        // paragraph for it.
                        if (qNo++ == 0 && ((!retVal || web) && dr.Field<bool?>("groupyn") != true && !string.IsNullOrEmpty(qText)))
                        {
                            Aspose.Words.Run q = new Aspose.Words.Run(doc, qText);
                            q.Font.Bold = true;
                            q.Font.Color = textColor;

                            // The label goes at the start of a leading paragraph or of a table's
                            // first cell; otherwise a new paragraph is created to hold it.
                            if (pa is Paragraph)
                                (pa as Paragraph).InsertBefore(q, (pa as Paragraph).FirstChild);
                            else if (pa is Table)
                            {
                                pa = (pa as Table).Rows[0].Cells[0].FirstParagraph;
                                var p = pa as Paragraph;
                                p.InsertBefore(q, p.FirstChild);
                            }
                            else
                            {
                                pa = new Paragraph(section.Document);
                                var p = (pa as Paragraph);
                                p.AppendChild(q);
                                section.Body.AppendChild(p);
                            }
                            // Numbering is removed so no list number appears before the label, and
                            // the indent is reset so the label starts at the margin.
                            if ((pa as Paragraph) is Paragraph)
                            {
                                (pa as Paragraph).ListFormat.RemoveNumbers();
                                (pa as Paragraph).ParagraphFormat.SpaceBefore = PublicVars.SpaceBeforeSQuestion;
                                (pa as Paragraph).ParagraphFormat.LeftIndent = 0;
                            }
                        }
                    }
                }

                // Group placeholders are replaced across the whole section, not only this
                // question. Example with questNo 5 and 3 children: "[<1>]" to "[<3>]" become 5, 6
                // and 7, "{<1>}" becomes 5 and "{<3>}" becomes 7.
                if (questNo > 0 && dr.Field<bool?>("groupyn") == true)
                {
                    var qn = questNo;
                    for (int j1 = 1; j1 <= dr.Field<long?>("noofchildren").GetValueOrDefault(); j1++)
                    {
                        section.Range.Replace("[<" + j1 + ">]", qn.AsString(), FindMode);
                        qn++;
                    }
                    section.Range.Replace("{<1>}", questNo.AsString(), FindMode);
                    section.Range.Replace("{<" + dr["noofchildren"].AsString() + ">}", (questNo + dr["noofchildren"].ParseInt(0) - 1).AsString(), FindMode);
                }
                // The stored custom answer is added for unnumbered questions, or in web mode for
                // questions that skip listed answers.
                if ((questNo == 0 || (web && dr.Field<bool?>("skipanswersyn") == true)))
                {
                    object img = DbConnect.ReadImage("select customanswer from question where questionid=@0", "customanswer", ToolTipProvider.conn, dr["questionid"]);
                    var p1 = img as byte[];
                    if (p1 != null && p1.Length > 0)
                    {
                        CompositeNode p2;
                        // Unnumbered questions get the custom answer boxed in a one-cell,
                        // full-width table headed "Gợi ý trả lời:", followed by an empty
                        // paragraph; otherwise it goes straight into the body after a blank
                        // paragraph.
                        if (questNo == 0)
                        {
                            Table t1 = new Table(section.Document);
                            Row row1 = new Row(section.Document);
                            Cell cell1 = new Cell(section.Document);
                            row1.Cells.Add(cell1);
                            cell1.AppendChild(new Paragraph(section.Document));
                            cell1.CellFormat.PreferredWidth = PreferredWidth.FromPercent(100);
                            var t2 = new Aspose.Words.Run(section.Document, "Gợi ý trả lời:");
                            t2.Font.Bold = true;
                            t2.Font.Underline = Underline.Single;
                            cell1.FirstParagraph.AppendChild(t2);
                            t1.Rows.Add(row1);
                            p2 = cell1;
                            section.Body.AppendChild(t1);
                            section.Body.AppendParagraph("");
                        }
                        else
                        {
                            p2 = section.Body;
                            p2.AppendChild(new Paragraph(doc));
                        }
                        Document t1b = new Document(new MemoryStream(p1), new LoadOptions { LoadFormat = LoadFormat.Rtf });
                        var weblink = $"http://bcustom,{questNo}";
                        // In web mode, start and end markers bracket the custom answer using the
                        // question number.
                        if(web)
                            addHyperlink(section.Body.LastParagraph, weblink);
                        foreach (Node nValue in t1b.FirstSection.Body.ChildNodes)
                        {
                            Node t1 = doc.ImportNode(nValue, true, RtfImportMode);
                            // Whitespace-only blocks are skipped, and imported paragraphs are
                            // justified.
                            if (!string.IsNullOrEmpty(t1.GetText().Trim()))
                            {
                                p2.AppendChild(t1);
                                if (t1 is Paragraph)
                                    (t1 as Paragraph).ParagraphFormat.Alignment = ParagraphAlignment.Justify;
                            }
                            
                        }
                        weblink = $"http://ecustom,{questNo}";
                        p2.AppendChild(new Paragraph(doc));
                        if (web)
                            addHyperlink(section.Body.LastParagraph, weblink);
                    }
                }
            }
            
            return retVal;

        }
        /// <summary>
        /// Public entry for printing one non-group question or child question into the document's
        /// first section.
        /// </summary>
        public static void SPrint(Document rtf, DataRow dr, int questNo, bool answer, int printNbr, bool forWeb = false)
        {
            sPrint(rtf,dr, questNo, answer, printNbr, forWeb);
        }
        private static void sPrint(Document rtf, DataRow dr, int questNo, bool answer, int printNbr, bool forWeb = false)
        {
            // Builds the label as prefix + number + ": ". printNbr 0 drops it for non-children.
            // printNbr 1 inserts the upper-cased code, e.g. "Câu 5: " becomes "Câu 5 (AB12): ". An
            // unnumbered row otherwise gets "CODE: ".
            var qval = PublicVars.CurPaperInfo.QuestNoPrefix + (questNo > 0 ? questNo.AsString() : "") + ": ";

            if (printNbr == 0 && dr["ChildYN"].AsString() != "True")
                qval = "";
            else if (printNbr == 1 && dr["ChildYN"].AsString() != "True")
            {
                qval = qval.Replace(":", "") + "(" + dr["QuestionNbr"].AsString().UpperCase() + "): ";
            }
            else if(questNo <= 0)
            {
                qval = dr["QuestionNbr"].AsString().UpperCase() + ": ";
            }
            var section = rtf.Sections[0];
            string qText = "";
            var textColor = (PublicVars.QuestNoColor == "1") ? Color.Blue : Color.Black;

            // Flags encoded into the web markers: 2 for a child question and 1 for skipped
            // answers, so a child that skips answers gives 3.
            var noanswer = 0;
            if (dr.Field<bool?>("childyn") == true) noanswer = 2;
            if (dr.Field<bool?>("skipanswersyn") == true) noanswer |= 1;

            // Web mode wraps the question text in start and end markers carrying the number,
            // OrderNo and these flags.
            if (forWeb)
            {
                var weblink = $"http://bq,{questNo}_{dr["OrderNo"]},{noanswer}";
                section.Body.AppendChild(new Paragraph(rtf));
                addHyperlink(section.Body.LastParagraph, weblink);
            }
            // When the question body is empty, the label is handed on to the answer layout to head
            // the first option instead.
            if (printQuestion(dr, section, qval, questNo, forWeb)) qText = qval;
            if (forWeb)
            {
                var weblink = $"http://eq,{questNo}_{dr["OrderNo"]},{noanswer}";
                section.Body.AppendChild(new Paragraph(rtf));

                addHyperlink(section.Body.LastParagraph, weblink);
            }
            if (dr.Field<bool?>("skipanswersyn") != true)
            {
                // Web output uses the table layout with markers; printing uses the tab layout.
                var qnooption = (forWeb)? questNo:0;
                {
                    // Usable width is the page width minus both margins minus a further 10.
                    double pw = section.PageSetup.PageWidth - section.PageSetup.LeftMargin - section.PageSetup.RightMargin - 10;
                    // The correct answer index is passed only when answers are to be shown, so the
                    // matching letter is underlined.
                    long answer1 = answer? dr.Field<long?>("theanswer").GetValueOrDefault():0;
                    if (qnooption > 0)
                        printOptions(dr, (int)pw, section, (int)answer1, qText, qnooption);
                    else
                        printAnswers(dr, (int)pw, section, (int)answer1, qText);
                }

            }
            return;

        }

        public static void MPrint(Document rtf, DataRow quest, int questNo, bool answer, int printNbr, bool forWeb = false)
        {
            mPrint(rtf,quest, questNo, answer, printNbr, forWeb);
        }
        /// <summary>
        /// Prints a group question, then each of its children through sPrint, numbered questNo + i.
        /// Unnumbered groups keep their children unnumbered too.
        /// </summary>
        private static void mPrint(Document rtf, DataRow quest, int questNo, bool answer, int printNbr, bool forWeb) // cau hoi nhom
        {
            var qval = "";
            if (printNbr == 1)
            {
                // With printNbr 1 the group label is the upper-cased code followed by the child
                // count in brackets, e.g. "AB12[3]".
                qval = quest["QuestionNbr"].AsString().UpperCase() + "[" + quest["NoOfChildren"].AsString() + "]";
            }
            Guid pg = Guid.Empty;
            // PaperID is read only when present and a Guid; any failure leaves Guid.Empty, which
            // selects the question-table query below.
            try
            {
                pg = (Guid)quest["PaperID"];
            }
            catch { }
            DataTable data;
            // Children come from the paper content table in paper order for web output or numbered
            // paper printing; otherwise they come from the question table in child order.
            if ((forWeb || (printNbr != 0 && pg != Guid.Empty)))
            {
                data = DbConnect.Select("SELECT * FROM " + PublicVars.EPrintPaperContent + " WHERE QuestionID in (Select QuestionID From Question Where ParentID=@1) And PaperID=@2 ORDER BY OrderNo ASC",
                PublicVars.CurPaperInfo.ID, quest["QuestionID"], pg);
            }
            else
            {
                var psql = "";
                if (pg != Guid.Empty) psql = " And SubjectID=@1";
                data = DbConnect.Select("Select * From Question Where ParentID=@0 " + psql + " Order By ChildOrderNo",
                    ToolTipProvider.conn,
                    quest["QuestionID"], pg);
            }
            var qnumber = questNo;
            // In web mode the group text is bracketed by markers covering the range from the first
            // number to the first number plus the child count, with the group's OrderNo.
            if (forWeb)
            {
                var weblink = $"http://bm,{qnumber}-{data.Rows.Count + qnumber},{quest["OrderNo"]}";
                rtf.FirstSection.Body.AppendChild(new Paragraph(rtf));
                addHyperlink(rtf.FirstSection.Body.LastParagraph, weblink);
            }
            printQuestion(quest, rtf.Sections[0], qval, questNo, forWeb);
            if (forWeb)
            {
                var weblink = $"http://em,{qnumber}-{data.Rows.Count + qnumber},{quest["OrderNo"]}";
                rtf.FirstSection.Body.AppendChild(new Paragraph(rtf));
                addHyperlink(rtf.FirstSection.Body.LastParagraph, weblink);
            }
            for (int i = 0; i < data.Rows.Count; i++)
            {
                var childNo = questNo == 0 ? 0 : questNo + i;
                sPrint(rtf, data.Rows[i], childNo, answer, printNbr, forWeb);
            }
        }
        /// <summary>
        /// Prints a group passage, and in web mode brackets it with start and end markers carrying
        /// the group number.
        /// </summary>
        public static void PrintGroup(Document rtf, Guid paper, string group, bool web=false)
        {
            if (web)
            {
                rtf.FirstSection.Body.AppendChild(new Paragraph(rtf));
                addHyperlink(rtf.FirstSection.Body.LastParagraph, $"http://bg,{group}");
            }
            printGroup(rtf, paper, group);
            if (web)
            {
                rtf.FirstSection.Body.AppendChild(new Paragraph(rtf));
                addHyperlink(rtf.FirstSection.Body.LastParagraph, $"http://eg,{group}");
            }
        }
        private static void printGroup(Document rtf, Guid paper, string group)
        {
            string sql = "SELECT Content FROM SamplePaperGroup Where PaperID=@0 And GroupNo=@1";
            object img = DbConnect.ReadImage(sql, "Content", ToolTipProvider.conn, paper, group);
            // Nothing is appended when the group has no content, or when the content converts to
            // an empty string.
            if (img != null && img != System.DBNull.Value && !string.IsNullOrEmpty(img.AsString()))
            {
                using (MemoryStream ms = new MemoryStream(img as Byte[]))
                {
                    var d = new Document(ms, new LoadOptions { LoadFormat = LoadFormat.Rtf });
                    // Every body node of the passage is imported as-is, with no empty-block
                    // filtering, unlike the question and answer paths.
                    foreach (Node nValue in d.FirstSection.Body.ChildNodes)
                    {
                        Node t = rtf.ImportNode(nValue, true, RtfImportMode);
                        rtf.FirstSection.Body.AppendChild(t);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every case-insensitive occurrence of the text within the range.
        /// </summary>
        public static void FindAndReplaceTextInDocument(Aspose.Words.Range range, string textFind, string textReplace)
        {
            range.Replace(textFind, textReplace, FindMode);
        }
        /// <summary>
        /// Removes every form-feed character in the range, then collects the run of newline, tab,
        /// carriage-return and space characters at the start of the text. Only the first occurrence
        /// of that run is removed, e.g. "\r\r Câu" loses "\r\r ".
        /// </summary>
        internal static void LTrim(Aspose.Words.Range range)
        {
            range.Replace("\x000C", "", FindMode);
            var d = "";
            string s = range.Text;
            for (int i = 0; i < s.Length; i++)
            {

                if ("\n\t\r ".Contains(s[i])) d += s[i].AsString();
                else break;
            }
            if (!string.IsNullOrEmpty(d))
            {
                var cha = range.Replace(d, "", new FindReplaceOptions { MatchCase = false, ReplacingCallback = new FirstMatchHandler() });
            }
        }
        /// <summary>
        /// Lets the first match be replaced and stops the operation at the next one. The flag never
        /// resets, so each replace call needs a new instance.
        /// </summary>
        private class FirstMatchHandler : IReplacingCallback
        {
            private bool done;
            public ReplaceAction Replacing(ReplacingArgs e)
            {
                if (done) return ReplaceAction.Stop;
                done = true;
                return ReplaceAction.Replace;
            }
        }
        /// <summary>
        /// Removes every paragraph whose GetText returns an empty string.
        /// </summary>
        internal static void RTrim(Document doc)
        {
            var t = doc.GetChildNodes(NodeType.Paragraph, true).Cast<Paragraph>();
            foreach (var item in t)
                if (item.GetText() == "") item.Remove();
        }
        /// <summary>
        /// Copies only bold, colour and underline from the given font, leaving other font
        /// properties at their defaults.
        /// </summary>
        private static Aspose.Words.Run createText(Document doc, string text, Font font = null)
        {
            var r = new Aspose.Words.Run(doc, text);
            if (font != null)
            {
                r.Font.Bold = font.Bold;
                r.Font.Color = font.Color;
                r.Font.Underline = font.Underline;
            }
            return r;

        }
        /// <summary>
        /// Writes the label into column start and the value into start + 1. A value of exactly "0"
        /// is skipped, so callers can pass "0" for a label-only cell, and a real value of "0" is
        /// also left blank.
        /// </summary>
        private static void WriteCell(int row, Table table, string s1, string s2, int start, Font font = null)
        {
            table.Rows[row].Cells[start].LastParagraph.AppendChild(createText(table.Document as Document, s1));
            if (s2 != "0")
                table.Rows[row].Cells[start + 1].LastParagraph.AppendChild(createText(table.Document as Document, s2, font));
        }
        /// <summary>
        /// Builds a 20-row, 4-column, borderless property table for one question from
        /// vQuestionInfo, with fixed column widths of 60, 30, 40 and 50 mm. Rows are filled
        /// top-down through n. A bare n++ leaves a row blank, and a call without n++ shares its row
        /// with the next call, which writes into columns 2 and 3. The calls use rows 0 to 19
        /// exactly.
        /// </summary>
        public static void SQPrintInfo(Document oDoc, Guid questId)
        {

            var t = DbConnect.Select("Select * From vQuestionInfo Where QuestionID=@0", ToolTipProvider.conn, questId);
            if (t.Rows.Count > 0)
            {
                var r = t.Rows[0];
                Table table = new Table(oDoc);
                var col_width = new int[] { 60, 30, 40, 50 };
                for (int i = 0; i < 20; i++)
                {
                    var row = new Row(oDoc);
                    for (int j = 0; j < 4; j++)
                    {
                        var cell = new Cell(oDoc);
                        cell.CellFormat.Width = Aspose.Words.ConvertUtil.MillimeterToPoint(col_width[j]);
                        row.Cells.Add(cell);
                    }
                    table.Rows.Add(row);
                }
                table.AutoFit(AutoFitBehavior.FixedColumnWidths);
                var n = 0;
                WriteCell(n++, table, "Mã câu hỏi", r["QuestionNbr"].AsString().UpperCase(), 0);
                n++;//Khối
                WriteCell(n++, table, "Môn thi", r["SubjDescr"].AsString(), 0);
                WriteCell(n++, table, "Đơn vị kiến thức", "", 0);//DVKT
                string s;
                // f_phanban "1" and "2" select the two named variants; any other value prints
                // "(Chung)".
                if (r["f_phanban"].AsString() == "1")
                    s = "Phân ban";
                else if (r["f_phanban"].AsString() == "2")
                    s = "Không phân ban";
                else
                    s = "(Chung)";
                WriteCell(n++, table, "Phân ban", s, 0);
                n++;//huong tra loi
                WriteCell(n++, table, "Loại hình tư duy", "", 0);//loai tu duy
                table.Rows[n].Cells[0].LastParagraph.AppendChild(createText(oDoc, "Đáp án"));
                if (r["TheAnswer"] != System.DBNull.Value && r["TheAnswer"].ParseInt(0) > 0)
                    s = AnswerHelper.ChangeToABC(r["TheAnswer"]);
                else
                    s = "";
                WriteCell(n++, table, "Đáp án", s, 0);//dap an

                WriteCell(n++, table, "Người nhập", r["AuthorName"].AsString(), 0);
                WriteCell(n++, table, "Ngày nhập", PubFuncs.DateToStr(r["InputDate"]), 0);
                WriteCell(n, table, "Ngày duyệt", PubFuncs.DateToStr(r["ApprovedDate"]), 0);
                WriteCell(n++, table, "Người duyệt", r["ApprovedBy"].AsString(), 2);
                WriteCell(n++, table, "Ngày khóa", PubFuncs.DateToStr(r["LockedDate"]), 0);
                WriteCell(n, table, "Ngày sửa đổi", PubFuncs.DateToStr(r["LUpdateDate"]), 0);
                WriteCell(n++, table, "Người sửa", r["LUpdateName"].AsString(), 2);
                WriteCell(n, table, "Ngày loại bỏ", PubFuncs.DateToStr(r["ActiveSetDate"]), 0);
                WriteCell(n++, table, "Người loại bỏ", r["ActiveSetBy"].AsString(), 2);
                s = "";
                try
                {
                    // Collects the ChangeToABC form of each answer position whose swap flag is
                    // set, comma separated. A missing swap column ends the loop through the catch,
                    // keeping what was gathered so far.
                    for (int j = r["NoOfAnswers"].ParseInt(0), i = 1; i <= j; i++)
                    {
                        if (r["Answer" + i.AsString() + "SwapYN"].AsString() == "True") s += "," + AnswerHelper.ChangeToABC(i);
                    }

                }
                catch { }
                // Drops the leading comma added before the first entry.
                if (s != "") s = s.Substring(1);
                WriteCell(n++, table, "Hoán vị", s, 0);//hoan vi
                WriteCell(n++, table, "Độ khó chủ quan", r["DiffLvlSubjective"].AsString(), 0);
                WriteCell(n++, table, "Độ phân biệt chủ quan", r["DistincLvlSubjective"].AsString(), 0);
                WriteCell(n++, table, "Độ khó thống kê", r["DiffLvlAvgStat"].AsString(), 0);
                WriteCell(n++, table, "Số mẫu thống kê", r["TotalStatSample"].AsString(), 0);
                WriteCell(n++, table, "Độ phân biệt thống kê", r["DistincLvlAvgStat"].AsString(), 0);
                //Merge ngang
                table.Rows[2].Cells[1].CellFormat.HorizontalMerge = CellMerge.First;
                table.Rows[2].Cells[2].CellFormat.HorizontalMerge = CellMerge.Previous;
                table.Rows[3].Cells[1].CellFormat.HorizontalMerge = CellMerge.First;
                table.Rows[3].Cells[2].CellFormat.HorizontalMerge = CellMerge.Previous;
                table.Rows[4].Cells[1].CellFormat.HorizontalMerge = CellMerge.First;
                table.Rows[4].Cells[2].CellFormat.HorizontalMerge = CellMerge.Previous;
                table.Rows[5].Cells[1].CellFormat.HorizontalMerge = CellMerge.First;
                table.Rows[5].Cells[2].CellFormat.HorizontalMerge = CellMerge.Previous;
                //Paste
                oDoc.FirstSection.Body.AppendChild(table);
                table.SetBorders(LineStyle.None, 0, System.Drawing.Color.Aqua);
                table.LeftIndent = leftIndent;
            }
        }
        /// <summary>
        /// Prints the parent's property table, then a child table with 7 columns (15 mm, then 25 mm
        /// each) and two header rows: question, answer, swap, difficulty and distinction.
        /// Difficulty and distinction are split into subjective and statistical columns. Each child
        /// is written to row ChildOrderNo + 1, so orders must run from 1 to the child count.
        /// </summary>
        public static void MQPrintInfo(Document oDoc, Guid questId)
        {

            SQPrintInfo(oDoc, questId);
            var t = DbConnect.Select("Select * From Question Where ParentID=@0 Order by ChildOrderNo", ToolTipProvider.conn, questId);
            var prg = new Paragraph(oDoc);
            prg.AppendChild(createText(oDoc, "Thuộc tính câu hỏi con"));
            oDoc.FirstSection.Body.AppendChild(prg);
            Table table = new Table(oDoc);
            var col_width = new int[] { 15, 25, 25, 25, 25, 25, 25 };
            for (int j = 0; j < t.Rows.Count + 2; j++)
            {
                var row = new Row(oDoc);
                for (int i = 0; i < col_width.Length; i++)
                {
                    var cell = new Cell(oDoc);
                    cell.CellFormat.Width = Aspose.Words.ConvertUtil.MillimeterToPoint(col_width[i]);
                    row.Cells.Add(cell);
                }
                table.Rows.Add(row);
            }
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);
            WriteCell(0, table, "Câu", "Đáp án", 0);
            WriteCell(0, table, "Cho hoán vị", "Độ khó", 2);
            // Passing "0" as the value writes only the "Độ phân biệt" label, above its two
            // subcolumns 5 and 6.
            WriteCell(0, table, "Độ phân biệt", "0", 5);

            WriteCell(1, table, "Chủ quan", "Khách quan", 3);

            var n = 0;
            string s = "";
            foreach (DataRow r in t.AsEnumerable())
            {
                n = r["ChildOrderNo"].ParseInt(0);
                table.Rows[n + 1].Cells[0].LastParagraph.AppendChild(createText(oDoc, n.AsString()));
                // An answer of "0" leaves the answer cell blank; any other value is shown through
                // ChangeToABC.
                if (r["TheAnswer"].AsString() != "0")
                    table.Rows[n + 1].Cells[1].LastParagraph.AppendChild(createText(oDoc, AnswerHelper.ChangeToABC(r["TheAnswer"].ParseInt(0))));
                if (r["ChildSwapYN"].AsString() == "True")
                {
                    table.Rows[n + 1].Cells[2].LastParagraph.AppendChild(createText(oDoc, "x"));
                    s += "," + n.AsString();
                }
                WriteCell(n + 1, table, r["DiffLvlSubjective"].AsString(), r["DiffLvlAvgStat"].AsString(), 3);
                WriteCell(n + 1, table, r["DistincLvlSubjective"].AsString(), r["DistincLvlAvgStat"].AsString(), 5);

            }
            oDoc.FirstSection.Body.AppendChild(table);

        }
        /// <summary>
        /// Adds one run of text as a new paragraph at the end of the first section, with the
        /// optional font handled by createText.
        /// </summary>
        public static void AppendText(Document doc, string text, Font font = null)
        {
            var p = new Paragraph(doc);
            p.AppendChild(createText(doc, text, font));
            doc.FirstSection.Body.AppendChild(p);
        }
        public static void NewLine(Microsoft.Office.Interop.Word.Document oDoc, int SpaceSize)
        {
            newLine(oDoc, SpaceSize);
        }
        /// <summary>
        /// Collapses the last paragraph's range to its end and inserts a page break there in the
        /// Word document.
        /// </summary>
        public static void NewPage(Microsoft.Office.Interop.Word.Document oDoc)
        {
            Microsoft.Office.Interop.Word.Range rg = oDoc.Paragraphs.Last.Range;
            object unit = Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd;
            rg.Collapse(ref unit);
            object unit1 = Microsoft.Office.Interop.Word.WdBreakType.wdPageBreak;
            rg.InsertBreak(ref unit1);
        }
        /// <summary>
        /// Inserts an empty paragraph after the end of the last paragraph. A positive SpaceSize
        /// sets the font size of the range's first paragraph, which controls the height of the
        /// blank line; 0 keeps the existing size.
        /// </summary>
        private static void newLine(Microsoft.Office.Interop.Word.Document oDoc, int SpaceSize)
        {
            Microsoft.Office.Interop.Word.Range rg = oDoc.Paragraphs.Last.Range;
            object unit = Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd;
            rg.Collapse(ref unit);
            rg.InsertParagraphAfter();
            if (SpaceSize > 0)
            {
                rg = rg.Paragraphs[1].Range;
                rg.Font.Size = SpaceSize;
            }
        }
        public static void NewLine(Microsoft.Office.Interop.Word.Document oDoc)
        {
            NewLine(oDoc, 0);
        }
        public static void InteropFindReplace(Microsoft.Office.Interop.Word.Range range, string textFind, string textReplace)
        {
            interopFindReplace(range, textFind, textReplace);
        }
        /// <summary>
        /// Runs a replace-all through Word's Find with every match option off, searching forward
        /// and wrapping. Arguments: text, case, whole word, wildcards, sounds-like, word forms,
        /// forward, wrap, format, replacement, replace mode, then four more match switches.
        /// </summary>
        private static void interopFindReplace(Microsoft.Office.Interop.Word.Range range, string textFind, string textReplace)
        {
            object replaceFind = textFind; object replaceTo = textReplace;
            object wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
            object unit = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;

            object f = false;
            object t = true;
            try
            {


                range.Find.Execute(
                    ref replaceFind,
                    ref f,
                    ref f,
                    ref f,
                    ref f,
                    ref f,
                    ref t,
                    ref wrap,
                    ref f,
                    ref replaceTo,
                    ref unit,
                    ref f,
                    ref f,
                    ref f,
                    ref f);
            }
            catch
            {
                // If the 15-argument Execute throws, the 11-argument ExecuteOld is tried. If that
                // also fails, the stack trace is shown and shapes are not processed.
                try
                {
                    range.Find.ExecuteOld(
                   ref replaceFind, ref f, ref f, ref f, ref f, ref f, ref t,
                    ref wrap, ref f, ref replaceTo, ref unit);

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.StackTrace);
                    return;
                }

            }
            // Text inside shapes is not reached by the range's Find, so the same replacement is
            // run on each shape's text frame. Here a failing fallback is not caught.
            foreach (Microsoft.Office.Interop.Word.Shape s in range.Document.Shapes)
            {
                if (s.TextFrame.HasText > 0)
                {
                    var oRange = s.TextFrame.TextRange;
                    try
                    {
                        oRange.Find.Execute(
                            ref replaceFind,
                            ref f,
                            ref f,
                            ref f,
                            ref f,
                            ref f,
                            ref t,
                            ref wrap,
                            ref f,
                            ref replaceTo,
                            ref unit,
                            ref f,
                            ref f,
                            ref f,
                            ref f);
                    }
                    catch
                    {

                        oRange.Find.ExecuteOld(
                             ref replaceFind, ref f, ref f, ref f, ref f, ref f, ref t,
                             ref wrap, ref f, ref replaceTo, ref unit);

                    }

                }
            }
        }
    }
}
