/*
 * Reads multiple-choice questions out of a Word document through Word interop. It finds the
 * lettered option labels, checks them with message-box prompts, detects which option is marked as
 * correct, and copies the question stem or option text to the clipboard. Multi-part questions use
 * numbered tags "(<n>)", "[<n>]" and "{<n>}", whose positions are gathered into hashtables keyed
 * by the number text. Every search goes through FindRange, which moves the Word selection and then
 * restores the range it was given. GetAnswersPos fills the shared static AnswersPos array, and
 * CountAnswers, SValidate, GetTheAnswer, GetAnswerNo and SGetQuestion only read it, so
 * GetAnswersPos must run on the same range first.
 */
using System;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using SelvaRa.Common;
using Word = Microsoft.Office.Interop.Word;

namespace DocHelper {
	class QUtils {
		/// <summary>
		/// Added to the measured option width returned by GetAnswerNo, together with a further 10.
		/// </summary>
		public const int ABCDELen = 14;
		/// <summary>
		/// Upper bound for a tag number accepted by GetTagPos; tag numbers outside 1..25 are
		/// ignored.
		/// </summary>
		public const int MaxChildren = 25;

		public const string BreakTag = "[<br>]";
		public static int miDefaultNoOfAnswers = 4;
		public static int miSubjNoOfAnswersMin = 4;
		public static int miSubjNoOfAnswersMax = 4;
		/// <summary>
		/// Option labels in search order; GetAnswersPos only searches the first five, because
		/// AnswersPos has five slots.
		/// </summary>
		private static string[] Answers = { "A.", "B.", "C.", "D.", "E.", "F." };
		/// <summary>
		/// Shared result of GetAnswersPos: the document position of each label "A." to "E.", or -1
		/// when not found.
		/// </summary>
		private static int[] AnswersPos = new int[5];
		
		/// <summary>
		/// Maps 1..6 to "A".."F"; any other value, 0 included, gives "X".
		/// </summary>
		private static string ToAbc(int answer) {
			switch (answer) {
				case 1: return "A";
				case 2: return "B";
				case 3: return "C";
				case 4: return "D";
				case 5: return "E";
				case 6: return "F";
				default: return "X";
			}
		}

		public static string ChangeToABC(int answer) {
			return ToAbc(answer);
		}

		/// <summary>
		/// Inverse of ToAbc for upper-case single letters; anything else gives 0.
		/// </summary>
		private static int ToInt(string answer) {
			string a = answer;

			if (a == "A") {
				return 1;
			} else if (a == "B") {
				return 2;
			} else if (a == "C") {
				return 3;
			} else if (a == "D") {
				return 4;
			} else if (a == "E") {
				return 5;
			} else if (a == "F") {
				return 6;
			}

			return 0;
		}

		public static string ChangeToABC(object answerNum) {
			// An empty string is turned into 0 so Convert does not throw, which then yields "X".
			if (answerNum.ToString() == "") answerNum = 0;
			int answer = System.Convert.ToInt16(answerNum);
			return ChangeToABC(answer);
		}

		public static void CorrectRange(Microsoft.Office.Interop.Word.Document doc) {
			// Wildcard replace-all that deletes every match of the ^m find code across the whole
			// document.
			object regexString = "^m";
			object replaceString = "";
			object replace = WdFindWrap.wdFindContinue;
			object replaceAll = WdReplace.wdReplaceAll;
			object matchCase = false;
			object useWild = true;

			Microsoft.Office.Interop.Word.Range content = doc.Content;
			// Word version 11 and later use Execute; older versions fall back to ExecuteOld with
			// the same pattern and replacement.
			if (System.Convert.ToSingle(doc.Application.Version) >= 11) content.Find.Execute(ref regexString, ref matchCase, ref matchCase, ref matchCase, ref matchCase, ref matchCase, ref useWild, ref replace, ref matchCase, ref replaceString, ref replaceAll, ref matchCase, ref matchCase, ref matchCase, ref matchCase);
			else {
				content.Find.ExecuteOld(ref regexString, ref useWild, ref useWild, ref matchCase, ref matchCase, ref matchCase, ref useWild, ref replace, ref matchCase, ref replaceString, ref replaceAll);
			}

			// Runs after the replacement so the backtick markers are placed against the final
			// text.
			InsertTags(doc);
		}

		private static int FindTag(Microsoft.Office.Interop.Word.Range range, object text, int start) {
			 return FindRange(range, text, start, true);
		}

		private static int FindAnswer(Microsoft.Office.Interop.Word.Range range, object text, int start) {
			 return FindRange(range, text, start, false);
		}

		/// <summary>
		/// The local names don't match their use: in the Execute argument order they give a
		/// forward, non-wrapping, case-insensitive plain-text search with no replacement. The Word
		/// selection is left on the last match, and the caller's range is restored before
		/// returning.
		/// </summary>
		private static int FindRange(Microsoft.Office.Interop.Word.Range oRange, object text, int start, bool free) {
			object useRegex = "";
			object matchWholeWord = WdFindWrap.wdFindStop;
			object matchCase = WdReplace.wdReplaceNone;
			object withText = false;
			object forward = true;
			int rStart = oRange.Start;
			int rEnd = oRange.End;
			int result;

			for (; ; ) {
				// Each attempt collapses the range to the start point and searches from there
				// through the Selection.
				oRange.SetRange(start, start);
				oRange.Select();
				if (System.Convert.ToSingle(oRange.Application.Version) >= 11)
					oRange.Application.Selection.Find.Execute(ref text, ref withText, ref withText, ref withText, ref withText, ref withText, ref forward, ref matchWholeWord, ref withText, ref useRegex, ref matchCase, ref withText, ref withText, ref withText, ref withText);
				else
					oRange.Application.Selection.Find.ExecuteOld(ref text, ref forward, ref forward, ref withText, ref withText, ref withText, ref forward, ref matchWholeWord, ref withText, ref useRegex, ref matchCase);

				result = -1;
				if (oRange.Application.Selection.Find.Found) {
					// For option labels (free false), a match is only kept if the character before
					// it is blank. Example: in "xB. y B.", the first "B." follows 'x', so the
					// search restarts one character past that match start and accepts the second.
					if (!free && oRange.Application.Selection.Start > 0) {
						oRange.SetRange(oRange.Application.Selection.Start - 1, oRange.Application.Selection.Start);

						try {
							if (oRange.Text.Trim() != "" && Conversions.ToString(oRange.Text[0]) != "\r\n") {
								// oRange covers only the preceding character here, so End is the
								// match start and the next attempt begins one past it.
								start = oRange.End + 1;
								oRange.SetRange(rStart, rEnd);

								continue;
							}
						} catch (Exception e) {
						}
					}

					// A match counts only if it lies within the original range; otherwise the
					// result stays -1.
					if (oRange.Application.Selection.Start >= rStart & oRange.Application.Selection.End < rEnd) result = oRange.Application.Selection.Start;
				}

				break;
			}

			oRange.SetRange(rStart, rEnd);
			return result;
		}

		public static void GetAnswersPosWithValidate(Range range) {
			GetAnswersPos(range);

			// Finds the first place where positions go backwards and blanks every later slot.
			// Example: [10,30,20,40,-1] becomes [10,30,-1,-1,-1].
			for (int i = 0; i <= AnswersPos.Length - 2; i++) {
				if (AnswersPos[i] > AnswersPos[i + 1]) {
					for (int j = i + 1; j <= AnswersPos.Length - 1; j++) AnswersPos[j] = -1;
					break;
				}
			}
		}

		/// <summary>
		/// For each label, this collects matches until it finds one beyond the furthest match seen
		/// so far (maxPos, shared across labels). It then keeps, for label i, the last candidate
		/// lying after label i-1. Example: A at 5, B at 20, C at 40, D at 60 and no E gives
		/// [5,20,40,60,-1].
		/// </summary>
		public static void GetAnswersPos(Microsoft.Office.Interop.Word.Range oRange) {
			int i;
			ArrayList list;
			int[][] aPos = new int[Answers.Length - 1 + 1][];
			bool found;
			int maxPos = -1;
			int noAns = -1;
			int j;

			for (i = 0; i <= AnswersPos.Length - 1; i++) {
				list = new ArrayList();
				int pos = oRange.Start - 1;
				found = false;

				do {
					pos = FindAnswer(oRange, Answers[i], pos + 1);
					if (pos >= 0) list.Insert(list.Count, pos);

					if (pos > maxPos) {
						found = true;
						maxPos = pos;
					}
				} while (pos >= 0 & !found);

				aPos[i] = new int[list.Count - 1 + 1];
				list.CopyTo(aPos[i], 0);

				// Every slot starts at -1, so labels that are not resolved below stay not-found.
				AnswersPos[i] = -1;
			}

			for (i = 0; i <= Answers.Length - 1; i++) {
				if ((aPos[i] != null) && (aPos[i].Length > 0)) {
					if (i == 0) {
						AnswersPos[i] = aPos[i][0];
					} else {
						for (j = 0; j <= aPos[i].Length - 1; j++) {
							// Overwritten on each later hit, so the last occurrence after the
							// previous label wins.
							if ((AnswersPos[i - 1] < aPos[i][j])) AnswersPos[i] = aPos[i][j];
						}
					}
				} else {
					// aPos[5] is never filled by the first loop, so the sixth label always lands
					// here.
					noAns = i;
				}

				// Once a label is missing, the loop returns at the next index, leaving all later
				// labels at -1.
				if ((noAns > -1) & (i > noAns)) return;
			}

			return;
		}

		/// <summary>
		/// Counts the non-negative slots; a -2 slot shows a message naming that letter and returns
		/// -1.
		/// </summary>
		private static int CountAnswers(Microsoft.Office.Interop.Word.Range range) {
			int count = 0;

			for (int i = 0; i <= AnswersPos.Length - 1; i++) {
				int pos = AnswersPos[i];

				if (pos >= 0)
					count++;
				else if (pos == -2) {
					MsgBox.Show("Trùng lựa chọn " + ChangeToABC(i + 1), PublicVars.msgTitle);
					return -1;
				}
			}

			return count;
		}

		/// <summary>
		/// Validates one question's options read from AnswersPos. isSkipAns, once true, skips the
		/// check; it is set when the user agrees to continue with no options. msg is prefixed to
		/// the messages so sub-questions can be identified.
		/// </summary>
		private static bool SValidate(Microsoft.Office.Interop.Word.Range qRange, string msg, ref bool isSkipAns) {
			int start = qRange.Start;
			int end = qRange.End;
			Word.Range range = qRange;

			if (isSkipAns) return true;
			range.Select();
			int count = CountAnswers(qRange);
			if (count == -1) return false;

			if (count <= 0) if (MsgBox.Show("Không nhận dạng được các chọn lựa.\n Tiếp tục câu không lựa chọn?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.Yes) {
					isSkipAns = true;
					return true;
				} else {
					return false;
				}

			// Fewer than four options requires the user's confirmation.
			if (count < 4) {
				if (MsgBox.Show("Câu hỏi có " + count + " câu trả lời, tiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes) return false;
			}

			for (int i = 0; i <= count - 1; i++) {
				// A missing A or B is an error. A gap at C or later can be accepted, which
				// truncates count and blanks the rest.
				if ((AnswersPos[i] == -1))
					if (i < 2) {
						MsgBox.Show(msg + "Không thấy lựa chọn " + Answers[i][0] + ".", PublicVars.msgTitle);
						return false;
					} else if (MsgBox.Show("Câu hỏi có " + i + " câu trả lời, tiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.Yes) {
						for (int j = i; j <= count - 1; j++) AnswersPos[j] = -1;
						count = i;
						break;
					} else {
						return false;
					}
			}

			// The remaining labels must appear in increasing document order.
			for (int i = 0; i <= count-2; i++) {
				if (AnswersPos[i] > AnswersPos[i + 1]) {
					MsgBox.Show(msg + "Lựa chọn thứ " + (1 + i) + " không đúng thứ tự.", PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Warning);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Checks only the label's first character. Single or double underline on any option takes
		/// priority over a blue or red font. Returns the 1-based option number, or 0 when nothing
		/// is marked.
		/// </summary>
		public static int GetTheAnswer(Microsoft.Office.Interop.Word.Range qRange) {
			int count = CountAnswers(qRange);
			Microsoft.Office.Interop.Word.Range tempRange;

			for (int i = 0; i <= count - 1; i++) {
				tempRange = qRange.Characters.First;
				tempRange.SetRange(AnswersPos[i], AnswersPos[i] + 1);

				if (tempRange.Font.Underline == WdUnderline.wdUnderlineSingle ||
					tempRange.Font.Underline == WdUnderline.wdUnderlineDouble)
					return i + 1;
			}
			for (int i = 0; i <= count - 1; i++) {
				tempRange = qRange.Characters.First;
				tempRange.SetRange(AnswersPos[i], AnswersPos[i] + 1);

				if (tempRange.Font.Color == WdColor.wdColorBlue ||
					tempRange.Font.Color == WdColor.wdColorRed)
					return i + 1;
			}

			return 0;
		}

		/// <summary>
		/// Narrows the caller's range to option no (0-based): up to the next label, or to the range
		/// end for the last option. The text is copied to the clipboard, or the clipboard is
		/// cleared when the text is empty, and the option's horizontal extent in points is
		/// returned.
		/// </summary>
		public static int GetAnswerNo(Microsoft.Office.Interop.Word.Range oRange, int no) {
			if (no < CountAnswers(oRange) - 1) 
				oRange.SetRange(AnswersPos[no], AnswersPos[no + 1]);
			else {
				oRange.Start = AnswersPos[no];
			}

			Microsoft.Office.Interop.Word.Range firstWord = oRange.Words.First;
			Microsoft.Office.Interop.Word.Range temRange = oRange;
			// temRange refers to the same Range object, so this moves oRange's start past the
			// two-character label.
			temRange.Start += 2;

			WordCommon.LTrimRange(oRange);
			WordCommon.RTrimRange(oRange);

			int count = 0;
			int cols = 0;
			int equalWidth = 0;
			if (!string.IsNullOrEmpty(oRange.Text)) 
			{
				oRange.Select();

				try{oRange.Copy();}
				catch (Exception e){}
			}
			else
			{
				System.Windows.Forms.Clipboard.Clear();
			}

			try{count = oRange.Characters.Count;}
			catch (Exception e){}
			
			object col = 0;
			// Horizontal page position of the start; if the call fails, it stays 0.
			try{col = oRange.GetType().InvokeMember("get_Information", System.Reflection.BindingFlags.InvokeMethod, null, oRange, new object[]{Microsoft.Office.Interop.Word.WdInformation.wdHorizontalPositionRelativeToPage});}
			catch (Exception e){}
			cols = (int)Math.Round(Math.Floor(Conversion.Val(col)));

			object collapseEnd = WdCollapseDirection.wdCollapseEnd;
			try{oRange.Collapse(ref collapseEnd);}
			catch (Exception e){}

			// If reading the end position fails, 10000 is used, which makes the width huge.
			col = 10000;
			try{col = oRange.GetType().InvokeMember("get_Information", System.Reflection.BindingFlags.InvokeMethod, null, oRange, new object[]{Microsoft.Office.Interop.Word.WdInformation.wdHorizontalPositionRelativeToPage});}
			catch (Exception e){}
			equalWidth = (int)Math.Round(Math.Round(Conversion.Val(col)));

			int result = Math.Abs((equalWidth - cols));

			// Example: start 72, end 180, 30 characters gives 108 + 24 = 132; 60 characters
			// spanning 200 points exceeds 2 points per character, so the result becomes 10000 +
			// 24.
			if (count > 50 && (double)result / count > 2)
				result = 10000;

			return result + ABCDELen + 10;
		}

		/// <summary>
		/// Cuts the range back to the first label and copies the trimmed stem to the clipboard.
		/// Returns false, with the clipboard cleared, when nothing precedes the first label.
		/// </summary>
		private static bool SGetQuestion(Microsoft.Office.Interop.Word.Range range) {
			if (CountAnswers(range) > 0) {
				range.End = AnswersPos[0];
				if (string.IsNullOrEmpty(range.Text)) {
					Clipboard.Clear();
					return false;
				}
			}

			WordCommon.LTrimRange(range);
			WordCommon.RTrimRange(range);
			range.Select();
			range.Copy();

			return true;
		}

		/// <summary>
		/// Pairs each startTag with the next endTag and keys the enclosed text by position of
		/// startTag. Only numbers 1..MaxChildren are kept; unparsable text becomes 0 and is
		/// dropped. A repeated valid number is marked -2. Example: "(&lt;1&gt;)…(&lt;2&gt;)" gives
		/// {"1": p1, "2": p2}.
		/// </summary>
		private static Hashtable GetTagPos(Microsoft.Office.Interop.Word.Range range, object startTag, object endTag) {
			Hashtable pos = new Hashtable();

			int startPos = FindTag(range, startTag, range.Start);
			int endPos = FindTag(range, endTag, startPos + 1);

			while ((startPos >= 0) & (endPos >= 0)) {
				Microsoft.Office.Interop.Word.Range wRange = range.Document.Content;
				wRange.SetRange(startPos + startTag.ToString().Length, endPos);
				string key;
				key = wRange.Text;
				if (pos.ContainsKey(key))
					pos[key] = -2;
				else {
					int intKey = 0;
					try {
						intKey = System.Convert.ToInt16(key);
					} catch (Exception e) {
					}
					if (intKey > 0 && intKey <= MaxChildren)
						pos.Add(key, startPos);
				}

				// Both tags are searched again from just past the last end tag.
				startPos = FindTag(range, startTag, endPos + 1);
				endPos = FindTag(range, endTag, endPos + 1);
			}

			return pos;
		}

		/// <summary>
		/// Limits the search to the text from the first "(&lt;1&gt;)" to the end of the range, or
		/// to the whole range when there is none.
		/// </summary>
		private static Hashtable GetChildTagPos(Microsoft.Office.Interop.Word.Range range) {
			Microsoft.Office.Interop.Word.Range wRange = range.Words.Last;

			object endTag = "(<1>)";
			int endTagPos = FindTag(range, endTag, range.Start);
			if (endTagPos >= 0) {
				wRange.Start = endTagPos;
			} else {
				wRange = range;
			}

			return GetTagPos(wRange, "(<", ">)");
		}

		/// <summary>
		/// Limits the search to the stem before "(&lt;1&gt;)", where "[&lt;n&gt;]" references are
		/// expected.
		/// </summary>
		private static Hashtable GetRefTagPos(Microsoft.Office.Interop.Word.Range range) {
			Microsoft.Office.Interop.Word.Range wRange = range.Words.First;
			object endTag = "(<1>)";
			int endTagPos = FindTag(range, endTag, range.Start);
			
			if (endTagPos >= 0) {
				wRange.End = endTagPos;
				Hashtable fromToPos = GetFromToTagPos(range);
			} else {
				wRange = range;
			}

			return GetTagPos(wRange, "[<", ">]");
		}

		private static Hashtable GetFromToTagPos(Microsoft.Office.Interop.Word.Range range) {
			Microsoft.Office.Interop.Word.Range wRange = range.Words.First;
			object endTag = "(<1>)";
			int endTagPos = FindTag(range, endTag, range.Start);

			if (endTagPos >= 0)
				wRange.End = endTagPos;
			else {
				wRange = range;
			}

			// The "{<n>}" tags are searched over the whole range passed in.
			return GetTagPos(range, "{<", ">}");
		}

		/// <summary>
		/// The search is case-insensitive. It advances the caller's range start to each hit and
		/// returns every hit's position in order.
		/// </summary>
		private static int[] GetBreakPos(Microsoft.Office.Interop.Word.Range range) {
			ArrayList pos = new ArrayList();
			string tag = BreakTag.ToUpper();
			int p = FindTag(range, tag, range.Start);

			while (p >= 0) {
				pos.Add(p);
				range.Start = p;
				p = FindTag(range, tag, p + 1);
			}

			return (int[])pos.ToArray(typeof(int));
		}

		/// <summary>
		/// Validates a multi-part question: the stem runs up to "(&lt;1&gt;)", and each
		/// "(&lt;n&gt;)" section is checked as a separate question. slSkipAnswers gets one
		/// character per section, '1' when it was accepted without options. Example: three sections
		/// with the second accepted that way gives "010".
		/// </summary>
		private static bool MValidate(Microsoft.Office.Interop.Word.Range range, ref string slSkipAnswers) {
			int noOfAnswers = miDefaultNoOfAnswers;
			slSkipAnswers = "";

			Hashtable childPos = GetChildTagPos(range);
			Hashtable refPos = GetRefTagPos(range);
			Hashtable fromToPos = GetFromToTagPos(range);

			int start = range.Start;
			int end = range.End;

			// "{<n>}" tags must be absent or exactly two.
			if (fromToPos.Count != 2 & fromToPos.Count != 0) {
				MsgBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} sai qui định!", PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Warning);
				return false;
			} else {
				range.End = Conversions.ToInteger(childPos["1"]);

				if (range.Text == null || range.Text.Trim() == "") {
					MsgBox.Show("Không tìm thấy câu dẫn!", PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Warning);
					return false;
				}

				int rangeCount = 0;
				if (fromToPos.Count > 0) {
					rangeCount = MCheckFromTo(fromToPos);
					if (rangeCount == -1) return false;
					// The from/to span must cover at least two sub-questions.
					if (rangeCount == 0 | rangeCount == 1) {
						MsgBox.Show("Tham chiếu số câu hỏi con phải lớn hơn 1.", PublicVars.msgTitle, MsgBoxButton.OK, MsgBoxIcon.Warning);
						return false;
					}
				}

				int count = childPos.Count;
				if (refPos.Count != 0) {
					if (!MCheckChildren(refPos, "Tham chiếu")) return false;
					if (!MCheckChildren(childPos, "Câu hỏi con")) return false;

					if (refPos.Count != count) {
						if (MsgBox.Show("Số lượng câu hỏi con (" + count + ") không phù hợp với số lượng tham chiếu trong câu dẫn (" + refPos.Count + ").\nTiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.No) return false;
					}
				} else if (!MCheckChildren(childPos, "Câu hỏi con")) return false;

				if (rangeCount != 0) {
					if (rangeCount != count) {
						if (MsgBox.Show("Số lượng câu hỏi con (" + count + ") không phù hợp với ngữ cảnh câu dẫn (" + rangeCount + ").\nTiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.No) return false;
					}
				}

				range.End = end;

				// Each section runs from its tag to one character before the next tag; the last
				// one runs to the original end.
				for (int i = 1; i <= count; i++) {
					range.Start = (int)childPos[i.ToString()];
					if (i == count)
						range.End = end;
					else {
						range.End = (int)childPos[(i + 1).ToString()] - 1;
					}

					range.Select();
					GetAnswersPos(range);
					bool isSkipAns = false;
					if (!SValidate(range, "Câu hỏi con " + i + "\n", ref isSkipAns)) return false;

					if (isSkipAns) slSkipAnswers += "1";
					else {
						slSkipAnswers += "0";
					}
				}

				return true;
			}
		}

		/// <summary>
		/// The two keys come in Hashtable order, so the test accepts either order. It passes only
		/// when the smaller number also comes first in the text, and then returns the inclusive
		/// span. Example: {&lt;1&gt;} at 100 and {&lt;3&gt;} at 300 gives 3.
		/// </summary>
		private static int MCheckFromTo(Hashtable ftags) {
			if (!ftags.ContainsKey("1")) {
				MsgBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} không đúng (phải là {<1>} và {<n>})!", PublicVars.msgTitle, MsgBoxIcon.Exclamation);
				return -1;
			} else {
				string[] keys = new string[ftags.Count - 1 + 1];
				ftags.Keys.CopyTo(keys, 0);

				if (!((System.Convert.ToInt16(keys[0]) <= System.Convert.ToInt16(keys[1])) || ((int)ftags[keys[0]] <= (int)ftags[keys[1]])) ||
					((System.Convert.ToInt16(keys[0]) < System.Convert.ToInt16(keys[1])) && ((int)ftags[keys[0]] < (int)ftags[keys[1]]))) {
					return Math.Abs((short)(System.Convert.ToInt16(keys[0]) - System.Convert.ToInt16(keys[1]))) + 1;
				} else {
					MsgBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} không đúng, (phải là {<1>} và {<n>})!", PublicVars.msgTitle, MsgBoxIcon.Exclamation);
					return -1;
				}
			}
		}

		/// <summary>
		/// Requires keys 1..Count with none duplicated and positions non-decreasing. Example: keys
		/// 1, 2 and 4 fail at 3.
		/// </summary>
		private static bool MCheckChildren(Hashtable rtags, string msg) {
			if (!rtags.ContainsKey("1")) {
				MsgBox.Show("Không tìm thấy " + msg + " 1!", PublicVars.msgTitle, MsgBoxIcon.Exclamation);
				return false;
			} else {
				int cur = (int)rtags["1"];
				if (cur == -2) {
					MsgBox.Show(msg + " 1 bị trùng!", PublicVars.msgTitle, MsgBoxIcon.Exclamation);
					return false;
				}
				for (int i = 2; i <= rtags.Count; i++) {
					if (!rtags.ContainsKey(i.ToString())) {
						MsgBox.Show("Không tìm thấy " + msg + " " + i + "!", PublicVars.msgTitle, MsgBoxIcon.Exclamation);
						return false;
					} else if ((int)rtags[i.ToString()] == -2) {
						MsgBox.Show(msg + " " + i + " bị trùng!", PublicVars.msgTitle, MsgBoxIcon.Exclamation);
						return false;
					} else if ((int)rtags[i.ToString()] < cur) {
						MsgBox.Show(msg + " " + i + " sai thứ tự!", PublicVars.msgTitle, MsgBoxIcon.Exclamation);
						return false;
					} else {
						cur = (int)rtags[i.ToString()];
					}
				}

				return true;
			}
		}

		/// <summary>
		/// Puts a 1-point backtick before each field result that starts the document or follows '.'
		/// or a space. An empty preceding text, or a failed read, also leads to insertion.
		/// </summary>
		private static void InsertTags(Microsoft.Office.Interop.Word.Document doc) {
			if (doc.Fields.Count == 0) return;
			Microsoft.Office.Interop.Word.Range range;

			foreach (Microsoft.Office.Interop.Word.Field f in doc.Fields) {
				range = f.Result.Characters.First;
				if (range.Start > 0) {
					try {
						range.SetRange(range.Start - 1, range.Start);
						if (". ".IndexOf(range.Text) < 0) {
							continue;
						}

					} catch (Exception e) {
					}
				}

				range = f.Result.Characters.First; 
				range.InsertBefore("`");
				range.SetRange(range.Start, range.Start + 1);
				range.Font.Size = 1;
			}
		}

		/// <summary>
		/// Reverses InsertTags by deleting a 1-point backtick just before each field result,
		/// checked only when that result starts after position 1.
		/// </summary>
		public static void RemoveTags(Microsoft.Office.Interop.Word.Document doc) {
			if (doc.Fields.Count == 0) return;
			Microsoft.Office.Interop.Word.Range range;
			foreach (Microsoft.Office.Interop.Word.Field f in doc.Fields) {
				range = f.Result.Characters.First;
				if (range.Start > 1) {
					try {
						range.SetRange(range.Start - 1, range.Start);
						if (range.Text == "`" && range.Font.Size == 1) range.Text = "";
					} catch (Exception e) {
					}
				}
			}
		}
	}
}
