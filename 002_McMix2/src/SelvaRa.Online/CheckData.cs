/*
 * Pre-checks run before online marking of an exam. Each one looks up the exam's ExamNbr in the
 * main database, opens that exam's own SQLite data file through GetConnect, and queries it. It
 * shows a message box and returns false when the exam data cannot be opened or the needed rows are
 * missing, and returns true otherwise.
 */
using System;
using System.Management;
using System.Data.SQLite;
using ElteLor.Utilities.FontConvert;
using SelvaRa.Common;

namespace SelvaRa.Online
{
    class CheckData
    {
        /// <summary>
        /// Fetches the per-exam connection and tests that it can be opened. The finally block
        /// closes it again, so the connection returned is closed, and null comes back only when
        /// opening threw.
        /// </summary>
        private static SQLiteConnection GetConnect(string exam)
        {
            SQLiteConnection conn = DbConnect.GetConnection(PublicVars.DataDir, exam, "mcpart.dll");
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                    conn.Open();
                return conn;
            }
            catch { }
            finally
            {
                conn.Close();
            }
            return null;
        }

        // Online Mark
        public static bool SwapPaper(object examId)
        {
            // examId must read as a Guid string or the Guid constructor throws, and an examId with
            // no Exam row makes Rows[0] throw.
            var exam = DbConnect.Select("Select ExamNbr From Exam Where ExamID=@0", DbConnect.CnMain, new Guid(StringFunctions.AsString(examId)));
            SQLiteConnection conn = GetConnect(StringFunctions.AsString(exam.Rows[0][0]));
            if (conn == null)
            {
                ElteLor.Windows.Forms.MsgBox.Show("Ko tìm thấy dữ liệu kỳ thi " + StringFunctions.AsString(exam.Rows[0][0]) + "!");
                return false;
            }
            // Passes when at least one SwapPaper row joined to its Subject has a non-empty
            // LockedBy.
            var sw = DbConnect.Select("Select 1 From SwapPaper a, Subject b Where a.SubjectID=b.SubjectID And (LockedBy is not null And LockedBy<>'')", conn);
            if (sw.Rows.Count == 0)
            {
                ElteLor.Windows.Forms.MsgBox.Show("Chưa tạo đề hoán vị hoặc chưa in đề cho thi online!");
                return false;
            }
            return true;
        }

        // Online Mark
        public static bool Subject(object examId, object subId, object subNbr)
        {
            var exam = DbConnect.Select("Select ExamNbr From Exam Where ExamID=@0", DbConnect.CnMain, new Guid(StringFunctions.AsString(examId)));
            SQLiteConnection conn = GetConnect(StringFunctions.AsString(exam.Rows[0][0]));
            if (conn == null)
            {
                ElteLor.Windows.Forms.MsgBox.Show("Ko tìm thấy dữ liệu kỳ thi " + StringFunctions.AsString(exam.Rows[0][0]) + "!");
                return false;
            }
            // Looks for answer rows of this subject whose diem, with null read as 0, is above 0.
            // Finding none means no score scale was entered.
            var dt = DbConnect.Select("Select 1 From dapan a, Subject b Where a.mamon=b.SubjectNbr And case when diem is null then 0 else diem end > 0 And SubjectID=@0", conn, new Guid(StringFunctions.AsString(subId)));
            if (dt.Rows.Count == 0)
            {
                ElteLor.Windows.Forms.MsgBox.Show("Chưa nhập thang điểm cho môn thi " + subNbr);
                return false;
            }
            return true;
        }

    }
}
