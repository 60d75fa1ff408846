/*
 * Draws random codes from 1 to 999 until one is not yet used as PaperNbr in SwapPaper for the
 * current paper. The comparison uses three digits, so 7 is checked as "007".
 */
using System;
using SelvaRa.Common;

namespace SelvaRa.Exam
{
    /// <summary>Mã đề ngẫu nhiên (1..999) chưa dùng trong môn hiện tại</summary>
    internal static class RandCode
    {
        static Random rand = new Random();

        public static int getmade()
        {
            int made = 0;
            // Starting made at 0 forces a first draw. After at most 10000 draws, the last drawn
            // code is returned either way.
            for (int i = 0; i < 10000 && (made == 0 || DbConnect.Select("Select 1 From SwapPaper Where SubjectID=@0 And PaperNbr=@1",
                PublicVars.CurPaperInfo.ID, made.ToString("000")).Rows.Count > 0); i++)
                made = rand.Next(1, 1000);
            return made;
        }
    }
}
