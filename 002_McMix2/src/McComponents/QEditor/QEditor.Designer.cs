namespace SelvaRa.Question
{
    partial class QEditor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QEditor));
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox1;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox2;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox3;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox4;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox5;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox6;
            Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox7;
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn8 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn9 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn10 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            Aga.Controls.Tree.TreeColumn treeColumn11 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn12 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn13 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn14 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn15 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn16 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn17 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn18 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn19 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn20 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel2 = new Aga.Controls.Tree.TreeModel();
            this.ctAns = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.hSplit = new System.Windows.Forms.SplitContainer();
            this.hSplit1 = new System.Windows.Forms.SplitContainer();
            this.oWeb = new SelvaRa.WordApp.WordControl(this.components);
            this.cboDiff = new ElteLor.Windows.Forms.MirenoComboBox();
            this.cboClass = new ElteLor.Windows.Forms.MirenoComboBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblDegree = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bnExit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnImport = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnSave = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabQGroup = new System.Windows.Forms.TabPage();
            this.dbeNoOfQuestions = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.dbchkAllowRemoveChild = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tvChild = new Aga.Controls.Tree.MirenoTree();
            this.tabQSingle = new System.Windows.Forms.TabPage();
            this.dbedQuestionID = new ElteLor.Windows.Forms.MirenoTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dbchkSkipAnswers = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.cboTheAnswer = new ElteLor.Windows.Forms.MirenoComboBox();
            this.dbchkA5Swap = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.dbchkA4Swap = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.dbchkA3Swap = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.dbchkA2Swap = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.dbchkA1Swap = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.dbedNoOfAnswer = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabQList = new System.Windows.Forms.TabPage();
            this.nQCount = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.tvList = new Aga.Controls.Tree.MirenoTree();
            this.ctQID = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctNbr = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctAnswer = new Aga.Controls.Tree.NodeControls.NodeComboBox();
            this.ctAnswers = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.ctSwap1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap2 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap3 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap4 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSwap5 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.ctSkipAns = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.sqlSelectCommand = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertCommand = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateCommand = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCommand = new System.Data.SQLite.SQLiteCommand();
            this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
            nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeCheckBox1 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeCheckBox2 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox3 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox4 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox5 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox6 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            nodeCheckBox7 = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.hSplit.Panel1.SuspendLayout();
            this.hSplit.Panel2.SuspendLayout();
            this.hSplit.SuspendLayout();
            this.hSplit1.Panel2.SuspendLayout();
            this.hSplit1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabQGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbeNoOfQuestions)).BeginInit();
            this.tabQSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbedNoOfAnswer)).BeginInit();
            this.tabQList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nQCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.SuspendLayout();
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(784, 20);
            this.shadow.Text = "Thêm/Sửa Câu Hỏi";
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
            this.lblTitle.Size = new System.Drawing.Size(784, 20);
            this.lblTitle.Text = "Thêm/Sửa Câu Hỏi";
            // 
            // nodeTextBox1
            // 
            nodeTextBox1.DataPropertyName = "Descr";
            nodeTextBox1.MaskedTexBox = null;
            nodeTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeCheckBox1
            // 
            nodeCheckBox1.Column = 2;
            nodeCheckBox1.DataPropertyName = "ChildSwapYN";
            // 
            // nodeTextBox2
            // 
            nodeTextBox2.Column = 3;
            nodeTextBox2.DataPropertyName = "NoOfAnswers";
            nodeTextBox2.EditEnabled = true;
            nodeTextBox2.MaskedTexBox = null;
            nodeTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeCheckBox2
            // 
            nodeCheckBox2.Column = 4;
            nodeCheckBox2.DataPropertyName = "A1Swap";
            // 
            // nodeCheckBox3
            // 
            nodeCheckBox3.Column = 5;
            nodeCheckBox3.DataPropertyName = "A2Swap";
            // 
            // nodeCheckBox4
            // 
            nodeCheckBox4.Column = 6;
            nodeCheckBox4.DataPropertyName = "A3Swap";
            // 
            // nodeCheckBox5
            // 
            nodeCheckBox5.Column = 7;
            nodeCheckBox5.DataPropertyName = "A4Swap";
            // 
            // nodeCheckBox6
            // 
            nodeCheckBox6.Column = 8;
            nodeCheckBox6.DataPropertyName = "A5Swap";
            // 
            // nodeCheckBox7
            // 
            nodeCheckBox7.Column = 9;
            nodeCheckBox7.DataPropertyName = "SkipAnswers";
            // 
            // ctAns
            // 
            this.ctAns.Column = 1;
            this.ctAns.DataPropertyName = "TheAnswer";
            this.ctAns.EditEnabled = true;
            this.ctAns.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // hSplit
            // 
            this.hSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.hSplit.Location = new System.Drawing.Point(0, 0);
            this.hSplit.Name = "hSplit";
            this.hSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // hSplit.Panel1
            // 
            this.hSplit.Panel1.Controls.Add(this.hSplit1);
            // 
            // hSplit.Panel2
            // 
            this.hSplit.Panel2.Controls.Add(this.cboDiff);
            this.hSplit.Panel2.Controls.Add(this.cboClass);
            this.hSplit.Panel2.Controls.Add(this.lblClass);
            this.hSplit.Panel2.Controls.Add(this.lblDegree);
            this.hSplit.Panel2.Controls.Add(this.panel1);
            this.hSplit.Panel2.Controls.Add(this.tabControl1);
            this.hSplit.Size = new System.Drawing.Size(794, 575);
            this.hSplit.SplitterDistance = 454;
            this.hSplit.TabIndex = 4;
            // 
            // hSplit1
            // 
            this.hSplit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hSplit1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.hSplit1.IsSplitterFixed = true;
            this.hSplit1.Location = new System.Drawing.Point(0, 0);
            this.hSplit1.Name = "hSplit1";
            this.hSplit1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // hSplit1.Panel2
            // 
            this.hSplit1.Panel2.Controls.Add(this.oWeb);
            this.hSplit1.Size = new System.Drawing.Size(794, 454);
            this.hSplit1.SplitterDistance = 25;
            this.hSplit1.TabIndex = 0;
            // 
            // oWeb
            // 
            this.oWeb.BackColor = System.Drawing.Color.White;
            this.oWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oWeb.Location = new System.Drawing.Point(0, 0);
            this.oWeb.Name = "oWeb";
            this.oWeb.Size = new System.Drawing.Size(794, 425);
            this.oWeb.TabIndex = 0;
            this.oWeb.AfterRunWord += new System.EventHandler(this.oWeb_AfterRunWord);
            // 
            // cboDiff
            // 
            this.cboDiff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDiff.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboDiff.ForeColor = System.Drawing.Color.Navy;
            this.cboDiff.FormattingEnabled = true;
            this.cboDiff.LimitToList = true;
            this.cboDiff.Location = new System.Drawing.Point(559, 84);
            this.cboDiff.Name = "cboDiff";
            this.cboDiff.Size = new System.Drawing.Size(121, 22);
            this.cboDiff.TabIndex = 24;
            // 
            // cboClass
            // 
            this.cboClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClass.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboClass.ForeColor = System.Drawing.Color.Navy;
            this.cboClass.FormattingEnabled = true;
            this.cboClass.LimitToList = true;
            this.cboClass.Location = new System.Drawing.Point(559, 57);
            this.cboClass.Name = "cboClass";
            this.cboClass.Size = new System.Drawing.Size(121, 22);
            this.cboClass.TabIndex = 23;
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.BackColor = System.Drawing.Color.White;
            this.lblClass.ForeColor = System.Drawing.Color.Navy;
            this.lblClass.Location = new System.Drawing.Point(470, 61);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(85, 13);
            this.lblClass.TabIndex = 21;
            this.lblClass.Text = "Đơn vị kiến thức";
            // 
            // lblDegree
            // 
            this.lblDegree.AutoSize = true;
            this.lblDegree.BackColor = System.Drawing.Color.White;
            this.lblDegree.ForeColor = System.Drawing.Color.Navy;
            this.lblDegree.Location = new System.Drawing.Point(471, 91);
            this.lblDegree.Name = "lblDegree";
            this.lblDegree.Size = new System.Drawing.Size(42, 13);
            this.lblDegree.TabIndex = 22;
            this.lblDegree.Text = "Độ khó";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bnExit);
            this.panel1.Controls.Add(this.bnImport);
            this.panel1.Controls.Add(this.bnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(690, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 117);
            this.panel1.TabIndex = 1;
            // 
            // bnExit
            // 
            this.bnExit.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.none;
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
            this.bnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnExit.Image = global::SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(11, 76);
            this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnExit.Size = new System.Drawing.Size(83, 26);
            this.bnExit.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 33;
            this.bnExit.Text = "Thoát";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnImport
            // 
            this.bnImport.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.none;
            this.bnImport.BackColor = System.Drawing.Color.Transparent;
            this.bnImport.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnImport.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnImport.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnImport.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnImport.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnImport.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnImport.FadingSpeed = 35;
            this.bnImport.FlatAppearance.BorderSize = 0;
            this.bnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnImport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnImport.ForeColor = System.Drawing.Color.Navy;
            this.bnImport.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnImport.ImageIndex = 9;
            this.bnImport.ImageList = this.images;
            this.bnImport.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnImport.ImageOffset = 0;
            this.bnImport.IsPressed = false;
            this.bnImport.KeepPress = false;
            this.bnImport.Location = new System.Drawing.Point(11, 44);
            this.bnImport.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnImport.MenuPos = new System.Drawing.Point(0, 0);
            this.bnImport.Name = "bnImport";
            this.bnImport.Radius = 4;
            this.bnImport.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnImport.Size = new System.Drawing.Size(83, 26);
            this.bnImport.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnImport.SplitDistance = 0;
            this.bnImport.TabIndex = 32;
            this.bnImport.Text = "Import";
            this.bnImport.Title = "";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnSave
            // 
            this.bnSave.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.none;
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
            this.bnSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSave.ForeColor = System.Drawing.Color.Navy;
            this.bnSave.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSave.ImageIndex = 12;
            this.bnSave.ImageList = this.images;
            this.bnSave.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSave.ImageOffset = 0;
            this.bnSave.IsPressed = false;
            this.bnSave.KeepPress = false;
            this.bnSave.Location = new System.Drawing.Point(11, 12);
            this.bnSave.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSave.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSave.Name = "bnSave";
            this.bnSave.Radius = 4;
            this.bnSave.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnSave.Size = new System.Drawing.Size(83, 26);
            this.bnSave.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnSave.SplitDistance = 0;
            this.bnSave.TabIndex = 31;
            this.bnSave.Text = "Lưu";
            this.bnSave.Title = "";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabQGroup);
            this.tabControl1.Controls.Add(this.tabQSingle);
            this.tabControl1.Controls.Add(this.tabQList);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(794, 117);
            this.tabControl1.TabIndex = 0;
            // 
            // tabQGroup
            // 
            this.tabQGroup.BackColor = System.Drawing.Color.Transparent;
            this.tabQGroup.Controls.Add(this.dbeNoOfQuestions);
            this.tabQGroup.Controls.Add(this.dbchkAllowRemoveChild);
            this.tabQGroup.Controls.Add(this.label22);
            this.tabQGroup.Controls.Add(this.tvChild);
            this.tabQGroup.ForeColor = System.Drawing.Color.Navy;
            this.tabQGroup.Location = new System.Drawing.Point(4, 22);
            this.tabQGroup.Name = "tabQGroup";
            this.tabQGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tabQGroup.Size = new System.Drawing.Size(786, 91);
            this.tabQGroup.TabIndex = 0;
            this.tabQGroup.Text = "Câu hỏi nhóm";
            this.tabQGroup.UseVisualStyleBackColor = true;
            // 
            // dbeNoOfQuestions
            // 
            this.dbeNoOfQuestions.Enabled = false;
            this.dbeNoOfQuestions.ForeColor = System.Drawing.Color.Navy;
            this.dbeNoOfQuestions.Location = new System.Drawing.Point(555, 9);
            this.dbeNoOfQuestions.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.dbeNoOfQuestions.Name = "dbeNoOfQuestions";
            this.dbeNoOfQuestions.Size = new System.Drawing.Size(56, 20);
            this.dbeNoOfQuestions.TabIndex = 6;
            // 
            // dbchkAllowRemoveChild
            // 
            this.dbchkAllowRemoveChild.AutoSize = true;
            this.dbchkAllowRemoveChild.ForeColor = System.Drawing.Color.Navy;
            this.dbchkAllowRemoveChild.Location = new System.Drawing.Point(513, -19);
            this.dbchkAllowRemoveChild.Name = "dbchkAllowRemoveChild";
            this.dbchkAllowRemoveChild.Size = new System.Drawing.Size(164, 17);
            this.dbchkAllowRemoveChild.TabIndex = 5;
            this.dbchkAllowRemoveChild.Text = "Cho phép bỏ bớt câu hỏi con";
            this.dbchkAllowRemoveChild.UseVisualStyleBackColor = true;
            this.dbchkAllowRemoveChild.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Navy;
            this.label22.Location = new System.Drawing.Point(466, 11);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "Số câu hỏi con";
            // 
            // tvChild
            // 
            this.tvChild.BackColor = System.Drawing.SystemColors.Window;
            this.tvChild.BgHeaderColor = System.Drawing.SystemColors.Control;
            this.tvChild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "Câu";
            treeColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            treeColumn1.Width = 30;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Đáp án";
            treeColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn2.Width = 45;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "Hoán vị";
            treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn3.Width = 45;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "Số câu t. lời";
            treeColumn4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn4.Width = 65;
            treeColumn5.BgColor = System.Drawing.Color.White;
            treeColumn5.Header = "Hvị A";
            treeColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn5.Width = 33;
            treeColumn6.BgColor = System.Drawing.Color.White;
            treeColumn6.Header = "Hvị B";
            treeColumn6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn6.Width = 33;
            treeColumn7.BgColor = System.Drawing.Color.White;
            treeColumn7.Header = "Hvị C";
            treeColumn7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn7.Width = 33;
            treeColumn8.BgColor = System.Drawing.Color.White;
            treeColumn8.Header = "Hvị D";
            treeColumn8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn8.Width = 34;
            treeColumn9.BgColor = System.Drawing.Color.White;
            treeColumn9.Header = "Hvị E";
            treeColumn9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn9.Width = 33;
            treeColumn10.BgColor = System.Drawing.Color.White;
            treeColumn10.Header = "Kg KT lựa chọn";
            treeColumn10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn10.Width = 80;
            this.tvChild.Columns.Add(treeColumn1);
            this.tvChild.Columns.Add(treeColumn2);
            this.tvChild.Columns.Add(treeColumn3);
            this.tvChild.Columns.Add(treeColumn4);
            this.tvChild.Columns.Add(treeColumn5);
            this.tvChild.Columns.Add(treeColumn6);
            this.tvChild.Columns.Add(treeColumn7);
            this.tvChild.Columns.Add(treeColumn8);
            this.tvChild.Columns.Add(treeColumn9);
            this.tvChild.Columns.Add(treeColumn10);
            this.tvChild.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvChild.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F);
            this.tvChild.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvChild.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvChild.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvChild.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvChild.FullRowSelect = true;
            this.tvChild.GridLineColor = System.Drawing.Color.LightGray;
            this.tvChild.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvChild.Indent = 0;
            this.tvChild.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvChild.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvChild.Location = new System.Drawing.Point(3, 3);
            this.tvChild.Model = treeModel1;
            this.tvChild.Name = "tvChild";
            this.tvChild.NodeControls.Add(nodeTextBox1);
            this.tvChild.NodeControls.Add(this.ctAns);
            this.tvChild.NodeControls.Add(nodeCheckBox1);
            this.tvChild.NodeControls.Add(nodeTextBox2);
            this.tvChild.NodeControls.Add(nodeCheckBox2);
            this.tvChild.NodeControls.Add(nodeCheckBox3);
            this.tvChild.NodeControls.Add(nodeCheckBox4);
            this.tvChild.NodeControls.Add(nodeCheckBox5);
            this.tvChild.NodeControls.Add(nodeCheckBox6);
            this.tvChild.NodeControls.Add(nodeCheckBox7);
            this.tvChild.SelectedNode = null;
            this.tvChild.ShowColumnHeader = true;
            this.tvChild.ShowGrid = true;
            this.tvChild.ShowLines = false;
            this.tvChild.Size = new System.Drawing.Size(455, 85);
            this.tvChild.TabIndex = 0;
            this.tvChild.UnselectWhenNullRow = true;
            this.tvChild.UseColumns = true;
            this.tvChild.Validating += new System.ComponentModel.CancelEventHandler(this.tvChild_Validating);
            this.tvChild.Validated += new System.EventHandler(this.tvChild_Validated);
            // 
            // tabQSingle
            // 
            this.tabQSingle.BackColor = System.Drawing.Color.Transparent;
            this.tabQSingle.Controls.Add(this.dbedQuestionID);
            this.tabQSingle.Controls.Add(this.label2);
            this.tabQSingle.Controls.Add(this.dbchkSkipAnswers);
            this.tabQSingle.Controls.Add(this.cboTheAnswer);
            this.tabQSingle.Controls.Add(this.dbchkA5Swap);
            this.tabQSingle.Controls.Add(this.dbchkA4Swap);
            this.tabQSingle.Controls.Add(this.dbchkA3Swap);
            this.tabQSingle.Controls.Add(this.dbchkA2Swap);
            this.tabQSingle.Controls.Add(this.dbchkA1Swap);
            this.tabQSingle.Controls.Add(this.dbedNoOfAnswer);
            this.tabQSingle.Controls.Add(this.label19);
            this.tabQSingle.Controls.Add(this.label18);
            this.tabQSingle.Controls.Add(this.label17);
            this.tabQSingle.ForeColor = System.Drawing.Color.Navy;
            this.tabQSingle.Location = new System.Drawing.Point(4, 22);
            this.tabQSingle.Name = "tabQSingle";
            this.tabQSingle.Padding = new System.Windows.Forms.Padding(3);
            this.tabQSingle.Size = new System.Drawing.Size(786, 91);
            this.tabQSingle.TabIndex = 1;
            this.tabQSingle.Text = "Câu hỏi đơn";
            this.tabQSingle.UseVisualStyleBackColor = true;
            // 
            // dbedQuestionID
            // 
            this.dbedQuestionID.Enabled = false;
            this.dbedQuestionID.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dbedQuestionID.ForeColor = System.Drawing.Color.Navy;
            this.dbedQuestionID.Location = new System.Drawing.Point(508, -24);
            this.dbedQuestionID.Name = "dbedQuestionID";
            this.dbedQuestionID.Size = new System.Drawing.Size(143, 22);
            this.dbedQuestionID.TabIndex = 20;
            this.dbedQuestionID.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(433, -20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Mã câu hỏi";
            this.label2.Visible = false;
            // 
            // dbchkSkipAnswers
            // 
            this.dbchkSkipAnswers.AutoSize = true;
            this.dbchkSkipAnswers.ForeColor = System.Drawing.Color.Navy;
            this.dbchkSkipAnswers.Location = new System.Drawing.Point(14, 63);
            this.dbchkSkipAnswers.Name = "dbchkSkipAnswers";
            this.dbchkSkipAnswers.Size = new System.Drawing.Size(141, 17);
            this.dbchkSkipAnswers.TabIndex = 18;
            this.dbchkSkipAnswers.Text = "Không kiểm tra lựa chọn";
            this.dbchkSkipAnswers.UseVisualStyleBackColor = true;
            // 
            // cboTheAnswer
            // 
            this.cboTheAnswer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTheAnswer.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboTheAnswer.ForeColor = System.Drawing.Color.Navy;
            this.cboTheAnswer.FormattingEnabled = true;
            this.cboTheAnswer.Items.AddRange(new object[] {
            "-",
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.cboTheAnswer.LimitToList = true;
            this.cboTheAnswer.Location = new System.Drawing.Point(84, 30);
            this.cboTheAnswer.Name = "cboTheAnswer";
            this.cboTheAnswer.Size = new System.Drawing.Size(56, 22);
            this.cboTheAnswer.TabIndex = 17;
            this.cboTheAnswer.TagChanged += new System.EventHandler(this.cboTagChanged);
            // 
            // dbchkA5Swap
            // 
            this.dbchkA5Swap.AutoSize = true;
            this.dbchkA5Swap.Checked = true;
            this.dbchkA5Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA5Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA5Swap.Location = new System.Drawing.Point(625, 8);
            this.dbchkA5Swap.Name = "dbchkA5Swap";
            this.dbchkA5Swap.Size = new System.Drawing.Size(33, 17);
            this.dbchkA5Swap.TabIndex = 14;
            this.dbchkA5Swap.Text = "E";
            this.dbchkA5Swap.UseVisualStyleBackColor = true;
            // 
            // dbchkA4Swap
            // 
            this.dbchkA4Swap.AutoSize = true;
            this.dbchkA4Swap.Checked = true;
            this.dbchkA4Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA4Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA4Swap.Location = new System.Drawing.Point(586, 8);
            this.dbchkA4Swap.Name = "dbchkA4Swap";
            this.dbchkA4Swap.Size = new System.Drawing.Size(34, 17);
            this.dbchkA4Swap.TabIndex = 13;
            this.dbchkA4Swap.Text = "D";
            this.dbchkA4Swap.UseVisualStyleBackColor = true;
            // 
            // dbchkA3Swap
            // 
            this.dbchkA3Swap.AutoSize = true;
            this.dbchkA3Swap.Checked = true;
            this.dbchkA3Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA3Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA3Swap.Location = new System.Drawing.Point(547, 8);
            this.dbchkA3Swap.Name = "dbchkA3Swap";
            this.dbchkA3Swap.Size = new System.Drawing.Size(33, 17);
            this.dbchkA3Swap.TabIndex = 12;
            this.dbchkA3Swap.Text = "C";
            this.dbchkA3Swap.UseVisualStyleBackColor = true;
            // 
            // dbchkA2Swap
            // 
            this.dbchkA2Swap.AutoSize = true;
            this.dbchkA2Swap.Checked = true;
            this.dbchkA2Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA2Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA2Swap.Location = new System.Drawing.Point(508, 8);
            this.dbchkA2Swap.Name = "dbchkA2Swap";
            this.dbchkA2Swap.Size = new System.Drawing.Size(33, 17);
            this.dbchkA2Swap.TabIndex = 11;
            this.dbchkA2Swap.Text = "B";
            this.dbchkA2Swap.UseVisualStyleBackColor = true;
            // 
            // dbchkA1Swap
            // 
            this.dbchkA1Swap.AutoSize = true;
            this.dbchkA1Swap.Checked = true;
            this.dbchkA1Swap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dbchkA1Swap.ForeColor = System.Drawing.Color.Navy;
            this.dbchkA1Swap.Location = new System.Drawing.Point(469, 8);
            this.dbchkA1Swap.Name = "dbchkA1Swap";
            this.dbchkA1Swap.Size = new System.Drawing.Size(33, 17);
            this.dbchkA1Swap.TabIndex = 10;
            this.dbchkA1Swap.Text = "A";
            this.dbchkA1Swap.UseVisualStyleBackColor = true;
            // 
            // dbedNoOfAnswer
            // 
            this.dbedNoOfAnswer.Enabled = false;
            this.dbedNoOfAnswer.ForeColor = System.Drawing.Color.Navy;
            this.dbedNoOfAnswer.Location = new System.Drawing.Point(84, 7);
            this.dbedNoOfAnswer.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dbedNoOfAnswer.Name = "dbedNoOfAnswer";
            this.dbedNoOfAnswer.Size = new System.Drawing.Size(56, 20);
            this.dbedNoOfAnswer.TabIndex = 7;
            this.dbedNoOfAnswer.ValueChanged += new System.EventHandler(this.dbedNoOfAnswer_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Navy;
            this.label19.Location = new System.Drawing.Point(11, 34);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Đáp án";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Navy;
            this.label18.Location = new System.Drawing.Point(328, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(135, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Cho phép hoán vị lựa chọn";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(9, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Số câu trả lời";
            // 
            // tabQList
            // 
            this.tabQList.Controls.Add(this.nQCount);
            this.tabQList.Controls.Add(this.label16);
            this.tabQList.Controls.Add(this.tvList);
            this.tabQList.Location = new System.Drawing.Point(4, 22);
            this.tabQList.Name = "tabQList";
            this.tabQList.Size = new System.Drawing.Size(786, 91);
            this.tabQList.TabIndex = 2;
            this.tabQList.Text = "Danh sách câu hỏi";
            this.tabQList.UseVisualStyleBackColor = true;
            // 
            // nQCount
            // 
            this.nQCount.Enabled = false;
            this.nQCount.ForeColor = System.Drawing.Color.Navy;
            this.nQCount.Location = new System.Drawing.Point(598, 37);
            this.nQCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nQCount.Name = "nQCount";
            this.nQCount.Size = new System.Drawing.Size(79, 20);
            this.nQCount.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Navy;
            this.label16.Location = new System.Drawing.Point(578, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 13);
            this.label16.TabIndex = 8;
            this.label16.Text = "Số câu hỏi";
            // 
            // tvList
            // 
            this.tvList.BackColor = System.Drawing.SystemColors.Window;
            this.tvList.BgHeaderColor = System.Drawing.SystemColors.Control;
            this.tvList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumn11.BgColor = System.Drawing.Color.White;
            treeColumn11.Header = "STT";
            treeColumn11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            treeColumn11.Width = 30;
            treeColumn12.BgColor = System.Drawing.Color.White;
            treeColumn12.Header = "Mã";
            treeColumn12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn12.Width = 70;
            treeColumn13.BgColor = System.Drawing.Color.White;
            treeColumn13.Header = "Đáp án";
            treeColumn13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn13.Width = 45;
            treeColumn14.BgColor = System.Drawing.Color.White;
            treeColumn14.Header = "Số câu t. lời";
            treeColumn14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn14.Width = 65;
            treeColumn15.BgColor = System.Drawing.Color.White;
            treeColumn15.Header = "Hvị A";
            treeColumn15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn15.Width = 33;
            treeColumn16.BgColor = System.Drawing.Color.White;
            treeColumn16.Header = "Hvị B";
            treeColumn16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn16.Width = 33;
            treeColumn17.BgColor = System.Drawing.Color.White;
            treeColumn17.Header = "Hvị C";
            treeColumn17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn17.Width = 33;
            treeColumn18.BgColor = System.Drawing.Color.White;
            treeColumn18.Header = "Hvị D";
            treeColumn18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn18.Width = 34;
            treeColumn19.BgColor = System.Drawing.Color.White;
            treeColumn19.Header = "Hvị E";
            treeColumn19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn19.Width = 33;
            treeColumn20.BgColor = System.Drawing.Color.White;
            treeColumn20.Header = "Kg KT lựa chọn";
            treeColumn20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn20.Width = 80;
            this.tvList.Columns.Add(treeColumn11);
            this.tvList.Columns.Add(treeColumn12);
            this.tvList.Columns.Add(treeColumn13);
            this.tvList.Columns.Add(treeColumn14);
            this.tvList.Columns.Add(treeColumn15);
            this.tvList.Columns.Add(treeColumn16);
            this.tvList.Columns.Add(treeColumn17);
            this.tvList.Columns.Add(treeColumn18);
            this.tvList.Columns.Add(treeColumn19);
            this.tvList.Columns.Add(treeColumn20);
            this.tvList.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvList.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F);
            this.tvList.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvList.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvList.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvList.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvList.FullRowSelect = true;
            this.tvList.GridLineColor = System.Drawing.Color.LightGray;
            this.tvList.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvList.Indent = 0;
            this.tvList.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvList.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvList.Location = new System.Drawing.Point(0, 0);
            this.tvList.Model = treeModel2;
            this.tvList.Name = "tvList";
            this.tvList.NodeControls.Add(this.ctQID);
            this.tvList.NodeControls.Add(this.ctNbr);
            this.tvList.NodeControls.Add(this.ctAnswer);
            this.tvList.NodeControls.Add(this.ctAnswers);
            this.tvList.NodeControls.Add(this.ctSwap1);
            this.tvList.NodeControls.Add(this.ctSwap2);
            this.tvList.NodeControls.Add(this.ctSwap3);
            this.tvList.NodeControls.Add(this.ctSwap4);
            this.tvList.NodeControls.Add(this.ctSwap5);
            this.tvList.NodeControls.Add(this.ctSkipAns);
            this.tvList.SelectedNode = null;
            this.tvList.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvList.ShowColumnHeader = true;
            this.tvList.ShowGrid = true;
            this.tvList.ShowLines = false;
            this.tvList.ShowNodeToolTips = true;
            this.tvList.Size = new System.Drawing.Size(571, 91);
            this.tvList.TabIndex = 7;
            this.tvList.UnselectWhenNullRow = true;
            this.tvList.UseColumns = true;
            this.tvList.Validating += new System.ComponentModel.CancelEventHandler(this.tvChild_Validating);
            this.tvList.Validated += new System.EventHandler(this.tvChild_Validated);
            this.tvList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvList_MouseDown);
            // 
            // ctQID
            // 
            this.ctQID.DataPropertyName = "Descr";
            this.ctQID.MaskedTexBox = null;
            this.ctQID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctNbr
            // 
            this.ctNbr.Column = 1;
            this.ctNbr.DataPropertyName = "Nbr";
            this.ctNbr.MaskedTexBox = null;
            // 
            // ctAnswer
            // 
            this.ctAnswer.Column = 2;
            this.ctAnswer.DataPropertyName = "TheAnswer";
            this.ctAnswer.EditEnabled = true;
            this.ctAnswer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctAnswers
            // 
            this.ctAnswers.Column = 3;
            this.ctAnswers.DataPropertyName = "NoOfAnswers";
            this.ctAnswers.EditEnabled = true;
            this.ctAnswers.MaskedTexBox = null;
            this.ctAnswers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctSwap1
            // 
            this.ctSwap1.Column = 4;
            this.ctSwap1.DataPropertyName = "A1Swap";
            // 
            // ctSwap2
            // 
            this.ctSwap2.Column = 5;
            this.ctSwap2.DataPropertyName = "A2Swap";
            // 
            // ctSwap3
            // 
            this.ctSwap3.Column = 6;
            this.ctSwap3.DataPropertyName = "A3Swap";
            // 
            // ctSwap4
            // 
            this.ctSwap4.Column = 7;
            this.ctSwap4.DataPropertyName = "A4Swap";
            // 
            // ctSwap5
            // 
            this.ctSwap5.Column = 8;
            this.ctSwap5.DataPropertyName = "A5Swap";
            // 
            // ctSkipAns
            // 
            this.ctSkipAns.Column = 9;
            this.ctSkipAns.DataPropertyName = "SkipAnswers";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "check.bmp");
            // 
            // sqlInsertCommand
            // 
            this.sqlInsertCommand.CommandText = resources.GetString("sqlInsertCommand.CommandText");
            this.sqlInsertCommand.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@QuestionID", System.Data.DbType.Guid, 0, "QuestionID"),
            new System.Data.SQLite.SQLiteParameter("@QuestionNbr", System.Data.DbType.String, 0, "QuestionNbr"),
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@Content", System.Data.DbType.Binary, 0, "Content"),
            new System.Data.SQLite.SQLiteParameter("@Question", System.Data.DbType.Binary, 0, "Question"),
            new System.Data.SQLite.SQLiteParameter("@NoOfAnswers", System.Data.DbType.Int32, 0, "NoOfAnswers"),
            new System.Data.SQLite.SQLiteParameter("@TheAnswer", System.Data.DbType.Int32, 0, "TheAnswer"),
            new System.Data.SQLite.SQLiteParameter("@Answer1", System.Data.DbType.Binary, 0, "Answer1"),
            new System.Data.SQLite.SQLiteParameter("@Answer2", System.Data.DbType.Binary, 0, "Answer2"),
            new System.Data.SQLite.SQLiteParameter("@Answer3", System.Data.DbType.Binary, 0, "Answer3"),
            new System.Data.SQLite.SQLiteParameter("@Answer4", System.Data.DbType.Binary, 0, "Answer4"),
            new System.Data.SQLite.SQLiteParameter("@Answer5", System.Data.DbType.Binary, 0, "Answer5"),
            new System.Data.SQLite.SQLiteParameter("@Answer1SwapYN", System.Data.DbType.Boolean, 0, "Answer1SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@Answer2SwapYN", System.Data.DbType.Boolean, 0, "Answer2SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@Answer3SwapYN", System.Data.DbType.Boolean, 0, "Answer3SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@Answer4SwapYN", System.Data.DbType.Boolean, 0, "Answer4SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@Answer5SwapYN", System.Data.DbType.Boolean, 0, "Answer5SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@MaxAnswerLen", System.Data.DbType.Int32, 0, "MaxAnswerLen"),
            new System.Data.SQLite.SQLiteParameter("@SkipAnswersYN", System.Data.DbType.Boolean, 0, "SkipAnswersYN"),
            new System.Data.SQLite.SQLiteParameter("@GroupYN", System.Data.DbType.Boolean, 0, "GroupYN"),
            new System.Data.SQLite.SQLiteParameter("@ChildYN", System.Data.DbType.Boolean, 0, "ChildYN"),
            new System.Data.SQLite.SQLiteParameter("@ParentID", System.Data.DbType.Guid, 0, "ParentID"),
            new System.Data.SQLite.SQLiteParameter("@NoOfChildren", System.Data.DbType.Int32, 0, "NoOfChildren"),
            new System.Data.SQLite.SQLiteParameter("@ChildSwapYN", System.Data.DbType.Boolean, 0, "ChildSwapYN"),
            new System.Data.SQLite.SQLiteParameter("@ChildOrderNo", System.Data.DbType.Int32, 0, "ChildOrderNo"),
            new System.Data.SQLite.SQLiteParameter("@GroupNo", System.Data.DbType.Int16, 0, "GroupNo"),
            new System.Data.SQLite.SQLiteParameter("@ClassID", System.Data.DbType.Guid, 0, "ClassID"),
            new System.Data.SQLite.SQLiteParameter("@DiffID", System.Data.DbType.Int32, 0, "DiffID"),
            new System.Data.SQLite.SQLiteParameter("@Used", System.Data.DbType.Int32, 0, "Used"),
            new System.Data.SQLite.SQLiteParameter("@QVersion", System.Data.DbType.String, 0, "QVersion"),
            new System.Data.SQLite.SQLiteParameter("@TestOrderNo", System.Data.DbType.Int32, 0, "TestOrderNo"),
            new System.Data.SQLite.SQLiteParameter("@OSubjectID", System.Data.DbType.Guid, 0, "OSubjectID"),
            new System.Data.SQLite.SQLiteParameter("@CustomAnswer", System.Data.DbType.Binary, 0, "CustomAnswer")});
            // 
            // sqlUpdateCommand
            // 
            this.sqlUpdateCommand.CommandText = "UPDATE [Question] SET  [Content] = ?, [Question] = ?, [NoOfAnswers] = ?, [TheAnswer] = ?, [Answer1] = ?, [Answer2] = ?, [Answer3] = ?, [Answer4] = ?, [Answer5] = ?, [Answer1SwapYN] = ?, [Answer2SwapYN] = ?, [Answer3SwapYN] = ?, [Answer4SwapYN] = ?, [Answer5SwapYN] = ?, [MaxAnswerLen] = ?, [SkipAnswersYN] = ?, [GroupYN] = ?, [ChildYN] = ?, [NoOfChildren] = ?, [ChildSwapYN] = ?, [ChildOrderNo] = ?, [ClassID]=?, [DiffID]=?, [TestOrderNo]=?, [QVersion]=? WHERE ([QuestionID] = ? And [SubjectID] = ?)";
            this.sqlUpdateCommand.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@Content", System.Data.DbType.Binary, 0, "Content"),
            new System.Data.SQLite.SQLiteParameter("@Question", System.Data.DbType.Binary, 0, "Question"),
            new System.Data.SQLite.SQLiteParameter("@NoOfAnswers", System.Data.DbType.Int32, 0, "NoOfAnswers"),
            new System.Data.SQLite.SQLiteParameter("@TheAnswer", System.Data.DbType.Int32, 0, "TheAnswer"),
            new System.Data.SQLite.SQLiteParameter("@Answer1", System.Data.DbType.Binary, 0, "Answer1"),
            new System.Data.SQLite.SQLiteParameter("@Answer2", System.Data.DbType.Binary, 0, "Answer2"),
            new System.Data.SQLite.SQLiteParameter("@Answer3", System.Data.DbType.Binary, 0, "Answer3"),
            new System.Data.SQLite.SQLiteParameter("@Answer4", System.Data.DbType.Binary, 0, "Answer4"),
            new System.Data.SQLite.SQLiteParameter("@Answer5", System.Data.DbType.Binary, 0, "Answer5"),
            new System.Data.SQLite.SQLiteParameter("@Answer1SwapYN", System.Data.DbType.Boolean, 0, "Answer1SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@Answer2SwapYN", System.Data.DbType.Boolean, 0, "Answer2SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@Answer3SwapYN", System.Data.DbType.Boolean, 0, "Answer3SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@Answer4SwapYN", System.Data.DbType.Boolean, 0, "Answer4SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@Answer5SwapYN", System.Data.DbType.Boolean, 0, "Answer5SwapYN"),
            new System.Data.SQLite.SQLiteParameter("@MaxAnswerLen", System.Data.DbType.Int32, 0, "MaxAnswerLen"),
            new System.Data.SQLite.SQLiteParameter("@SkipAnswersYN", System.Data.DbType.Boolean, 0, "SkipAnswersYN"),
            new System.Data.SQLite.SQLiteParameter("@GroupYN", System.Data.DbType.Boolean, 0, "GroupYN"),
            new System.Data.SQLite.SQLiteParameter("@ChildYN", System.Data.DbType.Boolean, 0, "ChildYN"),
            new System.Data.SQLite.SQLiteParameter("@NoOfChildren", System.Data.DbType.Int32, 0, "NoOfChildren"),
            new System.Data.SQLite.SQLiteParameter("@ChildSwapYN", System.Data.DbType.Boolean, 0, "ChildSwapYN"),
            new System.Data.SQLite.SQLiteParameter("@ChildOrderNo", System.Data.DbType.Int32, 0, "ChildOrderNo"),
            new System.Data.SQLite.SQLiteParameter("@ClassID", System.Data.DbType.Guid, 0, "ClassID"),
            new System.Data.SQLite.SQLiteParameter("@DiffID", System.Data.DbType.Int32, 0, "DiffID"),
            new System.Data.SQLite.SQLiteParameter("@TestOrderNo", System.Data.DbType.Int32, 0, "TestOrderNo"),
            new System.Data.SQLite.SQLiteParameter("@QVersion", System.Data.DbType.String, 0, "QVersion"),
            new System.Data.SQLite.SQLiteParameter("@Original_QuestionID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "QuestionID", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@Original_SubjectID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand
            // 
            this.sqlDeleteCommand.CommandText = "DELETE FROM [Question] WHERE ([QuestionID] = @Original_QuestionID)";
            this.sqlDeleteCommand.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@Original_QuestionID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "QuestionID", System.Data.DataRowVersion.Original, null)});
            // 
            // SQLiteDataAdapter
            // 
            this.SQLiteDataAdapter.DeleteCommand = this.sqlDeleteCommand;
            this.SQLiteDataAdapter.InsertCommand = this.sqlInsertCommand;
            this.SQLiteDataAdapter.SelectCommand = this.sqlSelectCommand;
            this.SQLiteDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Question", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("QuestionID", "QuestionID"),
                        new System.Data.Common.DataColumnMapping("QuestionNbr", "QuestionNbr"),
                        new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
                        new System.Data.Common.DataColumnMapping("Content", "Content"),
                        new System.Data.Common.DataColumnMapping("Question", "Question"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswers", "NoOfAnswers"),
                        new System.Data.Common.DataColumnMapping("TheAnswer", "TheAnswer"),
                        new System.Data.Common.DataColumnMapping("Answer1", "Answer1"),
                        new System.Data.Common.DataColumnMapping("Answer2", "Answer2"),
                        new System.Data.Common.DataColumnMapping("Answer3", "Answer3"),
                        new System.Data.Common.DataColumnMapping("Answer4", "Answer4"),
                        new System.Data.Common.DataColumnMapping("Answer5", "Answer5"),
                        new System.Data.Common.DataColumnMapping("Answer1SwapYN", "Answer1SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer2SwapYN", "Answer2SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer3SwapYN", "Answer3SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer4SwapYN", "Answer4SwapYN"),
                        new System.Data.Common.DataColumnMapping("Answer5SwapYN", "Answer5SwapYN"),
                        new System.Data.Common.DataColumnMapping("MaxAnswerLen", "MaxAnswerLen"),
                        new System.Data.Common.DataColumnMapping("SkipAnswersYN", "SkipAnswersYN"),
                        new System.Data.Common.DataColumnMapping("GroupYN", "GroupYN"),
                        new System.Data.Common.DataColumnMapping("ChildYN", "ChildYN"),
                        new System.Data.Common.DataColumnMapping("ParentID", "ParentID"),
                        new System.Data.Common.DataColumnMapping("NoOfChildren", "NoOfChildren"),
                        new System.Data.Common.DataColumnMapping("ChildSwapYN", "ChildSwapYN"),
                        new System.Data.Common.DataColumnMapping("ChildOrderNo", "ChildOrderNo"),
                        new System.Data.Common.DataColumnMapping("GroupNo", "GroupNo"),
                        new System.Data.Common.DataColumnMapping("TestOrderNo", "TestOrderNo"),
                        new System.Data.Common.DataColumnMapping("OSubjectID", "OSubjectID")})});
            this.SQLiteDataAdapter.UpdateCommand = this.sqlUpdateCommand;
            // 
            // QEditor
            // 
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.hSplit);
            this.Name = "QEditor";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QEditor_Load);
            this.Resize += new System.EventHandler(this.QEditor_Resize);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.hSplit, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.hSplit.Panel1.ResumeLayout(false);
            this.hSplit.Panel2.ResumeLayout(false);
            this.hSplit.Panel2.PerformLayout();
            this.hSplit.ResumeLayout(false);
            this.hSplit1.Panel2.ResumeLayout(false);
            this.hSplit1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabQGroup.ResumeLayout(false);
            this.tabQGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbeNoOfQuestions)).EndInit();
            this.tabQSingle.ResumeLayout(false);
            this.tabQSingle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbedNoOfAnswer)).EndInit();
            this.tabQList.ResumeLayout(false);
            this.tabQList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nQCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer hSplit;
        private System.Windows.Forms.SplitContainer hSplit1;
        private SelvaRa.WordApp.WordControl oWeb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabQGroup;
        private System.Windows.Forms.TabPage tabQSingle;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private ElteLor.Windows.Forms.MirenoNumericUpDown dbeNoOfQuestions;
        private ElteLor.Windows.Forms.MirenoCheckBox dbchkAllowRemoveChild;
        private ElteLor.Windows.Forms.MirenoNumericUpDown dbedNoOfAnswer;
        private ElteLor.Windows.Forms.MirenoComboBox cboTheAnswer;
        private ElteLor.Windows.Forms.MirenoCheckBox dbchkA5Swap;
        private ElteLor.Windows.Forms.MirenoCheckBox dbchkA4Swap;
        private ElteLor.Windows.Forms.MirenoCheckBox dbchkA3Swap;
        private ElteLor.Windows.Forms.MirenoCheckBox dbchkA2Swap;
        private ElteLor.Windows.Forms.MirenoCheckBox dbchkA1Swap;
        private ElteLor.Windows.Forms.MirenoCheckBox dbchkSkipAnswers;
        private Aga.Controls.Tree.MirenoTree tvChild;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ctQID;
        private Aga.Controls.Tree.NodeControls.NodeComboBox ctAnswer;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ctAnswers;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap1;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap2;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap3;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap4;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSwap5;
        private Aga.Controls.Tree.NodeControls.NodeCheckBox ctSkipAns;
        private System.Data.SQLite.SQLiteCommand sqlSelectCommand;
        private System.Data.SQLite.SQLiteCommand sqlInsertCommand;
        private System.Data.SQLite.SQLiteCommand sqlUpdateCommand;
        private System.Data.SQLite.SQLiteCommand sqlDeleteCommand;
        private System.Windows.Forms.BindingSource bindData;
        private System.Windows.Forms.TabPage tabQList;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nQCount;
        private System.Windows.Forms.Label label16;
        private Aga.Controls.Tree.MirenoTree tvList;
        private Aga.Controls.Tree.NodeControls.NodeTextBox ctNbr;
        private Aga.Controls.Tree.NodeControls.NodeComboBox ctAns;
        public ElteLor.Windows.Forms.MirenoTextBox dbedQuestionID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList1;
        protected ElteLor.Windows.Forms.MirenoMenuButton bnExit;
        protected ElteLor.Windows.Forms.MirenoMenuButton bnImport;
        protected ElteLor.Windows.Forms.MirenoMenuButton bnSave;
        private System.Windows.Forms.Label lblDegree;
        private System.Windows.Forms.Label lblClass;
        private ElteLor.Windows.Forms.MirenoComboBox cboDiff;
        private ElteLor.Windows.Forms.MirenoComboBox cboClass;
        public System.Data.SQLite.SQLiteDataAdapter SQLiteDataAdapter;
    }
}
