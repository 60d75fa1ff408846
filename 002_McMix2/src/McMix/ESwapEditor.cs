/*
 * Shows a standard exam paper's question tree beside an editable permuted copy, and writes the new
 * question order and answer layout back to the database. On load, GetInfo resolves the related ids
 * from PaperID before both trees are filled. LoadSwapPaper builds the swap tree through
 * AddSwapQuestNode and BuildQuestNode. The random button runs RandomSwap, which shuffles questions
 * and options through SwapQuestions and SwapAns, renumbers, and then rebalances correct-answer
 * letters in DistAnswers. Saving runs SaveQuestion over the tree and then rebuilds the hoanvi
 * rows. Drag-drop and shuffling set bModified, which FormClosing checks.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvaRa.Print;
using SelvaRa.TreeHelper;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.Question;
using SelvaRa.Sample;


namespace SelvaRa.Exam
{
	/// <summary>
	/// Summary description for ESwapPaperEditor.
	/// </summary>
	public class ESwapEditor : FormBase
    {
		/// <summary>
		/// split0 puts the header labels above split1, and split1 places the standard tree on the
		/// left and the swap tree on the right. split2 and split3 each put a tree above a fixed
		/// strip of buttons.
		/// </summary>
		private SplitContainer split0;
		private SplitContainer split1;
		private SplitContainer split2;
		private SplitContainer split3;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
		private MirenoTree tvStd;
		private MirenoTree tvSwap;
		private Button bnPrintStd;
		private Button bnExit;
		private Button bnPrint;
		private Button bnSave;
		private Button bnPrintInfo;
		private Button bnRandom;
		private ElteLor.Windows.Forms.MirenoLabel lblSwapNbr;
		private NodeTextBox nodeTextBox1;
		private NodeTextBox lNbrNode;
		private NodeTextBox nodeTextBox3;
		private NodeTextBox rNbrNode;
		private NodeTextBox nodeTextBox5;
		private NodeTextBox nodeTextBox6;
		private NodeTextBox nodeTextBox7;
		private NodeTextBox nodeTextBox8;
		private NodeTextBox nodeTextBox9;
		private NodeTextBox nodeTextBox10;
        private MirenoContextMenu popupMain;
        private MenuItem mnuitmAutoSwapAnswers;
        private MenuItem mnuitmManualSwapAnswers;
        private NodeTextBox nodeTextBox2;
        /// <summary>
        /// GetInfo matches this value against SwapPaper.PaperID, and SaveQuestion uses it as the
        /// key for SwapPaperQuestion updates, so it must be set before the form loads.
        /// </summary>
        public Guid PaperID;//sample paperID 
		public Guid StdPaperID;
		private Guid SamplePaperID;
		/// <summary>
		/// Holds the number of distinct groups kept by LoadSwapPaper, which is either 0 or at least
		/// 2. DragOver uses it to restrict moves to the same group, and RandomSwap uses it to
		/// choose between per-group and whole-tree shuffling.
		/// </summary>
		private int GroupCount=0;
		private int noOfAnswer;
        private ArrayList subList;
        /// <summary>
        /// Holds the paper number read by GetInfo, which serves as the made key in the hoanvi and
        /// dethi statements.
        /// </summary>
        private String made;
        /// <summary>
        /// Copies this subject's and paper's rows from ____ExportHoanvi into hoanvi only when
        /// hoanvi has none for that pair. RunCmdDefault deletes those rows first, so the copy takes
        /// effect on every save.
        /// </summary>
        internal const string AddHoanviSQL = @"
INSERT INTO hoanvi(mamon, made, cauhoi, cautron, troncl1, troncl2, troncl3, troncl4, troncl5 )
SELECT hv.Mamon, hv.Made, hv.Cauhoi, hv.Cautron, hv.troncl1, hv.troncl2, hv.troncl3, hv.troncl4, hv.troncl5
FROM ____ExportHoanvi hv
WHERE hv.Mamon=@0 AND hv.Made=@1 AND not Exists (select 0 from hoanvi where mamon =@0 And[made]=@1)
";
		
		/// <summary>
		/// Drag-drop and random shuffling set this flag, and FormClosing offers to save when it is
		/// set.
		/// </summary>
		private bool bModified=false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ESwapEditor()
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
		}

		/// <summary>
		/// Keeps the docked split0 50 pixels shorter than the form, which leaves room for the
		/// header above it.
		/// </summary>
		private void ESwapPaperEditor_Resize(object sender, System.EventArgs e)
		{
			this.split0.Height=this.Height-50;
		}

		/// <summary>
		/// Aligns the paper-number label with the right pane and right-aligns Exit, Print and Save.
		/// With a 540-pixel pane and 69-pixel buttons, Exit lands at 461, Print at 389 and Save at
		/// 317.
		/// </summary>
		private void split1_Panel2_Resize(object sender, System.EventArgs e)
		{
			this.lblSwapNbr.Left=this.split1.SplitterWidth+this.split1.SplitterDistance;
			this.bnExit.Left=this.split1.Panel2.Width-this.bnExit.Width-10;
			this.bnPrint.Left=this.bnExit.Left-this.bnPrint.Width-3;
			this.bnSave.Left=this.bnPrint.Left-this.bnSave.Width-3;
		}

		/// <summary>
		/// Reads only the first row of the join, so PaperID must match a swap paper; with no row,
		/// Rows[0] throws. The paper number is appended to the label's existing prefix text, and
		/// NoOfAnswers falls back to 0.
		/// </summary>
		private void GetInfo()
		{
			DataTable dt=DbConnect.Select("Select SamplePaperID,OptSwapStrategy,StdPaperID,b.NoOfAnswers,c.PaperNbr From StdPaper a, SamplePaper b, SwapPaper c Where a.SamplePaperID=b.PaperID And c.StdPaperID=a.PaperID And c.PaperID=@0",PaperID);
			SamplePaperID=(Guid)dt.Rows[0]["SamplePaperID"];
			StdPaperID=(Guid)dt.Rows[0]["StdPaperID"];
			this.lblSwapNbr.Text+=StringFunctions.AsString(dt.Rows[0]["PaperNbr"]);
            made = StringFunctions.AsString(dt.Rows[0]["PaperNbr"]);
			noOfAnswer=StringFunctions.ParseInt(dt.Rows[0]["NoOfAnswers"],0);
		}

		/// <summary>
		/// GetInfo must run first because SamplePaperID is needed to load the standard tree. Each
		/// tree is renumbered right after it is filled.
		/// </summary>
		private void ESwapPaperEditor_Load(object sender, System.EventArgs e)
		{
			this.split1.Panel1MinSize=150;
			this.split1.Panel2MinSize=480;
			this.GetInfo();
			SampleCommon.LoadSamplePaper(this.tvStd,this.SamplePaperID);
            PubFuncs.ReOrderQuest(tvStd);
			this.subList=LoadSwapPaper(this.tvSwap,this.PaperID,ref GroupCount);
            PubFuncs.ReOrderQuest(tvSwap);

			MirenoGraphicMenu gm=new MirenoGraphicMenu();
			gm.Init(this.popupMain);
			this.tvSwap.ContextMenu=this.popupMain;
			this.lNbrNode.ToolTipProvider=new TreeHelper.ToolTipProvider();
			this.rNbrNode.ToolTipProvider=new TreeHelper.ToolTipProvider();
		}

		/// <summary>
		/// With a swap paper id, group numbers come from vSwapQuestionGroup in OrderNo order. With
		/// an empty id, they come from SamplePaperGroup for the current paper, and the questions
		/// come straight from the Question table.
		/// </summary>
		public static ArrayList LoadSwapPaper(MirenoTree tree, Guid PaperID, ref int GroupCount)
		{
			DataTable dt=new DataTable();
			if(PaperID!=Guid.Empty)
				dt=DbConnect.Select("Select GroupNo, PaperID From (Select PaperID, GroupNo, OrderNo From vSwapQuestionGroup Where PaperID=@0 Order by OrderNo) a",PaperID);
			else
				dt=DbConnect.Select("Select GroupNo From SamplePaperGroup Where PaperID=@0",PublicVars.CurPaperInfo.ID);

            tree.SuspendLayout();
            tree.DataNodes.Clear();

            if (dt.Rows.Count > 0)
            {
                try
                {
                    // Removes rows that repeat the previous group number, so 1,1,2,2,3 becomes
                    // 1,2,3. Only adjacent repeats are removed. The index advances only past a new
                    // value, because a removal shifts the next row into position i.
                    int gNo = StringFunctions.ParseInt(dt.Rows[0][0]);
                    for (int i = 1; i < dt.Rows.Count; )
                    {
                        if (gNo == StringFunctions.ParseInt(dt.Rows[i][0]))
                            dt.Rows.Remove(dt.Rows[i]);
                        else
                        {
                            gNo = StringFunctions.ParseInt(dt.Rows[i][0]);
                            i++;
                        }
                    }
                }
                catch { dt.Rows.Clear(); }
            }
            // A single group is treated the same as no grouping, so that questions then sit
            // directly under the root.
            if (!(dt.Rows.Count > 1)) dt.Rows.Clear();

            ArrayList subList = new ArrayList();

            // Co chon nhom câu hoi thi thi them vao cau hoi nhom
            GroupCount = dt.Rows.Count;
            if (dt.Rows.Count > 1)
            {
                // Each group node is stamped with PublicVars.CurPaperInfo.ID, the same value the
                // queries pass as SubjectID.
                Guid PID = PublicVars.CurPaperInfo.ID;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BaseNode addGroup;
                    DataTable dtQestGroup;
                    addGroup = TreeNodeHelper.AddGroup(tree, dt.Rows[i]);
                    (addGroup as GroupNode).PaperID = PID;

                    // For a swap paper, questions are joined through the group view and the
                    // ESwapPaperQuestionAll source (alias swpq). Otherwise, sample questions that
                    // are not children (ChildYN is not 1) are taken in TestOrderNo order.
                    if (PaperID != Guid.Empty)
                        dtQestGroup = DbConnect.Select(@"Select swpq.*, SkipAnswersYN, DiffID From vSwapQuestionGroup as a, " + PublicVars.ESwapPaperQuestionAll +
                                                       ", Question as c Where a.QuestionID=swpq.QuestionID And swpq.QuestionID=c.QuestionID And a.PaperID=swpq.PaperID And a.PaperID=@1 And c.SubjectID=@0 And a.GroupNo=@2" +
                                                       " Order By a.OrderNo", PublicVars.CurPaperInfo.ID,
                                                       PaperID, addGroup.Id);
                    else
                        dtQestGroup = DbConnect.Select(
                            "Select * From Question Where SubjectID=@0 And ifnull(ChildYN,0)<>1 And GroupNo=@1" +
                            " Order By TestOrderNo", PublicVars.CurPaperInfo.ID, addGroup.Id);

                    foreach (DataRow dr in dtQestGroup.Rows)
                    {
                        AddSwapQuestNode(tree, addGroup, dr, PaperID);
                    }
                }
            }
            else
            {
                DataTable dtQest;
                if (PaperID != Guid.Empty)
                    dtQest = DbConnect.Select("Select Distinct swpq.*,SkipAnswersYN, DiffID From " +
                                              PublicVars.ESwapPaperQuestionAll +
                                              ", Question as b Where swpq.QuestionID=b.QuestionID And swpq.PaperID=@1 And SubjectID=@0 Order By OrderNo",
                                              PublicVars.CurPaperInfo.ID, PaperID);
                else
                    dtQest =
                        DbConnect.Select(
                            "Select * From Question Where SubjectID=@0 And ifnull(ChildYN,0)<>1 Order By TestOrderNo",
                            PublicVars.CurPaperInfo.ID);

                foreach (DataRow dr in dtQest.Rows)
                {
                    AddSwapQuestNode(tree, null, dr, PaperID);
                }
            }

            // Expands every node so the full order is visible. Layout is suspended while nodes are
            // rebuilt and resumed afterwards.
            PubFuncs.ExpandAllNode(tree.Root);
            tree.ResumeLayout();

			return subList;
		}

		/// <summary>
		/// Child rows return immediately because they are attached beneath their combo parent.
		/// Combo rows load their own children and get the child count appended to Descr, so "12"
		/// becomes "12 (3)". Single questions are marked ChildSwapYN so that shuffling and dragging
		/// may move them.
		/// </summary>
		private static void AddSwapQuestNode(MirenoTree tree, Node parent, DataRow quest, Guid PaperID)
		{
			DataRow theQuest=quest;

			//Neu la cau nhom index da duoc xac dinh
			if(StringFunctions.AsString(theQuest["ChildYN"])=="True") return;

            QuestionNode aNode = new QuestionNode(StringFunctions.AsString(theQuest["QuestionID"]))
                {
                    Descr = StringFunctions.AsString(theQuest["QuestionNbr"]),
                    DiffID = StringFunctions.AsString(theQuest["diffid"])
                };
            // If the row has no NoOfAnswers column, the exception is swallowed and the node keeps
            // its default value.
            try { aNode.NoOfAnswers = StringFunctions.ParseInt(theQuest["NoOfAnswers"], 0); }
			catch {}
            if (parent == null)
                tree.DataNodes.Add(aNode);
            else
                parent.Nodes.Add(aNode);

			if(StringFunctions.AsString(theQuest["GroupYN"])=="True")
			{
				aNode.QuestionType=QuestionType.qtCombo;
				aNode.ParentID=Guid.Empty;
				DataTable dt;
				if(PaperID!=Guid.Empty)
					dt=DbConnect.Select("Select swpq.*, SkipAnswersYN From "+PublicVars.ESwapPaperQuestionAll+", Question b Where swpq.QuestionID=b.QuestionID And PaperID=@1 And swpq.ParentID=@2 And b.SubjectID=@0 Order By OrderNo",PublicVars.CurPaperInfo.ID, PaperID, aNode.Guid);
				else
					dt=DbConnect.Select("Select * FROM Question WHERE ParentID=@0 And SubjectID=@1 Order by TestOrderNo, ChildOrderNo",aNode.Guid, PublicVars.CurPaperInfo.ID);
				foreach(DataRow dr in dt.Rows)
				{
                    var node = new QuestionNode(StringFunctions.AsString(dr["QuestionID"]))
                        {
                            Descr = StringFunctions.AsString(dr["QuestionNbr"]),
                            ChildSwapYN = StringFunctions.AsString(dr["ChildSwapYN"]) == "True",
                            QuestionType = QuestionType.qtChild
                        };
				    try { node.NoOfAnswers = StringFunctions.ParseInt(dr["NoOfAnswers"], 0); }
					catch {}
					BuildQuestNode(dr,node);
					aNode.Nodes.Add(node);
				}
				aNode.Descr+=" ("+StringFunctions.AsString(aNode.Nodes.Count)+")";
			}
			else
			{
				aNode.QuestionType=QuestionType.qtSingle;
				aNode.ChildSwapYN=true;
				BuildQuestNode(theQuest,aNode);
			}
		}

		/// <summary>
		/// When answer1 is a byte-array column, the options are shown as fixed letters A through E.
		/// Otherwise, each stored position is parsed and turned into a letter by ChangeToABC. The
		/// swap flags are read inside try blocks, so a missing column leaves the node's existing
		/// value.
		/// </summary>
		private static void BuildQuestNode(DataRow dr, QuestionNode node)
		{
			node.SkipAnswers=StringFunctions.AsString(dr["SkipAnswersYN"])=="True";
			if (dr.Table.Columns["answer1"].DataType == typeof (Byte[]))
			{
				node.A1 = "A";
				node.A2 = "B";
				node.A3 = "C";
				node.A4 = "D";
				node.A5 = "E";
			}
			else
			{
				node.A1 = AnswerHelper.ChangeToABC(StringFunctions.ParseInt(dr["Answer1"], 0));
				node.A2 = AnswerHelper.ChangeToABC(StringFunctions.ParseInt(dr["Answer2"], 0));
				node.A3 = AnswerHelper.ChangeToABC(StringFunctions.ParseInt(dr["Answer3"], 0));
				node.A4 = AnswerHelper.ChangeToABC(StringFunctions.ParseInt(dr["Answer4"], 0));
				node.A5 = AnswerHelper.ChangeToABC(StringFunctions.ParseInt(dr["Answer5"], 0));
			}
			try { node.A1Swap=(StringFunctions.AsString(dr["Answer1SwapYN"])=="True"); }
			catch {}
			try { node.A2Swap=(StringFunctions.AsString(dr["Answer2SwapYN"])=="True"); }
			catch {}
			try { node.A3Swap=(StringFunctions.AsString(dr["Answer3SwapYN"])=="True"); }
			catch {}
			try { node.A4Swap=(StringFunctions.AsString(dr["Answer4SwapYN"])=="True"); }
			catch {}
			try { node.A5Swap=(StringFunctions.AsString(dr["Answer5SwapYN"])=="True"); }
			catch {}
			node.TheAnswer=AnswerHelper.ChangeToABC(StringFunctions.ParseInt(dr["TheAnswer"],0));
		}

        /// <summary>
        /// Only question nodes start a drag, and a child question only does so when its combo
        /// parent allows child swapping. All selected nodes are dragged, and the MultiSameParent
        /// selection mode keeps them siblings.
        /// </summary>
        private void tvSwap_ItemDrag(object sender, ItemDragEventArgs e)
		{
			//Neu la cau con, phai la cau hoi con hoan vi duoc moi chuyen doi thu tu!
            if (!(tvSwap.SelectedDataNode is QuestionNode)) return;
            QuestionNode node = tvSwap.SelectedDataNode as QuestionNode;
            if (node.QuestionType == QuestionType.qtChild)
				if(!((node.Parent as QuestionNode).ChildSwapYN)) return;

			TreeNodeAdv[] dragNodes = new TreeNodeAdv[tvSwap.SelectedNodes.Count];
			tvSwap.SelectedNodes.CopyTo(dragNodes, 0);
			tvSwap.DoDragDrop(dragNodes, DragDropEffects.Move);
        }

		/// <summary>
		/// When the tree is grouped or a child is dragged, the drop target must have the same
		/// parent as the selected node. A subject or group target counts as that parent, any other
		/// target counts through its parent, and no target refuses the drop.
		/// </summary>
		private void tvSwap_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;

			//Neu nhieu nhom va la cau hoi con thi phai chuyen o nhom cua no
			if(this.GroupCount>1 || (tvSwap.SelectedNode.Tag as QuestionNode).QuestionType==QuestionType.qtChild)
			{
				Guid pGuid;
                if (tvSwap.DropPosition.Node == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                if (tvSwap.DropPosition.Node.Tag is SubjectNode || tvSwap.DropPosition.Node.Tag is GroupNode)
                    pGuid = (tvSwap.DropPosition.Node.Tag as BaseNode).Guid;
                else
                    pGuid = (tvSwap.DropPosition.Node.Parent.Tag as BaseNode).Guid;

                if (!(tvSwap.SelectedNode.Parent.Tag as BaseNode).Guid.Equals(pGuid))
					e.Effect=DragDropEffects.None;
			}
		}

		/// <summary>
		/// A child target is redirected to its combo parent. The destination list is the target's
		/// own children for a subject or group, otherwise the target's siblings, and otherwise the
		/// root.
		/// </summary>
		private void tvSwap_DragDrop(object sender, DragEventArgs e)
		{
			Node targetNode=null;
			try{targetNode = tvSwap.DropPosition.Node.Tag as BaseNode;}
			catch{}
			TreeNodeAdv[] rows = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
            if (targetNode is QuestionNode)
            {
                if ((targetNode as QuestionNode).QuestionType == QuestionType.qtChild)
                    targetNode = targetNode.Parent;
            }

            Collection<Node> nodes;
            if (targetNode is SubjectNode || targetNode is GroupNode)
                nodes = targetNode.Nodes;
            else if (targetNode != null && targetNode.Parent != null) nodes = targetNode.Parent.Nodes;
            else nodes = tvSwap.DataNodes;
            ArrayList dragNodesList=new ArrayList(rows);

			// Ignores the drop when every node in the list is being dragged or when the drop lands
			// on a dragged node.
			if(rows.Length == nodes.Count || dragNodesList.Contains(tvSwap.DropPosition.Node))
				return;

			foreach (TreeNodeAdv row in rows)
                nodes.Remove(row.Tag as BaseNode);

			tvSwap.Invalidate(true);
			
			// The target index is taken after the dragged nodes are removed, and incrementing it
			// keeps them in their dragged order. Dragging d onto b in [a,b,c,d] gives [a,b,c] with
			// b at index 1, so the result is [a,d,b,c].
			int insertIndex = targetNode!= null && targetNode.Index < (nodes.Count) ? targetNode.Index : nodes.Count-1;
            foreach (TreeNodeAdv row in rows)
			{
				if(targetNode is SubjectNode || targetNode is GroupNode)
                    nodes.Add(row.Tag as BaseNode);
				else nodes.Insert(insertIndex++, row.Tag as BaseNode);
			}
            PubFuncs.ReOrderQuest(tvSwap);
            bModified = true;
        }


		/// <summary>
		/// Opens the manual answer-swap dialog on the selected question node, passing that node's
		/// NoOfAnswers.
		/// </summary>
		private void mnuitmManualSwapAnswers_Click(object sender, System.EventArgs e)
		{
			SwapAnswers frm=new SwapAnswers();
            if (!(tvSwap.SelectedDataNode is QuestionNode)) return;
            frm.NoOfAnswers =  ((QuestionNode) tvSwap.SelectedDataNode).NoOfAnswers;
            frm.quest = tvSwap.SelectedDataNode as QuestionNode;
			DialogResult res=ShowForm(frm);
		}

		/// <summary>
		/// Uses a fixed seed, so each new process repeats the same sequence of question and option
		/// shuffles.
		/// </summary>
		private static Random rand=new Random(-1);

		/// <summary>
		/// Skips non-questions, combos, papers flagged NoSwapAnswers and questions marked
		/// SkipAnswers. Each position below NoOfAnswers, which must not exceed the five slots,
		/// swaps with a random position only when both are flagged swappable. With flags T,T,F,T,
		/// pairing 0 with 2 does nothing, while pairing 1 with 3 swaps the texts.
		/// </summary>
		private static void SwapAns(Node scr)
		{
            if (!(scr is QuestionNode)) return;
            var theNode = scr as QuestionNode;
            if (theNode.QuestionType == QuestionType.qtCombo || PublicVars.CurPaperInfo.NoSwapAnswers)
                return;

		    if(theNode.SkipAnswers) return;

			bool[] swappit={theNode.A1Swap,theNode.A2Swap,theNode.A3Swap,theNode.A4Swap,theNode.A5Swap};
			string[] aaa={theNode.A1,theNode.A2,theNode.A3,theNode.A4,theNode.A5};
			int j;
			int noOfAnswers=((QuestionNode)scr).NoOfAnswers;
			for(int i=0;i<noOfAnswers;i++)
			{
				j=rand.Next(noOfAnswers);
				// Hoan vi hai cau lua cho nay neu khac nhau, hai cau nay deu duoc hoan vi
				if(i!=j && swappit[i] && swappit[j])
				{
					var tmp=aaa[i];
					aaa[i]=aaa[j];
					aaa[j]=tmp;
				}
			}
			theNode.A1=aaa[0];
			theNode.A2=aaa[1];
			theNode.A3=aaa[2];
			theNode.A4=aaa[3];
			theNode.A5=aaa[4];
		}

		/// <summary>
		/// Options are shuffled at every level. Child questions are not moved from their own index
		/// here, while group and combo contents are shuffled recursively before their holder is
		/// moved.
		/// </summary>
		private static void SwapQuestions(Collection<Node> list)
		{
			int j; int k;
            //Art of computer programing part, phan hoan vi
            //Tat ca cau random hinh tuot roi
			for(int i=0;i<list.Count;i++)
			{
                if (list[i] is QuestionNode)
                {
                    SwapAns(list[i]);
                    if ((list[i] as QuestionNode).QuestionType == QuestionType.qtChild)
                        continue;
                }
                SwapQuestions(list[i].Nodes);

				j=rand.Next(list.Count);
                // Neu la nhom thi hoan ngay, neu la cau hoi thi can xem kieu la combo hoac cau hoi khong
                if (list[i] is GroupNode || (((list[j] as QuestionNode).ChildSwapYN)) || (list[j] as QuestionNode).QuestionType!=QuestionType.qtChild)
                {
                    if (i == j)
					    continue;

					// The indices are recorded before either node is removed. Each node is then
					// reinserted at the other's old index, or appended when that index is near the
					// end of the shortened list.
					Node di=list[i];
					Node dj=list[j];
					int idi=di.Index;
					int idj=dj.Index;
					list.Remove(di); list.Remove(dj);
					if(idi<list.Count-1) list.Insert(idi,dj);	else list.Add(dj);
					if(idj<list.Count-1) list.Insert(idj,di);	else list.Add(di);
				}
			}

            // Regroups sibling questions by ascending DiffID, keeping the shuffled order inside
            // each band, so DiffIDs 2,1,2,1 become 1,1,2,2. As a result, shuffling only mixes
            // questions of equal difficulty.
            if (list.Count > 1 && list[0] is QuestionNode)
                if ((list[0] as QuestionNode).QuestionType != QuestionType.qtChild)
                {
                    var tmp = list.Cast<QuestionNode>().GroupBy(r => StringFunctions.ParseInt(r.DiffID)).OrderBy(r => r.Key).ToArray();
                    list.Clear();
                    foreach (var ttmp in tmp)
                        foreach (var t in ttmp)
                            list.Add(t);
                }
		}

		/// <summary>
		/// Unless the SwapGroup setting is "1", a grouped tree shuffles each top-level node's
		/// children separately, so the groups keep their positions. Otherwise, the top-level list
		/// itself is shuffled as well. The tree is renumbered before the letters are rebalanced.
		/// </summary>
		public static void RandomSwap(ref MirenoTree tree, int GroupCount)
		{
            string param = Config.ReadSetting("SwapGroup");
            if (GroupCount > 1 && param != "1")
                foreach (Node node in tree.DataNodes)
                    SwapQuestions(node.Nodes);
			else SwapQuestions(tree.DataNodes);
            PubFuncs.ReOrderQuest(tree);
            PubFuncs.ExpandAllNode(tree.Root);

			DistAnswers(ref tree);
		}

        /// <summary>
        /// Counts questions per correct letter across the whole tree. Combos are skipped, but their
        /// children are counted. An empty answer counts as A, and so does a letter past
        /// NoOfAnswers: with 4 letters, answers B, B and E give [1,2,0,0].
        /// </summary>
        private static int[] CountAnswers(Collection<Node> nodes)
		{
			// Init all to 0
			int[] result=new int[PublicVars.CurPaperInfo.NoOfAnswers];
            int[] tmp= new int[PublicVars.CurPaperInfo.NoOfAnswers];

            foreach (Node node in nodes)
			{
                if (node is QuestionNode)
				{
					var qNode=node as QuestionNode;
                    if (qNode.QuestionType != QuestionType.qtCombo)
                    {
                        string theAnswer = qNode.SwapAnswer == "" ? "A" : qNode.SwapAnswer;
                        int iA = theAnswer[0] - 65;
                        if (iA < result.Length)
                            result[iA]++;
                        else
                            result[0]++;
                    }
				}
				tmp=CountAnswers(node.Nodes);
				for(int i=0;i<PublicVars.CurPaperInfo.NoOfAnswers;i++)
					result[i]+=tmp[i];
			}
			return result;
		}

		/// <summary>
		/// Returns every non-combo question in depth-first order, including combo children.
		/// </summary>
		private static ArrayList GetQuestions(Collection<Node> nodes)
		{
            ArrayList result = new ArrayList();
            foreach (Node node in nodes)
			{
                if (node is QuestionNode)
				{
					var qNode=node as QuestionNode;
                    if (qNode.QuestionType != QuestionType.qtCombo) 
					{
						result.Add(qNode);
					}
				}
				result.AddRange(GetQuestions(node.Nodes));
			}
			return result;
		}

		/// <summary>
		/// Balance is reached when each letter count reaches CurQuestCount divided by NoOfAnswers
		/// using integer division; 42 questions and 4 letters need 10 each.
		/// </summary>
		private static bool CheckAnswers(int[] aaa)
		{
			bool bfinish=true;
            for (int i = 0; i < aaa.Length; i++)
                if (aaa[i] < PublicVars.CurPaperInfo.CurQuestCount / PublicVars.CurPaperInfo.NoOfAnswers)
                    bfinish = false;

			return bfinish;
		}

		/// <summary>
		/// Each randomly picked question is tried once and then removed, so the loop ends when the
		/// letters are balanced or the list runs out. It uses its own unseeded Random rather than
		/// the shared static one.
		/// </summary>
		private static void DistAnswers(ref MirenoTree tree)
		{
            if (PublicVars.CurPaperInfo.NoSwapAnswers) return;
			int[]aaa=CountAnswers(tree.DataNodes);
			ArrayList list=GetQuestions(tree.DataNodes);
			QuestionNode qNode;
			Random rand=new Random();

            int average = PublicVars.CurPaperInfo.CurQuestCount / PublicVars.CurPaperInfo.NoOfAnswers;

			while(list.Count>0 && !CheckAnswers(aaa))
			{
				qNode=list[rand.Next(list.Count-1)] as QuestionNode;
				if(qNode.SkipAnswers) {list.Remove(qNode); continue;}
				bool[] swappit={qNode.A1Swap,qNode.A2Swap,qNode.A3Swap,qNode.A4Swap,qNode.A5Swap};
				string[] theAnswer={qNode.A1,qNode.A2,qNode.A3,qNode.A4,qNode.A5};
                int index = qNode.SwapAnswer != "" ? qNode.SwapAnswer[0] - 65 : 0;;
				// If the question's correct letter is over average and swappable, it exchanges
				// option text with the first swappable letter under average. With an average of 10
				// and counts [13,9,10,10], swapping A with B gives [12,10,10,10].
				if(index < aaa.Length && aaa[index]>average && swappit[index])
				{
					for (int i = 0; i < qNode.NoOfAnswers && i < aaa.Length; i++)
					{
						if (i != index && swappit[i] && aaa[i] < average)
						{
							StringBuilder tmp = new StringBuilder();
							tmp.Append(theAnswer[i]);
							theAnswer[i] = theAnswer[index];
							theAnswer[index] = tmp.ToString();
							qNode.A1 = theAnswer[0];
							qNode.A2 = theAnswer[1];
							qNode.A3 = theAnswer[2];
							qNode.A4 = theAnswer[3];
							qNode.A5 = theAnswer[4];
							aaa[i]++; aaa[index]--;
							break;
						}
					}
				}
				list.Remove(qNode);
			}
		}

		private void bnRandom_Click(object sender, System.EventArgs e)
		{
			ESwapEditor.RandomSwap(ref this.tvSwap,this.GroupCount);
			this.bModified=true;
		}

		/// <summary>
		/// Writes OrderNo from IntOrder for every question, recursing through the children.
		/// Non-combo questions also store their options as 1-based letter positions, so 'A' minus
		/// 64 gives 1 and 'C' gives 3; this needs non-empty A1 through A5.
		/// </summary>
		public static void SaveQuestion(Collection<Node> nodes, Guid PaperID)
		{
            foreach (Node node in nodes)
			{
                if (node is QuestionNode)
				{
                    var qNode = node as QuestionNode;
                    string theAnswer = " ";
                    if (qNode.QuestionType != QuestionType.qtCombo)
					{
						theAnswer=",Answer1="+ StringFunctions.AsString(qNode.A1[0]-64)+",Answer2="+ StringFunctions.AsString(qNode.A2[0]-64)+",Answer3="+ StringFunctions.AsString(qNode.A3[0]-64)+",Answer4="+ StringFunctions.AsString(qNode.A4[0]-64)+",Answer5="+ StringFunctions.AsString(qNode.A5[0]-64)+" ";
					}
					DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo="+ StringFunctions.AsString(qNode.IntOrder)+theAnswer+"Where PaperID=@0 And QuestionID=@1",PaperID,qNode.Guid);
				}
				SaveQuestion(node.Nodes,PaperID);
			}
		}

		/// <summary>
		/// The order of steps matters: the delete has to run before AddHoanviSQL, whose NOT EXISTS
		/// test would otherwise skip the copy. The dethi insert swallows any exception, so the save
		/// still continues.
		/// </summary>
		protected override void RunCmdDefault()
		{
			SaveQuestion(this.tvSwap.DataNodes,PaperID);
		    DbConnect.ExecSql("DELETE FROM Hoanvi WHERE mamon=@0 And made=@1",PublicVars.CurPaperInfo.Nbr, made );

            try
            {
                DbConnect.ExecSql("Insert Into dethi values(@0,@1)", PublicVars.CurPaperInfo.Nbr, made);
            }
            catch { }

            // Copy vao hoanvi; neu da ton tai thi xoa roi copy vao
		    DbConnect.ExecSql(AddHoanviSQL, PublicVars.CurPaperInfo.Nbr, made);

			ElteLor.Windows.Forms.MsgBox.Show("Đã lưu xong đề thi!");
		}

		private void bnSave_Click(object sender, System.EventArgs e)
		{
			this.RunCmdDefault();
		}

		/// <summary>
		/// Choosing Yes saves before closing, Cancel keeps the form open, and No closes without
		/// saving.
		/// </summary>
		private void ESwapPaperEditor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(bModified)
			{
				DialogResult res= ElteLor.Windows.Forms.MsgBox.Show("Đề thi đã sửa, lưu lại không?", ElteLor.Windows.Forms.MsgBoxButton.YesNoCancel);
				if(res==DialogResult.Yes)
				{
					bnSave_Click(null,null);
				}
				else if(res==DialogResult.Cancel)
					e.Cancel=true;
			}

		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Shows the swap-information report for this swap paper.
		/// </summary>
		private void bnPrintInfo_Click(object sender, System.EventArgs e)
		{
			Report rpt=new Report();
			rpt.ShowTTDeHoanvi(PaperID);
		}

		/// <summary>
		/// Opens the print dialog for this paper in "Std" mode; bnPrint uses the same dialog in
		/// "Swap" mode.
		/// </summary>
		private void bnPrintStd_Click(object sender, System.EventArgs e)
		{
			PrintStdSwap frm=new PrintStdSwap();
			frm.PaperID=this.PaperID;
			frm.SwapOrStd="Std";
			DialogResult res=ShowForm(frm);
		}

		private void bnPrint_Click(object sender, System.EventArgs e)
		{
			PrintStdSwap frm=new PrintStdSwap();
			frm.PaperID=this.PaperID;
			frm.SwapOrStd="Swap";
			DialogResult res=ShowForm(frm);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESwapEditor));
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn8 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn9 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn10 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn11 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel2 = new Aga.Controls.Tree.TreeModel();
            this.split0 = new System.Windows.Forms.SplitContainer();
            this.lblSwapNbr = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.split1 = new System.Windows.Forms.SplitContainer();
            this.split2 = new System.Windows.Forms.SplitContainer();
            this.tvStd = new Aga.Controls.Tree.MirenoTree();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.lNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.bnPrintStd = new System.Windows.Forms.Button();
            this.split3 = new System.Windows.Forms.SplitContainer();
            this.tvSwap = new Aga.Controls.Tree.MirenoTree();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.rNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox5 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox7 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox8 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox9 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox10 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.bnExit = new System.Windows.Forms.Button();
            this.bnPrint = new System.Windows.Forms.Button();
            this.bnSave = new System.Windows.Forms.Button();
            this.bnPrintInfo = new System.Windows.Forms.Button();
            this.bnRandom = new System.Windows.Forms.Button();
            this.popupMain = new ElteLor.Windows.Forms.MirenoContextMenu();
            this.mnuitmAutoSwapAnswers = new System.Windows.Forms.MenuItem();
            this.mnuitmManualSwapAnswers = new System.Windows.Forms.MenuItem();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.split0.Panel1.SuspendLayout();
            this.split0.Panel2.SuspendLayout();
            this.split0.SuspendLayout();
            this.split1.Panel1.SuspendLayout();
            this.split1.Panel2.SuspendLayout();
            this.split1.SuspendLayout();
            this.split2.Panel1.SuspendLayout();
            this.split2.Panel2.SuspendLayout();
            this.split2.SuspendLayout();
            this.split3.Panel1.SuspendLayout();
            this.split3.Panel2.SuspendLayout();
            this.split3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(810, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(794, 20);
            this.shadow.Text = "Hoán Vị Câu Hỏi Đề Thi";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            this.images.Images.SetKeyName(4, "");
            this.images.Images.SetKeyName(5, "");
            this.images.Images.SetKeyName(6, "");
            this.images.Images.SetKeyName(7, "");
            this.images.Images.SetKeyName(8, "");
            this.images.Images.SetKeyName(9, "");
            this.images.Images.SetKeyName(10, "");
            this.images.Images.SetKeyName(11, "");
            this.images.Images.SetKeyName(12, "");
            this.images.Images.SetKeyName(13, "");
            this.images.Images.SetKeyName(14, "");
            this.images.Images.SetKeyName(15, "");
            this.images.Images.SetKeyName(16, "");
            this.images.Images.SetKeyName(17, "");
            this.images.Images.SetKeyName(18, "");
            this.images.Images.SetKeyName(19, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(21, "");
            this.images.Images.SetKeyName(22, "");
            this.images.Images.SetKeyName(23, "");
            this.images.Images.SetKeyName(24, "");
            this.images.Images.SetKeyName(25, "");
            this.images.Images.SetKeyName(26, "");
            this.images.Images.SetKeyName(27, "");
            this.images.Images.SetKeyName(28, "");
            this.images.Images.SetKeyName(29, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(31, "");
            this.images.Images.SetKeyName(32, "");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 26);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(794, 20);
            this.lblTitle.Text = "Hoán Vị Câu Hỏi Đề Thi";
            // 
            // split0
            // 
            this.split0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.split0.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split0.IsSplitterFixed = true;
            this.split0.Location = new System.Drawing.Point(0, 26);
            this.split0.Name = "split0";
            this.split0.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split0.Panel1
            // 
            this.split0.Panel1.Controls.Add(this.lblSwapNbr);
            this.split0.Panel1.Controls.Add(this.mirenoLabel1);
            // 
            // split0.Panel2
            // 
            this.split0.Panel2.Controls.Add(this.split1);
            this.split0.Size = new System.Drawing.Size(794, 549);
            this.split0.SplitterDistance = 27;
            this.split0.TabIndex = 2;
            // 
            // lblSwapNbr
            // 
            this.lblSwapNbr.AutoSize = true;
            this.lblSwapNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblSwapNbr.FontShadow = System.Drawing.Color.Transparent;
            this.lblSwapNbr.ForeColor = System.Drawing.Color.Navy;
            this.lblSwapNbr.Location = new System.Drawing.Point(291, 8);
            this.lblSwapNbr.Name = "lblSwapNbr";
            this.lblSwapNbr.Size = new System.Drawing.Size(81, 13);
            this.lblSwapNbr.TabIndex = 1;
            this.lblSwapNbr.Text = "Đề thi hoán vị: ";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(8, 8);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(68, 13);
            this.mirenoLabel1.TabIndex = 0;
            this.mirenoLabel1.Text = "Đề thi chuẩn";
            // 
            // split1
            // 
            this.split1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split1.Location = new System.Drawing.Point(0, 0);
            this.split1.Name = "split1";
            // 
            // split1.Panel1
            // 
            this.split1.Panel1.Controls.Add(this.split2);
            // 
            // split1.Panel2
            // 
            this.split1.Panel2.Controls.Add(this.split3);
            this.split1.Panel2.Resize += new System.EventHandler(this.split1_Panel2_Resize);
            this.split1.Size = new System.Drawing.Size(794, 518);
            this.split1.SplitterDistance = 250;
            this.split1.TabIndex = 3;
            // 
            // split2
            // 
            this.split2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.split2.IsSplitterFixed = true;
            this.split2.Location = new System.Drawing.Point(0, 0);
            this.split2.Name = "split2";
            this.split2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split2.Panel1
            // 
            this.split2.Panel1.Controls.Add(this.tvStd);
            // 
            // split2.Panel2
            // 
            this.split2.Panel2.Controls.Add(this.bnPrintStd);
            this.split2.Size = new System.Drawing.Size(250, 518);
            this.split2.SplitterDistance = 461;
            this.split2.TabIndex = 0;
            // 
            // tvStd
            // 
            this.tvStd.BackColor = System.Drawing.SystemColors.Window;
            this.tvStd.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "";
            treeColumn1.Width = 20;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Mã câu hỏi/Môn";
            treeColumn2.Width = 200;
            this.tvStd.Columns.Add(treeColumn1);
            this.tvStd.Columns.Add(treeColumn2);
            this.tvStd.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvStd.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvStd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvStd.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvStd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStd.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvStd.ForeColor = System.Drawing.Color.Navy;
            this.tvStd.FullRowSelect = true;
            this.tvStd.GridLineColor = System.Drawing.Color.LightGray;
            this.tvStd.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvStd.KeepNodesExpanded = true;
            this.tvStd.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvStd.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvStd.Location = new System.Drawing.Point(0, 0);
            this.tvStd.MainColumn = 1;
            this.tvStd.Model = treeModel1;
            this.tvStd.Name = "tvStd";
            this.tvStd.NodeControls.Add(this.nodeTextBox1);
            this.tvStd.NodeControls.Add(this.lNbrNode);
            this.tvStd.SelectedNode = null;
            this.tvStd.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvStd.ShowColumnHeader = true;
            this.tvStd.ShowGrid = true;
            this.tvStd.ShowNodeToolTips = true;
            this.tvStd.Size = new System.Drawing.Size(250, 461);
            this.tvStd.TabIndex = 0;
            this.tvStd.Text = "mirenoTree1";
            this.tvStd.UnselectWhenNullRow = true;
            this.tvStd.UseColumns = true;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "NullString";
            this.nodeTextBox1.MaskedTexBox = null;
            // 
            // lNbrNode
            // 
            this.lNbrNode.Column = 1;
            this.lNbrNode.DataPropertyName = "Descr";
            this.lNbrNode.MaskedTexBox = null;
            // 
            // bnPrintStd
            // 
            this.bnPrintStd.ForeColor = System.Drawing.Color.Navy;
            this.bnPrintStd.Location = new System.Drawing.Point(12, 15);
            this.bnPrintStd.Name = "bnPrintStd";
            this.bnPrintStd.Size = new System.Drawing.Size(99, 23);
            this.bnPrintStd.TabIndex = 0;
            this.bnPrintStd.Text = "In đề chuẩn";
            this.bnPrintStd.UseVisualStyleBackColor = true;
            this.bnPrintStd.Click += new System.EventHandler(this.bnPrintStd_Click);
            // 
            // split3
            // 
            this.split3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.split3.IsSplitterFixed = true;
            this.split3.Location = new System.Drawing.Point(0, 0);
            this.split3.Name = "split3";
            this.split3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split3.Panel1
            // 
            this.split3.Panel1.Controls.Add(this.tvSwap);
            // 
            // split3.Panel2
            // 
            this.split3.Panel2.Controls.Add(this.bnExit);
            this.split3.Panel2.Controls.Add(this.bnPrint);
            this.split3.Panel2.Controls.Add(this.bnSave);
            this.split3.Panel2.Controls.Add(this.bnPrintInfo);
            this.split3.Panel2.Controls.Add(this.bnRandom);
            this.split3.Size = new System.Drawing.Size(540, 518);
            this.split3.SplitterDistance = 461;
            this.split3.TabIndex = 1;
            // 
            // tvSwap
            // 
            this.tvSwap.AllowDrop = true;
            this.tvSwap.BackColor = System.Drawing.SystemColors.Window;
            this.tvSwap.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "";
            treeColumn3.Width = 30;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "Mã câu hỏi/Môn";
            treeColumn4.Width = 150;
            treeColumn5.BgColor = System.Drawing.Color.Gainsboro;
            treeColumn5.Header = "Đáp án";
            treeColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn6.BgColor = System.Drawing.Color.White;
            treeColumn6.Header = "1";
            treeColumn6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn6.Width = 30;
            treeColumn7.BgColor = System.Drawing.Color.White;
            treeColumn7.Header = "2";
            treeColumn7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn7.Width = 30;
            treeColumn8.BgColor = System.Drawing.Color.White;
            treeColumn8.Header = "3";
            treeColumn8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn8.Width = 30;
            treeColumn9.BgColor = System.Drawing.Color.White;
            treeColumn9.Header = "4";
            treeColumn9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn9.Width = 30;
            treeColumn10.BgColor = System.Drawing.Color.White;
            treeColumn10.Header = "5";
            treeColumn10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn10.Width = 30;
            treeColumn11.BgColor = System.Drawing.Color.White;
            treeColumn11.Header = "Độ khó";
            treeColumn11.Width = 100;
            this.tvSwap.Columns.Add(treeColumn3);
            this.tvSwap.Columns.Add(treeColumn4);
            this.tvSwap.Columns.Add(treeColumn5);
            this.tvSwap.Columns.Add(treeColumn6);
            this.tvSwap.Columns.Add(treeColumn7);
            this.tvSwap.Columns.Add(treeColumn8);
            this.tvSwap.Columns.Add(treeColumn9);
            this.tvSwap.Columns.Add(treeColumn10);
            this.tvSwap.Columns.Add(treeColumn11);
            this.tvSwap.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvSwap.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvSwap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvSwap.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSwap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSwap.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvSwap.ForeColor = System.Drawing.Color.Navy;
            this.tvSwap.FullRowSelect = true;
            this.tvSwap.GridLineColor = System.Drawing.Color.LightGray;
            this.tvSwap.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvSwap.KeepNodesExpanded = true;
            this.tvSwap.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvSwap.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSwap.Location = new System.Drawing.Point(0, 0);
            this.tvSwap.MainColumn = 1;
            this.tvSwap.Model = treeModel2;
            this.tvSwap.Name = "tvSwap";
            this.tvSwap.NodeControls.Add(this.nodeTextBox3);
            this.tvSwap.NodeControls.Add(this.rNbrNode);
            this.tvSwap.NodeControls.Add(this.nodeTextBox5);
            this.tvSwap.NodeControls.Add(this.nodeTextBox6);
            this.tvSwap.NodeControls.Add(this.nodeTextBox7);
            this.tvSwap.NodeControls.Add(this.nodeTextBox8);
            this.tvSwap.NodeControls.Add(this.nodeTextBox9);
            this.tvSwap.NodeControls.Add(this.nodeTextBox10);
            this.tvSwap.NodeControls.Add(this.nodeTextBox2);
            this.tvSwap.SelectedNode = null;
            this.tvSwap.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvSwap.ShowColumnHeader = true;
            this.tvSwap.ShowGrid = true;
            this.tvSwap.ShowNodeToolTips = true;
            this.tvSwap.Size = new System.Drawing.Size(540, 461);
            this.tvSwap.TabIndex = 1;
            this.tvSwap.Text = "mirenoTree2";
            this.tvSwap.UnselectWhenNullRow = true;
            this.tvSwap.UseColumns = true;
            this.tvSwap.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvSwap_ItemDrag);
            this.tvSwap.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvSwap_DragDrop);
            this.tvSwap.DragOver += new System.Windows.Forms.DragEventHandler(this.tvSwap_DragOver);
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.DataPropertyName = "OrderNo";
            this.nodeTextBox3.MaskedTexBox = null;
            this.nodeTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rNbrNode
            // 
            this.rNbrNode.Column = 1;
            this.rNbrNode.DataPropertyName = "Descr";
            this.rNbrNode.MaskedTexBox = null;
            // 
            // nodeTextBox5
            // 
            this.nodeTextBox5.Column = 2;
            this.nodeTextBox5.DataPropertyName = "SwapAnswer";
            this.nodeTextBox5.MaskedTexBox = null;
            this.nodeTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox6
            // 
            this.nodeTextBox6.Column = 3;
            this.nodeTextBox6.DataPropertyName = "A1";
            this.nodeTextBox6.MaskedTexBox = null;
            this.nodeTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox7
            // 
            this.nodeTextBox7.Column = 4;
            this.nodeTextBox7.DataPropertyName = "A2";
            this.nodeTextBox7.MaskedTexBox = null;
            this.nodeTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox8
            // 
            this.nodeTextBox8.Column = 5;
            this.nodeTextBox8.DataPropertyName = "A3";
            this.nodeTextBox8.MaskedTexBox = null;
            this.nodeTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox9
            // 
            this.nodeTextBox9.Column = 6;
            this.nodeTextBox9.DataPropertyName = "A4";
            this.nodeTextBox9.MaskedTexBox = null;
            this.nodeTextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox10
            // 
            this.nodeTextBox10.Column = 7;
            this.nodeTextBox10.DataPropertyName = "A5";
            this.nodeTextBox10.MaskedTexBox = null;
            this.nodeTextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bnExit
            // 
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.Location = new System.Drawing.Point(456, 15);
            this.bnExit.Name = "bnExit";
            this.bnExit.Size = new System.Drawing.Size(69, 23);
            this.bnExit.TabIndex = 5;
            this.bnExit.Text = "Thoát";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnPrint
            // 
            this.bnPrint.ForeColor = System.Drawing.Color.Navy;
            this.bnPrint.Location = new System.Drawing.Point(383, 15);
            this.bnPrint.Name = "bnPrint";
            this.bnPrint.Size = new System.Drawing.Size(69, 23);
            this.bnPrint.TabIndex = 4;
            this.bnPrint.Text = "In";
            this.bnPrint.UseVisualStyleBackColor = true;
            this.bnPrint.Click += new System.EventHandler(this.bnPrint_Click);
            // 
            // bnSave
            // 
            this.bnSave.ForeColor = System.Drawing.Color.Navy;
            this.bnSave.Location = new System.Drawing.Point(310, 15);
            this.bnSave.Name = "bnSave";
            this.bnSave.Size = new System.Drawing.Size(69, 23);
            this.bnSave.TabIndex = 3;
            this.bnSave.Text = "Lưu";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // bnPrintInfo
            // 
            this.bnPrintInfo.ForeColor = System.Drawing.Color.Navy;
            this.bnPrintInfo.Location = new System.Drawing.Point(128, 15);
            this.bnPrintInfo.Name = "bnPrintInfo";
            this.bnPrintInfo.Size = new System.Drawing.Size(107, 23);
            this.bnPrintInfo.TabIndex = 2;
            this.bnPrintInfo.Text = "In thông tin hoán vị";
            this.bnPrintInfo.UseVisualStyleBackColor = true;
            this.bnPrintInfo.Click += new System.EventHandler(this.bnPrintInfo_Click);
            // 
            // bnRandom
            // 
            this.bnRandom.ForeColor = System.Drawing.Color.Navy;
            this.bnRandom.Location = new System.Drawing.Point(8, 15);
            this.bnRandom.Name = "bnRandom";
            this.bnRandom.Size = new System.Drawing.Size(119, 23);
            this.bnRandom.TabIndex = 1;
            this.bnRandom.Text = "Hoán vị ngẫu nhiên";
            this.bnRandom.UseVisualStyleBackColor = true;
            this.bnRandom.Click += new System.EventHandler(this.bnRandom_Click);
            // 
            // popupMain
            // 
            this.popupMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuitmAutoSwapAnswers,
            this.mnuitmManualSwapAnswers});
            // 
            // mnuitmAutoSwapAnswers
            // 
            this.mnuitmAutoSwapAnswers.Index = 0;
            this.mnuitmAutoSwapAnswers.Text = "Hoán vị ngẫu nhiên";
            // 
            // mnuitmManualSwapAnswers
            // 
            this.mnuitmManualSwapAnswers.Index = 1;
            this.mnuitmManualSwapAnswers.Text = "Hoán vị câu lựa chọn";
            this.mnuitmManualSwapAnswers.Click += new System.EventHandler(this.mnuitmManualSwapAnswers_Click);
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.Column = 8;
            this.nodeTextBox2.DataPropertyName = "Diff";
            this.nodeTextBox2.MaskedTexBox = null;
            // 
            // ESwapEditor
            // 
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.split0);
            this.Name = "ESwapEditor";
            this.Text = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ESwapPaperEditor_FormClosing);
            this.Load += new System.EventHandler(this.ESwapPaperEditor_Load);
            this.Resize += new System.EventHandler(this.ESwapPaperEditor_Resize);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.split0, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.split0.Panel1.ResumeLayout(false);
            this.split0.Panel1.PerformLayout();
            this.split0.Panel2.ResumeLayout(false);
            this.split0.ResumeLayout(false);
            this.split1.Panel1.ResumeLayout(false);
            this.split1.Panel2.ResumeLayout(false);
            this.split1.ResumeLayout(false);
            this.split2.Panel1.ResumeLayout(false);
            this.split2.Panel2.ResumeLayout(false);
            this.split2.ResumeLayout(false);
            this.split3.Panel1.ResumeLayout(false);
            this.split3.Panel2.ResumeLayout(false);
            this.split3.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion
    }
}
