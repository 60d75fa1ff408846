/*
 * Converts between answer numbers 1 to 5 and the letters A to E. The ChangeTo methods only forward
 * to ToAbc and ToInt, and the object overload first turns an empty value into 0.
 */
using System;
using SelvaRa.Common;

namespace SelvaRa.Question
{
	class AnswerHelper
	{
		private const string AString = "ABCDE";


		internal static string ToAbc(int answer)
		{
			// Only 1 to 5 map to a letter: 3 gives AString[2], "C". Zero, negatives and 6 or more
			// give "X".
			if (answer > 0 && answer <= AString.Length) {
				return StringFunctions.AsString(AString[answer - 1]);
			} else {
				return "X";
			}
		}


		internal static int ToInt(string answer)
		{
			string upper = StringFunctions.UpperCase(answer);
			if (upper == "") {
				return 0;
			}
			// IndexOf is zero-based, so "C" gives 2+1 = 3, and a letter not found gives -1+1 = 0,
			// the same result as empty input.
			return AString.IndexOf(upper) + 1;
		}


		internal static string ChangeToABC(int answer)
		{
			return ToAbc(answer);
		}


		internal static int ChangeToInt(string answer)
		{
			return ToInt(answer);
		}


		internal static string ChangeToABC(object answerNum)
		{
			if (StringFunctions.AsString(answerNum) == "") {
				answerNum = 0;
			}

			int answer = Convert.ToInt16(answerNum);
			return ChangeToABC(answer);
		}
	}
}
