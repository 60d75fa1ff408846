using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ElteLor.Windows.Forms;

namespace SelvaRa
{
	internal partial class MainFormMix
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormMix));
			NodeTextBox nodeTextBox1, nodeTextBox2, nodeTextBox3, nodeTextBox4, nodeTextBox5, nodeTextBox6;
			TreeColumn treeColumn1 = new TreeColumn();
			TreeColumn treeColumn2 = new TreeColumn();
			TreeColumn treeColumn3 = new TreeColumn();
			TreeModel treeModel1 = new TreeModel();
			TreeColumn treeColumn4 = new TreeColumn();
			TreeColumn treeColumn5 = new TreeColumn();
			TreeColumn treeColumn6 = new TreeColumn();
			TreeColumn treeColumn7 = new TreeColumn();
			TreeColumn treeColumn8 = new TreeColumn();
			TreeColumn treeColumn9 = new TreeColumn();
			TreeColumn treeColumn10 = new TreeColumn();
			TreeColumn treeColumn11 = new TreeColumn();
			TreeColumn treeColumn12 = new TreeColumn();
			TreeModel treeModel2 = new TreeModel();
			this.made = new NodeTextBox();
			this.tvExam = new MirenoTree();
			this.popupExam = new ContextMenuStrip(this.components);
			this.mnuExamAdd = new ToolStripMenuItem();
			this.toolStripSeparator9 = new ToolStripSeparator();
			this.mnuExamDelete = new ToolStripMenuItem();
			this.toolStripSeparator10 = new ToolStripSeparator();
			this.mnuExamEdit = new ToolStripMenuItem();
			this.mnuExamRestoreSep = new ToolStripSeparator();
			this.mnuExamRestore = new ToolStripMenuItem();
			this.lblExam = new Label();
			this.label1 = new Label();
			this.lblSubject = new Label();
			this.label2 = new Label();
			this.tvSubject = new MirenoTree();
			this.popupSubject = new ContextMenuStrip(this.components);
			this.mnuSubAdd = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.mnuSubDelete = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.mnuSubEdit = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.mnuSubPaper = new ToolStripMenuItem();
			this.mnuFull1 = new ToolStripSeparator();
			this.mnuSubScanner = new ToolStripMenuItem();
			this.mnuFull2 = new ToolStripSeparator();
			this.mnuSubTask = new ToolStripMenuItem();
			this.mnuFull3 = new ToolStripSeparator();
			this.mnuSubMarker = new ToolStripMenuItem();
			this.mnuSepAfterScore = new ToolStripSeparator();
			this.mnuQSyn = new ToolStripMenuItem();
			this.mnuOnlineSep = new ToolStripSeparator();
			this.mnuOnlineSetting = new ToolStripMenuItem();
			this.mnuSubScore1 = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.mnuSubScore2 = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.mnuSubScore3 = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.mnuExportOnline = new ToolStripMenuItem();
			this.tenmon = new NodeTextBox();
			this.slthuc = new NodeTextBox();
			this.mongop = new NodeCheckBox();
			this.xlgop = new NodeTextBox();
			this.caubd = new NodeTextBox();
			this.label3 = new Label();
			this.splitContainer1 = new SplitContainer();
			this.lblUpdate = new LinkLabel();
			this.bnExamDelete = new MirenoMenuButton();
			this.bnExamAdd = new MirenoMenuButton();
			this.bnExamEdit = new MirenoMenuButton();
			this.bnSubDelete = new MirenoMenuButton();
			this.bnSubEdit = new MirenoMenuButton();
			this.bnSubAdd = new MirenoMenuButton();
			this.bnBank = new MirenoMenuButton();
			this.bnQuit = new MirenoMenuButton();
			this.bnSys = new MirenoMenuButton();
			this.popupSys = new ContextMenuStrip(this.components);
			this.bnTemplate = new ToolStripMenuItem();
			this.bnAbout = new ToolStripMenuItem();
			this.bnRemote = new ToolStripMenuItem();
			this.mnuSepOnline1 = new ToolStripSeparator();
			this.mnuStudent = new ToolStripMenuItem();
			this.mnuSepOnline2 = new ToolStripSeparator();
			this.bnHelp = new ToolStripMenuItem();
			this.bnRestore = new ToolStripMenuItem();
			this.bnReportDesign = new ToolStripMenuItem();
			this.mnuPrintInfo = new ToolStripMenuItem();
			this.mnuSetting = new ToolStripMenuItem();
			this.bnScore = new MirenoMenuButton();
			this.bnEditTask = new MirenoMenuButton();
			this.bnScanner = new MirenoMenuButton();
			this.bnSubjectList = new MirenoMenuButton();
			nodeTextBox1 = new NodeTextBox();
			nodeTextBox2 = new NodeTextBox();
			nodeTextBox3 = new NodeTextBox();
			nodeTextBox4 = new NodeTextBox();
			nodeTextBox5 = new NodeTextBox();
			nodeTextBox6 = new NodeTextBox();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			this.popupExam.SuspendLayout();
			this.popupSubject.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.popupSys.SuspendLayout();
			this.SuspendLayout();
			// 
			// gLine1
			// 
			this.gLine1.Size = new Size(800, 2);
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new Point(0, 588);
			this.LineLabel.Visible = false;
			// 
			// shadow
			// 
			this.shadow.BackColor = Color.Transparent;
			this.shadow.ForeColor = Color.YellowGreen;
			this.shadow.Size = new Size(784, 20);
			this.shadow.Text = "Quản Lý Kỳ Thi - Môn Thi/Đề Thi Chuẩn";
			// 
			// images
			// 
			this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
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
			this.bnOK1.Location = new Point(343, 581);
			this.bnOK1.Visible = false;
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new Point(406, 581);
			this.bnExit1.Visible = false;
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new Size(782, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new Point(0, 589);
			this.stInfo.Size = new Size(782, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 662;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new Size(784, 20);
			this.lblTitle.Text = "Quản Lý Kỳ Thi - Môn Thi/Đề Thi Chuẩn";
			// 
			// nodeTextBox1
			// 
			nodeTextBox1.DataPropertyName = "NullString";
			nodeTextBox1.MaskedTexBox = null;
			// 
			// nodeTextBox2
			// 
			nodeTextBox2.Column = 1;
			nodeTextBox2.DataPropertyName = "Nbr";
			nodeTextBox2.MaskedTexBox = null;
			// 
			// nodeTextBox3
			// 
			nodeTextBox3.Column = 2;
			nodeTextBox3.DataPropertyName = "Descr";
			nodeTextBox3.MaskedTexBox = null;
			// 
			// nodeTextBox4
			// 
			nodeTextBox4.DataPropertyName = "NullString";
			nodeTextBox4.MaskedTexBox = null;
			// 
			// nodeTextBox5
			// 
			nodeTextBox5.Column = 2;
			nodeTextBox5.DataPropertyName = "Descr";
			nodeTextBox5.MaskedTexBox = null;
			// 
			// nodeTextBox6
			// 
			nodeTextBox6.Column = 4;
			nodeTextBox6.DataPropertyName = "NoOfQuestion";
			nodeTextBox6.MaskedTexBox = null;
			nodeTextBox6.TextAlign = HorizontalAlignment.Right;
			// 
			// made
			// 
			this.made.Column = 1;
			this.made.DataPropertyName = "Nbr";
			this.made.MaskedTexBox = null;
			// 
			// tvExam
			// 
			this.tvExam.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tvExam.BackColor = SystemColors.Window;
			this.tvExam.BgHeaderColor = SystemColors.Control;
			treeColumn1.BgColor = Color.White;
			treeColumn1.Header = "";
			treeColumn1.Width = 10;
			treeColumn2.BgColor = Color.White;
			treeColumn2.Header = "Mã kỳ thi";
			treeColumn2.Width = 100;
			treeColumn3.BgColor = Color.White;
			treeColumn3.Header = "Tên kỳ thi";
			treeColumn3.Width = 250;
			this.tvExam.Columns.Add(treeColumn1);
			this.tvExam.Columns.Add(treeColumn2);
			this.tvExam.Columns.Add(treeColumn3);
			this.tvExam.ColumnTextColor = Color.Navy;
			this.tvExam.ColumnTextFont = new Font("Tahoma", 8F, FontStyle.Bold);
			this.tvExam.ContextMenuStrip = this.popupExam;
			this.tvExam.Cursor = Cursors.Default;
			this.tvExam.DarkHeadLineColor = SystemColors.ControlDark;
			this.tvExam.DragDropMarkColor = Color.Black;
			this.tvExam.ForeColor = Color.Navy;
			this.tvExam.FullRowSelect = true;
			this.tvExam.GridLineColor = Color.LightGray;
			this.tvExam.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tvExam.LightHeadLineColor = SystemColors.ControlLightLight;
			this.tvExam.LineColor = SystemColors.ControlDark;
			this.tvExam.Location = new Point(0, 56);
			this.tvExam.Model = treeModel1;
			this.tvExam.Name = "tvExam";
			this.tvExam.NodeControls.Add(nodeTextBox1);
			this.tvExam.NodeControls.Add(nodeTextBox2);
			this.tvExam.NodeControls.Add(nodeTextBox3);
			this.tvExam.SelectedNode = null;
			this.tvExam.SelectionMode = TreeSelectionMode.MultiSameParent;
			this.tvExam.ShowColumnHeader = true;
			this.tvExam.ShowGrid = true;
			this.tvExam.ShowLines = false;
			this.tvExam.Size = new Size(191, 417);
			this.tvExam.TabIndex = 0;
			this.tvExam.TabStop = false;
			this.tvExam.UnselectWhenNullRow = false;
			this.tvExam.UseColumns = true;
			this.tvExam.DeleteKeyDown += new System.EventHandler(this.tvExam_DeleteKeyDown);
			this.tvExam.NodeMouseDoubleClick += new System.EventHandler<TreeNodeAdvMouseEventArgs>(this.tvExam_NodeMouseDoubleClick);
			this.tvExam.SelectionChanged += new System.EventHandler(this.tvExam_SelectionChanged);
			// 
			// popupExam
			// 
			this.popupExam.Font = new Font("Tahoma", 8F);
			this.popupExam.ImageScalingSize = new Size(20, 20);
			this.popupExam.Items.AddRange(new ToolStripItem[] {
			this.mnuExamAdd,
			this.toolStripSeparator9,
			this.mnuExamDelete,
			this.toolStripSeparator10,
			this.mnuExamEdit,
			this.mnuExamRestoreSep,
			this.mnuExamRestore});
			this.popupExam.Name = "contextMenu";
			this.popupExam.Size = new Size(229, 126);
			this.popupExam.Opening += new System.ComponentModel.CancelEventHandler(this.popupExam_Opening);
			// 
			// mnuExamAdd
			// 
			this.mnuExamAdd.Image = Properties.Resources.add;
			this.mnuExamAdd.Name = "mnuExamAdd";
			this.mnuExamAdd.Size = new Size(228, 26);
			this.mnuExamAdd.Text = "Thêm kỳ thi";
			this.mnuExamAdd.Click += new System.EventHandler(this.bnExamAdd_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new Size(225, 6);
			// 
			// mnuExamDelete
			// 
			this.mnuExamDelete.Image = Properties.Resources.DELETE;
			this.mnuExamDelete.Name = "mnuExamDelete";
			this.mnuExamDelete.Size = new Size(228, 26);
			this.mnuExamDelete.Text = "Xóa kỳ thi";
			this.mnuExamDelete.Click += new System.EventHandler(this.bnExamDelete_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new Size(225, 6);
			// 
			// mnuExamEdit
			// 
			this.mnuExamEdit.Image = Properties.Resources.kedit;
			this.mnuExamEdit.Name = "mnuExamEdit";
			this.mnuExamEdit.Size = new Size(228, 26);
			this.mnuExamEdit.Text = "Sửa thông tin kỳ thi";
			this.mnuExamEdit.Click += new System.EventHandler(this.bnExamEdit_Click);
			// 
			// mnuExamRestoreSep
			// 
			this.mnuExamRestoreSep.Name = "mnuExamRestoreSep";
			this.mnuExamRestoreSep.Size = new Size(225, 6);
			// 
			// mnuExamRestore
			// 
			this.mnuExamRestore.Image = Properties.Resources.restore2;
			this.mnuExamRestore.Name = "mnuExamRestore";
			this.mnuExamRestore.Size = new Size(228, 26);
			this.mnuExamRestore.Text = "Tạo kỳ thi từ kỳ thi mẫu";
			this.mnuExamRestore.Click += new System.EventHandler(this.mnuExamRestore_Click);
			// 
			// lblExam
			// 
			this.lblExam.BackColor = Color.White;
			this.lblExam.BorderStyle = BorderStyle.FixedSingle;
			this.lblExam.ForeColor = Color.Red;
			this.lblExam.Location = new Point(0, 24);
			this.lblExam.Name = "lblExam";
			this.lblExam.Size = new Size(282, 25);
			this.lblExam.TabIndex = 1;
			this.lblExam.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(-2, 6);
			this.label1.Name = "label1";
			this.label1.Size = new Size(94, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kỳ thi đang xử lý";
			// 
			// lblSubject
			// 
			this.lblSubject.BackColor = Color.White;
			this.lblSubject.BorderStyle = BorderStyle.FixedSingle;
			this.lblSubject.ForeColor = Color.Red;
			this.lblSubject.Location = new Point(0, 24);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new Size(468, 25);
			this.lblSubject.TabIndex = 2;
			this.lblSubject.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(-3, 6);
			this.label2.Name = "label2";
			this.label2.Size = new Size(125, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "Môn/Đề thi đang xử lý";
			// 
			// tvSubject
			// 
			this.tvSubject.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.tvSubject.BackColor = SystemColors.Window;
			this.tvSubject.BgHeaderColor = SystemColors.Control;
			treeColumn4.BgColor = Color.White;
			treeColumn4.Header = "";
			treeColumn4.Width = 10;
			treeColumn5.BgColor = Color.White;
			treeColumn5.Header = "Mã môn/đề thi chuẩn";
			treeColumn5.Width = 130;
			treeColumn6.BgColor = Color.White;
			treeColumn6.Header = "Tên môn/đề thi chuẩn";
			treeColumn6.Width = 200;
			treeColumn7.BgColor = Color.White;
			treeColumn7.Header = "Môn/Đề thi";
			treeColumn7.Width = 150;
			treeColumn8.BgColor = Color.White;
			treeColumn8.Header = "SL dự kiến";
			treeColumn8.TextAlign = HorizontalAlignment.Right;
			treeColumn8.Width = 70;
			treeColumn9.BgColor = Color.White;
			treeColumn9.Header = "SL nhập";
			treeColumn9.Width = 55;
			treeColumn10.BgColor = Color.White;
			treeColumn10.Header = "Mã môn/đề thi gộp";
			treeColumn10.TextAlign = HorizontalAlignment.Center;
			treeColumn10.Width = 130;
			treeColumn11.BgColor = Color.White;
			treeColumn11.Header = "XL môn/đề thi T.P";
			treeColumn11.TextAlign = HorizontalAlignment.Center;
			treeColumn11.Width = 150;
			treeColumn12.BgColor = Color.White;
			treeColumn12.Header = "Câu BĐ môn/đề thi T.P";
			treeColumn12.TextAlign = HorizontalAlignment.Center;
			treeColumn12.Width = 150;
			this.tvSubject.Columns.Add(treeColumn4);
			this.tvSubject.Columns.Add(treeColumn5);
			this.tvSubject.Columns.Add(treeColumn6);
			this.tvSubject.Columns.Add(treeColumn7);
			this.tvSubject.Columns.Add(treeColumn8);
			this.tvSubject.Columns.Add(treeColumn9);
			this.tvSubject.Columns.Add(treeColumn10);
			this.tvSubject.Columns.Add(treeColumn11);
			this.tvSubject.Columns.Add(treeColumn12);
			this.tvSubject.ColumnTextColor = Color.Navy;
			this.tvSubject.ColumnTextFont = new Font("Tahoma", 8F, FontStyle.Bold);
			this.tvSubject.ContextMenuStrip = this.popupSubject;
			this.tvSubject.Cursor = Cursors.Default;
			this.tvSubject.DarkHeadLineColor = SystemColors.ControlDark;
			this.tvSubject.DragDropMarkColor = Color.Black;
			this.tvSubject.ForeColor = Color.Navy;
			this.tvSubject.FullRowSelect = true;
			this.tvSubject.GridLineColor = Color.LightGray;
			this.tvSubject.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tvSubject.LightHeadLineColor = SystemColors.ControlLightLight;
			this.tvSubject.LineColor = SystemColors.ControlDark;
			this.tvSubject.Location = new Point(0, 56);
			this.tvSubject.MainColumn = 1;
			this.tvSubject.Model = treeModel2;
			this.tvSubject.Name = "tvSubject";
			this.tvSubject.NodeControls.Add(nodeTextBox4);
			this.tvSubject.NodeControls.Add(this.made);
			this.tvSubject.NodeControls.Add(nodeTextBox5);
			this.tvSubject.NodeControls.Add(this.tenmon);
			this.tvSubject.NodeControls.Add(nodeTextBox6);
			this.tvSubject.NodeControls.Add(this.slthuc);
			this.tvSubject.NodeControls.Add(this.mongop);
			this.tvSubject.NodeControls.Add(this.xlgop);
			this.tvSubject.NodeControls.Add(this.caubd);
			this.tvSubject.SelectedNode = null;
			this.tvSubject.SelectionMode = TreeSelectionMode.MultiSameParent;
			this.tvSubject.ShowColumnHeader = true;
			this.tvSubject.ShowGrid = true;
			this.tvSubject.ShowLines = false;
			this.tvSubject.ShowNodeToolTips = true;
			this.tvSubject.Size = new Size(539, 417);
			this.tvSubject.TabIndex = 1;
			this.tvSubject.TabStop = false;
			this.tvSubject.UnselectWhenNullRow = true;
			this.tvSubject.UseColumns = true;
			this.tvSubject.DeleteKeyDown += new System.EventHandler(this.tvExam_DeleteKeyDown);
			this.tvSubject.NodeMouseDoubleClick += new System.EventHandler<TreeNodeAdvMouseEventArgs>(this.tvSubject_NodeMouseDoubleClick);
			this.tvSubject.SelectionChanged += new System.EventHandler(this.tvSubject_SelectionChanged);
			// 
			// popupSubject
			// 
			this.popupSubject.Font = new Font("Tahoma", 8F);
			this.popupSubject.ImageScalingSize = new Size(20, 20);
			this.popupSubject.Items.AddRange(new ToolStripItem[] {
			this.mnuSubAdd,
			this.toolStripSeparator2,
			this.mnuSubDelete,
			this.toolStripSeparator1,
			this.mnuSubEdit,
			this.toolStripMenuItem1,
			this.mnuSubPaper,
			this.mnuFull1,
			this.mnuSubScanner,
			this.mnuFull2,
			this.mnuSubTask,
			this.mnuFull3,
			this.mnuSubMarker,
			this.mnuSepAfterScore,
			this.mnuQSyn,
			this.mnuOnlineSep,
			this.mnuOnlineSetting});
			this.popupSubject.Name = "contextMenu";
			this.popupSubject.Size = new Size(229, 286);
			this.popupSubject.Opening += new System.ComponentModel.CancelEventHandler(this.popupSubject_Opening);
			// 
			// mnuSubAdd
			// 
			this.mnuSubAdd.Image = Properties.Resources.add1;
			this.mnuSubAdd.Name = "mnuSubAdd";
			this.mnuSubAdd.Size = new Size(228, 26);
			this.mnuSubAdd.Text = "Thêm môn/đề thi chuẩn";
			this.mnuSubAdd.Click += new System.EventHandler(this.bnSubAdd_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(225, 6);
			// 
			// mnuSubDelete
			// 
			this.mnuSubDelete.Image = Properties.Resources.DELETE;
			this.mnuSubDelete.Name = "mnuSubDelete";
			this.mnuSubDelete.Size = new Size(228, 26);
			this.mnuSubDelete.Text = "Xóa môn/đề thi chuẩn";
			this.mnuSubDelete.Click += new System.EventHandler(this.bnSubDelete_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(225, 6);
			// 
			// mnuSubEdit
			// 
			this.mnuSubEdit.Image = Properties.Resources.edit;
			this.mnuSubEdit.Name = "mnuSubEdit";
			this.mnuSubEdit.Size = new Size(228, 26);
			this.mnuSubEdit.Text = "Sửa thông tin";
			this.mnuSubEdit.Click += new System.EventHandler(this.bnSubEdit_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(225, 6);
			// 
			// mnuSubPaper
			// 
			this.mnuSubPaper.Image = Properties.Resources.hoanvi;
			this.mnuSubPaper.Name = "mnuSubPaper";
			this.mnuSubPaper.Size = new Size(228, 26);
			this.mnuSubPaper.Text = "Xem/Sửa && In đề thi";
			this.mnuSubPaper.Click += new System.EventHandler(this.bnBank_Click);
			// 
			// mnuFull1
			// 
			this.mnuFull1.Name = "mnuFull1";
			this.mnuFull1.Size = new Size(225, 6);
			// 
			// mnuSubScanner
			// 
			this.mnuSubScanner.Image = Properties.Resources.scan;
			this.mnuSubScanner.Name = "mnuSubScanner";
			this.mnuSubScanner.Size = new Size(228, 26);
			this.mnuSubScanner.Text = "Nhận dạng bài làm";
			this.mnuSubScanner.Click += new System.EventHandler(this.bnScanner_Click);
			// 
			// mnuFull2
			// 
			this.mnuFull2.Name = "mnuFull2";
			this.mnuFull2.Size = new Size(225, 6);
			// 
			// mnuSubTask
			// 
			this.mnuSubTask.Image = Properties.Resources.exam;
			this.mnuSubTask.Name = "mnuSubTask";
			this.mnuSubTask.Size = new Size(228, 26);
			this.mnuSubTask.Text = "Xử lý bài thi";
			this.mnuSubTask.Click += new System.EventHandler(this.bnEditTask_Click);
			// 
			// mnuFull3
			// 
			this.mnuFull3.Name = "mnuFull3";
			this.mnuFull3.Size = new Size(225, 6);
			// 
			// mnuSubMarker
			// 
			this.mnuSubMarker.Image = Properties.Resources.score;
			this.mnuSubMarker.Name = "mnuSubMarker";
			this.mnuSubMarker.Size = new Size(228, 26);
			this.mnuSubMarker.Text = "Chấm thi";
			this.mnuSubMarker.Click += new System.EventHandler(this.bnScore_Click);
			// 
			// mnuSepAfterScore
			// 
			this.mnuSepAfterScore.Name = "mnuSepAfterScore";
			this.mnuSepAfterScore.Size = new Size(225, 6);
			// 
			// mnuQSyn
			// 
			this.mnuQSyn.Name = "mnuQSyn";
			this.mnuQSyn.Size = new Size(228, 26);
			this.mnuQSyn.Text = "Đồng bộ câu hỏi";
			this.mnuQSyn.Click += new System.EventHandler(this.mnuQBank_Click);
			// 
			// mnuOnlineSep
			// 
			this.mnuOnlineSep.Name = "mnuOnlineSep";
			this.mnuOnlineSep.Size = new Size(225, 6);
			// 
			// mnuOnlineSetting
			// 
			this.mnuOnlineSetting.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuSubScore1,
			this.toolStripSeparator3,
			this.mnuSubScore2,
			this.toolStripSeparator4,
			this.mnuSubScore3,
			this.toolStripMenuItem2,
			this.mnuExportOnline});
			this.mnuOnlineSetting.Name = "mnuOnlineSetting";
			this.mnuOnlineSetting.Size = new Size(228, 26);
			this.mnuOnlineSetting.Text = "Hỗ trợ thi trực tuyến";
			// 
			// mnuSubScore1
			// 
			this.mnuSubScore1.Name = "mnuSubScore1";
			this.mnuSubScore1.Size = new Size(245, 26);
			this.mnuSubScore1.Text = "Định nghĩa phần tự chọn";
			this.mnuSubScore1.Click += new System.EventHandler(this.mnuSubScore1_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(242, 6);
			// 
			// mnuSubScore2
			// 
			this.mnuSubScore2.Name = "mnuSubScore2";
			this.mnuSubScore2.Size = new Size(245, 26);
			this.mnuSubScore2.Text = "Định nghĩa mô hình chấm";
			this.mnuSubScore2.Click += new System.EventHandler(this.mnuSubScore2_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(242, 6);
			// 
			// mnuSubScore3
			// 
			this.mnuSubScore3.Name = "mnuSubScore3";
			this.mnuSubScore3.Size = new Size(245, 26);
			this.mnuSubScore3.Text = "Nhập thang điểm";
			this.mnuSubScore3.Click += new System.EventHandler(this.mnuSubScore3_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(242, 6);
			// 
			// mnuExportOnline
			// 
			this.mnuExportOnline.Name = "mnuExportOnline";
			this.mnuExportOnline.Size = new Size(245, 26);
			this.mnuExportOnline.Text = "Xuất đề cho thi trực tuyến";
			this.mnuExportOnline.Click += new System.EventHandler(this.mnuExportOnline_Click);
			// 
			// tenmon
			// 
			this.tenmon.Column = 3;
			this.tenmon.DataPropertyName = "ParentDescr";
			this.tenmon.MaskedTexBox = null;
			// 
			// slthuc
			// 
			this.slthuc.Column = 5;
			this.slthuc.DataPropertyName = "RealNumOfQuests";
			this.slthuc.MaskedTexBox = null;
			this.slthuc.TextAlign = HorizontalAlignment.Right;
			// 
			// mongop
			// 
			this.mongop.Column = 6;
			this.mongop.DataPropertyName = "IsMergedSubjects";
			this.mongop.EditEnabled = false;
			// 
			// xlgop
			// 
			this.xlgop.Column = 7;
			this.xlgop.DataPropertyName = "ProcessAll";
			this.xlgop.MaskedTexBox = null;
			this.xlgop.TextAlign = HorizontalAlignment.Center;
			// 
			// caubd
			// 
			this.caubd.Column = 8;
			this.caubd.DataPropertyName = "StartGroup";
			this.caubd.MaskedTexBox = null;
			this.caubd.TextAlign = HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
			this.label3.BackColor = Color.FromArgb(128, 128, 255);
			this.label3.ForeColor = Color.Navy;
			this.label3.Location = new Point(-5, 547);
			this.label3.Name = "label3";
			this.label3.Size = new Size(797, 1);
			this.label3.TabIndex = 72;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.splitContainer1.Location = new Point(18, 26);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.tvExam);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.lblExam);
			this.splitContainer1.Panel2.Controls.Add(this.tvSubject);
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Panel2.Controls.Add(this.lblSubject);
			this.splitContainer1.Panel2.Controls.Add(this.lblUpdate);
			this.splitContainer1.Size = new Size(746, 473);
			this.splitContainer1.SplitterDistance = 191;
			this.splitContainer1.SplitterWidth = 8;
			this.splitContainer1.TabIndex = 73;
			// 
			// lblUpdate
			// 
			this.lblUpdate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.lblUpdate.AutoSize = true;
			this.lblUpdate.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdate.LinkArea = new LinkArea(0, 32);
			this.lblUpdate.Location = new Point(333, 2);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.Size = new Size(206, 22);
			this.lblUpdate.TabIndex = 91;
			this.lblUpdate.TabStop = true;
			this.lblUpdate.Text = "Mời tải về bản cập nhật mới!";
			this.lblUpdate.UseCompatibleTextRendering = true;
			this.lblUpdate.Visible = false;
			this.lblUpdate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblUpdate_LinkClicked);
			// 
			// bnExamDelete
			// 
			this.bnExamDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.bnExamDelete.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnExamDelete.BackColor = Color.Transparent;
			this.bnExamDelete.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnExamDelete.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnExamDelete.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnExamDelete.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnExamDelete.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnExamDelete.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnExamDelete.FadingSpeed = 35;
			this.bnExamDelete.FlatAppearance.BorderSize = 0;
			this.bnExamDelete.FlatStyle = FlatStyle.Flat;
			this.bnExamDelete.ForeColor = Color.Navy;
			this.bnExamDelete.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnExamDelete.Image = ((Image)(resources.GetObject("bnExamDelete.Image")));
			this.bnExamDelete.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnExamDelete.ImageOffset = 0;
			this.bnExamDelete.IsPressed = false;
			this.bnExamDelete.KeepPress = false;
			this.bnExamDelete.Location = new Point(221, 514);
			this.bnExamDelete.MaxImageSize = new Point(0, 0);
			this.bnExamDelete.MenuPos = new Point(0, 0);
			this.bnExamDelete.Name = "bnExamDelete";
			this.bnExamDelete.Radius = 4;
			this.bnExamDelete.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnExamDelete.Size = new Size(79, 26);
			this.bnExamDelete.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnExamDelete.SplitDistance = 0;
			this.bnExamDelete.TabIndex = 3;
			this.bnExamDelete.Text = "Xóa";
			this.bnExamDelete.Title = "";
			this.bnExamDelete.UseVisualStyleBackColor = true;
			this.bnExamDelete.Click += new System.EventHandler(this.bnExamDelete_Click);
			// 
			// bnExamAdd
			// 
			this.bnExamAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.bnExamAdd.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnExamAdd.BackColor = Color.Transparent;
			this.bnExamAdd.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnExamAdd.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnExamAdd.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnExamAdd.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnExamAdd.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnExamAdd.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnExamAdd.FadingSpeed = 35;
			this.bnExamAdd.FlatAppearance.BorderSize = 0;
			this.bnExamAdd.FlatStyle = FlatStyle.Flat;
			this.bnExamAdd.ForeColor = Color.Navy;
			this.bnExamAdd.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnExamAdd.Image = ((Image)(resources.GetObject("bnExamAdd.Image")));
			this.bnExamAdd.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnExamAdd.ImageOffset = 0;
			this.bnExamAdd.IsPressed = false;
			this.bnExamAdd.KeepPress = false;
			this.bnExamAdd.Location = new Point(18, 514);
			this.bnExamAdd.MaxImageSize = new Point(0, 0);
			this.bnExamAdd.MenuPos = new Point(0, 0);
			this.bnExamAdd.Name = "bnExamAdd";
			this.bnExamAdd.Radius = 4;
			this.bnExamAdd.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnExamAdd.Size = new Size(79, 26);
			this.bnExamAdd.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnExamAdd.SplitDistance = 0;
			this.bnExamAdd.TabIndex = 1;
			this.bnExamAdd.Text = "Thêm";
			this.bnExamAdd.Title = "";
			this.bnExamAdd.UseVisualStyleBackColor = true;
			this.bnExamAdd.Click += new System.EventHandler(this.bnExamAdd_Click);
			// 
			// bnExamEdit
			// 
			this.bnExamEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.bnExamEdit.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnExamEdit.BackColor = Color.Transparent;
			this.bnExamEdit.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnExamEdit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnExamEdit.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnExamEdit.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnExamEdit.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnExamEdit.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnExamEdit.FadingSpeed = 35;
			this.bnExamEdit.FlatAppearance.BorderSize = 0;
			this.bnExamEdit.FlatStyle = FlatStyle.Flat;
			this.bnExamEdit.ForeColor = Color.Navy;
			this.bnExamEdit.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnExamEdit.Image = Properties.Resources.kedit;
			this.bnExamEdit.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnExamEdit.ImageOffset = 0;
			this.bnExamEdit.IsPressed = false;
			this.bnExamEdit.KeepPress = false;
			this.bnExamEdit.Location = new Point(118, 514);
			this.bnExamEdit.MaxImageSize = new Point(0, 0);
			this.bnExamEdit.MenuPos = new Point(0, 0);
			this.bnExamEdit.Name = "bnExamEdit";
			this.bnExamEdit.Radius = 4;
			this.bnExamEdit.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnExamEdit.Size = new Size(79, 26);
			this.bnExamEdit.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnExamEdit.SplitDistance = 0;
			this.bnExamEdit.TabIndex = 2;
			this.bnExamEdit.Text = "Sửa";
			this.bnExamEdit.Title = "";
			this.bnExamEdit.UseVisualStyleBackColor = true;
			this.bnExamEdit.Click += new System.EventHandler(this.bnExamEdit_Click);
			// 
			// bnSubDelete
			// 
			this.bnSubDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.bnSubDelete.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnSubDelete.BackColor = Color.Transparent;
			this.bnSubDelete.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnSubDelete.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnSubDelete.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnSubDelete.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnSubDelete.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnSubDelete.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnSubDelete.FadingSpeed = 35;
			this.bnSubDelete.FlatAppearance.BorderSize = 0;
			this.bnSubDelete.FlatStyle = FlatStyle.Flat;
			this.bnSubDelete.ForeColor = Color.Navy;
			this.bnSubDelete.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnSubDelete.Image = Properties.Resources.DELETE;
			this.bnSubDelete.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnSubDelete.ImageOffset = 0;
			this.bnSubDelete.IsPressed = false;
			this.bnSubDelete.KeepPress = false;
			this.bnSubDelete.Location = new Point(511, 514);
			this.bnSubDelete.MaxImageSize = new Point(0, 0);
			this.bnSubDelete.MenuPos = new Point(0, 0);
			this.bnSubDelete.Name = "bnSubDelete";
			this.bnSubDelete.Radius = 4;
			this.bnSubDelete.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnSubDelete.Size = new Size(89, 26);
			this.bnSubDelete.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnSubDelete.SplitDistance = 0;
			this.bnSubDelete.TabIndex = 6;
			this.bnSubDelete.Text = "Xóa";
			this.bnSubDelete.Title = "";
			this.bnSubDelete.UseVisualStyleBackColor = true;
			this.bnSubDelete.Click += new System.EventHandler(this.bnSubDelete_Click);
			// 
			// bnSubEdit
			// 
			this.bnSubEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.bnSubEdit.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnSubEdit.BackColor = Color.Transparent;
			this.bnSubEdit.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnSubEdit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnSubEdit.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnSubEdit.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnSubEdit.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnSubEdit.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnSubEdit.FadingSpeed = 35;
			this.bnSubEdit.FlatAppearance.BorderSize = 0;
			this.bnSubEdit.FlatStyle = FlatStyle.Flat;
			this.bnSubEdit.ForeColor = Color.Navy;
			this.bnSubEdit.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnSubEdit.Image = Properties.Resources.kedit;
			this.bnSubEdit.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnSubEdit.ImageOffset = 0;
			this.bnSubEdit.IsPressed = false;
			this.bnSubEdit.KeepPress = false;
			this.bnSubEdit.Location = new Point(408, 515);
			this.bnSubEdit.MaxImageSize = new Point(0, 0);
			this.bnSubEdit.MenuPos = new Point(0, 0);
			this.bnSubEdit.Name = "bnSubEdit";
			this.bnSubEdit.Radius = 4;
			this.bnSubEdit.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnSubEdit.Size = new Size(89, 26);
			this.bnSubEdit.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnSubEdit.SplitDistance = 0;
			this.bnSubEdit.TabIndex = 5;
			this.bnSubEdit.Text = "Sửa";
			this.bnSubEdit.Title = "";
			this.bnSubEdit.UseVisualStyleBackColor = true;
			this.bnSubEdit.Click += new System.EventHandler(this.bnSubEdit_Click);
			// 
			// bnSubAdd
			// 
			this.bnSubAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.bnSubAdd.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnSubAdd.BackColor = Color.Transparent;
			this.bnSubAdd.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnSubAdd.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnSubAdd.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnSubAdd.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnSubAdd.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnSubAdd.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnSubAdd.FadingSpeed = 35;
			this.bnSubAdd.FlatAppearance.BorderSize = 0;
			this.bnSubAdd.FlatStyle = FlatStyle.Flat;
			this.bnSubAdd.ForeColor = Color.Navy;
			this.bnSubAdd.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnSubAdd.Image = ((Image)(resources.GetObject("bnSubAdd.Image")));
			this.bnSubAdd.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnSubAdd.ImageOffset = 0;
			this.bnSubAdd.IsPressed = false;
			this.bnSubAdd.KeepPress = false;
			this.bnSubAdd.Location = new Point(308, 514);
			this.bnSubAdd.MaxImageSize = new Point(0, 0);
			this.bnSubAdd.MenuPos = new Point(0, 0);
			this.bnSubAdd.Name = "bnSubAdd";
			this.bnSubAdd.Radius = 4;
			this.bnSubAdd.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnSubAdd.Size = new Size(89, 26);
			this.bnSubAdd.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnSubAdd.SplitDistance = 0;
			this.bnSubAdd.TabIndex = 4;
			this.bnSubAdd.Text = "Thêm";
			this.bnSubAdd.Title = "";
			this.bnSubAdd.UseVisualStyleBackColor = true;
			this.bnSubAdd.Click += new System.EventHandler(this.bnSubAdd_Click);
			// 
			// bnBank
			// 
			this.bnBank.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.bnBank.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnBank.BackColor = Color.Transparent;
			this.bnBank.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnBank.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnBank.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnBank.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnBank.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnBank.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnBank.FadingSpeed = 35;
			this.bnBank.FlatAppearance.BorderSize = 0;
			this.bnBank.FlatStyle = FlatStyle.Flat;
			this.bnBank.ForeColor = Color.Navy;
			this.bnBank.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnBank.Image = Properties.Resources.make_print;
			this.bnBank.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnBank.ImageOffset = 0;
			this.bnBank.IsPressed = false;
			this.bnBank.KeepPress = false;
			this.bnBank.Location = new Point(661, 514);
			this.bnBank.MaxImageSize = new Point(0, 0);
			this.bnBank.MenuPos = new Point(0, 0);
			this.bnBank.Name = "bnBank";
			this.bnBank.Radius = 4;
			this.bnBank.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnBank.Size = new Size(103, 26);
			this.bnBank.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnBank.SplitDistance = 0;
			this.bnBank.TabIndex = 7;
			this.bnBank.Text = "Tạo/In đề thi";
			this.bnBank.Title = "";
			this.bnBank.UseVisualStyleBackColor = true;
			this.bnBank.Click += new System.EventHandler(this.bnBank_Click);
			// 
			// bnQuit
			// 
			this.bnQuit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.bnQuit.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnQuit.BackColor = Color.Transparent;
			this.bnQuit.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnQuit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnQuit.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnQuit.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnQuit.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnQuit.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnQuit.FadingSpeed = 35;
			this.bnQuit.FlatAppearance.BorderSize = 0;
			this.bnQuit.FlatStyle = FlatStyle.Flat;
			this.bnQuit.ForeColor = Color.Navy;
			this.bnQuit.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnQuit.Image = Properties.Resources.off;
			this.bnQuit.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnQuit.ImageOffset = 0;
			this.bnQuit.IsPressed = false;
			this.bnQuit.KeepPress = false;
			this.bnQuit.Location = new Point(661, 558);
			this.bnQuit.MaxImageSize = new Point(0, 0);
			this.bnQuit.MenuPos = new Point(0, 0);
			this.bnQuit.Name = "bnQuit";
			this.bnQuit.Radius = 4;
			this.bnQuit.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnQuit.Size = new Size(103, 26);
			this.bnQuit.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnQuit.SplitDistance = 0;
			this.bnQuit.TabIndex = 12;
			this.bnQuit.Text = "Thoát";
			this.bnQuit.Title = "";
			this.bnQuit.UseVisualStyleBackColor = true;
			this.bnQuit.Click += new System.EventHandler(this.bnQuit_Click);
			// 
			// bnSys
			// 
			this.bnSys.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.bnSys.Arrow = MirenoMenuButton.e_arrow.ToDown;
			this.bnSys.BackColor = Color.Transparent;
			this.bnSys.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnSys.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnSys.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnSys.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnSys.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnSys.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnSys.ContextMenuStrip = this.popupSys;
			this.bnSys.FadingSpeed = 35;
			this.bnSys.FlatAppearance.BorderSize = 0;
			this.bnSys.FlatStyle = FlatStyle.Flat;
			this.bnSys.ForeColor = Color.Navy;
			this.bnSys.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnSys.Image = Properties.Resources.system;
			this.bnSys.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnSys.ImageOffset = 0;
			this.bnSys.IsPressed = false;
			this.bnSys.KeepPress = false;
			this.bnSys.Location = new Point(17, 558);
			this.bnSys.MaxImageSize = new Point(0, 0);
			this.bnSys.MenuPos = new Point(0, 0);
			this.bnSys.Name = "bnSys";
			this.bnSys.Radius = 4;
			this.bnSys.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnSys.Size = new Size(92, 26);
			this.bnSys.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnSys.SplitDistance = 16;
			this.bnSys.TabIndex = 8;
			this.bnSys.Text = "Hệ thống";
			this.bnSys.Title = "";
			this.bnSys.UseVisualStyleBackColor = true;
			this.bnSys.Click += new System.EventHandler(this.bnSys_Click);
			// 
			// popupSys
			// 
			this.popupSys.BackColor = Color.FromArgb(186, 209, 240);
			this.popupSys.Font = new Font("Tahoma", 8F);
			this.popupSys.ImageScalingSize = new Size(20, 20);
			this.popupSys.Items.AddRange(new ToolStripItem[] {
			this.bnTemplate,
			this.bnAbout,
			this.bnRemote,
			this.mnuSepOnline1,
			this.mnuStudent,
			this.mnuSepOnline2,
			this.bnHelp,
			this.bnRestore,
			this.bnReportDesign,
			this.mnuPrintInfo});
			this.popupSys.Name = "popupSys";
			this.popupSys.Size = new Size(355, 224);
			// 
			// bnTemplate
			// 
			this.bnTemplate.Image = Properties.Resources.gtk_paste;
			this.bnTemplate.Name = "bnTemplate";
			this.bnTemplate.Size = new Size(354, 26);
			this.bnTemplate.Text = "Định dạng trang in";
			this.bnTemplate.Click += new System.EventHandler(this.bnTemplate_Click);
			// 
			// bnAbout
			// 
			this.bnAbout.Image = Properties.Resources.about;
			this.bnAbout.Name = "bnAbout";
			this.bnAbout.Size = new Size(354, 26);
			this.bnAbout.Text = "Thông tin sản phẩm";
			this.bnAbout.Click += new System.EventHandler(this.bnAbout_Click);
			// 
			// bnRemote
			// 
			this.bnRemote.Image = Properties.Resources.about;
			this.bnRemote.Name = "bnRemote";
			this.bnRemote.Size = new Size(354, 26);
			this.bnRemote.Text = "Cho phép tác giả truy cập từ xa";
			this.bnRemote.Click += new System.EventHandler(this.bnRemote_Click);
			// 
			// mnuSepOnline1
			// 
			this.mnuSepOnline1.Name = "mnuSepOnline1";
			this.mnuSepOnline1.Size = new Size(351, 6);
			// 
			// mnuStudent
			// 
			this.mnuStudent.Name = "mnuStudent";
			this.mnuStudent.Size = new Size(354, 26);
			this.mnuStudent.Text = "Xem/Sửa danh sách thí sinh";
			this.mnuStudent.Click += new System.EventHandler(this.mnuStudent_Click);
			// 
			// mnuSepOnline2
			// 
			this.mnuSepOnline2.Name = "mnuSepOnline2";
			this.mnuSepOnline2.Size = new Size(351, 6);
			// 
			// bnHelp
			// 
			this.bnHelp.Image = Properties.Resources.Help3;
			this.bnHelp.Name = "bnHelp";
			this.bnHelp.Size = new Size(354, 26);
			this.bnHelp.Text = "Hướng dẫn sử dụng";
			this.bnHelp.Click += new System.EventHandler(this.bnHelp_Click);
			// 
			// bnRestore
			// 
			this.bnRestore.Image = Properties.Resources.restore2;
			this.bnRestore.Name = "bnRestore";
			this.bnRestore.Size = new Size(354, 26);
			this.bnRestore.Text = "Phục hồi kỳ thi mẫu";
			this.bnRestore.Click += new System.EventHandler(this.mnuExamRestore_Click);
			// 
			// bnReportDesign
			// 
			this.bnReportDesign.Name = "bnReportDesign";
			this.bnReportDesign.Size = new Size(354, 26);
			this.bnReportDesign.Text = "Chỉnh sửa báo biểu (trong thư mục Reports)";
			this.bnReportDesign.Click += new System.EventHandler(this.bnReportDesign_Click);
			// 
			// mnuPrintInfo
			// 
			this.mnuPrintInfo.Name = "mnuPrintInfo";
			this.mnuPrintInfo.Size = new Size(354, 26);
			this.mnuPrintInfo.Text = "Chỉnh sửa thông tin in báo biểu";
			this.mnuPrintInfo.Click += new System.EventHandler(this.mnuPrintInfo_Click);
			// 
			// mnuSetting
			// 
			this.mnuSetting.Name = "mnuSetting";
			this.mnuSetting.Size = new Size(169, 22);
			this.mnuSetting.Text = "Chuẩn bị kỳ thi";
			this.mnuSetting.Click += new System.EventHandler(this.mnuSetting_Click);
			// 
			// bnScore
			// 
			this.bnScore.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.bnScore.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnScore.BackColor = Color.Transparent;
			this.bnScore.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnScore.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnScore.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnScore.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnScore.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnScore.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnScore.FadingSpeed = 35;
			this.bnScore.FlatAppearance.BorderSize = 0;
			this.bnScore.FlatStyle = FlatStyle.Flat;
			this.bnScore.ForeColor = Color.Navy;
			this.bnScore.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnScore.Image = Properties.Resources.score;
			this.bnScore.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnScore.ImageOffset = 0;
			this.bnScore.IsPressed = false;
			this.bnScore.KeepPress = false;
			this.bnScore.Location = new Point(511, 558);
			this.bnScore.MaxImageSize = new Point(0, 0);
			this.bnScore.MenuPos = new Point(0, 0);
			this.bnScore.Name = "bnScore";
			this.bnScore.Radius = 4;
			this.bnScore.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnScore.Size = new Size(89, 26);
			this.bnScore.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnScore.SplitDistance = 0;
			this.bnScore.TabIndex = 11;
			this.bnScore.Text = "Chấm thi";
			this.bnScore.Title = "";
			this.bnScore.UseVisualStyleBackColor = true;
			this.bnScore.Click += new System.EventHandler(this.bnScore_Click);
			// 
			// bnEditTask
			// 
			this.bnEditTask.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.bnEditTask.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnEditTask.BackColor = Color.Transparent;
			this.bnEditTask.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnEditTask.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnEditTask.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnEditTask.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnEditTask.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnEditTask.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnEditTask.FadingSpeed = 35;
			this.bnEditTask.FlatAppearance.BorderSize = 0;
			this.bnEditTask.FlatStyle = FlatStyle.Flat;
			this.bnEditTask.ForeColor = Color.Navy;
			this.bnEditTask.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnEditTask.Image = ((Image)(resources.GetObject("bnEditTask.Image")));
			this.bnEditTask.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnEditTask.ImageOffset = 0;
			this.bnEditTask.IsPressed = false;
			this.bnEditTask.KeepPress = false;
			this.bnEditTask.Location = new Point(408, 558);
			this.bnEditTask.MaxImageSize = new Point(0, 0);
			this.bnEditTask.MenuPos = new Point(0, 0);
			this.bnEditTask.Name = "bnEditTask";
			this.bnEditTask.Radius = 4;
			this.bnEditTask.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnEditTask.Size = new Size(89, 26);
			this.bnEditTask.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnEditTask.SplitDistance = 0;
			this.bnEditTask.TabIndex = 10;
			this.bnEditTask.Text = "Xử lý";
			this.bnEditTask.Title = "";
			this.bnEditTask.UseVisualStyleBackColor = true;
			this.bnEditTask.Click += new System.EventHandler(this.bnEditTask_Click);
			// 
			// bnScanner
			// 
			this.bnScanner.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.bnScanner.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnScanner.BackColor = Color.Transparent;
			this.bnScanner.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnScanner.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnScanner.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnScanner.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnScanner.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnScanner.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnScanner.FadingSpeed = 35;
			this.bnScanner.FlatAppearance.BorderSize = 0;
			this.bnScanner.FlatStyle = FlatStyle.Flat;
			this.bnScanner.ForeColor = Color.Navy;
			this.bnScanner.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnScanner.Image = Properties.Resources.scan;
			this.bnScanner.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnScanner.ImageOffset = 0;
			this.bnScanner.IsPressed = false;
			this.bnScanner.KeepPress = false;
			this.bnScanner.Location = new Point(308, 558);
			this.bnScanner.MaxImageSize = new Point(0, 0);
			this.bnScanner.MenuPos = new Point(0, 0);
			this.bnScanner.Name = "bnScanner";
			this.bnScanner.Radius = 4;
			this.bnScanner.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnScanner.Size = new Size(89, 26);
			this.bnScanner.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnScanner.SplitDistance = 0;
			this.bnScanner.TabIndex = 9;
			this.bnScanner.Text = "Nhận dạng";
			this.bnScanner.Title = "";
			this.bnScanner.UseVisualStyleBackColor = true;
			this.bnScanner.Click += new System.EventHandler(this.bnScanner_Click);
			// 
			// bnSubjectList
			// 
			this.bnSubjectList.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.bnSubjectList.Arrow = MirenoMenuButton.e_arrow.None;
			this.bnSubjectList.BackColor = Color.Transparent;
			this.bnSubjectList.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnSubjectList.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnSubjectList.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnSubjectList.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnSubjectList.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnSubjectList.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnSubjectList.FadingSpeed = 35;
			this.bnSubjectList.FlatAppearance.BorderSize = 0;
			this.bnSubjectList.FlatStyle = FlatStyle.Flat;
			this.bnSubjectList.ForeColor = Color.Navy;
			this.bnSubjectList.GroupPos = MirenoMenuButton.e_groupPos.None;
			this.bnSubjectList.Image = ((Image)(resources.GetObject("bnSubjectList.Image")));
			this.bnSubjectList.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
			this.bnSubjectList.ImageOffset = 0;
			this.bnSubjectList.IsPressed = false;
			this.bnSubjectList.KeepPress = false;
			this.bnSubjectList.Location = new Point(118, 558);
			this.bnSubjectList.MaxImageSize = new Point(0, 0);
			this.bnSubjectList.MenuPos = new Point(0, 0);
			this.bnSubjectList.Name = "bnSubjectList";
			this.bnSubjectList.Radius = 4;
			this.bnSubjectList.ShowBase = MirenoMenuButton.e_showbase.No;
			this.bnSubjectList.Size = new Size(232, 26);
			this.bnSubjectList.SplitButton = MirenoMenuButton.e_splitbutton.No;
			this.bnSubjectList.SplitDistance = 0;
			this.bnSubjectList.TabIndex = 78;
			this.bnSubjectList.Text = "Quản lý môn học & Ngân hàng câu hỏi";
			this.bnSubjectList.Title = "";
			this.bnSubjectList.UseVisualStyleBackColor = true;
			this.bnSubjectList.Click += new System.EventHandler(this.bnSubjectList_Click);
			// 
			// MainFormMix
			// 
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.LightSkyBlue;
			this.ClientSize = new Size(782, 589);
			this.Controls.Add(this.bnSubjectList);
			this.Controls.Add(this.bnQuit);
			this.Controls.Add(this.bnScore);
			this.Controls.Add(this.bnEditTask);
			this.Controls.Add(this.bnScanner);
			this.Controls.Add(this.bnSys);
			this.Controls.Add(this.bnBank);
			this.Controls.Add(this.bnSubDelete);
			this.Controls.Add(this.bnSubEdit);
			this.Controls.Add(this.bnSubAdd);
			this.Controls.Add(this.bnExamDelete);
			this.Controls.Add(this.bnExamEdit);
			this.Controls.Add(this.bnExamAdd);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.label3);
			this.Name = "MainFormMix";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			this.WindowState = FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainFormMix_Load);
			this.Controls.SetChildIndex(this.gLine1, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.splitContainer1, 0);
			this.Controls.SetChildIndex(this.bnExamAdd, 0);
			this.Controls.SetChildIndex(this.bnExamEdit, 0);
			this.Controls.SetChildIndex(this.bnExamDelete, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.bnSubAdd, 0);
			this.Controls.SetChildIndex(this.bnSubEdit, 0);
			this.Controls.SetChildIndex(this.bnSubDelete, 0);
			this.Controls.SetChildIndex(this.bnBank, 0);
			this.Controls.SetChildIndex(this.bnSys, 0);
			this.Controls.SetChildIndex(this.bnScanner, 0);
			this.Controls.SetChildIndex(this.bnEditTask, 0);
			this.Controls.SetChildIndex(this.bnScore, 0);
			this.Controls.SetChildIndex(this.bnQuit, 0);
			this.Controls.SetChildIndex(this.bnSubjectList, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			this.popupExam.ResumeLayout(false);
			this.popupSubject.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.popupSys.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
