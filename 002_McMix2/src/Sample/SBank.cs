/*
 * Shows the questions of the current sample paper in a tree, with groups on top, questions under
 * them and child questions under their parent question. It previews the selected item's stored
 * content as HTML, and handles adding, editing, deleting, reordering by drag-and-drop, entering
 * answers and per-answer swap flags, printing, and copying questions to and from a bank database.
 * Rows are read into tvMain by LoadPaper, and edits go back through DbConnect in SaveQuestions,
 * SaveAnswers and the handlers. The handlers share three pieces of state: the static GroupCount,
 * the IsSwapped flag raised by a drop, and AnswerModified raised in answer-entry mode. After each
 * change EnableCommands recomputes which buttons and menu items are usable, and LoadPaper rebuilds
 * the tree so it shows the rows just written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using Aga.Controls.Tree;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Runtime.InteropServices;
using SelvaRa.Common;
using SelvaRa.Exam;
using SelvaRa.Question;
using SelvaRa.Sample;
using SelvaRa.Scanner;
using SelvaRa.TreeHelper;
using SelvaRa.WordApp;

namespace SelvaRa.Question
{
    /// <summary>
    /// Form for one sample paper; PublicVars.CurPaperInfo supplies the paper ID, linked bank
    /// subject, answer count and swap-paper state that every handler reads.
    /// </summary>
    public class SBank : FormBase
    {
        /// <summary>
        /// Number of groups in the paper. SBank_Load reads it from Subject.GroupCount,
        /// bnStdEdit_Click changes it, and OnClosed resets it to 0. Values above 1 make
        /// SaveQuestions and UpdateQuestions take the group number from a question's parent group
        /// node. The field is static, so it is shared by every instance.
        /// </summary>
        public static int GroupCount;
        /// <summary>
        /// Shown when the expected question count (QuestCount) differs from the counted one
        /// (CurQuestCount); the swap and card-printing handlers stop on that mismatch.
        /// </summary>
        private const string msg = "Số câu hỏi dự kiến chưa bằng số câu nhập\nVui lòng trở lại màn hình chính sửa số câu của đề thi hoặc thêm/xóa câu hỏi";
        /// <summary>
        /// Read from Subject.IsMerge on load. When true, EnableCommands disables adding, deleting,
        /// editing, answer entry, group editing and bank import.
        /// </summary>
        private bool IsSubjectMerged;
        /// <summary>
        /// Backing field of IsSwapped.
        /// </summary>
        private bool isSwapped = false;
        /// <summary>
        /// True from entering answer mode until the answers are saved or discarded. FormClosing and
        /// bnCancelAnswer use it to offer a save, and tvMain_KeyDown ignores keys while it is set.
        /// </summary>
        private bool AnswerModified = false;

        public SBank()
        {
            InitializeComponent();
            // Starts the preview pane as an empty document so no stale page shows before the first
            // selection.
            txtPreview.DocumentText = "";
        }
        /// <summary>
        /// Rebuilds the tree from the database for the current paper. ReOrderQuest then renumbers
        /// the nodes, so the displayed order follows the tree's current positions. Any in-memory
        /// change that was not saved, such as a drag reorder or edited answers, is dropped.
        /// </summary>
        private void LoadPaper()
        {
            tvMain.DataNodes.Clear();
            SampleCommon.LoadSamplePaper(tvMain, PublicVars.CurPaperInfo.ID);
            PubFuncs.ReOrderQuest(tvMain);
        }

        /// <summary>
        /// Copies class rows of bank subject sub from the main connection (CnMain) into the default
        /// connection's QClass table. Only rows whose ClassID is not already present are copied;
        /// existing rows are left as they are.
        /// </summary>
        public static void SynSubject(Guid sub)
        {
            var dt = DbConnect.Select("Select * From QClass Where SubjectID=@0", DbConnect.CnMain, sub);
            // Flat list of every ClassID already in the default database. Contains compares boxed
            // values, so the ClassID types from the two databases must match for a row to count as
            // present.
            var clss = DbConnect.Select("Select ClassID From QClass").AsEnumerable().Select(r => r[0]).ToList();
            var rows = dt.AsEnumerable().Where(r => !clss.Contains(r["ClassID"])).ToArray();
            foreach (var r in rows)
            {
                DbConnect.ExecSql("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values(@0,@1,@2,@3)", r["SubjectID"], r["ClassID"], r["ClassNbr"], r["Descr"]);
            }
        }

        /// <summary>
        /// Load sequence: give the tooltip provider its connection, sync bank classes, fill the
        /// labels and the tree, read the group settings, select a first node, then compute previews
        /// and commands. The wait indicator wraps the loading steps.
        /// </summary>
        private void SBank_Load(object sender, EventArgs e)
        {
            Program.StartWait(this);
            SelvaRa.TreeHelper.ToolTipProvider.conn = DbConnect.Connection;
            
            // Class sync happens only when the paper is linked to a bank subject; Guid.Empty means
            // no link.
            if (PublicVars.CurPaperInfo.SubID != Guid.Empty) SynSubject(PublicVars.CurPaperInfo.SubID);
            lblSubject.Text = PublicVars.CurPaperInfo.Descr;
            lblExam.Text = PublicVars.CurExamDescr;
            LoadPaper();
            // A missing Subject row or a DBNull IsMerge throws here and is swallowed. GroupCount
            // is assigned before IsMerge is read, so it can be set while IsSubjectMerged keeps its
            // default false.
            try
            {
                var dt = DbConnect.Select("Select GroupCount,IsMerge From Subject Where SubjectID=@0", PublicVars.CurPaperInfo.ID);
                var row = dt.Rows[0];
                GroupCount = StringFunctions.ParseInt(row[0], 0);
                IsSubjectMerged = row.Field<bool>(1);
            }
            catch { }
            questID.ToolTipProvider = new ToolTipProvider();
            
            // With groups, the first question of the first group is selected; without groups, the
            // first top-level node is. An empty tree raises no selection change, so commands are
            // computed directly instead.
            if (tvMain.DataNodes.Count > 0)
            {
                if (GroupCount > 0)
                {
                    if (tvMain.Root.Nodes[0].Nodes.Count > 0)
                    {
                        tvMain.Root.Nodes[0].Nodes[0].IsSelected = true;
                    }
                }
                else
                {
                    tvMain.Root.Nodes[0].IsSelected = true;
                }
            }
            else EnableCommands();
            Program.StopWait();

            // Called directly so the preview and command states are computed once after loading,
            // whether or not setting IsSelected above raised the event.
            tvMain_SelectionChanged(null, null);
            ResetColumns();

            // Bank transfer menu items make sense only for a paper linked to a bank subject.
            mnuFromBank.Visible = PublicVars.CurPaperInfo.SubID != Guid.Empty;
            mnuFromBankSep.Visible = PublicVars.CurPaperInfo.SubID != Guid.Empty;
            mnuBackToBank.Visible = PublicVars.CurPaperInfo.SubID != Guid.Empty;
            
            nTheAnswer.EditorShowing += new System.ComponentModel.CancelEventHandler(nTheAnswer_EditorShowing);
        }

        private void ResetColumns()
        {
        }

        /// <summary>
        /// Runs before the answer combo editor opens. For a non-combo question the drop-down is
        /// rebuilt with one entry per answer choice, based on NoOfAnswers. For a group node the
        /// list is cleared. For a combo question the list is left unchanged.
        /// </summary>
        void nTheAnswer_EditorShowing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (tvMain.SelectedDataNode is QuestionNode)
            {
                if ((tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtCombo)
                    nTheAnswer.DropDownItems = QEditor.BuildTheAnswerCombo(PublicVars.CurPaperInfo.NoOfAnswers);
            }
            else
            {
                nTheAnswer.DropDownItems = null;
            }
        }

        /// <summary>
        /// Loads the stored content blob: a question's Content by QuestionID, or a group's Content
        /// from SamplePaperGroup by paper ID and the group number taken from the node's Id. The
        /// blob is converted with ToRtf("htm"), decoded as UTF-8 and shown as HTML. Any exception
        /// is swallowed, so the pane keeps the empty page that tvMain_SelectionChanged set.
        /// </summary>
        private void QuickView(Node n)
        {
            try
            {
                byte[] bytes;
                if (n is QuestionNode)
                    bytes = DbConnect.ReadImage("Select Content From Question Where QuestionID = @0", "Content", n.Guid) as byte[];
                else
                    bytes = DbConnect.ReadImage("Select Content From SamplePaperGroup Where PaperID = @0 And GroupNo=" + n.Id, "Content", PublicVars.CurPaperInfo.ID) as byte[];
                string s = System.Text.Encoding.GetEncoding("utf-8").GetString(bytes.ToRtf("htm"));
                // Non-combo questions get their answer appended in bold below the content; combo
                // questions show the content only.
                if (n is QuestionNode)
                {
                    if ((n as QuestionNode).QuestionType != QuestionType.qtCombo)
                    {
                        s += "<br/><br/><b>***Đáp án: " + (n as QuestionNode).TheAnswer + "</b>";
                    }
                }
                txtPreview.DocumentText = s;
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Editing a question opens QEditor on the selected node. When a swap paper already exists,
        /// the user must first confirm, because changes may not affect the swapped versions.
        /// Editing a group opens GroupEditor. A Yes result refreshes the preview.
        /// </summary>
        private void mnuQuestEdit_Click(object sender, EventArgs e)
        {
            Node n = null;
            if (tvMain.SelectedNode != null)
            {
                n = tvMain.SelectedDataNode;
            }
            DialogResult dr = DialogResult.No;
            if (n != null)
            {
                if (n is QuestionNode)
                {
                    if (PublicVars.CurPaperInfo.HasSwapPaper)
                    {
                        if (MsgBox.Show("Đề thi chuẩn " + PublicVars.CurPaperInfo.Descr + " đã có đề thi hoán vị rồi.\nChỉ được sửa đổi những yếu tố không ảnh hướng đến đề hoán vị.\n Tiếp tục không?",
                            ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes) return;
                    }
                    QEditor qe = new QEditor(); 
                    qe.CurrentQuestion = n as QuestionNode;
                    qe.IsEdited = true;
                    qe.QuestionID = n.Guid;
                    dr = ShowForm(qe);
                    // The tree is reloaded only when the editor saved and reports a question type
                    // change; otherwise a repaint shows the edited node values.
                    if (dr == DialogResult.Yes && qe.QChangeType) LoadPaper(); else tvMain.Refresh();
                }
                else
                {
                    GroupEditor ge = new GroupEditor() { GroupNo = n.Id, PaperID = PublicVars.CurPaperInfo.ID};
                    dr = ShowForm(ge);
                }
                int oa = PublicVars.CurPaperInfo.NoOfAnswers;
                if (oa != PublicVars.CurPaperInfo.NoOfAnswers) 
                {
                    ResetColumns();
                }
                if (dr == DialogResult.Yes) QuickView(tvMain.SelectedDataNode);
            }
        }

        /// <summary>
        /// Any pending drag reorder is saved or dropped first, so the tree and the database agree
        /// before rows disappear. Each selected question is then deleted together with its child
        /// rows (ParentID), limited to this paper's SubjectID.
        /// </summary>
        private void mnuQuestDelete_Click(object sender, EventArgs e)
        {
            AskToSaveStd();
            if (MsgBox.Show("Xóa các câu hỏi đang chọn?", ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes) return;
            foreach (var n in tvMain.SelectedNodes)
            {
                // Each selected item is a TreeNodeAdv; its Tag holds the data node.
                QuestionNode qn = n.Tag as QuestionNode;
                DbConnect.ExecSql("Delete From Question Where (QuestionID=@0 Or ParentID=@0) And SubjectID=@1", DbConnect.Connection, qn.Guid, PublicVars.CurPaperInfo.ID);
                // The bank copy in CnMain has its usage counter lowered by one. The Used>0
                // condition keeps the counter from going below zero, and a null or zero counter is
                // not touched.
                DbConnect.ExecSql("Update Question Set Used=Used-1 Where Used is not null And Used>0 And QuestionID=@0", DbConnect.CnMain, qn.Guid);
            }
            EStdPaper.SaveQuestions("");
            // Reloading after the deletes removes the deleted nodes and renumbers the rest.
            LoadPaper();
            int oa = PublicVars.CurPaperInfo.NoOfAnswers;
            if (oa != PublicVars.CurPaperInfo.NoOfAnswers) 
            {
                ResetColumns();
            }
            EnableCommands();
        }

        /// <summary>
        /// Builds the question list for the PrintBank form. With all false it takes the selected
        /// tree nodes and does nothing when none are selected. With all true it reads every
        /// top-level question of the paper (ChildYN null or 0) in QuestionNbr order.
        /// </summary>
        private void PrintBank(bool all)
        {
            if (tvMain.SelectedNodes.Count == 0 && !all) return;
            var nodes = tvMain.SelectedNodes;
            QuestionNode[] n;
            if (!all)
            {
                n = new QuestionNode[nodes.Count];
                QuestionNode qn;
                int i=0;
                foreach (var t in nodes)
                {
                    qn = t.Tag as QuestionNode;
                    n[i++] = qn;
                }
            }
            else
            {
                var dt = DbConnect.Select("Select QuestionID, NoOfChildren,SkipAnswersYN From Question Where SubjectId=@0 And ifnull(ChildYN,0)=0 Order By QuestionNbr", PublicVars.CurPaperInfo.ID);
                int i=0;
                n = new QuestionNode[dt.Rows.Count];
                foreach (DataRow row in dt.Rows)
                {
                    n[i] = new QuestionNode(row[0].AsString());
                    // Lightweight nodes get only NoOfChildren and SkipAnswers; a value that fails
                    // to convert, such as DBNull, leaves the node's default.
                    try { n[i].NoOfChildren = Convert.ToInt32(row[1]); }
                    catch { }
                    // SkipAnswers is true only when the column's text is exactly "True", which is
                    // how a boolean true converts to a string.
                    try { n[i].SkipAnswers = row[2].AsString()=="True"; }
                    catch { }
                    i++;
                }
            }
            var f = new SelvaRa.Print.PrintBank() { printDetail = false, list = n };
            ShowForm(f);
        }
        /// <summary>
        /// Gives order numbers to questions that have none yet (TestOrderNo null or 0), in
        /// QuestionNbr order, in steps of 100 starting 100 above the paper's current maximum. Child
        /// questions of a group question get the parent's number plus their ChildOrderNo. Example:
        /// maximum 0 gives start 100, so a plain question gets 100. A group question with three
        /// children then gets 200, its children 201, 202 and 203, and the next question gets
        /// 200+200+100=500.
        /// </summary>
        public void UpdateQuestions()
        {
            var tb = DbConnect.Select("Select * From Question Where SubjectID=@0 And ifnull(TestOrderNo,0)=0 Order by QuestionNbr", PublicVars.CurPaperInfo.ID);
            int start = 100;
            // When the paper has no numbered rows yet, or the query fails, the base stays 100.
            try { start += Convert.ToInt32(DbConnect.Select("Select max(ifnull(TestOrderNo,0)) From Question Where SubjectID=@0", PublicVars.CurPaperInfo.ID).Rows[0][0]); } catch { }
            string group = GroupCount.AsString();
            // The default group comes from the selection when there are several groups: the
            // selected group node itself, a question's parent, or a child question's grandparent.
            // Otherwise it is the GroupCount text.
            if (GroupCount > 1)
            {
                if (tvMain.SelectedDataNode is GroupNode)
                {
                    group = tvMain.SelectedDataNode.Id;
                }
                else 
                {
                    if (tvMain.SelectedDataNode is QuestionNode)
                    {
                        if ((tvMain.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild)
                        {
                            group = tvMain.SelectedDataNode.Parent.Parent.Id;
                        }
                        else
                        {
                            group = tvMain.SelectedDataNode.Parent.Id;
                        }
                    }
                }
            }
            int n = 0;
            // The connection is opened if needed, and all updates run inside one transaction. If
            // an exception escapes before Commit, disposing the transaction rolls every update
            // back.
            var cnn = DbConnect.Connection;
            if (cnn.State != ConnectionState.Open) cnn.Open();
            using (SQLiteTransaction trans = cnn.BeginTransaction())
            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                foreach (var r in tb.AsEnumerable().Where(r => !(r.Field<bool?>("ChildYN") == true)))
                {
                    // A row's own positive GroupNo replaces group. The variable is not reset, so
                    // later rows without a GroupNo inherit the last group seen. A DBNull GroupNo
                    // throws inside the try and leaves group unchanged.
                    try { n = Convert.ToInt32(r["GroupNo"]); if (n > 0) group = r["GroupNo"].AsString(); }
                    catch { }
                    DbConnect.BatchSave(cmd, "Update Question Set TestOrderNo=@1, GroupNo=@2 Where QuestionID=@0", r["QuestionID"], start, group);
                    // Only children that also lack an order number appear in tb, so children that
                    // already have one are neither renumbered nor counted.
                    if (r["GroupYN"].AsString() == "True")
                    {
                        var list = tb.AsEnumerable().Where(r1 => Equals(r1["ParentID"], r["QuestionID"])).OrderBy(r1 => r1["ChildOrderNo"]).ToList();
                        foreach (var r1 in list)
                        {
                            DbConnect.BatchSave(cmd, "Update Question Set TestOrderNo=@2, GroupNo=@3 Where QuestionID=@0 And SubjectID=@1",
                                r1["QuestionID"], PublicVars.CurPaperInfo.ID, start + Convert.ToInt32(r1["ChildOrderNo"]), group);
                        }
                        // The extra (count-1)*100 together with the +100 below reserves count*100
                        // after a group question. With 3 children, start moves by 300.
                        if (list.Count > 0) start += (list.Count - 1) * 100;
                    }
                    start += 100;
                }
                trans.Commit();
            }
            // The cached question count is refreshed after the new rows are numbered.
            PublicVars.CurPaperInfo.CurQuestCount = PublicVars.CountQuestions(PublicVars.CurPaperInfo.ID);
        }
        /// <summary>
        /// Walks the tree depth-first and adds one row per question node: its displayed order, its
        /// group number and its ID. With fewer than two groups the group number is 0. Otherwise it
        /// is the numeric Id of the parent group node, or of the grandparent for a child question,
        /// and a non-numeric Id gives 0. Every node's children are visited, so child questions are
        /// collected as well.
        /// </summary>
        private void SaveQuestions(Collection<Node> nodes, DataTable tb)
        {
            Node tn;
            foreach (var n in nodes)
            {
                if (n is QuestionNode)
                {
                    if (GroupCount < 2)
                    {
                        tb.Rows.Add((n as QuestionNode).IntOrder, 0, new Guid(n.Id));
                    }
                    else
                    {
                        if ((n as QuestionNode).QuestionType == QuestionType.qtChild)
                        {
                            tn = n.Parent.Parent;
                        }
                        else
                        {
                            tn = n.Parent;
                        }
                        tb.Rows.Add((n as QuestionNode).IntOrder, StringFunctions.ParseInt(tn.Id, 0), n.Guid);
                    }
                }
                SaveQuestions(n.Nodes, tb);
            }
        }
        /// <summary>
        /// Adds questions through QEditor with a fresh ID and the next free question number. The
        /// steps must run in this order. UpdateQuestions numbers the new rows while the old tree,
        /// and with it the selected group, still exists. LoadPaper then shows them, and
        /// SaveQuestions writes the tree's order back so the stored order matches the displayed
        /// one.
        /// </summary>
        private void mnuQuestNew_Click(object sender, EventArgs e)
        {
            AskToSaveStd();
            QEditor qe = new QEditor() { QuestionID=Guid.NewGuid() };
            qe.dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.ID, null);
            qe.IsEdited = false;
            DialogResult dr = ShowForm(qe);
            if (qe.InputCount > 0)  UpdateQuestions();
            LoadPaper();
            if (qe.InputCount > 0) SaveQuestions(tvMain.DataNodes);
            int oa = PublicVars.CurPaperInfo.NoOfAnswers;
            if (oa != PublicVars.CurPaperInfo.NoOfAnswers) 
            {
                ResetColumns();
            }
            EnableCommands();
        }
        private void rhSplit_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Suppresses every keystroke in the preview browser so its content cannot be changed by
        /// typing.
        /// </summary>
        private void txtPreview_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Clears the preview, recomputes commands, and previews only when exactly one node is
        /// selected; a multi-selection leaves the pane empty.
        /// </summary>
        private void tvMain_SelectionChanged(object sender, EventArgs e)
        {
            txtPreview.DocumentText = "";
            EnableCommands();
            if (tvMain.SelectedNodes.Count == 1)
            {
                Node n = tvMain.SelectedDataNode;
                if (n != null)
                {
                    QuickView(n);
                }
            }
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// True after a drop has changed the order in the tree but not yet in the database.
        /// AskToSaveStd, SaveQuestions and bnStdEdit_Click clear it.
        /// </summary>
        private bool IsSwapped
        {
            get
            {
                return isSwapped;
            }
            set
            {
                isSwapped = value;
            }
        }
        /// <summary>
        /// When the tree was reordered, asks whether to save. A Yes writes the order and returns
        /// true; every other path returns false. The finally block clears IsSwapped on all paths,
        /// so a declined reorder is forgotten. Callers reload the tree after a false result to
        /// bring back the stored order.
        /// </summary>
        private bool AskToSaveStd()
        {
            try
            {
                if (IsSwapped)
                {
                    if (MsgBox.Show("Câu hỏi đã được hoán vị, lưu lại?", ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.Yes)
                    {
                        SaveQuestions(tvMain.DataNodes);
                        return true;
                    }
                }
                else return false;
                return false;
            }
            finally
            {
                IsSwapped = false;
            }
        }
        private void bnStdPrint_Click(object sender, EventArgs e)
        {
            // A false result also comes when nothing was reordered, so the tree is reloaded in
            // that case as well.
            if (!AskToSaveStd())
            {
                LoadPaper();
                EnableCommands();
            }
            TemplateEdit tEdit = new TemplateEdit();
            DialogResult dr = ShowForm(tEdit);
            // Printing the standard paper goes ahead only when the template editor closes with
            // Yes.
            if (dr != DialogResult.Yes) return;
            SelvaRa.Print.PrintStdSwap ps = new SelvaRa.Print.PrintStdSwap()
            {
                PaperID = PublicVars.CurPaperInfo.ID, NumPages = 1, SwapOrStd = "Std"
            };
            ShowForm(ps);
        }

        private void bnSwap_Click(object sender, EventArgs e)
        {
            // Swap papers are built only when the counted questions match the paper's expected
            // count.
            if (PublicVars.CurPaperInfo.QuestCount != PublicVars.CurPaperInfo.CurQuestCount)
            {
                MsgBox.Show(msg);
                return;
            }
            if (!AskToSaveStd())
            {
                LoadPaper();
            }
            SwapList sl = new SwapList();
            ShowForm(sl);
            EnableCommands();
        }

        /// <summary>
        /// Group count editing is allowed only before any swap paper exists. Inside this branch the
        /// control is always enabled, because HasSwapPaper is false there.
        /// </summary>
        private void bnStdEdit_Click(object sender, EventArgs e)
        {
            if (!PublicVars.CurPaperInfo.HasSwapPaper)
            {
                EStdPaper sp = new EStdPaper();
                sp.dbeGroupCount.Enabled = !PublicVars.CurPaperInfo.HasSwapPaper;
                DialogResult dr = ShowForm(sp);
                // The tree is rebuilt only when the dialog confirms and the group count really
                // changed. Reloading also drops any unsaved drag order, hence IsSwapped is
                // cleared.
                if (dr == DialogResult.Yes && (int)sp.dbeGroupCount.Value != GroupCount)
                {
                    GroupCount = (int)sp.dbeGroupCount.Value;
                    LoadPaper();
                    IsSwapped = false;
                    EnableCommands();
                }
            }
        }

        /// <summary>
        /// Applies a drop on the tree. Dropping on a group appends the dragged nodes to that
        /// group's children. Dropping on a question inserts them into the target's sibling list at
        /// the target's position. ReOrderQuest then renumbers the tree; the database is written
        /// later through SaveQuestions.
        /// </summary>
        private void MoveToMain(TreeNodeAdv dest,DragEventArgs e)
        {
            BaseNode destNode = null;
            try
            {
                destNode = dest.Tag as BaseNode;
            }
            catch
            { }
            if (destNode == null) return;
            TreeNodeAdv[] ns = e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];
            if (destNode is GroupNode)
            {
                Node n = destNode;
                foreach (TreeNodeAdv tn in ns)
                {
                    n.Nodes.Add(tn.Tag as BaseNode);
                }
                dest.IsExpanded = true;
            }
            else
            {
                // A child question cannot receive a drop itself; its parent question becomes the
                // target instead.
                if ((destNode as QuestionNode).QuestionType == QuestionType.qtChild) destNode = destNode.Parent as BaseNode;
                Collection<Node> coll;
                if (destNode.Parent == null) coll = tvMain.DataNodes;
                else coll = destNode.Parent.Nodes;
                int destOrder;
                // The tree's MultiSameParent selection mode keeps all dragged nodes siblings, so
                // checking the first one's parent covers the whole set.
                if (destNode.Parent == (ns[0].Tag as BaseNode).Parent)
                {
                    ArrayList ar = new ArrayList(ns);
                    // Nothing moves when every sibling is dragged, or when the drop row or its
                    // parent is one of the dragged items.
                    if (ns.Length == coll.Count || ar.Contains(dest) || ar.Contains(dest.Parent))
                        return;
                    foreach (TreeNodeAdv tn in ns)
                    {
                        // Removing the dragged nodes first makes the target's index refer to the
                        // list without them.
                        coll.Remove(tn.Tag as BaseNode);
                    }
                }
                tvMain.Invalidate(true);
                // Worked example: siblings A,B,C,D, drag B onto D. Removal leaves A,C,D, and D's
                // index is 2. B is inserted at 2, giving A,C,B,D, so dropped nodes land just
                // before the target. The index is capped at the last position.
                destOrder = (destNode.Index < coll.Count ? destNode.Index : coll.Count - 1);
                foreach (TreeNodeAdv tn in ns)
                {
                    coll.Insert(destOrder++, tn.Tag as BaseNode);
                }
            }
            PubFuncs.ReOrderQuest(tvMain);
        }
        private void tvMain_DragDrop(object sender, DragEventArgs e)
        {
            MoveToMain(tvMain.DropPosition.Node,e);
            // Marks the tree order as differing from the database so later actions offer to save
            // it.
            IsSwapped = true;
        }

        /// <summary>
        /// Allows a move by default. When the paper has groups, the drop is refused if the current
        /// selection, which is the dragged set, is a group or a child question, or if there is no
        /// row under the pointer.
        /// </summary>
        private void tvMain_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            if (GroupCount == 0)
            {
            }
            else
            {
                Node destNode = tvMain.SelectedDataNode;
                TreeNodeAdv dest = tvMain.DropPosition.Node;
                if (destNode is GroupNode || dest == null)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    if ((destNode as QuestionNode).QuestionType == QuestionType.qtChild) e.Effect = DragDropEffects.None;
                }
            }
        }

        private void tvMain_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Nothing can be reordered once a swap paper exists.
            if (PublicVars.CurPaperInfo.HasSwapPaper) return;
            QTreeItemDrag(tvMain);
        }
        /// <summary>
        /// Starts a move only when the selection is a non-child question. The selected TreeNodeAdv
        /// items are copied into an array, and MoveToMain reads that array back by its type.
        /// </summary>
        private void QTreeItemDrag(MirenoTree tree)
        {
            if (tree.SelectedDataNode is QuestionNode)
            {
                if ((tree.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild)
                {
                    TreeNodeAdv[] ns = new TreeNodeAdv[tree.SelectedNodes.Count];
                    tree.SelectedNodes.CopyTo(ns, 0);
                    tree.DoDragDrop(ns, DragDropEffects.Move);
                }
            }
        }
        private void bnPrintBank_Click(object sender, EventArgs e)
        {
            PrintBank(true);
        }

        private void bnFormatTemplate_Click(object sender, EventArgs e)
        {
            TemplateEdit tEdit = new TemplateEdit();
            DialogResult dr = ShowForm(tEdit);
        }

        /// <summary>
        /// On closing, edited answers are offered for saving first. A pending drag order is then
        /// offered through AskToSaveStd. Otherwise, when CheckOrder finds a question number missing
        /// from the export table, the tree order is saved without asking.
        /// </summary>
        private void QBank_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (AnswerModified)
            {
                if (MsgBox.Show("Đang sửa đáp án. Có lưu lại?", ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.Yes) 
                    SaveAnswers(tvMain.DataNodes);
            }
            
            Program.StartWait(this);
            if(IsSwapped)
            {
                AskToSaveStd();
            }
            else if (!CheckOrder())
            {
                SaveQuestions(tvMain.DataNodes);
            }
            Program.StopWait();
        }

        /// <summary>
        /// Switches between normal mode (set true) and answer-entry mode (set false). Answer mode
        /// hides the main buttons and the context menu, shows Save and Cancel, and makes the answer
        /// column editable. The five swap-flag check boxes become editable only while no swap paper
        /// exists.
        /// </summary>
        private void SetVisibleButton(bool set)
        {
            bnQuestAdd.Visible = set;
            bnQuestDelete.Visible = set;
            bnQuestEdit.Visible = set;
            bnStdEdit.Visible = set;
            bnInputAnswers.Visible = set;
            bnPrintBank.Visible = set;
            bnStdPrint.Visible = set;
            bnSwap.Visible = set;
            bnExit.Visible = set;
            bnExportCard.Visible = set;
            bnPrintCardAnswers.Visible = set;
            if (set) tvMain.ContextMenuStrip = popupQuest; else tvMain.ContextMenuStrip = null;

            bnSaveAnswer.Visible = !set;
            bnCancelAnswer.Visible = !set;
            nTheAnswer.EditEnabled = !set;
            nodeCheckBox1.EditEnabled = !set && !PublicVars.CurPaperInfo.HasSwapPaper;
            nodeCheckBox2.EditEnabled = !set && !PublicVars.CurPaperInfo.HasSwapPaper;
            nodeCheckBox3.EditEnabled = !set && !PublicVars.CurPaperInfo.HasSwapPaper;
            nodeCheckBox4.EditEnabled = !set && !PublicVars.CurPaperInfo.HasSwapPaper;
            nodeCheckBox5.EditEnabled = !set && !PublicVars.CurPaperInfo.HasSwapPaper;

            // Each call adds the handler again. It only sets AnswerModified to true, so extra
            // subscriptions set the same flag.
            nodeCheckBox1.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
            nodeCheckBox2.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
            nodeCheckBox3.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
            nodeCheckBox4.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
            nodeCheckBox5.CheckStateChanged += new EventHandler<TreePathEventArgs>(nodeCheckBox1_CheckStateChanged);
        }

        void nodeCheckBox1_CheckStateChanged(object sender, TreePathEventArgs e)
        {
            AnswerModified = true;
        }

        /// <summary>
        /// Enters answer mode and marks the answers as modified at once, so leaving the mode always
        /// offers a save. With a swap paper the check boxes stay locked, and a message explains
        /// that only answers can change.
        /// </summary>
        private void bnInputAnswers_Click(object sender, EventArgs e)
        {
            AnswerModified = true;
            SetVisibleButton(false);
            bnFormatTemplate.Visible = false;

            if (PublicVars.CurPaperInfo.HasSwapPaper)
            {
                MsgBox.Show("Đề thi chuẩn đã tạo đề hoán vị rồi, chỉ sửa đáp án, không cho sửa các hoán vị.\nMuốn sửa các hoán vị, hãy xóa đề hoán vị trước.",
                    ProductInfo.Value);
            }
        }

        /// <summary>
        /// Writes back, recursively over the whole tree, each non-combo question's answer
        /// (converted by AnswerHelper.ChangeToInt) and its five swap flags as 1 or 0. The values
        /// are placed into the SQL text; only the question ID is a parameter.
        /// </summary>
        private void SaveAnswers(Collection<Node> nodes)
        {
            foreach (var n in nodes)
            {
                if (n is QuestionNode)
                {
                    if ((n as QuestionNode).QuestionType != QuestionType.qtCombo)
                    {
                        DbConnect.ExecSql("Update Question Set TheAnswer=" + AnswerHelper.ChangeToInt((n as QuestionNode).TheAnswer).AsString() +
                            ",Answer1SwapYN=" + ((n as QuestionNode).A1Swap ? 1 : 0) +
                            ",Answer2SwapYN=" + ((n as QuestionNode).A2Swap ? 1 : 0) +
                            ",Answer3SwapYN=" + ((n as QuestionNode).A3Swap ? 1 : 0) +
                            ",Answer4SwapYN=" + ((n as QuestionNode).A4Swap ? 1 : 0) +
                            ",Answer5SwapYN=" + ((n as QuestionNode).A5Swap ? 1 : 0) +
                            " Where QuestionID=@0",
                            n.Guid);
                    }
                }
                SaveAnswers(n.Nodes);
            }
        }
        private void bnSaveAnswer_Click(object sender, EventArgs e)
        {
            // The flag is cleared before writing so the close prompt does not repeat after this
            // save.
            AnswerModified = false;
            SaveAnswers(tvMain.DataNodes);
            SetVisibleButton(true);
            bnFormatTemplate.Visible = true;
            EnableCommands();
        }

        /// <summary>
        /// Leaves answer mode. If answers were changed and the user agrees, the save handler does
        /// the saving and restores the mode itself, hence the early return. If the user declines,
        /// reloading throws away the in-memory edits.
        /// </summary>
        private void bnCancelAnswer_Click(object sender, EventArgs e)
        {
            if (AnswerModified)
            {
                if (MsgBox.Show("Lưu lại đáp án?", ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.Yes)
                {
                    bnSaveAnswer_Click(null, null);
                    return;
                }
                else LoadPaper();
            }
            AnswerModified = false;
            SetVisibleButton(true);
            bnFormatTemplate.Visible = true;
            EnableCommands();
        }



        /// <summary>
        /// Serves both the original-file and standard-file menu items; the sender selects the file
        /// suffix. The path is exam directory, exam code, underscore, paper number. The variable is
        /// an object because Word's Open takes every argument by ref object.
        /// </summary>
        private void mnuOpenFileOrg_Click(object sender, EventArgs e)
        {
            object file = System.IO.Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_" + PublicVars.CurPaperInfo.Nbr);
            if (sender.Equals(mnuOpenFileOrg)) file += "_DEGOC.doc"; else file += "_DECHUAN.doc";
            if (System.IO.File.Exists(file.AsString()))
            {
                Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.ApplicationClass();
                app.Visible = true;
                object mode = Microsoft.Office.Interop.Word.WdOpenFormat.wdOpenFormatAuto;
                object missing = System.Type.Missing;
                try
                {
                    // When Documents.Open throws, OpenOld is tried with the same file and open
                    // format.
                    app.Documents.Open(ref file, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref mode, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                }
                catch 
                {
                    app.Documents.OpenOld(ref file, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref mode);
                } 
            }
            else
            {
                MsgBox.Show("Chưa in đề thi " + (sender.Equals(mnuOpenFileOrg) ? "gốc." : "chuẩn."), ProductInfo.Value);
            }
        }

        /// <summary>
        /// Delete key: ignored once a swap paper exists, and child questions cannot be deleted on
        /// their own.
        /// </summary>
        private void tvMain_DeleteKeyDown(object sender, EventArgs e)
        {
            if (PublicVars.CurPaperInfo.HasSwapPaper) return;
            if (tvMain.SelectedDataNode is QuestionNode)
            {
                if ((tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild)
                    mnuQuestDelete_Click(null, null);
            }
        }


        /// <summary>
        /// True when a top-level node is a question or has any children, such as a group holding
        /// questions. False for an empty tree or for groups that are all empty.
        /// </summary>
        private bool HasQuestion()
        {
            if (tvMain.DataNodes.Count == 0) return false; else
            {
                foreach (Node n in tvMain.DataNodes)
                {
                    if (n is QuestionNode) return true;
                    if (n.Nodes.Count > 0) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Recomputes every command's enabled state from scratch. It starts from a base state: add,
        /// delete and group editing are allowed unless a swap paper exists or the subject is
        /// merged, most other actions are off, and the card buttons follow HasSwapPaper. It then
        /// enables more actions when there is content. A final pass disables editing actions when
        /// the tree is empty or merged. Import follows Add.
        /// </summary>
        private void EnableCommands()
        {
            bnQuestAdd.Enabled = !PublicVars.CurPaperInfo.HasSwapPaper && !IsSubjectMerged;
            mnuQuestAdd.Enabled = !PublicVars.CurPaperInfo.HasSwapPaper && !IsSubjectMerged;
            bnQuestDelete.Enabled = !PublicVars.CurPaperInfo.HasSwapPaper && !IsSubjectMerged;
            mnuQuestDelete.Enabled = !PublicVars.CurPaperInfo.HasSwapPaper && !IsSubjectMerged;
            
            bnStdEdit.Enabled = !PublicVars.CurPaperInfo.HasSwapPaper && !IsSubjectMerged;
            mnuStdEdit.Enabled = !PublicVars.CurPaperInfo.HasSwapPaper && !IsSubjectMerged;
            
            bnQuestEdit.Enabled = false;
            mnuQuestEdit.Enabled = false;
            
            mnuFormatTemplate.Enabled = false;
            bnInputAnswers.Enabled = false;
            mnuInputAnswers.Enabled = false;
            bnPrintBank.Enabled = false;
            mnuPrintBank.Enabled = false;
            bnStdPrint.Enabled = false;
            mnuStdPrint.Enabled = false;
            bnSwap.Enabled = false;
            bnExportCard.Enabled = false;
            mnuOpenFileOrg.Enabled = false;
            mnuOpenFileStd.Enabled = false;
            bnExportCard.Enabled = PublicVars.CurPaperInfo.HasSwapPaper;
            bnPrintCardAnswers.Enabled = PublicVars.CurPaperInfo.HasSwapPaper;

            mnuFromBank.Enabled = PublicVars.BankCount > 0 && !PublicVars.CurPaperInfo.HasSwapPaper;
            mnuSaveOrder.Enabled = PublicVars.CurPaperInfo.QuestCount > 0;
            mnuExport.Enabled = false;
            mnuCustomAnswer.Enabled = false;

            mnuMedia.Enabled = false;
            mnuTestMedia.Enabled = false;
            if (HasQuestion())
            {
                // With a single group selected, edit is enabled and delete disabled. With a single
                // non-child question, edit is enabled. A child question gets neither from this
                // block.
                if (tvMain.SelectedNodes.Count == 1)
                {
                    if (tvMain.SelectedDataNode is GroupNode)
                    {
                        bnQuestEdit.Enabled = true;
                        mnuQuestEdit.Enabled = true;
                        mnuQuestDelete.Enabled = false;
                        bnQuestDelete.Enabled = false;
                    }
                    else
                        if ((tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild)
                        {
                            bnQuestEdit.Enabled = true;
                            mnuQuestEdit.Enabled = true;
                        }
                    mnuCustomAnswer.Enabled = tvMain.SelectedDataNode is QuestionNode && (tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtCombo;
                    // The media items are enabled only when the node's tooltip text contains the
                    // {media} marker; a null tooltip counts as empty.
                    mnuMedia.Enabled = (new ToolTipProvider().GetToolTip(tvMain.SelectedNode, DbConnect.Connection) ?? "").Contains("{media}");
                    mnuTestMedia.Enabled = mnuMedia.Enabled;
                }
                else if (tvMain.SelectedNode == null)
                {
                    bnQuestDelete.Enabled = false;
                    mnuQuestDelete.Enabled = false;
                }
                // Export is offered for any selected group or non-child question.
                mnuExport.Enabled = tvMain.SelectedDataNode != null && (tvMain.SelectedDataNode is GroupNode || (tvMain.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild);

                mnuFormatTemplate.Enabled = true;
                bnInputAnswers.Enabled = true;
                mnuInputAnswers.Enabled = true;
                bnPrintBank.Enabled = true;
                mnuPrintBank.Enabled = true;
                bnStdPrint.Enabled = true;
                mnuStdPrint.Enabled = true;
                bnSwap.Enabled = true;
                mnuOpenFileOrg.Enabled = true;
                mnuOpenFileStd.Enabled = true;
                // A selected child question never allows deletion on its own.
                if (tvMain.SelectedDataNode is QuestionNode)
                {
                    if ((tvMain.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild)
                    {
                        bnQuestDelete.Enabled = false;
                        mnuQuestDelete.Enabled = false;
                    }
                }

            }
            if (!HasQuestion() || IsSubjectMerged)
            {
                bnQuestAdd.Enabled = !IsSubjectMerged;
                mnuQuestAdd.Enabled = !IsSubjectMerged;
                bnQuestDelete.Enabled = false;
                mnuQuestDelete.Enabled = false;
                if (IsSubjectMerged)
                {
                    bnQuestEdit.Enabled = false;
                    mnuQuestEdit.Enabled = false;
                    mnuFromBank.Enabled = false;
                    bnInputAnswers.Enabled = false;
                    mnuInputAnswers.Enabled = false;
                    bnStdEdit.Enabled = false;
                    mnuStdEdit.Enabled = false;
                    mnuCustomAnswer.Enabled = false;
                }
            }
            mnuImport.Enabled = mnuQuestAdd.Enabled;
        }
        
        /// <summary>
        /// Deletes, recursively, every question row under the given nodes together with its child
        /// rows for this paper; group nodes are only descended into.
        /// </summary>
        private void DeleteAll(Collection<Node> nodes)
        {
            foreach (Node n in nodes)
            {
                if (n is QuestionNode)
                {
                    DbConnect.ExecSql("Delete From Question Where (QuestionID=@0 Or ParentID=@0) And SubjectID=@1", DbConnect.Connection, n.Guid, PublicVars.CurPaperInfo.ID);
                }
                else
                {
                    DeleteAll(n.Nodes);
                }
            }
        }

        /// <summary>
        /// Double-click opens the editor for groups and non-child questions; child questions are
        /// ignored.
        /// </summary>
        private void tvMain_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (tvMain.SelectedDataNode is QuestionNode)
            {
                if ((tvMain.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild) return;
            }

            mnuQuestEdit_Click(null, null);
        }

        private void tvMain_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Keeps each header label as wide as the panel beneath it.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            lblExam.Width = tvMain.Width;
            lblSubject.Width = txtPreview.Width;
        }

        private void bnPrintOpt_Click(object sender, EventArgs e)
        {
            SelvaRa.Print.QPrintOption po = new SelvaRa.Print.QPrintOption();
            ShowForm(po);
        }

        /// <summary>
        /// True when the export table ____ExportDapan has a row for every question number from 1 to
        /// CurQuestCount under this paper's code (Nbr). It returns false at the first gap. Example:
        /// count 3 with rows for 1 and 3 fails at i=2. A count of 0 returns true.
        /// </summary>
        private bool CheckOrder()
        {
            var tb = DbConnect.Select("Select * From ____ExportDapan Where mamon=@0", PublicVars.CurPaperInfo.Nbr);
            for (int i = 1; i <= PublicVars.CurPaperInfo.CurQuestCount; i++)
            {
                if (tb.Select("cauhoi=" + i.AsString()).Length == 0) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Holds whether Control was down at the last KeyDown; SBank_KeyPress reads it and clears
        /// it.
        /// </summary>
        bool handled = false;
        private void QBank_KeyDown(object sender, KeyEventArgs e)
        {
            handled = e.Control;
        }

        /// <summary>
        /// Ctrl+Shift+C clears all five answer swap flags for every question of the paper after
        /// confirmation, then reloads the tree. The key is ignored in answer mode, and it is
        /// refused once a swap paper exists. A pending drag order is offered for saving first,
        /// since LoadPaper would drop it.
        /// </summary>
        private void tvMain_KeyDown(object sender, KeyEventArgs e)
        {
            handled = e.Control;
            if (AnswerModified) return;
            // KeyValue of the C key converts to 'C'; lowering it lets the comparison use "c".
            if (e.Control && e.Shift && StringFunctions.LowerCase(((char)e.KeyValue).AsString()) == "c")
            {
                if (IsSwapped)
                {
                    AskToSaveStd();
                }
                if (PublicVars.CurPaperInfo.HasSwapPaper)
                {
                    MsgBox.Show("Đề thi đã có đề hoán vị, không sửa được!", ProductInfo.Value);
                }
                else
                    if (MsgBox.Show("Đề thi không cho phép hoán vị lựa chọn?\nLưu ý, khi đồng ý thì không thể phục hồi. Tiếp tục?",
                        ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.Yes)
                {
                    DbConnect.ExecSql("Update Question Set Answer1SwapYN=0,Answer2SwapYN=0,Answer3SwapYN=0,Answer4SwapYN=0,Answer5SwapYN=0 Where SubjectID=@0",
                        PublicVars.CurPaperInfo.ID);
                    LoadPaper();
                }
            }
        }

        /// <summary>
        /// Prints answer sheets for all swap papers. It needs matching question counts, an existing
        /// swap paper and the template under CurDir/Templates. The PaperIDs of the swap papers,
        /// ordered by PaperNbr, are passed as one comma-separated string.
        /// </summary>
        private void bnExportCard_Click(object sender, EventArgs e)
        {
            if (PublicVars.CurPaperInfo.QuestCount != PublicVars.CurPaperInfo.CurQuestCount)
            {
                MsgBox.Show(msg);
                return;
            }
            if (!PublicVars.CurPaperInfo.HasSwapPaper) return;
            const string file = "phieutraloi_mobile.doc";
            string path = DbConnect.CombinePath(PublicVars.CurDir, "Templates", file);
            if (!System.IO.File.Exists(path))
            {
                MsgBox.Show("Không tìm thấy file " + path);
                return;
            }
            var tb = DbConnect.Select("Select PaperNbr, PaperID From SwapPaper Where SubjectID=@0 Order By PaperNbr", PublicVars.CurPaperInfo.ID);
            var paperIDs = string.Join(",", tb.AsEnumerable().Select(x => x["PaperID"].ToString()).ToArray());
            // With no SwapPaper rows the joined ID string is empty, and the handler stops here.
            if (tb.Rows.Count == 0)
            {
                MsgBox.Show("Chưa tạo đề hoán vị!");
                return;
            }

            WaitForm.StartWait(this);
            var f = new SelvaRa.Print.PrintCard(path);
            f.SetTitle("In Phiếu Làm Bài");
            f.PaperID = paperIDs;
            ShowForm(f);
            WaitForm.StopWait();
        }

        /// <summary>
        /// Like bnExportCard_Click, but uses the answer template and sets IsAnswer. It has no
        /// HasSwapPaper test; having no SwapPaper rows stops it instead.
        /// </summary>
        private void bnPrintCardAnswers_Click(object sender, EventArgs e)
        {
            if (PublicVars.CurPaperInfo.QuestCount != PublicVars.CurPaperInfo.CurQuestCount)
            {
                MsgBox.Show(msg);
                return;
            }
            const string file = "phieudapan_mobile.doc";
            string path = DbConnect.CombinePath(PublicVars.CurDir, "Templates", file);
            if (!System.IO.File.Exists(path))
            {
                MsgBox.Show("Không tìm thấy file " + path);
                return;
            }

            var tb = DbConnect.Select("Select PaperNbr, PaperID From SwapPaper Where SubjectID=@0 Order By PaperNbr", PublicVars.CurPaperInfo.ID);
            var paperIDs = string.Join(",", tb.AsEnumerable().Select(x => x["PaperID"].ToString()).ToArray());
            if (tb.Rows.Count == 0)
            {
                MsgBox.Show("Chưa tạo đề hoán vị!");
                return;
            }

            var f = new SelvaRa.Print.PrintCard(path);
            f.SetTitle("In Đáp Án Các Đề Hoán Vị (Chấm Mobile)");
            f.PaperID = paperIDs;
            f.IsAnswer = true;
            ShowForm(f);
        }

        /// <summary>
        /// When neither PubVars.IsValid nor PubVars.UseSD holds, Splash is shown modally first, and
        /// the import continues after it closes. GetQuestions receives the tree, and a Yes result
        /// reloads it.
        /// </summary>
        private void mnuFromBank_Click(object sender, EventArgs e)
        {
            if (!PubVars.IsValid && !PubVars.UseSD)
            {
                Splash f = new Splash();
                f.ShowDialog(this);
            }
            SelvaRa.QBank.GetQuestions gq = new SelvaRa.QBank.GetQuestions(tvMain);
            DialogResult dr = ShowForm(gq);
            if (dr == DialogResult.Yes)
            {
                LoadPaper();
            }
        }

        private void mnuCustomAnswer_Click(object sender, EventArgs e)
        {
            // Enabled only for a single non-combo question, so the selected node is a question
            // here.
            SelvaRa.QBank.AEditor ae = new SelvaRa.QBank.AEditor() { QuestionID = tvMain.SelectedDataNode.Guid };
            ShowForm(ae);
        }
        private void SBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Whatever this branch sees, handled is cleared after every key press, so the Control
            // flag from KeyDown lasts for one character.
            if (handled && (e.KeyChar == 'r' || e.KeyChar == 'R'))
            {
            }
            handled = false;
        }
        private void SaveQuestions(Collection<Node> nodes)
        {
            DataTable tb = new DataTable("Question");
            tb.Columns.Add("OrderNo", typeof(int));
            tb.Columns.Add("GroupNo", typeof(int));
            tb.Columns.Add("Quest", typeof(Guid));
            SaveQuestions(nodes, tb);
            tb.Columns.Add("Sub", typeof(Guid), string.Format("CONVERT('{0}', 'System.Guid')", PublicVars.CurPaperInfo.ID));
            tb.AcceptChanges();
            DbConnect.BatchSave("Update Question Set TestOrderNo=@2, GroupNo=@1 Where QuestionID=@0 And SubjectID=@3", tb.AsEnumerable().ToArray(), "Quest", "GroupNo", "OrderNo", "Sub");
            
            IsSwapped = false;
            PublicVars.CurPaperInfo.CurQuestCount = PublicVars.CountQuestions(PublicVars.CurPaperInfo.ID);
        }

        private void mnuSaveOrder_Click(object sender, EventArgs e)
        {
            // The designer hides this menu item, but its handler stays wired.
            WaitForm.StartWait(this);
            SaveQuestions(tvMain.DataNodes);
            WaitForm.StopWait();
        }

        /// <summary>
        /// Lets the user pick a media file and stores its bytes and bare file name on the question,
        /// using cnn when given and the default connection otherwise. An update count above 0 is
        /// reported as success. Any exception while reading the file or updating is reported as an
        /// unreadable file.
        /// </summary>
        public static void UpdateMedia(Guid quest, SQLiteConnection cnn = null)
        {
            OpenFileDialog f = new OpenFileDialog() { Title = "Mở tệp âm thanh/phim" };
            f.Filter = "Media Fiels(avi,wmv,mp4,mp3,aac,wma)|*.avi;*.wma;*.wmp;*.mp4;*.mp3;*.aac";
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (!System.IO.File.Exists(f.FileName))
                {
                    MsgBox.Show("Tệp tin không tồn tại");
                    return;
                }
                try
                {
                    var cn = cnn ?? DbConnect.Connection;
                    if (DbConnect.ExecSql("update Question set MediaContent=@1, MediaName=@2 where QuestionID=@0",cn, quest, System.IO.File.ReadAllBytes(f.FileName), new System.IO.FileInfo(f.FileName).Name) > 0)
                        MsgBox.Show("Đã cập nhật thành công");
                    else MsgBox.Show("Cập nhật thất bại, vui lòng thử lại!");
                }
                catch { MsgBox.Show("Không đọc được tệp tin đã chọn"); }
            }
        }

        /// <summary>
        /// Reads a question's media. When there is no row or no stored name it reports that nothing
        /// was entered. Otherwise it writes the bytes into ExamDir under the stored name, replacing
        /// any file with that name, and opens that copy with the system's default program.
        /// </summary>
        public static void TestMedia(Guid id, SQLiteConnection cn = null)
        {
            var sqlCn = cn ?? DbConnect.Connection;
            var tb = DbConnect.Select("select MediaContent,MediaName from question where questionid=@0", sqlCn, id);
            if (tb.Rows.Count == 0 || string.IsNullOrEmpty(tb.Rows[0][1].AsString()))
                MsgBox.Show("Chưa nhập nội dung media");
            else
            {
                string filename = System.IO.Path.Combine(PublicVars.ExamDir, tb.Rows[0][1].AsString());
                System.IO.File.WriteAllBytes(filename, tb.Rows[0][0] as byte[]);
                bool unix = Environment.OSVersion.Platform == PlatformID.Unix; // Mono cannot shell-open a document: the desktop's opener does
                System.Diagnostics.Process.Start(unix ? "xdg-open" : filename, unix ? "\"" + filename + "\"" : "");
            }
        }

        private void mnuMedia_Click(object sender, EventArgs e)
        {
            // Reachable only when EnableCommands found the {media} marker on a single selected
            // node.
            UpdateMedia(tvMain.SelectedDataNode.Guid, null);
        }

        private void mnuTestMedia_Click(object sender, EventArgs e)
        {
            TestMedia(tvMain.SelectedDataNode.Guid, null);
        }

        /// <summary>
        /// Opens the import form for this paper and preselects a group: the selected node if it is
        /// a group, otherwise its parent or grandparent group. With no selection and groups
        /// present, group "1" is used. The tree reloads only when something was imported.
        /// </summary>
        private void mnuImport_Click(object sender, EventArgs e)
        {
            // The tooltip provider's static connection is reset to the default connection before
            // the import form runs.
            SelvaRa.TreeHelper.ToolTipProvider.conn = DbConnect.Connection;
            var form = new SelvaRa.DB.ImportQuestion() { IsSample = true };
            form.txtSubName.Text = PublicVars.CurPaperInfo.Nbr + "-" + PublicVars.CurPaperInfo.Descr;
            form.SubjectID = PublicVars.CurPaperInfo.ID;
            if (tvMain.SelectedNodes.Count > 0)
            {
                var t1 = tvMain.SelectedDataNode;
                if (t1 is GroupNode) form.SampleGroup = t1.Id;
                else if (t1.Parent != null && t1.Parent is GroupNode) form.SampleGroup = t1.Parent.Id;
                else if (t1.Parent != null && t1.Parent.Parent != null && t1.Parent.Parent is GroupNode) form.SampleGroup = t1.Parent.Parent.Id;
            }
            else if (GroupCount > 0)
            {
                form.SampleGroup = "1";
            }
            form.ShowDialog(this); 

            if (form.ImportCount > 0)
            {
                LoadPaper();
            }
        }

        private void mnuExport_Click(object sender, EventArgs e)
        {
            // The export form receives the selected tree items and the default connection.
            var form = new SelvaRa.DB.ExportQuestion() { Connection = DbConnect.Connection, Nodes = tvMain.SelectedNodes.Cast<TreeNodeAdv>().ToList<TreeNodeAdv>() };
            form.ShowDialog(this);
        }

        /// <summary>
        /// Copies questions that have no bank link into the bank database (CnMain). It uses all
        /// top-level nodes, or the selection when there is one. IDs already present in the bank are
        /// dropped. The remaining rows and their children are read, re-pointed to the bank subject,
        /// given the default class and a usage count of 1, renumbered, and inserted with every
        /// column copied.
        /// </summary>
        private void mnuBackToBank_Click(object sender, EventArgs e)
        {
            if (!Scanner.PubVars.IsValid && !Scanner.PubVars.UseSD)
            {
                MsgBox.Show("Chức năng này chỉ được dùng khi có license!");
                return;
            }
            if (tvMain.DataNodes.Count == 0)
            {
                MsgBox.Show("Chưa có câu hỏi để lưu!");
                return;
            }
            var nds = tvMain.DataNodes;
            if (tvMain.SelectedNodes.Count > 0) nds = new Collection<Node>(tvMain.SelectedNodes.Cast<TreeNodeAdv>().Select(r => r.Tag as Node).ToList());
            List<Guid> qs = getQuestToBank(nds);
            if (qs.Count == 0)
            {
                MsgBox.Show("Không có câu hỏi ngoài ngân hàng!");
                return;
            }
            //validate quest id
            for (int i = qs.Count; i > 0; i--)
            {
                if (DbConnect.Select("select 0 from question where questionid=@0", DbConnect.CnMain, qs[i - 1]).Rows.Count > 0) qs.RemoveAt(i - 1);
            }
            if (qs.Count == 0)
            {
                MsgBox.Show("Không còn câu hỏi ngoài ngân hàng!");
                return;
            }
            // Placeholders @0..@n-1, one per ID. The same list is used for both IN clauses, so
            // parent rows and their children are fetched by one parameter set.
            string condition = string.Join(",", Enumerable.Range(0, qs.Count).Select(r => "@" + r.ToString()).ToArray());
            var tb = DbConnect.Select("select * from question where questionid in(" + condition + ") or parentid in(" + condition + ")",
                qs.Cast<object>().ToArray());
            tb.AsEnumerable().ToList().ForEach(r => r["SubjectID"] = PublicVars.CurPaperInfo.SubID);
            tb.AsEnumerable().ToList().ForEach(r => r["OSubjectID"] = PublicVars.CurPaperInfo.SubID);
            tb.AsEnumerable().ToList().ForEach(r => r["ClassID"] = PublicVars.DefaultClass);
            tb.AsEnumerable().ToList().ForEach(r => r["Used"] = 1);
            int qn = StringFunctions.ParseInt(PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.SubID, DbConnect.CnMain), 0);
            // Top-level rows get consecutive bank numbers padded to six digits: a next number of
            // 42 gives 000042, 000043 and so on. When the parsed number is 1 or less (0 if it does
            // not parse), the rows keep their own numbers.
            if (qn > 1)
            {
                foreach(var r in tb.AsEnumerable().Where(r=>!(r.Field<bool?>("ChildYN")==true)))
                {
                    r["QuestionNbr"] = (qn++).AsString().PadLeft(6, '0');
                }
            }
            var cols = tb.Columns.Cast<DataColumn>().Select(r => r.ColumnName).ToArray();
            condition = string.Join(",", Enumerable.Range(0, cols.Length).Select(r => "@" + r.ToString()).ToArray());
            // Column names come from the fetched table, and the parameters follow the column
            // order, so @i binds column i.
            int sum = DbConnect.BatchSave(DbConnect.CnMain, "insert into question(" + string.Join(",", cols) + ") values(" + condition + ")",
                    tb.AsEnumerable().ToArray(), cols);
            MsgBox.Show(string.Format("Đã lưu thành công {0} câu hỏi vào ngân hàng!", sum));
        }

        /// <summary>
        /// Collects the IDs of question nodes whose BankID is Guid.Empty. Only non-question nodes
        /// are descended into; child questions are picked up later by the parentid query.
        /// </summary>
        private List<Guid> getQuestToBank(Collection<Node> nodes)
        {
            List<Guid> list = new List<Guid>();
            foreach (var n in nodes)
            {
                if (n is QuestionNode)
                {
                    if ((n as QuestionNode).BankID == Guid.Empty)
                        list.Add(n.Guid);
                }
                else list.AddRange(getQuestToBank(n.Nodes));
            }
            return list;
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Resetting the static count means a later window does not start from this paper's
            // group count if its own Subject query fails.
            GroupCount = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Aga.Controls.Tree.NodeControls.NodeTextBox questID;
        private Aga.Controls.Tree.NodeControls.NodeTextBox useInTest;
        private Aga.Controls.Tree.NodeControls.NodeTextBox useInExam;
        /// <summary>
        /// Tree of Node data objects; each visible TreeNodeAdv keeps its data node in Tag.
        /// </summary>
        private Aga.Controls.Tree.MirenoTree tvMain;
        /// <summary>
        /// Browser used as the read-only HTML preview that QuickView fills.
        /// </summary>
        private System.Windows.Forms.WebBrowser txtPreview;
        private System.Windows.Forms.ContextMenuStrip popupQuest;
        private System.Windows.Forms.ToolStripMenuItem mnuQuestAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuQuestDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuQuestEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuStdEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuInputAnswers;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnuFormatTemplate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintBank;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuStdPrint;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private System.Windows.Forms.Label lblExam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label label2;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox1;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox2;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox3;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox4;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox5;
        /// <summary>
        /// Answer column editor; nTheAnswer_EditorShowing fills its choices before it opens.
        /// </summary>
        private Aga.Controls.Tree.NodeControls.NodeComboBox nTheAnswer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFileOrg;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenFileStd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ElteLor.Windows.Forms.MirenoMenuButton bnQuestDelete;
        private ElteLor.Windows.Forms.MirenoMenuButton bnQuestEdit;
        private ElteLor.Windows.Forms.MirenoMenuButton bnQuestAdd;
        private ElteLor.Windows.Forms.MirenoMenuButton bnExit;
        private ElteLor.Windows.Forms.MirenoMenuButton bnSwap;
        private ElteLor.Windows.Forms.MirenoMenuButton bnInputAnswers;
        private ElteLor.Windows.Forms.MirenoMenuButton bnStdEdit;
        private ElteLor.Windows.Forms.MirenoMenuButton bnSaveAnswer;
        private ElteLor.Windows.Forms.MirenoMenuButton bnCancelAnswer;
        private ElteLor.Windows.Forms.MirenoMenuButton bnPrintBank;
        private ElteLor.Windows.Forms.MirenoMenuButton bnStdPrint;
        private ElteLor.Windows.Forms.MirenoMenuButton bnFormatTemplate;
        private ElteLor.Windows.Forms.MirenoMenuButton bnPrintOpt;
        private ElteLor.Windows.Forms.MirenoMenuButton bnExportCard;
        private ElteLor.Windows.Forms.MirenoMenuButton bnPrintCardAnswers;
        private System.Windows.Forms.ToolStripMenuItem mnuFromBank;
        private System.Windows.Forms.ToolStripSeparator mnuFromBankSep;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomAnswer;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveOrder;
        private System.Windows.Forms.ToolStripMenuItem mnuMedia;
        private System.Windows.Forms.ToolStripMenuItem mnuTestMedia;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuBackToBank;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;

        /// <summary>
        /// Builds the controls. The tree binds nine columns to the node properties OrderNo, Descr,
        /// TheAnswer, A1Swap to A5Swap and Diff. The five swap check boxes start read-only, and
        /// SetVisibleButton unlocks them. MultiSameParent selection lets only siblings be selected
        /// together, which MoveToMain depends on. Both file-open menu items share one handler, and
        /// Save and Cancel for answers start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBank));
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn8 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn9 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            this.lblExam = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tvMain = new Aga.Controls.Tree.MirenoTree();
            this.popupQuest = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFromBank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBackToBank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFromBankSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuestAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuestDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuestEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCustomAnswer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMedia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestMedia = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuStdEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuInputAnswers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFormatTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPrintBank = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenFileOrg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuStdPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenFileStd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.questID = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nTheAnswer = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.nodeCheckBox1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox2 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox3 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox4 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.nodeCheckBox5 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPreview = new System.Windows.Forms.WebBrowser();
            this.useInTest = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.useInExam = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bnQuestDelete = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnQuestEdit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnQuestAdd = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnExit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSwap = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnStdEdit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnInputAnswers = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSaveAnswer = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnCancelAnswer = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnPrintBank = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnStdPrint = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnFormatTemplate = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnPrintOpt = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnExportCard = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnPrintCardAnswers = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.popupQuest.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(810, 2);
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-1, 579);
            this.LineLabel.Visible = false;
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(794, 20);
            this.shadow.Text = "Đề Thi Chuẩn";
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
            this.stInfo.Location = new System.Drawing.Point(0, 575);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(794, 20);
            this.lblTitle.Text = "Đề Thi Chuẩn";
            // 
            // lblExam
            // 
            this.lblExam.BackColor = System.Drawing.Color.White;
            this.lblExam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExam.ForeColor = System.Drawing.Color.Red;
            this.lblExam.Location = new System.Drawing.Point(1, 21);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new System.Drawing.Size(316, 25);
            this.lblExam.TabIndex = 3;
            this.lblExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Kỳ thi đang xử lý";
            // 
            // tvMain
            // 
            this.tvMain.AllowDrop = true;
            this.tvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvMain.BackColor = System.Drawing.Color.White;
            this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "Câu";
            treeColumn1.Width = 30;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Mã câu hỏi";
            treeColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn2.Width = 120;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "Đáp án";
            treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn3.Width = 45;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "Hvị A";
            treeColumn4.Width = 33;
            treeColumn5.BgColor = System.Drawing.Color.White;
            treeColumn5.Header = "Hvị B";
            treeColumn5.Width = 33;
            treeColumn6.BgColor = System.Drawing.Color.White;
            treeColumn6.Header = "Hvị C";
            treeColumn6.Width = 33;
            treeColumn7.BgColor = System.Drawing.Color.White;
            treeColumn7.Header = "Hvị D";
            treeColumn7.Width = 35;
            treeColumn8.BgColor = System.Drawing.Color.White;
            treeColumn8.Header = "Hvị E";
            treeColumn8.Width = 33;
            treeColumn9.BgColor = System.Drawing.Color.White;
            treeColumn9.Header = "Độ khó";
            treeColumn9.Width = 100;
            this.tvMain.Columns.Add(treeColumn1);
            this.tvMain.Columns.Add(treeColumn2);
            this.tvMain.Columns.Add(treeColumn3);
            this.tvMain.Columns.Add(treeColumn4);
            this.tvMain.Columns.Add(treeColumn5);
            this.tvMain.Columns.Add(treeColumn6);
            this.tvMain.Columns.Add(treeColumn7);
            this.tvMain.Columns.Add(treeColumn8);
            this.tvMain.Columns.Add(treeColumn9);
            this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMain.ContextMenuStrip = this.popupQuest;
            this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvMain.ForeColor = System.Drawing.Color.Navy;
            this.tvMain.FullRowSelect = true;
            this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Location = new System.Drawing.Point(0, 59);
            this.tvMain.MainColumn = 1;
            this.tvMain.Model = treeModel1;
            this.tvMain.Name = "tvMain";
            this.tvMain.NodeControls.Add(this.nodeTextBox1);
            this.tvMain.NodeControls.Add(this.questID);
            this.tvMain.NodeControls.Add(this.nTheAnswer);
            this.tvMain.NodeControls.Add(this.nodeCheckBox1);
            this.tvMain.NodeControls.Add(this.nodeCheckBox2);
            this.tvMain.NodeControls.Add(this.nodeCheckBox3);
            this.tvMain.NodeControls.Add(this.nodeCheckBox4);
            this.tvMain.NodeControls.Add(this.nodeCheckBox5);
            this.tvMain.NodeControls.Add(this.nodeTextBox2);
            this.tvMain.SelectedNode = null;
            this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvMain.ShowColumnHeader = true;
            this.tvMain.ShowGrid = true;
            this.tvMain.ShowNodeToolTips = true;
            this.tvMain.Size = new System.Drawing.Size(322, 422);
            this.tvMain.TabIndex = 1;
            this.tvMain.UnselectWhenNullRow = true;
            this.tvMain.UseColumns = true;
            this.tvMain.DeleteKeyDown += new System.EventHandler(this.tvMain_DeleteKeyDown);
            this.tvMain.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvMain_ItemDrag);
            this.tvMain.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvMain_NodeMouseDoubleClick);
            this.tvMain.SelectionChanged += new System.EventHandler(this.tvMain_SelectionChanged);
            this.tvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvMain_DragDrop);
            this.tvMain.DragOver += new System.Windows.Forms.DragEventHandler(this.tvMain_DragOver);
            this.tvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvMain_KeyDown);
            this.tvMain.Validating += new System.ComponentModel.CancelEventHandler(this.tvMain_Validating);
            // 
            // popupQuest
            // 
            this.popupQuest.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupQuest.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.popupQuest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFromBank,
            this.mnuBackToBank,
            this.mnuExport,
            this.mnuImport,
            this.mnuFromBankSep,
            this.mnuQuestAdd,
            this.toolStripSeparator3,
            this.mnuQuestDelete,
            this.toolStripSeparator5,
            this.mnuQuestEdit,
            this.toolStripSeparator6,
            this.mnuCustomAnswer,
            this.mnuMedia,
            this.mnuTestMedia,
            this.toolStripMenuItem1,
            this.mnuStdEdit,
            this.toolStripMenuItem3,
            this.mnuInputAnswers,
            this.toolStripMenuItem4,
            this.mnuFormatTemplate,
            this.toolStripMenuItem5,
            this.mnuPrintBank,
            this.toolStripSeparator4,
            this.mnuOpenFileOrg,
            this.toolStripSeparator1,
            this.mnuStdPrint,
            this.toolStripMenuItem6,
            this.mnuOpenFileStd,
            this.toolStripMenuItem2,
            this.mnuSaveOrder});
            this.popupQuest.Name = "contextMenu";
            this.popupQuest.Size = new System.Drawing.Size(230, 544);
            // 
            // mnuFromBank
            // 
            this.mnuFromBank.Name = "mnuFromBank";
            this.mnuFromBank.Size = new System.Drawing.Size(229, 26);
            this.mnuFromBank.Text = "Nhập từ ngân hàng câu hỏi";
            this.mnuFromBank.Click += new System.EventHandler(this.mnuFromBank_Click);
            // 
            // mnuBackToBank
            // 
            this.mnuBackToBank.Name = "mnuBackToBank";
            this.mnuBackToBank.Size = new System.Drawing.Size(229, 26);
            this.mnuBackToBank.Text = "Lưu vào ngân hàng câu hỏi";
            this.mnuBackToBank.Click += new System.EventHandler(this.mnuBackToBank_Click);
            // 
            // mnuExport
            // 
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new System.Drawing.Size(229, 26);
            this.mnuExport.Text = "Export câu hỏi";
            this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
            // 
            // mnuImport
            // 
            this.mnuImport.Name = "mnuImport";
            this.mnuImport.Size = new System.Drawing.Size(229, 26);
            this.mnuImport.Text = "Import câu hỏi";
            this.mnuImport.Click += new System.EventHandler(this.mnuImport_Click);
            // 
            // mnuFromBankSep
            // 
            this.mnuFromBankSep.Name = "mnuFromBankSep";
            this.mnuFromBankSep.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuQuestAdd
            // 
            this.mnuQuestAdd.Image = SelvaRa.Properties.Resources.add1;
            this.mnuQuestAdd.Name = "mnuQuestAdd";
            this.mnuQuestAdd.Size = new System.Drawing.Size(229, 26);
            this.mnuQuestAdd.Text = "Thêm câu hỏi";
            this.mnuQuestAdd.Click += new System.EventHandler(this.mnuQuestNew_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuQuestDelete
            // 
            this.mnuQuestDelete.Image = ((System.Drawing.Image)(resources.GetObject("mnuQuestDelete.Image")));
            this.mnuQuestDelete.Name = "mnuQuestDelete";
            this.mnuQuestDelete.Size = new System.Drawing.Size(229, 26);
            this.mnuQuestDelete.Text = "Xóa câu hỏi";
            this.mnuQuestDelete.Click += new System.EventHandler(this.mnuQuestDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuQuestEdit
            // 
            this.mnuQuestEdit.Image = ((System.Drawing.Image)(resources.GetObject("mnuQuestEdit.Image")));
            this.mnuQuestEdit.Name = "mnuQuestEdit";
            this.mnuQuestEdit.Size = new System.Drawing.Size(229, 26);
            this.mnuQuestEdit.Text = "Sửa nội dung";
            this.mnuQuestEdit.Click += new System.EventHandler(this.mnuQuestEdit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuCustomAnswer
            // 
            this.mnuCustomAnswer.Name = "mnuCustomAnswer";
            this.mnuCustomAnswer.Size = new System.Drawing.Size(229, 26);
            this.mnuCustomAnswer.Text = "Sửa đáp án tự luận/gợi ý lời giải";
            this.mnuCustomAnswer.Click += new System.EventHandler(this.mnuCustomAnswer_Click);
            // 
            // mnuMedia
            // 
            this.mnuMedia.Name = "mnuMedia";
            this.mnuMedia.Size = new System.Drawing.Size(229, 26);
            this.mnuMedia.Text = "Sửa nội dung media";
            this.mnuMedia.Click += new System.EventHandler(this.mnuMedia_Click);
            // 
            // mnuTestMedia
            // 
            this.mnuTestMedia.Name = "mnuTestMedia";
            this.mnuTestMedia.Size = new System.Drawing.Size(229, 26);
            this.mnuTestMedia.Text = "Test nội dung media";
            this.mnuTestMedia.Click += new System.EventHandler(this.mnuTestMedia_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuStdEdit
            // 
            this.mnuStdEdit.Image = ((System.Drawing.Image)(resources.GetObject("mnuStdEdit.Image")));
            this.mnuStdEdit.Name = "mnuStdEdit";
            this.mnuStdEdit.Size = new System.Drawing.Size(229, 26);
            this.mnuStdEdit.Text = "Sửa số nhóm";
            this.mnuStdEdit.Click += new System.EventHandler(this.bnStdEdit_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuInputAnswers
            // 
            this.mnuInputAnswers.Image = SelvaRa.Properties.Resources.kedit;
            this.mnuInputAnswers.Name = "mnuInputAnswers";
            this.mnuInputAnswers.Size = new System.Drawing.Size(229, 26);
            this.mnuInputAnswers.Text = "Sửa đáp án";
            this.mnuInputAnswers.Click += new System.EventHandler(this.bnInputAnswers_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuFormatTemplate
            // 
            this.mnuFormatTemplate.Image = SelvaRa.Properties.Resources.Format;
            this.mnuFormatTemplate.Name = "mnuFormatTemplate";
            this.mnuFormatTemplate.Size = new System.Drawing.Size(229, 26);
            this.mnuFormatTemplate.Text = "Định dạng trang đề thi";
            this.mnuFormatTemplate.Click += new System.EventHandler(this.bnFormatTemplate_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuPrintBank
            // 
            this.mnuPrintBank.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrintBank.Image")));
            this.mnuPrintBank.Name = "mnuPrintBank";
            this.mnuPrintBank.Size = new System.Drawing.Size(229, 26);
            this.mnuPrintBank.Text = "In đề gốc";
            this.mnuPrintBank.Click += new System.EventHandler(this.bnPrintBank_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuOpenFileOrg
            // 
            this.mnuOpenFileOrg.Image = ((System.Drawing.Image)(resources.GetObject("mnuOpenFileOrg.Image")));
            this.mnuOpenFileOrg.Name = "mnuOpenFileOrg";
            this.mnuOpenFileOrg.Size = new System.Drawing.Size(229, 26);
            this.mnuOpenFileOrg.Text = "Mở file đề thi gốc";
            this.mnuOpenFileOrg.Click += new System.EventHandler(this.mnuOpenFileOrg_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuStdPrint
            // 
            this.mnuStdPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuStdPrint.Image")));
            this.mnuStdPrint.Name = "mnuStdPrint";
            this.mnuStdPrint.Size = new System.Drawing.Size(229, 26);
            this.mnuStdPrint.Text = "In đề chuẩn";
            this.mnuStdPrint.Click += new System.EventHandler(this.bnStdPrint_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(226, 6);
            // 
            // mnuOpenFileStd
            // 
            this.mnuOpenFileStd.Image = ((System.Drawing.Image)(resources.GetObject("mnuOpenFileStd.Image")));
            this.mnuOpenFileStd.Name = "mnuOpenFileStd";
            this.mnuOpenFileStd.Size = new System.Drawing.Size(229, 26);
            this.mnuOpenFileStd.Text = "Mở file đề thi chuẩn";
            this.mnuOpenFileStd.Click += new System.EventHandler(this.mnuOpenFileOrg_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(226, 6);
            this.toolStripMenuItem2.Visible = false;
            // 
            // mnuSaveOrder
            // 
            this.mnuSaveOrder.Name = "mnuSaveOrder";
            this.mnuSaveOrder.Size = new System.Drawing.Size(229, 26);
            this.mnuSaveOrder.Text = "Lưu lại thứ tự câu hỏi";
            this.mnuSaveOrder.Visible = false;
            this.mnuSaveOrder.Click += new System.EventHandler(this.mnuSaveOrder_Click);
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "OrderNo";
            this.nodeTextBox1.MaskedTexBox = null;
            this.nodeTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // questID
            // 
            this.questID.Column = 1;
            this.questID.DataPropertyName = "Descr";
            this.questID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questID.MaskedTexBox = null;
            // 
            // nTheAnswer
            // 
            this.nTheAnswer.Column = 2;
            this.nTheAnswer.DataPropertyName = "TheAnswer";
            this.nTheAnswer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeCheckBox1
            // 
            this.nodeCheckBox1.Column = 3;
            this.nodeCheckBox1.DataPropertyName = "A1Swap";
            this.nodeCheckBox1.EditEnabled = false;
            // 
            // nodeCheckBox2
            // 
            this.nodeCheckBox2.Column = 4;
            this.nodeCheckBox2.DataPropertyName = "A2Swap";
            this.nodeCheckBox2.EditEnabled = false;
            // 
            // nodeCheckBox3
            // 
            this.nodeCheckBox3.Column = 5;
            this.nodeCheckBox3.DataPropertyName = "A3Swap";
            this.nodeCheckBox3.EditEnabled = false;
            // 
            // nodeCheckBox4
            // 
            this.nodeCheckBox4.Column = 6;
            this.nodeCheckBox4.DataPropertyName = "A4Swap";
            this.nodeCheckBox4.EditEnabled = false;
            // 
            // nodeCheckBox5
            // 
            this.nodeCheckBox5.Column = 7;
            this.nodeCheckBox5.DataPropertyName = "A5Swap";
            this.nodeCheckBox5.EditEnabled = false;
            // 
            // lblSubject
            // 
            this.lblSubject.BackColor = System.Drawing.Color.White;
            this.lblSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSubject.ForeColor = System.Drawing.Color.Red;
            this.lblSubject.Location = new System.Drawing.Point(1, 21);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(435, 25);
            this.lblSubject.TabIndex = 4;
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-2, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Đề thi đang xử lý";
            // 
            // txtPreview
            // 
            this.txtPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreview.BackColor = System.Drawing.Color.White;
            this.txtPreview.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPreview.ForeColor = System.Drawing.Color.Navy;
            this.txtPreview.Location = new System.Drawing.Point(0, 59);
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.Size = new System.Drawing.Size(433, 422);
            this.txtPreview.TabIndex = 2;
            // 
            // useInTest
            // 
            this.useInTest.MaskedTexBox = null;
            // 
            // useInExam
            // 
            this.useInExam.MaskedTexBox = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(17, 26);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvMain);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lblExam);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtPreview);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.lblSubject);
            this.splitContainer1.Size = new System.Drawing.Size(763, 481);
            this.splitContainer1.SplitterDistance = 322;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 71;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // bnQuestDelete
            // 
            this.bnQuestDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnQuestDelete.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnQuestDelete.BackColor = System.Drawing.Color.Transparent;
            this.bnQuestDelete.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuestDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuestDelete.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuestDelete.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuestDelete.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuestDelete.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuestDelete.FadingSpeed = 35;
            this.bnQuestDelete.FlatAppearance.BorderSize = 0;
            this.bnQuestDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuestDelete.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnQuestDelete.Image = SelvaRa.Properties.Resources.DELETE;
            this.bnQuestDelete.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnQuestDelete.ImageOffset = 0;
            this.bnQuestDelete.IsPressed = false;
            this.bnQuestDelete.KeepPress = false;
            this.bnQuestDelete.Location = new System.Drawing.Point(244, 513);
            this.bnQuestDelete.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnQuestDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestDelete.Name = "bnQuestDelete";
            this.bnQuestDelete.Radius = 4;
            this.bnQuestDelete.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnQuestDelete.Size = new System.Drawing.Size(95, 26);
            this.bnQuestDelete.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnQuestDelete.SplitDistance = 0;
            this.bnQuestDelete.TabIndex = 3;
            this.bnQuestDelete.Text = "Xóa";
            this.bnQuestDelete.Title = "";
            this.bnQuestDelete.UseVisualStyleBackColor = true;
            this.bnQuestDelete.Click += new System.EventHandler(this.mnuQuestDelete_Click);
            // 
            // bnQuestEdit
            // 
            this.bnQuestEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnQuestEdit.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnQuestEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnQuestEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuestEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuestEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuestEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuestEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuestEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuestEdit.FadingSpeed = 35;
            this.bnQuestEdit.FlatAppearance.BorderSize = 0;
            this.bnQuestEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuestEdit.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnQuestEdit.Image = SelvaRa.Properties.Resources.kedit;
            this.bnQuestEdit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnQuestEdit.ImageOffset = 0;
            this.bnQuestEdit.IsPressed = false;
            this.bnQuestEdit.KeepPress = false;
            this.bnQuestEdit.Location = new System.Drawing.Point(130, 513);
            this.bnQuestEdit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnQuestEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestEdit.Name = "bnQuestEdit";
            this.bnQuestEdit.Radius = 4;
            this.bnQuestEdit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnQuestEdit.Size = new System.Drawing.Size(95, 26);
            this.bnQuestEdit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnQuestEdit.SplitDistance = 0;
            this.bnQuestEdit.TabIndex = 2;
            this.bnQuestEdit.Text = "Sửa câu hỏi";
            this.bnQuestEdit.Title = "";
            this.bnQuestEdit.UseVisualStyleBackColor = true;
            this.bnQuestEdit.Click += new System.EventHandler(this.mnuQuestEdit_Click);
            // 
            // bnQuestAdd
            // 
            this.bnQuestAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnQuestAdd.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnQuestAdd.BackColor = System.Drawing.Color.Transparent;
            this.bnQuestAdd.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuestAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuestAdd.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuestAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuestAdd.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuestAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuestAdd.FadingSpeed = 35;
            this.bnQuestAdd.FlatAppearance.BorderSize = 0;
            this.bnQuestAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuestAdd.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnQuestAdd.Image = SelvaRa.Properties.Resources.add;
            this.bnQuestAdd.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnQuestAdd.ImageOffset = 0;
            this.bnQuestAdd.IsPressed = false;
            this.bnQuestAdd.KeepPress = false;
            this.bnQuestAdd.Location = new System.Drawing.Point(17, 513);
            this.bnQuestAdd.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnQuestAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestAdd.Name = "bnQuestAdd";
            this.bnQuestAdd.Radius = 4;
            this.bnQuestAdd.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnQuestAdd.Size = new System.Drawing.Size(95, 26);
            this.bnQuestAdd.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnQuestAdd.SplitDistance = 0;
            this.bnQuestAdd.TabIndex = 1;
            this.bnQuestAdd.Text = "Thêm";
            this.bnQuestAdd.Title = "";
            this.bnQuestAdd.UseVisualStyleBackColor = true;
            this.bnQuestAdd.Click += new System.EventHandler(this.mnuQuestNew_Click);
            // 
            // bnExit
            // 
            this.bnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnExit.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnExit.BackColor = System.Drawing.Color.Transparent;
            this.bnExit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExit.FadingSpeed = 35;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnExit.Image = SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(709, 545);
            this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnExit.Size = new System.Drawing.Size(72, 26);
            this.bnExit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 11;
            this.bnExit.Text = "Trở về";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnSwap
            // 
            this.bnSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnSwap.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSwap.BackColor = System.Drawing.Color.Transparent;
            this.bnSwap.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSwap.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSwap.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSwap.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSwap.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSwap.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSwap.FadingSpeed = 35;
            this.bnSwap.FlatAppearance.BorderSize = 0;
            this.bnSwap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSwap.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSwap.Image = SelvaRa.Properties.Resources.hoanvi;
            this.bnSwap.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSwap.ImageOffset = 0;
            this.bnSwap.IsPressed = false;
            this.bnSwap.KeepPress = false;
            this.bnSwap.Location = new System.Drawing.Point(603, 545);
            this.bnSwap.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSwap.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSwap.Name = "bnSwap";
            this.bnSwap.Radius = 4;
            this.bnSwap.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnSwap.Size = new System.Drawing.Size(100, 26);
            this.bnSwap.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSwap.SplitDistance = 0;
            this.bnSwap.TabIndex = 6;
            this.bnSwap.Text = "Đề hoán vị";
            this.bnSwap.Title = "";
            this.bnSwap.UseVisualStyleBackColor = true;
            this.bnSwap.Click += new System.EventHandler(this.bnSwap_Click);
            // 
            // bnStdEdit
            // 
            this.bnStdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnStdEdit.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnStdEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnStdEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnStdEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnStdEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnStdEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnStdEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnStdEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnStdEdit.FadingSpeed = 35;
            this.bnStdEdit.FlatAppearance.BorderSize = 0;
            this.bnStdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStdEdit.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnStdEdit.Image = SelvaRa.Properties.Resources.kedit;
            this.bnStdEdit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnStdEdit.ImageOffset = 0;
            this.bnStdEdit.IsPressed = false;
            this.bnStdEdit.KeepPress = false;
            this.bnStdEdit.Location = new System.Drawing.Point(17, 545);
            this.bnStdEdit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnStdEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnStdEdit.Name = "bnStdEdit";
            this.bnStdEdit.Radius = 4;
            this.bnStdEdit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnStdEdit.Size = new System.Drawing.Size(103, 26);
            this.bnStdEdit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnStdEdit.SplitDistance = 0;
            this.bnStdEdit.TabIndex = 7;
            this.bnStdEdit.Text = "Sửa số nhóm";
            this.bnStdEdit.Title = "";
            this.bnStdEdit.UseVisualStyleBackColor = true;
            this.bnStdEdit.Click += new System.EventHandler(this.bnStdEdit_Click);
            // 
            // bnInputAnswers
            // 
            this.bnInputAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnInputAnswers.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnInputAnswers.BackColor = System.Drawing.Color.Transparent;
            this.bnInputAnswers.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnInputAnswers.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnInputAnswers.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnInputAnswers.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnInputAnswers.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnInputAnswers.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnInputAnswers.FadingSpeed = 35;
            this.bnInputAnswers.FlatAppearance.BorderSize = 0;
            this.bnInputAnswers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnInputAnswers.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnInputAnswers.Image = SelvaRa.Properties.Resources.kedit;
            this.bnInputAnswers.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnInputAnswers.ImageOffset = 0;
            this.bnInputAnswers.IsPressed = false;
            this.bnInputAnswers.KeepPress = false;
            this.bnInputAnswers.Location = new System.Drawing.Point(130, 545);
            this.bnInputAnswers.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnInputAnswers.MenuPos = new System.Drawing.Point(0, 0);
            this.bnInputAnswers.Name = "bnInputAnswers";
            this.bnInputAnswers.Radius = 4;
            this.bnInputAnswers.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnInputAnswers.Size = new System.Drawing.Size(103, 26);
            this.bnInputAnswers.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnInputAnswers.SplitDistance = 0;
            this.bnInputAnswers.TabIndex = 8;
            this.bnInputAnswers.Text = "Sửa đáp án";
            this.bnInputAnswers.Title = "";
            this.bnInputAnswers.UseVisualStyleBackColor = true;
            this.bnInputAnswers.Click += new System.EventHandler(this.bnInputAnswers_Click);
            // 
            // bnSaveAnswer
            // 
            this.bnSaveAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSaveAnswer.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSaveAnswer.BackColor = System.Drawing.Color.Transparent;
            this.bnSaveAnswer.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSaveAnswer.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSaveAnswer.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSaveAnswer.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSaveAnswer.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSaveAnswer.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSaveAnswer.FadingSpeed = 35;
            this.bnSaveAnswer.FlatAppearance.BorderSize = 0;
            this.bnSaveAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSaveAnswer.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSaveAnswer.ImageIndex = 12;
            this.bnSaveAnswer.ImageList = this.images;
            this.bnSaveAnswer.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSaveAnswer.ImageOffset = 0;
            this.bnSaveAnswer.IsPressed = false;
            this.bnSaveAnswer.KeepPress = false;
            this.bnSaveAnswer.Location = new System.Drawing.Point(17, 529);
            this.bnSaveAnswer.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSaveAnswer.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSaveAnswer.Name = "bnSaveAnswer";
            this.bnSaveAnswer.Radius = 4;
            this.bnSaveAnswer.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnSaveAnswer.Size = new System.Drawing.Size(79, 26);
            this.bnSaveAnswer.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSaveAnswer.SplitDistance = 0;
            this.bnSaveAnswer.TabIndex = 12;
            this.bnSaveAnswer.Text = "Lưu";
            this.bnSaveAnswer.Title = "";
            this.bnSaveAnswer.UseVisualStyleBackColor = true;
            this.bnSaveAnswer.Visible = false;
            this.bnSaveAnswer.Click += new System.EventHandler(this.bnSaveAnswer_Click);
            // 
            // bnCancelAnswer
            // 
            this.bnCancelAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnCancelAnswer.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnCancelAnswer.BackColor = System.Drawing.Color.Transparent;
            this.bnCancelAnswer.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnCancelAnswer.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnCancelAnswer.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnCancelAnswer.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnCancelAnswer.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnCancelAnswer.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnCancelAnswer.FadingSpeed = 35;
            this.bnCancelAnswer.FlatAppearance.BorderSize = 0;
            this.bnCancelAnswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnCancelAnswer.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnCancelAnswer.Image = SelvaRa.Properties.Resources.back;
            this.bnCancelAnswer.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnCancelAnswer.ImageOffset = 0;
            this.bnCancelAnswer.IsPressed = false;
            this.bnCancelAnswer.KeepPress = false;
            this.bnCancelAnswer.Location = new System.Drawing.Point(130, 529);
            this.bnCancelAnswer.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnCancelAnswer.MenuPos = new System.Drawing.Point(0, 0);
            this.bnCancelAnswer.Name = "bnCancelAnswer";
            this.bnCancelAnswer.Radius = 4;
            this.bnCancelAnswer.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnCancelAnswer.Size = new System.Drawing.Size(79, 26);
            this.bnCancelAnswer.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnCancelAnswer.SplitDistance = 0;
            this.bnCancelAnswer.TabIndex = 13;
            this.bnCancelAnswer.Text = "Trở về";
            this.bnCancelAnswer.Title = "";
            this.bnCancelAnswer.UseVisualStyleBackColor = true;
            this.bnCancelAnswer.Visible = false;
            this.bnCancelAnswer.Click += new System.EventHandler(this.bnCancelAnswer_Click);
            // 
            // bnPrintBank
            // 
            this.bnPrintBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPrintBank.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnPrintBank.BackColor = System.Drawing.Color.Transparent;
            this.bnPrintBank.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPrintBank.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPrintBank.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPrintBank.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPrintBank.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPrintBank.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPrintBank.FadingSpeed = 35;
            this.bnPrintBank.FlatAppearance.BorderSize = 0;
            this.bnPrintBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPrintBank.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnPrintBank.Image = SelvaRa.Properties.Resources.printer;
            this.bnPrintBank.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnPrintBank.ImageOffset = 0;
            this.bnPrintBank.IsPressed = false;
            this.bnPrintBank.KeepPress = false;
            this.bnPrintBank.Location = new System.Drawing.Point(348, 513);
            this.bnPrintBank.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnPrintBank.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPrintBank.Name = "bnPrintBank";
            this.bnPrintBank.Radius = 4;
            this.bnPrintBank.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnPrintBank.Size = new System.Drawing.Size(100, 26);
            this.bnPrintBank.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnPrintBank.SplitDistance = 0;
            this.bnPrintBank.TabIndex = 4;
            this.bnPrintBank.Text = "In đề gốc";
            this.bnPrintBank.Title = "";
            this.bnPrintBank.UseVisualStyleBackColor = true;
            this.bnPrintBank.Click += new System.EventHandler(this.bnPrintBank_Click);
            // 
            // bnStdPrint
            // 
            this.bnStdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnStdPrint.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnStdPrint.BackColor = System.Drawing.Color.Transparent;
            this.bnStdPrint.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnStdPrint.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnStdPrint.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnStdPrint.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnStdPrint.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnStdPrint.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnStdPrint.FadingSpeed = 35;
            this.bnStdPrint.FlatAppearance.BorderSize = 0;
            this.bnStdPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnStdPrint.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnStdPrint.Image = SelvaRa.Properties.Resources.printer;
            this.bnStdPrint.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnStdPrint.ImageOffset = 0;
            this.bnStdPrint.IsPressed = false;
            this.bnStdPrint.KeepPress = false;
            this.bnStdPrint.Location = new System.Drawing.Point(603, 513);
            this.bnStdPrint.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnStdPrint.MenuPos = new System.Drawing.Point(0, 0);
            this.bnStdPrint.Name = "bnStdPrint";
            this.bnStdPrint.Radius = 4;
            this.bnStdPrint.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnStdPrint.Size = new System.Drawing.Size(100, 26);
            this.bnStdPrint.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnStdPrint.SplitDistance = 0;
            this.bnStdPrint.TabIndex = 5;
            this.bnStdPrint.Text = "In đề chuẩn";
            this.bnStdPrint.Title = "";
            this.bnStdPrint.UseVisualStyleBackColor = true;
            this.bnStdPrint.Click += new System.EventHandler(this.bnStdPrint_Click);
            // 
            // bnFormatTemplate
            // 
            this.bnFormatTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnFormatTemplate.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnFormatTemplate.BackColor = System.Drawing.Color.Transparent;
            this.bnFormatTemplate.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnFormatTemplate.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnFormatTemplate.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnFormatTemplate.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnFormatTemplate.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnFormatTemplate.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnFormatTemplate.FadingSpeed = 35;
            this.bnFormatTemplate.FlatAppearance.BorderSize = 0;
            this.bnFormatTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnFormatTemplate.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnFormatTemplate.Image = SelvaRa.Properties.Resources.Format;
            this.bnFormatTemplate.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnFormatTemplate.ImageOffset = 0;
            this.bnFormatTemplate.IsPressed = false;
            this.bnFormatTemplate.KeepPress = false;
            this.bnFormatTemplate.Location = new System.Drawing.Point(475, 513);
            this.bnFormatTemplate.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnFormatTemplate.MenuPos = new System.Drawing.Point(0, 0);
            this.bnFormatTemplate.Name = "bnFormatTemplate";
            this.bnFormatTemplate.Radius = 4;
            this.bnFormatTemplate.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnFormatTemplate.Size = new System.Drawing.Size(100, 26);
            this.bnFormatTemplate.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnFormatTemplate.SplitDistance = 0;
            this.bnFormatTemplate.TabIndex = 9;
            this.bnFormatTemplate.Text = "Định dạng";
            this.bnFormatTemplate.Title = "";
            this.bnFormatTemplate.UseVisualStyleBackColor = true;
            this.bnFormatTemplate.Click += new System.EventHandler(this.bnFormatTemplate_Click);
            // 
            // bnPrintOpt
            // 
            this.bnPrintOpt.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnPrintOpt.BackColor = System.Drawing.Color.Transparent;
            this.bnPrintOpt.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPrintOpt.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPrintOpt.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPrintOpt.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPrintOpt.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPrintOpt.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPrintOpt.FadingSpeed = 35;
            this.bnPrintOpt.FlatAppearance.BorderSize = 0;
            this.bnPrintOpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPrintOpt.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnPrintOpt.ImageIndex = 32;
            this.bnPrintOpt.ImageList = this.images;
            this.bnPrintOpt.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.None;
            this.bnPrintOpt.ImageOffset = 0;
            this.bnPrintOpt.IsPressed = false;
            this.bnPrintOpt.KeepPress = false;
            this.bnPrintOpt.Location = new System.Drawing.Point(289, 463);
            this.bnPrintOpt.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnPrintOpt.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPrintOpt.Name = "bnPrintOpt";
            this.bnPrintOpt.Radius = 4;
            this.bnPrintOpt.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnPrintOpt.Size = new System.Drawing.Size(100, 26);
            this.bnPrintOpt.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnPrintOpt.SplitDistance = 0;
            this.bnPrintOpt.TabIndex = 10;
            this.bnPrintOpt.Text = "Thông số in";
            this.bnPrintOpt.Title = "";
            this.bnPrintOpt.UseVisualStyleBackColor = true;
            this.bnPrintOpt.Visible = false;
            this.bnPrintOpt.Click += new System.EventHandler(this.bnPrintOpt_Click);
            // 
            // bnExportCard
            // 
            this.bnExportCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnExportCard.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnExportCard.BackColor = System.Drawing.Color.Transparent;
            this.bnExportCard.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExportCard.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExportCard.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExportCard.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExportCard.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExportCard.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExportCard.FadingSpeed = 35;
            this.bnExportCard.FlatAppearance.BorderSize = 0;
            this.bnExportCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExportCard.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnExportCard.Image = SelvaRa.Properties.Resources.printer;
            this.bnExportCard.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnExportCard.ImageOffset = 0;
            this.bnExportCard.IsPressed = false;
            this.bnExportCard.KeepPress = false;
            this.bnExportCard.Location = new System.Drawing.Point(347, 545);
            this.bnExportCard.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExportCard.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExportCard.Name = "bnExportCard";
            this.bnExportCard.Radius = 4;
            this.bnExportCard.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnExportCard.Size = new System.Drawing.Size(122, 26);
            this.bnExportCard.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnExportCard.SplitDistance = 0;
            this.bnExportCard.TabIndex = 76;
            this.bnExportCard.Text = "In phiếu làm bài";
            this.bnExportCard.Title = "";
            this.bnExportCard.UseVisualStyleBackColor = true;
            this.bnExportCard.Click += new System.EventHandler(this.bnExportCard_Click);
            // 
            // bnPrintCardAnswers
            // 
            this.bnPrintCardAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPrintCardAnswers.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnPrintCardAnswers.BackColor = System.Drawing.Color.Transparent;
            this.bnPrintCardAnswers.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPrintCardAnswers.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPrintCardAnswers.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPrintCardAnswers.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPrintCardAnswers.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPrintCardAnswers.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPrintCardAnswers.FadingSpeed = 35;
            this.bnPrintCardAnswers.FlatAppearance.BorderSize = 0;
            this.bnPrintCardAnswers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPrintCardAnswers.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnPrintCardAnswers.Image = SelvaRa.Properties.Resources.McMIX_chamtc;
            this.bnPrintCardAnswers.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnPrintCardAnswers.ImageOffset = 0;
            this.bnPrintCardAnswers.IsPressed = false;
            this.bnPrintCardAnswers.KeepPress = false;
            this.bnPrintCardAnswers.Location = new System.Drawing.Point(475, 545);
            this.bnPrintCardAnswers.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnPrintCardAnswers.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPrintCardAnswers.Name = "bnPrintCardAnswers";
            this.bnPrintCardAnswers.Radius = 4;
            this.bnPrintCardAnswers.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnPrintCardAnswers.Size = new System.Drawing.Size(122, 26);
            this.bnPrintCardAnswers.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnPrintCardAnswers.SplitDistance = 0;
            this.bnPrintCardAnswers.TabIndex = 77;
            this.bnPrintCardAnswers.Text = "In phiếu đáp án";
            this.bnPrintCardAnswers.Title = "";
            this.bnPrintCardAnswers.UseVisualStyleBackColor = true;
            this.bnPrintCardAnswers.Click += new System.EventHandler(this.bnPrintCardAnswers_Click);
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.Column = 8;
            this.nodeTextBox2.DataPropertyName = "Diff";
            this.nodeTextBox2.MaskedTexBox = null;
            // 
            // SBank
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.bnPrintCardAnswers);
            this.Controls.Add(this.bnPrintBank);
            this.Controls.Add(this.bnStdEdit);
            this.Controls.Add(this.bnInputAnswers);
            this.Controls.Add(this.bnPrintOpt);
            this.Controls.Add(this.bnExit);
            this.Controls.Add(this.bnSwap);
            this.Controls.Add(this.bnQuestDelete);
            this.Controls.Add(this.bnQuestEdit);
            this.Controls.Add(this.bnExportCard);
            this.Controls.Add(this.bnFormatTemplate);
            this.Controls.Add(this.bnStdPrint);
            this.Controls.Add(this.bnQuestAdd);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.bnSaveAnswer);
            this.Controls.Add(this.bnCancelAnswer);
            this.ForeColor = System.Drawing.Color.Navy;
            this.Name = "SBank";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QBank_FormClosing);
            this.Load += new System.EventHandler(this.SBank_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QBank_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SBank_KeyPress);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.bnCancelAnswer, 0);
            this.Controls.SetChildIndex(this.bnSaveAnswer, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.bnQuestAdd, 0);
            this.Controls.SetChildIndex(this.bnStdPrint, 0);
            this.Controls.SetChildIndex(this.bnFormatTemplate, 0);
            this.Controls.SetChildIndex(this.bnExportCard, 0);
            this.Controls.SetChildIndex(this.bnQuestEdit, 0);
            this.Controls.SetChildIndex(this.bnQuestDelete, 0);
            this.Controls.SetChildIndex(this.bnSwap, 0);
            this.Controls.SetChildIndex(this.bnExit, 0);
            this.Controls.SetChildIndex(this.bnPrintOpt, 0);
            this.Controls.SetChildIndex(this.bnInputAnswers, 0);
            this.Controls.SetChildIndex(this.bnStdEdit, 0);
            this.Controls.SetChildIndex(this.bnPrintBank, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.bnPrintCardAnswers, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popupQuest.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
