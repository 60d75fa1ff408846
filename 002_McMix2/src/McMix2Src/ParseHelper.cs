/*
 * Turns a Word document of exam questions, marked up with plain-text tags, into rows of a
 * DataTable. Save(Document, ...) first normalizes the text. It then splits the document into
 * sample groups and question blocks at tag positions and hands each block to sSave for a plain
 * multiple-choice question, or to mSave for a stem with numbered child questions, each of which is
 * parsed again by sSave. Text is located through FindOrReplaceText, which drives Word's
 * Selection.Find, so searches move the active selection and positions are character offsets in the
 * document. Problems come back as strings: one starting with "ERR:" stops the save, while any
 * other text is a warning that is collected and returned.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Office.Interop.Word;
using Aspose.Words;
using Aspose.Words.Replacing;

using SelvaRa.Common;
using SelvaRa.WordApp;
using SelvaRa.TreeHelper;
using SBank = SelvaRa.Question.SBank;
using System.Collections;
using DbConnect = SelvaRa.Common.DbConnect;
using Range = Microsoft.Office.Interop.Word.Range;
using Document = Microsoft.Office.Interop.Word.Document;

namespace SelvaRa.Question
{
    /// <summary>
    /// Stateless helpers: every method works on the Word ranges, rows and shared PublicVars/SBank
    /// values passed to or reached from it.
    /// </summary>
    static class ParseHelper
    {
        /// <summary>
        /// Works on an Aspose.Words document rather than Word interop, and hands each BreakTag
        /// match to a ReplaceHandler built with "breaktag".
        /// </summary>
        private static void createBookmarks(Aspose.Words.Document doc)
        {
            // Merges adjacent runs of identical formatting first, so tag text split over several
            // such runs can be matched by the regex as one piece.
            doc.JoinRunsWithSameFormatting();
            Aspose.Words.Range range = doc.Range;
            // The tag is escaped because "[<br>]" contains regex metacharacters; the replacement
            // text is empty and the callback decides what happens at each match.
            range.Replace(new Regex(Regex.Escape(BreakTag)), "", new FindReplaceOptions() { ReplacingCallback = new ReplaceHandler("breaktag", true) });
        }
        /// <summary>
        /// Order matters: an answer's number is its index here plus one, so "A." is 1 and "E." is
        /// 5, and the Answer1..Answer5 and TheAnswer columns rely on that mapping.
        /// </summary>
        private static string[] answerSymbols = { "A.", "B.", "C.", "D.", "E." };
        /// <summary>
        /// Finds text with Word's Selection.Find from the given start and returns the character
        /// position of the first accepted match, or -1 if none. When replaceText is given, it
        /// replaces all occurrences with wrap-around instead. Because it selects the range, the
        /// document's selection changes as a side effect.
        /// </summary>
        public static int FindOrReplaceText(this Range oRange, object text, int start = -1, object replaceText = null)
        {
            const string WhiteSpaces = "\0" + " " + //White Space Control Chars
                "\x0007\x000C\x000D\x000A\x0009\x000B" + "\u00A0";
            
            // Plain searches stop at the end of the range and replace nothing (the replacement is
            // null), so one call yields one hit.
            object findWrap = WdFindWrap.wdFindStop;
            object replace = WdReplace.wdReplaceOne;
            if (replaceText != null)
            {
                findWrap = WdFindWrap.wdFindContinue;
                replace = WdReplace.wdReplaceAll;
            }
            object missing = false;
            object forward = true;

            // The search runs on the selection, not on the range object, so the range is selected
            // first and every later position is read from Selection.
            Range range = oRange.Clone(start);
            range.Select();
            Find finder = range.Application.Selection.Find;
            while (true)
            {
                try
                {
                    // Passing false for the unused optional arguments also leaves matching
                    // case-insensitive, so tags such as "[<o" and "[<O " match either case.
                    finder.Execute(ref text, ref missing, ref missing, ref missing, ref missing, ref missing, ref forward,
                        ref findWrap, ref missing, ref replaceText, ref replace, ref missing, ref missing, ref missing, ref missing);
                }
                catch
                {
                    // If Execute throws, the same search is retried through the older ExecuteOld
                    // signature with the same text, direction, wrap and replace settings.
                    range.Application.Selection.Find.ExecuteOld(ref text, ref forward, ref forward, ref missing,
                        ref missing, ref missing, ref forward, ref findWrap, ref missing, ref replaceText,
                        ref replace);
                }
                if (range.Application.Selection.Find.Found)
                {
                    // Moves the range onto the single character just before the match so the
                    // boundary test below can inspect it.
                    int pos = range.Application.Selection.Start;
                    range.SetRange(pos - 1, pos);
                    string s = range.Text ?? "";
                    // A match is accepted if it is at the very start, or is not an answer symbol,
                    // or is preceded by a blank or a listed control character. This keeps "A."
                    // inside a word such as "DNA." from being taken as an answer label.
                    if (pos <= 0 || !answerSymbols.Contains(StringFunctions.AsString(text)) ||
                        s.Trim() == "" || WhiteSpaces.IndexOf(s.Trim()) > 0)
                    {
                        // An accepted plain search for anything other than tag pieces found in
                        // "{<>}[<>]" (such as "[<", ">]" or "{<") must not sit inside a Word
                        // table, so answer symbols in tables raise an exception instead of being
                        // parsed.
                        if (replaceText == null && !"{<>}[<>]".Contains(StringFunctions.AsString(text)) &&
                            (bool)range.Application.Selection.get_Information(WdInformation.wdWithInTable))
                        {
                            throw new Exception(string.Format("Ký hiệu {0} không được đặt trong table", text));
                        }
                        return pos;
                    }
                    // A rejected answer symbol is skipped. The loop runs Find again from the
                    // selection, which Word moved onto the rejected match, so the next pass looks
                    // further on.
                    start = range.End + 1;
                    range.SetRange(pos + 1, pos + 1);
                    continue;
                }
                else
                    return -1;
            }
        }
        /// <summary>
        /// Collects every position of tag in order by restarting the search one character past each
        /// hit; the list is empty if the tag never occurs.
        /// </summary>
        private static List<int> findAllTags(Range range, string tag)
        {
            List<int> ret = new List<int>();
            int pos = FindOrReplaceText(range, tag);
            while (pos >= 0)
            {
                ret.Add(pos);
                pos = FindOrReplaceText(range, tag, pos + 1);
            }
            return ret;
        }
        /// <summary>
        /// Finds the answer labels "A." to "E." in range and returns them with their positions,
        /// sorted by position. It also fills skipSwap (label to italic flag) and sets theAnswer to
        /// the 1-based number of the marked correct answer, or 0 if none is marked.
        /// </summary>
        private static List<KeyValuePair<string, int>> getAnswers(Range range, ref int theAnswer, ref Dictionary<string, bool> skipSwap)
        {
            List<KeyValuePair<string, int>> ret = new List<KeyValuePair<string, int>>();
            // Both ref outputs are reset, so a dictionary reused by the caller never keeps labels
            // from an earlier question.
            skipSwap.Clear();
            bool hasUnderLine = false;
            theAnswer = 0;
            foreach (string symbol in answerSymbols)
            {
                int pos = FindOrReplaceText(range, symbol);
                // Labels are searched in order and the loop stops at the first one that is missing
                // or lies past the range end. With A, B and D present, only A and B are returned.
                if (pos >= 0 && pos < range.End)
                {
                    ret.Add(new KeyValuePair<string, int>(symbol, pos));
                    // Only the first character of the label is examined for formatting, so the
                    // letter's style decides italics and the correct-answer mark.
                    Range rng = range.Clone(pos, pos + 1);
                    // An italic label is recorded as true here; sSave turns this into
                    // AnswerNSwapYN = false, so italic answers keep their place when shuffled.
                    skipSwap.Add(symbol, rng.Font.Italic != 0);
                    // Word reports bold as -1, so Bold >= 0 means not bold. The first label that
                    // is bold, red or blue becomes the answer, but only while no underlined label
                    // has been seen.
                    if (!hasUnderLine && theAnswer == 0 && (!(rng.Font.Bold >= 0 && (int)rng.Font.Color != (int)WdColor.wdColorRed)
                        || (int)rng.Font.Color == (int)WdColor.wdColorBlue))
                    {
                        theAnswer = Array.IndexOf(answerSymbols, symbol) + 1;
                    }
                    else if ((int)rng.Font.Underline != 0)
                    {
                        hasUnderLine = true;
                        theAnswer = Array.IndexOf(answerSymbols, symbol) + 1;
                    }
                }
                else
                    break;
            }
            // Sorts by document position so that each answer's text can be cut from its label to
            // the next label.
            ret = ret.OrderBy(r => r.Value).ToList();
            return ret;
        }

        public const int ABCDELen = 14;
        public const int MaxChildren = 99;
        /// <summary>
        /// Width of the zero-padded question number; a row numbered 7 becomes "000007".
        /// </summary>
        public const int NbrLen = 6;
        /// <summary>
        /// Tag between two questions; also used to count questions before saving.
        /// </summary>
        public const string BreakTag = "[<br>]";
        /// <summary>
        /// Start and end tags of a sample group: text between them is stored once as the group's
        /// shared content, and the questions after the end tag belong to that group.
        /// </summary>
        public const string GroupStartTag = "[<g>]";
        public const string GroupEndTag = "[</g>]";
        /// <summary>
        /// A question whose text contains this tag, in any case, is flagged with HasMedia.
        /// </summary>
        public const string MediaTag = "{media}";
        /// <summary>
        /// Looks for an option tag "[&lt;O ...&gt;]" and returns its position, or 0 when it is
        /// absent, sits at position 0, or has no text. Options have the form KEY=`value`; only A,
        /// C, M and D are read into option, under lower-case keys.
        /// </summary>
        private static int getOptionPos(Range range, ref Hashtable option)
        {
            option = new Hashtable();
            int pos = FindOrReplaceText(range, "[<O ");
            int end = FindOrReplaceText(range, ">]");
            if (pos > 0)
            {
                // Takes the text from the tag to the range end. Spaces around "=" are removed and
                // the text is upper-cased, so "a = `b`" is read as "A=`B`".
                Range rng = range.Clone(pos);
                string prs = rng.Text;
                if (prs.IsEmptyString())
                    return 0;
                string str = prs.Replace(" =", "=").Replace("= ", "=").Trim();
                if (str != "")
                {
                    str = StringFunctions.UpperCase(str);
                    int p, p0;
                    int apos = str.IndexOf("A=");
                    if (apos >= 0)
                    {
                        p = str.IndexOf("`", apos);
                        if (p >= 0)
                            p0 = str.IndexOf("`", p + 1);
                        else
                            p0 = -1;
                        // The answer option accepts a letter or a digit and stores a 1-based
                        // number as a string. For example, `C` gives index 2 in "ABCDE" and -1 in
                        // "12345", so max + 1 = "3". `2` gives "2", and an unknown value gives
                        // "0", which callers ignore.
                        if (p0 - 1 > p && str.Substring(p + 1, p0 - p - 1).Trim() != "")
                        {
                            option.Add("a", (Math.Max("ABCDE"
                                .IndexOf(str.Substring(p + 1, p0 - p - 1).Trim()),
                                 "12345"
                                .IndexOf(str.Substring(p + 1, p0 - p - 1).Trim())) + 1)
                                .AsString());
                        }
                    }
                    apos = str.IndexOf("C=");
                    if (apos >= 0)
                    {
                        p = str.IndexOf("`", apos);
                        if (p >= 0)
                            p0 = str.IndexOf("`", p + 1);
                        else
                            p0 = -1;
                        // The C, M and D values are stored as trimmed upper-case text between the
                        // first two backticks after the key; an empty or unclosed value is not
                        // stored.
                        if (p0 - 1 > p)
                            option.Add("c", str.Substring(p + 1, p0 - p - 1).Trim());
                    }
                    apos = str.IndexOf("M=");
                    if (apos >= 0)
                    {
                        p = str.IndexOf("`", apos);
                        if (p >= 0)
                            p0 = str.IndexOf("`", p + 1);
                        else
                            p0 = -1;
                        if (p0 - 1 > p)
                            option.Add("m", str.Substring(p + 1, p0 - p - 1).Trim());
                    }
                    apos = str.IndexOf("D=");
                    if (apos >= 0)
                    {
                        p = str.IndexOf("`", apos);
                        if (p >= 0)
                            p0 = str.IndexOf("`", p + 1);
                        else
                            p0 = -1;
                        if (p0 - 1 > p)
                            option.Add("d", str.Substring(p + 1, p0 - p - 1).Trim());
                    }
                }
                // The caller cuts the question range at this position, so option text never
                // reaches the saved content.
                return pos;
            }
            return 0;
        }
        /// <summary>
        /// Three spellings of the same question prefix, one per text encoding; each is matched only
        /// at the very start of the lowered, trimmed range text.
        /// </summary>
        private const string abcOrder = "c©u ";
        private const string vniOrder = "caâu ";
        private const string uniOrder = "câu ";
        private const string SpecQuot = "`";
        /// <summary>
        /// Recognizes a leading "câu N" prefix ending in one of ")-:.". It returns the prefix
        /// through the delimiter, for the caller to skip, and sets msg to a label for messages; it
        /// returns "" and leaves msg empty when there is no valid prefix.
        /// </summary>
        private static string getOrderNumber(Range range, ref string msg)   //Cau <M>
        {
            string st = range.Text.TrimAll().LowerCase();
            int p = st.IndexOf(uniOrder);
            int plen = uniOrder.Length;
            if (p != 0)
                p = st.IndexOf(abcOrder);
            if (p != 0)
            {
                p = st.IndexOf(vniOrder);
                plen = vniOrder.Length;
            }
            msg = "";
            int p1 = -1;
            if (p == 0)
            {
                // Scans from just past the prefix to the first delimiter. For "câu 12: ...", p0 =
                // 4 and the scan stops at ':' at index 6, so "12" is parsed, p1 = 7, and "câu 12:"
                // is returned with msg "Câu 12: ".
                int p0 = plen;
                string notFound = ")-:.";
                while (plen < st.Length && notFound.IndexOf(st[plen]) < 0)
                    plen++;
                if (plen < st.Length && notFound.IndexOf(st[plen]) >= 0)
                {
                    int nbr = 0;
                    // Text between the prefix and the delimiter that is not an integer
                    // (surrounding blanks are allowed by TryParse) means no number, so "câu a)"
                    // returns "".
                    if (Int32.TryParse(st.Substring(p0, plen - p0), out nbr))
                    {
                        p1 = plen + 1;
                        msg = "Câu " + st.Substring(p0, plen - p0) + ": ";
                    }
                }
                if (p1 > 0)
                    return st.Substring(0, p1);
            }
            return "";
        }
        /// <summary>
        /// Normalizes the whole document in place before parsing with replace-all passes, in order:
        /// manual page breaks and non-breaking spaces become spaces, vertical tabs become paragraph
        /// marks, and look-alike "A." labels become Latin "A.". It then marks fields with
        /// InsertTags.
        /// </summary>
        public static void CorrectRange(Document doc)
        {
            // "^m" is Word's find code for a manual page break.
            object rep = "^m";
            object cpy = " ";
            ParseHelper.FindOrReplaceText(doc.Content, rep, 0, cpy);
            rep = char.ToString((Char)160);
            ParseHelper.FindOrReplaceText(doc.Content, rep, 0, cpy);

            cpy = "\r";
            // Turning line breaks into paragraph marks lets the range trimming and answer boundary
            // tests treat both the same way.
            rep = "\x0B";
            ParseHelper.FindOrReplaceText(doc.Content, rep, 0, cpy);
            rep = "а.";    //'a' not 'а'
            cpy = "A.";
            ParseHelper.FindOrReplaceText(doc.Content, rep, 0, cpy);
            rep = "А.";    //'A' not 'А'
            ParseHelper.FindOrReplaceText(doc.Content, rep, 0, cpy);
            ParseHelper.InsertTags(doc);
        }
        /// <summary>
        /// Parses the whole document into new rows of tb, numbering questions from startNum. It
        /// returns the collected warnings, or an "ERR:" message at the first fatal problem; rows
        /// added before an error stay in tb. Sample groups found along the way are written to the
        /// database at the end.
        /// </summary>
        public static string Save(Document doc, DataTable tb, int startNum)
        {
            // The question count is taken from the raw text before CorrectRange; more than 100
            // pieces between break tags is rejected without changing the document.
            string[] qs = doc.Content.Text.Split(new string[] { BreakTag }
                , StringSplitOptions.RemoveEmptyEntries);
            if (qs.Length > 100)
            {
                return "ERR:Đã nhập {0} câu.\nĐể đạt hiệu quả cao, vui lòng nhập tối đa 100 câu/lần!".FormatString(qs.Length);
            }
            ParseHelper.CorrectRange(doc);
            List<int> groups = findAllTags(doc.Content, GroupStartTag);
            if (groups.Count > 0)
            {
                // When group tags are used, the document must begin with one; only blank text is
                // allowed before the first group tag.
                if (groups[0] > 0)
                {
                    Range afterRng = doc.Content.Clone(0, groups[0]);
                    if (afterRng != null && !afterRng.Text.IsEmptyString())
                        return "ERR:Phải có ký hiệu nhóm ở đầu nội dung";
                }
            }
            else
                groups.Add(0);
            string msg = "";
            List<KeyValuePair<int, object>> sgroups = new List<KeyValuePair<int, object>>();
            int num = startNum;
            // New group numbers continue after the bank's current GroupCount, starting at 1 for an
            // empty bank.
            int groupNum = Math.Max(1, SBank.GroupCount + 1);
            for (int g = 0; g < groups.Count; g++)
            {
                // Each group runs from its start tag to the next group's start tag. The last one
                // gets 0 as its end, the same convention used below for the last answer and last
                // child.
                Range rng = doc.Content.Clone(groups[g]
                    , g == groups.Count - 1 ? 0 : groups[g + 1]);
                if (groups.Count > 0 && (rng.Text + "").ToLower().IndexOf(GroupStartTag.ToLower()) >= 0)
                    rng.Start = rng.Start + GroupStartTag.Length;
                if (groups.Count > 0)
                {//Sample groups here
                    int pos = ParseHelper.FindOrReplaceText(rng, GroupEndTag);
                    // The end tag must lie strictly inside the segment. The text before it becomes
                    // the group's shared content, numbered g + groupNum, and the questions begin
                    // after the tag. Without an end tag no group entry is made.
                    if (pos > rng.Start && pos < rng.End)
                    {
                        Range groupRng = rng.Clone(rng.Start, pos);
                        rng = rng.Clone(pos + GroupEndTag.Length);
                        sgroups.Add(new KeyValuePair<int, object>(g + groupNum, saveRange(groupRng)));
                    }
                }
                List<int> breaks = findAllTags(rng, BreakTag).ToList();
                // With n break tags there are n + 1 pieces, hence b <= breaks.Count: before the
                // first tag, between each pair, and after the last. With no tags the whole segment
                // is one piece.
                for (int b = 0; b <= breaks.Count; b++)
                {
                    Range oDoc = rng.Clone(0);
                    if (breaks.Count > 0)
                    {
                        if (b == 0)
                            oDoc.SetRange(rng.Start, breaks[b]);
                        else if (b == breaks.Count)
                            oDoc.SetRange(breaks[b - 1] + BreakTag.Length, rng.End);
                        else
                            oDoc.SetRange(breaks[b - 1] + BreakTag.Length, breaks[b]);
                    }
                    oDoc.Start = WordCommon.LTrimRange(oDoc, false);
                    oDoc.End = WordCommon.RTrimRange(oDoc, false);
                    string st_range = oDoc.Text;
                    // Blank pieces, such as one after a trailing break tag, are skipped and use no
                    // question number.
                    if(st_range.TrimAll()!="")
                    {
                        DataRow dr = tb.NewRow();
                        // Numbers are taken in order from startNum and padded to NbrLen digits.
                        dr["QuestionNbr"] = (num++).AsString().PadLeft(NbrLen, '0');
                        dr["QuestionID"] = Guid.NewGuid();
                        // Questions get a group number only once at least one sample group has
                        // been collected; otherwise GroupNo is 0.
                        dr["GroupNo"] = sgroups.Count > 0 ? g + groupNum : 0;
                        dr["HasMedia"] = st_range.ToLower().Contains(MediaTag);
                        // Under the main connection both subject columns hold the current
                        // subject's SubID; otherwise SubjectID holds the current paper's ID and
                        // OSubjectID is Guid.Empty.
                        if (ToolTipProvider.conn == DbConnect.CnMain)
                        {
                            dr["SubjectID"] = PublicVars.CurPaperInfo.SubID; //copy => gia tri=chinh no
                            dr["OSubjectID"] = PublicVars.CurPaperInfo.SubID; //copy => goc=cha
                        }
                        else
                        {
                            dr["SubjectID"] = PublicVars.CurPaperInfo.ID; //==>một mã đề thi => mã đề thi
                            dr["OSubjectID"] = Guid.Empty; //ko phai copy
                        }
                        // The row is added before it is parsed, so a warning still leaves it in
                        // tb; mSave relies on dr.Table to create child rows.
                        tb.Rows.Add(dr);
                        ((Microsoft.Office.Interop.Word.Application)doc.Application).Activate();
                        string smsg = "";
                        // A "(<1>)" tag marks a question with child questions; anything else is
                        // parsed as a single multiple-choice question.
                        if (st_range.Contains("(<1>)"))
                        {
                            smsg = mSave(oDoc, new DataRow[] { dr });
                        }
                        else
                        {
                            smsg = sSave(oDoc, dr);
                        }
                        if (smsg != null && smsg.StartsWith("ERR:"))
                            return smsg;
                        msg += smsg;
                    }
                }
            }
            // Database work happens only after every piece has parsed without "ERR:"; earlier
            // returns leave the database untouched.
            if (sgroups.Count > 0)
            {
                // Questions of the current paper that have no group are moved into group 1.
                DbConnect.ExecSql("Update Question Set GroupNo=1 Where GroupNo<=0 And SubjectID=@0"
                    , PublicVars.CurPaperInfo.ID);
                foreach (KeyValuePair<int, object> o in sgroups)
                {
                    // The parameter order is PaperID = @0 (paper ID), Content = @1 (saved group
                    // content), GroupNo = @2 (group number).
                    DbConnect.ExecSql("Insert Into SamplePaperGroup(PaperID,GroupNo,Content)Values(@0,@2,@1)"
                        , PublicVars.CurPaperInfo.ID, o.Value, o.Key);
                }
                DbConnect.ExecSql("Update Subject Set GroupCount=(select count(*) from SamplePaperGroup where paperid=@0) Where SubjectID=@0"
                    , PublicVars.CurPaperInfo.ID);
                // The in-memory count follows the largest group number saved, so the next call
                // continues after it.
                SBank.GroupCount = sgroups.Max(x => x.Key);
            }
            return msg;
        }
        /// <summary>
        /// Trims leading blanks and returns what ToClipboard gives for the range, or DBNull.Value
        /// when nothing but blanks remains, so empty parts are stored as database nulls.
        /// </summary>
        private static object saveRange(Range range)
        {
            range.Start = range.LTrimRange();
            if (!range?.Text.IsEmptyString() ?? false)
                return range.ToClipboard();
            return DBNull.Value;
        }
        /// <summary>
        /// Parses one multiple-choice question in oRange into dr. It strips the option tag,
        /// question number and custom-answer part, finds answers A to E, and stores content, stem,
        /// answers, shuffle flags, the widest answer and the correct answer. It returns "" when
        /// there is nothing to report, warnings prefixed with the question label, or an "ERR:"
        /// message.
        /// </summary>
        private static string sSave(Range oRange, DataRow dr, bool breakOnError = false)
        {
            // Works on a clone so the caller's range keeps its bounds.
            Range rng = oRange.Clone(0);
            Hashtable opt = new Hashtable();
            int optPos = getOptionPos(rng, ref opt);
            // Everything from the option tag on is cut off before any other parsing.
            if (optPos > 0)
                rng.End = optPos;
            string QN = "";
            string n = getOrderNumber(rng, ref QN);
            // Without a "câu N" prefix, messages are labelled with the row's QuestionNbr instead.
            if (QN == "")
                QN = StringFunctions.AsString(dr["QuestionNbr"]) + ": ";
            else
            {
                rng.Start = rng.Start + n.Length;
            }
            rng.End = rng.RTrimRange();
            rng.Start = rng.LTrimRange();
            // Text after a "[<a>]" tag (5 characters long) is a custom answer saved on its own;
            // the question range ends before the tag so the tag is not parsed as content.
            int i_custom = FindOrReplaceText(rng, "[<a>]");
            if (i_custom > rng.Start)
            {
                var customRng = rng.Clone(i_custom + 5);
                customRng.Start=customRng.LTrimRange();
                dr["CustomAnswer"] = saveRange(customRng);
                rng.End = i_custom;
                rng.End = rng.RTrimRange();
            }
            int ans = 0;
            Dictionary<string, bool> skipSwap = new Dictionary<string, bool>();
            List<KeyValuePair<string, int>> list = getAnswers(rng, ref ans, ref skipSwap);
            string msg = StringFunctions.AsString(QN);
            // With zero or one label found there is no real choice: the list is emptied and answer
            // shuffling is switched off.
            if (list.Count <= 1)
            {
                list.Clear();
                msg += "câu hỏi không có lựa chọn!";
                dr["SkipAnswersYN"] = true;
            }
            else
            {
                dr["SkipAnswersYN"] = false;
                // Two or three answers are allowed but produce a warning.
                if (list.Count < 4)
                    msg += "câu hỏi chỉ có {0} lựa chọn!".FormatString(list.Count);
            }

            // An answer option from the tag overrides the formatting-based answer; "0" from an
            // unknown value is ignored.
            if (opt.Contains("a") && Convert.ToInt32(opt["a"]) > 0)
            {
                ans = Convert.ToInt32(opt["a"]);
            }
            if (opt.Contains("c") && PublicVars.ClassList.ContainsKey(StringFunctions.LowerCase(StringFunctions.AsString(opt["c"]))))
            {
                dr["ClassID"] = PublicVars.ClassList[StringFunctions.LowerCase(StringFunctions.AsString(opt["c"]))];
            }
            // Difficulty is taken only when it parses to 1 through 5.
            if (opt.Contains("d") && StringFunctions.ParseInt(opt["d"]) > 0 && StringFunctions.ParseInt(opt["d"]) <= 5)
            {
                dr["DiffID"] = opt["d"];
            }
            if (rng.Text.IsEmptyString())
            {
                return "ERR:Lỗi phân tích câu " + QN;
            }
            // Content holds the whole question with its answers, while Question holds only the
            // stem up to the first answer label.
            dr["Content"] = saveRange(rng);
            Range qc = rng.Clone(0);
            if (list.Count > 1)
            {
                qc.End = list[0].Value;
                qc.End = qc.RTrimRange();
            }
            dr["Question"] = saveRange(qc);
            // Questions without choices still record 4 answers.
            dr["NoOfAnswers"] = list.Count < 2 ? 4 : list.Count;
            int maxLen = 1;//Max. Answer Len
            dr["GroupYN"] = false;
            // The window is activated because GetPoint measures on screen through the active
            // window.
            rng.Application.ActiveWindow.Activate();
            bool crtLineByLine = false;
            for (int i = 0; i < list.Count; i++)
            {
                // An answer's text starts 2 characters after its label, past "A.", and runs to the
                // next label. The last one gets 0 as its end.
                Range ra = rng.Clone(list[i].Value + 2
                    , i == list.Count - 1 ? 0 : list[i + 1].Value);
                if (ra.Text.IsEmptyString())
                {
                    msg += "lựa chọn {0} null!".FormatString(Array.IndexOf(answerSymbols, list[i].Key) + 1);
                }
                else
                {
                    int x0 = 0, y0 = 0, x1 = 0, y1 = 0;
                    if (!crtLineByLine)
                        try { ra.Application.ActiveWindow.GetPoint(out x0, out y0, out x1, out y1, ra); }
                        catch
                        {
                            // If measuring fails, the width is forced to the maximum so the layout
                            // prints one answer per line. Later answers are then not measured and
                            // add only the base 40.
                            x1 = Int32.MaxValue;
                            msg += "không đo được độ dài đáp án " + list[i].Key + " => mỗi đáp án sẽ in 1 hàng! ";
                            crtLineByLine = true;
                        }
                    dr["Answer" + (Array.IndexOf(answerSymbols, list[i].Key) + 1).ToString()] = saveRange(ra);
                    // The width is turned into points and padded by 40. An answer 120 pixels wide
                    // becomes 90 points, then 130, and MaxAnswerLen keeps the widest such value,
                    // at least 1.
                    x1 = (int)Aspose.Words.ConvertUtil.PixelToPoint(x1);
                    maxLen = Math.Max(maxLen, x1 + 40);
                }
            }
            dr["MaxAnswerLen"] = maxLen;
            foreach (KeyValuePair<string, bool> pair in skipSwap)
            {
                int j = Array.IndexOf(answerSymbols, pair.Key) + 1;
                // Italic labels (true in skipSwap) get SwapYN false, so only non-italic answers
                // may be shuffled.
                dr["Answer" + j + "SwapYN"] = !pair.Value;
            }
            // An existing non-zero TheAnswer is kept; otherwise the detected answer is used, with
            // A (1) as the default when nothing was marked.
            if (dr["TheAnswer"] == DBNull.Value || dr["TheAnswer"].AsString() == "0")
            {
                dr["TheAnswer"] = Math.Max(ans, 1);
            }
            // msg still equal to the bare label means no warnings were added.
            if (msg == QN)
                msg = "";
            return msg;
        }

        /// <summary>
        /// Parses a stem with child questions into drs[0] and one row per child. When drs has a
        /// single row, new child rows are created and added to its table; otherwise drs[1..] are
        /// the existing child rows, in order, and their count must match. Tag errors fall through
        /// to saving the block as plain content without answers.
        /// </summary>
        private static string mSave(Range oRange, DataRow[] drs)
        {
            DataRow dr = drs[0];
            Range rng = oRange.Clone(0);
            Hashtable opt = new Hashtable();
            // The option tag is used only when exactly one "[<o" occurs; with none or several, no
            // options are read.
            var oPos = findAllTags(rng, "[<o");
            int optPos = oPos.Count != 1 ? 0 : getOptionPos(rng, ref opt);
            if (opt.Count > 0)
                rng.SetRange(rng.Start, optPos);

            var ctags = findAllTags(rng, "(<");
            // Reference tags "[<n>]" are every "[<" except the option tags.
            var rtags = findAllTags(rng, "[<").Except(oPos).ToList();
            var ftags = findAllTags(rng, "{<");
            string st = checkChildTags(rng, ctags, rtags, ftags);
            string QN = "";
            string n = getOrderNumber(rng, ref QN);
            if (QN == "")
                QN = StringFunctions.AsString(dr["QuestionNbr"]) + ": ";
            else
            {
                rng.Start += n.Length;
                rng.Start = rng.LTrimRange();
            }
            string msg = QN;
            if (!String.IsNullOrEmpty(st))
            {
                msg += st;
            }
            else
            {
                // The stem is the text before the first child tag; the validation above has
                // already ensured ctags is not empty here.
                Range qc = rng.Clone(0, ctags[0]);
                if (String.IsNullOrEmpty(qc.Text))
                    msg += "Không tìm thấy câu dẫn!";
                else if (drs.Length > 1 && ctags.Count != drs.Length - 1)
                {
                    msg += "Số câu hỏi con không đúng như cũ (" + (drs.Length - 1).AsString() + ")";
                }
                else
                {
                    dr["GroupYN"] = true;
                    dr["Content"] = saveRange(rng);
                    dr["Question"] = saveRange(qc);
                    dr["NoOfChildren"] = ctags.Count;
                    if (opt.Contains("c") && PublicVars.ClassList.ContainsKey(StringFunctions.LowerCase(StringFunctions.AsString(opt["c"]))))
                    {
                        dr["ClassID"] = PublicVars.ClassList[StringFunctions.LowerCase(StringFunctions.AsString(opt["c"]))];
                    }
                    if (opt.Contains("d") && Convert.ToInt32(opt["d"]) > 0 && Convert.ToInt32(opt["d"]) <= 5)
                    {
                        dr["DiffID"] = opt["d"];
                    }
                    // Child positions come from the numbered "(<i>)" tags in order of position; a
                    // missing number makes the count differ and aborts with "ERR:".
                    List<KeyValuePair<int, int>> positions = getChildren(rng, ctags.Count);
                    if (positions.Count != ctags.Count)
                    {
                        return "ERR:Lỗi phân tích câu hỏi con";
                    }
                    for (int i = 1; i <= ctags.Count; i++)
                    {
                        // Each child runs from its tag to the next child's tag, and the last to
                        // the end (0).
                        Range r = rng.Clone(positions[i - 1].Value
                            , i < ctags.Count ? positions[i].Value : 0);
                        bool swapYN
                            = rtags.Count == 0;
                        DataRow cdr;
                        if (drs.Length == 1)
                        {
                            cdr = dr.Table.NewRow();
                            cdr["QuestionID"] = Guid.NewGuid();
                            cdr["ParentID"] = dr["QuestionID"];
                            cdr["ChildYN"] = true;
                        }
                        else
                            cdr = drs[i];
                        // Child numbers extend the parent's, so the second child of "000007" is
                        // "000007_2".
                        cdr["QuestionNbr"] = StringFunctions.AsString(dr["QuestionNbr"]) + "_" + StringFunctions.AsString(i);

                        cdr["ChildOrderNo"] = i;
                        cdr["ChildSwapYN"] = swapYN;
                        // Children use the paper ID when one is set, and the subject's SubID
                        // otherwise.
                        if (PublicVars.CurPaperInfo.ID != Guid.Empty)
                            cdr["SubjectID"] = PublicVars.CurPaperInfo.ID;
                        else
                            cdr["SubjectID"] = PublicVars.CurPaperInfo.SubID;
                        cdr["OSubjectID"] = PublicVars.CurPaperInfo.SubID;
                        // Each child is parsed as a normal multiple-choice question; its "ERR:"
                        // stops the whole save, and its warnings are collected under the child's
                        // number.
                        string m = sSave(r, cdr);
                        if (m != null && m.StartsWith("ERR:"))
                            return m;
                        // New child rows are added only after they have parsed without error.
                        if (drs.Length == 1)
                            dr.Table.Rows.Add(cdr);
                        if (m != "")
                            msg += "Câu hỏi con " + StringFunctions.AsString(i) + ": " + m + "\n";
                    }
                    if (QN == msg)
                        msg = "";
                    return msg.Trim();
                }
            }
            // Reached only after a validation message: the block is kept as plain content, with no
            // answers and shuffling switched off, and the message is returned as a warning.
            dr["Content"] = saveRange(rng);
            dr["Question"] = dr["Content"];
            dr["NoOfAnswers"] = 4;
            dr["SkipAnswersYN"] = true;
            dr["Answer1SwapYN"] = false;
            dr["Answer2SwapYN"] = false;
            dr["Answer3SwapYN"] = false;
            dr["Answer4SwapYN"] = false;
            dr["Answer5SwapYN"] = false;
            return msg;
        }
        /// <summary>
        /// Re-parses a single range into existing rows: drs[0] is the question, and for a block
        /// with child questions the rest are its children. A null or empty range returns "" and
        /// changes nothing.
        /// </summary>
        public static string Save(Range range, DataRow[] drs)
        {
            string str = range?.Text;
            if (String.IsNullOrEmpty(str))
                return "";
            if (str.Contains("(<1>)"))
                return mSave(range, drs);
            else
                return sSave(range, drs[0]);
        }
        /// <summary>
        /// Returns (number, position) for tags "(&lt;1&gt;)" to "(&lt;count&gt;)", stopping at the
        /// first tag not found or at position 0, sorted by position.
        /// </summary>
        private static List<KeyValuePair<int, int>> getChildren(Range range, int count)
        {
            List<KeyValuePair<int, int>> ret = new List<KeyValuePair<int, int>>();
            for (int i = 1; i <= count; i++)
            {
                string tag = "(<{0}>)".FormatString(i);
                int pos = FindOrReplaceText(range, tag);
                if (pos > 0)
                {
                    ret.Add(new KeyValuePair<int, int>(i, pos));
                }
                else
                    break;
            }
            ret = ret.OrderBy(r => r.Value).ToList();
            return ret;
        }
        /// <summary>
        /// Checks the child and reference tags of a block and returns the first rule broken as a
        /// message, or "" when all hold. Offsets in the loops are taken from the range's text, not
        /// from document positions.
        /// </summary>
        private static string checkChildTags(Range range, List<int> ctags, List<int> rtags, List<int> ftags)
        {
            List<int> e1 = findAllTags(range, ">)");
            List<int> e2 = findAllTags(range, ">}");

            // If any "{<" occurs there must be exactly two "{<" and two ">}", and the span from
            // the first to the second must contain "{<1>}", that is, a from-to pair starting at
            // child 1.
            if (ftags.Count > 0 && (ftags.Count != 2 || ftags.Count != e2.Count ||
                ftags.Count == 2 && !range.Clone(ftags[0], ftags[1]).Text.Contains("{<1>}")))
                return "Ký hiệu từ câu {<1>} và đến câu {<n>} không đúng quy định";
            // Every "(<" must have a matching ">)".
            if (ctags.Count != e1.Count)
                return "Các ký hiệu câu hỏi con (<x>) không đúng";
            string rangeText = range?.Text ?? "";
            // The closing tag of the from-to pair must name the last child; with 3 children the
            // text must contain "{<3>}".
            if (ftags.Count > 0 && !rangeText.Contains("{<" + ctags.Count.ToString() + ">}"))
            {
                return "Ký hiệu đến câu không đúng {<" + ctags.Count.ToString() + ">} (" + ctags.Count.ToString() + " câu hỏi con)";
            }

            // Each "(<1>)" to "(<n>)" must occur exactly once. A tag at offset 0 counts as
            // missing, since the stem must come first.
            for (int i = 0; i < ctags.Count; i++)
            {
                string tag = "(<" + (i + 1).ToString() + ">)";
                int pos = rangeText.IndexOf(tag);
                if (pos <= 0)
                    return "Thiếu ký hiệu câu hỏi con " + tag;
                if (rangeText.IndexOf(tag, pos + 1) > 0)
                    return "Thừa ký hiệu câu hỏi con " + tag;
            }
            // Reference tags "[<1>]" onwards must likewise each occur once; with any present,
            // their count must equal the number of children.
            for (int i = 0; i < rtags.Count; i++)
            {
                string tag = "[<" + (i + 1).ToString() + ">]";
                int pos = rangeText.IndexOf(tag);
                if (pos <= 0)
                    return "Thiếu ký hiệu tham chiếu câu hỏi con " + tag;
                if (rangeText.IndexOf(tag, pos + 1) > 0)
                    return "Thừa ký hiệu tham chiếu câu hỏi con " + tag;
            }
            if (rtags.Count>0 && rtags.Count != ctags.Count)
                return "Số ký hiệu câu hỏi con (<x>) khác số ký kiệu tham chiếu [<x>]";
            return "";
        }
        /// <summary>
        /// Puts a 1-point backtick in front of each field's result whose preceding character is one
        /// of the listed control characters, or which starts the document. Fields preceded by
        /// ordinary text, such as an answer label, are left alone.
        /// </summary>
        private static void InsertTags(Document doc)
        {
            if (doc.Fields.Count == 0)
                return;
            foreach (Field p_f in doc.Fields)
            {
                var f0 = p_f.Result.Characters.First;
                string prev;
                if (f0.Start > 0)
                {
                    // A backtick already in front of a field ends the whole loop, so the remaining
                    // fields are not examined either.
                    if (f0.Text == "`")
                    {//nhap du roi
                        break;
                    }
                    f0.SetRange(f0.Start - 1, f0.Start);
                    prev = f0.Text;
                    if (StringFunctions.IsEmptyString(prev) || ("\0" + " " + //White Space Control Chars
                        "\x0007\x000C\x000D\x000A\x0009\x000B").IndexOf(prev) < 0)
                        continue;       //skip e.g. A., B.
                }
                f0 = p_f.Result.Characters.First;
                f0.InsertBefore("`");
                // The inserted character is shrunk to 1 point; RemoveTags uses that size to tell
                // these backticks from typed ones.
                f0.SetRange(f0.Start, f0.Start + 1);
                (f0.Font).Size = 1f;
            }
        }
        /// <summary>
        /// Undoes InsertTags: deletes a backtick of size 1 point directly before each field result.
        /// Errors on a field are ignored and the next field is tried.
        /// </summary>
        public static void RemoveTags(Document doc)
        {
            if (doc.Fields.Count == 0)
                return;
            foreach (Field p_f in doc.Fields)
            {
                var f0 = p_f.Result.Characters.First;
                if (f0.Start > 1)
                {
                    try
                    {
                        f0.SetRange(f0.Start - 1, f0.Start);
                        if (f0.Text == "`" && (f0.Font).Size == 1f)
                        {
                            f0.Text = "";
                        }
                    }
                    catch { }
                }
            }
        }
    }
}
