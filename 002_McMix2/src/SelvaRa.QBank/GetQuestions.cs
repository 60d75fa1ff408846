/*
 * Lets the user pick the questions of the current paper from a subject's question bank, then saves
 * that choice. On load, the paper tree passed to the constructor is copied into tvMain (the chosen
 * list), and the subject's bank rows fill tvLeft, leaving out any already chosen. Questions move
 * between the two trees by drag and drop, double-click, the context menus, or a random pick driven
 * by a matrix, and each completed move recomputes ChoosedQuestion. Saving writes every chosen
 * question into the paper's rows. It bumps the bank's Used counter for newly chosen ones, then
 * deletes and decrements the ones no longer chosen, with QuestionList as the record of what was
 * there before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Aga.Controls.Tree;
using System.Drawing;
using SelvaRa.TreeHelper;
using SelvaRa.Common;
using SelvaRa.Question;
using System.Collections;
using ElteLor.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace SelvaRa.QBank
{
    public partial class GetQuestions : FormBase
    {
        #region init+load
        /// <summary>
        /// Base query for the left list. The "Where 1=1" lets filter clauses be appended, each
        /// starting with "And".
        /// </summary>
        const string DfltStr = "Select * From vQQuestionListBrief Where 1=1";
        /// <summary>
        /// Current query behind tvLeft. InitList, bnFilter_Click and bnUnFilter_Click replace it.
        /// LoadPageSql and LoadPage read it.
        /// </summary>
        string MasterFilterStr;
        /// <summary>
        /// Extra clause appended to a filter only when it is non-empty and the filter has no
        /// "SubjectID=" of its own.
        /// </summary>
        string FilterSubjID = "";
        /// <summary>
        /// Question numbers of the current left-list query, sorted by QuestionNbr. FindQuestion
        /// uses a row's position here to work out which page holds a match.
        /// </summary>
        DataTable tbNbr = null;

        /// <summary>
        /// Tree passed in by the caller. LoadPaper copies its nodes into tvMain, and its layout is
        /// suspended for the duration of the load.
        /// </summary>
        MirenoTree qTree = null;
        /// <summary>
        /// IDs of the questions the paper held when the form opened. SaveQuestions removes every ID
        /// it saves, so after saving only the dropped questions are left, and RunCmdDefault deletes
        /// and un-counts those.
        /// </summary>
        private Hashtable QuestionList = null;
        /// <summary>
        /// Position in the current list of matches. It is kept between FindQuestion calls, so
        /// repeating a search moves on to the next match.
        /// </summary>
        int curIndex = 0;

        public GetQuestions(MirenoTree tree)
            : base()
        {
            InitializeComponent();
            this.qTree = tree;
        }

        /// <summary>
        /// Copies nodes recursively into tvMain, building new QuestionNode and GroupNode objects
        /// rather than reusing the caller's. A question goes under main when main is given,
        /// otherwise at the top level. Any node that is not a question is rebuilt as a GroupNode,
        /// always added at the top level, and its children are then copied under it.
        /// </summary>
        private void LoadPaper(Collection<Node> nodes, BaseNode main)
        {
            if (qTree != null)
            {
                foreach (Node n in nodes)
                {
                    if (n is QuestionNode)
                    {
                        // Questions whose Used value parses to more than 0 are shown in red. A
                        // missing or unparsable value counts as 0 and keeps the source colour.
                        QuestionNode qNode = new QuestionNode(n.Id) 
                        {
                            Nbr=(n as QuestionNode).Nbr,
                            OrderNo = (n as QuestionNode).OrderNo,
                            QuestionType = (n as QuestionNode).QuestionType,
                            TheAnswer = (n as QuestionNode).TheAnswer,
                            QClass = (n as QuestionNode).QClass,
                            ClassID = (n as QuestionNode).ClassID,
                            DiffID = (n as QuestionNode).DiffID,
                            MentalID = (n as QuestionNode).MentalID,
                            BankID = (n as QuestionNode).BankID,
                            NoOfChildren = (n as QuestionNode).NoOfChildren,
                            Tag = DbConnect.Connection,
                            TextColor = StringFunctions.ParseInt((n as QuestionNode).Used, 0) > 0 ? Color.Red : (n as QuestionNode).TextColor,
                        };
                        if (main != null) main.Nodes.Add(qNode); else this.tvMain.DataNodes.Add(qNode);
                        LoadPaper(n.Nodes, qNode);
                    }
                    else
                    {
                        GroupNode gNode = new GroupNode()
                        {
                            Id= n.Id,
                            Nbr = (n as GroupNode).Nbr,
                            PaperID = PublicVars.CurPaperInfo.ID
                        };
                        this.tvMain.DataNodes.Add(gNode);
                        LoadPaper(n.Nodes, gNode);
                    }
                }
            }
        }

        private void ChooseQuestion_Load(object sender, EventArgs e)
        {
            //load lại danh sách chọn trong paper
            ToolTipProvider.conn = DbConnect.CnMain;
            // Reads the IDs already stored with the paper's ID as SubjectID, leaving out rows
            // flagged ChildYN = 1 (a null flag counts as 0). These are the paper's contents before
            // any edit.
            DataTable ll = DbConnect.Select("Select QuestionID From Question Where SubjectID=@0 And ifnull(ChildYN,0)<>1",PublicVars.CurPaperInfo.ID);
            
            QuestionList = PubFuncs.GetIdList(ll, "QuestionID");

            // The caller's tree is suspended while it is read and resumed at the end of the load.
            this.qTree.SuspendLayout();
            this.LoadPaper(this.qTree.DataNodes, null);
            // lblQuestions shows the planned question count. lblSeleted, set through
            // ChoosedQuestion, shows the actual count.
            this.lblQuestions.Text = StringFunctions.AsString(PublicVars.CurPaperInfo.QuestCount);
            //Load ds câu hỏi đề
            try
            {
                // Any exception while filling the left list is swallowed, so the form still opens,
                // possibly with an empty tvLeft.
                InitList(true, 1, PublicVars.MaxQuestion);
            }
            catch
            {

            }
            // Setting ChoosedQuestion also sets HasModified, so it is already true once loading
            // ends.
            ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);

            this.lNbrNode.ToolTipProvider = new ToolTipProvider();
            this.rNbrNode.ToolTipProvider = new ToolTipProvider();
            this.lblSubject.Text = PublicVars.CurPaperInfo.SubDescr.UpperCase();
            this.qTree.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds tvLeft from the bank rows whose OSubjectID is the paper's SubID. It also
        /// refreshes tbNbr from the same query so that searches see the same ordering.
        /// </summary>
        private void InitList(bool ShowAll, int idx, int size)
        {
            tvLeft.DataNodes.Clear();

            MasterFilterStr = "Select * From vQQuestionListBrief Where 1=1 And OSubjectID=@0";
            tbNbr = DbConnect.Select("Select QuestionNbr From (" + MasterFilterStr + ") a Order By QuestionNbr",DbConnect.CnMain,PublicVars.CurPaperInfo.SubID);
            int tot = tbNbr.Rows.Count;
            bool bValid = SelvaRa.Scanner.PubVars.IsValid || SelvaRa.Scanner.PubVars.UseSD;
            DataTable dt = DbConnect.Select(LoadPageSql(1, PublicVars.MaxQuestion),DbConnect.CnMain, PublicVars.CurPaperInfo.SubID);
            this.SuspendLayout();
            foreach (DataRow r in dt.Rows)
            {
                // A question already chosen in tvMain is not listed again. This keeps each
                // question in at most one of the two trees after a reload.
                if (tvMain.FindNode(r["QuestionID"].AsString()) == null)
                {
                    QuestionHelper.AddQuestNodeFull(tvLeft, null, r, null);
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Returns the current MasterFilterStr ordered by QuestionNbr, the same order tbNbr uses,
        /// so positions in tbNbr line up with the list.
        /// </summary>
        private string LoadPageSql(int idx, int size)
        {
            string str = MasterFilterStr + " Order By QuestionNbr";
            return str;
        }
        #endregion

        #region right tree

        /// <summary>
        /// Opens the question editor in edit mode on the Guid of the question selected in tvMain.
        /// It does nothing when no node is selected or the selected node is not a question.
        /// </summary>
        private void mnuitmEdit_Click(object sender, EventArgs e)
        {
            QuestionNode qNode = null;
            if (this.tvMain.SelectedNode != null)
            {
                qNode = this.tvMain.SelectedNode.Tag as QuestionNode;
            }
            if (qNode != null)
            {
                Question.QEditor fq = new Question.QEditor();
                fq.IsEdited = true;
                fq.QuestionID = qNode.Guid;
                fq.ShowDialog();
            }
        }
        #endregion
        #region groups on main
        private void bnPageView_Click(object sender, EventArgs e)
        {
            InitList(this.chkShowAll.Checked, (int)nPage.Value, (int)nPageSize.Value);
        }

        /// <summary>
        /// Starts a move drag only when the focused data node is a question and not a child of a
        /// combo question. The payload holds every selected TreeNodeAdv, and the designer's
        /// MultiSameParent selection mode keeps them under one parent.
        /// </summary>
        private void QTreeItemDrag(MirenoTree tree)
        {
            if (tree.SelectedDataNode is QuestionNode)
            {
                if (!((tree.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild))
                {
                    TreeNodeAdv[] nodes = new TreeNodeAdv[tree.SelectedNodes.Count];
                    tree.SelectedNodes.CopyTo(nodes, 0);
                    tree.DoDragDrop(nodes, DragDropEffects.Move);
                }
            }
        }

        private void tvMain_ItemDrag(object sender, ItemDragEventArgs e)
        {
            QTreeItemDrag(tvMain);
        }

        private void tvLeft_ItemDrag(object sender, ItemDragEventArgs e)
        {
            QTreeItemDrag(tvLeft);
        }

        /// <summary>
        /// Drops onto tvLeft are accepted only after the last mouse-down was on tvMain (treeNumber
        /// 2). Only questions dragged out of the chosen list can come back this way.
        /// </summary>
        private void tvLeft_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (treeNumber == 2) e.Effect = DragDropEffects.Move;
        }

        private void tvMain_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            // When the bank uses groups, a drop on empty space in tvMain is refused, so a question
            // must land on an existing node.
            if (SelvaRa.Question.SBank.GroupCount > 0)
            {
                if (this.tvMain.DropPosition.Node == null) e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Appends each dragged data node to tvLeft's top level, then recomputes the chosen count
        /// from tvMain.
        /// </summary>
        private void tvLeft_DragDrop(object sender, DragEventArgs e)
        {
            TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
            foreach (TreeNodeAdv node in nodes)
            {
                tvLeft.DataNodes.Add(node.Tag as BaseNode);
            }
            ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
        }

        private void tvMain_DragDrop(object sender, DragEventArgs e)
        {
            MoveToMain(this.tvMain.DropPosition.Node, e);
        }

        /// <summary>
        /// Set by the two MouseDown handlers: 1 after a click on tvLeft, 2 after a click on tvMain.
        /// tvLeft_DragOver reads it to tell where a drag began.
        /// </summary>
        int treeNumber = 1;
        private void tvLeft_MouseDown(object sender, MouseEventArgs e)
        {
            treeNumber = 1;
        }

        private void tvMain_MouseDown(object sender, MouseEventArgs e)
        {
            treeNumber = 2;
        }

        int choosedQuestion = 0;
        /// <summary>
        /// Count of questions in tvMain. Setting it updates lblSeleted and keeps auto-select
        /// enabled only while the count is below the planned QuestionCount. Every assignment also
        /// sets HasModified, even when the value is unchanged.
        /// </summary>
        private int ChoosedQuestion
        {
            get { return choosedQuestion; }
            set
            {
                choosedQuestion = value;
                lblSeleted.Text = StringFunctions.AsString(value);
                bnAutoSelect.Enabled = value < PublicVars.CurPaperInfo.QuestCount;
                HasModified = true;
            }
        }
        public bool HasModified = false;

        /// <summary>
        /// Places dragged nodes in tvMain. A drop on empty space appends them at the top level. A
        /// drop on a subject or group node adds them as its children and expands it. A drop on a
        /// question inserts them just before that question among its siblings. Nodes coming from
        /// tvLeft must first pass the demo cap check.
        /// </summary>
        private void MoveToMain(TreeNodeAdv dest, DragEventArgs e)
        {
            BaseNode destParent = null;
            try
            {
                // A drop on empty space gives a null dest. The resulting exception is caught and
                // destParent stays null, which selects the top-level branch below.
                destParent = dest.Tag as BaseNode;
            }
            catch { }
            int sel = 1;
            TreeNodeAdv[] draged = (e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[]);
            Collection<Node> nodes = new Collection<Node>(draged.Select(r => r.Tag as Node).ToList());
            if (draged[0].Tree == tvLeft)
            {
                if (!CheckQuestionMove(nodes)) return;
            }
            if (sel > 1 && destParent == null)
            {
                //add group
                TreeNodeAdv[] nn = (e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[]);

                foreach (TreeNodeAdv nTree in nn)
                {
                    Node qn = tvMain.FindNode((nTree.Tag as QuestionNode).SubjectID);
                    qn.Nodes.Add(nTree.Tag as BaseNode);
                }
            }
            else if (sel == 1 && destParent == null)
            {
                foreach (TreeNodeAdv sNode in (e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[]))
                {
                    tvMain.DataNodes.Add(sNode.Tag as BaseNode);
                }

            }
            else
            {
                if (destParent is SubjectNode || destParent is GroupNode)
                {
                    Node destNode = destParent;

                    foreach (TreeNodeAdv sNode in (e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[]))
                    {
                        destNode.Nodes.Add(sNode.Tag as BaseNode);
                    }
                    dest.IsExpanded = true;
                }
                else
                {
                    // A child question is replaced by its parent, so the nodes are inserted beside
                    // the combo question rather than inside it.
                    if ((destParent as QuestionNode).QuestionType == QuestionType.qtChild)
                    {
                        destParent = destParent.Parent as BaseNode;
                    }
                    Collection<Node> nodesCol;
                    if (destParent.Parent == null)
                        nodesCol = tvMain.DataNodes;
                    else
                        nodesCol = destParent.Parent.Nodes;

                    // When the moved nodes already share the target's parent, the move is a
                    // reorder. It stops if every sibling is being dragged or the target itself is
                    // among them, otherwise the moved nodes are taken out first. For example, with
                    // siblings A,B,C,D, dropping D on B leaves A,B,C; B's index is 1; D is
                    // inserted there, giving A,D,B,C.
                    if (destParent.Parent == ((e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[])[0].Tag as BaseNode).Parent)//cung parent
                    {
                        ArrayList dragedNodes = new ArrayList(draged);
                        if (draged.Length == nodesCol.Count || dragedNodes.Contains(dest)) return;
                        foreach (TreeNodeAdv sNode in (e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[]))
                        {
                            nodesCol.Remove(sNode.Tag as BaseNode);
                        }
                    }
                    this.tvMain.Invalidate(true);
                    // The insert index is the target's index, clamped to the last slot when it is
                    // not below the collection's count. Successive nodes go at pos, pos+1 and so
                    // on, so their dragged order is kept.
                    int pos = (destParent.Index) < nodesCol.Count ? destParent.Index : nodesCol.Count - 1;

                    foreach (TreeNodeAdv sNode in (e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[]))
                    {
                        nodesCol.Insert(pos++, sNode.Tag as BaseNode);
                    }
                }
            }
            ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
        }
        #endregion

        private void bnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region find question
        /// <summary>
        /// Finds the next tbNbr row whose number contains nbr (single quotes are doubled; null
        /// searches for an empty string and matches every row). It switches the list to the page
        /// holding that row, then selects the matching tree node and scrolls to it. curIndex wraps
        /// to 0 once it passes the last match.
        /// </summary>
        private void FindQuestion(string nbr)
        {
            DataRow[] drs = tbNbr.Select("QuestionNbr like '%" + (nbr ?? "").Replace("'", "''") + "%'");
            if (drs.Length == 0) return;
            if (curIndex >= drs.Length) curIndex = 0;
            this.tvLeft.ClearSelection();
            // pos is 1-based. The page is the ceiling of pos / page size: pos 250 with size 100
            // gives 2 with remainder 50, so page 3.
            int pos = tbNbr.Rows.IndexOf(drs[curIndex]) + 1;
            int page = pos / (int)nPageSize.Value;
            if (pos % (int)nPageSize.Value > 0) page++;
            if (page != (int)nPage.Value)
            {
                InitList(chkShowAll.Checked, page, (int)nPageSize.Value);
                this.nPage.Value = page;
            }
            TreeNodeAdv tnode = FindQuestion(this.tvLeft.Root.Nodes, drs[curIndex++][0].AsString());
            if (tnode != null)
            {
                tnode.IsSelected = true;
                this.tvLeft.ScrollTo(tnode);
            }
        }

        /// <summary>
        /// Depth-first search for a node whose Nbr equals nbr exactly, ignoring case. It returns
        /// the first hit or null.
        /// </summary>
        private TreeNodeAdv FindQuestion(Collection<TreeNodeAdv> nodes, string nbr)
        {
            TreeNodeAdv tnode = null;
            foreach (TreeNodeAdv n in nodes)
            {
                if ((n.Tag as BaseNode).Nbr.LowerCase().Equals(nbr.LowerCase())) return n;
                tnode = FindQuestion(n.Nodes, nbr);
                if (tnode != null) return tnode;
            }
            return null;
        }

        private void tvLeft_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.F))
            {
                mnFind_Click(null, null);
            }
        }

        private void mnFind_Click(object sender, EventArgs e)
        {
            QFind qf = new QFind();
            if (qf.ShowDialog(this) == DialogResult.Yes)
                FindQuestion(qf.txtQNbr.Text);
        }

        #endregion

        private void bnMove_Click(object sender, EventArgs e)
        {
            return;
        }

        #region remove cmd

        /// <summary>
        /// Depth-first search in tvMain for a question whose number equals the trimmed nbr,
        /// ignoring case. Any node that does not match, question or not, is searched through its
        /// children.
        /// </summary>
        public static TreeNodeAdv NodeExists(Collection<TreeNodeAdv> nodes, string nbr)
        {
            foreach (TreeNodeAdv n in nodes)
            {
                if ((n.Tag as BaseNode).Nbr.LowerCase().Equals(nbr.Trim().LowerCase()) && n.Tag is QuestionNode)
                {
                    return n;
                }
                else
                {
                    TreeNodeAdv found = NodeExists(n.Nodes, nbr);
                    if (found != null) return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Moves one chosen question back to tvLeft by number. Nothing happens when it is not
        /// found, is not a question, or is a child of a combo question, since children move only
        /// with their parent.
        /// </summary>
        private void RemoveQuest(string nbr)
        {
            TreeNodeAdv tnode = NodeExists(this.tvMain.Root.Nodes, nbr);
            if (tnode != null)
            {
                if (!(tnode.Tag is QuestionNode)) return;
                if ((tnode.Tag as QuestionNode).QuestionType == QuestionType.qtChild) return;
                if ((tnode.Tag as BaseNode).Parent == null)
                    tvMain.DataNodes.Remove(tnode.Tag as BaseNode);
                else
                    (tnode.Tag as BaseNode).Parent.Nodes.Remove(tnode.Tag as BaseNode);
                tvLeft.DataNodes.Add(tnode.Tag as BaseNode);
                ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
            }
        }

        private void ChooseQuest(string nbr)
        {
        }

        /// <summary>
        /// Applies the question cap only when neither Scanner.PubVars.IsValid nor UseSD is set.
        /// Bank-sourced questions already in tvMain plus those in nodes must not exceed
        /// PublicVars.MaxDemoQuestion. For example, with a cap of 30, 28 already chosen and a combo
        /// of 3 children being moved, 31 is too many, so the message is shown and false returned.
        /// An empty collection checks the current tree alone.
        /// </summary>
        private bool CheckQuestionMove(Collection<Node> nodes, string msg = null)
        {
            bool bValid = SelvaRa.Scanner.PubVars.IsValid || SelvaRa.Scanner.PubVars.UseSD;
            if (!bValid)
            {
                int liveques = CountBankQuestions(this.tvMain.DataNodes);
                int moveques = CountBankQuestions(nodes);
                if (liveques + moveques > PublicVars.MaxDemoQuestion)
                {
                    msg = msg ?? $"Phiên bản demo, chỉ lấy từ ngân hàng tối đa {PublicVars.MaxDemoQuestion} câu";
                    ElteLor.Windows.Forms.MsgBox.Show(msg);
                    return false;
                }
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Moves the selected left-list questions to tvMain's top level. It only acts when tvMain
        /// is empty or starts with a question node, and passes the cap check. The loop runs from
        /// the highest selection index down, so the lower indices it still has to read are not
        /// shifted if removing a node takes it out of SelectedNodes. mnuSelect_Click also calls it
        /// with null arguments, which it never reads.
        /// </summary>
        private void tvLeft_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (tvLeft.SelectedDataNode != null)
            {
                if (!((tvLeft.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild))
                {
                    if (this.tvMain.DataNodes.Count == 0 || this.tvMain.DataNodes[0] is QuestionNode)
                    {
                        Collection<Node> nodes = new Collection<Node>(tvLeft.SelectedNodes.Cast<TreeNodeAdv>().Select(r => r.Tag as Node).ToList());
                        if (!CheckQuestionMove(nodes)) return;
                        int seln = tvLeft.SelectedNodes.Count;
                        while (seln > 0)
                        {
                            Node nNode = tvLeft.SelectedNodes[--seln].Tag as QuestionNode;
                            tvLeft.DataNodes.Remove(nNode);
                            tvMain.DataNodes.Add(nNode);
                        }
                        ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of the left-side double-click. The selected top-level or nested questions are
        /// detached from their parent (or the root) and appended to tvLeft. mnuRemove_Click calls
        /// it with null arguments.
        /// </summary>
        private void tvMain_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (tvMain.SelectedDataNode != null)
            {
                if (tvMain.SelectedDataNode is QuestionNode)
                {
                    if (!((tvMain.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild))
                    {
                        int seln = tvMain.SelectedNodes.Count;
                        while (seln > 0)
                        {
                            Node nNode = tvMain.SelectedNodes[--seln].Tag as QuestionNode;
                            if (nNode.Parent == null)
                                tvMain.DataNodes.Remove(nNode);
                            else
                                nNode.Parent.Nodes.Remove(nNode);
                            tvLeft.DataNodes.Add(nNode);
                        }
                        ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
                    }
                }
            }
        }


        #region filter

        /// <summary>
        /// Opens the filter dialog with a reset, cleared state. On Yes it makes the dialog's
        /// FilterString the list query, enables un-filtering and reloads the list.
        /// </summary>
        private void bnFilter_Click(object sender, EventArgs e)
        {

            QFilter qf = new QFilter();
            qf.MasterReset();
            qf.MasterClear();
            if (qf.ShowDialog(this) == DialogResult.Yes)
            {
                this.bnUnFilter.Enabled = true;
                MasterFilterStr = qf.FilterString;
                if (FilterSubjID != "" && MasterFilterStr.IndexOf("SubjectID=") < 0)
                {
                    MasterFilterStr += FilterSubjID;
                }
                LoadPage();
            }
        }

        /// <summary>
        /// Sizes the paging controls from the row count of MasterFilterStr, then refills tvLeft
        /// through QuestionHelper.AddQuestionNodesFull. Unlike InitList, it does not itself skip
        /// questions already in tvMain.
        /// </summary>
        private void LoadPage()
        {

            DataTable dt = DbConnect.Select("Select count(*) From (" + MasterFilterStr + ") a");
            int don = Convert.ToInt32(dt.Rows[0][0]);
            nPage.Value = 1;
            try
            {
                // The page count is the ceiling of count / page size: 250 rows at 100 per page
                // gives 2 + 1 = 3. It falls back to 1 if the calculation throws.
                nPage.Maximum = don / (int)nPageSize.Value + (don % (int)nPageSize.Value > 0 ? 1 : 0);
            }
            catch
            {
                nPage.Maximum = 1;
            }
            // nPageSize.Maximum is raised to the row count, which nPageSize_ValueChanged later
            // reads as the total. When the maximum is already large enough and there are fewer
            // than 100 rows, the page size goes back to 100.
            if (nPageSize.Maximum < don) nPageSize.Maximum = don;
            else if (don < 100) nPageSize.Value = 100;

            QuestionHelper.AddQuestionNodesFull(tvLeft, LoadPageSql(1, PublicVars.MaxQuestion), true, null);
        }

        private void bnUnFilter_Click(object sender, EventArgs e)
        {
            // DfltStr carries no OSubjectID condition, so after un-filtering the list is limited
            // to a subject only if FilterSubjID adds one.
            MasterFilterStr = DfltStr;
            if (FilterSubjID != "" && MasterFilterStr.IndexOf("SubjectID=") < 0)
            {
                MasterFilterStr += FilterSubjID;
            }
            LoadPage();
            bnUnFilter.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Recomputes the page count using nPageSize.Maximum as the row total, the value LoadPage
        /// stored there. With 250 and a size of 100 this gives 3.
        /// </summary>
        private void nPageSize_ValueChanged(object sender, EventArgs e)
        {
            int don = (int)this.nPageSize.Maximum;
            try
            {
                nPage.Maximum = don / (int)nPageSize.Value + (don % (int)nPageSize.Value > 0 ? 1 : 0);
            }
            catch
            {
                nPage.Maximum = 1;
            }
        }

        private void nPage_ValueChanged(object sender, EventArgs e)
        {
            if (nPage.Value <= 0) nPage.Value = 1;
        }

        /// <summary>
        /// Lets the user choose a matrix. On Yes, the matrix rows are kept in MatrixDetail only for
        /// the duration of AutoSelect. When "free only" is checked, all is false and only unused
        /// questions are candidates.
        /// </summary>
        private void bnAutoSelect_Click(object sender, EventArgs e)
        {
            if (choosedQuestion >= PublicVars.CurPaperInfo.QuestCount)
            {

            }
            MatrixDetail fm = new MatrixDetail();
            fm.IsChosen = true;
            if (ShowForm(fm) == DialogResult.Yes)
            {
                MatrixDetail = fm.MatrixData;
                AutoSelect(new Guid(fm.cboLoad.SelectedValue.AsString()), !fm.chkFreeOnly.Checked);
                MatrixDetail = null;
            }
        }

        private DataTable MatrixDetail = null;

        /// <summary>
        /// Builds the candidate query for one matrix row: same ClassID, and Used at most 0 (null
        /// taken as 0) unless all is set. It adds MentalityTypeID when mentalId is given, and
        /// DiffID when diffId is given and not "0". All three parameters are always passed, with
        /// Guid.Empty standing in for a missing mentalId.
        /// </summary>
        private DataTable FilterQuestion(Guid classId, string mentalId, string diffId, bool all)
        {
            //nếu all - ko dieu kien used;
            string sInit = "Select *, 0 as skey From vQQuestionListBrief Where ClassID=@0 ";
            if(!all) sInit+=" And case when Used is null then 0 else Used end<=0 ";
            if (!string.IsNullOrEmpty(mentalId)) sInit += "And MentalityTypeID=@1 ";
            if (!string.IsNullOrEmpty(diffId) && diffId!="0")
            {
                sInit += "And DiffID=@2";
            }
            DataTable sel = DbConnect.Select(sInit,DbConnect.CnMain,classId,string.IsNullOrEmpty(mentalId)?System.Guid.Empty:new System.Guid(mentalId),diffId);
            return sel;
        }

        /// <summary>
        /// Counts bank-sourced questions (non-empty BankID) in nodes, recursing through
        /// non-question nodes. A single question counts 1, any other type counts its NoOfChildren,
        /// and a question's own children are not visited. It returns 0 whenever IsValid or UseSD is
        /// set.
        /// </summary>
        private int CountBankQuestions(Collection<Node> nodes)
        {
            int res = 0;
            bool bValid = SelvaRa.Scanner.PubVars.IsValid || SelvaRa.Scanner.PubVars.UseSD;
            if (!bValid)
            {
                foreach (Node n in nodes)
                {
                    if (n is QuestionNode)
                    {
                        QuestionNode qtNode = n as QuestionNode;
                        if (qtNode.BankID != Guid.Empty) // question from bank only.
                        {
                            if (qtNode.QuestionType == QuestionType.qtSingle) res++;
                            else res += qtNode.NoOfChildren;
                        }
                    }
                    else
                        res += CountBankQuestions(n.Nodes);
                }
            }
            return res;
        }
        /// <summary>
        /// Counts the tvMain questions that fit a matrix row: same ClassID, plus MentalID when
        /// menId is given and DiffID when diffId is given. A matching combo adds its NoOfChildren
        /// instead of 1, for example 4 for a combo with four children, and its children are then
        /// skipped. Any other node, including a combo that does not match, has its children
        /// searched as well.
        /// </summary>
        private int CountQuestion(Collection<Node> nodes, Guid classId, string menId, string diffId)
        {
            int res = 0;
            bool transferChild = false;
            foreach (Node n in nodes)
            {
                transferChild = false;
                if (n is QuestionNode)
                {
                    if (classId.Equals((n as QuestionNode).ClassID) && (string.IsNullOrEmpty(menId) || new Guid(menId).Equals((n as QuestionNode).MentalID)))
                    {
                        //Loại P và Loại G (con).
                        if ((n as QuestionNode).QuestionType == QuestionType.qtCombo) transferChild = true;
                        {
                            if (!string.IsNullOrEmpty(diffId))
                            {
                                if ((n as QuestionNode).DiffID == diffId)
                                {
                                    if (transferChild) res += (n as QuestionNode).NoOfChildren; else res++;
                                }
                            }
                            else
                            {
                                if (transferChild) res += (n as QuestionNode).NoOfChildren; else res++;
                            }
                        }
                    }
                }
                if (!transferChild) res += CountQuestion(n.Nodes, classId, menId, diffId);
            }
            return res;
        }

        /// <summary>
        /// Fills tvMain at random to meet each matrix row's Num. Already-matching questions count
        /// toward the target, each candidate is drawn at most once, and a group question is taken
        /// only if the row asks for groups and its children fit the remaining quota. Afterwards the
        /// count is recomputed and tvLeft is reloaded, which drops the newly chosen questions from
        /// it.
        /// </summary>
        private void AutoSelect(Guid matrixID, bool all)
        {
            DataTable dtSel = this.MatrixDetail;
            // When the dialog supplied no rows, the matrix is read from the database by its ID.
            if (dtSel.Rows.Count == 0) dtSel = DbConnect.Select("Select * From MatrixDetail Where MatrixID=@0",DbConnect.CnMain,matrixID);
            Random rnd = new Random();
            int cnt, pos, no;
            DataTable sub;

            // When tvMain starts with a group, every picked question goes under that first group.
            // Otherwise it goes to the top level.
            BaseNode qTree = null;
            if (tvMain.DataNodes.Count > 0)
            {
                if (tvMain.DataNodes[0] is GroupNode) qTree = tvMain.DataNodes[0] as BaseNode;
            }
            foreach (DataRow tot in dtSel.AsEnumerable().Where(x => x.Field<int?>("Num") > 0))
            {
                sub = FilterQuestion((Guid)tot["ClassID"], StringFunctions.AsString(tot["MentalID"]), StringFunctions.AsString(tot["DiffID"]), all);
                if (sub.Rows.Count == 0)
                {
                    continue;
                }

                // tot = Row của MatrixDetail
                cnt = Convert.ToInt32(tot["Num"]);
                no = CountQuestion(this.tvMain.DataNodes, (Guid)tot["ClassID"], StringFunctions.AsString(tot["MentalID"]), StringFunctions.AsString(tot["DiffID"]));
                while (no < cnt && sub.Rows.Count > 0)
                {
                    pos = (int)rnd.Next(sub.Rows.Count);
                    // For rows that want groups, the draw is narrowed to group candidates while
                    // any remain, and its index is mapped back into sub.
                    if (StringFunctions.AsString(tot["GroupYN"]) == "True")
                    {
                        DataRow[] rowsG = sub.Select("GroupYN=True");
                        if (rowsG.Length != 0)
                        {
                            pos = (int)rnd.Next(rowsG.Length);
                            pos = sub.Rows.IndexOf(rowsG[pos]);
                        }
                    }
                    if (tvMain.FindNode((Guid)sub.Rows[pos]["QuestionID"]) == null)
                    {
                        if (StringFunctions.AsString(sub.Rows[pos]["GroupYN"]) == "True" && StringFunctions.AsString(tot["GroupYN"]) != "True")
                        {
                            sub.Rows.RemoveAt(pos);
                            continue;
                        }
                        else if (StringFunctions.AsString(sub.Rows[pos]["GroupYN"]) == "True")
                        {
                            // A group adds all of its children at once. With Num 5 and 2 already
                            // present, a 4-child group would reach 6, so it is dropped and another
                            // candidate is drawn.
                            if (no + Convert.ToInt32(sub.Rows[pos]["NoOfChildren"]) > cnt)
                            {
                                sub.Rows.RemoveAt(pos);
                                continue;
                            }
                            else
                            {
                                no += Convert.ToInt32(sub.Rows[pos]["NoOfChildren"]);
                            }
                        }
                        else
                            no++;

                        // A failed cap check ends only this row's loop. The remaining rows are
                        // still tried, and each one runs into the same check.
                        if (!CheckQuestionMove(new Collection<Node>(), null)) break;
                        QuestionHelper.AddQuestNodeFull(tvMain, qTree, sub.Rows[pos], null);
                    }
                    // Every drawn row is removed, whether it was added or already in tvMain, so
                    // the loop always ends once sub is empty.
                    sub.Rows.RemoveAt(pos);
                }
            }
            ChoosedQuestion = PubFuncs.ReOrderQuest(tvMain);
            this.InitList(true, 1, PublicVars.MaxQuestion);
        }

        #region savecmd
        /// <summary>
        /// Puts back the tooltip connection that the load handler switched to CnMain.
        /// </summary>
        private void GetQuestions_FormClosed(object sender, FormClosedEventArgs e)
        {
            ToolTipProvider.conn = DbConnect.Connection;
        }

        /// <summary>
        /// Returns the paper's copy of a question, queried with no explicit connection and keyed by
        /// paper ID as SubjectID. When there is none, it returns a new row copied column by column
        /// from the CnMain bank row, so a later adapter Update inserts it. Columns the target table
        /// lacks are skipped silently.
        /// </summary>
        private DataTable CopyQuestion(Guid srcQuest, Guid subid)
        {
            DataTable tmp = DbConnect.Select("Select * From Question Where QuestionID=@0 And SubjectID=@1",srcQuest,subid);
            if (tmp.Rows.Count == 0)
            {
                DataTable src = DbConnect.Select("Select * From Question Where QuestionID=@0",DbConnect.CnMain,srcQuest);
                DataRow r = tmp.NewRow();
                foreach (DataColumn c in src.Columns)
                {
                    try
                    {
                        r[c.ColumnName] = src.Rows[0][c.ColumnName];
                    }
                    catch { }
                }
                tmp.Rows.Add(r);
            }
            return tmp;
        }

        /// <summary>
        /// Writes every question under nodes into the paper, recursing into all children, combo
        /// children included. A failure on one node is swallowed and the rest are still saved.
        /// </summary>
        private void SaveQuestions(Collection<Node> nodes)
        {
            string sGroup = "0";
            DataTable table;
            foreach (Node n in nodes)
            {
                // With groups enabled, GroupNo is the enclosing group's ID: the node itself for a
                // group, the grandparent for a combo child, the parent otherwise. Without groups
                // it stays "0".
                if (SelvaRa.Question.SBank.GroupCount > 0)
                {
                    if (n is GroupNode)
                        sGroup = n.Id;
                    else if ((n as QuestionNode).QuestionType == QuestionType.qtChild) sGroup = n.Parent.Parent.Id;
                    else sGroup = n.Parent.Id;
                }
                if (n is QuestionNode)
                {
                    try
                    {
                        table = CopyQuestion(n.Guid, PublicVars.CurPaperInfo.ID);
                        table.Rows[0]["GroupNo"] = sGroup;
                        table.Rows[0]["TestOrderNo"] = (n as QuestionNode).IntOrder;
                        table.Rows[0]["SubjectID"] = PublicVars.CurPaperInfo.ID;

                        // After a successful adapter update, custom answer and media columns are
                        // written again by a separate statement whenever either the answer or the
                        // media name is present.
                        if (fq.SQLiteDataAdapter.Update(table) > 0)
                        {
                           if(table.Rows[0]["CustomAnswer"]!=DBNull.Value || !string.IsNullOrEmpty(table.Rows[0]["MediaName"].AsString()))
                            DbConnect.ExecSql("update question set CustomAnswer=@1,MediaName=@2,MediaContent=@3 where QuestionID=@0", n.Guid, table.Rows[0]["CustomAnswer"], table.Rows[0]["MediaName"],table.Rows[0]["MediaContent"]);
                        }

                        // Questions not in the paper when the form opened count as newly used in
                        // the bank. Removing the ID afterwards leaves QuestionList holding only
                        // the questions that were dropped.
                        if (!QuestionList.ContainsKey(table.Rows[0]["QuestionID"]))
                            DbConnect.ExecSql("Update Question Set Used=case when Used is null then 1 else Used+1 end Where QuestionID=@0", DbConnect.CnMain, n.Guid);
                        QuestionList.Remove(table.Rows[0]["QuestionID"]);
                    }
                    catch { }
                }
                SaveQuestions(n.Nodes);
            }
        }

        /// <summary>
        /// Saves the selection. The cap is checked and a count other than the planned one needs a
        /// Yes confirmation. SaveQuestions must run before the delete loop, because it strips the
        /// kept IDs from QuestionList. Each remaining ID is then deleted from the paper and its
        /// bank Used count lowered, never below 0. Finally the paper's current count is refreshed
        /// from the database and the form closes with Yes.
        /// </summary>
        protected override void RunCmdDefault()
        {
            if (!CheckQuestionMove(new Collection<Node>(),"Đã vượt số câu hỏi cho phép demo!")) return;
            if (choosedQuestion != PublicVars.CurPaperInfo.QuestCount)
            {
                if (ElteLor.Windows.Forms.MsgBox.Show("Số câu hỏi (" + StringFunctions.AsString(choosedQuestion) + ") khác với số câu dự kiến (" +
                    StringFunctions.AsString(PublicVars.CurPaperInfo.QuestCount) + ").\nTiếp tục lưu?", ElteLor.Windows.Forms.MsgBoxButton.YesNo) != DialogResult.Yes) return;
            }

            this.Refresh();
            ElteLor.Windows.Forms.WaitForm.StartWait(this);
            // The editor's adapter commands are pointed at the paper connection before
            // SaveQuestions uses the adapter.
            fq.SQLiteDataAdapter.InsertCommand.Connection = DbConnect.Connection;
            fq.SQLiteDataAdapter.UpdateCommand.Connection = DbConnect.Connection;
            SaveQuestions(tvMain.DataNodes);
            foreach (object oi in QuestionList.Keys)
            {
                DbConnect.ExecSql("Delete From Question Where QuestionID=@0 And SubjectID=@1",DbConnect.Connection, new Guid(oi.ToString()), PublicVars.CurPaperInfo.ID);
                DbConnect.ExecSql("Update Question Set Used=Used-1 Where Used is not null And Used>0 And QuestionID=@0",DbConnect.CnMain, new Guid(oi.ToString()));
            }
            PublicVars.CurPaperInfo.CurQuestCount = PublicVars.CountQuestions(PublicVars.CurPaperInfo.ID);
            ElteLor.Windows.Forms.WaitForm.StopWait();
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        #endregion

        private void bnOK1_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        /// <summary>
        /// Removal is offered only for a question that is not a combo child.
        /// </summary>
        private void popMain_Opening(object sender, CancelEventArgs e)
        {
            this.mnuRemove.Enabled = false;
            if (this.tvMain.SelectedDataNode is QuestionNode)
            {
                this.mnuRemove.Enabled = !((this.tvMain.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild);
            }
        }

        private void mnuRemove_Click(object sender, EventArgs e)
        {
            tvMain_NodeMouseDoubleClick(null, null);
        }

        /// <summary>
        /// Selection is offered only when the selected left node is not a combo child.
        /// </summary>
        private void popLeft_Opening(object sender, CancelEventArgs e)
        {
            this.mnuSelect.Enabled = false;
            if (tvLeft.SelectedDataNode != null)
                this.mnuSelect.Enabled = !((this.tvLeft.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild);
        }

        /// <summary>
        /// Keeps the two trees side by side. Window width 1000 gives tvLeft a width of 450; with
        /// tvLeft.Left at 27, tvMain.Left becomes 27 + 450 + 21 = 498, and the right-hand labels
        /// follow it.
        /// </summary>
        private void GetQuestions_Resize(object sender, EventArgs e)
        {
            this.tvLeft.Width = this.Width / 2 - 50;
            this.tvMain.Left = this.tvLeft.Left + this.tvLeft.Width + 21;
            this.label2.Left = this.tvMain.Left;
            this.label3.Left = this.tvMain.Left;
            this.lblQuestions.Left = label3.Left + label3.Width + 10;
        }

        private void mnuSelect_Click(object sender, EventArgs e)
        {
            tvLeft_NodeMouseDoubleClick(null, null);
        }

    }
}
