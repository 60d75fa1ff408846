namespace SelvaRa.Lists
{
    partial class THFFMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(THFFMain));
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel2 = new Aga.Controls.Tree.TreeModel();
            this.tvMenu = new Aga.Controls.Tree.MirenoTree();
            this.tvMain = new Aga.Controls.Tree.MirenoTree();
            this.popupMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.bnQuestDelete = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnQuestEdit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnQuestAdd = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnExit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSelectFooter = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSelectHeader = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSelectTemplate = new ElteLor.Windows.Forms.MirenoMenuButton();
            nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.popupMain.SuspendLayout();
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
            this.shadow.Text = "Định Dạng Trang Mẫu";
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
            this.lblTitle.Text = "Định Dạng Trang Mẫu";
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
            nodeTextBox3.DataPropertyName = "NullString";
            nodeTextBox3.MaskedTexBox = null;
            // 
            // nodeTextBox4
            // 
            nodeTextBox4.Column = 1;
            nodeTextBox4.DataPropertyName = "Descr";
            nodeTextBox4.MaskedTexBox = null;
            // 
            // tvMenu
            // 
            this.tvMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvMenu.BackColor = System.Drawing.SystemColors.Window;
            this.tvMenu.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "";
            treeColumn1.Width = 20;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Danh mục";
            treeColumn2.Width = 200;
            this.tvMenu.Columns.Add(treeColumn1);
            this.tvMenu.Columns.Add(treeColumn2);
            this.tvMenu.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvMenu.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMenu.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMenu.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMenu.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMenu.ForeColor = System.Drawing.Color.Navy;
            this.tvMenu.FullRowSelect = true;
            this.tvMenu.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMenu.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMenu.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMenu.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMenu.Location = new System.Drawing.Point(18, 31);
            this.tvMenu.Model = treeModel1;
            this.tvMenu.Name = "tvMenu";
            this.tvMenu.NodeControls.Add(nodeTextBox1);
            this.tvMenu.NodeControls.Add(nodeTextBox2);
            this.tvMenu.SelectedNode = null;
            this.tvMenu.ShowColumnHeader = true;
            this.tvMenu.ShowGrid = true;
            this.tvMenu.ShowLines = false;
            this.tvMenu.Size = new System.Drawing.Size(277, 491);
            this.tvMenu.TabIndex = 1;
            this.tvMenu.TabStop = false;
            this.tvMenu.UnselectWhenNullRow = false;
            this.tvMenu.UseColumns = true;
            this.tvMenu.SelectionChanged += new System.EventHandler(this.tvMenu_SelectionChanged);
            // 
            // tvMain
            // 
            this.tvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvMain.BackColor = System.Drawing.SystemColors.Window;
            this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "";
            treeColumn3.Width = 20;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "List";
            treeColumn4.Width = 300;
            this.tvMain.Columns.Add(treeColumn3);
            this.tvMain.Columns.Add(treeColumn4);
            this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMain.ContextMenuStrip = this.popupMain;
            this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.ForeColor = System.Drawing.Color.Navy;
            this.tvMain.FullRowSelect = true;
            this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Location = new System.Drawing.Point(317, 31);
            this.tvMain.Model = treeModel2;
            this.tvMain.Name = "tvMain";
            this.tvMain.NodeControls.Add(nodeTextBox3);
            this.tvMain.NodeControls.Add(nodeTextBox4);
            this.tvMain.SelectedNode = null;
            this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvMain.ShowColumnHeader = true;
            this.tvMain.ShowGrid = true;
            this.tvMain.ShowLines = false;
            this.tvMain.Size = new System.Drawing.Size(458, 491);
            this.tvMain.TabIndex = 0;
            this.tvMain.TabStop = false;
            this.tvMain.UnselectWhenNullRow = false;
            this.tvMain.UseColumns = true;
            this.tvMain.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvMain_NodeMouseDoubleClick);
            this.tvMain.SelectionChanged += new System.EventHandler(this.tvSubject_SelectionChanged);
            // 
            // popupMain
            // 
            this.popupMain.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAdd,
            this.toolStripSeparator2,
            this.mnuDelete,
            this.toolStripSeparator3,
            this.mnuEdit});
            this.popupMain.Name = "contextMenu";
            this.popupMain.Size = new System.Drawing.Size(101, 82);
            // 
            // mnuAdd
            // 
            this.mnuAdd.Image = global::SelvaRa.Properties.Resources.add;
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Size = new System.Drawing.Size(100, 22);
            this.mnuAdd.Text = "Thêm";
            this.mnuAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(97, 6);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = global::SelvaRa.Properties.Resources.DELETE;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(100, 22);
            this.mnuDelete.Text = "Xóa";
            this.mnuDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(97, 6);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Image = global::SelvaRa.Properties.Resources.kedit;
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(100, 22);
            this.mnuEdit.Text = "Sửa";
            this.mnuEdit.Click += new System.EventHandler(this.bnEdit_Click);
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
            this.bnQuestDelete.Image = global::SelvaRa.Properties.Resources.DELETE;
            this.bnQuestDelete.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnQuestDelete.ImageOffset = 0;
            this.bnQuestDelete.IsPressed = false;
            this.bnQuestDelete.KeepPress = false;
            this.bnQuestDelete.Location = new System.Drawing.Point(560, 537);
            this.bnQuestDelete.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnQuestDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestDelete.Name = "bnQuestDelete";
            this.bnQuestDelete.Radius = 4;
            this.bnQuestDelete.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Yes;
            this.bnQuestDelete.Size = new System.Drawing.Size(79, 26);
            this.bnQuestDelete.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnQuestDelete.SplitDistance = 0;
            this.bnQuestDelete.TabIndex = 6;
            this.bnQuestDelete.Text = "Xóa";
            this.bnQuestDelete.Title = "";
            this.bnQuestDelete.UseVisualStyleBackColor = true;
            this.bnQuestDelete.Click += new System.EventHandler(this.bnDelete_Click);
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
            this.bnQuestEdit.Image = global::SelvaRa.Properties.Resources.kedit;
            this.bnQuestEdit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnQuestEdit.ImageOffset = 0;
            this.bnQuestEdit.IsPressed = false;
            this.bnQuestEdit.KeepPress = false;
            this.bnQuestEdit.Location = new System.Drawing.Point(440, 537);
            this.bnQuestEdit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnQuestEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestEdit.Name = "bnQuestEdit";
            this.bnQuestEdit.Radius = 4;
            this.bnQuestEdit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Yes;
            this.bnQuestEdit.Size = new System.Drawing.Size(79, 26);
            this.bnQuestEdit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnQuestEdit.SplitDistance = 0;
            this.bnQuestEdit.TabIndex = 5;
            this.bnQuestEdit.Text = "Sửa";
            this.bnQuestEdit.Title = "";
            this.bnQuestEdit.UseVisualStyleBackColor = true;
            this.bnQuestEdit.Click += new System.EventHandler(this.bnEdit_Click);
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
            this.bnQuestAdd.Image = global::SelvaRa.Properties.Resources.add;
            this.bnQuestAdd.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnQuestAdd.ImageOffset = 0;
            this.bnQuestAdd.IsPressed = false;
            this.bnQuestAdd.KeepPress = false;
            this.bnQuestAdd.Location = new System.Drawing.Point(317, 537);
            this.bnQuestAdd.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnQuestAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuestAdd.Name = "bnQuestAdd";
            this.bnQuestAdd.Radius = 4;
            this.bnQuestAdd.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Yes;
            this.bnQuestAdd.Size = new System.Drawing.Size(79, 26);
            this.bnQuestAdd.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnQuestAdd.SplitDistance = 0;
            this.bnQuestAdd.TabIndex = 4;
            this.bnQuestAdd.Text = "Thêm";
            this.bnQuestAdd.Title = "";
            this.bnQuestAdd.UseVisualStyleBackColor = true;
            this.bnQuestAdd.Click += new System.EventHandler(this.bnAdd_Click);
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
            this.bnExit.Image = global::SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(696, 537);
            this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Yes;
            this.bnExit.Size = new System.Drawing.Size(79, 26);
            this.bnExit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 7;
            this.bnExit.Text = "Trở về";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnQuit_Click);
            // 
            // bnSelectFooter
            // 
            this.bnSelectFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSelectFooter.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSelectFooter.BackColor = System.Drawing.Color.Transparent;
            this.bnSelectFooter.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSelectFooter.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSelectFooter.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSelectFooter.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSelectFooter.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSelectFooter.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSelectFooter.FadingSpeed = 35;
            this.bnSelectFooter.FlatAppearance.BorderSize = 0;
            this.bnSelectFooter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSelectFooter.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSelectFooter.Image = global::SelvaRa.Properties.Resources.footer;
            this.bnSelectFooter.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSelectFooter.ImageOffset = 0;
            this.bnSelectFooter.IsPressed = false;
            this.bnSelectFooter.KeepPress = false;
            this.bnSelectFooter.Location = new System.Drawing.Point(209, 537);
            this.bnSelectFooter.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSelectFooter.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSelectFooter.Name = "bnSelectFooter";
            this.bnSelectFooter.Radius = 4;
            this.bnSelectFooter.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Yes;
            this.bnSelectFooter.Size = new System.Drawing.Size(86, 26);
            this.bnSelectFooter.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSelectFooter.SplitDistance = 0;
            this.bnSelectFooter.TabIndex = 3;
            this.bnSelectFooter.Text = "Footer";
            this.bnSelectFooter.Title = "";
            this.bnSelectFooter.UseVisualStyleBackColor = true;
            this.bnSelectFooter.Click += new System.EventHandler(this.bnSelectFooter_Click);
            // 
            // bnSelectHeader
            // 
            this.bnSelectHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSelectHeader.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSelectHeader.BackColor = System.Drawing.Color.Transparent;
            this.bnSelectHeader.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSelectHeader.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSelectHeader.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSelectHeader.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSelectHeader.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSelectHeader.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSelectHeader.FadingSpeed = 35;
            this.bnSelectHeader.FlatAppearance.BorderSize = 0;
            this.bnSelectHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSelectHeader.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSelectHeader.Image = global::SelvaRa.Properties.Resources.header;
            this.bnSelectHeader.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSelectHeader.ImageOffset = 0;
            this.bnSelectHeader.IsPressed = false;
            this.bnSelectHeader.KeepPress = false;
            this.bnSelectHeader.Location = new System.Drawing.Point(114, 537);
            this.bnSelectHeader.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSelectHeader.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSelectHeader.Name = "bnSelectHeader";
            this.bnSelectHeader.Radius = 4;
            this.bnSelectHeader.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Yes;
            this.bnSelectHeader.Size = new System.Drawing.Size(86, 26);
            this.bnSelectHeader.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSelectHeader.SplitDistance = 0;
            this.bnSelectHeader.TabIndex = 2;
            this.bnSelectHeader.Text = "Header";
            this.bnSelectHeader.Title = "";
            this.bnSelectHeader.UseVisualStyleBackColor = true;
            this.bnSelectHeader.Click += new System.EventHandler(this.bnSelectHeader_Click);
            // 
            // bnSelectTemplate
            // 
            this.bnSelectTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSelectTemplate.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnSelectTemplate.BackColor = System.Drawing.Color.Transparent;
            this.bnSelectTemplate.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSelectTemplate.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSelectTemplate.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSelectTemplate.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSelectTemplate.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSelectTemplate.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSelectTemplate.FadingSpeed = 35;
            this.bnSelectTemplate.FlatAppearance.BorderSize = 0;
            this.bnSelectTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSelectTemplate.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSelectTemplate.Image = global::SelvaRa.Properties.Resources.Template;
            this.bnSelectTemplate.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSelectTemplate.ImageOffset = 0;
            this.bnSelectTemplate.IsPressed = false;
            this.bnSelectTemplate.KeepPress = false;
            this.bnSelectTemplate.Location = new System.Drawing.Point(18, 537);
            this.bnSelectTemplate.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSelectTemplate.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSelectTemplate.Name = "bnSelectTemplate";
            this.bnSelectTemplate.Radius = 4;
            this.bnSelectTemplate.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Yes;
            this.bnSelectTemplate.Size = new System.Drawing.Size(86, 26);
            this.bnSelectTemplate.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSelectTemplate.SplitDistance = 0;
            this.bnSelectTemplate.TabIndex = 1;
            this.bnSelectTemplate.Text = "Template";
            this.bnSelectTemplate.Title = "";
            this.bnSelectTemplate.UseVisualStyleBackColor = true;
            this.bnSelectTemplate.Click += new System.EventHandler(this.bnSelectTemplate_Click);
            // 
            // THFFMain
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.bnSelectFooter);
            this.Controls.Add(this.bnSelectHeader);
            this.Controls.Add(this.bnSelectTemplate);
            this.Controls.Add(this.bnExit);
            this.Controls.Add(this.bnQuestDelete);
            this.Controls.Add(this.bnQuestEdit);
            this.Controls.Add(this.bnQuestAdd);
            this.Controls.Add(this.tvMenu);
            this.Controls.Add(this.tvMain);
            this.Name = "THFFMain";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.THFFMain_Load);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.tvMain, 0);
            this.Controls.SetChildIndex(this.tvMenu, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnQuestAdd, 0);
            this.Controls.SetChildIndex(this.bnQuestEdit, 0);
            this.Controls.SetChildIndex(this.bnQuestDelete, 0);
            this.Controls.SetChildIndex(this.bnExit, 0);
            this.Controls.SetChildIndex(this.bnSelectTemplate, 0);
            this.Controls.SetChildIndex(this.bnSelectHeader, 0);
            this.Controls.SetChildIndex(this.bnSelectFooter, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popupMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Aga.Controls.Tree.MirenoTree tvMain;
        private System.Windows.Forms.ContextMenuStrip popupMain;
        private System.Windows.Forms.ToolStripMenuItem mnuAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private Aga.Controls.Tree.MirenoTree tvMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ElteLor.Windows.Forms.MirenoMenuButton bnQuestDelete;
        private ElteLor.Windows.Forms.MirenoMenuButton bnQuestEdit;
        private ElteLor.Windows.Forms.MirenoMenuButton bnQuestAdd;
        private ElteLor.Windows.Forms.MirenoMenuButton bnExit;
        private ElteLor.Windows.Forms.MirenoMenuButton bnSelectFooter;
        private ElteLor.Windows.Forms.MirenoMenuButton bnSelectHeader;
        private ElteLor.Windows.Forms.MirenoMenuButton bnSelectTemplate;
    }
}
