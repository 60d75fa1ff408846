/*
 * Turns the text of a Word document into question rows of a DataTable. Save(Document, DataTable)
 * first deletes manual page breaks and puts a one-point backtick before certain field results. It
 * then splits the document at group tags and at break tags, and sends each piece to sSave (a plain
 * question) or to mSave (a parent with numbered child questions). The static AnswersPos array is
 * shared state: getAnswersPos fills it for the current range, and countAnswers, sValidate,
 * GetTheAnswer, sGetQuestion and getAnswerNo then read it, so it must be refreshed before those
 * run. Many helpers move the Word selection and copy text to the clipboard just before
 * WordCommon.ReadFromWord() is called with no argument.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;

using Word = Microsoft.Office.Interop.Word;
using ElteLor.Utilities;
using ElteLor.Windows.Forms;
using SelvaRa.WordApp;
using System.Collections;
using System.Data.SqlClient;
using DocHelper;
using WordCommon = DocHelper.WordCommon;
using SelvaRa.QBank;
using SelvaRa.Common;

namespace SelvaRa.Question
{
    class QUtils
    {
        /// <summary>
        /// Read by mSave into a local variable; nothing else in this class reads it.
        /// </summary>
        public static int miDefaultNoOfAnswers = 4;
        public static int miSubjNoOfAnswersMin = 4;
        public static int miSubjNoOfAnswersMax = 4;
        /// <summary>
        /// Fixed allowance that getAnswerNo adds, together with a further 10, to every measured
        /// answer width.
        /// </summary>
        public const int ABCDELen = 14;
        /// <summary>
        /// Largest tag number that GetTagPos accepts; tags outside 1..99 are dropped and never
        /// reach the hashtable.
        /// </summary>
        public const int MaxChildren = 99;
        const bool IsLite = true;

        /// <summary>
        /// Separates consecutive questions inside one group; Save(Document, DataTable) splits each
        /// segment at every occurrence of this tag.
        /// </summary>
        public const string BreakTag = "[<br>]";
        /// <summary>
        /// Group tags must come in start/end pairs; the text between a pair is the group's heading,
        /// and the questions follow the end tag.
        /// </summary>
        public const string GroupStartTag = "[<g>]";
        public const string GroupEndTag = "[</g>]";
        /// <summary>
        /// Choice labels that are searched for in the text. getAnswersPos searches only the first
        /// five because its loop is bounded by AnswersPos.Length, so "F." is never located.
        /// </summary>
        private static string[] Answers = { "A.", "B.", "C.", "D.", "E.", "F." };
        /// <summary>
        /// Character position of each label A to E in the current range, or -1 when it was not
        /// found; countAnswers also treats -2 as a duplicate label. This array is overwritten on
        /// every getAnswersPos call.
        /// </summary>
        private static int[] AnswersPos = new int[5];
        /// <summary>
        /// Three spellings of the numbering prefix that GetOrderNumber looks for at the start of
        /// the lowercased question text.
        /// </summary>
        public const string AbcOrder = "c©u ";
        public const string VniOrder = "caâu ";
        public const string UniOrder = "câu ";

        /// <summary>
        /// Maps 1..6 to a letter; any other number, including 0 and negatives, gives "X".
        /// </summary>
        private static string ToAbc(int answer)
        {
            switch (answer)
            {
                case 1:
                    return "A";
                case 2:
                    return "B";
                case 3:
                    return "C";
                case 4:
                    return "D";
                case 5:
                    return "E";
                case 6:
                    return "F";
                default:
                    return "X";
            }
        }
        public static string ChangeToABC(int answer)
        {
            return ToAbc(answer);
        }
        /// <summary>
        /// Inverse of ToAbc for upper-case single letters; anything else, including lower case or
        /// "", gives 0.
        /// </summary>
        private static int ToInt(string answer)
        {
            switch (answer)
            {
                case "A":
                    return 1;
                case "B":
                    return 2;
                case "C":
                    return 3;
                case "D":
                    return 4;
                case "E":
                    return 5;
                case "F":
                    return 6;
                default:
                    return 0;
            }
        }
        public static int ChangeToInt(string answer)
        {
            return ToInt(answer);
        }
        /// <summary>
        /// Converts a stored answer number, such as a DataRow cell, to a letter.
        /// </summary>
        public static string ChangeToABC(object answerNum)
        {
            // An empty value becomes 0 and so maps to "X". A null argument throws
            // NullReferenceException here.
            if (answerNum.ToString() == "")
                answerNum = 0;

            int answer;
            // Convert.ToInt16 throws on non-numeric text or on values outside the Int16 range.
            answer = System.Convert.ToInt16(answerNum);
            return ChangeToABC(answer);
        }
        /// <summary>
        /// Prepares the whole document before parsing: it deletes manual page breaks and then marks
        /// field results with InsertTags.
        /// </summary>
        public static void CorrectRange(Word.Document doc)
        {
            // "^m" is Word's find code for a manual page break; it is replaced with an empty
            // string across the whole content.
            object wfindsource = "^m";
            object wreplacesource = "";
            object wfindwrap = Word.WdFindWrap.wdFindContinue;
            object wreplace = Word.WdReplace.wdReplaceAll;
            object wreplaceno = false;
            object wreplacyes = true;

            Word.Range insertRange;
            insertRange = doc.Content;
            try
            {
                // If the full Execute signature fails, the shorter ExecuteOld is tried; any
                // failure of both is ignored, and the document is then parsed with its page breaks
                // still in it.
                try
                {
                    insertRange.Find.Execute
                                (ref wfindsource, ref wreplaceno, ref wreplaceno, ref wreplaceno, ref wreplaceno, ref wreplaceno, ref wreplacyes,
                                ref wfindwrap, ref wreplaceno, ref wreplacesource, ref wreplace, ref wreplaceno, ref wreplaceno, ref wreplaceno,
                                ref wreplaceno);
                }
                catch
                {
                    insertRange.Find.ExecuteOld
                                (ref wfindsource, ref wreplacyes, ref wreplacyes, ref wreplaceno, ref wreplaceno, ref wreplaceno, ref wreplacyes,
                                ref wfindwrap, ref wreplaceno, ref wreplacesource, ref wreplace);
                }
            }
            catch { }

            // Runs after the replacement, so the markers are placed in the text as it is after the
            // breaks are removed.
            InsertTags(doc);
        }
        
        /// <summary>
        /// Tag search: any match counts, wherever it stands.
        /// </summary>
        private static int FindTag(Word.Range range, object text, int start)
        {
            return FindRange(range, text, start, true);
        }

        /// <summary>
        /// Label search: a match counts only at the document start or right after blank text or a
        /// paragraph mark, so an "A." inside a word is skipped.
        /// </summary>
        private static int FindAnswer(Word.Range range, object text, int start)
        {
            return FindRange(range, text, start, false);
        }

        /// <summary>
        /// Searches forward with the application Selection from start and returns the match
        /// position, or -1. The search is not limited to range, so the result is accepted only if
        /// it lies inside the range's original bounds. The bounds of range are restored before each
        /// return, but the Word selection stays moved.
        /// </summary>
        private static int FindRange(Word.Range range, object text, int start, bool free)
        {
            object nulStr = "";
            // Despite its name, this holds the wrap mode wdFindStop, passed in the wrap position.
            // The search therefore never wraps to the document start.
            object matchWildcards = Word.WdFindWrap.wdFindStop;
            object no = Word.WdReplace.wdReplaceNone;
            object yes = true;
            object notYes = false;
            int rStart;
            int rEnd;
            rStart = range.Start;
            rEnd = range.End;
            Word.Find fnd;
            int ret;
            // Loops only when free is false and a match is preceded by a non-blank character; each
            // pass resumes just after that match.
            while (true)
            {
                // Collapses range to the start point and selects it, so the selection's Find
                // begins there.
                range.SetRange(start, start);
                range.Select();
                // The primary call passes MatchCase false, so a lower-case "a." is found as well
                // as "A.".
                fnd = range.Application.Selection.Find;
                try
                {
                    fnd.Execute
                        (ref text, ref notYes, ref notYes, ref notYes, ref notYes, ref notYes, ref yes,
                        ref matchWildcards, ref notYes, ref nulStr, ref no, ref notYes, ref notYes, ref notYes,
                        ref notYes);
                }
                catch
                {
                    range.Application.Selection.Find.ExecuteOld
                        (ref text, ref yes, ref yes, ref notYes, ref notYes, ref notYes, ref yes,
                        ref matchWildcards, ref notYes, ref nulStr, ref no);
                }

                ret = -1;
                if (!range.Application.Selection.Find.Found)
                {
                    range.SetRange(rStart, rEnd);
                    return ret;
                }
                // A tag match, or a match at position 0, is accepted without looking at the
                // character before it.
                if (free || range.Application.Selection.Start <= 0) break;
                // Narrows range to the single character in front of the match to test whether it
                // is blank.
                range.SetRange(range.Application.Selection.Start - 1, range.Application.Selection.Start);
                try
                {
                    // If reading that character throws, the match is accepted anyway.
                    if (range.Text.Trim() == "" || range.Text[0] == '\r')
                        break;
                }
                catch { break; }
                // range now ends where the match begins, so the next search starts one character
                // after the match. For example, "xA." with 'A' at 11 restarts at 12.
                start = range.End + 1;
                range.SetRange(rStart, rEnd);
            }

            // A match that lies beyond the original range gives -1, which the caller treats the
            // same as no match.
            if (range.Application.Selection.Start >= rStart &&
                range.Application.Selection.End <= rEnd)
                ret = range.Application.Selection.Start;
            range.SetRange(rStart, rEnd);
            return ret;
        }

        public static void GetAnswersPos(Word.Range range)
        {
            getAnswersPos(range);
        }

        /// <summary>
        /// Like GetAnswersPos, but at the first label that stands before the label ahead of it, all
        /// later labels are cleared to -1. For example, A=100, B=150, C=120 clears C, D and E. A
        /// missing label also truncates: B=150 with C=-1 compares 150 &gt; -1, so D is cleared even
        /// if it was found.
        /// </summary>
        public static void GetAnswersPosWithValidate(Word.Range range)
        {
            getAnswersPos(range);
            for (int i = 0; i < AnswersPos.Length - 1; i++)
            {
                if (AnswersPos[i] > AnswersPos[i + 1])
                {
                    for (int j = i + 1; j < AnswersPos.Length; j++)
                        AnswersPos[j] = -1;
                    return;
                }
            }
        }

        /// <summary>
        /// Fills AnswersPos in two passes. Pass one collects candidate positions for each label.
        /// Pass two picks one position per label, increasing from A onward.
        /// </summary>
        private static void getAnswersPos(Word.Range range)
        {
            int pos;
            ArrayList pos0;
            int[][] p = new int[Answers.Length][];
            bool isRepeation;
            int maxPos = -1;
            int ret;
            // maxPos is shared across labels. Each label's search stops at its first match beyond
            // the furthest position seen so far, so earlier matches are kept as candidates. For
            // example, with A at 100 and B matches at 50, 80 and 130, p[B] is [50,80,130] and
            // maxPos becomes 130.
            for (int i = 0; i < AnswersPos.Length; i++)
            {
                pos0 = new ArrayList();
                pos = range.Start - 1;
                isRepeation = false;
                // Starting at range.Start - 1 plus one makes the first search begin exactly at
                // range.Start.
                do
                {
                    pos = FindAnswer(range, Answers[i], pos + 1);
                    if (pos >= 0)
                        pos0.Insert(pos0.Count, pos);
                    if (pos > maxPos)
                    {
                        isRepeation = true;
                        maxPos = pos;
                    }
                } while (pos >= 0 && !isRepeation);
                p[i] = new int[pos0.Count];
                pos0.CopyTo(p[i], 0);
                AnswersPos[i] = -1;
            }

            // Runs over all six labels, but p[5] is never filled, so index 5 only reaches the else
            // branch and AnswersPos[5] is never touched.
            ret = -1;
            for (int i = 0; i < Answers.Length; i++)
            {
                if (p[i] != null && p[i].Length != 0)
                {
                    if (i == 0)
                        AnswersPos[i] = p[i][0];
                    else
                    {
                        // Keeps the last candidate that lies after the previous label's chosen
                        // position, which is normally the match that ended the collection loop. If
                        // no candidate qualifies, the entry stays -1, and the next label is then
                        // compared against -1.
                        for (int j = 0; j < p[i].Length; j++)
                        {
                            if (AnswersPos[i - 1] < p[i][j])
                                AnswersPos[i] = p[i][j];
                        }
                    }
                }
                else
                {
                    // Records the first label that has no candidates at all.
                    ret = i;
                }
                // Stops at the label after the first missing one, so that label and all later ones
                // stay -1, even if they were found.
                if (ret > -1 && i > ret)
                {
                    return;
                }
            }
        }

        public static int CountAnswers(Word.Range range)
        {
            return countAnswers(range);
        }

        /// <summary>
        /// Counts the labels with a non-negative position in AnswersPos; the range argument is not
        /// used. On a -2 entry it shows a message naming that letter and returns -1.
        /// </summary>
        private static int countAnswers(Word.Range range)
        {
            int c = 0;
            int p_WordX;
            for (int i = 0; i < AnswersPos.Length; i++)
            {
                p_WordX = AnswersPos[i];
                if (p_WordX >= 0) c++;
                else if (p_WordX == -2)
                {
                    MsgBox.Show("Trùng lựa chọn " + QUtils.ChangeToABC(i + 1), PublicVars.msgTitle);
                    return -1;
                }
            }
            return c;
        }

        public static bool SValidate(Word.Range range, string msg, ref bool isSkipAns)
        {
            return sValidate(range, msg, ref isSkipAns);
        }
        /// <summary>
        /// Interactive check of the choices located by a prior getAnswersPos. It asks the user
        /// about questions with no choices or with fewer choices, and rejects a missing A or B and
        /// choices in the wrong order.
        /// </summary>
        private static bool sValidate(Word.Range range, string msg, ref bool isSkipAns)
        {
            int rStart, rEnd;
            rStart = range.Start;
            rEnd = range.End;
            Word.Range rangeW;
            rangeW = range;
            // Once the user has accepted a question without choices, later calls pass at once.
            if (isSkipAns)
                return true;
            rangeW.Select();
            int i = countAnswers(range);

            if (i == -1) return false;

            // With no choices found, a Yes answer sets isSkipAns through the ref parameter and
            // accepts the question.
            if (i <= 0)
            {
                if (MsgBox.Show("Không nhận dạng được các chọn lựa.\n Tiếp tục câu không lựa chọn?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    isSkipAns = true;
                    return true;
                }
                return false;
            }

            // Because i counts all found labels, a gap can fall inside the first i slots. For
            // example, with A, B and D found, i is 3 and slot 2 is -1.
            for (int j = 0; j < i; j++)
            {
                if (AnswersPos[j] == -1)
                {
                    // A missing A or B is always an error.
                    if (j < 2)
                    {
                        MsgBox.Show(msg + "Không thấy lựa chọn " + Answers[j][0].ToString() + ".", PublicVars.msgTitle);
                        return false;
                    }
                    else
                    {
                        // A missing third or later label offers to accept only j choices. On Yes
                        // the count is cut to j before the order check.
                        if (MsgBox.Show("Câu hỏi có " + j.ToString() + " câu trả lời, tiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            for (int k = j; k < i; k++) AnswersPos[k] = -1;
                            i = j;
                            break;
                        }
                        return false;
                    }
                }
            }

            // The labels must increase in position; the message names the 1-based choice that is
            // followed by an earlier one.
            for (int j = 0; j < i - 1; j++)
            {
                if (AnswersPos[j] > AnswersPos[j + 1])
                {
                    MsgBox.Show(msg + "Lựa chọn thứ " + (1 + j).ToString() + " không đúng thứ tự.", PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Detects a leading numbering prefix followed by a number and a delimiter. It returns the
        /// offset just past the delimiter and sets msg to a label for error messages, or returns -1
        /// and sets msg to "".
        /// </summary>
        private static int GetOrderNumber(Word.Range range, ref string msg)
        {
            string txt = range.Text.Trim().ToLower();
            int x = txt.IndexOf(QUtils.UniOrder);
            int n = QUtils.UniOrder.Length;
            // The prefix must start the trimmed text (index 0). The second spelling reuses the
            // first spelling's length in n, and only the third sets its own length.
            if (x != 0)
                x = txt.IndexOf(QUtils.AbcOrder);

            if (x != 0)
            {
                x = txt.IndexOf(QUtils.VniOrder);
                n = QUtils.VniOrder.Length;
            }

            msg = "";
            int ret = -1;
            // For example, a prefix of length 4 followed by "12) text": y=4, n stops at ')' at 6,
            // "12" is parsed, and the method returns 7.
            if (x == 0)
            {
                int y = n;
                // A delimiter is any of ")", "-", ":" or ".". If none follows, the method returns
                // -1.
                string endOrder = ")-:.";
                while (n < txt.Length && endOrder.IndexOf(txt[n]) < 0) n++;
                if (n < txt.Length && endOrder.IndexOf(txt[n]) >= 0)
                {
                    try
                    {
                        // The parse only confirms that the text is a number. Int32 parsing allows
                        // surrounding spaces; a non-numeric part is swallowed and gives -1.
                        int nn = System.Convert.ToInt32(txt.Substring(y, n - y));
                        ret = n + 1;
                        msg = "Câu " + txt.Substring(y, n - y) + ": ";
                    }
                    catch { }
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills one plain question row from a range and returns accumulated problem text, or ""
        /// when nothing was wrong. The steps are: locate the labels, read the option tag and the
        /// number prefix, validate the choices, then copy Content, Question and each Answer with
        /// their swap flags and the correct answer.
        /// </summary>
        private static string sSave(Word.Range range, ref DataRow dr)
        {
            // Trims first so that the saved bounds and GetOrderNumber's offset start at the first
            // real character.
            WordCommon.LTrimRange(range);
            WordCommon.RTrimRange(range);

            int r = range.Start;
            int e = range.End;
            Word.Range newRange = range.Characters.First;
            newRange.SetRange(r, e);
            newRange.Select();
            // Refreshes the shared AnswersPos; countAnswers, GetTheAnswer, sGetQuestion and
            // getAnswerNo below all depend on it.
            QUtils.GetAnswersPos(range);
            int answerCount = countAnswers(range);

            Hashtable option = new Hashtable();
            // beg is the position of the option tag, or -1 when there is none.
            int beg = GetOptionPos(newRange, ref option);

            string msg = "";
            // A recognised number prefix moves the question start past it, and its label replaces
            // the QuestionNbr label in messages.
            int nbr = GetOrderNumber(range, ref msg);
            if (nbr > 0) r += nbr;
            if (msg == "")
                msg = dr["QuestionNbr"].ToString() + ": ";
            // Remembers the bare prefix so that a message with nothing added can be turned back
            // into "" at the end.
            string topic = msg;

            bool noAnswers = false;
            // A single label, no labels, or a duplicate (-1 from countAnswers) all make the
            // question be stored without choices.
            if (answerCount <= 1)
            {
                msg += "Không có các chọn lựa.";
                noAnswers = true;
            }
            else
            {
                // Same gap rules as sValidate, without asking the user: a missing A or B gives no
                // choices, and a later gap truncates the count and notes the new count.
                for (int i = 0; i < answerCount; i++)
                {
                    if (AnswersPos[i] == -1)
                    {
                        if (i < 2)
                        {
                            msg += "Không thấy lựa chọn " + Answers[i][0].ToString() + ".";
                            noAnswers = true;
                            break;
                        }
                        else
                        {
                            msg += "Câu hỏi có " + i.ToString() + " câu trả lời";

                            for (int j = i; j < answerCount; j++) AnswersPos[j] = -1;
                            answerCount = i;
                            break;
                        }
                    }
                }

                // An order problem is only reported; the answers are still saved.
                for (int i = 1; i < answerCount; i++)
                {
                    if (AnswersPos[i - 1] > AnswersPos[i])
                    {
                        msg += "Lựa chọn thứ " + (i).ToString() + " không đúng thứ tự.";
                        break;
                    }
                }
            }

            int rStart, rEnd;
            rStart = r;
            rEnd = e;
            newRange.Select();

            // An explicit a option greater than 0 overrides the answer read from the label
            // formatting.
            int theAnswer = 0;
            if (option.Contains("a") && System.Convert.ToInt32(option["a"]) > 0)
            {
                theAnswer = System.Convert.ToInt32(option["a"]);
            }
            else
                theAnswer = GetTheAnswer(newRange);

            try
            {
                range.Application.Activate();
            }
            catch { }
            // The class code is uppercased by GetOptionPos and lowercased here before the
            // ClassList lookup.
            if (option.Contains("c") && PublicVars.ClassList.ContainsKey(option["c"].ToString().ToLower().ToLower()))
            {
                dr["ClassID"] = PublicVars.ClassList[option["c"].ToString().ToLower()];
            }

            // Difficulty is taken only for values 1..5. A non-numeric d value makes
            // Convert.ToInt32 throw out of sSave.
            if (option.Contains("d") && System.Convert.ToInt32(option["d"]) > 0 &&
                System.Convert.ToInt32(option["d"]) <= 5)
            {
                dr["DiffID"] = option["d"];
            }

            newRange.Select();
            dr["Content"] = WordCommon.ReadFromWord(newRange);

            // Cuts the option tag and anything after it off the question and answers, while
            // Content above keeps it.
            if (beg > 0) e = beg - 1;

            newRange.SetRange(rStart, e);
            // Without choices, the whole text becomes the question, with a nominal 4 answers and
            // the skip flag set.
            if (noAnswers)
            {
                dr["Question"] = WordCommon.ReadFromWord(newRange);
                dr["NoOfAnswers"] = 4;
                dr["SkipAnswersYN"] = true;
            }
            else
            {
                // sGetQuestion copies the text before label A; an empty stem stores DBNull.
                if (sGetQuestion(newRange))
                    dr["Question"] = WordCommon.ReadFromWord();
                else
                    dr["Question"] = DBNull.Value;
                dr["NoOfAnswers"] = answerCount;
            }

            int maxAnswerLen = 0;
            dr["GroupYN"] = false;
            int len;
            // Each answer is copied by getAnswerNo and read right after it. MaxAnswerLen keeps the
            // widest measured value.
            for (int i = 0; i < answerCount; i++)
            {
                newRange.SetRange(rStart, e);
                len = getAnswerNo(newRange, i);
                dr["Answer" + (i + 1).ToString()] = WordCommon.ReadFromWord();
                maxAnswerLen = Math.Max(maxAnswerLen, len);
            }
            dr["MaxAnswerLen"] = maxAnswerLen;

            Word.Range underTags = range.Characters.First;
            // An answer may be shuffled only if the first character of its label is not italic;
            // slots past the count are never shuffled.
            for (int i = 1; i <= 5; i++)
            {
                underTags.SetRange(AnswersPos[i - 1], AnswersPos[i - 1] + 1);
                if (i <= answerCount && !noAnswers)
                {
                    dr["Answer" + i.ToString() + "SwapYN"] = (underTags.Font.Italic == 0);
                }
                else
                    dr["Answer" + i.ToString() + "SwapYN"] = false;
            }

            // An existing non-zero TheAnswer is kept. Otherwise the detected answer is used, or 1
            // if none was found.
            if (dr["TheAnswer"] == DBNull.Value || dr["TheAnswer"].ToString() == "0")
            {
                if (theAnswer > 0)
                {
                    dr["TheAnswer"] = theAnswer;
                }
                else
                {
                    dr["TheAnswer"] = 1;
                }
            }

            if (msg == topic) msg = "";
            return msg;
        }
        
        /// <summary>
        /// Wraps a new parent row in a one-element array, which makes mSave create new child rows.
        /// </summary>
        private static string mSave(Word.Range range, ref DataRow dr)
        {
            DataRow[] drs = new DataRow[] { dr };
            return mSave(range, ref drs);
        }

        /// <summary>
        /// Saves a parent with child questions. drs[0] is the parent; a longer array supplies
        /// existing child rows in drs[1..]. Any tag problem stores the whole text as a plain
        /// question through mSaveAsText and returns the message.
        /// </summary>
        private static string mSave(Word.Range range, ref DataRow[] drs)
        {
            string ret = "";
            DataRow dr = drs[0];

            int noOfAnswers = miDefaultNoOfAnswers;
            // Child tags are "(<n>)" from the first "(<1>)" onward, reference tags "[<n>]" come
            // before it, and from/to tags "{<n>}" are searched in the whole range.
            Hashtable childTags = GetChildTagPos(range);
            Hashtable refTags = GetRefTagPos(range);
            Hashtable ftags = GetFromToTagPos(range);

            int rStart = range.Start;
            int rEnd = range.End;

            Hashtable option = new Hashtable();
            // GetOptionPos may move the range, so its bounds are restored before the number prefix
            // is read.
            int beg = GetOptionPos(range, ref option);
            range.SetRange(rStart, rEnd);
            int nbr = GetOrderNumber(range, ref ret);
            if (nbr > 0) rStart += nbr;
            if (ret == "")
                ret = dr["QuestionNbr"].ToString() + ": ";

            // From/to tags are optional, but if present there must be exactly two.
            if (ftags.Count != 2 && ftags.Count != 0)
            {
                ret += "Ký hiệu {<từ câu>}, {<đến câu>} sai qui định!";
                return mSaveAsText(range, rStart, rEnd, dr, ret);
            }

            // Limits the range to the text in front of the first child tag to check that a lead-in
            // exists.
            range.End = (int)childTags["1"];
            if (range.Text == null || range.Text.Trim() == "")
            {
                ret += "Không tìm thấy câu dẫn!";
                return mSaveAsText(range, rStart, rEnd, dr, ret);
            }

            // from2To holds the number of children that the from/to tags claim, or 0 when they are
            // absent.
            int from2To = 0;
            if (ftags.Count > 0)
            {
                from2To = MCheckFromTo(ftags);
                if (from2To == -1)
                {
                    return mSaveAsText(range, rStart, rEnd, dr, ret);
                }
                else
                    if (from2To == 0 || from2To == 1)
                    {
                        ret += "Tham chiếu số câu hỏi con phải lớn hơn 1.";
                        return mSaveAsText(range, rStart, rEnd, dr, ret);
                    }
            }

            int blockCount = childTags.Count;

            string str;
            // When reference tags exist, both sets must be numbered 1..n in order, and their
            // counts must match.
            if (refTags.Count != 0)
            {
                str = MCheckChildren(refTags, "Tham chiếu");
                if (str != "")
                {
                    ret += str;
                    return mSaveAsText(range, rStart, rEnd, dr, ret);
                }
                str = MCheckChildren(childTags, "Câu hỏi con");
                if (str != "")
                {
                    ret += str;
                    return mSaveAsText(range, rStart, rEnd, dr, ret);
                }
                if (refTags.Count != blockCount)
                {
                    ret += "Số tham chiếu khác số câu hỏi con";
                    return mSaveAsText(range, rStart, rEnd, dr, ret);
                }
            }
            else
            {
                str = MCheckChildren(childTags, "Câu hỏi con");
                if (str != "")
                {
                    ret += str;
                    return mSaveAsText(range, rStart, rEnd, dr, ret);
                }
            }

            // For example, {<1>} and {<3>} claim 3 children, so exactly three child tags must be
            // present.
            if (from2To != 0 && from2To != blockCount)
            {
                ret += "Số lượng câu không đúng";
                return mSaveAsText(range, rStart, rEnd, dr, ret);
            }

            // When existing child rows are reused, the child count cannot change.
            if (drs.Length > 1)
            {
                if (blockCount != drs.Length - 1)
                {
                    ret = ret + "Số câu hỏi con không đúng như cũ (" + (drs.Length - 1).ToString() + ")";
                    return mSaveAsText(range, rStart, rEnd, dr, ret);
                }
            }

            range.End = rEnd;

            // Records the message prefix so that, after the loop, an unchanged message means no
            // child reported anything.
            string err = ret;
            dr["GroupYN"] = true;

            dr["Content"] = WordCommon.ReadFromWord(range);
            range.End = (int)childTags["1"] - 1;
            WordCommon.LTrimRange(range);
            dr["Question"] = WordCommon.ReadFromWord(range);
            dr["NoOfChildren"] = blockCount;
            // SubjectID is the current paper ID, or SubID when that ID is Guid.Empty. OSubjectID
            // is SubID whenever FullVersion is non-zero.
            if (PublicVars.CurPaperInfo.ID != Guid.Empty)
                dr["SubjectID"] = PublicVars.CurPaperInfo.ID;
            else
                dr["SubjectID"] = PublicVars.CurPaperInfo.SubID;
            if ((int)CommForVersion.FullVersion != 0)
                dr["OSubjectID"] = PublicVars.CurPaperInfo.SubID;
            else
                dr["OSubjectID"] = dr["SubjectID"];

            if (option.Contains("c") &&
                PublicVars.ClassList.ContainsKey(option["c"].ToString().ToLower()))
            {
                dr["ClassID"] = PublicVars.ClassList[option["c"].ToString().ToLower()];
            }

            if (option.Contains("d") && System.Convert.ToInt32(option["d"]) > 0 &&
                System.Convert.ToInt32(option["d"]) <= 5)
            {
                dr["DiffID"] = option["d"];
            }

            range.End = rEnd;
            Word.Range tmpRange = range.Characters.First;
            tmpRange.SetRange(rStart, rEnd);

            string msg;
            // Child i spans from its own tag to just before tag i+1; the last child runs to the
            // end of the parent.
            for (int i = 1; i <= blockCount; i++)
            {
                tmpRange.Start = (int)childTags[i.ToString()];
                if (i == blockCount)
                    tmpRange.End = rEnd;
                else
                    tmpRange.End = (int)childTags[(i + 1).ToString()] - 1;
                WordCommon.LTrimRange(tmpRange);

                bool swapYN = false;
                // Children are shuffled only when there are no reference tags and the child's
                // first word is not italic.
                swapYN = (refTags.Count == 0 && tmpRange.Words.First.Font.Italic == 0);
                
                DataRow row;
                // New child rows get a fresh ID and are linked to the parent; reused rows keep
                // their own IDs.
                if (drs.Length == 1)
                {
                    row = dr.Table.NewRow();
                    row["QuestionID"] = Guid.NewGuid();
                    row["ParentID"] = dr["QuestionID"];
                    row["ChildYN"] = true;
                }
                else
                {
                    row = drs[i];
                }
                // Child numbers extend the parent's number, for example "0007_2".
                row["QuestionNbr"] = dr["QuestionNbr"].ToString() + "_" + i.ToString();
                row["ChildOrderNo"] = i;
                row["ChildSwapYN"] = swapYN;
                if (PublicVars.CurPaperInfo.ID != Guid.Empty)
                    row["SubjectID"] = PublicVars.CurPaperInfo.ID;
                else
                    row["SubjectID"] = PublicVars.CurPaperInfo.SubID;
                if ((int)CommForVersion.FullVersion != 0)
                    row["OSubjectID"] = PublicVars.CurPaperInfo.SubID;
                else
                    row["OSubjectID"] = row["SubjectID"];

                msg = sSave(tmpRange, ref row);

                // New rows are added only after sSave has filled them.
                if (drs.Length == 1)
                    dr.Table.Rows.Add(row);

                if (msg != "")
                    ret = ret + "Câu hỏi con " + i.ToString() + ": " + msg + "\n";
            }
            // No child messages means nothing was wrong, so the prefix alone is dropped.
            if (err == ret) ret = "";
            return ret.Trim();
        }

        /// <summary>
        /// Fallback that stores the full text as both Content and Question, marked to skip answers
        /// with no shuffling, and passes the error message through unchanged.
        /// </summary>
        private static string mSaveAsText(Word.Range range, int rStart, int rEnd, DataRow dr, string ret)
        {
            range.SetRange(rStart, rEnd);
            dr["Content"] = WordCommon.ReadFromWord(range);
            dr["Question"] = dr["Content"];

            dr["NoOfAnswers"] = 4;
            dr["SkipAnswersYN"] = true;
            dr["Answer1SwapYN"] = false;
            dr["Answer2SwapYN"] = false;
            dr["Answer3SwapYN"] = false;
            dr["Answer4SwapYN"] = false;
            dr["Answer5SwapYN"] = false;

            return ret;
        }

        /// <summary>
        /// Chooses the parent/child parser when a "(&lt;1&gt;)" tag occurs anywhere in the text; an
        /// empty range gives "" and leaves the row untouched.
        /// </summary>
        private static string Save(Word.Range range, ref DataRow dr)
        {
            if (string.IsNullOrEmpty(range.Text))
                return "";
            else if (range.Text.IndexOf("(<1>)") >= 0)
            {
                return mSave(range, ref dr);
            }
            else
                return sSave(range, ref dr);
        }

        /// <summary>
        /// Unlike the single-row overload, a "(&lt;1&gt;)" at index 0 does not count here, so such
        /// text is saved by sSave into drs[0].
        /// </summary>
        public static string Save(Word.Range range, ref DataRow[] drs)
        {
            if (string.IsNullOrEmpty(range.Text))
                return "";
            else if (range.Text.IndexOf("(<1>)") > 0)
                return mSave(range, ref drs);
            else
                return sSave(range, ref drs[0]);
        }

        /// <summary>
        /// Imports a whole document into tb and returns all problem messages, one per line, or
        /// "error" when the group tags are invalid.
        /// </summary>
        public static string Save(Word.Document doc, ref DataTable tb)
        {
            // Must run before any search, because it changes the document text and positions.
            CorrectRange(doc);

            StringBuilder msgs = new StringBuilder();

            object[] tgroup = null;

            int gerror = 0; ;
            // groups holds [start, end] pairs of group tags, and tgroup holds each group's heading
            // text.
            object[] groups = GetGroupPos(doc.Content, ref tgroup, ref gerror);

            // The group-tag error message is shown and the import stops before any row is made.
            if (gerror > 0)
            {
                if (groups.Length > 0)
                {
                    int[] g = (int[])groups[groups.Length - 1];
                    if (g[0] >= 0)
                    {
                        Word.Range tmpRange = doc.Content.Characters.First;
                        tmpRange.SetRange(g[0], g[0] + GroupStartTag.Length);
                        tmpRange.Select();
                    }
                }
                MsgBox.Show("Ký hiệu nhóm không đúng", PublicVars.msgTitle);
                return "error";
            }

            // Nothing but blank text may come before the first group start tag.
            if (groups.Length > 0)
            {
                Word.Range tmpRange = doc.Content.Characters.First;
                tmpRange.SetRange(0, ((int[])groups[0])[0]);

                if (tmpRange.Text != null && tmpRange.Text.Trim() != "")
                {
                    MsgBox.Show("Phải có một ký hiệu nhóm ở vị trí đầu tiên", PublicVars.msgTitle);
                    return "error";
                }
            }
            // A single group is treated as no grouping, so the whole document becomes one segment.
            if (groups.Length < 2)
                groups = new object[0][];

            // The GroupCount update uses the same paper ID that the group inserts below use.
            if (groups.Length > 0)
            {
                DbConnect.ExecSql("Update Subject Set GroupCount=" + groups.Length.ToString() + " Where SubjectID=@0",
                    PublicVars.CurPaperInfo.ID);
                SBank.GroupCount = groups.Length;
            }
            int i = 0;
            Word.Range tmpRange1 = doc.Content;
            Word.Range tmpRange2 = doc.Content;

            // num2 is the next free question number from the database, and num1 counts the rows
            // made here. For example, num2=12 gives "0012", "0013" and so on.
            int num1 = 0;
            int num2 = 1;
            // The number sequence is keyed by paper ID or by SubID, depending on which connection
            // is current.
            if (SelvaRa.TreeHelper.ToolTipProvider.conn.Equals(DbConnect.Connection))
                num2 = System.Convert.ToInt32(PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.ID));
            else
                num2 = System.Convert.ToInt32(PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.SubID));

            // A do-while so that the ungrouped case still runs once over doc.Content.
            do
            {
                tmpRange2 = doc.Content;


                if (groups.Length > 0)
                {
                    int[] g = (int[])groups[i];

                    // A group's questions run from its end tag to the next group's start tag, or
                    // to the end of the document.
                    if (i < groups.Length - 1)
                    {
                        tmpRange2.SetRange(g[1] + GroupEndTag.Length, ((int[])groups[i + 1])[0]);
                    }
                    else
                    {
                        tmpRange2.SetRange(g[1] + GroupEndTag.Length, doc.Content.End);
                    }
                }

                // Removes a break tag at the very start or end so it cannot produce an empty
                // piece.
                TrimBreakTag(tmpRange2);

                int[] breaks = GetBreakPos(tmpRange2);

                if (groups.Length > 0)
                {
                    // One heading row per group. On the first group, the paper's existing
                    // questions without a group are moved into group 1.
                    DbConnect.ExecSql("Insert Into SamplePaperGroup(PaperID,GroupNo,Content)Values(@0," + (i + 1).ToString()
                        + ",@1)", PublicVars.CurPaperInfo.ID, tgroup[i]);
                    if(i == 0)
                        DbConnect.ExecSql("Update Question Set GroupNo=" + (i + 1).ToString()
                        + " Where GroupNo<=0 And SubjectID=@0", PublicVars.CurPaperInfo.ID);
                }
                tmpRange1.SetRange(tmpRange2.Start, tmpRange2.End);
                // n break tags give n+1 pieces; the last piece runs to the segment end.
                for (int t = 0; t <= breaks.Length; t++)
                {
                    if (t < breaks.Length)
                    {
                        // Each piece ends one character before the break tag and restarts just
                        // after it.
                        tmpRange1.End = breaks[t] - 1;
                    }
                    else
                    {
                        tmpRange1.End = tmpRange2.End;

                    }
                    WordCommon.RTrimRange(tmpRange1);
                    WordCommon.LTrimRange(tmpRange1);


                    DataRow dr = tb.NewRow();

                    // Numbers keep rising across groups and are zero-padded to four digits.
                    dr["QuestionNbr"] = (num2 + num1++).ToString().PadLeft(4, '0');
                    dr["QuestionID"] = Guid.NewGuid();
                    if (PublicVars.CurPaperInfo.ID != Guid.Empty)
                        dr["SubjectID"] = PublicVars.CurPaperInfo.ID;
                    else
                        dr["SubjectID"] = PublicVars.CurPaperInfo.SubID;
                    if ((int)CommForVersion.FullVersion != 0)
                        dr["OSubjectID"] = PublicVars.CurPaperInfo.SubID;
                    else
                        dr["OSubjectID"] = dr["SubjectID"];

                    string ret = Save(tmpRange1, ref dr);

                    if (ret != "") msgs.AppendLine(ret);

                    if (groups.Length > 0)
                    {
                        dr["GroupNo"] = i + 1;
                    }
                    // The global question count rises only when the current connection is CnMain.
                    if (SelvaRa.TreeHelper.ToolTipProvider.conn.Equals(DbConnect.CnMain))
                    {
                        QBank.QBank.QuestionCount++;
                    }
                    tb.Rows.Add(dr);

                    if (t < breaks.Length)
                        tmpRange1.Start = breaks[t] + BreakTag.Length;
                }
                i++;
            } while (i < groups.Length);


            return msgs.ToString();
        }

        /// <summary>
        /// Deletes one break tag from the start and one from the end of the range's trimmed text;
        /// tags in between are left alone.
        /// </summary>
        public static void TrimBreakTag(Word.Range oRange)
        {
            Word.Range tmpRange = oRange.Characters.First;
            tmpRange.SetRange(oRange.Start, oRange.End);

            // Both checks use this text as it was read before any replacement.
            string txt = tmpRange.Text.Trim();

            object findString = BreakTag;
            object nulStr = "";
            object matchWildcards = Word.WdFindWrap.wdFindContinue;
            object wreplace = Word.WdReplace.wdReplaceOne;
            object no = false;
            object yes = true;


            // Replaces the first match searching forward. In this call the wrap argument holds
            // wdFindContinue, despite its name.
            if (txt.IndexOf(BreakTag) == 0)
            {
                tmpRange.End = tmpRange.Start;
                tmpRange.Select();
                tmpRange.SetRange(oRange.Start, oRange.End);

                tmpRange.Find.Execute
                    (ref findString, ref no, ref no, ref no, ref no, ref no, ref yes,
                    ref matchWildcards, ref no, ref nulStr, ref wreplace, ref no, ref no, ref no,
                    ref no);
            }
            // When the text is shorter than the tag, LastIndexOf gives -1 and the length
            // difference is negative, so nothing is removed.
            if (txt.LastIndexOf(BreakTag) == txt.Length - BreakTag.Length)
            {
                tmpRange.Start = tmpRange.End;
                tmpRange.Select();
                tmpRange.SetRange(oRange.Start, oRange.End);
                // Forward is false here, so the search runs backward and removes the last tag.
                tmpRange.Find.Execute
                    (ref findString, ref no, ref no, ref no, ref no, ref no, ref no,
                    ref matchWildcards, ref no, ref nulStr, ref wreplace, ref no, ref no, ref no,
                    ref no);
            }
        }

        /// <summary>
        /// Finds the correct choice from label formatting and returns its 1-based number, or 0 when
        /// none is marked. Underlining is checked on all labels before colour.
        /// </summary>
        public static int GetTheAnswer(Word.Range range)
        {
            int ans = countAnswers(range);

            Word.Range rangeW;
            // Only the first character of each label is inspected. A single or double underline
            // wins over any colour.
            for (int i = 0; i < ans; i++)
            {
                rangeW = range.Characters.First;
                rangeW.SetRange(AnswersPos[i], AnswersPos[i] + 1);

                if (rangeW.Font.Underline == Word.WdUnderline.wdUnderlineSingle || rangeW.Font.Underline == Word.WdUnderline.wdUnderlineDouble)
                    return i + 1;
            }

            // Second pass: the first label whose first character has one of the two checked font
            // colour values.
            for (int i = 0; i < ans; i++)
            {
                rangeW = range.Characters.First;
                rangeW.SetRange(AnswersPos[i], AnswersPos[i] + 1);
                if ((int)rangeW.Font.Color == 0xFF0000 || (int)rangeW.Font.Color == 0xFF)
                    return i + 1;
            }

            return 0;
        }

        /// <summary>
        /// Reads an "[&lt;O ...&gt;]" option tag into the hashtable and returns the tag's start
        /// position, or -1.
        /// </summary>
        private static int GetOptionPos(Word.Range range, ref Hashtable option)
        {

            option = new Hashtable();
            // Searches from the range start and then for the closing ">]" from that point.
            int beg = FindTag(range, "[<O ", range.Start);
            int end = FindTag(range, ">]", beg);
            string txt;
            // For example, beg=10 and end=20 read positions 14..20, the text after "[<O ".
            if (end - 5 > beg)
            {
                Word.Range tmpRange = range.Characters.First;
                tmpRange.SetRange(beg + 4, end);

                txt = tmpRange.Text.Trim();
            }
            else
                txt = "";
            string spl = "`";

            if (txt != "")
            {
                // The text is uppercased, so keys and values can be written in any case. Each
                // value sits between the first pair of backticks after its key.
                txt = txt.ToUpper();

                int pos1, pos2;

                // For example, A=`B` gives the index of "B" in "ABCDE" (1) plus 1, so "2". A=`2`
                // gives the same result by its digit index.
                int ret = txt.IndexOf("A=");
                if (ret >= 0)
                {
                    pos1 = txt.IndexOf(spl, ret);
                    if (pos1 >= 0)
                    {
                        pos2 = txt.IndexOf(spl, pos1 + 1);
                    }
                    else
                        pos2 = -1;
                    // An unknown value gives Max(-1,-1)+1, stored as "0", which sSave ignores.
                    if (pos2 - 1 > pos1 && txt.Substring(pos1 + 1, pos2 - pos1 - 1).Trim() != "")
                    {
                        option.Add("a", (Math.Max("ABCDE".IndexOf(txt.Substring(pos1 + 1, pos2 - pos1 - 1).Trim()),
                            "12345".IndexOf(txt.Substring(pos1 + 1, pos2 - pos1 - 1).Trim())) + 1).ToString());
                    }
                }

                // The class code is stored as written (now uppercase); the caller lowercases it
                // for lookup.
                ret = txt.IndexOf("C=");
                if (ret >= 0)
                {
                    pos1 = txt.IndexOf(spl, ret);
                    if (pos1 >= 0)
                    {
                        pos2 = txt.IndexOf(spl, pos1 + 1);
                    }
                    else
                        pos2 = -1;
                    // The test pos2 - 1 > pos1 requires at least one character between the
                    // backticks.
                    if (pos2 - 1 > pos1)
                        option.Add("c", txt.Substring(pos1 + 1, pos2 - pos1 - 1).Trim());
                }

                ret = txt.IndexOf("M=");
                if (ret >= 0)
                {
                    pos1 = txt.IndexOf(spl, ret);
                    if (pos1 >= 0)
                    {
                        pos2 = txt.IndexOf(spl, pos1 + 1);
                    }
                    else
                        pos2 = -1;
                    if (pos2 - 1 > pos1)
                        option.Add("m", txt.Substring(pos1 + 1, pos2 - pos1 - 1).Trim());
                }

                ret = txt.IndexOf("D=");
                if (ret >= 0)
                {
                    pos1 = txt.IndexOf(spl, ret);
                    if (pos1 >= 0)
                    {
                        pos2 = txt.IndexOf(spl, pos1 + 1);
                    }
                    else
                        pos2 = -1;
                    if (pos2 - 1 > pos1)
                        option.Add("d", txt.Substring(pos1 + 1, pos2 - pos1 - 1).Trim());
                }
            }
            // The caller uses beg to cut the option tag off the question text.
            return beg;
        }
        public static int GetAnswerNo(Word.Range range, int no)
        {
            return getAnswerNo(range, no);
        }
        /// <summary>
        /// Narrows range to answer no, copies its text to the clipboard, and returns an estimated
        /// display width.
        /// </summary>
        private static int getAnswerNo(Word.Range range, int no)
        {
            // The answer runs to the next label when one exists. For E, or when the next label is
            // missing, only the start moves and the caller's end is kept.
            if (no < 4 && AnswersPos[no + 1] > -1)
                range.SetRange(AnswersPos[no], AnswersPos[no + 1]);
            else
                range.Start = AnswersPos[no];

            Word.Range wordRange = range.Words.First;

            // Skips the two-character label, such as "A.", before trimming.
            range.Start += 2;
            WordCommon.LTrimRange(range);
            WordCommon.RTrimRange(range);

            int count = 0;
            int rLeft = 0;
            int rRight = 0;

            // An empty answer clears the clipboard, so the following ReadFromWord() cannot pick up
            // the previous answer.
            if (!string.IsNullOrEmpty(range.Text))
            {
                range.Select();
                try
                {
                    range.Copy();
                }
                catch { }
            }
            else
            {
                Clipboard.Clear();
            }
            // Defaults apply if Word throws: 1 character, left 0 and right 10000.
            count = 1;
            try
            {
                count = range.Characters.Count;
            }
            catch { }

            // The left edge is measured on the whole range, then the range is collapsed to its end
            // and the right edge is measured.
            object obj = 0;
            try
            {
                obj = range.get_Information(Word.WdInformation.wdHorizontalPositionRelativeToPage);
            }
            catch { }
            rLeft = (int)Math.Floor(System.Convert.ToDouble(obj));
            object direction = Word.WdCollapseDirection.wdCollapseEnd;

            try
            {
                range.Collapse(ref direction);
            }
            catch { }
            obj = 10000;
            try
            {
                obj = range.get_Information(Word.WdInformation.wdHorizontalPositionRelativeToPage);
            }
            catch { }
            rRight = (int)(Math.Round(System.Convert.ToDouble(obj)));

            int cLen;
            
                // For example, left 100, right 250 and 30 characters give 150 + 14 + 10 = 174.
                cLen = Math.Abs(rRight - rLeft);
                // More than 50 characters averaging over 2 units each counts as very wide. For
                // example, 200/60 = 3 gives 10000 + 24 = 10024.
                if(count > 50 && cLen/count > 2)
                {
                    cLen = 10000;
                }
            return cLen + ABCDELen + 10;
        }

        public static bool SGetQuestion(Word.Range range)
        {
            return sGetQuestion(range);
        }
        /// <summary>
        /// Copies the question stem: the text up to label A when labels exist, otherwise the whole
        /// range. It returns false and clears the clipboard when the stem is empty.
        /// </summary>
        private static bool sGetQuestion(Word.Range range)
        {
            // range.End is moved to label A, which changes the caller's range object.
            if (countAnswers(range) > 0)
            {
                range.End = AnswersPos[0];

                if (string.IsNullOrEmpty(range.Text))
                {
                    Clipboard.Clear();
                    return false;
                }
            }

            WordCommon.LTrimRange(range);
            range.Select();
            range.Copy();
            return true;
        }

        /// <summary>
        /// Maps each tag's inner text to the start position of its opening tag. Only numbers 1..99
        /// are kept, and a number that repeats is set to -2.
        /// </summary>
        private static Hashtable GetTagPos(Word.Range range, object startTag, object endTag)
        {
            Hashtable tags = new Hashtable();
            int beg = FindTag(range, startTag, range.Start);
            int end = FindTag(range, endTag, beg + 1);
            string no;
            int iNo;
            Word.Range tNewR;
            // Both searches move past the last end tag, so tags are read one pair at a time.
            while (beg >= 0 && end >= 0)
            {
                tNewR = range.Document.Content;
                tNewR.SetRange(beg + startTag.ToString().Length, end);
                no = tNewR.Text;
                // The key is the raw text, so "01" and "1" are separate keys. A later duplicate of
                // a number that was never accepted is not marked.
                if (tags.ContainsKey(no))
                {
                    tags[no] = -2;
                }
                else
                {
                    // Text that cannot be parsed stays 0 and is dropped.
                    iNo = 0;
                    try
                    {
                        iNo = System.Convert.ToInt16(no);
                    }
                    catch { }

                    if (iNo > 0 && iNo <= MaxChildren)
                    {
                        tags.Add(no, beg);
                    }
                }
                beg = FindTag(range, startTag, end + 1);
                end = FindTag(range, endTag, end + 1);
            }
            return tags;
        }

        public static Hashtable GetChildTagPos(Word.Range range)
        {
            return getChildTagPos(range);
        }

        /// <summary>
        /// Child tags are searched from the first "(&lt;1&gt;)" to the end of the range's last
        /// word. Without that tag, the whole range is searched.
        /// </summary>
        private static Hashtable getChildTagPos(Word.Range range)
        {
            Word.Range rangeW = range.Words.Last;
            object tag1 = "(<1>)";
            int i = FindTag(range, tag1, range.Start);
            if (i >= 0)
            {
                rangeW.Start = i;
            }
            else rangeW = range;

            return GetTagPos(rangeW, "(<", ">)");
        }

        public static Hashtable GetRefTagPos(Word.Range range)
        {
            return getRefTagPos(range);
        }

        /// <summary>
        /// Reference tags are searched only in front of the first "(&lt;1&gt;)". Without that tag,
        /// the whole range is searched.
        /// </summary>
        private static Hashtable getRefTagPos(Word.Range range)
        {
            Word.Range rangeW = range.Words.First;
            object tag1 = "(<1>)";
            int i = FindTag(range, tag1, range.Start);
            if (i >= 0)
            {
                rangeW.End = i;
                Hashtable f = GetFromToTagPos(range);
            }
            else rangeW = range;

            return GetTagPos(rangeW, "[<", ">]");
        }

        public static Hashtable GetFromToTagPos(Word.Range range)
        {
            return getFromToTagPos(range);
        }
        
        /// <summary>
        /// The from/to tags are searched in the whole range.
        /// </summary>
        private static Hashtable getFromToTagPos(Word.Range range)
        {
            Word.Range rangeW = range.Words.First;

            object tag1 = "(<1>)";
            int i = FindTag(range, tag1, range.Start);
            if (i >= 0)
            {
                rangeW.End = i;
            }
            else rangeW = range;

            return GetTagPos(range, "{<", ">}");
        }

        public static int[] GetBreakPos(Word.Range range)
        {
            return getBreakPos(range);
        }

        /// <summary>
        /// Lists the start position of every break tag in the range, in document order.
        /// </summary>
        private static int[] getBreakPos(Word.Range oRange)
        {
            Word.Range tmpRange = oRange.Characters.First;
            tmpRange.SetRange(oRange.Start, oRange.End);

            ArrayList p = new ArrayList();
            // The search is case-insensitive, so uppercasing does not change which tags match.
            string tag = BreakTag.ToUpper();
            int pos = FindTag(tmpRange, tag, tmpRange.Start);
            while (pos >= 0)
            {
                p.Add(pos);
                tmpRange.Start = pos;
                // Each next search starts one character after the previous match, so adjacent tags
                // are all found.
                pos = FindTag(tmpRange, tag, pos + 1);
            }
            return (int[])p.ToArray(typeof(int));
        }

        /// <summary>
        /// Same scan as getBreakPos, for any tag text.
        /// </summary>
        private static int[] getGroupPos(Word.Range oRange, string tag)
        {
            Word.Range tmpRange = oRange.Characters.First;
            tmpRange.SetRange(oRange.Start, oRange.End);

            ArrayList p = new ArrayList();
            int pos = FindTag(tmpRange, tag, tmpRange.Start);
            while (pos >= 0)
            {
                p.Add(pos);
                tmpRange.Start = pos;
                pos = FindTag(tmpRange, tag, pos + 1);
            }
            return (int[])p.ToArray(typeof(int));
        }

        /// <summary>
        /// Pairs the i-th start tag with the i-th end tag, so nested groups are not supported. It
        /// returns an int[][] of [start, end] pairs, sets group to each heading text, and sets
        /// error to 1 for unequal counts or 2 for an end before its start.
        /// </summary>
        private static object[] getGroupPos(Word.Range range, ref object[] group, ref int error)
        {
            int[] startPos = getGroupPos(range, GroupStartTag);
            int[] endPos = getGroupPos(range, GroupEndTag);

            error = 0;
            // On error, group is left unassigned and an empty array is returned.
            if (startPos.Length != endPos.Length)
            {
                error = 1;
                return new int[0][];
            }

            group = new object[startPos.Length];

            Word.Range tmpRange = range.Characters.First;

            int[][] g = new int[startPos.Length][];
            for (int i = 0; i < startPos.Length; i++)
            {
                if (startPos[i] >= endPos[i])
                {
                    error = 2;
                    return new int[0][];
                }
                // The heading is the text between the pair, trimmed on the left.
                tmpRange.SetRange(startPos[i] + GroupStartTag.Length, endPos[i]);
                WordCommon.LTrimRange(tmpRange);
                group[i] = WordCommon.ReadFromWord(tmpRange);
                g[i] = new int[] { startPos[i], endPos[i] };
            }

            return g;
        }

        public static object[] GetGroupPos(Word.Range range, ref object[] group, ref int error)
        {
            return getGroupPos(range, ref group, ref error);
        }
        
        public static bool MValidate(Word.Range range, ref string slSkipAnswers)
        {
            return mValidate(range, ref slSkipAnswers);
        }

        /// <summary>
        /// Always accepts; the parent/child checks happen inside mSave.
        /// </summary>
        private static bool mValidate(Word.Range range, ref string slSkipAnswers)
        {
            return true;
        }

        /// <summary>
        /// Returns how many children the two from/to tags span, or shows an error and returns -1.
        /// The caller passes exactly two entries.
        /// </summary>
        private static int MCheckFromTo(Hashtable ftags)
        {
            if (!ftags.ContainsKey("1"))
            {
                MsgBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} không đúng (phải là {<1>} và {<số câu>})!", PublicVars.msgTitle, MsgBoxIcon.Error);
                return -1;
            }
            // Hashtable order is arbitrary, so both orderings are accepted as long as the number
            // order matches the position order.
            string[] key = new string[ftags.Count];
            ftags.Keys.CopyTo(key, 0);
            // For example, {<1>} at 50 and {<4>} at 300 give 4; {<4>} placed before {<1>} is
            // rejected.
            if ((System.Convert.ToInt16(key[0]) > System.Convert.ToInt16(key[1]) &&
                (int)ftags[key[0]] > (int)ftags[key[1]]) ||
                (System.Convert.ToInt16(key[0]) < System.Convert.ToInt16(key[1]) &&
                (int)ftags[key[0]] < (int)ftags[key[1]]))
                return Math.Abs(System.Convert.ToInt16(key[0]) - System.Convert.ToInt16(key[1])) + 1;
            MsgBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} không đúng, (phải là {<1>} và {<số câu>})!", PublicVars.msgTitle, MsgBoxIcon.Error);
            return -1;
        }
        /// <summary>
        /// Same check as above, but the error goes into msg instead of a message box.
        /// </summary>
        private static int MCheckFromTo(Hashtable ftags, ref string msg)
        {
            msg = "";
            if (!ftags.ContainsKey("1"))
            {
                msg = "Ký hiệu {<từ câu>}, {<đến câu>} không đúng (phải là {<1>} và {<số câu>})!";
                return -1;
            }
            string[] key = new string[ftags.Count];
            ftags.Keys.CopyTo(key, 0);
            if ((System.Convert.ToInt16(key[0]) > System.Convert.ToInt16(key[1]) &&
                (int)ftags[key[0]] > (int)ftags[key[1]]) ||
                (System.Convert.ToInt16(key[0]) < System.Convert.ToInt16(key[1]) &&
                (int)ftags[key[0]] < (int)ftags[key[1]]))
            {
                return Math.Abs(System.Convert.ToInt16(key[0]) - System.Convert.ToInt16(key[1])) + 1;
            }
            msg = "Ký hiệu {<từ câu>}, {<đến câu>} không đúng, (phải là {<1>} và {<số câu>})!";
            return -1;
        }

        /// <summary>
        /// Succeeds only if the keys are exactly 1..Count, none is duplicated (-2), and positions
        /// rise with the number. The first problem found is returned as a message; success returns
        /// "".
        /// </summary>
        private static string MCheckChildren(Hashtable rtags, string msg)
        {
            if (!rtags.ContainsKey("1"))
            {
                return "Không tìm thấy " + msg + " 1!";
            }

            int old = (int)rtags["1"];
            if (old == -2)
            {
                return msg + " 1 bị trùng!";
            }

            // For example, keys 1, 2 and 4 give Count 3, so "3" is reported missing.
            for (int i = 2; i <= rtags.Count; i++)
            {
                if (!rtags.ContainsKey(i.ToString()))
                {
                    return "Không tìm thấy " + msg + " " + i.ToString() + "!";
                }
                if ((int)rtags[i.ToString()] == -2)
                {
                    return msg + " " + i.ToString() + " bị trùng!";
                }

                // Positions must not fall, so child 2 cannot come before child 1.
                if ((int)rtags[i.ToString()] < old)
                {
                    return msg + " " + i.ToString() + " sai thứ tự!";
                }
                old = (int)rtags[i.ToString()];
            }
            return "";
        }
        /// <summary>
        /// Puts a backtick in one-point font before each field result that starts the document or
        /// follows a newline, tab, carriage return, period or space. Other fields are skipped.
        /// </summary>
        private static void InsertTags(Word.Document doc)
        {
            if (doc.Fields.Count == 0) return;
            Word.Range range;

            foreach (Word.Field field in doc.Fields)
            {
                range = field.Result.Characters.First;

                // Reading the preceding character may throw; the field is then marked anyway.
                if (range.Start > 0)
                {
                    try
                    {
                        range.SetRange(range.Start - 1, range.Start);
                        // An empty preceding text gives IndexOf 0, so that field is marked too.
                        if ("\n\t\r. ".IndexOf(range.Text) < 0)
                            continue;
                    }
                    catch{}
                }
                // Re-read because range was narrowed to the preceding character above.
                range = field.Result.Characters.First;
                range.InsertBefore("`");
                range.SetRange(range.Start, range.Start + 1);
                range.Font.Size = 1;
            }
        }

        /// <summary>
        /// Removes the markers that InsertTags added, matching a backtick in one-point font right
        /// before a field result.
        /// </summary>
        public static void RemoveTags(Word.Document doc)
        {
            if (doc.Fields.Count == 0) return;
            Word.Range range;
            foreach (Word.Field field in doc.Fields)
            {
                range = field.Result.Characters.First;
                // The result must start after position 1, so a marker sitting at position 0 is not
                // checked.
                if (range.Start > 1)
                {
                    try
                    {
                        range.SetRange(range.Start - 1, range.Start);
                        if (range.Text == "`" && range.Font.Size == 1)
                        {
                            range.Text = "";
                        }
                    }
                    catch { }
                }
            }
        }

    }
}
