/*
 * Holds application-wide state in static fields: folders, display settings, registration data, and
 * the exam and paper currently selected. Setting CurExam looks up the Exam row in the main
 * database and fills CurExamID, CurExamDescr and NgayThi. Setting CurPaper reads the Subject row
 * from the current exam database and rebuilds CurPaperInfo, CurSubjectGroup and ListSubSubject
 * together. BankCount, ClassList and DefaultClass query the main database on every read, keyed by
 * CurPaperInfo.SubID, so they follow whichever paper was assigned last. CustomerInfo is read
 * during static initialization, the first time PublicVars is touched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SelvaRa.Common
{
    public static class PublicVars
    {
        public static string msgTitle = "McMIX", ExeDir = Application.StartupPath, CurDir = Application.StartupPath;
        public static string DataDir = Path.Combine(Application.StartupPath, "Data");
        public static string Reg, RegCoName1, RegCoName2, Kyten, RegInfoLine1, RegInfoLine2, CodeTable, StringFile;
        public static string QuestNoColor, QuestABColor, NextIDType, QuestNoTextSetting = "Câu ";
        public static CustInfo CustomerInfo = CustInfo.Read();
        public static float AnswerLeftIndent = 0.5f, SpaceBeforeSQuestion = 6f;
        public static int MaxQuestion = 10000, MaxDemoQuestion = 20;
        public static string EPrintPaperContent = "vEPrintPaperContent", ESwapPaperQuestionAll = "vSwapPaperQuestionAll swpq";
        public static readonly Guid DefaultTemplate = new Guid("00000000-0000-0000-0000-000000000001"),
            DefaultHeader = new Guid("00000000-0000-0000-0000-000000000002"),
            DefaultFooter = new Guid("00000000-0000-0000-0000-000000000003");
        public static string ProductVersion { get { return typeof(PublicVars).Assembly.GetName().Version.ToString(); } }
        /// <summary>
        /// True for every version except McTestLite.
        /// </summary>
        public static bool IsMcMix { get { return CommForVersion.FullVersion != AppVersion.McTestLite; } }

        /// <summary>Tiêu đề cửa sổ và hộp thông báo; McMix là bản Pro chưa đăng ký (bản chạy thử)</summary>
        public static KeyValuePair<string, string> ProductInfo(AppVersion v)
        {
            // McTestLite maps to "McTEST Lite", McMixPro to "McMIX Pro", and any other value to
            // "McMIX". Only McMix gets the trial suffix. The pair's Key is the full title and its
            // Value the short name.
            string name = v == AppVersion.McTestLite ? "McTEST Lite" : v == AppVersion.McMixPro ? "McMIX Pro" : "McMIX";
            return new KeyValuePair<string, string>(name + " - Phần mềm trộn đề thi trắc nghiệm" + (v == AppVersion.McMix ? "*****Bản Chạy Thử*****" : ""), name);
        }

        static string curExam = "";
        public static Guid CurExamID;
        public static string CurExamDescr = "", NgayThi = "";
        /// <summary>
        /// With CurExam empty, Path.Combine returns DataDir itself.
        /// </summary>
        public static string ExamDir { get { return Path.Combine(DataDir, CurExam); } }

        /// <summary>Kỳ thi hiện tại: nạp mã, tên, ngày thi từ CSDL chính</summary>
        public static string CurExam
        {
            get { return curExam; }
            set
            {
                // A null value is stored as "". An empty exam resets ID, description and date
                // without querying.
                curExam = value ?? "";
                DataRow r = curExam == "" ? null : DbConnect.Select("Select * From Exam Where ExamNbr=@0", DbConnect.CnMain, curExam).AsEnumerable().FirstOrDefault();
                CurExamID = r == null ? Guid.Empty : r.Field<Guid>("ExamID");
                CurExamDescr = r == null ? "" : r["Descr"].AsString();
                // FirstExecuteDate is shown as dd/MM/yyyy, or "" when NULL or when no row was
                // found.
                NgayThi = r == null || r["FirstExecuteDate"] is DBNull ? "" : ((DateTime)r["FirstExecuteDate"]).ToString("dd/MM/yyyy");
            }
        }

        public static SubPaper CurPaperInfo = new SubPaper { Nbr = "" };
        /// <summary>
        /// CurSubjectGroup starts as the same object as CurPaperInfo.
        /// </summary>
        public static SubSubject CurSubjectGroup = CurPaperInfo;
        public static List<SubSubject> ListSubSubject = new List<SubSubject>();
        /// <summary>
        /// Writes into the current CurPaperInfo object. A later CurPaper assignment replaces that
        /// object, so the value set here is lost.
        /// </summary>
        public static Guid SubParentID { get { return CurPaperInfo.SubID; } set { CurPaperInfo.SubID = value; } }

        /// <summary>Môn/đề thi chuẩn hiện tại (mã môn): nạp thông tin môn, môn gộp và các môn thành phần</summary>
        public static string CurPaper
        {
            set
            {
                // Subject returns null for an empty code or when no exam database is open. In that
                // case p keeps its defaults with only Nbr set.
                DataRow r = Subject("SubjectNbr", value);
                SubPaper p = new SubPaper { Nbr = value ?? "" };
                if (r != null)
                {
                    Fill(p, r);
                    p.Descr = r["Descr"].AsString();
                    p.ID = r.Field<Guid>("SubjectID");
                    // A NULL ParentID becomes Guid.Empty, which the code below treats as "no
                    // parent".
                    p.SubID = r.Field<Guid?>("ParentID") ?? Guid.Empty;
                    p.CurQuestCount = CountQuestions(p.ID);
                    p.HasSwapPaper = DbConnect.Select("Select 1 From SwapPaper Where SubjectID=@0", p.ID).Rows.Count > 0;
                    p.NoSwapAnswers = r["Double1"].ParseInt() == 1;
                    p.IsLocked = r["Locked"].ParseInt() == 1;
                    p.NoOfAnswers = r["NoOfAnswers"].ParseInt();
                    // The Author column supplies the question-number prefix. When it is empty,
                    // QuestNoTextSetting is used instead.
                    p.QuestNoPrefix = r["Author"].AsString() == "" ? QuestNoTextSetting : r["Author"].AsString();
                    // The parent subject is read from the main database, not the exam database.
                    DataRow s = p.SubID == Guid.Empty ? null : Subject("SubjectID", p.SubID, DbConnect.CnMain);
                    p.SubDescr = s == null ? "" : s["Descr"].AsString();
                }
                CurPaperInfo = p;
                DataRow g = r == null || r["SubjectGroupID"] is DBNull ? null : Subject("SubjectID", r["SubjectGroupID"]);
                // CurSubjectGroup is the group subject when SubjectGroupID is set; otherwise it is
                // the paper itself.
                CurSubjectGroup = g == null ? p : Fill(new SubSubject(), g);
                // Child subjects are the rows whose SubjectGroupID is this paper, ordered by
                // StartGroup. A paper with no ID gets an empty list.
                ListSubSubject = p.ID == Guid.Empty ? new List<SubSubject>() : DbConnect.Select("Select * From Subject Where SubjectGroupID=@0 Order By StartGroup", p.ID)
                    .AsEnumerable().Select(c => Fill(new SubSubject(), c)).ToList();
            }
        }

        static DataRow Subject(string field, object val, System.Data.SQLite.SQLiteConnection cn = null)
        {
            // Even when cn is supplied, a missing exam connection still makes this return null.
            if (val.AsString() == "" || DbConnect.Connection == null) return null;
            return DbConnect.Select("Select * From Subject Where " + field + "=@0", cn ?? DbConnect.Connection, val).AsEnumerable().FirstOrDefault();
        }

        static SubSubject Fill(SubSubject p, DataRow r)
        {
            p.Nbr = r["SubjectNbr"].AsString();
            p.Start = r["StartGroup"].ParseInt();
            p.QuestCount = r["NoOfQuestions"].ParseInt();
            p.IsGroup = r.Field<bool?>("IsMerge") ?? false;
            p.MergeView = r.Field<bool?>("MergeView") ?? false;
            p.TotalTime = r["ExecutingTimeAmt"].ParseInt();
            // StartTime is filled as HH:mm only when ExecuteTime holds a DateTime; otherwise it is
            // "".
            p.StartTime = r["ExecuteTime"] is DateTime ? ((DateTime)r["ExecuteTime"]).ToString("HH:mm") : "";
            return p;
        }

        /// <summary>Số câu hỏi đã nhập của đề (không tính câu nhóm)</summary>
        public static int CountQuestions(Guid paperId)
        {
            // Rows with GroupYN=1 are excluded. A NULL GroupYN counts as 0 through ifnull, so
            // those rows are counted.
            return DbConnect.Select("Select count(QuestionNbr) From Question Where SubjectID=@0 And ifnull(GroupYN,0)<>1", paperId).Rows[0][0].ParseInt();
        }

        /// <summary>Số câu trong ngân hàng của môn học gốc</summary>
        public static int BankCount
        {
            // Counts bank questions whose OSubjectID is the parent subject, skipping rows with
            // ChildYN=1.
            get { return DbConnect.Select("Select count(*) From Question Where OSubjectID=@0 And ifnull(ChildYN,0)<>1", DbConnect.CnMain, CurPaperInfo.SubID).Rows[0][0].ParseInt(); }
        }

        /// <summary>Đơn vị kiến thức của môn học gốc: mã (chữ thường) - ClassID</summary>
        public static Dictionary<string, Guid> ClassList
        {
            get
            {
                // Keys are lowercased, so codes that differ only in case collapse to one entry.
                // For example, "A1" and "a1" both map to the ClassID of whichever row comes first.
                return DbConnect.Select("Select ClassNbr, ClassID From QClass Where SubjectID=@0", DbConnect.CnMain, CurPaperInfo.SubID).AsEnumerable()
                    .GroupBy(r => r["ClassNbr"].AsString().LowerCase()).ToDictionary(g => g.Key, g => g.First().Field<Guid>("ClassID"));
            }
        }

        /// <summary>Đơn vị kiến thức "00" (chưa phân loại) của môn học gốc</summary>
        public static Guid DefaultClass
        {
            get
            {
                Guid g;
                // When "00" is absent, TryGetValue leaves g as Guid.Empty.
                ClassList.TryGetValue("00", out g);
                return g;
            }
        }
    }
}
