/*
 * Shows the matrix rows of the current subject in a three-column tree and lets the user add, edit,
 * delete or open the details of a matrix. InitList rebuilds the whole tree from the Matrix table,
 * filtered by PublicVars.CurPaperInfo.SubID. The add, edit and delete paths call InitList again
 * after an editor dialog returns Yes or after rows are deleted. Before the context menu opens, its
 * items are enabled to match the current selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System.Data;
using ElteLor.Windows.Forms;
using SelvaRa.TreeHelper;
using SelvaRa.Common;

namespace SelvaRa.QBank
{
	public class MatrixList : FormBase
	{
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem mnuAddSub;
		private System.Windows.Forms.ToolStripMenuItem mnuEditSub;
		private System.Windows.Forms.ToolStripMenuItem mnuDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mnuDetail;
		public MirenoTree tvMain;
		private System.ComponentModel.IContainer components = null;

		public MatrixList()
		{
			InitializeComponent();
		}

		private void bnExit_Click(Object sender, EventArgs e)
		{
			Close();
		}

		private void InitList()
		{
			// Each call clears the tree and refills it from the database. Any in-memory node
			// change, such as the count set in mnuDetail_Click, is replaced by the stored value.
			DataTable data = DbConnect.Select("Select * From Matrix Where SubjectID=@0", DbConnect.CnMain, PublicVars.CurPaperInfo.SubID);
			tvMain.DataNodes.Clear();
			foreach (DataRow item in data.Rows) {
				MatrixNode node = new MatrixNode(item["MatrixID"].AsString()) {
					Nbr = item["MatrixNbr"].AsString(),
					Descr = item["Descr"].AsString(),
					NoOfQuestion = item["NoOfQuestions"].AsString()
				};
				tvMain.DataNodes.Add(node);
			}
		}

		private void MatrixList_Load(Object sender, EventArgs e)
		{
			this.InitList();
			this.lblTitle.Text = "Danh Sách Ma Trận Môn " + PublicVars.CurPaperInfo.SubDescr.UpperCase();
		}

		private void mnuitAddSubject_Click(Object sender, EventArgs e)
		{
			MatrixEditor data = new MatrixEditor();
			// The list reloads only when the editor returns Yes. Any other result leaves the tree
			// as it is.
			if (data.ShowDialog(this) == DialogResult.Yes)
				this.InitList();
		}

		private void mnuitEdit_Click(Object sender, EventArgs e)
		{
			MatrixEditor data = new MatrixEditor();
			// This needs a selected data node. The double-click path checks for one first, and the
			// menu path enables Edit only when one node is selected.
			data.MatrixID = tvMain.SelectedDataNode.Guid;
			DialogResult result = data.ShowDialog(this);
			if (result == DialogResult.Yes)
				InitList();
		}

		private void mnuitDelete_Click(Object sender, EventArgs e)
		{
			if (MsgBox.Show("Xóa các mục đã chọn?", MsgBoxButton.YesNo) == DialogResult.Yes) {
				// Each selected node's Tag is sent as its own DELETE statement, and the list is
				// reloaded once after the loop.
				foreach (TreeNodeAdv node in tvMain.SelectedNodes) {
					DbConnect.ExecSql("Delete From Matrix Where MatrixID=@0", DbConnect.CnMain, (node.Tag as BaseNode).Guid);
				}
				InitList();
			}
		}

		private void contextMenu_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Every item, separators included, is disabled first, so each branch below only
			// switches on what applies to it.
			foreach (ToolStripItem item in contextMenu.Items) {
				item.Enabled = false;
			}
			if (tvMain.SelectedNode == null) {
				mnuAddSub.Enabled = true;
			}
			else if (tvMain.SelectedNodes.Count > 1) {
				mnuDelete.Enabled = true;
			}
			else {
				mnuDelete.Enabled = true;
				mnuAddSub.Enabled = true;
				mnuDetail.Enabled = true;
				// Edit is further limited to a selected node that is not at tree level 2.
				if (tvMain.SelectedNodes.Count == 1 && !(tvMain.SelectedNode.Level == 2))
					mnuEditSub.Enabled = true;
			}
		}

		protected override void RunCmdDefault()
		{
			if (tvMain.SelectedNodes.Count == 0) {
				MsgBox.Show("Chưa chọn môn học!");
			}
			else {
				// This sets Yes so the code that showed this form can tell a confirmed selection
				// from Exit, which only closes.
				this.DialogResult = DialogResult.Yes;
				this.Close();
			}
		}

		private void bnOK1_Click(Object sender, EventArgs e)
		{
			RunCmdDefault();
		}

		private void mnuDetail_Click(Object sender, EventArgs e)
		{
			MatrixDetail data = new MatrixDetail() {
				MatrixID = tvMain.SelectedDataNode.Guid
			};
			data.txtPaperDescr.Text = (tvMain.SelectedDataNode as MatrixNode).Descr;
			data.txtPaperID.Text = (tvMain.SelectedDataNode as MatrixNode).Nbr;
			// On Yes, only the displayed question count is updated, taken from the detail form's
			// txtSum text. Nothing is reloaded from the database.
			if (ShowForm(data) == DialogResult.Yes) {
				(tvMain.SelectedDataNode as MatrixNode).NoOfQuestion = data.txtSum.Text;
			}
		}

		private void tvMain_DeleteKeyDown(Object sender, EventArgs e)
		{
			// The Delete key and double-click reuse the menu handlers and pass null arguments,
			// which those handlers never read.
			if (tvMain.SelectedDataNode != null)
				mnuitDelete_Click(null, null);
		}

		private void tvMain_DoubleClick(Object sender, EventArgs e)
		{
			if (tvMain.SelectedDataNode != null)
				mnuitEdit_Click(null, null);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixList));
			Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
			Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
			Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
			Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuAddSub = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditSub = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuDetail = new System.Windows.Forms.ToolStripMenuItem();
			this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.tvMain = new Aga.Controls.Tree.MirenoTree();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// gLine1
			// 
			this.gLine1.Size = new System.Drawing.Size(790, 2);
			// 
			// LineLabel
			// 
			this.LineLabel.Visible = false;
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(774, 20);
			this.shadow.Text = "Danh Mục Môn Thi";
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
			this.bnOK1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bnOK1.FlatAppearance.BorderSize = 0;
			this.bnOK1.Location = new System.Drawing.Point(605, 577);
			this.bnOK1.Click += new System.EventHandler(bnOK1_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(690, 577);
			this.bnExit1.Click += new System.EventHandler(bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(774, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 615);
			this.stInfo.Size = new System.Drawing.Size(774, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 654;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(774, 20);
			this.lblTitle.Text = "Danh Mục Môn Thi";
			// 
			// contextMenu
			// 
			this.contextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddSub,
            this.toolStripSeparator1,
            this.mnuEditSub,
            this.toolStripSeparator2,
            this.mnuDelete,
            this.toolStripMenuItem1,
            this.mnuDetail});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(153, 110);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
			// 
			// mnuAddSub
			// 
			this.mnuAddSub.Name = "mnuAddSub";
			this.mnuAddSub.Size = new System.Drawing.Size(152, 22);
			this.mnuAddSub.Text = "Thêm ma trận";
			this.mnuAddSub.Click += new System.EventHandler(this.mnuitAddSubject_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// mnuEditSub
			// 
			this.mnuEditSub.Name = "mnuEditSub";
			this.mnuEditSub.Size = new System.Drawing.Size(152, 22);
			this.mnuEditSub.Text = "Sửa ma trận";
			this.mnuEditSub.Click += new System.EventHandler(this.mnuitEdit_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Size = new System.Drawing.Size(152, 22);
			this.mnuDelete.Text = "Xóa ma trận";
			this.mnuDelete.Click += new System.EventHandler(this.mnuitDelete_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
			// 
			// mnuDetail
			// 
			this.mnuDetail.Name = "mnuDetail";
			this.mnuDetail.Size = new System.Drawing.Size(152, 22);
			this.mnuDetail.Text = "Xem/Sửa chi tiết";
			this.mnuDetail.Click += new System.EventHandler(this.mnuDetail_Click);
			// 
			// nodeTextBox2
			// 
			this.nodeTextBox2.DataPropertyName = "Nbr";
			this.nodeTextBox2.MaskedTexBox = null;
			// 
			// nodeTextBox1
			// 
			this.nodeTextBox1.Column = 1;
			this.nodeTextBox1.DataPropertyName = "Descr";
			this.nodeTextBox1.MaskedTexBox = null;
			// 
			// nodeTextBox4
			// 
			this.nodeTextBox4.Column = 2;
			this.nodeTextBox4.DataPropertyName = "NoOfQuestion";
			this.nodeTextBox4.MaskedTexBox = null;
			this.nodeTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tvMain
			// 
			this.tvMain.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.tvMain.BackColor = System.Drawing.SystemColors.Window;
			this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
			treeColumn1.BgColor = System.Drawing.Color.White;
			treeColumn1.Header = "Mã";
			treeColumn1.Width = 100;
			treeColumn2.BgColor = System.Drawing.Color.White;
			treeColumn2.Header = "Tên";
			treeColumn2.Width = 250;
			treeColumn3.BgColor = System.Drawing.Color.White;
			treeColumn3.Header = "Số câu hỏi";
			treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			treeColumn3.Width = 100;
			this.tvMain.Columns.Add(treeColumn1);
			this.tvMain.Columns.Add(treeColumn2);
			this.tvMain.Columns.Add(treeColumn3);
			this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
			this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.tvMain.ContextMenuStrip = this.contextMenu;
			this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
			this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
			this.tvMain.ForeColor = System.Drawing.Color.Navy;
			this.tvMain.FullRowSelect = true;
			this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
			this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
			this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
			this.tvMain.Location = new System.Drawing.Point(12, 26);
			this.tvMain.Model = treeModel1;
			this.tvMain.Name = "tvMain";
			this.tvMain.NodeControls.Add(this.nodeTextBox2);
			this.tvMain.NodeControls.Add(this.nodeTextBox1);
			this.tvMain.NodeControls.Add(this.nodeTextBox4);
			this.tvMain.SelectedNode = null;
			this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
			this.tvMain.ShowColumnHeader = true;
			this.tvMain.ShowGrid = true;
			this.tvMain.ShowLines = false;
			this.tvMain.Size = new System.Drawing.Size(750, 536);
			this.tvMain.TabIndex = 0;
			this.tvMain.UnselectWhenNullRow = true;
			this.tvMain.UseColumns = true;
			this.tvMain.DeleteKeyDown += new System.EventHandler(this.tvMain_DeleteKeyDown);
			this.tvMain.DoubleClick += new System.EventHandler(this.tvMain_DoubleClick);
			// 
			// MatrixList
			// 
			this.ClientSize = new System.Drawing.Size(774, 615);
			this.Controls.Add(this.tvMain);
			this.Name = "MatrixList";
			this.Text = "McMIX v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MatrixList_Load);
			this.Controls.SetChildIndex(this.gLine1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.tvMain, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
