using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using SelvaRa.Exam;
using SelvaRa.TreeHelper;
using SelvaRa.Common;

using DraraRio.Data;
using ElteLor.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Aga.Controls.Tree.Selection;
using SelvaRa.Print;
using Microsoft.Office.Interop.Word;

namespace SelvaRa.Sample
{
    public class SwapList : FormBase
    {
        private System.Windows.Forms.ContextMenuStrip popupList;
        private System.Windows.Forms.ToolStripMenuItem mnuSwapAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuSwapEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuSwapDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuSwapPrint;
        private Aga.Controls.Tree.MirenoTree tvList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip popupSwap;
        private System.Windows.Forms.ToolStripMenuItem mnuAutoSwap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem mnuAnswerSwap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem mnuQuestEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label lblExam;
        private System.Windows.Forms.Label lblSubject;
        private Aga.Controls.Tree.MirenoTree tvSwap;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox8;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox9;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox10;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox11;
        private Aga.Controls.Tree.NodeControls.NodeTextBox questNode;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenfile;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private MirenoMenuButton bnSwapDelete;
        private MirenoMenuButton bnSwapEdit;
        private MirenoMenuButton bnSwapAdd;
        private MirenoMenuButton bnExport;
        private MirenoMenuButton bnUnLock;
        private MirenoMenuButton bnLock;
        private MirenoMenuButton bnPrint;
        private MirenoMenuButton bnExit;
        private MirenoMenuButton bnSave;
        private MirenoMenuButton bnPrintAnswers;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox5;
        private MirenoMenuButton bnAutoSwap;
        private MirenoMenuButton bnOnline;
        private System.Windows.Forms.CheckBox chkLock;
        private System.ComponentModel.IContainer components = null;

        public SwapList()
        {
            InitializeComponent();
            WindowState = FormWindowState.Maximized;
        }

        #region private methods
        Guid curSwap = Guid.Empty;
        bool _isEdited = false;
        int GroupCount = 0;
        string curNbr = "";

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool IsEdited 
        { 
            get { return _isEdited; }
            set 
            { 
                _isEdited = value;
                if (value)
                {
                    bnSave.Enabled = true;
                }
                else
                {
                    bnSave.Enabled = false;
                }
                bnPrint.Enabled = !bnSave.Enabled;
                mnuSwapPrint.Enabled = bnPrint.Enabled;
                bnOnline.Enabled = bnPrint.Enabled;
            }
        }

        private void InitSwapList() 
        {
            DataTable dt = DbConnect.Select("Select * From SwapPaper Where SubjectID=@0 Order by PaperNbr",PublicVars.CurPaperInfo.ID);
            tvList.DataNodes.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                SwapPaperNode node = new SwapPaperNode()
                {
                    Id = StringFunctions.AsString(dr["PaperID"]),
                    Nbr = StringFunctions.AsString(dr["PaperNbr"]),
                    TemplateID = dr.Field<Guid?>("TemplateID") ?? Guid.Empty,
                    HeaderID = dr.Field<Guid?>("HeaderID") ?? Guid.Empty,
                    FooterID = dr.Field<Guid?>("FooterID") ?? Guid.Empty
                };
                tvList.DataNodes.Add(node);
            }
            if (tvList.DataNodes.Count > 0)
            {
                if (curSwap != Guid.Empty)
                {
                    try
                    {
                        tvList.FindNodeAdv(curSwap).IsSelected = true;
                    }
                    catch { }
                }
                else
                    tvList.Root.Nodes[0].IsSelected = true;
            }
        }

        public static void UpdateNoOfQuestion()
        {
            if (PublicVars.CurPaperInfo.QuestCount > 0) return;
            try
            {
                DataTable dt = DbConnect.Select("Select questionnbr From Question Where subjectid=@0 And exists (Select paperid From SwapPaper Where StdPaperID=@0)",
                    PublicVars.CurPaperInfo.ID);
                if (dt.Rows.Count > 0)
                {
                    DbConnect.ExecSql("Update Subject Set NoOfQuestions="+StringFunctions.AsString(dt.Rows.Count) +" Where NoOfQuestions<=0 And SubjectID=@0",
                        PublicVars.CurPaperInfo.ID);
                }
            }
            catch { } 

        }

        private void SwapList_Load(object sender, EventArgs e)
        {
            Program.StartWait(this);
            UpdateNoOfQuestion();
            InitSwapList();
            if (tvList.DataNodes.Count > 0) 
                tvList.Root.Nodes[0].IsSelected = true;
            else
                EnableCommand();
            lblExam.Text = PublicVars.CurExamDescr;
            lblSubject.Text = PublicVars.CurPaperInfo.Descr;
            chkLock.Checked = PublicVars.CurPaperInfo.NoSwapAnswers;
            chkLock.Enabled = tvList.DataNodes.Count == 0;
            chkLock.Left = bnAutoSwap.Left;
            questNode.ToolTipProvider = new ToolTipProvider();
            Program.StopWait();

        }

        private void SetCurrentNode(MirenoTree tree, string id)
        {
            try
            {
                tree.FindNodeAdv(id).IsSelected = true;
            }
            catch { }
        }
        private void CheckToSave()
        {
            if (IsEdited)
            {
                if (MsgBox.Show("Đề thi " + curNbr + " chưa lưu. Có lưu lại không?", ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    bnSave_Click(null, null);
                }
                else
                {
                    ESwapEditor.LoadSwapPaper(tvSwap, curSwap, ref GroupCount);
                }
            }
            IsEdited = false;
        }

        private void tvList_SelectionChanged(object sender, EventArgs e)
        {
            CheckToSave();
            tvSwap.DataNodes.Clear();
            EnableCommand();
            if (tvList.SelectedDataNode != null)
            {
                if (tvList.SelectedNodes.Count == 1)
                {
                    try
                    {
                        ESwapEditor.LoadSwapPaper(tvSwap, tvList.SelectedDataNode.Guid, ref GroupCount);
                        PubFuncs.ReOrderQuest(tvSwap);
                    }
                    catch { }
                }
                IsEdited = false;
                curSwap = tvList.SelectedDataNode.Guid;
                curNbr = (tvList.SelectedDataNode as SwapPaperNode).Nbr;
            }
        }
        
        private void bnSwapAdd_Click(object sender, EventArgs e)
        {
            CheckToSave();
            GenSwap f = new GenSwap();
            DialogResult dr = ShowForm(f);
            if (dr == DialogResult.Yes)
            {
                UpdateNoOfQuestion();
                InitSwapList();
                if (tvList.SelectedNode == null)
                {
                    try
                    {
                        tvList.FindNodeAdv(f.FirstPaper).IsSelected = true;
                    }
                    catch { }
                }
                chkLock.Enabled = tvList.DataNodes.Count == 0;
                EnableCommand();
            }
        }

        private void bnSwapEdit_Click(object sender, EventArgs e)
        {
            if (tvList.SelectedDataNode == null) bnSwapEdit.Enabled = false;
            else
            {

                ESwapPaper f = new ESwapPaper()
                {
                    PaperID = tvList.SelectedDataNode.Guid
                };

                curSwap = f.PaperID;
                DialogResult dr = ShowForm(f);
                if (dr == DialogResult.Yes)
                    InitSwapList();
            }

         }

        private void bnSwapDelete_Click(object sender, EventArgs e)
        {
            if (IsEdited) return;
            bool r = PubFuncs.DeleteSwap(tvList);
            if (r)
            {
                curSwap = Guid.Empty;
                InitSwapList();
                chkLock.Enabled = tvList.DataNodes.Count == 0;
                EnableCommand();
            }
        }

        private void bnLock_Click(object sender, EventArgs e)
        {
            CheckToSave();
            DbConnect.ExecSql("Update Subject Set Locked = 1 Where SubjectID=@0", PublicVars.CurPaperInfo.ID);
            PublicVars.CurPaperInfo.IsLocked = true;
            EnableCommand();
        }

        private void bnUnLock_Click(object sender, EventArgs e)
        {
            DbConnect.ExecSql("Update Subject Set Locked = 0 Where SubjectID=@0", PublicVars.CurPaperInfo.ID);
            PublicVars.CurPaperInfo.IsLocked = false;
            EnableCommand();
        }

        private void bnAutoSwap_Click(object sender, EventArgs e)
        {
            ESwapEditor.RandomSwap(ref tvSwap, GroupCount);
            IsEdited = true;
            EnableCommand();
        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            string oldNbr = curNbr;
            ESwapEditor.SaveQuestion(tvSwap.DataNodes, curSwap);
            DbConnect.ExecSql("DELETE FROM Hoanvi WHERE mamon=@0 And made=@1", PublicVars.CurPaperInfo.Nbr, oldNbr);
            try
            {
                DbConnect.ExecSql("Insert Into dethi values(@0,@1)", PublicVars.CurPaperInfo.Nbr, oldNbr);
            }
            catch { }
            DbConnect.ExecSql(@"
INSERT INTO hoanvi(mamon, made, cauhoi, cautron, troncl1, troncl2, troncl3, troncl4, troncl5 )
SELECT hv.Mamon, hv.Made, hv.Cauhoi, hv.Cautron, hv.troncl1, hv.troncl2, hv.troncl3, hv.troncl4, hv.troncl5
FROM ____ExportHoanvi hv
WHERE hv.Mamon=@0 AND hv.Made=@1 AND not Exists (select 0 from hoanvi where mamon =@0 And [made]=@1)
", PublicVars.CurPaperInfo.Nbr, oldNbr);
            MsgBox.Show("Đã lưu xong đề thi!");
            bnSave.Enabled = false;
            IsEdited = false;
            EnableCommand();
        }

        private void bnPrint_Click(object sender, EventArgs e)
        {
            PrintStdSwap f;
            bool isMultSelect = tvList.SelectedNodes.Count > 1;
            TreeNodeAdv node;

            for (int i = 0; i < tvList.SelectedNodes.Count; i++)
            {
                node = tvList.SelectedNodes[i];
                f = new PrintStdSwap()
                {
                    SwapOrStd = "Swap",
                    PaperID = (node.Tag as BaseNode).Guid,
                    CloseWhenLoaded = i < tvList.SelectedNodes.Count - 1
                };
                if (i == tvList.SelectedNodes.Count - 1) 
                    f.NumPages = tvList.SelectedNodes.Count;
                ShowForm(f);
                if (f.BrokenByUser)
                {
                    return;
                }
            }
        }

        private void tvSwap_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (bnUnLock.Enabled) return;
            if (tvSwap.SelectedDataNode is QuestionNode)
            {
                QuestionNode q = tvSwap.SelectedDataNode as QuestionNode;
                if (q.QuestionType == QuestionType.qtChild)
                {
                    if (!q.ChildSwapYN) return;
                }
            }

            TreeNodeAdv[] nodes = new TreeNodeAdv[tvSwap.SelectedNodes.Count];
            tvSwap.SelectedNodes.CopyTo(nodes, 0);
            tvSwap.DoDragDrop(nodes, DragDropEffects.Move);
        }

        private void tvSwap_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            if (tvSwap.SelectedDataNode is SubjectNode || tvSwap.SelectedDataNode is GroupNode)
            {
            }
            else
            {
                
                if (GroupCount > 1 || (tvSwap.SelectedNode.Tag as QuestionNode).QuestionType == QuestionType.qtChild)
                {
                    if (tvSwap.DropPosition.Node == null)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        if (tvSwap.DropPosition.Node.Tag is GroupNode)
                        {
                            if (tvSwap.SelectedDataNode.Parent.Id != (tvSwap.DropPosition.Node.Tag as BaseNode).Id)
                            {
                                e.Effect = DragDropEffects.None;
                                return;
                            }
                        }
                        if ((tvSwap.DropPosition.Node.Tag as BaseNode).Parent.Id != (tvSwap.SelectedDataNode as BaseNode).Parent.Id)
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        else if ((tvSwap.SelectedNode.Tag as QuestionNode).QuestionType == QuestionType.qtChild)
                        {
                            string parentId;
                            if (tvSwap.DropPosition.Node.Tag is SubjectNode || tvSwap.DropPosition.Node.Tag is GroupNode)
                                parentId = (tvSwap.DropPosition.Node.Tag as BaseNode).Id;
                            else
                                parentId = (tvSwap.DropPosition.Node.Parent.Tag as BaseNode).Id;
                        
                            if (!(tvSwap.SelectedNode.Parent.Tag as BaseNode).Id.Equals(parentId))
                                e.Effect = DragDropEffects.None;
                        }
                    }
                }
                else
                {
                    if (tvSwap.DropPosition.Node != null)
                    {
                        if ((tvSwap.DropPosition.Node.Tag as QuestionNode).QuestionType == QuestionType.qtChild)
                            e.Effect = DragDropEffects.None;
                    }
                }
            }
        }

        private void tvSwap_DragDrop(object sender, DragEventArgs e)
        {
            if (tvSwap.SelectedDataNode is GroupNode)
            {
                MoveGroup(e);
                return;
            }
            Aga.Controls.Tree.Node parentNode = null;
            try
            {
                parentNode = tvSwap.DropPosition.Node.Tag as BaseNode;
            }
            catch {}
            TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
            if (parentNode is QuestionNode)
            {
                if ((parentNode as QuestionNode).QuestionType == QuestionType.qtChild) parentNode = parentNode.Parent;
            }
            
            System.Collections.ObjectModel.Collection<Aga.Controls.Tree.Node> col;
            if (parentNode == null)
                col = tvSwap.DataNodes;
            else if (parentNode is GroupNode)
                col = parentNode.Nodes;
            else if ((parentNode as QuestionNode).QuestionType == QuestionType.qtCombo)
            {
                if ((tvSwap.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtChild)
                    col = parentNode.Nodes;
                else if (parentNode.Parent != null)
                    col = parentNode.Parent.Nodes;
                else col = tvSwap.DataNodes;
            }
            else
                col = parentNode.Parent.Nodes;
            
            
            ArrayList targNodes = new ArrayList(nodes);
            if (nodes.Length == col.Count || targNodes.Contains(tvSwap.DropPosition.Node)) return;
            
            foreach (TreeNodeAdv curNode in nodes)
            {
                col.Remove(curNode.Tag as BaseNode);
            }
            tvSwap.Invalidate(true);
            int insertIndex;
            insertIndex = (parentNode != null && parentNode.Index < col.Count) ? parentNode.Index : col.Count - 1;

            foreach (TreeNodeAdv curNode in nodes)
            {
                if (parentNode is SubjectNode || parentNode is GroupNode)
                    col.Add(curNode.Tag as BaseNode);
                else
                    col.Insert(insertIndex++, curNode.Tag as BaseNode);
            }
            PubFuncs.ReOrderQuest(tvSwap);
            IsEdited = true;
        }

        private void MoveGroup(DragEventArgs e)
        {
            Aga.Controls.Tree.Node parentNode = null;
            try
            {
                parentNode = tvSwap.DropPosition.Node.Tag as BaseNode;
            }
            catch { }
            TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));

            TreeNodeAdv gr = tvSwap.DropPosition.Node;
            System.Collections.ObjectModel.Collection<Aga.Controls.Tree.Node> col = tvSwap.DataNodes;

            if (gr != null)
            {
                for (; gr.Level > 1; gr = gr.Parent) { }
                parentNode = gr.Tag as Aga.Controls.Tree.Node;
            }

            foreach (TreeNodeAdv curNode in nodes)
            {
                if (!curNode.Tag.Equals(parentNode))
                    col.Remove(curNode.Tag as BaseNode);
            }
            int insertIndex;
            insertIndex = (gr != null && parentNode.Index < col.Count) ? parentNode.Index : col.Count - 1;
            foreach (TreeNodeAdv curNode in nodes)
            {
                if (!curNode.Tag.Equals(parentNode))
                    col.Insert(insertIndex++, curNode.Tag as BaseNode);
            }
            PubFuncs.ReOrderQuest(tvSwap);
            IsEdited = true;
        }

        private void popupSwap_Opening(object sender, CancelEventArgs e)
        {
            mnuAnswerSwap.Enabled = true;
            if (chkLock.Checked)
            {
                mnuAnswerSwap.Enabled = false;
                return;
            }
            if (!(tvSwap.SelectedNodes.Count == 1))
            {
                mnuAnswerSwap.Enabled = false;
                return;
            }
            if (!bnLock.Enabled || !(tvSwap.SelectedDataNode is QuestionNode))
            {
                mnuAnswerSwap.Enabled = false;
                return;
            }
            if ((tvSwap.SelectedDataNode as QuestionNode).QuestionType == QuestionType.qtCombo) 
                mnuAnswerSwap.Enabled = false;
            return;
        }

        private void mnuAnswerSwap_Click(object sender, EventArgs e)
        {
            SwapAnswers f = new SwapAnswers()
            {
                NoOfAnswers = Convert.ToInt16((tvSwap.SelectedDataNode as QuestionNode).NoOfAnswers),
                quest = tvSwap.SelectedDataNode as QuestionNode
            };
            DialogResult dr = ShowForm(f);
            if (dr == DialogResult.Yes) IsEdited = true;
        }

        private void bnPrintAnswers_Click(object sender, EventArgs e)
        {
            Report frm = new Report();
            frm.ShowTTDeHoanvi();
        }

        private void SwapList_FormClosing(object sender, FormClosingEventArgs e)
        {
            CheckToSave();
            if (tvList.DataNodes.Count == 0)
                PublicVars.CurPaperInfo.HasSwapPaper = false;
            else
                PublicVars.CurPaperInfo.HasSwapPaper = true;
        }

        private void popupList_Opening(object sender, CancelEventArgs e)
        {
            if (tvList.SelectedNodes.Count == 1)
                mnuOpenfile.Enabled = true;
            else
                mnuOpenfile.Enabled = false;
        }

        private void mnuOpenfile_Click(object sender, EventArgs e)
        {
            String MADE = (tvList.SelectedDataNode as SwapPaperNode).Nbr;
            Object fileName = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam) + "_" + PublicVars.CurPaperInfo.Nbr+"_"+MADE + ".doc" ;

            if (File.Exists(StringFunctions.AsString(fileName)))
            {

                Microsoft.Office.Interop.Word.ApplicationClass Word = new Microsoft.Office.Interop.Word.ApplicationClass() {Visible = true };
                Object fileFormat = WdSaveFormat.wdFormatDocument;
                Object NullObj = System.Reflection.Missing.Value;
                try{
                    Word.Documents.Open(ref fileName, ref NullObj, ref NullObj, ref NullObj, ref NullObj, ref NullObj,ref NullObj,
                    ref NullObj, ref NullObj, ref fileFormat,ref NullObj, ref NullObj, ref NullObj, ref NullObj,ref NullObj, ref NullObj);
                }
                catch
                {
                    Word.Documents.OpenOld(ref fileName, ref NullObj, ref NullObj, ref NullObj, ref NullObj, ref NullObj,ref NullObj,
                    ref NullObj, ref NullObj, ref fileFormat);
                }
            }
            else
            {
                MsgBox.Show("Chưa in đề hoán vị " + MADE, ProductInfo.Value);
            }
        }

        private void bnExport_Click(object sender, EventArgs e)
        {
            Program.StartWait(this);
            int delta = PublicVars.CurPaperInfo.Start > 1 ? PublicVars.CurPaperInfo.Start - 1 : 0;
            string fname = Path.Combine(PublicVars.ExamDir, PublicVars.CurExam) + "_" + PublicVars.CurPaperInfo.Nbr;
            DataTable dt = DbConnect.Select(
                string.Format(@"SELECT SPPaperNbr as mamon, SWPaperNbr as made, cauhoi+{0} cauhoi, cautron+{1} cautron, troncl1, troncl2, troncl3, troncl4, troncl5,QuestionNbr as macauhoi ", delta, delta)
                + @"FROM _SwapInfo WHERE SPPaperNbr=@0 ORDER BY SPPaperNbr, SWPaperNbr, Cauhoi", PublicVars.CurPaperInfo.Nbr);
            ExternalData.Export(dt, fname + "_tronde.xls");

            dt = DbConnect.Select(
                string.Format(@"SELECT Distinct SPPaperNbr as mamon,cauhoi+{0} as cauhoi, dapan, '' as diem FROM _SwapInfo WHERE SPPaperNbr=@0 ", delta)                
                + @"ORDER BY SPPaperNbr, Cauhoi", PublicVars.CurPaperInfo.Nbr);
            ExternalData.Export(dt, fname + "_dapandechuan.xls");

            dt = DbConnect.Select(@"SELECT Distinct SPPaperNbr as mamon, SWPaperNbr as made FROM _SwapInfo WHERE SPPaperNbr=@0 ORDER BY SPPaperNbr, SWPaperNbr", PublicVars.CurPaperInfo.Nbr);
            ExternalData.Export(dt, fname + "_dethi.xls");

            dt = DbConnect.Select(string.Format(@"SELECT SpPaperNbr as mamon, SwPaperNbr as made, cautron+{0} as cautron, dapanhv as dapan FROM _SwapInfo WHERE SpPaperNbr=@0", delta)
                + " ORDER BY SpPaperNbr, SwPaperNbr, cautron", PublicVars.CurPaperInfo.Nbr);
            ExternalData.Export(dt, fname + "_dapancacmade.xls");
            Program.StopWait();
            MsgBox.Show("Đã xuất được các file" + "\n"
+ fname + "_tronde.xls" + "\n"
+ fname + "_dapandechuan.xls" + "\n"
+ fname + "_dapancacmade.xls" + "\n"
+ fname + "_dethi.xls"
            );
        }
        #endregion

        private void tvList_DeleteKeyDown(object sender, EventArgs e)
        {
            if (bnSwapDelete.Enabled) bnSwapDelete_Click(null, null);
        }

        private void EnableCommand()
        {
            bnAutoSwap.Enabled = false;
            mnuAutoSwap.Enabled = false;
            bnExport.Enabled = false;
            bnPrint.Enabled = false;
            bnOnline.Enabled = false;
            mnuSwapPrint.Enabled = false;
            bnPrintAnswers.Enabled = false;
            bnSwapDelete.Enabled = false;
            mnuSwapDelete.Enabled = false;
            bnSwapEdit.Enabled = false;
            mnuSwapEdit.Enabled = false;
            bnLock.Enabled = false;
            bnUnLock.Enabled = false;
            mnuOpenfile.Enabled = false;

            bnSwapAdd.Enabled = true;
            mnuSwapAdd.Enabled = true;
            bnSave.Enabled = IsEdited;
            if (tvList.DataNodes.Count > 0)
            {
                bnExport.Enabled = true;
                bnPrintAnswers.Enabled = true;
                if (PublicVars.CurPaperInfo.IsLocked)
                {
                    bnUnLock.Enabled = true;
                    bnSwapAdd.Enabled = false;
                    mnuSwapAdd.Enabled = false;
                }
                else
                {
                    bnLock.Enabled = true;
                    bnSwapDelete.Enabled = !IsEdited;
                    mnuSwapDelete.Enabled = !IsEdited;
                    if (tvList.SelectedNodes.Count == 1)
                    {
                        bnAutoSwap.Enabled = true;
                        mnuAutoSwap.Enabled = true;
                        bnSwapEdit.Enabled = true;
                        mnuSwapEdit.Enabled = true;
                        mnuOpenfile.Enabled = true;
                        bnPrint.Enabled = !IsEdited;
                        bnOnline.Enabled = bnPrint.Enabled;
                        mnuSwapPrint.Enabled = !IsEdited;
                    }
                }
            }
            else
            {
                bnSave.Enabled = false;
            }
        }

        private void tvList_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            bnSwapEdit_Click(null, null);
        }

        private void chkLock_Click(object sender, EventArgs e)
        {
            int no = chkLock.Checked ? 1 : 0;
            DbConnect.ExecSql(string.Format("Update Subject Set Double1={0} Where SubjectID=@0", no), PublicVars.CurPaperInfo.ID);
            PublicVars.CurPaperInfo.NoSwapAnswers = chkLock.Checked;
        }

        private void bnOnline_Click(object sender, EventArgs e)
        {
            PrintStdSwap f;
            Aga.Controls.Tree.Node node;

            for (int i = 0; i < tvList.SelectedNodes.Count; i++)
            {
                node = tvList.SelectedNodes[i].Tag as Aga.Controls.Tree.Node;
                f = new PrintStdSwap() { SwapOrStd = "Swap", PaperID = node.Guid, ForWeb = true };
                if (i == tvList.SelectedNodes.Count - 1)
                    f.NumPages = tvList.SelectedNodes.Count;
                ShowForm(f);
                if (f.BrokenByUser)
                {
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwapList));
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox6;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox7;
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
            this.questNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.lblExam = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tvList = new Aga.Controls.Tree.MirenoTree();
            this.popupList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSwapAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSwapDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSwapEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSwapPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOpenfile = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSubject = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tvSwap = new Aga.Controls.Tree.MirenoTree();
            this.popupSwap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAutoSwap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAnswerSwap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuestEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeTextBox8 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox9 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox10 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox11 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.bnSwapDelete = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSwapEdit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSwapAdd = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnExport = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnUnLock = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnLock = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnPrint = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnExit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSave = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnPrintAnswers = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnAutoSwap = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnOnline = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.nodeTextBox5 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox7 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.popupList.SuspendLayout();
            this.popupSwap.SuspendLayout();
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
            this.LineLabel.Location = new System.Drawing.Point(-1, 581);
            this.LineLabel.Visible = false;
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(794, 20);
            this.shadow.Text = "Đề Thi Hoán Vị";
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
            this.bnOK1.Location = new System.Drawing.Point(343, 581);
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(406, 581);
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
            this.lblTitle.Text = "Đề Thi Hoán Vị";
            // 
            // nodeTextBox1
            // 
            nodeTextBox1.Column = 1;
            nodeTextBox1.DataPropertyName = "Nbr";
            nodeTextBox1.MaskedTexBox = null;
            // 
            // nodeTextBox2
            // 
            nodeTextBox2.Column = 2;
            nodeTextBox2.DataPropertyName = "SwapAnswer";
            nodeTextBox2.MaskedTexBox = null;
            nodeTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox3
            // 
            nodeTextBox3.Column = 3;
            nodeTextBox3.DataPropertyName = "A1";
            nodeTextBox3.MaskedTexBox = null;
            nodeTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox4
            // 
            nodeTextBox4.Column = 1;
            nodeTextBox4.DataPropertyName = "Nbr";
            nodeTextBox4.MaskedTexBox = null;
            // 
            // nodeTextBox6
            // 
            nodeTextBox6.Column = 2;
            nodeTextBox6.DataPropertyName = "Descr";
            nodeTextBox6.MaskedTexBox = null;
            // 
            // nodeTextBox7
            // 
            nodeTextBox7.DataPropertyName = "OrderNo";
            nodeTextBox7.MaskedTexBox = null;
            nodeTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // questNode
            // 
            this.questNode.Column = 1;
            this.questNode.DataPropertyName = "Descr";
            this.questNode.MaskedTexBox = null;
            // 
            // lblExam
            // 
            this.lblExam.BackColor = System.Drawing.Color.White;
            this.lblExam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExam.ForeColor = System.Drawing.Color.Red;
            this.lblExam.Location = new System.Drawing.Point(1, 24);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new System.Drawing.Size(280, 22);
            this.lblExam.TabIndex = 1;
            this.lblExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kỳ thi đang xử lý";
            // 
            // tvList
            // 
            this.tvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvList.BackColor = System.Drawing.SystemColors.Window;
            this.tvList.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "";
            treeColumn1.Width = 10;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Mã đề";
            treeColumn2.Width = 250;
            this.tvList.Columns.Add(treeColumn1);
            this.tvList.Columns.Add(treeColumn2);
            this.tvList.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvList.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvList.ContextMenuStrip = this.popupList;
            this.tvList.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvList.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvList.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvList.ForeColor = System.Drawing.Color.Navy;
            this.tvList.FullRowSelect = true;
            this.tvList.GridLineColor = System.Drawing.Color.LightGray;
            this.tvList.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvList.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvList.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvList.Location = new System.Drawing.Point(0, 52);
            this.tvList.Model = treeModel1;
            this.tvList.Name = "tvList";
            this.tvList.NodeControls.Add(nodeTextBox1);
            this.tvList.SelectedNode = null;
            this.tvList.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvList.ShowColumnHeader = true;
            this.tvList.ShowGrid = true;
            this.tvList.ShowLines = false;
            this.tvList.Size = new System.Drawing.Size(306, 425);
            this.tvList.TabIndex = 1;
            this.tvList.UnselectWhenNullRow = false;
            this.tvList.UseColumns = true;
            this.tvList.DeleteKeyDown += new System.EventHandler(this.tvList_DeleteKeyDown);
            this.tvList.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvList_NodeMouseDoubleClick);
            this.tvList.SelectionChanged += new System.EventHandler(this.tvList_SelectionChanged);
            // 
            // popupList
            // 
            this.popupList.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.popupList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSwapAdd,
            this.toolStripSeparator2,
            this.mnuSwapDelete,
            this.toolStripSeparator3,
            this.mnuSwapEdit,
            this.toolStripMenuItem1,
            this.mnuSwapPrint,
            this.toolStripMenuItem2,
            this.mnuOpenfile});
            this.popupList.Name = "contextMenu";
            this.popupList.Size = new System.Drawing.Size(163, 158);
            this.popupList.Opening += new System.ComponentModel.CancelEventHandler(this.popupList_Opening);
            // 
            // mnuSwapAdd
            // 
            this.mnuSwapAdd.Image = global::SelvaRa.Properties.Resources.add;
            this.mnuSwapAdd.Name = "mnuSwapAdd";
            this.mnuSwapAdd.Size = new System.Drawing.Size(162, 26);
            this.mnuSwapAdd.Text = "Thêm đề hoán vị";
            this.mnuSwapAdd.Click += new System.EventHandler(this.bnSwapAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuSwapDelete
            // 
            this.mnuSwapDelete.Image = global::SelvaRa.Properties.Resources.DELETE;
            this.mnuSwapDelete.Name = "mnuSwapDelete";
            this.mnuSwapDelete.Size = new System.Drawing.Size(162, 26);
            this.mnuSwapDelete.Text = "Xóa đề hoán vị";
            this.mnuSwapDelete.Click += new System.EventHandler(this.bnSwapDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuSwapEdit
            // 
            this.mnuSwapEdit.Image = global::SelvaRa.Properties.Resources.kedit;
            this.mnuSwapEdit.Name = "mnuSwapEdit";
            this.mnuSwapEdit.Size = new System.Drawing.Size(162, 26);
            this.mnuSwapEdit.Text = "Đổi mã đề";
            this.mnuSwapEdit.Click += new System.EventHandler(this.bnSwapEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuSwapPrint
            // 
            this.mnuSwapPrint.Image = global::SelvaRa.Properties.Resources.print;
            this.mnuSwapPrint.Name = "mnuSwapPrint";
            this.mnuSwapPrint.Size = new System.Drawing.Size(162, 26);
            this.mnuSwapPrint.Text = "In đề hoán vị";
            this.mnuSwapPrint.Click += new System.EventHandler(this.bnPrint_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuOpenfile
            // 
            this.mnuOpenfile.Image = global::SelvaRa.Properties.Resources.open;
            this.mnuOpenfile.Name = "mnuOpenfile";
            this.mnuOpenfile.Size = new System.Drawing.Size(162, 26);
            this.mnuOpenfile.Text = "Mở file đề hoán vị";
            this.mnuOpenfile.Click += new System.EventHandler(this.mnuOpenfile_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.BackColor = System.Drawing.Color.White;
            this.lblSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSubject.ForeColor = System.Drawing.Color.Red;
            this.lblSubject.Location = new System.Drawing.Point(1, 24);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(475, 22);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-2, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Đề thi đang xử lý";
            // 
            // tvSwap
            // 
            this.tvSwap.AllowDrop = true;
            this.tvSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvSwap.BackColor = System.Drawing.SystemColors.Window;
            this.tvSwap.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "Câu";
            treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            treeColumn3.Width = 40;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "Mã câu hỏi";
            treeColumn4.Width = 160;
            treeColumn5.BgColor = System.Drawing.Color.Gainsboro;
            treeColumn5.Header = "Đáp án";
            treeColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn5.Width = 60;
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
            this.tvSwap.ContextMenuStrip = this.popupSwap;
            this.tvSwap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvSwap.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSwap.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvSwap.ForeColor = System.Drawing.Color.Navy;
            this.tvSwap.FullRowSelect = true;
            this.tvSwap.GridLineColor = System.Drawing.Color.LightGray;
            this.tvSwap.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvSwap.KeepNodesExpanded = true;
            this.tvSwap.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvSwap.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSwap.Location = new System.Drawing.Point(0, 52);
            this.tvSwap.MainColumn = 1;
            this.tvSwap.Model = treeModel2;
            this.tvSwap.Name = "tvSwap";
            this.tvSwap.NodeControls.Add(nodeTextBox7);
            this.tvSwap.NodeControls.Add(this.questNode);
            this.tvSwap.NodeControls.Add(nodeTextBox2);
            this.tvSwap.NodeControls.Add(nodeTextBox3);
            this.tvSwap.NodeControls.Add(this.nodeTextBox8);
            this.tvSwap.NodeControls.Add(this.nodeTextBox9);
            this.tvSwap.NodeControls.Add(this.nodeTextBox10);
            this.tvSwap.NodeControls.Add(this.nodeTextBox11);
            this.tvSwap.NodeControls.Add(this.nodeTextBox5);
            this.tvSwap.SelectedNode = null;
            this.tvSwap.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvSwap.ShowColumnHeader = true;
            this.tvSwap.ShowGrid = true;
            this.tvSwap.ShowNodeToolTips = true;
            this.tvSwap.Size = new System.Drawing.Size(452, 425);
            this.tvSwap.TabIndex = 2;
            this.tvSwap.Text = "mirenoTree2";
            this.tvSwap.UnselectWhenNullRow = true;
            this.tvSwap.UseColumns = true;
            this.tvSwap.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvSwap_ItemDrag);
            this.tvSwap.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvSwap_DragDrop);
            this.tvSwap.DragOver += new System.Windows.Forms.DragEventHandler(this.tvSwap_DragOver);
            // 
            // popupSwap
            // 
            this.popupSwap.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupSwap.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.popupSwap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAutoSwap,
            this.toolStripSeparator9,
            this.mnuAnswerSwap,
            this.toolStripSeparator10,
            this.mnuQuestEdit});
            this.popupSwap.Name = "contextMenu";
            this.popupSwap.Size = new System.Drawing.Size(171, 94);
            this.popupSwap.Opening += new System.ComponentModel.CancelEventHandler(this.popupSwap_Opening);
            // 
            // mnuAutoSwap
            // 
            this.mnuAutoSwap.Image = global::SelvaRa.Properties.Resources.hoanvi;
            this.mnuAutoSwap.Name = "mnuAutoSwap";
            this.mnuAutoSwap.Size = new System.Drawing.Size(170, 26);
            this.mnuAutoSwap.Text = "Hoán vị ngẫu nhiên";
            this.mnuAutoSwap.Click += new System.EventHandler(this.bnAutoSwap_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuAnswerSwap
            // 
            this.mnuAnswerSwap.Image = global::SelvaRa.Properties.Resources.hoanvi;
            this.mnuAnswerSwap.Name = "mnuAnswerSwap";
            this.mnuAnswerSwap.Size = new System.Drawing.Size(170, 26);
            this.mnuAnswerSwap.Text = "Hoán vị lựa chọn";
            this.mnuAnswerSwap.Click += new System.EventHandler(this.mnuAnswerSwap_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(167, 6);
            this.toolStripSeparator10.Visible = false;
            // 
            // mnuQuestEdit
            // 
            this.mnuQuestEdit.Image = global::SelvaRa.Properties.Resources.kedit;
            this.mnuQuestEdit.Name = "mnuQuestEdit";
            this.mnuQuestEdit.Size = new System.Drawing.Size(170, 26);
            this.mnuQuestEdit.Text = "Xem/Sửa câu hỏi";
            this.mnuQuestEdit.Visible = false;
            // 
            // nodeTextBox8
            // 
            this.nodeTextBox8.Column = 4;
            this.nodeTextBox8.DataPropertyName = "A2";
            this.nodeTextBox8.MaskedTexBox = null;
            this.nodeTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox9
            // 
            this.nodeTextBox9.Column = 5;
            this.nodeTextBox9.DataPropertyName = "A3";
            this.nodeTextBox9.MaskedTexBox = null;
            this.nodeTextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox10
            // 
            this.nodeTextBox10.Column = 6;
            this.nodeTextBox10.DataPropertyName = "A4";
            this.nodeTextBox10.MaskedTexBox = null;
            this.nodeTextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox11
            // 
            this.nodeTextBox11.Column = 7;
            this.nodeTextBox11.DataPropertyName = "A5";
            this.nodeTextBox11.MaskedTexBox = null;
            this.nodeTextBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(15, 26);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lblExam);
            this.splitContainer1.Panel1.Controls.Add(this.tvList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.lblSubject);
            this.splitContainer1.Panel2.Controls.Add(this.tvSwap);
            this.splitContainer1.Size = new System.Drawing.Size(766, 477);
            this.splitContainer1.SplitterDistance = 306;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 72;
            // 
            // chkLock
            // 
            this.chkLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLock.AutoSize = true;
            this.chkLock.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chkLock.ForeColor = System.Drawing.Color.Navy;
            this.chkLock.Location = new System.Drawing.Point(380, 552);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(188, 17);
            this.chkLock.TabIndex = 11;
            this.chkLock.Text = "Giữ nguyên vị trí các câu chọn lựa";
            this.chkLock.UseVisualStyleBackColor = true;
            this.chkLock.Click += new System.EventHandler(this.chkLock_Click);
            // 
            // bnSwapDelete
            // 
            this.bnSwapDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSwapDelete.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSwapDelete.BackColor = System.Drawing.Color.Transparent;
            this.bnSwapDelete.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSwapDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSwapDelete.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSwapDelete.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSwapDelete.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSwapDelete.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSwapDelete.FadingSpeed = 35;
            this.bnSwapDelete.FlatAppearance.BorderSize = 0;
            this.bnSwapDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSwapDelete.ForeColor = System.Drawing.Color.Navy;
            this.bnSwapDelete.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSwapDelete.Image = global::SelvaRa.Properties.Resources.DELETE;
            this.bnSwapDelete.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSwapDelete.ImageOffset = 0;
            this.bnSwapDelete.IsPressed = false;
            this.bnSwapDelete.KeepPress = false;
            this.bnSwapDelete.Location = new System.Drawing.Point(228, 509);
            this.bnSwapDelete.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSwapDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSwapDelete.Name = "bnSwapDelete";
            this.bnSwapDelete.Radius = 4;
            this.bnSwapDelete.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnSwapDelete.Size = new System.Drawing.Size(93, 26);
            this.bnSwapDelete.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSwapDelete.SplitDistance = 0;
            this.bnSwapDelete.TabIndex = 3;
            this.bnSwapDelete.Text = "Xóa";
            this.bnSwapDelete.Title = "";
            this.bnSwapDelete.UseVisualStyleBackColor = true;
            this.bnSwapDelete.Click += new System.EventHandler(this.bnSwapDelete_Click);
            // 
            // bnSwapEdit
            // 
            this.bnSwapEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSwapEdit.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSwapEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnSwapEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSwapEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSwapEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSwapEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSwapEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSwapEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSwapEdit.FadingSpeed = 35;
            this.bnSwapEdit.FlatAppearance.BorderSize = 0;
            this.bnSwapEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSwapEdit.ForeColor = System.Drawing.Color.Navy;
            this.bnSwapEdit.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSwapEdit.Image = ((System.Drawing.Image)(resources.GetObject("bnSwapEdit.Image")));
            this.bnSwapEdit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSwapEdit.ImageOffset = 0;
            this.bnSwapEdit.IsPressed = false;
            this.bnSwapEdit.KeepPress = false;
            this.bnSwapEdit.Location = new System.Drawing.Point(122, 509);
            this.bnSwapEdit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSwapEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSwapEdit.Name = "bnSwapEdit";
            this.bnSwapEdit.Radius = 4;
            this.bnSwapEdit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnSwapEdit.Size = new System.Drawing.Size(93, 26);
            this.bnSwapEdit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSwapEdit.SplitDistance = 0;
            this.bnSwapEdit.TabIndex = 2;
            this.bnSwapEdit.Text = "Sửa";
            this.bnSwapEdit.Title = "";
            this.bnSwapEdit.UseVisualStyleBackColor = true;
            this.bnSwapEdit.Click += new System.EventHandler(this.bnSwapEdit_Click);
            // 
            // bnSwapAdd
            // 
            this.bnSwapAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSwapAdd.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSwapAdd.BackColor = System.Drawing.Color.Transparent;
            this.bnSwapAdd.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSwapAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSwapAdd.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSwapAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSwapAdd.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSwapAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSwapAdd.FadingSpeed = 35;
            this.bnSwapAdd.FlatAppearance.BorderSize = 0;
            this.bnSwapAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSwapAdd.ForeColor = System.Drawing.Color.Navy;
            this.bnSwapAdd.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSwapAdd.Image = global::SelvaRa.Properties.Resources.add;
            this.bnSwapAdd.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSwapAdd.ImageOffset = 0;
            this.bnSwapAdd.IsPressed = false;
            this.bnSwapAdd.KeepPress = false;
            this.bnSwapAdd.Location = new System.Drawing.Point(15, 509);
            this.bnSwapAdd.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSwapAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSwapAdd.Name = "bnSwapAdd";
            this.bnSwapAdd.Radius = 4;
            this.bnSwapAdd.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnSwapAdd.Size = new System.Drawing.Size(93, 26);
            this.bnSwapAdd.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSwapAdd.SplitDistance = 0;
            this.bnSwapAdd.TabIndex = 1;
            this.bnSwapAdd.Text = "Thêm";
            this.bnSwapAdd.Title = "";
            this.bnSwapAdd.UseVisualStyleBackColor = true;
            this.bnSwapAdd.Click += new System.EventHandler(this.bnSwapAdd_Click);
            // 
            // bnExport
            // 
            this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnExport.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnExport.BackColor = System.Drawing.Color.Transparent;
            this.bnExport.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExport.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExport.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExport.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExport.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExport.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExport.FadingSpeed = 35;
            this.bnExport.FlatAppearance.BorderSize = 0;
            this.bnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExport.ForeColor = System.Drawing.Color.Navy;
            this.bnExport.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnExport.Image = global::SelvaRa.Properties.Resources.xuatdapan_;
            this.bnExport.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnExport.ImageOffset = 0;
            this.bnExport.IsPressed = false;
            this.bnExport.KeepPress = false;
            this.bnExport.Location = new System.Drawing.Point(228, 543);
            this.bnExport.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExport.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExport.Name = "bnExport";
            this.bnExport.Radius = 4;
            this.bnExport.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnExport.Size = new System.Drawing.Size(93, 26);
            this.bnExport.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnExport.SplitDistance = 0;
            this.bnExport.TabIndex = 10;
            this.bnExport.Text = "Xuất đáp án";
            this.bnExport.Title = "";
            this.bnExport.UseVisualStyleBackColor = true;
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            // 
            // bnUnLock
            // 
            this.bnUnLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnUnLock.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnUnLock.BackColor = System.Drawing.Color.Transparent;
            this.bnUnLock.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnUnLock.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnUnLock.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnUnLock.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnUnLock.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnUnLock.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnUnLock.FadingSpeed = 35;
            this.bnUnLock.FlatAppearance.BorderSize = 0;
            this.bnUnLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnUnLock.ForeColor = System.Drawing.Color.Navy;
            this.bnUnLock.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnUnLock.Image = global::SelvaRa.Properties.Resources.unlock;
            this.bnUnLock.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnUnLock.ImageOffset = 0;
            this.bnUnLock.IsPressed = false;
            this.bnUnLock.KeepPress = false;
            this.bnUnLock.Location = new System.Drawing.Point(122, 543);
            this.bnUnLock.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnUnLock.MenuPos = new System.Drawing.Point(0, 0);
            this.bnUnLock.Name = "bnUnLock";
            this.bnUnLock.Radius = 4;
            this.bnUnLock.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnUnLock.Size = new System.Drawing.Size(93, 26);
            this.bnUnLock.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnUnLock.SplitDistance = 0;
            this.bnUnLock.TabIndex = 9;
            this.bnUnLock.Text = "Mở khóa";
            this.bnUnLock.Title = "";
            this.bnUnLock.UseVisualStyleBackColor = true;
            this.bnUnLock.Click += new System.EventHandler(this.bnUnLock_Click);
            // 
            // bnLock
            // 
            this.bnLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnLock.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnLock.BackColor = System.Drawing.Color.Transparent;
            this.bnLock.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnLock.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnLock.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnLock.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnLock.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnLock.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnLock.FadingSpeed = 35;
            this.bnLock.FlatAppearance.BorderSize = 0;
            this.bnLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnLock.ForeColor = System.Drawing.Color.Navy;
            this.bnLock.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnLock.Image = global::SelvaRa.Properties.Resources.lock1;
            this.bnLock.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnLock.ImageOffset = 0;
            this.bnLock.IsPressed = false;
            this.bnLock.KeepPress = false;
            this.bnLock.Location = new System.Drawing.Point(15, 543);
            this.bnLock.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnLock.MenuPos = new System.Drawing.Point(0, 0);
            this.bnLock.Name = "bnLock";
            this.bnLock.Radius = 4;
            this.bnLock.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnLock.Size = new System.Drawing.Size(93, 26);
            this.bnLock.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnLock.SplitDistance = 0;
            this.bnLock.TabIndex = 8;
            this.bnLock.Text = "Khóa";
            this.bnLock.Title = "";
            this.bnLock.UseVisualStyleBackColor = true;
            this.bnLock.Click += new System.EventHandler(this.bnLock_Click);
            // 
            // bnPrint
            // 
            this.bnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPrint.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnPrint.BackColor = System.Drawing.Color.Transparent;
            this.bnPrint.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPrint.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPrint.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPrint.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPrint.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPrint.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPrint.FadingSpeed = 35;
            this.bnPrint.FlatAppearance.BorderSize = 0;
            this.bnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPrint.ForeColor = System.Drawing.Color.Navy;
            this.bnPrint.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnPrint.Image = ((System.Drawing.Image)(resources.GetObject("bnPrint.Image")));
            this.bnPrint.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnPrint.ImageOffset = 0;
            this.bnPrint.IsPressed = false;
            this.bnPrint.KeepPress = false;
            this.bnPrint.Location = new System.Drawing.Point(679, 509);
            this.bnPrint.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnPrint.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPrint.Name = "bnPrint";
            this.bnPrint.Radius = 4;
            this.bnPrint.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnPrint.Size = new System.Drawing.Size(102, 26);
            this.bnPrint.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnPrint.SplitDistance = 0;
            this.bnPrint.TabIndex = 7;
            this.bnPrint.Text = "In đề hoán vị";
            this.bnPrint.Title = "";
            this.bnPrint.UseVisualStyleBackColor = true;
            this.bnPrint.Click += new System.EventHandler(this.bnPrint_Click);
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
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnExit.Image = global::SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(679, 543);
            this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnExit.Size = new System.Drawing.Size(103, 26);
            this.bnExit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 12;
            this.bnExit.Text = "Trở về";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnSave
            // 
            this.bnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnSave.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSave.BackColor = System.Drawing.Color.Transparent;
            this.bnSave.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSave.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSave.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSave.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSave.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSave.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSave.FadingSpeed = 35;
            this.bnSave.FlatAppearance.BorderSize = 0;
            this.bnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSave.ForeColor = System.Drawing.Color.Navy;
            this.bnSave.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSave.ImageIndex = 12;
            this.bnSave.ImageList = this.images;
            this.bnSave.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSave.ImageOffset = 0;
            this.bnSave.IsPressed = false;
            this.bnSave.KeepPress = false;
            this.bnSave.Location = new System.Drawing.Point(426, 509);
            this.bnSave.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSave.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSave.Name = "bnSave";
            this.bnSave.Radius = 4;
            this.bnSave.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnSave.Size = new System.Drawing.Size(91, 26);
            this.bnSave.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSave.SplitDistance = 0;
            this.bnSave.TabIndex = 5;
            this.bnSave.Text = "Lưu";
            this.bnSave.Title = "";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // bnPrintAnswers
            // 
            this.bnPrintAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnPrintAnswers.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnPrintAnswers.BackColor = System.Drawing.Color.Transparent;
            this.bnPrintAnswers.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPrintAnswers.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPrintAnswers.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPrintAnswers.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPrintAnswers.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPrintAnswers.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPrintAnswers.FadingSpeed = 35;
            this.bnPrintAnswers.FlatAppearance.BorderSize = 0;
            this.bnPrintAnswers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnPrintAnswers.ForeColor = System.Drawing.Color.Navy;
            this.bnPrintAnswers.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnPrintAnswers.Image = ((System.Drawing.Image)(resources.GetObject("bnPrintAnswers.Image")));
            this.bnPrintAnswers.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnPrintAnswers.ImageOffset = 0;
            this.bnPrintAnswers.IsPressed = false;
            this.bnPrintAnswers.KeepPress = false;
            this.bnPrintAnswers.Location = new System.Drawing.Point(523, 509);
            this.bnPrintAnswers.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnPrintAnswers.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPrintAnswers.Name = "bnPrintAnswers";
            this.bnPrintAnswers.Radius = 4;
            this.bnPrintAnswers.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnPrintAnswers.Size = new System.Drawing.Size(91, 26);
            this.bnPrintAnswers.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnPrintAnswers.SplitDistance = 0;
            this.bnPrintAnswers.TabIndex = 6;
            this.bnPrintAnswers.Text = "In đáp án";
            this.bnPrintAnswers.Title = "";
            this.bnPrintAnswers.UseVisualStyleBackColor = true;
            this.bnPrintAnswers.Click += new System.EventHandler(this.bnPrintAnswers_Click);
            // 
            // bnAutoSwap
            // 
            this.bnAutoSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnAutoSwap.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnAutoSwap.BackColor = System.Drawing.Color.Transparent;
            this.bnAutoSwap.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnAutoSwap.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnAutoSwap.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnAutoSwap.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnAutoSwap.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnAutoSwap.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnAutoSwap.FadingSpeed = 35;
            this.bnAutoSwap.FlatAppearance.BorderSize = 0;
            this.bnAutoSwap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnAutoSwap.ForeColor = System.Drawing.Color.Navy;
            this.bnAutoSwap.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnAutoSwap.Image = global::SelvaRa.Properties.Resources.swap;
            this.bnAutoSwap.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnAutoSwap.ImageOffset = 0;
            this.bnAutoSwap.IsPressed = false;
            this.bnAutoSwap.KeepPress = false;
            this.bnAutoSwap.Location = new System.Drawing.Point(329, 509);
            this.bnAutoSwap.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnAutoSwap.MenuPos = new System.Drawing.Point(0, 0);
            this.bnAutoSwap.Name = "bnAutoSwap";
            this.bnAutoSwap.Radius = 4;
            this.bnAutoSwap.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnAutoSwap.Size = new System.Drawing.Size(91, 26);
            this.bnAutoSwap.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnAutoSwap.SplitDistance = 0;
            this.bnAutoSwap.TabIndex = 4;
            this.bnAutoSwap.Text = "Hoán vị";
            this.bnAutoSwap.Title = "";
            this.bnAutoSwap.UseVisualStyleBackColor = true;
            this.bnAutoSwap.Click += new System.EventHandler(this.bnAutoSwap_Click);
            // 
            // bnOnline
            // 
            this.bnOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOnline.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnOnline.BackColor = System.Drawing.Color.Transparent;
            this.bnOnline.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnOnline.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnOnline.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnOnline.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnOnline.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnOnline.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnOnline.FadingSpeed = 35;
            this.bnOnline.FlatAppearance.BorderSize = 0;
            this.bnOnline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnOnline.ForeColor = System.Drawing.Color.Navy;
            this.bnOnline.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnOnline.Image = ((System.Drawing.Image)(resources.GetObject("bnOnline.Image")));
            this.bnOnline.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnOnline.ImageOffset = 0;
            this.bnOnline.IsPressed = false;
            this.bnOnline.KeepPress = false;
            this.bnOnline.Location = new System.Drawing.Point(523, 542);
            this.bnOnline.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnOnline.MenuPos = new System.Drawing.Point(0, 0);
            this.bnOnline.Name = "bnOnline";
            this.bnOnline.Radius = 4;
            this.bnOnline.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnOnline.Size = new System.Drawing.Size(91, 26);
            this.bnOnline.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnOnline.SplitDistance = 0;
            this.bnOnline.TabIndex = 77;
            this.bnOnline.Text = "In đề online";
            this.bnOnline.Title = "";
            this.bnOnline.UseVisualStyleBackColor = true;
            this.bnOnline.Click += new System.EventHandler(this.bnOnline_Click);
            // 
            // nodeTextBox5
            // 
            this.nodeTextBox5.Column = 8;
            this.nodeTextBox5.DataPropertyName = "Diff";
            this.nodeTextBox5.MaskedTexBox = null;
            // 
            // SwapList
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.bnOnline);
            this.Controls.Add(this.bnPrint);
            this.Controls.Add(this.bnExit);
            this.Controls.Add(this.bnUnLock);
            this.Controls.Add(this.bnLock);
            this.Controls.Add(this.bnAutoSwap);
            this.Controls.Add(this.bnSwapEdit);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.bnSwapAdd);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.bnSave);
            this.Controls.Add(this.bnPrintAnswers);
            this.Controls.Add(this.chkLock);
            this.Controls.Add(this.bnSwapDelete);
            this.Name = "SwapList";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SwapList_FormClosing);
            this.Load += new System.EventHandler(this.SwapList_Load);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.bnSwapDelete, 0);
            this.Controls.SetChildIndex(this.chkLock, 0);
            this.Controls.SetChildIndex(this.bnPrintAnswers, 0);
            this.Controls.SetChildIndex(this.bnSave, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.bnSwapAdd, 0);
            this.Controls.SetChildIndex(this.bnExport, 0);
            this.Controls.SetChildIndex(this.bnSwapEdit, 0);
            this.Controls.SetChildIndex(this.bnAutoSwap, 0);
            this.Controls.SetChildIndex(this.bnLock, 0);
            this.Controls.SetChildIndex(this.bnUnLock, 0);
            this.Controls.SetChildIndex(this.bnExit, 0);
            this.Controls.SetChildIndex(this.bnPrint, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnOnline, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popupList.ResumeLayout(false);
            this.popupSwap.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
