/*
 * Builds a tree of a sample paper's questions from the database. If the paper has SamplePaperGroup
 * rows, each group becomes a node in GroupNo order, and its questions are added beneath it.
 * Otherwise questions are added without a parent group. Only questions with ChildYN null or 0 are
 * read.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using ElteLor.Utilities.FontConvert;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvaRa.Common;

namespace SelvaRa.Sample
{
    class SampleCommon
    {
        /// <summary>
        /// Holds the number of group rows from the last LoadSamplePaper call, where 0 means that
        /// paper had no groups.
        /// </summary>
        public static int GroupCount = 0;

        public SampleCommon()
        {
        }

        public static ArrayList LoadSamplePaper(Aga.Controls.Tree.MirenoTree tree, Guid SubjectID)
        {
            DataTable dt = DbConnect.Select("Select * From SamplePaperGroup Where PaperID=@0 Order By GroupNo", SubjectID);
            ArrayList aryTbId = new ArrayList();

            GroupCount = dt.Rows.Count;
            tree.SuspendLayout();
            if (dt.Rows.Count > 0)  //Group형
            {
                DataTable dt2;
                SelvaRa.TreeHelper.BaseNode grpNode;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    grpNode = SelvaRa.TreeHelper.TreeNodeHelper.AddGroup(tree, dt.Rows[i]);

                    // The group node's Id is matched against Question.GroupNo, and ifnull makes a
                    // null ChildYN count as 0.
                    dt2 = DbConnect.Select("Select * From Question Where SubjectID=@0 And ifnull(ChildYN,0)=0 And GroupNo=@1" +
                        " Order By TestOrderNo, QuestionNbr", SubjectID, grpNode.Id);
                    foreach (DataRow row in dt2.Rows)
                    {
                        SelvaRa.TreeHelper.QuestionHelper.AddQuestNodeFull(tree, grpNode, row, (Hashtable)null);
                    }
                }
            }
            else //Group 없는 형
            {
                DataTable dt2 = DbConnect.Select("Select * From Question Where SubjectID=@0 And ifnull(ChildYN,0)=0 Order By TestOrderNo, QuestionNbr", SubjectID);
                foreach (DataRow row in dt2.Rows)
                {
                    // A null parent group node is passed because this paper has no groups.
                    SelvaRa.TreeHelper.QuestionHelper.AddQuestNodeFull(tree, (SelvaRa.TreeHelper.BaseNode)null, row, (Hashtable)null);
                }
            }

            // Expanding runs once all nodes exist, so every added node is shown open.
            PubFuncs.ExpandAllNode(tree.Root);
            tree.ResumeLayout();
            return aryTbId;
        }
    }
}
