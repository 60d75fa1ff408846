/*
 * Scores multiple-choice answer sheets and imports the data they are scored against: exam codes
 * (dethi), option shuffles (hoanvi) and answer keys (dapan). LoadOption copies one subject's
 * settings into static fields, such as the two optional question blocks, the mark option, the
 * percentage deduction, rounding, clamping and the point-conversion table. Every later scoring
 * call reads those fields, so LoadOption has to run first. Batch marking reads sheets from vBaithi
 * and builds one key per exam code with LoadDapan. Mark picks the matching key or the best-scoring
 * one, the core DoMark sums the points, and the results go back to baithi. DoImport reads a file,
 * filters and checks it with the Kt helpers, and replaces the target rows; the Syn methods copy
 * the same tables from ____Export views.
 */
namespace SelvaRa.Marker
{
    using DraraRio.Data;
    using SelvaRa;
    using SelvaRa.Common;
    using SelvaRa.Lists;
    using ElteLor.Windows.Forms;
    using ElteLor.Windows.Forms.Misc;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Every member is static, so scoring results depend on whichever subject LoadOption read last.
    /// </summary>
    public class DbTools
    {
        /// <summary>
        /// From1/No1 and From2/No2 give the 1-based start and the length of two optional question
        /// blocks; when both lengths are 0, block handling is off and CheckOption returns 0.
        /// </summary>
        public static int From1 = 0;
        public static int From2 = 0;
        public static int No1 = 0;
        public static int No2 = 0;
        /// <summary>
        /// Picks how the two block sums are combined in the core DoMark: cases 1 to 4 are handled,
        /// and any other value falls to the default branch.
        /// </summary>
        public static int MarkOpt = 0;
        /// <summary>
        /// Filter templates for DataTable.Select; Convert to string lets numeric and text columns
        /// both match the quoted value, so "1" matches 1 but not "01".
        /// </summary>
        public const string ktMamon = "Convert(mamon,'System.String')='{0}'";
        public const string ktDapan = "Convert(mamon,'System.String')='{0}' and Convert(cauhoi,'System.String')='{1}'";
        public const string ktMade = "Convert(mamon,'System.String')='{0}' and Convert(made,'System.String')='{1}'";
        /// <summary>
        /// Here {3} is a column name (cauhoi or cautron), {1} its value and {2} the exam code.
        /// </summary>
        public const string ktCauhoi = "Convert(mamon,'System.String')='{0}' and Convert({3},'System.String')='{1}' and Convert(made,'System.String')='{2}'";
        private static bool cancel = false;
        /// <summary>
        /// When true, a single key under the empty exam code is built and used for every sheet,
        /// whatever its made value.
        /// </summary>
        public static bool SkipSwapCheck = false;
        private static bool markWithStd = true;
        /// <summary>
        /// Percentage taken off the total whenever CheckOption reports a non-zero result; for
        /// example total 8 with Minus 10 gives 8 - 0.8 = 7.2.
        /// </summary>
        public static decimal Minus = 0M;
        /// <summary>
        /// MinPoint and MaxPoint clamp the score only when the conversion table quidiem is empty.
        /// </summary>
        public static decimal MinPoint = 0M;
        public static decimal MaxPoint = 10M;
        /// <summary>
        /// Scores are rounded to the nearest 1/RoundMode: with 2, 7.3 becomes round(14.6)=15, then
        /// 15/2 = 7.5; LoadOption resets values of 0 or below to 2.
        /// </summary>
        public static int RoundMode = 2;
        /// <summary>
        /// Number of troncl columns that KtHoanvi requires and checks for a full permutation.
        /// </summary>
        public static int nNoOfAnswers = 4;
        /// <summary>
        /// Conversion table from raw total to final score; when it is non-empty, LoadDapan gives
        /// every question weight 1 and rounding and clamping are skipped.
        /// </summary>
        private static List<QuiDiem> quidiem = new List<QuiDiem>();
        private static string[] texts = new string[] { "Import Danh Sách Đề Thi", "Import Công Thức Hoán Vị", "Import Danh Đáp Án Đề Chuẩn", "Import Đáp Án (Từng Đề Riêng)" };

        /// <summary>
        /// Returns the value's text form, or an empty string when that text is null or empty, so
        /// missing troncl cells are stored as "" rather than null.
        /// </summary>
        private static string AnsConvert(object a)
        {
            if (string.IsNullOrEmpty(a.AsString()))
            {
                return "";
            }
            return a.AsString();
        }

        /// <summary>
        /// Builds a comma-separated list of troncl1 to troncl5 as quoted values; a missing column
        /// adds 'Z', e.g. A, B and columns 3-5 absent give "'A','B','Z','Z','Z'"; Substring(1)
        /// drops the leading comma.
        /// </summary>
        private static string GetAnswers(DataRow dr)
        {
            string str = "";
            for (int i = 1; i <= 5; i++)
            {
                try
                {
                    str = str + ",'" + AnsConvert(dr["troncl" + i.AsString()]) + "'";
                }
                catch
                {
                    str = str + ",'Z'";
                }
            }
            return str.Substring(1);
        }

        /// <summary>
        /// Reports which optional blocks a response filled in: 0 when blocks are off or the
        /// response is blank, 2 when block 1 is blank, 1 when only block 2 is blank, 3 when both
        /// have answers; both blank also gives 2, because block 1 is checked first.
        /// </summary>
        public static int CheckOption(object traloi)
        {
            if ((No1 == 0) && (No2 == 0))
            {
                return 0;
            }
            if ((traloi == null) || (traloi.AsString().Trim() == ""))
            {
                return 0;
            }
            string str = "";
            try
            {
                // A Substring that runs past the response leaves str empty, so a short response
                // counts its block as unanswered.
                str = traloi.AsString().Substring(From1 - 1, No1);
            }
            catch
            {
            }
            string str2 = "";
            try
            {
                str2 = traloi.AsString().Substring(From2 - 1, No2);
            }
            catch
            {
            }
            // A block counts as unanswered when it holds only '-' characters; e.g. From1=21, No1=5
            // and "-----" at positions 21-25 returns 2.
            if (str.Replace("-", "") == "")
            {
                return 2;
            }
            if (str2.Replace("-", "") == "")
            {
                return 1;
            }
            return 3;
        }

        /// <summary>
        /// Adapts the loose values taken from a DataRow and from the key table; dapan must be one
        /// of the Hashtables built by LoadDapan(mamon, made), or the cast throws.
        /// </summary>
        private static decimal DoMark(object mamon, object dapan, object traloi, out int cnt)
        {
            if (!(mamon is string))
            {
                mamon = mamon.AsString();
            }
            return DoMark((string)mamon, (Hashtable)dapan, traloi.AsString(), out cnt);
        }

        /// <summary>
        /// Scores one response string against one key by walking positions up to the shorter of the
        /// two. Correct answers add their weight into one of three sums (block 1, block 2, the
        /// rest), and wrong non-blank answers subtract that question's diemtru. The sums are then
        /// combined by MarkOpt and CheckOption, reduced by Minus, and finally rounded and clamped
        /// unless a conversion table is loaded. cnt returns the number of positions counted as
        /// correct.
        /// </summary>
        private static decimal DoMark(string mamon, Hashtable dapan, string traloi, out int cnt)
        {
            char[] chArray = (char[])dapan["dapan"];
            decimal[] numArray = (decimal[])dapan["diem"];
            decimal[] numArray2 = (decimal[])dapan["diemtru"];
            cnt = 0;
            // An empty key scores 0 with cnt 0.
            if ((chArray != null) && (chArray.Length == 0))
            {
                return 0;
            }
            int num = CheckOption(traloi);
            decimal num2 = 0M;
            decimal num3 = 0M;
            decimal num4 = 0M;
            List<SubSubject> list = PubFuncs.ChildListSubject();
            // LoadDapan joins the keys of every sub-subject into one array, so a sheet for a
            // sub-subject whose Start is 41 reads its answer 0 against key index 40; with one
            // sub-subject the offset is 0.
            int num5 = (list.Count > 1) ? (list.FirstOrDefault<SubSubject>(r => (r.Nbr == mamon)).Start - 1) : 0;
            for (int i = 0; i < System.Math.Min(chArray.Length, traloi.Length); i++)
            {
                int index = i + num5;
                // A negative weight makes the question count as correct for any response,
                // including a blank, and its absolute value is added.
                if ((chArray[index] == traloi[i]) || (numArray[index] < 0M))
                {
                    decimal num7 = System.Math.Abs(numArray[index]);
                    // Block ranges are 0-based and half-open on the key index: From1=21, No1=5
                    // covers indices 20 to 24.
                    if ((index >= (From1 - 1)) && (index < ((From1 + No1) - 1)))
                    {
                        num3 += num7;
                    }
                    else if ((index >= (From2 - 1)) && (index < ((From2 + No2) - 1)))
                    {
                        num4 += num7;
                    }
                    else
                    {
                        num2 += num7;
                    }
                    cnt++;
                }
                else if (traloi[i] != '-')
                {
                    if ((index >= (From1 - 1)) && (index < ((From1 + No1) - 1)))
                    {
                        num3 -= numArray2[index];
                    }
                    else if ((index >= (From2 - 1)) && (index < ((From2 + No2) - 1)))
                    {
                        num4 -= numArray2[index];
                    }
                    else
                    {
                        num2 -= numArray2[index];
                    }
                }
            }
            // Block sums are only merged when blocks are configured and the response is non-blank;
            // otherwise num3 and num4 are dropped and only the general sum counts.
            if (num != 0)
            {
                switch (MarkOpt)
                {
                    // Option 1 always adds the larger block sum, even when both blocks were
                    // answered.
                    case 1:
                        num2 += (num3 > num4) ? num3 : num4;
                        break;

                    case 2:
                        // Option 2: when both blocks were answered, neither block adds anything.
                        if (num != 3)
                        {
                            num2 += (num3 > num4) ? num3 : num4;
                        }
                        break;

                    case 3:
                        // Options 3 and 4: answering both blocks keeps block 1 or block 2
                        // respectively; otherwise the larger sum is added.
                        if (num == 3)
                        {
                            num2 += num3;
                        }
                        else
                        {
                            num2 += (num3 > num4) ? num3 : num4;
                        }
                        break;

                    case 4:
                        if (num == 3)
                        {
                            num2 += num4;
                        }
                        else
                        {
                            num2 += (num3 > num4) ? num3 : num4;
                        }
                        break;

                    default:
                        // Default option: answering both blocks zeroes the whole score, e.g.
                        // general 6, blocks 2 and 1.5 give 0; with one block answered, 6 + 2 = 8.
                        if (num == 3)
                        {
                            num2 = 0M;
                        }
                        else
                        {
                            num2 += (num3 > num4) ? num3 : num4;
                        }
                        break;
                }
                num2 -= (num2 * Minus) / 100M;
            }
            // With a conversion table the raw total is returned untouched and converted later in
            // the batch DoMark; e.g. RoundMode 4 turns 7.3 into round(29.2)=29, then 29/4 = 7.25,
            // before clamping.
            if (quidiem.Count == 0)
            {
                num2 = System.Math.Round((decimal)(num2 * RoundMode), MidpointRounding.AwayFromZero) / RoundMode;
                if (num2 < MinPoint)
                {
                    num2 = MinPoint;
                }
                if (num2 > MaxPoint)
                {
                    num2 = MaxPoint;
                }
            }
            return num2;
        }

        /// <summary>
        /// Scores a single response against the key of one exam code using the current static
        /// settings; it does not call LoadOption. An unknown code returns 0 with cnt 0, and when
        /// SkipSwapCheck is on, made must be "" because that is the only key stored.
        /// </summary>
        public static decimal DoMarkOne(string mamon, string made, string traloi, out int cnt)
        {
            Hashtable dapan = LoadDapan(mamon);
            object obj2 = null;
            decimal num = 0M;
            cnt = 0;
            try
            {
                obj2 = dapan[made];
            }
            catch
            {
            }
            if (obj2 == null)
            {
                num = 0M;
            }
            else
            {
                num = DoMark(mamon, obj2, traloi, out cnt);
            }
            return num;
        }

        /// <summary>
        /// Batch-marks every sheet of a subject and returns how many final scores differ from the
        /// stored ones. It returns -1 when a block ends past the question count, and 0 when the
        /// user cancels the question-count prompt. Either block is checked only when blocks are
        /// enabled; e.g. From1=41, No1=10 needs QuestCount of at least 50.
        /// </summary>
        private static int DoMark(string mamon, bool remark, bool fitPP)
        {
            LoadOption(mamon);
            if (!((No1 == 0) && (No2 == 0)))
            {
                if (((From1 + No1) - 1) > PublicVars.CurPaperInfo.QuestCount)
                {
                    Program.StopWait();
                    MsgBox.Show("Nhiệm ý 1 không đúng, vào 'Môn thi/Xem-Sửa môn thi' để sửa lại!");
                    return -1;
                }
                if (((From2 + No2) - 1) > PublicVars.CurPaperInfo.QuestCount)
                {
                    Program.StopWait();
                    MsgBox.Show("Nhiệm ý 2 không đúng, vào 'Môn thi/Xem-Sửa môn thi' để sửa lại!");
                    return -1;
                }
            }
            // A zero question count opens the paper dialog; only a Yes result continues, and the
            // wait indicator is restarted because it was stopped for the message.
            if (PublicVars.CurPaperInfo.QuestCount == 0)
            {
                Program.StopWait();
                MsgBox.Show("Nhập số câu hỏi cho môn thi!");
                if (new StdPaper { SubjectID = PublicVars.CurPaperInfo.ID }.ShowDialog() != DialogResult.Yes)
                {
                    return 0;
                }
                Program.StartWait();
            }
            string str = Config.RandString();
            int num = 0;
            // Sheets with xoa = -1 are left out, in mautin order; the query is capped at 20 rows
            // when both PubVars.IsValid and PubVars.UseSD are false.
            DataTable bailam = DbConnect.Select("Select * From vBaithi Where mamon=@0 And ifnull(xoa,0) <> -1 Order By mautin" + (!SelvaRa.Scanner.PubVars.IsValid && !SelvaRa.Scanner.PubVars.UseSD ? " limit 20 " : ""), mamon);
            // The inner DoMark reads the subject code from TableName to load the keys, so this
            // assignment must come before that call.
            bailam.TableName = mamon;
            DoMark(ref bailam, remark, fitPP);
            // Only rows the in-memory pass changed are written; in remark mode that limits writes
            // to rows selected for remarking.
            foreach (DataRow row in bailam.Select("", "", DataViewRowState.ModifiedCurrent))
            {
                // diemtotal: điểm tính được; diem: điểm qui đổi theo bảng quidiem (số câu đúng -> điểm) nếu có
                decimal tong = StringFunctions.ParseDec(row["diem"]);
                // Picks the table entry with the largest Diem not above the raw total: entries 0,
                // 20 and 30 with total 25 select 20; a total below every entry gives 0.
                QuiDiem q = quidiem.Where(r => r.Diem <= tong).OrderBy(r => r.Diem).LastOrDefault();
                decimal diem = quidiem.Count == 0 ? tong : (q == null ? 0M : q.Quidoi);
                // A row counts as changed when its original diem was null or differs from the
                // converted score, but every modified row is written either way.
                if ((row["diem", DataRowVersion.Original] is DBNull) || (StringFunctions.ParseDec(row["diem", DataRowVersion.Original]) != diem))
                {
                    num++;
                }
                DbConnect.ExecSql("Update baithi Set diem=@0, diemtotal=@1, ketqua=@2 Where mamon=@3 And mautin=@4", new object[] { diem, tong, row["ketqua"], mamon, row["mautin"] });
            }
            Program.StopWait();
            return num;
        }

        /// <summary>
        /// Computes diem and ketqua in memory for the sheets in bailam; the outer DoMark then reads
        /// the modified rows and saves them. Remarking covers only rows with xoa=1 or whose traloi0
        /// differs from traloi; a full mark covers every row.
        /// </summary>
        private static void DoMark(ref DataTable bailam, bool remark, bool fitPP)
        {
            Hashtable dapan = LoadDapan(bailam.TableName);
            decimal num;
            if (remark)
            {
                foreach (DataRow row in bailam.Select("xoa=1 Or traloi0<>traloi"))
                {
                    num = Mark(dapan, row, fitPP);
                    try
                    {
                        // diem is only assigned when it changes; a value Convert cannot turn into
                        // a decimal, such as DBNull, lands in the catch and is overwritten.
                        if (System.Convert.ToDecimal(row["diem"]) != num)
                        {
                            row["diem"] = num;
                        }
                    }
                    catch
                    {
                        row["diem"] = num;
                    }
                }
            }
            else
            {
                foreach (DataRow row2 in bailam.Rows)
                {
                    num = Mark(dapan, row2, fitPP);
                    try
                    {
                        if (System.Convert.ToDecimal(row2["diem"]) != num)
                        {
                            row2["diem"] = num;
                        }
                    }
                    catch
                    {
                        row2["diem"] = num;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the key for one sheet and returns its score, storing the correct count in
        /// ketqua. With fitPP and SkipSwapCheck off, only the key of the sheet's own made is tried,
        /// and a missing code scores 0. Otherwise the keys are tried in Hashtable order and the
        /// best score is kept; SkipSwapCheck stops after the first key, which is the single "" key.
        /// </summary>
        private static decimal Mark(Hashtable dapan, DataRow bt, bool fitPP)
        {
            object obj2 = null;
            decimal num = 0M;
            int num2 = 0;
            object[] array = new object[dapan.Count];
            dapan.Values.CopyTo(array, 0);
            // ketqua is reset so a sheet that matches no key ends with 0 correct.
            bt["ketqua"] = 0;
            do
            {
                try
                {
                    if (fitPP && !SkipSwapCheck)
                    {
                        obj2 = dapan[bt["made"].AsString()];
                    }
                    else
                    {
                        obj2 = array[num2];
                    }
                }
                catch
                {
                }
                if (obj2 != null)
                {
                    int num3;
                    decimal num4 = DoMark(bt["mamon"], obj2, bt["traloi"], out num3);
                    // The first key always sets ketqua, and later keys replace it only on an equal
                    // or higher score; since num starts at 0, the returned score never drops below
                    // 0 even if every key gives a negative total.
                    if ((num4 >= num) || (num2 == 0))
                    {
                        num = System.Math.Max(num, num4);
                        bt["ketqua"] = num3;
                    }
                    if (fitPP || SkipSwapCheck)
                    {
                        break;
                    }
                }
            }
            while (!fitPP && ((++num2) < dapan.Count));
            return num;
        }

        /// <summary>
        /// Remarks only sheets flagged for remarking; returns the changed count from the batch
        /// DoMark.
        /// </summary>
        public static int ReMark(string mamon, bool fitPP)
        {
            return DoMark(mamon, true, fitPP);
        }

        /// <summary>
        /// Marks every sheet of the subject; returns the changed count, -1 or 0 as the batch DoMark
        /// does.
        /// </summary>
        public static int DoMark(string mamon, bool fitPP)
        {
            return DoMark(mamon, false, fitPP);
        }

        public static int ImportCommon(string path, string table, string keylist)
        {
            return 0;
        }

        /// <summary>
        /// Imports the standard key (empty made) for each sub-subject present in src. Each such
        /// sub-subject's old standard rows are deleted first, then the new rows are inserted in one
        /// transaction on a shared command. Returns the number of rows inserted, or 0 when checks
        /// fail.
        /// </summary>
        public static int ImportDapan(DataTable src)
        {
            if ((src == null) && !cancel)
            {
                MsgBox.Show("Chọn trang import không đúng!\nImport được 0 dòng.");
                return 0;
            }
            if (cancel)
            {
                return 0;
            }
            if (!KtDapan(src))
            {
                return 0;
            }
            decimal num = 0M;
            decimal num2 = 0M;
            int num3 = 0;
            bool flag = src.Columns.Contains("diem");
            bool flag2 = src.Columns.Contains("diemtru");
            foreach (SubSubject item in PubFuncs.ChildListSubject())
            {
                DataRow[] rowArray = src.Select("Convert(mamon,'System.String')='" + item.Nbr + "'");
                if (rowArray.Length != 0)
                {
                    DbConnect.ExecSql("Delete From dapan Where mamon=@0 And (made is null Or made='')", new object[] { item.Nbr });
                    SQLiteConnection connection = DbConnect.Connection;
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    using (SQLiteTransaction trans = connection.BeginTransaction())
                    {
                        using (SQLiteCommand command = connection.CreateCommand())
                        {
                            foreach (DataRow row in rowArray)
                            {
                                // Both weights are reset per row, so a missing or unparsable diem
                                // or diemtru stores 0; TryParse also yields 0 on failure.
                                num2 = 0M;
                                num = num2;
                                if (flag)
                                {
                                    decimal.TryParse(row["diem"].AsString(), out num);
                                }
                                if (flag2)
                                {
                                    decimal.TryParse(row["diemtru"].AsString(), out num2);
                                }
                                DbConnect.BatchSave(command, "Insert Into dapan(mamon,made,cauhoi,dapan,diem,diemtru) Values(@0,'',@1,@2,@3,@4)", new object[] { item.Nbr, row["cauhoi"], row["dapan"], num, num2 });
                                num3++;
                            }
                        }
                        trans.Commit();
                    }
                }
            }
            return num3;
        }

        /// <summary>
        /// Imports one key per exam code: the old coded rows of each sub-subject in src are
        /// deleted, and cautron is stored as cauhoi, so positions follow the shuffled paper. The
        /// count adds up BatchSave's return values; 0 means the checks failed.
        /// </summary>
        public static int ImportDapanAll(DataTable src)
        {
            if (KtDapanAll(src))
            {
                decimal num = 0M;
                decimal num2 = 0M;
                List<SubSubject> list = PubFuncs.ChildListSubject();
                int num3 = 0;
                foreach (SubSubject item in list)
                {
                    DataRow[] rowArray = (from r in src.AsEnumerable()
                                          where r["mamon"].AsString() == item.Nbr
                                          select r).ToArray<DataRow>();
                    if (rowArray.Length != 0)
                    {
                        DbConnect.ExecSql("Delete From dapan Where mamon=@0 And made is not null And made<>''", new object[] { item.Nbr });
                        SQLiteConnection connection = DbConnect.Connection;
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                        }
                        using (SQLiteTransaction trans = connection.BeginTransaction())
                        {
                            using (SQLiteCommand command = connection.CreateCommand())
                            {
                                foreach (DataRow row in rowArray)
                                {
                                    num = 0M;
                                    num2 = 0M;
                                    if (row.Table.Columns.Contains("diem"))
                                    {
                                        decimal.TryParse(row["diem"].AsString(), out num);
                                    }
                                    if (row.Table.Columns.Contains("diemtru"))
                                    {
                                        decimal.TryParse(row["diemtru"].AsString(), out num2);
                                    }
                                    num3 += DbConnect.BatchSave(command, "Insert Into dapan(mamon,made,cauhoi,dapan,diem,diemtru) Values(@0,@1,@2,@3,@4,@5)", new object[] { item.Nbr, row["made"], row["cautron"], row["dapan"], num, num2 });
                                }
                            }
                            trans.Commit();
                        }
                    }
                }
                return num3;
            }
            return 0;
        }

        /// <summary>
        /// Shows the missing column's name and returns false when src lacks it.
        /// </summary>
        private static bool KtColumn(DataTable src, string col)
        {
            if (src.Columns.IndexOf(col) < 0)
            {
                MsgBox.Show("Không tìm thấy cột " + col + ".", FormBase.ProductInfo.Value);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a standard-key table: the mamon, cauhoi and dapan columns, exactly QuestCount
        /// rows per sub-subject, every question from 1 to n present, each answer a single letter A
        /// to E in any case, and a parseable diem wherever the file uses diem at all.
        /// </summary>
        private static bool KtDapan(DataTable scr)
        {
            if (!KtColumn(scr, "mamon"))
            {
                return false;
            }
            if (!KtColumn(scr, "cauhoi"))
            {
                return false;
            }
            if (!KtColumn(scr, "dapan"))
            {
                return false;
            }
            foreach (SubSubject item in PubFuncs.ChildListSubject())
            {
                DataRow[] rowArray = scr.Select(string.Format("Convert(mamon,'System.String')='{0}'", item.Nbr));
                int length = rowArray.Length;
                if (length != item.QuestCount)
                {
                    MsgBox.Show("Không đúng số câu hỏi.\nSố câu trong đề thi (nhập):" + item.QuestCount.AsString() + "\nSố câu trong import:" + length.AsString(), FormBase.ProductInfo.Value);
                    return false;
                }
                // The diem test scans the whole table, so if any row has a diem, every question of
                // every sub-subject must have one that parses.
                bool flag2 = (scr.Columns.IndexOf("diem") >= 0) && (scr.AsEnumerable().FirstOrDefault<DataRow>(r => !((string)r["diem"].AsString()).IsEmptyString()) != null);
                double num4 = 0.0;
                for (int i = 1; i <= length; i++)
                {
                    rowArray = scr.Select(string.Format(ktDapan, item.Nbr, i));
                    if (rowArray.Length == 0)
                    {
                        MsgBox.Show("Không tìm thấy câu hỏi " + i.AsString(), FormBase.ProductInfo.Value);
                        return false;
                    }
                    // IndexOf of an empty string returns 0, so an empty answer passes the letter
                    // test and is rejected only by the length check.
                    if (("abcde".IndexOf(((string)rowArray[0]["dapan"].AsString()).LowerCase()) < 0) || ((string)rowArray[0]["dapan"].AsString()).Length != 1)
                    {
                        MsgBox.Show("Đáp án câu hỏi " + i.AsString() + " không đúng (nhập ABCDE).", FormBase.ProductInfo.Value);
                        return false;
                    }
                    if (flag2)
                    {
                        if (!double.TryParse(rowArray[0]["diem"].AsString(), out num4))
                        {
                            MsgBox.Show("Điểm cho câu hỏi " + i.AsString() + " không đúng.", FormBase.ProductInfo.Value);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks one exam code of one sub-subject: every shuffled position from 1 to socau must
        /// exist, hold a single letter A to E, and have diem and diemtru convertible to double
        /// unless DBNull. The first failure shows a message and returns false.
        /// </summary>
        private static bool KtDapan1de(DataTable scr, string mamon, string made, int socau)
        {
            bool flag2;
            bool flag = scr.Columns.IndexOf("diem") >= 0;
            bool flag3 = scr.Columns.IndexOf("diemtru") >= 0;
            int num = 1;
            while (true)
            {
                if (num > socau)
                {
                    flag2 = true;
                    break;
                }
                DataRow[] source = (from r in scr.AsEnumerable()
                                    where (((r["mamon"].AsString() == mamon) && (r["made"].AsString() == made)) && (r["cautron"].AsString() == num.AsString()))
                                    select r).ToArray<DataRow>();
                if (source.Length == 0)
                {
                    MsgBox.Show("Đề " + made + ". Không tìm thấy câu trộn " + num.ToString(), FormBase.ProductInfo.Value);
                    flag2 = false;
                    break;
                }
                if (("abcde".IndexOf(((string)source[0]["dapan"].AsString()).LowerCase()) < 0) || ((string)source[0]["dapan"].AsString()).Length != 1)
                {
                    MsgBox.Show("Đề " + made + ". Đáp án câu trộn " + num.AsString() + " không đúng.", FormBase.ProductInfo.Value);
                    flag2 = false;
                    break;
                }
                if (flag)
                {
                    try
                    {
                        if (source[0]["diem"] != DBNull.Value)
                        {
                            double num2 = System.Convert.ToDouble(source[0]["diem"]);
                        }
                    }
                    catch
                    {
                        MsgBox.Show("Đề " + made + ". Điểm ở câu hỏi " + num.AsString() + " không đúng.", FormBase.ProductInfo.Value);
                        flag2 = false;
                        break;
                    }
                }
                if (flag3)
                {
                    try
                    {
                        if (source[0]["diemtru"] != DBNull.Value)
                        {
                            double num3 = System.Convert.ToDouble(source[0]["diemtru"]);
                        }
                    }
                    catch
                    {
                        MsgBox.Show("Đề " + made + ". Điểm trừ ở câu hỏi " + num.AsString() + " không đúng.", FormBase.ProductInfo.Value);
                        flag2 = false;
                        break;
                    }
                }
                num++;
            }
            return flag2;
        }

        /// <summary>
        /// Checks a per-code key table against the exam codes of the current group in Dethi: the
        /// required columns, at least one code, and exactly QuestCount rows plus a passing
        /// KtDapan1de for every sub-subject and code. Codes in the file that are absent from Dethi
        /// are not checked.
        /// </summary>
        private static bool KtDapanAll(DataTable scr)
        {
            if (!KtColumn(scr, "mamon"))
            {
                return false;
            }
            if (!KtColumn(scr, "made"))
            {
                return false;
            }
            if (!KtColumn(scr, "cautron"))
            {
                return false;
            }
            if (!KtColumn(scr, "dapan"))
            {
                return false;
            }
            // Missing diem and diemtru columns are added to the caller's table, so ImportDapanAll
            // finds them later and reads them as 0.
            if (!scr.Columns.Contains("diem"))
            {
                scr.Columns.Add("diem");
            }
            if (!scr.Columns.Contains("diemtru"))
            {
                scr.Columns.Add("diemtru");
            }
            DataTable table = DbConnect.Select("Select * From Dethi Where mamon=@0", new object[] { PublicVars.CurSubjectGroup.Nbr });
            if (table.Rows.Count == 0)
            {
                MsgBox.Show("Chưa nhập mã đề.", FormBase.ProductInfo.Value);
                return false;
            }
            List<SubSubject> list = PubFuncs.ChildListSubject();
            foreach (SubSubject subject in list)
            {
                foreach (DataRow row in table.Rows)
                {
                    DataRow[] rowArray = scr.Select(string.Format(ktMade, subject.Nbr, row["made"]));
                    if (rowArray.Length != subject.QuestCount)
                    {
                        MsgBox.Show("Mã đề " + ((string)row["made"].AsString()) + " không đúng số câu hỏi.\nSố câu trong đề thi (nhập): " + subject.QuestCount.ToString() + "\nSố câu trong import: " + rowArray.Length.AsString(), FormBase.ProductInfo.Value);
                        return false;
                    }
                    if (!KtDapan1de(scr, subject.Nbr, ((string)row["made"].AsString()), subject.QuestCount))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks only that the mamon and made columns exist.
        /// </summary>
        private static bool KtDethi(DataTable scr)
        {
            if (!KtColumn(scr, "mamon"))
            {
                return false;
            }
            if (!KtColumn(scr, "made"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a shuffle table: the key columns, troncl1 to troncl&lt;nNoOfAnswers&gt;, at least
        /// one exam code in Dethi, and for every sub-subject and code, QuestCount rows and a valid
        /// permutation per question.
        /// </summary>
        private static bool KtHoanvi(DataTable scr)
        {
            if (!KtColumn(scr, "mamon"))
            {
                return false;
            }
            if (!KtColumn(scr, "made"))
            {
                return false;
            }
            if (!KtColumn(scr, "cauhoi"))
            {
                return false;
            }
            if (!KtColumn(scr, "cautron"))
            {
                return false;
            }
            for (int i = 1; i <= nNoOfAnswers; i++)
            {
                if (!KtColumn(scr, "troncl" + i.AsString()))
                {
                    return false;
                }
            }
            DataTable table = DbConnect.Select("Select * From Dethi Where mamon=@0", new object[] { PublicVars.CurSubjectGroup.Nbr });
            if (table.Rows.Count == 0)
            {
                MsgBox.Show("Chưa nhập mã đề.", FormBase.ProductInfo.Value);
                return false;
            }
            List<SubSubject> list = PubFuncs.ChildListSubject();
            foreach (SubSubject subject in list)
            {
                foreach (DataRow row in table.Rows)
                {
                    DataRow[] rowArray = scr.Select(string.Format(ktMade, subject.Nbr, row["made"]));
                    if (rowArray.Length != subject.QuestCount)
                    {
                        MsgBox.Show("Mã đề " + row["made"].AsString() + " không đúng số câu hỏi.\nSố câu trong đề thi (nhập): " + PublicVars.CurPaperInfo.QuestCount.AsString() + "\nSố câu trong import: " + rowArray.Length.AsString(), FormBase.ProductInfo.Value);
                        return false;
                    }
                    if (!KtHoanvi1de(scr, subject, row["made"].AsString(), nNoOfAnswers))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// For each question i, requires a row with cauhoi=i and a row with cautron=i for the code.
        /// The troncl values of the cautron row must be single letters that, once sorted, equal the
        /// first socl letters. With socl 4, d,a,c,b sorts to a,b,c,d and passes; a,a,c,d fails at
        /// position 1 and reports B missing.
        /// </summary>
        private static bool KtHoanvi1de(DataTable scr, SubSubject mh, string made, int socl)
        {
            DataRow[] rowArray;
            string text = "abcde";
            string[] strArray = new string[socl];
            for (int i = 1; i <= mh.QuestCount; i++)
            {
                string str2;
                rowArray = scr.Select(string.Format(ktCauhoi, mh.Nbr, i, made, "cauhoi"));
                if (rowArray.Length == 0)
                {
                    MsgBox.Show("Đề " + made + ". Không tìm thấy câu hỏi " + i.AsString(), FormBase.ProductInfo.Value);
                    return false;
                }
                rowArray = scr.Select(string.Format(ktCauhoi, mh.Nbr, i, made, "cautron"));
                if (rowArray.Length == 0)
                {
                    MsgBox.Show("Đề " + made + ". Không tìm thấy câu trộn " + i.AsString(), FormBase.ProductInfo.Value);
                    return false;
                }
                for (int j = 1; j <= socl; j++)
                {
                    str2 = ((string)rowArray[0]["troncl" + j.AsString()].AsString()).LowerCase();
                    if ((text.IndexOf(str2) < 0) || (((string)rowArray[0]["troncl" + j.AsString()].AsString()).Length != 1))
                    {
                        MsgBox.Show("Đề " + made + ". Hoán vị câu trộn " + i.AsString() + " không đúng.", FormBase.ProductInfo.Value);
                        return false;
                    }
                    strArray[j - 1] = str2;
                }
                // strArray is reused across questions, but all socl slots are overwritten before
                // each sort.
                Array.Sort<string>(strArray);
                for (int k = 0; k < socl; k++)
                {
                    if (text[k] != strArray[k][0])
                    {
                        MsgBox.Show("Đề " + made + ". Hoán vị câu trộn " + i.AsString() + " thiếu lựa chọn " + ((string)text[k].AsString()).UpperCase() + ".", FormBase.ProductInfo.Value);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs one import: type 0 exam codes, 1 shuffles, 2 standard key, any other value per-code
        /// keys. LoadOption("") refreshes the current paper's settings first, because KtHoanvi
        /// reads nNoOfAnswers. Only the "data" sheet is read. Returns true once an import ran, even
        /// when 0 rows were saved.
        /// </summary>
        public static bool DoImport(int type)
        {
            LoadOption("");
            string str = "\n(Nếu file Excel thì nằm trong Sheet tên Data)";
            switch (type)
            {
                case 0:
                    MsgBox.Show("Chọn file có cấu trúc: 'mamon,made'." + str, FormBase.ProductInfo.Value);
                    break;

                case 1:
                    MsgBox.Show("Chọn file có cấu trúc: 'mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5'." + str, FormBase.ProductInfo.Value);
                    break;

                case 2:
                    MsgBox.Show("Chọn file có cấu trúc: 'mamon,cauhoi,dapan,diem'." + str, FormBase.ProductInfo.Value);
                    break;

                default:
                    MsgBox.Show("Chọn file có cấu trúc: 'mamon,made,cautron,dapan,diem'." + str, FormBase.ProductInfo.Value);
                    break;
            }
            string path = Vars.OpenFile();
            if (path != "")
            {
                DataTable src = ExternalData.ReadData(path, "data", "YES");
                // For a grouped paper, every type except 0 keeps rows whose mamon is any
                // sub-subject; otherwise only rows for the current paper's own code are kept.
                IEnumerable<DataRow> source = (type != 0) && PublicVars.CurPaperInfo.IsGroup ? (from r in src.AsEnumerable()
                                                                                                where PubFuncs.ChildListSubject().FirstOrDefault<SubSubject>(m => m.Nbr == r["mamon"].AsString()) != null
                                                                                                select r) : (from r in src.AsEnumerable()
                                                                                                             where r["mamon"].AsString() == PublicVars.CurPaperInfo.Nbr
                                                                                                             select r);
                if (cancel)
                {
                    Program.StopWait();
                    return false;
                }
                if (source.Count<DataRow>() == 0)
                {
                    Program.StopWait();
                    MsgBox.Show("Chọn trang import không đúng!\nImport được 0 dòng.");
                    return false;
                }
                DataTable table = source.CopyToDataTable<DataRow>();
                // A made column read as a non-string type is renamed and rebuilt as text through
                // ParseInt; ToList forces the lazy Select, so the assignments actually run for
                // each row.
                if (table.Columns.Contains("made") && (table.Columns["made"].DataType != typeof(string)))
                {
                    table.Columns["made"].ColumnName = "__made";
                    table.Columns.Add("made");
                    (from r in table.AsEnumerable()
                     select r["made"] = (string)StringFunctions.ParseInt(r["__made"], 0).ToString()).ToList<object>();
                }
                int num = 0;
                try
                {
                    switch (type)
                    {
                        case 0:
                            num = ImportDethi(table);
                            break;

                        case 1:
                            num = ImportHoanvi(table);
                            break;

                        case 2:
                            num = ImportDapan(table);
                            break;

                        default:
                            num = ImportDapanAll(table);
                            break;
                    }
                }
                catch (Exception exception)
                {
                    // The wait indicator is stopped before the exception goes on to the caller.
                    Program.StopWait();
                    throw exception;
                }
                Program.StopWait();
                MsgBox.Show("Đã import thành công: " + num.AsString() + " dòng.", FormBase.ProductInfo.Value);
                Program.StopWait();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces all exam codes of the current group: existing rows are deleted, then rows whose
        /// mamon equals the group code are inserted one by one; a failed insert is skipped and not
        /// counted.
        /// </summary>
        public static int ImportDethi(DataTable src)
        {
            if ((src == null) && !cancel)
            {
                MsgBox.Show("Chọn trang import không đúng!\nImport được 0 dòng.");
                return 0;
            }
            if (cancel)
            {
                return 0;
            }
            if (!KtDethi(src))
            {
                return 0;
            }
            DbConnect.ExecSql("Delete From dethi where mamon=@0", new object[] { PublicVars.CurSubjectGroup.Nbr });
            DataRow[] rowArray = src.Select(string.Format(ktMamon, PublicVars.CurSubjectGroup.Nbr));
            int num = 0;
            foreach (DataRow row in rowArray)
            {
                try
                {
                    DbConnect.ExecSql("Insert into dethi (mamon,made) values (@0,@1)", new object[] { row["mamon"].AsString(), row["made"].AsString() });
                    num++;
                }
                catch
                {
                }
            }
            return num;
        }

        /// <summary>
        /// For each sub-subject present in src, deletes its shuffle rows and saves the new ones;
        /// returns the number of rows passed to SaveHoanvi.
        /// </summary>
        public static int ImportHoanvi(DataTable src)
        {
            if ((src == null) && !cancel)
            {
                MsgBox.Show("Chọn trang import không đúng!\nImport được 0 dòng.");
                return 0;
            }
            if (cancel)
            {
                return 0;
            }
            if (!KtHoanvi(src))
            {
                return 0;
            }
            int num = 0;
            foreach (SubSubject subject in PubFuncs.ChildListSubject())
            {
                DataRow[] drs = src.Select(string.Format(ktMamon, subject.Nbr));
                if (drs.Length != 0)
                {
                    DbConnect.ExecSql("Delete From hoanvi where mamon=@0", new object[] { subject.Nbr });
                    SaveHoanvi(drs);
                    num += drs.Length;
                }
            }
            return num;
        }

        /// <summary>
        /// Reads true when the stored flag is set or when the build's FullVersion differs from the
        /// edition compared here, so false takes effect only in that edition.
        /// </summary>
        public static bool MarkWithStd
        {
            get
            {
                return (markWithStd || (SelvaRa.Common.CommForVersion.FullVersion != AppVersion.McTestLite));
            }
            set
            {
                markWithStd = value;
            }
        }

        /// <summary>
        /// Loads a subject's marking settings into the static fields; an empty code means the
        /// current paper. QuestCount is written onto CurPaperInfo even when another subject is
        /// read. If no row exists, every field keeps its previous value.
        /// </summary>
        public static void LoadOption(string mamon = "")
        {
            mamon = string.IsNullOrEmpty(mamon) ? PublicVars.CurPaperInfo.Nbr : mamon;
            DataTable table = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", new object[] { mamon });
            if (table.Rows.Count > 0)
            {
                PublicVars.CurPaperInfo.QuestCount = StringFunctions.ParseInt(table.Rows[0]["NoOfQuestions"], 0);
                From1 = StringFunctions.ParseInt(table.Rows[0]["From1"], 0);
                From2 = StringFunctions.ParseInt(table.Rows[0]["From2"], 0);
                No1 = StringFunctions.ParseInt(table.Rows[0]["NoQuest1"], 0);
                No2 = StringFunctions.ParseInt(table.Rows[0]["NoQuest2"], 0);
                MarkOpt = StringFunctions.ParseInt(table.Rows[0]["MarkOpt"], 0);
                Minus = StringFunctions.ParseDec(table.Rows[0]["Minus"]);
                // Only a stored true enables the flag; null and false both give false.
                bool? nullable = (bool?)table.Rows[0].Field<bool?>("AnswerOption");
                bool flag = true;
                MarkWithStd = ((nullable.GetValueOrDefault() == flag) && nullable.HasValue);
                nullable = (bool?)table.Rows[0].Field<bool?>("SkipSwap");
                flag = true;
                SkipSwapCheck = ((nullable.GetValueOrDefault() == flag) && nullable.HasValue);
                RoundMode = StringFunctions.ParseInt(table.Rows[0]["RoundMode"], 0);
                nNoOfAnswers = StringFunctions.ParseInt(table.Rows[0]["NoOfAnswers"], 0);
                MaxPoint = StringFunctions.ParseDec(table.Rows[0]["MaxPoint"]);
                MinPoint = StringFunctions.ParseDec(table.Rows[0]["MinPoint"]);
                if (!string.IsNullOrEmpty(table.Rows[0]["quidiem"].AsString()))
                {
                    quidiem = Coding.JSONDeserialize<List<QuiDiem>>(table.Rows[0]["quidiem"].AsString());
                }
                else
                {
                    quidiem = new List<QuiDiem>();
                }
                if (RoundMode <= 0)
                {
                    RoundMode = 2;
                }
                // When the current paper is not the group itself, the group's row overrides
                // MarkWithStd, SkipSwapCheck, RoundMode and nNoOfAnswers, while the blocks,
                // bounds, Minus and quidiem stay from the subject.
                if (PublicVars.CurPaperInfo.Nbr != PublicVars.CurSubjectGroup.Nbr)
                {
                    table = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", new object[] { PublicVars.CurSubjectGroup.Nbr });
                    nullable = (bool?)table.Rows[0].Field<bool?>("AnswerOption");
                    flag = true;
                    MarkWithStd = ((nullable.GetValueOrDefault() == flag) && nullable.HasValue);
                    nullable = (bool?)table.Rows[0].Field<bool?>("SkipSwap");
                    flag = true;
                    SkipSwapCheck = ((nullable.GetValueOrDefault() == flag) && nullable.HasValue);
                    RoundMode = StringFunctions.ParseInt(table.Rows[0]["RoundMode"], 0);
                    if (RoundMode <= 0)
                    {
                        RoundMode = 2;
                    }
                    nNoOfAnswers = StringFunctions.ParseInt(table.Rows[0]["NoOfAnswers"], 0);
                }
            }
        }

        /// <summary>
        /// Builds a table of keys indexed by exam code, one per distinct made in dethi for the
        /// current group. With SkipSwapCheck, a single key under "" is built instead. No codes give
        /// an empty table, for which Mark scores 0.
        /// </summary>
        private static Hashtable LoadDapan(string mamon)
        {
            Hashtable hashtable = new Hashtable();
            if (SkipSwapCheck)
            {
                hashtable.Add("", LoadDapan(mamon, ""));
                return hashtable;
            }
            DataTable table = DbConnect.Select("Select distinct made From dethi Where mamon=@0", new object[] { PublicVars.CurSubjectGroup.Nbr });
            foreach (DataRow row in table.Rows)
            {
                hashtable.Add(row["made"].AsString(), LoadDapan(mamon, row["made"].AsString()));
            }
            return hashtable;
        }

        /// <summary>
        /// Builds one key as parallel arrays: dapan letters, diem weights and diemtru deductions.
        /// Rows for every sub-subject in ChildListSubject are appended in list order, which is why
        /// the core DoMark indexes them with Start-1.
        /// </summary>
        public static Hashtable LoadDapan(string mamon, string made)
        {
            string sqlString = "";
            if (!SkipSwapCheck && MarkWithStd)
            {
                // The standard key is translated through the shuffle: each standard question is
                // placed at its cautron position, and its letter is the troncl slot holding the
                // original answer. If the answer is C and troncl2 is C, the key says B; no match
                // gives Z. The SQLite = comparison is case-sensitive here.
                sqlString = "Select hv.cautron as cauhoi, da.diem, da.diemtru, " + "case da.dapan when hv.troncl1 then 'A' when hv.troncl2 then 'B' when hv.troncl3 then 'C' " + "when hv.troncl4 then 'D' when hv.troncl5 then 'E' else 'Z' end as dapan " + "From dapan as da inner join hoanvi as hv on da.mamon=hv.mamon And da.cauhoi=hv.cauhoi " + "Where da.mamon=@0 And hv.made=@1 And (da.made='' Or da.made is null) " + "Order by hv.cautron";
            }
            else
            {
                // Without translation, the key is read directly: the standard rows when
                // SkipSwapCheck is on, otherwise the rows stored for that exam code.
                sqlString = "Select cauhoi,dapan,diem,diemtru From dapan Where mamon=@0";
                if (SkipSwapCheck)
                {
                    sqlString = sqlString + " And (made='' Or made is null)";
                }
                else
                {
                    sqlString = sqlString + " And made=@1";
                }
                sqlString = sqlString + " Order by cauhoi";
            }
            Hashtable hashtable = new Hashtable();
            List<char> list = new List<char>();
            List<decimal> list2 = new List<decimal>();
            List<decimal> list3 = new List<decimal>();
            List<SubSubject> list4 = PubFuncs.ChildListSubject();
            foreach (SubSubject subject in list4)
            {
                DataTable table = DbConnect.Select(sqlString, new object[] { subject.Nbr, made });
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Only the first character is kept, in upper case; an empty answer gives the
                    // default char, which matches no response letter.
                    list.Add(((string)((string)table.Rows[i]["dapan"].AsString()).UpperCase()).FirstOrDefault<char>());
                    // With a conversion table each weight is 1, so the raw total is the count of
                    // correct answers minus deductions.
                    list2.Add((quidiem.Count == 0 ? StringFunctions.ParseDec(table.Rows[i]["diem"]) : 1M));
                    list3.Add(StringFunctions.ParseDec(table.Rows[i]["diemtru"]));
                }
            }
            hashtable.Add("dapan", list.ToArray());
            hashtable.Add("diem", list2.ToArray());
            hashtable.Add("diemtru", list3.ToArray());
            return hashtable;
        }

        /// <summary>
        /// Inserts shuffle rows in one transaction on a shared command; every row must carry
        /// columns troncl1 to troncl5, even when fewer options are used, and nulls are stored as
        /// "".
        /// </summary>
        private static void SaveHoanvi(DataRow[] drs)
        {
            SQLiteConnection connection = DbConnect.Connection;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            using (SQLiteTransaction trans = connection.BeginTransaction())
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    foreach (DataRow row in drs)
                    {
                        DbConnect.BatchSave(command, "Insert into hoanvi(mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5) Values(@0,@1,@2,@3,@4,@5,@6,@7,@8)", new object[] { row["mamon"], row["made"], row["cauhoi"], row["cautron"], AnsConvert(row["troncl1"]), AnsConvert(row["troncl2"]), AnsConvert(row["troncl3"]), AnsConvert(row["troncl4"]), AnsConvert(row["troncl5"]) });
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Copies the standard key of the current paper from ____ExportDapan, without diem or
        /// diemtru. In auto mode it runs only when no standard key exists; otherwise it asks before
        /// replacing one.
        /// </summary>
        public static void SynStandard(bool auto)
        {
            DataTable table = DbConnect.Select("Select cauhoi From dapan Where mamon=@0 And (made='' Or made is null) Limit 1", new object[] { PublicVars.CurPaperInfo.Nbr });
            if ((table.Rows.Count > 0) && !auto)
            {
                if (MsgBox.Show("Môn thi đã có đáp án chuẩn, thay thế?", FormBase.ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            if ((table.Rows.Count > 0) && auto)
            {
                return;
            }
            DbConnect.ExecSql("Delete From dapan Where mamon=@0 And (made is null Or made='')", new object[] { PublicVars.CurPaperInfo.Nbr });
            DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan) Select mamon,'' as made,cauhoi,dapan From ____ExportDapan Where mamon=@0", new object[] { PublicVars.CurPaperInfo.Nbr });
        }

        /// <summary>
        /// Copies the current paper's shuffles from ____ExportHoanvi under the same auto and
        /// confirm rules; returns true only when rows were copied.
        /// </summary>
        public static bool SynSwap(bool auto)
        {
            DataTable table = DbConnect.Select("Select cauhoi From hoanvi Where mamon=@0 Limit 1", new object[] { PublicVars.CurPaperInfo.Nbr });
            if ((table.Rows.Count > 0) && !auto)
            {
                if (MsgBox.Show("Môn thi đã có công thức trộn đề, thay thế?", FormBase.ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
            }
            if ((table.Rows.Count > 0) && auto)
            {
                return false;
            }
            DbConnect.ExecSql("Delete From hoanvi Where mamon=@0", new object[] { PublicVars.CurPaperInfo.Nbr });
            DataTable drs = DbConnect.Select("Select mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5 From ____ExportHoanvi Where mamon=@0", new object[] { PublicVars.CurPaperInfo.Nbr });
            SaveHoanvi(drs.AsEnumerable().ToArray<DataRow>());
            return (drs.Rows.Count > 0);
        }

        /// <summary>
        /// Copies the current group's exam codes from ____ExportDethi under the same rules; returns
        /// true after copying, even when the source had no rows.
        /// </summary>
        public static bool SynSwapCode(bool auto)
        {
            DataTable table = DbConnect.Select("Select made From dethi Where mamon=@0 Limit 1", new object[] { PublicVars.CurSubjectGroup.Nbr });
            if ((table.Rows.Count > 0) && !auto)
            {
                if (MsgBox.Show("Môn thi đã có mã đề, thay thế?", FormBase.ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }
            }
            if ((table.Rows.Count > 0) && auto)
            {
                return false;
            }
            DbConnect.ExecSql("Delete From dethi Where mamon=@0", new object[] { PublicVars.CurSubjectGroup.Nbr });
            DbConnect.ExecSql("Insert Into dethi(mamon,made) Select mamon,made From ____ExportDethi Where mamon=@0", new object[] { PublicVars.CurSubjectGroup.Nbr });
            return true;
        }
    }
}
