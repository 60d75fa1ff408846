/*
 * Turns question rows into QuestionNode objects in a MirenoTree, either by creating new nodes or
 * by refreshing an existing node in place. A row flagged GroupYN becomes a combo node; its child
 * questions are loaded by a second query on ParentID and attached beneath it. Single and child
 * questions get their answer letter and per-answer swap flags from the row. All queries go through
 * the shared ToolTipProvider.conn. When that connection is DbConnect.Connection, the lookups are
 * limited to the current paper's ID bound as SubjectID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aga.Controls.Tree;
using System.Data;
using SelvaRa.Question;
using System.Collections;
using ElteLor.Utilities;
using System.Drawing;
using SelvaRa.Common;

namespace SelvaRa.TreeHelper
{
    public class QuestionHelper
    {
        /// <summary>
        /// Builds a qtChild node from one row and adds it at the tree's top level, not under a
        /// parent node.
        /// </summary>
        public static void SetChildQuestNode(MirenoTree tree, DataRow questRow)
        {
            QuestionNode qNode;

            DataRow quest = questRow;

            qNode = new QuestionNode(quest["QuestionID"].AsString()) { Nbr = quest["QuestionNbr"].AsString(), OrderNo = quest["ChildOrderNo"].AsString() };
            // The description shown for a child node is its order number, not its question number.
            qNode.Descr = qNode.OrderNo.AsString();
            qNode.SubjectID = (Guid)quest["SubjectID"];
            if (quest.Table.Columns.Contains("OSubjectID"))
                qNode.BankID = quest.Field<Guid?>("OSubjectID").GetValueOrDefault();

            qNode.QuestionType = QuestionType.qtChild;

            qNode.A1Swap = quest["Answer1SwapYN"].AsString() == "True";
            qNode.A2Swap = quest["Answer2SwapYN"].AsString() == "True";
            qNode.A3Swap = quest["Answer3SwapYN"].AsString() == "True";
            qNode.A4Swap = quest["Answer4SwapYN"].AsString() == "True";
            qNode.A5Swap = quest["Answer5SwapYN"].AsString() == "True";
            // TheAnswer is stored as a number starting at 1, and adding 64 maps 1..5 to 'A'..'E'.
            // For example, 3 gives 67, which becomes "C". Any other value, including 0, becomes
            // "-".
            int ansnbr = Convert.ToInt32(quest["TheAnswer"]) + 64;
            if (ansnbr >= 65 && ansnbr <= 69)
                qNode.TheAnswer = ((char)ansnbr).AsString();
            else
                qNode.TheAnswer = "-";

            qNode.SkipAnswers = quest["SkipAnswersYN"].AsString() == "True";
            qNode.NoOfAnswers = Convert.ToInt32(quest["NoOfAnswers"]);
            qNode.ChildSwapYN = quest["ChildSwapYN"].AsString() == "True";

            tree.DataNodes.Add(qNode);
        }

        /// <summary>
        /// Passing a null updNode means a new node is always created.
        /// </summary>
        public static void AddQuestNodeFull(MirenoTree tree, BaseNode parent, DataRow quest, Hashtable QExcept)
        {
            AddQuestNodeFull(tree, parent, quest, null, QExcept);
        }

        /// <summary>
        /// Reads NoOfAnswers and falls back to 4 if the value will not convert. It writes false
        /// into the row's swap flags for answer slots past that count, which changes the DataRow
        /// itself. It then copies all five flags onto the node.
        /// </summary>
        private static void SetAnswerSwap(ref QuestionNode node, DataRow dr)
        {
            int tans = 4;
            try
            {
                tans = Convert.ToInt32(dr["NoOfAnswers"]);
            }
            catch 
            {
            }
            try
            {
                // With NoOfAnswers = 3, the loop runs for c = 4 and 5, so Answer4SwapYN and
                // Answer5SwapYN become false.
                for (int c = tans + 1; c <= 5; ++c)
                    dr["Answer" + c.AsString() + "SwapYN"] = false;

                node.A1Swap = dr["Answer1SwapYN"].AsString() == "True";
                node.A2Swap = dr["Answer2SwapYN"].AsString() == "True";
                node.A3Swap = dr["Answer3SwapYN"].AsString() == "True";
                node.A4Swap = dr["Answer4SwapYN"].AsString() == "True";
                node.A5Swap = dr["Answer5SwapYN"].AsString() == "True";
            }
            catch
            { 
            }
        }

        public static void AddQuestNodeFull(MirenoTree tree, BaseNode parent, String questid, BaseNode updNode, Hashtable QExcept)
        {
            string sSubject = "";            
            if (ToolTipProvider.conn == DbConnect.Connection)
                sSubject = " And SubjectID=@1";

            DataTable dt = DbConnect.Select("Select * From vQQuestionListBrief Where QuestionID=@0" + sSubject, ToolTipProvider.conn,
                    new Guid(questid), PublicVars.CurPaperInfo.ID);

            // An id with no matching row makes Rows[0] throw.
            AddQuestNodeFull(tree, parent, dt.Rows[0], updNode, QExcept);
        }

        public static void AddQuestNodeFull(MirenoTree tree, BaseNode parent, DataRow quest, BaseNode updNode, Hashtable QExcept)
        {
            // A question whose QuestionID is a key in QExcept is skipped, together with any
            // children it has.
            if (QExcept != null && QExcept.ContainsKey(quest["QuestionID"]))
                return;

            QuestionNode qNode;

            DataRow drQuest = quest;

            // A new node goes under the parent, or at the top level when the parent is null.
            // Otherwise updNode is reused and its fields are overwritten.
            if (updNode == null)
            {
                qNode = new QuestionNode(drQuest["QuestionID"].AsString());
                if (parent != null)
                    parent.Nodes.Add(qNode);
                else
                    tree.DataNodes.Add(qNode);
            }
            else
            {
                qNode = (QuestionNode)updNode;
            }

            qNode.Nbr = drQuest["QuestionNbr"].AsString();
            qNode.SubjectID = (Guid)drQuest["SubjectID"];
            if (drQuest.Table.Columns.Contains("OSubjectID"))
                qNode.BankID = drQuest.Field<Guid?>("OSubjectID").GetValueOrDefault();

            qNode.SkipAnswers = drQuest["SkipAnswersYN"].AsString() == "True";
            // Each optional column is read in its own try block. A missing column or a failed cast
            // leaves that field at its earlier value, and the remaining fields are still filled.
            try
            {
                qNode.NoOfAnswers = Convert.ToInt32(drQuest["NoOfAnswers"]);
            }
            catch
            {
            }
            try
            {
                qNode.QClass = drQuest["ClassNbr"].AsString();
            }
            catch
            { 
            }
            try
            {
                qNode.ClassID = (Guid)drQuest["ClassID"];
            }
            catch
            {
            }
            try
            {
                qNode.DiffID = drQuest["DiffID"].AsString();
            }
            catch
            {
            }
            try
            {
                qNode.QVersion = drQuest["QVersion"].AsString();
            }
            catch
            {
            }
            try
            {
                qNode.Used = StringFunctions.ParseInt(drQuest["Used"], 0).AsString();
            }
            catch
            {
            }

            // A question used at least once is shown in red. Otherwise the node keeps its current
            // colour.
            qNode.TextColor = (StringFunctions.ParseInt(qNode.Used, 0) > 0) ? Color.Red : qNode.TextColor;

            if (drQuest["NoOfChildren"] != DBNull.Value)
                qNode.NoOfChildren = Convert.ToInt16(drQuest["NoOfChildren"]);

            if (drQuest["GroupYN"].AsString() == "True")
            {
                // For example, Nbr "12" with 3 children gives "12 (3)".
                qNode.Descr = qNode.Nbr + " (" + drQuest["NoOfChildren"].AsString() + ")";
                qNode.QuestionType = QuestionType.qtCombo;
                qNode.TheAnswer = "-";
                // The check here is against DbConnect.CnMain: the subject filter is dropped for
                // that connection and added for any other.
                string sSubject = (ToolTipProvider.conn == DbConnect.CnMain) ? " " : " And SubjectID=@1";
                // Children come back ordered by TestOrderNo and then ChildOrderNo, which sets
                // their order under the combo node.
                DataTable dtChilds = DbConnect.Select("Select * FROM Question WHERE ParentID=@0" + sSubject + " Order by TestOrderNo, ChildOrderNo",
                        ToolTipProvider.conn, qNode.Guid, PublicVars.CurPaperInfo.ID);

                QuestionNode childNode;
                int idx = 0;
                foreach (DataRow dr in dtChilds.Rows)
                {
                    // When updating, existing child nodes are reused by position. If the index
                    // runs past the existing children, the indexer throws and a fresh node is
                    // built instead.
                    if (updNode != null)
                    {
                        try
                        {
                            childNode = updNode.Nodes[idx++] as QuestionNode;
                        }
                        catch
                        {
                            childNode = new QuestionNode(dr["QuestionID"].AsString());
                        }
                    }
                    else
                        childNode = new QuestionNode(dr["QuestionID"].AsString());

                    childNode.Nbr = dr["QuestionNbr"].AsString();
                    childNode.Descr = childNode.Nbr;
                    childNode.SubjectID = (Guid)dr["SubjectID"];
                    childNode.QuestionType = QuestionType.qtChild;
                    try
                    {
                        childNode.TheAnswer = AnswerHelper.ChangeToABC(dr["TheAnswer"]);
                    }
                    catch
                    {
                    }
                    try
                    {
                        childNode.ChildSwapYN = dr["ChildSwapYN"].AsString() == "True";
                    }
                    catch
                    {
                    }
                    try
                    {
                        childNode.SkipAnswers = dr["SkipAnswersYN"].AsString() == "True";
                    }
                    catch
                    {
                    }
                    try
                    {
                        childNode.NoOfAnswers = Convert.ToInt32(dr["NoOfAnswers"]);
                    }
                    catch
                    {
                    }

                    // ParentID links each child back to its combo node's Guid.
                    childNode.ParentID = qNode.Guid;

                    // SetAnswerSwap also clears the surplus swap flags in the child's own DataRow.
                    SetAnswerSwap(ref childNode, dr);

                    qNode.Nodes.Add(childNode);
                }
            }
            else
            {
                // A non-group question shows its number as its description and is typed qtSingle.
                qNode.Descr = qNode.Nbr;
                qNode.QuestionType = QuestionType.qtSingle;
                if (drQuest["TheAnswer"].AsString() == null)
                {
                    qNode.TheAnswer = "-";
                }
                else
                {
                    qNode.TheAnswer = AnswerHelper.ChangeToABC(drQuest["TheAnswer"]);
                }

                SetAnswerSwap(ref qNode, drQuest);
            }
        }

        /// <summary>
        /// Runs the given SQL on ToolTipProvider.conn and adds one top-level node per row.
        /// </summary>
        public static void AddQuestionNodesFull(MirenoTree tree, String sql, bool replace, Hashtable QExcept, params object[] prams)
        {
            // With replace, the top-level nodes are cleared first and every row is added.
            if (replace)
                tree.DataNodes.Clear();

            DataTable dt = DbConnect.Select(sql, ToolTipProvider.conn, prams);

            foreach (DataRow drQuest in dt.Rows)
            {
                if (!replace)
                {
                    // Without replace, a row is added only when no QuestionNode with that
                    // QuestionID is found in the tree, which prevents duplicates across repeated
                    // loads.
                    if (tree.FindNode(drQuest["QuestionID"].AsString(), typeof(QuestionNode)) == null)
                        AddQuestNodeFull(tree, null, drQuest, QExcept);
                }
                else
                {
                    AddQuestNodeFull(tree, null, drQuest, QExcept);
                }
            }
        }
    }
}
