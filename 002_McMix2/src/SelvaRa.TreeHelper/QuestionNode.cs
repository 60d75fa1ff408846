/*
 * Node data for one question: its kind, answer and child counts, order, original answer, and the
 * five original choices placed at A..E of a permuted copy with a swap flag for each. Guid ids link
 * it to subject, bank, class, mental and parent records. Diff is a read-only alias of DiffID.
 * SwapAnswer derives the letter where the original answer landed.
 */
using System;
using System.Drawing;

namespace SelvaRa.TreeHelper
{
    public class QuestionNode : BaseNode
    {
        public QuestionNode(string id) { Id = id; }
        public QuestionType QuestionType { get; set; }
        public int NoOfAnswers { get; set; }
        public int NoOfChildren { get; set; }
        public int IntOrder { get; set; }
        public string OrderNo { get; set; }
        /// <summary>Đáp án gốc (A..E)</summary>
        public string TheAnswer { get; set; }
        /// <summary>A1..A5: lựa chọn gốc đặt tại vị trí A..E của đề hoán vị</summary>
        public string A1 { get; set; }
        public string A2 { get; set; }
        public string A3 { get; set; }
        public string A4 { get; set; }
        public string A5 { get; set; }
        public bool A1Swap { get; set; }
        public bool A2Swap { get; set; }
        public bool A3Swap { get; set; }
        public bool A4Swap { get; set; }
        public bool A5Swap { get; set; }
        public bool SkipAnswers { get; set; }
        public bool ChildSwapYN { get; set; }
        public string QClass { get; set; }
        public string DiffID { get; set; }
        public string Diff { get { return DiffID; } }
        public string QVersion { get; set; }
        public string Used { get; set; }
        public Guid SubjectID { get; set; }
        public Guid BankID { get; set; }
        public Guid ClassID { get; set; }
        public Guid MentalID { get; set; }
        public Guid ParentID { get; set; }
        public Color TextColor { get; set; }

        /// <summary>Đáp án trên đề hoán vị: vị trí (A..E) đang chứa đáp án gốc, "" nếu không có</summary>
        public string SwapAnswer
        {
            get
            {
                // With TheAnswer "B" and A1..A5 = C, A, B, E, D, k is 2 and the result is "C". A
                // null or empty TheAnswer, or one found in no slot, gives "".
                int k = Array.IndexOf(new[] { A1, A2, A3, A4, A5 }, TheAnswer);
                return k < 0 || string.IsNullOrEmpty(TheAnswer) || !"ABCDE".Contains(TheAnswer) ? "" : "ABCDE"[k].ToString();
            }
        }
    }
}
