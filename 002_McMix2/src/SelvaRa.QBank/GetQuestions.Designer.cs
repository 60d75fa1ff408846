namespace SelvaRa.QBank
{
    using Aga.Controls.Tree;
    using Aga.Controls.Tree.NodeControls;
    using ElteLor.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    partial class GetQuestions
    {
        private Label label25;
        private NumericUpDown nPageSize;
        private NumericUpDown nPage;
        private Label label14;
        private MirenoComboBox cboSubject;
        private Label label1;
        private Label label2;
        public MirenoTree tvMain;
        private Aga.Controls.Tree.NodeControls.NodeTextBox lNbrNode;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox6;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox7;
        public MirenoTree tvLeft;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox rNbrNode;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox10;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox11;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox13;
        private MirenoCheckBox chkShowAll;
        private Label label3;
        private Label label4;
        private Label lblSeleted;
        private Label lblQuestions;
        protected MirenoMenuButton bnUnFilter;
        protected MirenoMenuButton bnFilter;
        protected MirenoMenuButton bnMove;
        protected MirenoMenuButton bnPageView;
        protected MirenoMenuButton bnAutoSelect;
        private ContextMenuStrip popMain;
        private ToolStripMenuItem mnuRemove;
        private ContextMenuStrip popLeft;
        private ToolStripMenuItem mnuSelect;
        private Label lblSubject;

        private IContainer components = null;

        //private Edit Forms
        private SelvaRa.Question.QEditor fq = new SelvaRa.Question.QEditor();

        #region VS code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GetQuestions));
            TreeColumn tLabelMain1 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn tLabelMain2 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn tLabelMain3 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn tLabelMain4 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn tLabelMain5 = new Aga.Controls.Tree.TreeColumn();
            TreeModel treeModelMain = new Aga.Controls.Tree.TreeModel();
            TreeColumn tLabelLeft1 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn tLabelLeft2 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn tLabelLeft3 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn tLabelLeft4 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn tLabelLeft5 = new Aga.Controls.Tree.TreeColumn();
            TreeModel treeModelLeft = new Aga.Controls.Tree.TreeModel();
            this.tvMain = new MirenoTree();
            this.popMain = new ContextMenuStrip(this.components);
            this.mnuRemove = new ToolStripMenuItem();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.rNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox10 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox11 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox13 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.lNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox7 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.label25 = new Label();
            this.nPageSize = new NumericUpDown();
            this.nPage = new NumericUpDown();
            this.label14 = new Label();
            this.cboSubject = new MirenoComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tvLeft = new MirenoTree();
            this.popLeft = new ContextMenuStrip(this.components);
            this.mnuSelect = new ToolStripMenuItem();
            this.chkShowAll = new MirenoCheckBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblSeleted = new Label();
            this.lblQuestions = new Label();
            this.bnUnFilter = new MirenoMenuButton();
            this.bnFilter = new MirenoMenuButton();
            this.bnMove = new MirenoMenuButton();
            this.bnPageView = new MirenoMenuButton();
            this.bnAutoSelect = new MirenoMenuButton();
            this.lblSubject = new Label();
            this.panelHeader.SuspendLayout();
            ((ISupportInitialize)this.statusBarPanel1).BeginInit();
            ((ISupportInitialize)this.statusBarPanel2).BeginInit();
            this.lblTitle.SuspendLayout();
            this.popMain.SuspendLayout();
            ((ISupportInitialize)(this.nPageSize)).BeginInit();
            ((ISupportInitialize)(this.nPage)).BeginInit();
            this.popLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(810, 2);
            // 
            // LineLabel
            // 
            this.LineLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LineLabel.Location = new System.Drawing.Point(-3, 518);
            this.LineLabel.Size = new System.Drawing.Size(805, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(794, 20);
            this.shadow.Text = "Chọn Câu Hỏi Cho Đề Thi";
            // 
            // images
            // 
            this.images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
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
            this.bnOK1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(616, 530);
            this.bnOK1.Click += new EventHandler(this.bnOK1_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(694, 530);
            this.bnExit1.Click += new EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 564);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(794, 20);
            this.lblTitle.Text = "Chọn Câu Hỏi Cho Đề Thi";
            // 
            // tvMain
            // 
            this.tvMain.AllowDrop = true;
            this.tvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvMain.BackColor = System.Drawing.Color.White;
            this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            tLabelMain1.BgColor = System.Drawing.Color.Gainsboro;
            tLabelMain1.Header = "";
            tLabelMain1.Width = 30;
            tLabelMain2.BgColor = System.Drawing.Color.White;
            tLabelMain2.Header = "Mã câu hỏi";
            tLabelMain2.TextAlign = HorizontalAlignment.Center;
            tLabelMain2.Width = 150;
            tLabelMain3.BgColor = System.Drawing.Color.White;
            tLabelMain3.Header = "ĐVKT";
            tLabelMain3.Width = 70;
            tLabelMain4.BgColor = System.Drawing.Color.White;
            tLabelMain4.Header = "Độ khó";
            tLabelMain4.Width = 70;
            tLabelMain5.BgColor = System.Drawing.Color.White;
            tLabelMain5.Header = "Đ.A";
            tLabelMain5.TextAlign = HorizontalAlignment.Center;
            tLabelMain5.Width = 30;
            this.tvMain.Columns.Add(tLabelMain1);
            this.tvMain.Columns.Add(tLabelMain2);
            this.tvMain.Columns.Add(tLabelMain3);
            this.tvMain.Columns.Add(tLabelMain4);
            this.tvMain.Columns.Add(tLabelMain5);
            this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMain.ContextMenuStrip = this.popMain;
            this.tvMain.Cursor = Cursors.Default;
            this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvMain.ForeColor = System.Drawing.Color.Navy;
            this.tvMain.FullRowSelect = true;
            this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Location = new System.Drawing.Point(397, 93);
            this.tvMain.MainColumn = 1;
            this.tvMain.Model = treeModelMain;
            this.tvMain.Name = "tvMain";
            this.tvMain.NodeControls.Add(this.nodeTextBox1);
            this.tvMain.NodeControls.Add(this.rNbrNode);
            this.tvMain.NodeControls.Add(this.nodeTextBox10);
            this.tvMain.NodeControls.Add(this.nodeTextBox11);
            this.tvMain.NodeControls.Add(this.nodeTextBox13);
            this.tvMain.SelectedNode = null;
            this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvMain.ShowColumnHeader = true;
            this.tvMain.ShowGrid = true;
            this.tvMain.ShowNodeToolTips = true;
            this.tvMain.Size = new System.Drawing.Size(369, 411);
            this.tvMain.TabIndex = 4;
            this.tvMain.Text = "treeViewAdv1";
            this.tvMain.UnselectWhenNullRow = true;
            this.tvMain.UseColumns = true;
            this.tvMain.ItemDrag += new ItemDragEventHandler(this.tvMain_ItemDrag);
            this.tvMain.DragDrop += new DragEventHandler(this.tvMain_DragDrop);
            this.tvMain.DragOver += new DragEventHandler(this.tvMain_DragOver);
            this.tvMain.MouseDown += new MouseEventHandler(this.tvMain_MouseDown);
            // 
            // popMain
            // 
            this.popMain.Items.AddRange(new ToolStripItem[] {
            this.mnuRemove});
            this.popMain.Name = "popMain";
            this.popMain.Size = new System.Drawing.Size(169, 26);
            this.popMain.Opening += new CancelEventHandler(this.popMain_Opening);
            // 
            // mnuRemove
            // 
            this.mnuRemove.Name = "mnuRemove";
            this.mnuRemove.Size = new System.Drawing.Size(168, 22);
            this.mnuRemove.Text = "Loại ra khỏi đề thi";
            this.mnuRemove.Click += new EventHandler(this.mnuRemove_Click);
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "OrderNo";
            this.nodeTextBox1.MaskedTexBox = null;
            // 
            // rNbrNode
            // 
            this.rNbrNode.Column = 1;
            this.rNbrNode.DataPropertyName = "Nbr";
            this.rNbrNode.MaskedTexBox = null;
            // 
            // nodeTextBox10
            // 
            this.nodeTextBox10.Column = 2;
            this.nodeTextBox10.DataPropertyName = "QClass";
            this.nodeTextBox10.MaskedTexBox = null;
            // 
            // nodeTextBox11
            // 
            this.nodeTextBox11.Column = 3;
            this.nodeTextBox11.DataPropertyName = "Diff";
            this.nodeTextBox11.MaskedTexBox = null;
            // 
            // nodeTextBox13
            // 
            this.nodeTextBox13.Column = 4;
            this.nodeTextBox13.DataPropertyName = "TheAnswer";
            this.nodeTextBox13.MaskedTexBox = null;
            this.nodeTextBox13.TextAlign = HorizontalAlignment.Center;
            // 
            // lNbrNode
            // 
            this.lNbrNode.DataPropertyName = "Nbr";
            this.lNbrNode.MaskedTexBox = null;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.Column = 1;
            this.nodeTextBox3.DataPropertyName = "QClass";
            this.nodeTextBox3.MaskedTexBox = null;
            // 
            // nodeTextBox4
            // 
            this.nodeTextBox4.Column = 2;
            this.nodeTextBox4.DataPropertyName = "Diff";
            this.nodeTextBox4.MaskedTexBox = null;
            // 
            // nodeTextBox6
            // 
            this.nodeTextBox6.Column = 3;
            this.nodeTextBox6.DataPropertyName = "TheAnswer";
            this.nodeTextBox6.MaskedTexBox = null;
            this.nodeTextBox6.TextAlign = HorizontalAlignment.Center;
            // 
            // nodeTextBox7
            // 
            this.nodeTextBox7.Column = 4;
            this.nodeTextBox7.DataPropertyName = "Used";
            this.nodeTextBox7.MaskedTexBox = null;
            this.nodeTextBox7.TextAlign = HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Enabled = false;
            this.label25.ForeColor = System.Drawing.Color.Navy;
            this.label25.Location = new System.Drawing.Point(144, 62);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 13);
            this.label25.TabIndex = 15;
            this.label25.Text = "Số câu/trang";
            this.label25.Visible = false;
            // 
            // nPageSize
            // 
            this.nPageSize.Enabled = false;
            this.nPageSize.ForeColor = System.Drawing.Color.Navy;
            this.nPageSize.Location = new System.Drawing.Point(221, 58);
            this.nPageSize.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nPageSize.Name = "nPageSize";
            this.nPageSize.Size = new System.Drawing.Size(59, 20);
            this.nPageSize.TabIndex = 14;
            this.nPageSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nPageSize.Visible = false;
            this.nPageSize.ValueChanged += new EventHandler(this.nPageSize_ValueChanged);
            // 
            // nPage
            // 
            this.nPage.Enabled = false;
            this.nPage.ForeColor = System.Drawing.Color.Navy;
            this.nPage.Location = new System.Drawing.Point(79, 58);
            this.nPage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPage.Name = "nPage";
            this.nPage.Size = new System.Drawing.Size(59, 20);
            this.nPage.TabIndex = 13;
            this.nPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nPage.Visible = false;
            this.nPage.ValueChanged += new EventHandler(this.nPage_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Enabled = false;
            this.label14.ForeColor = System.Drawing.Color.Navy;
            this.label14.Location = new System.Drawing.Point(24, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = "Trang";
            this.label14.Visible = false;
            // 
            // cboSubject
            // 
            this.cboSubject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSubject.Enabled = false;
            this.cboSubject.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboSubject.ForeColor = System.Drawing.Color.Navy;
            this.cboSubject.FormattingEnabled = true;
            this.cboSubject.LimitToList = true;
            this.cboSubject.Location = new System.Drawing.Point(79, 58);
            this.cboSubject.MaxDropDownItems = 50;
            this.cboSubject.Name = "cboSubject";
            this.cboSubject.Size = new System.Drawing.Size(270, 21);
            this.cboSubject.TabIndex = 10;
            this.cboSubject.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(24, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Môn học";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(394, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Danh sách câu hỏi chọn cho đề thi";
            // 
            // tvLeft
            // 
            this.tvLeft.AllowDrop = true;
            this.tvLeft.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvLeft.BackColor = System.Drawing.Color.White;
            this.tvLeft.BgHeaderColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            tLabelLeft1.BgColor = System.Drawing.Color.White;
            tLabelLeft1.Header = "Mã câu hỏi";
            tLabelLeft1.TextAlign = HorizontalAlignment.Center;
            tLabelLeft1.Width = 90;
            tLabelLeft2.BgColor = System.Drawing.Color.White;
            tLabelLeft2.Header = "ĐVKT";
            tLabelLeft2.Width = 70;
            tLabelLeft3.BgColor = System.Drawing.Color.White;
            tLabelLeft3.Header = "Độ khó";
            tLabelLeft3.Width = 70;
            tLabelLeft4.BgColor = System.Drawing.Color.White;
            tLabelLeft4.Header = "Đ.A";
            tLabelLeft4.TextAlign = HorizontalAlignment.Center;
            tLabelLeft4.Width = 30;
            tLabelLeft5.BgColor = System.Drawing.Color.White;
            tLabelLeft5.Header = "Sử dụng";
            tLabelLeft5.Width = 60;
            this.tvLeft.Columns.Add(tLabelLeft1);
            this.tvLeft.Columns.Add(tLabelLeft2);
            this.tvLeft.Columns.Add(tLabelLeft3);
            this.tvLeft.Columns.Add(tLabelLeft4);
            this.tvLeft.Columns.Add(tLabelLeft5);
            this.tvLeft.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvLeft.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvLeft.ContextMenuStrip = this.popLeft;
            this.tvLeft.Cursor = Cursors.Default;
            this.tvLeft.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvLeft.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLeft.ForeColor = System.Drawing.Color.Navy;
            this.tvLeft.FullRowSelect = true;
            this.tvLeft.GridLineColor = System.Drawing.Color.LightGray;
            this.tvLeft.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvLeft.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvLeft.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvLeft.Location = new System.Drawing.Point(27, 93);
            this.tvLeft.Model = treeModelLeft;
            this.tvLeft.Name = "tvLeft";
            this.tvLeft.NodeControls.Add(this.lNbrNode);
            this.tvLeft.NodeControls.Add(this.nodeTextBox3);
            this.tvLeft.NodeControls.Add(this.nodeTextBox4);
            this.tvLeft.NodeControls.Add(this.nodeTextBox6);
            this.tvLeft.NodeControls.Add(this.nodeTextBox7);
            this.tvLeft.SelectedNode = null;
            this.tvLeft.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvLeft.ShowColumnHeader = true;
            this.tvLeft.ShowGrid = true;
            this.tvLeft.ShowNodeToolTips = true;
            this.tvLeft.Size = new System.Drawing.Size(349, 411);
            this.tvLeft.TabIndex = 19;
            this.tvLeft.Text = "treeViewAdv1";
            this.tvLeft.UnselectWhenNullRow = true;
            this.tvLeft.UseColumns = true;
            this.tvLeft.ItemDrag += new ItemDragEventHandler(this.tvLeft_ItemDrag);
            this.tvLeft.NodeMouseDoubleClick += new EventHandler<TreeNodeAdvMouseEventArgs>(this.tvLeft_NodeMouseDoubleClick);
            this.tvLeft.DragDrop += new DragEventHandler(this.tvLeft_DragDrop);
            this.tvLeft.DragOver += new DragEventHandler(this.tvLeft_DragOver);
            this.tvLeft.KeyUp += new KeyEventHandler(this.tvLeft_KeyUp);
            this.tvLeft.MouseDown += new MouseEventHandler(this.tvLeft_MouseDown);
            // 
            // popLeft
            // 
            this.popLeft.Items.AddRange(new ToolStripItem[] {
            this.mnuSelect});
            this.popLeft.Name = "popMain";
            this.popLeft.Size = new System.Drawing.Size(160, 26);
            this.popLeft.Opening += new CancelEventHandler(this.popLeft_Opening);
            // 
            // mnuSelect
            // 
            this.mnuSelect.Name = "mnuSelect";
            this.mnuSelect.Size = new System.Drawing.Size(159, 22);
            this.mnuSelect.Text = "Chọn cho đề thi";
            this.mnuSelect.Click += new EventHandler(this.mnuSelect_Click);
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.Enabled = false;
            this.chkShowAll.ForeColor = System.Drawing.Color.Navy;
            this.chkShowAll.Location = new System.Drawing.Point(344, 534);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Size = new System.Drawing.Size(93, 17);
            this.chkShowAll.TabIndex = 20;
            this.chkShowAll.Text = "Tất cả các hệ";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(394, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Số câu hỏi yêu cầu";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(624, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Số câu hỏi được chọn";
            // 
            // lblSeleted
            // 
            this.lblSeleted.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSeleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeleted.ForeColor = System.Drawing.Color.Red;
            this.lblSeleted.Location = new System.Drawing.Point(691, 60);
            this.lblSeleted.Name = "lblSeleted";
            this.lblSeleted.Size = new System.Drawing.Size(75, 18);
            this.lblSeleted.TabIndex = 24;
            this.lblSeleted.Text = "r";
            this.lblSeleted.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblQuestions
            // 
            this.lblQuestions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestions.ForeColor = System.Drawing.Color.Red;
            this.lblQuestions.Location = new System.Drawing.Point(503, 59);
            this.lblQuestions.Name = "lblQuestions";
            this.lblQuestions.Size = new System.Drawing.Size(75, 18);
            this.lblQuestions.TabIndex = 25;
            this.lblQuestions.Text = "r";
            this.lblQuestions.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bnUnFilter
            // 
            this.bnUnFilter.Arrow = MirenoMenuButton.e_arrow.NoArrow;
            this.bnUnFilter.BackColor = System.Drawing.Color.Transparent;
            this.bnUnFilter.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnUnFilter.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnUnFilter.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnUnFilter.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnUnFilter.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnUnFilter.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnUnFilter.Enabled = false;
            this.bnUnFilter.FadingSpeed = 35;
            this.bnUnFilter.FlatAppearance.BorderSize = 0;
            this.bnUnFilter.FlatStyle = FlatStyle.Flat;
            this.bnUnFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnUnFilter.ForeColor = System.Drawing.Color.Navy;
            this.bnUnFilter.GroupPos = MirenoMenuButton.e_groupPos.Alone;
            this.bnUnFilter.ImageLocation = MirenoMenuButton.e_imagelocation.right;
            this.bnUnFilter.ImageOffset = 0;
            this.bnUnFilter.IsPressed = false;
            this.bnUnFilter.KeepPress = false;
            this.bnUnFilter.Location = new System.Drawing.Point(289, 537);
            this.bnUnFilter.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnUnFilter.MenuPos = new System.Drawing.Point(0, 0);
            this.bnUnFilter.Name = "bnUnFilter";
            this.bnUnFilter.Radius = 4;
            this.bnUnFilter.ShowBase = MirenoMenuButton.e_showbase.OnFocused;
            this.bnUnFilter.Size = new System.Drawing.Size(63, 26);
            this.bnUnFilter.SplitButton = MirenoMenuButton.e_splitbutton.Ordinary;
            this.bnUnFilter.SplitDistance = 0;
            this.bnUnFilter.TabIndex = 80;
            this.bnUnFilter.Text = "Bỏ lọc";
            this.bnUnFilter.Title = "";
            this.bnUnFilter.UseVisualStyleBackColor = true;
            this.bnUnFilter.Visible = false;
            this.bnUnFilter.Click += new EventHandler(this.bnUnFilter_Click);
            // 
            // bnFilter
            // 
            this.bnFilter.Arrow = MirenoMenuButton.e_arrow.NoArrow;
            this.bnFilter.BackColor = System.Drawing.Color.Transparent;
            this.bnFilter.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnFilter.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnFilter.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnFilter.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnFilter.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnFilter.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnFilter.Enabled = false;
            this.bnFilter.FadingSpeed = 35;
            this.bnFilter.FlatAppearance.BorderSize = 0;
            this.bnFilter.FlatStyle = FlatStyle.Flat;
            this.bnFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnFilter.ForeColor = System.Drawing.Color.Navy;
            this.bnFilter.GroupPos = MirenoMenuButton.e_groupPos.Alone;
            this.bnFilter.ImageLocation = MirenoMenuButton.e_imagelocation.right;
            this.bnFilter.ImageOffset = 0;
            this.bnFilter.IsPressed = false;
            this.bnFilter.KeepPress = false;
            this.bnFilter.Location = new System.Drawing.Point(247, 537);
            this.bnFilter.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnFilter.MenuPos = new System.Drawing.Point(0, 0);
            this.bnFilter.Name = "bnFilter";
            this.bnFilter.Radius = 4;
            this.bnFilter.ShowBase = MirenoMenuButton.e_showbase.OnFocused;
            this.bnFilter.Size = new System.Drawing.Size(63, 26);
            this.bnFilter.SplitButton = MirenoMenuButton.e_splitbutton.Ordinary;
            this.bnFilter.SplitDistance = 0;
            this.bnFilter.TabIndex = 79;
            this.bnFilter.Text = "Lọc";
            this.bnFilter.Title = "";
            this.bnFilter.UseVisualStyleBackColor = true;
            this.bnFilter.Visible = false;
            this.bnFilter.Click += new EventHandler(this.bnFilter_Click);
            // 
            // bnMove
            // 
            this.bnMove.Arrow = MirenoMenuButton.e_arrow.NoArrow;
            this.bnMove.BackColor = System.Drawing.Color.Transparent;
            this.bnMove.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnMove.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnMove.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnMove.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnMove.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnMove.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnMove.Enabled = false;
            this.bnMove.FadingSpeed = 35;
            this.bnMove.FlatAppearance.BorderSize = 0;
            this.bnMove.FlatStyle = FlatStyle.Flat;
            this.bnMove.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnMove.ForeColor = System.Drawing.Color.Navy;
            this.bnMove.GroupPos = MirenoMenuButton.e_groupPos.Alone;
            this.bnMove.ImageLocation = MirenoMenuButton.e_imagelocation.right;
            this.bnMove.ImageOffset = 0;
            this.bnMove.IsPressed = false;
            this.bnMove.KeepPress = false;
            this.bnMove.Location = new System.Drawing.Point(368, 534);
            this.bnMove.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnMove.MenuPos = new System.Drawing.Point(0, 0);
            this.bnMove.Name = "bnMove";
            this.bnMove.Radius = 4;
            this.bnMove.ShowBase = MirenoMenuButton.e_showbase.OnFocused;
            this.bnMove.Size = new System.Drawing.Size(126, 26);
            this.bnMove.SplitButton = MirenoMenuButton.e_splitbutton.Ordinary;
            this.bnMove.SplitDistance = 0;
            this.bnMove.TabIndex = 81;
            this.bnMove.Text = "Chuyển câu hỏi";
            this.bnMove.Title = "";
            this.bnMove.UseVisualStyleBackColor = true;
            this.bnMove.Visible = false;
            this.bnMove.Click += new EventHandler(this.bnMove_Click);
            // 
            // bnPageView
            // 
            this.bnPageView.Arrow = MirenoMenuButton.e_arrow.NoArrow;
            this.bnPageView.BackColor = System.Drawing.Color.Transparent;
            this.bnPageView.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnPageView.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnPageView.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnPageView.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnPageView.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnPageView.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnPageView.Enabled = false;
            this.bnPageView.FadingSpeed = 35;
            this.bnPageView.FlatAppearance.BorderSize = 0;
            this.bnPageView.FlatStyle = FlatStyle.Flat;
            this.bnPageView.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPageView.ForeColor = System.Drawing.Color.Navy;
            this.bnPageView.GroupPos = MirenoMenuButton.e_groupPos.Alone;
            this.bnPageView.ImageLocation = MirenoMenuButton.e_imagelocation.right;
            this.bnPageView.ImageOffset = 0;
            this.bnPageView.IsPressed = false;
            this.bnPageView.KeepPress = false;
            this.bnPageView.Location = new System.Drawing.Point(286, 55);
            this.bnPageView.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnPageView.MenuPos = new System.Drawing.Point(0, 0);
            this.bnPageView.Name = "bnPageView";
            this.bnPageView.Radius = 4;
            this.bnPageView.ShowBase = MirenoMenuButton.e_showbase.OnFocused;
            this.bnPageView.Size = new System.Drawing.Size(63, 26);
            this.bnPageView.SplitButton = MirenoMenuButton.e_splitbutton.Ordinary;
            this.bnPageView.SplitDistance = 0;
            this.bnPageView.TabIndex = 82;
            this.bnPageView.Text = "Xem";
            this.bnPageView.Title = "";
            this.bnPageView.UseVisualStyleBackColor = true;
            this.bnPageView.Visible = false;
            this.bnPageView.Click += new EventHandler(this.bnPageView_Click);
            // 
            // bnAutoSelect
            // 
            this.bnAutoSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bnAutoSelect.Arrow = MirenoMenuButton.e_arrow.NoArrow;
            this.bnAutoSelect.BackColor = System.Drawing.Color.Transparent;
            this.bnAutoSelect.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnAutoSelect.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnAutoSelect.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnAutoSelect.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnAutoSelect.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnAutoSelect.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnAutoSelect.FadingSpeed = 35;
            this.bnAutoSelect.FlatAppearance.BorderSize = 0;
            this.bnAutoSelect.FlatStyle = FlatStyle.Flat;
            this.bnAutoSelect.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAutoSelect.ForeColor = System.Drawing.Color.Navy;
            this.bnAutoSelect.GroupPos = MirenoMenuButton.e_groupPos.Alone;
            this.bnAutoSelect.ImageLocation = MirenoMenuButton.e_imagelocation.right;
            this.bnAutoSelect.ImageOffset = 0;
            this.bnAutoSelect.IsPressed = false;
            this.bnAutoSelect.KeepPress = false;
            this.bnAutoSelect.Location = new System.Drawing.Point(27, 528);
            this.bnAutoSelect.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnAutoSelect.MenuPos = new System.Drawing.Point(0, 0);
            this.bnAutoSelect.Name = "bnAutoSelect";
            this.bnAutoSelect.Radius = 4;
            this.bnAutoSelect.ShowBase = MirenoMenuButton.e_showbase.OnFocused;
            this.bnAutoSelect.Size = new System.Drawing.Size(148, 26);
            this.bnAutoSelect.SplitButton = MirenoMenuButton.e_splitbutton.Ordinary;
            this.bnAutoSelect.SplitDistance = 0;
            this.bnAutoSelect.TabIndex = 83;
            this.bnAutoSelect.Text = "Chọn tự động từ ma trận";
            this.bnAutoSelect.Title = "";
            this.bnAutoSelect.UseVisualStyleBackColor = true;
            this.bnAutoSelect.Click += new EventHandler(this.bnAutoSelect_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Enabled = false;
            this.lblSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubject.ForeColor = System.Drawing.Color.Navy;
            this.lblSubject.Location = new System.Drawing.Point(79, 35);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(55, 13);
            this.lblSubject.TabIndex = 84;
            this.lblSubject.Text = "mon hoc";
            // 
            // GetQuestions
            // 
            this.ClientSize = new System.Drawing.Size(794, 564);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.bnAutoSelect);
            this.Controls.Add(this.bnPageView);
            this.Controls.Add(this.bnUnFilter);
            this.Controls.Add(this.bnFilter);
            this.Controls.Add(this.lblQuestions);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkShowAll);
            this.Controls.Add(this.tvLeft);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.nPageSize);
            this.Controls.Add(this.nPage);
            this.Controls.Add(this.bnMove);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cboSubject);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tvMain);
            this.Controls.Add(this.lblSeleted);
            this.Name = "GetQuestions";
            this.Text = "McMIX v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.GetQuestions_FormClosed);
            this.Load += new EventHandler(this.ChooseQuestion_Load);
            this.Resize += new EventHandler(this.GetQuestions_Resize);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.lblSeleted, 0);
            this.Controls.SetChildIndex(this.tvMain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cboSubject, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.bnMove, 0);
            this.Controls.SetChildIndex(this.nPage, 0);
            this.Controls.SetChildIndex(this.nPageSize, 0);
            this.Controls.SetChildIndex(this.label25, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tvLeft, 0);
            this.Controls.SetChildIndex(this.chkShowAll, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lblQuestions, 0);
            this.Controls.SetChildIndex(this.bnFilter, 0);
            this.Controls.SetChildIndex(this.bnUnFilter, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnPageView, 0);
            this.Controls.SetChildIndex(this.bnAutoSelect, 0);
            this.Controls.SetChildIndex(this.lblSubject, 0);
            this.panelHeader.ResumeLayout(false);
            ((ISupportInitialize)this.statusBarPanel1).EndInit();
            ((ISupportInitialize)this.statusBarPanel2).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popMain.ResumeLayout(false);
            ((ISupportInitialize)(this.nPageSize)).EndInit();
            ((ISupportInitialize)(this.nPage)).EndInit();
            this.popLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
