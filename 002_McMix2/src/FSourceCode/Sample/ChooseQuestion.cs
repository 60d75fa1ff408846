/*
 * A form that lists the current paper's questions in a multi-column tree, lets the user reorder
 * them by drag and drop (inside or between groups), and writes the resulting order and group
 * number back to the Question table. On load, LoadInfo reads the group count and the creation and
 * swap flags. If some question still has no TestOrderNo, EStdPaper.SaveQuestions runs before
 * SampleCommon fills the tree and PubFuncs renumbers it. Any drop sets IsEdited, which disables
 * printing until the order is saved through OK or the exit prompt. Buttons and the context menu
 * open editors for question content, group title, group count and print template, and open
 * printing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ElteLor.Data;
using ElteLor.Utilities;
using ElteLor.Windows.Forms;
using SelvaRa;
using SelvaRa.Common;
using SelvaRa.Exam;
using SelvaRa.Print;
using SelvaRa.Question;
using SelvaRa.TreeHelper;

namespace SelvaRa.Sample
{
	public class ChooseQuestion : FormBase
	{
		private Aga.Controls.Tree.NodeControls.NodeTextBox lNbrNode;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox5;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox6;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox7;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox8;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
		private Aga.Controls.Tree.NodeControls.NodeTextBox rNbrNode;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox13;
		private SplitContainer split1;
		private SplitContainer split2;
		private Label lblSubject;
		private Label label4;
		private Label label1;
		public MirenoTree tvMain;
		private Label lblExam;
		private Button bnPrint;
		private Button bnTemplate;
		private Button bnEdit;
		private Button bnExit;
		private Button bnOK;
    private System.Windows.Forms.ContextMenuStrip popupMain;
    private System.Windows.Forms.ToolStripMenuItem mnuQuestEdit;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem mnuGroupContent;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem mnuGroupCount;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem mnuTemplate;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem mnuPrint;

		#region BIẾN
		private bool _isedited = false;
		/// <summary>
		/// Read from the Subject row; stays 0 if the row is missing or the value cannot be
		/// converted. When above 0, DragOver refuses drops that miss every node.
		/// </summary>
		private int GroupCount = 0;
		/// <summary>
		/// True when no question of this subject has a null TestOrderNo, which includes a subject
		/// with no questions at all.
		/// </summary>
		private bool HasCreated = false;
		/// <summary>
		/// True once any SwapPaper row exists for the subject; bnEdit then disables group-count
		/// editing.
		/// </summary>
		private bool HasSwapped = false;
		public bool HasModified = false;
		#endregion

		public ChooseQuestion()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setting this also toggles bnPrint, so printing is unavailable while a reordering is
		/// unsaved.
		/// </summary>
		private bool IsEdited
		{
			set
			{
				_isedited = value;
				if (_isedited)
				{
					bnPrint.Enabled = false;
				}
				else
				{
					bnPrint.Enabled = true;
				}
			}
			get
			{
				return _isedited;
			}
		}

    private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// LoadInfo must run first because it sets HasCreated. Generated questions are saved before
		/// LoadSamplePaper so the tree reads them, and the Resize call places the buttons once.
		/// </summary>
		private void ChooseQuestion_Load(object sender, System.EventArgs e)
		{
			IsEdited = false;
			LoadInfo();
			if (HasCreated)
			{
			}
			else	//Tự sinh đề gốc
			{
				EStdPaper.SaveQuestions("");
			}
			SampleCommon.LoadSamplePaper(tvMain, PublicVars.CurPaperInfo.ID);
			PubFuncs.ReOrderQuest(tvMain);
			lNbrNode.ToolTipProvider = new TreeHelper.ToolTipProvider();
			rNbrNode.ToolTipProvider = new TreeHelper.ToolTipProvider();

			ChooseQuestion_Resize(null,null);
		}

		private void LoadInfo()
		{
			// An empty result throws on Rows[0]; the exception is swallowed and GroupCount keeps
			// its previous value.
			DataTable dt = DbConnect.Select("Select * From Subject Where SubjectID=@0", PublicVars.CurPaperInfo.ID);
			try	{
				GroupCount = Convert.ToInt32(dt.Rows[0]["GroupCount"]);
			} catch {
			}

			// Limit 1 because only the existence of an unordered question matters.
			dt = DbConnect.Select("Select QuestionNbr From Question Where SubjectID=@0 And TestOrderNo Is Null Limit 1", PublicVars.CurPaperInfo.ID);
			HasCreated = (dt.Rows.Count == 0);
			
			dt = DbConnect.Select("Select PaperNbr From SwapPaper Where SubjectID=@0 Limit 1", PublicVars.CurPaperInfo.ID);
			HasSwapped = (dt.Rows.Count > 0);

			this.lblExam.Text = PublicVars.CurExamDescr;
			this.lblSubject.Text = PublicVars.CurPaperInfo.Descr;
		}

    private void mnuQuestEdit_Click(object sender, System.EventArgs e)
    {
      QuestionNode q = null;
      if (this.tvMain.SelectedNode != null)
        q = (QuestionNode)this.tvMain.SelectedNode.Tag;
      
      if (q != null)
      {
        QEditor f = new QEditor();
        f.IsEdited = true;
        f.QuestionID = q.Guid;
        f.ShowDialog();
      }
    }

    #region Drag-Drop
		/// <summary>
		/// Only SelectedDataNode is checked; if it is a non-child question, the whole
		/// multi-selection is copied into an array and becomes the drag payload that MoveToMain
		/// reads back.
		/// </summary>
		private void QTreeItemDrag(MirenoTree tree)
		{
			if (tree.SelectedDataNode is QuestionNode)
			{
				if ((tree.SelectedDataNode as QuestionNode).QuestionType != QuestionType.qtChild) //Only 1st choose
				{
					TreeNodeAdv[] nodes = new TreeNodeAdv[tree.SelectedNodes.Count];
					tree.SelectedNodes.CopyTo(nodes, 0);
					tree.DoDragDrop(nodes, DragDropEffects.Move);
				}
			}			
		}

		private void tvMain_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// Reordering is blocked once swap papers exist for the paper.
			if (PublicVars.CurPaperInfo.HasSwapPaper) return;

			QTreeItemDrag(tvMain);
		}

		private void tvMain_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
			if (GroupCount > 0) 
			{
				if (tvMain.DropPosition.Node == null)
					e.Effect = DragDropEffects.None;
			}
		}

		private void tvMain_DragDrop(object sender, DragEventArgs e)
		{
			MoveToMain(tvMain.DropPosition.Node, e);
			// Set even when MoveToMain returned without moving anything.
			IsEdited = true;
		}

		private void tvMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// A null dest throws inside the try and ends in the pNode null return. Dropping on a group
		/// appends the nodes to that group; dropping on a question inserts them at that question's
		/// position among its siblings.
		/// </summary>
		private void MoveToMain(TreeNodeAdv dest, DragEventArgs e)
		{
			BaseNode pNode = null;
			try {
				pNode = dest.Tag as BaseNode;
			} catch {
			}
			if (pNode == null) return;

			TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
			if (pNode is GroupNode) //Chỉ có nhóm là nut cha
			{
				Node pn = pNode as Node;
				foreach(TreeNodeAdv n in nodes)
				{
					pn.Nodes.Add(n.Tag as BaseNode);
				}
				dest.IsExpanded = true;
			}
			else
			{
				if ((pNode as QuestionNode).QuestionType == QuestionType.qtChild)	//Con
					pNode = pNode.Parent as BaseNode;	//Chuyển thành Cha

				System.Collections.ObjectModel.Collection<Node> col;
				if (pNode.Parent == null)	//cùng cấp
					col = tvMain.DataNodes;
				else
					col = pNode.Parent.Nodes;

				//Xóa nodes
				if (pNode.Parent == (nodes[0].Tag as BaseNode).Parent) //cùng cấp
				{
					System.Collections.ArrayList lst = new System.Collections.ArrayList(nodes);
					// Same-parent is judged from the first dragged node. Nothing happens when
					// every sibling is dragged or the target or its parent is itself being
					// dragged.
					if (nodes.Length == col.Count || lst.Contains(dest) || lst.Contains(dest.Parent)) return;

					foreach(TreeNodeAdv n in nodes)
					{
						col.Remove(n.Tag as BaseNode);
					}
				}

				this.tvMain.Invalidate(true);	//Cần thiết, nếu không thì bị lỗi ContextMenu (chưa biết tại sao)
				// Index is read after the removals. For example, with siblings A,B,C,D, dropping D
				// on B leaves A,B,C; B's index is 1, so the result is A,D,B,C. The clamp keeps pos
				// within the collection.
				int pos = pNode.Index < col.Count? pNode.Index : col.Count-1;
				foreach(TreeNodeAdv n in nodes)
				{
					col.Insert(pos++, n.Tag as BaseNode);
				}
			}

			// Renumbers the tree so the IntOrder values saved by SaveQuestions follow the new
			// order.
			PubFuncs.ReOrderQuest(tvMain);
		}

		/// <summary>
		/// Recurses through every level, writing each QuestionNode's IntOrder as TestOrderNo. The
		/// same pGroup is passed down, so child questions get their ancestor group's number; an
		/// empty or non-numeric pGroup parses to 0.
		/// </summary>
		private void SaveQuestions(System.Collections.ObjectModel.Collection<Node> nodes, string pGroup)
		{
			foreach(Node n in nodes)
			{
				if (n is QuestionNode)
				{
					int gr = 0;
					int.TryParse(pGroup, out gr);
					DbConnect.ExecSql("Update Question Set TestOrderNo=@2, GroupNo=@0 Where QuestionID=@1", 
						gr, 
						n.Guid,
						(n as QuestionNode).IntOrder);
				}
				SaveQuestions(n.Nodes, pGroup);	//Apply for every node of every sub node
			}
		}

		/// <summary>
		/// A question as the first top-level node means an ungrouped tree saved with group 0;
		/// otherwise each top-level node's Id is used as its group number. An empty tree saves
		/// nothing and leaves IsEdited unchanged.
		/// </summary>
		protected override void RunCmdDefault()
		{
			if (tvMain.DataNodes.Count > 0)
			{
				if (tvMain.DataNodes[0] is QuestionNode)
				{
					SaveQuestions(tvMain.DataNodes, "");
				}
				else
				{
					foreach(Node n in tvMain.DataNodes)	//For group nodes only
					{
						SaveQuestions(n.Nodes, n.Id);
					}
				}
				IsEdited = false;
			}
		}
    #endregion

		private void bnOK_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			// Answering No closes the form without saving the new order.
			if (IsEdited)
			{
				if (MsgBox.Show("Thứ tự câu hỏi thay đổi. Lưu lại?", ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question)==DialogResult.Yes)
				{
					bnOK_Click(null, null);
				}
			}
      this.Close();
		}

		private void mnuGroupEdit_Click(object sender, System.EventArgs e)
		{
			GroupEditor ed = new GroupEditor();
			ed.PaperID = PublicVars.CurPaperInfo.ID;
			// Uses the selected node's Id; the menu item is only enabled for a single non-question
			// node.
			ed.GroupNo = tvMain.SelectedDataNode.Id;
			ed.ShowDialog(this);
		}

		/// <summary>
		/// Right-aligns Exit then OK with 16-pixel gaps: a 685-wide panel and 75-wide buttons give
		/// Left 594 and 503.
		/// </summary>
		private void ChooseQuestion_Resize(object sender, System.EventArgs e)
		{
			bnExit.Left = split2.Panel2.Width - bnExit.Width - 16;
			bnOK.Left = bnExit.Left - bnOK.Width - 16;
		}

		private void bnEdit_Click(object sender, System.EventArgs e)
		{
			EStdPaper ed = new EStdPaper();
			ed.dbeGroupCount.Enabled = !HasSwapped;
			// On Yes the tree is cleared and reloaded from the database, dropping any unsaved drag
			// changes.
			if (ed.ShowDialog(this) == DialogResult.Yes) 
			{
				tvMain.DataNodes.Clear();
				SampleCommon.LoadSamplePaper(tvMain, PublicVars.CurPaperInfo.ID);
			}
		}

		private void bnTemplate_Click(object sender, System.EventArgs e)
		{
			TemplateEdit f = new TemplateEdit();
			ShowForm(f);
		}

		private void bnPrint_Click(object sender, System.EventArgs e)
		{
			PrintStdSwap ed = new PrintStdSwap();
			ed.PaperID = PublicVars.CurPaperInfo.ID;
			ed.SwapOrStd = "Std";
			ed.ShowDialog(this);
		}

    /// <summary>
    /// Both items start disabled and are enabled only for a single selection: question editing for
    /// a non-child question, group title for any other node.
    /// </summary>
    private void popupMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      this.mnuGroupContent.Enabled = false;
      this.mnuQuestEdit.Enabled = false;
      if (this.tvMain.SelectedNodes.Count != 1) return;

      if (this.tvMain.SelectedNode != null)
      {
        if (this.tvMain.SelectedDataNode is QuestionNode)
        {
          if (((QuestionNode)this.tvMain.SelectedDataNode).QuestionType != QuestionType.qtChild) 
            this.mnuQuestEdit.Enabled = true;
        }
        else
        {
          this.mnuGroupContent.Enabled = true;
        }
      }
    }

		#region Generated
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

		/// <summary>
		/// Several context menu items reuse the button Click handlers, so menu and button actions
		/// stay identical.
		/// </summary>
		private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseQuestion));
      Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
      Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
      Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
      Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
      this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.rNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.nodeTextBox13 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.lNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.nodeTextBox5 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.nodeTextBox7 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.nodeTextBox8 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
      this.split1 = new System.Windows.Forms.SplitContainer();
      this.lblExam = new System.Windows.Forms.Label();
      this.lblSubject = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.split2 = new System.Windows.Forms.SplitContainer();
      this.tvMain = new Aga.Controls.Tree.MirenoTree();
      this.bnExit = new System.Windows.Forms.Button();
      this.bnOK = new System.Windows.Forms.Button();
      this.bnPrint = new System.Windows.Forms.Button();
      this.bnTemplate = new System.Windows.Forms.Button();
      this.bnEdit = new System.Windows.Forms.Button();
      this.popupMain = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuQuestEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuGroupContent = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuGroupCount = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuTemplate = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
      this.panelHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
      this.lblTitle.SuspendLayout();
      this.split1.Panel1.SuspendLayout();
      this.split1.Panel2.SuspendLayout();
      this.split1.SuspendLayout();
      this.split2.Panel1.SuspendLayout();
      this.split2.Panel2.SuspendLayout();
      this.split2.SuspendLayout();
      this.popupMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // LineLabel
      // 
      this.LineLabel.Location = new System.Drawing.Point(134, 312);
      this.LineLabel.Size = new System.Drawing.Size(345, 10);
      this.LineLabel.Visible = false;
      // 
      // shadow
      // 
      this.shadow.Size = new System.Drawing.Size(675, 20);
      this.shadow.Text = "Hoán Vị - In Đề Gốc";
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
      // bnExit1
      // 
      this.bnExit1.Visible = false;
      // 
      // bnOK1
      // 
      this.bnOK1.Visible = false;
      // 
      // panelHeader
      // 
      this.panelHeader.Size = new System.Drawing.Size(685, 20);
      // 
      // stInfo
      // 
      this.stInfo.Location = new System.Drawing.Point(0, 564);
      this.stInfo.Size = new System.Drawing.Size(685, 0);
      // 
      // statusBarPanel2
      // 
      this.statusBarPanel2.Width = 565;
      // 
      // lblTitle
      // 
      this.lblTitle.Size = new System.Drawing.Size(675, 20);
      this.lblTitle.Text = "Hoán Vị - In Đề Gốc";
      // 
      // nodeTextBox1
      // 
      this.nodeTextBox1.DataPropertyName = "OrderNo";
      this.nodeTextBox1.MaskedTexBox = null;
      this.nodeTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // rNbrNode
      // 
      this.rNbrNode.Column = 1;
      this.rNbrNode.DataPropertyName = "Nbr";
      this.rNbrNode.MaskedTexBox = null;
      // 
      // nodeTextBox13
      // 
      this.nodeTextBox13.Column = 2;
      this.nodeTextBox13.DataPropertyName = "TheAnswer";
      this.nodeTextBox13.MaskedTexBox = null;
      this.nodeTextBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // lNbrNode
      // 
      this.lNbrNode.DataPropertyName = "Nbr";
      this.lNbrNode.MaskedTexBox = null;
      // 
      // nodeTextBox3
      // 
      this.nodeTextBox3.Column = 1;
      this.nodeTextBox3.DataPropertyName = "ClassNbr";
      this.nodeTextBox3.MaskedTexBox = null;
      // 
      // nodeTextBox4
      // 
      this.nodeTextBox4.Column = 2;
      this.nodeTextBox4.DataPropertyName = "Phanban";
      this.nodeTextBox4.MaskedTexBox = null;
      // 
      // nodeTextBox5
      // 
      this.nodeTextBox5.Column = 3;
      this.nodeTextBox5.DataPropertyName = "Mucdo";
      this.nodeTextBox5.MaskedTexBox = null;
      // 
      // nodeTextBox6
      // 
      this.nodeTextBox6.Column = 4;
      this.nodeTextBox6.DataPropertyName = "TheAnswer";
      this.nodeTextBox6.MaskedTexBox = null;
      // 
      // nodeTextBox7
      // 
      this.nodeTextBox7.Column = 5;
      this.nodeTextBox7.DataPropertyName = "NoOfUsedInTest";
      this.nodeTextBox7.MaskedTexBox = null;
      // 
      // nodeTextBox8
      // 
      this.nodeTextBox8.Column = 6;
      this.nodeTextBox8.DataPropertyName = "NoOfUsedInExam";
      this.nodeTextBox8.MaskedTexBox = null;
      // 
      // split1
      // 
      this.split1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.split1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.split1.IsSplitterFixed = true;
      this.split1.Location = new System.Drawing.Point(0, 0);
      this.split1.Name = "split1";
      this.split1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // split1.Panel1
      // 
      this.split1.Panel1.Controls.Add(this.lblExam);
      this.split1.Panel1.Controls.Add(this.lblSubject);
      this.split1.Panel1.Controls.Add(this.label4);
      this.split1.Panel1.Controls.Add(this.label1);
      // 
      // split1.Panel2
      // 
      this.split1.Panel2.Controls.Add(this.split2);
      this.split1.Size = new System.Drawing.Size(685, 564);
      this.split1.SplitterDistance = 51;
      this.split1.TabIndex = 70;
      // 
      // lblExam
      // 
      this.lblExam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblExam.ForeColor = System.Drawing.Color.Red;
      this.lblExam.Location = new System.Drawing.Point(42, 28);
      this.lblExam.Name = "lblExam";
      this.lblExam.Size = new System.Drawing.Size(273, 18);
      this.lblExam.TabIndex = 75;
      this.lblExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblSubject
      // 
      this.lblSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSubject.ForeColor = System.Drawing.Color.Red;
      this.lblSubject.Location = new System.Drawing.Point(384, 28);
      this.lblSubject.Name = "lblSubject";
      this.lblSubject.Size = new System.Drawing.Size(289, 18);
      this.lblSubject.TabIndex = 74;
      this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.ForeColor = System.Drawing.Color.Navy;
      this.label4.Location = new System.Drawing.Point(3, 31);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(33, 13);
      this.label4.TabIndex = 72;
      this.label4.Text = "Kỳ thi";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.ForeColor = System.Drawing.Color.Navy;
      this.label1.Location = new System.Drawing.Point(321, 31);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(42, 13);
      this.label1.TabIndex = 71;
      this.label1.Text = "Môn thi";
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
      this.split2.Panel1.Controls.Add(this.tvMain);
      // 
      // split2.Panel2
      // 
      this.split2.Panel2.Controls.Add(this.bnExit);
      this.split2.Panel2.Controls.Add(this.bnOK);
      this.split2.Panel2.Controls.Add(this.bnPrint);
      this.split2.Panel2.Controls.Add(this.bnTemplate);
      this.split2.Panel2.Controls.Add(this.bnEdit);
      this.split2.Size = new System.Drawing.Size(685, 509);
      this.split2.SplitterDistance = 444;
      this.split2.TabIndex = 0;
      // 
      // tvMain
      // 
      this.tvMain.AllowDrop = true;
      this.tvMain.BackColor = System.Drawing.Color.White;
      this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
      treeColumn1.BgColor = System.Drawing.Color.Gainsboro;
      treeColumn1.Header = "";
      treeColumn1.Width = 30;
      treeColumn2.BgColor = System.Drawing.Color.White;
      treeColumn2.Header = "Mã câu hỏi";
      treeColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      treeColumn2.Width = 200;
      treeColumn3.BgColor = System.Drawing.Color.White;
      treeColumn3.Header = "Đ.A";
      treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tvMain.Columns.Add(treeColumn1);
      this.tvMain.Columns.Add(treeColumn2);
      this.tvMain.Columns.Add(treeColumn3);
      this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
      this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.tvMain.ContextMenuStrip = this.popupMain;
      this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
      this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
      this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
      this.tvMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tvMain.ForeColor = System.Drawing.Color.Navy;
      this.tvMain.FullRowSelect = true;
      this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
      this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
      this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
      this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
      this.tvMain.Location = new System.Drawing.Point(0, 0);
      this.tvMain.MainColumn = 1;
      this.tvMain.Model = treeModel1;
      this.tvMain.Name = "tvMain";
      this.tvMain.NodeControls.Add(this.nodeTextBox1);
      this.tvMain.NodeControls.Add(this.rNbrNode);
      this.tvMain.NodeControls.Add(this.nodeTextBox13);
      this.tvMain.SelectedNode = null;
      this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
      this.tvMain.ShowColumnHeader = true;
      this.tvMain.ShowGrid = true;
      this.tvMain.ShowNodeToolTips = true;
      this.tvMain.Size = new System.Drawing.Size(685, 444);
      this.tvMain.TabIndex = 5;
      this.tvMain.Text = "treeViewAdv1";
      this.tvMain.UseColumns = true;
      this.tvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvMain_DragDrop);
      this.tvMain.DragOver += new System.Windows.Forms.DragEventHandler(this.tvMain_DragOver);
      this.tvMain.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvMain_ItemDrag);
      this.tvMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvMain_MouseDown);
      // 
      // bnExit
      // 
      this.bnExit.Location = new System.Drawing.Point(598, 19);
      this.bnExit.Name = "bnExit";
      this.bnExit.Size = new System.Drawing.Size(75, 30);
      this.bnExit.TabIndex = 24;
      this.bnExit.Text = "Thoát";
      this.bnExit.UseVisualStyleBackColor = true;
      this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
      // 
      // bnOK
      // 
      this.bnOK.Location = new System.Drawing.Point(517, 19);
      this.bnOK.Name = "bnOK";
      this.bnOK.Size = new System.Drawing.Size(75, 30);
      this.bnOK.TabIndex = 23;
      this.bnOK.Text = "Lưu";
      this.bnOK.UseVisualStyleBackColor = true;
      this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
      // 
      // bnPrint
      // 
      this.bnPrint.Location = new System.Drawing.Point(250, 19);
      this.bnPrint.Name = "bnPrint";
      this.bnPrint.Size = new System.Drawing.Size(116, 30);
      this.bnPrint.TabIndex = 22;
      this.bnPrint.Text = "In đề gốc";
      this.bnPrint.UseVisualStyleBackColor = true;
      this.bnPrint.Click += new System.EventHandler(this.bnPrint_Click);
      // 
      // bnTemplate
      // 
      this.bnTemplate.Location = new System.Drawing.Point(128, 19);
      this.bnTemplate.Name = "bnTemplate";
      this.bnTemplate.Size = new System.Drawing.Size(116, 30);
      this.bnTemplate.TabIndex = 21;
      this.bnTemplate.Text = "Định nghĩa trang in";
      this.bnTemplate.UseVisualStyleBackColor = true;
      this.bnTemplate.Click += new System.EventHandler(this.bnTemplate_Click);
      // 
      // bnEdit
      // 
      this.bnEdit.Location = new System.Drawing.Point(6, 19);
      this.bnEdit.Name = "bnEdit";
      this.bnEdit.Size = new System.Drawing.Size(116, 30);
      this.bnEdit.TabIndex = 20;
      this.bnEdit.Text = "Sửa số nhóm";
      this.bnEdit.UseVisualStyleBackColor = true;
      this.bnEdit.Click += new System.EventHandler(this.bnEdit_Click);
      // 
      // popupMain
      // 
      this.popupMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.popupMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuestEdit,
            this.toolStripSeparator1,
            this.mnuGroupContent,
            this.toolStripMenuItem1,
            this.mnuGroupCount,
            this.toolStripMenuItem2,
            this.mnuTemplate,
            this.toolStripMenuItem3,
            this.mnuPrint});
      this.popupMain.Name = "contextMenuStrip1";
      this.popupMain.Size = new System.Drawing.Size(220, 138);
      this.popupMain.Opening += new System.ComponentModel.CancelEventHandler(this.popupMain_Opening);
      // 
      // mnuQuestEdit
      // 
      this.mnuQuestEdit.Name = "mnuQuestEdit";
      this.mnuQuestEdit.Size = new System.Drawing.Size(219, 22);
      this.mnuQuestEdit.Text = "Xem/Sửa nội dung câu hỏi";
      this.mnuQuestEdit.Click += new System.EventHandler(this.mnuQuestEdit_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
      // 
      // mnuGroupContent
      // 
      this.mnuGroupContent.Name = "mnuGroupContent";
      this.mnuGroupContent.Size = new System.Drawing.Size(219, 22);
      this.mnuGroupContent.Text = "Sửa tiêu đề nhóm";
      this.mnuGroupContent.Click += new System.EventHandler(this.mnuGroupEdit_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(216, 6);
      // 
      // mnuGroupCount
      // 
      this.mnuGroupCount.Name = "mnuGroupCount";
      this.mnuGroupCount.Size = new System.Drawing.Size(219, 22);
      this.mnuGroupCount.Text = "Sửa số nhóm";
      this.mnuGroupCount.Click += new System.EventHandler(this.bnEdit_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(216, 6);
      // 
      // mnuTemplate
      // 
      this.mnuTemplate.Name = "mnuTemplate";
      this.mnuTemplate.Size = new System.Drawing.Size(219, 22);
      this.mnuTemplate.Text = "Sửa định nghĩa trang in";
      this.mnuTemplate.Click += new System.EventHandler(this.bnTemplate_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(216, 6);
      // 
      // mnuPrint
      // 
      this.mnuPrint.Name = "mnuPrint";
      this.mnuPrint.Size = new System.Drawing.Size(219, 22);
      this.mnuPrint.Text = "In đề gốc";
      this.mnuPrint.Click += new System.EventHandler(this.bnPrint_Click);
      // 
      // ChooseQuestion
      // 
      this.ClientSize = new System.Drawing.Size(685, 564);
      this.Controls.Add(this.split1);
      this.Name = "ChooseQuestion";
      this.Resize += new System.EventHandler(this.ChooseQuestion_Resize);
      this.Load += new System.EventHandler(this.ChooseQuestion_Load);
      this.Controls.SetChildIndex(this.split1, 0);
      this.Controls.SetChildIndex(this.LineLabel, 0);
      this.Controls.SetChildIndex(this.bnOK1, 0);
      this.Controls.SetChildIndex(this.bnExit1, 0);
      this.Controls.SetChildIndex(this.panelHeader, 0);
      this.Controls.SetChildIndex(this.stInfo, 0);
      this.panelHeader.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
      this.lblTitle.ResumeLayout(false);
      this.split1.Panel1.ResumeLayout(false);
      this.split1.Panel1.PerformLayout();
      this.split1.Panel2.ResumeLayout(false);
      this.split1.ResumeLayout(false);
      this.split2.Panel1.ResumeLayout(false);
      this.split2.Panel2.ResumeLayout(false);
      this.split2.ResumeLayout(false);
      this.popupMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
	}
}
