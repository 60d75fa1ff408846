/*
 * Shuffles the question order and answer order of one swapped paper in an in-memory DataTable,
 * then renumbers OrderNo and writes it back to SwapPaperQuestion. The flags GroupYN, ChildYN,
 * ChildSwapYN and AnswerNSwapYN decide which rows and answers may move. Only OrderNo is written to
 * the database; the answer swaps stay in the table rows.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using SelvaRa.Common;
using SelvaRa.TreeHelper;

using ElteLor.Data;

using Aga.Controls.Tree;
using SelvaRa.Sample;
using System.Data.SQLite;

namespace SelvaRa.Exam
{
    class SwapTools
    {
        /// <summary>
        /// A single shared generator means repeated calls in quick succession do not reseed and
        /// repeat the same sequence.
        /// </summary>
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// For each i below NoOfAnswers, a random r in [0, num) is drawn, and a[i] and a[r] are
        /// swapped only if both positions are flagged swappable. Example: num=4 and YN=[T,T,F,T];
        /// i=0,r=3 swaps; i=1,r=2 does nothing. NoOfAnswers must be at most 5. A value of zero or
        /// one that cannot be parsed gives no swaps.
        /// </summary>
        static void SwapAnswers(ref DataRow q)
        {
            if (StringFunctions.AsString(q["GroupYN"]) == "True") return;

            bool[] YN = new[]
            {
                StringFunctions.AsString(q["Answer1SwapYN"]) == "True",
                StringFunctions.AsString(q["Answer2SwapYN"]) == "True",
                StringFunctions.AsString(q["Answer3SwapYN"]) == "True",
                StringFunctions.AsString(q["Answer4SwapYN"]) == "True",
                StringFunctions.AsString(q["Answer5SwapYN"]) == "True"
            };

            string[] a = new[]
            {
                StringFunctions.AsString(q["Answer1"]),
                StringFunctions.AsString(q["Answer2"]),
                StringFunctions.AsString(q["Answer3"]),
                StringFunctions.AsString(q["Answer4"]),
                StringFunctions.AsString(q["Answer5"])
            };

            int r;
            int num = StringFunctions.ParseInt(q["NoOfAnswers"], 0);
            string t;

            Random rn = Rnd;
            for (int i = 0; i < num; i++)
            {
                r = rn.Next(num);
                if (i != r && YN[i] && YN[r])
                {
                    t = a[i];
                    a[i] = a[r];
                    a[r] = t;
                }
            }

            // DataRow is a reference type, so these writes change the caller's row in place.
            q["Answer1"] = a[0];
            q["Answer2"] = a[1];
            q["Answer3"] = a[2];
            q["Answer4"] = a[3];
            q["Answer5"] = a[4];
        }
        /// <summary>
        /// For each row, the answers are shuffled first, then the row's OrderNo is traded with a
        /// random row in the same array. A child row without ChildSwapYN never moves, and it is
        /// never chosen as a partner. The array itself is not reordered.
        /// </summary>
        static void SwapQuestions(DataRow[] drs)
        {
            int i, tmp;
            Random rn = Rnd;
            for (int j = 0; j < drs.Length; j++)
            {
                SwapAnswers(ref drs[j]);
                i = rn.Next(drs.Length);

                if (StringFunctions.AsString(drs[j]["ChildYN"]) == "True" &&
                    StringFunctions.AsString(drs[j]["ChildSwapYN"]) != "True")
                    continue;

                if (j != i && 
                    (StringFunctions.AsString(drs[i]["ChildYN"]) != "True" || 
                    StringFunctions.AsString(drs[i]["ChildSwapYN"]) == "True"))
                {
                    tmp = StringFunctions.ParseInt(drs[j]["OrderNo"], 0);
                    drs[j]["OrderNo"] = drs[i]["OrderNo"];
                    drs[i]["OrderNo"] = tmp;
                }
            }
        }
        /// <summary>
        /// GroupCount is read for the current subject; any failure, such as there being no row,
        /// leaves g at 0.
        /// </summary>
        public static void SwapQuestions(Guid paper)
        {
            int g = 0;
            try
            {
                g = StringFunctions.ParseInt(
                    DbConnect.Select(@"Select GroupCount From Subject Where SubjectID=@0",
                    PublicVars.CurPaperInfo.ID).Rows[0][0], 0);
            }
            catch
            {
            }

            // A count below 2 means no grouping; for example, 1 becomes 0 and the whole paper is
            // shuffled as one pool.
            if (g < 2) g = 0;
            // PublicVars.ESwapPaperQuestionAll must yield a source aliased swpq. @0 is the subject
            // ID and @1 is the paper.
            DataTable tb = DbConnect.Select(@"Select swpq.*, GroupNo From " + PublicVars.ESwapPaperQuestionAll + ", Question q Where q.QuestionID=swpq.QuestionID And PaperID=@1 And q.SubjectID=@0 Order By swpq.OrderNo", PublicVars.CurPaperInfo.ID, paper);

            if (g == 0)
            {
                // Top-level questions shuffle among themselves; then each group's children shuffle
                // only among themselves, so children never trade places with top-level questions.
                DataRow[] drs = tb.Select("ChildYN=False");
                SwapQuestions(drs);
                drs = tb.Select("GroupYN=True");
                DataRow[] t;
                foreach (DataRow dr in drs)
                 {
                     // ParentID and QuestionID are compared as Guids through DataTable Convert
                     // expressions.
                     t = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + StringFunctions.AsString(dr["QuestionID"]) + "','System.Guid')");
                     SwapQuestions(t);
                 }
            }
            else
            {
                DataRow[] drs, t;
                for (int i = 1; i <= g; i++)
                {
                    // Each group number from 1 to g is shuffled on its own. Rows whose GroupNo is
                    // outside that range are not shuffled in this branch.
                    drs = tb.Select("GroupNo=" + StringFunctions.AsString(i) + " And ChildYN=False");
                    SwapQuestions(drs);
                    drs = tb.Select("GroupYN=True And GroupNo=" + StringFunctions.AsString(i));
                    foreach (DataRow dr in drs)
                    {
                        t = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + StringFunctions.AsString(dr["QuestionID"]) + "','System.Guid')");
                        SwapQuestions(t);
                    }
                }
            }

            tb.DefaultView.Sort = "GroupNo,OrderNo";
            // Renumbering: each top-level question gets n, its children get n+1, n+2 and so on,
            // and then n rises by 100. Example: a group with two children at 100 gets children 101
            // and 102, and the next question gets 202.
            int n = 100;
            foreach (DataRow dr in tb.Select("ChildYN=False", "GroupNo,OrderNo"))
            {
                if (StringFunctions.AsString(dr["ChildYN"]) != "True")
                {
                    dr["OrderNo"] = n;
                    DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo=@2 Where QuestionID=@0 And PaperID=@1", dr["QuestionID"], paper, dr["OrderNo"]);
                }

                if (StringFunctions.AsString(dr["GroupYN"]) == "True")
                {
                    // Children are taken in their shuffled OrderNo, so the order within a group
                    // survives renumbering.
                    DataRow[] t = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + StringFunctions.AsString(dr["QuestionID"]) + "','System.Guid')", "OrderNo");
                    foreach (DataRow t2 in t)
                    {
                        t2["OrderNo"] = n += 1;
                        DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo=@2 Where QuestionID=@0 And PaperID=@1", t2["QuestionID"], paper, t2["OrderNo"]);
                    }
                }

                n += 100;
            }
        }
    }
}
