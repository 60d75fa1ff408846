namespace SelvaRa.Lists
{
    partial class StdPaper
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdPaper));
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtNbr = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtDescr = new ElteLor.Windows.Forms.MirenoTextBox();
            this.lblSub = new ElteLor.Windows.Forms.MirenoLabel();
            this.cboParentSubj = new System.Windows.Forms.ComboBox();
            this.bnSubjectList = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.txt1 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel11 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt2 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel12 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt3 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel13 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt4 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel14 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt5 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel15 = new ElteLor.Windows.Forms.MirenoLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nTime = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.lblTime = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel16 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nNoOfQuestions = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel5 = new ElteLor.Windows.Forms.MirenoLabel();
            this.lblType = new ElteLor.Windows.Forms.MirenoLabel();
            this.rad0 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.nStartGroup = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.lblStartGroup = new ElteLor.Windows.Forms.MirenoLabel();
            this.lblSubName = new ElteLor.Windows.Forms.MirenoLabel();
            this.cboSubGroup = new System.Windows.Forms.ComboBox();
            this.chkViewAll = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtQuestNo = new ElteLor.Windows.Forms.MirenoTextBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfQuestions)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStartGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(886, 2);
            // 
            // LineLabel
            // 
            this.LineLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LineLabel.Location = new System.Drawing.Point(-23, 439);
            this.LineLabel.Size = new System.Drawing.Size(900, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(870, 20);
            this.shadow.Text = "Thêm/Sửa Môn/Đề Thi Chuẩn";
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
            this.bnOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(679, 462);
            this.bnOK1.TabIndex = 4;
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(757, 462);
            this.bnExit1.TabIndex = 5;
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(868, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 506);
            this.stInfo.Size = new System.Drawing.Size(868, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 748;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(870, 20);
            this.lblTitle.Text = "Thêm/Sửa Môn/Đề Thi Chuẩn";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(31, 44);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(101, 17);
            this.mirenoLabel1.TabIndex = 2;
            this.mirenoLabel1.Text = "Mã môn/đề chuẩn";
            // 
            // txtNbr
            // 
            this.txtNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtNbr.ForeColor = System.Drawing.Color.Navy;
            this.txtNbr.Location = new System.Drawing.Point(143, 41);
            this.txtNbr.MaxLength = 50;
            this.txtNbr.Name = "txtNbr";
            this.txtNbr.Size = new System.Drawing.Size(109, 24);
            this.txtNbr.TabIndex = 1;
            this.txtNbr.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNbr.WaterMarkText = "";
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(300, 44);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(108, 17);
            this.mirenoLabel2.TabIndex = 7;
            this.mirenoLabel2.Text = "Tên môn/đề chuẩn";
            // 
            // txtDescr
            // 
            this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtDescr.Location = new System.Drawing.Point(425, 41);
            this.txtDescr.MaxLength = 100;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(399, 24);
            this.txtDescr.TabIndex = 2;
            this.txtDescr.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDescr.WaterMarkText = "";
            // 
            // lblSub
            // 
            this.lblSub.AutoSize = true;
            this.lblSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSub.FontShadow = System.Drawing.Color.Transparent;
            this.lblSub.ForeColor = System.Drawing.Color.Navy;
            this.lblSub.Location = new System.Drawing.Point(9, 15);
            this.lblSub.Name = "lblSub";
            this.lblSub.Size = new System.Drawing.Size(87, 17);
            this.lblSub.TabIndex = 88;
            this.lblSub.Text = "Môn học";
            // 
            // cboParentSubj
            // 
            this.cboParentSubj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParentSubj.ForeColor = System.Drawing.Color.Navy;
            this.cboParentSubj.FormattingEnabled = true;
            this.cboParentSubj.Location = new System.Drawing.Point(117, 12);
            this.cboParentSubj.Name = "cboParentSubj";
            this.cboParentSubj.Size = new System.Drawing.Size(465, 24);
            this.cboParentSubj.TabIndex = 89;
            // 
            // bnSubjectList
            // 
            this.bnSubjectList.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.Off;
            this.bnSubjectList.BackColor = System.Drawing.Color.Transparent;
            this.bnSubjectList.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubjectList.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubjectList.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubjectList.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubjectList.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubjectList.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubjectList.FadingSpeed = 35;
            this.bnSubjectList.FlatAppearance.BorderSize = 0;
            this.bnSubjectList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubjectList.ForeColor = System.Drawing.Color.Navy;
            this.bnSubjectList.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnSubjectList.Image = ((System.Drawing.Image)(resources.GetObject("bnSubjectList.Image")));
            this.bnSubjectList.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bnSubjectList.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.MiddleRight;
            this.bnSubjectList.ImageOffset = 0;
            this.bnSubjectList.IsPressed = false;
            this.bnSubjectList.KeepPress = false;
            this.bnSubjectList.Location = new System.Drawing.Point(597, 12);
            this.bnSubjectList.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSubjectList.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubjectList.Name = "bnSubjectList";
            this.bnSubjectList.Radius = 4;
            this.bnSubjectList.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.On;
            this.bnSubjectList.Size = new System.Drawing.Size(70, 26);
            this.bnSubjectList.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.Off;
            this.bnSubjectList.SplitDistance = 0;
            this.bnSubjectList.TabIndex = 90;
            this.bnSubjectList.Text = "Thêm/Sửa";
            this.bnSubjectList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnSubjectList.Title = "";
            this.bnSubjectList.UseVisualStyleBackColor = true;
            this.bnSubjectList.Click += new System.EventHandler(this.bnSubjectList_Click);
            // 
            // txt1
            // 
            this.txt1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt1.ForeColor = System.Drawing.Color.Navy;
            this.txt1.Location = new System.Drawing.Point(118, 46);
            this.txt1.MaxLength = 100;
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(683, 24);
            this.txt1.TabIndex = 91;
            this.txt1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt1.WaterMarkText = "";
            // 
            // mirenoLabel11
            // 
            this.mirenoLabel11.AutoSize = true;
            this.mirenoLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel11.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel11.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel11.Location = new System.Drawing.Point(9, 49);
            this.mirenoLabel11.Name = "mirenoLabel11";
            this.mirenoLabel11.Size = new System.Drawing.Size(78, 17);
            this.mirenoLabel11.TabIndex = 92;
            this.mirenoLabel11.Text = "Ghi chú 1";
            // 
            // txt2
            // 
            this.txt2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt2.ForeColor = System.Drawing.Color.Navy;
            this.txt2.Location = new System.Drawing.Point(117, 83);
            this.txt2.MaxLength = 100;
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(683, 24);
            this.txt2.TabIndex = 93;
            this.txt2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt2.WaterMarkText = "";
            // 
            // mirenoLabel12
            // 
            this.mirenoLabel12.AutoSize = true;
            this.mirenoLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel12.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel12.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel12.Location = new System.Drawing.Point(9, 83);
            this.mirenoLabel12.Name = "mirenoLabel12";
            this.mirenoLabel12.Size = new System.Drawing.Size(78, 17);
            this.mirenoLabel12.TabIndex = 94;
            this.mirenoLabel12.Text = "Ghi chú 2";
            // 
            // txt3
            // 
            this.txt3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt3.ForeColor = System.Drawing.Color.Navy;
            this.txt3.Location = new System.Drawing.Point(117, 124);
            this.txt3.MaxLength = 100;
            this.txt3.Name = "txt3";
            this.txt3.Size = new System.Drawing.Size(683, 24);
            this.txt3.TabIndex = 95;
            this.txt3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt3.WaterMarkText = "";
            // 
            // mirenoLabel13
            // 
            this.mirenoLabel13.AutoSize = true;
            this.mirenoLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel13.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel13.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel13.Location = new System.Drawing.Point(9, 124);
            this.mirenoLabel13.Name = "mirenoLabel13";
            this.mirenoLabel13.Size = new System.Drawing.Size(78, 17);
            this.mirenoLabel13.TabIndex = 96;
            this.mirenoLabel13.Text = "Ghi chú 3";
            // 
            // txt4
            // 
            this.txt4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt4.ForeColor = System.Drawing.Color.Navy;
            this.txt4.Location = new System.Drawing.Point(117, 158);
            this.txt4.MaxLength = 100;
            this.txt4.Name = "txt4";
            this.txt4.Size = new System.Drawing.Size(683, 24);
            this.txt4.TabIndex = 97;
            this.txt4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt4.WaterMarkText = "";
            // 
            // mirenoLabel14
            // 
            this.mirenoLabel14.AutoSize = true;
            this.mirenoLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel14.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel14.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel14.Location = new System.Drawing.Point(9, 161);
            this.mirenoLabel14.Name = "mirenoLabel14";
            this.mirenoLabel14.Size = new System.Drawing.Size(78, 17);
            this.mirenoLabel14.TabIndex = 98;
            this.mirenoLabel14.Text = "Ghi chú 4";
            // 
            // txt5
            // 
            this.txt5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt5.ForeColor = System.Drawing.Color.Navy;
            this.txt5.Location = new System.Drawing.Point(117, 194);
            this.txt5.MaxLength = 100;
            this.txt5.Name = "txt5";
            this.txt5.Size = new System.Drawing.Size(683, 24);
            this.txt5.TabIndex = 99;
            this.txt5.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt5.WaterMarkText = "";
            // 
            // mirenoLabel15
            // 
            this.mirenoLabel15.AutoSize = true;
            this.mirenoLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel15.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel15.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel15.Location = new System.Drawing.Point(9, 197);
            this.mirenoLabel15.Name = "mirenoLabel15";
            this.mirenoLabel15.Size = new System.Drawing.Size(78, 17);
            this.mirenoLabel15.TabIndex = 100;
            this.mirenoLabel15.Text = "Ghi chú 5";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSub);
            this.panel1.Controls.Add(this.txt5);
            this.panel1.Controls.Add(this.cboParentSubj);
            this.panel1.Controls.Add(this.mirenoLabel15);
            this.panel1.Controls.Add(this.bnSubjectList);
            this.panel1.Controls.Add(this.txt4);
            this.panel1.Controls.Add(this.mirenoLabel11);
            this.panel1.Controls.Add(this.mirenoLabel14);
            this.panel1.Controls.Add(this.txt1);
            this.panel1.Controls.Add(this.txt3);
            this.panel1.Controls.Add(this.mirenoLabel12);
            this.panel1.Controls.Add(this.mirenoLabel13);
            this.panel1.Controls.Add(this.txt2);
            this.panel1.Location = new System.Drawing.Point(25, 182);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(821, 241);
            this.panel1.TabIndex = 101;
            // 
            // nTime
            // 
            this.nTime.ForeColor = System.Drawing.Color.Navy;
            this.nTime.Location = new System.Drawing.Point(425, 75);
            this.nTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nTime.Name = "nTime";
            this.nTime.Size = new System.Drawing.Size(62, 22);
            this.nTime.TabIndex = 102;
            this.nTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.FontShadow = System.Drawing.Color.Transparent;
            this.lblTime.ForeColor = System.Drawing.Color.Navy;
            this.lblTime.Location = new System.Drawing.Point(300, 77);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(133, 17);
            this.lblTime.TabIndex = 103;
            this.lblTime.Text = "Thời gian làm bài";
            // 
            // mirenoLabel16
            // 
            this.mirenoLabel16.AutoSize = true;
            this.mirenoLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel16.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel16.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel16.Location = new System.Drawing.Point(493, 77);
            this.mirenoLabel16.Name = "mirenoLabel16";
            this.mirenoLabel16.Size = new System.Drawing.Size(52, 17);
            this.mirenoLabel16.TabIndex = 104;
            this.mirenoLabel16.Text = "(phút)";
            // 
            // nNoOfQuestions
            // 
            this.nNoOfQuestions.ForeColor = System.Drawing.Color.Navy;
            this.nNoOfQuestions.Location = new System.Drawing.Point(143, 75);
            this.nNoOfQuestions.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNoOfQuestions.Name = "nNoOfQuestions";
            this.nNoOfQuestions.Size = new System.Drawing.Size(109, 22);
            this.nNoOfQuestions.TabIndex = 107;
            this.nNoOfQuestions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel5
            // 
            this.mirenoLabel5.AutoSize = true;
            this.mirenoLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel5.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel5.Location = new System.Drawing.Point(31, 77);
            this.mirenoLabel5.Name = "mirenoLabel5";
            this.mirenoLabel5.Size = new System.Drawing.Size(85, 17);
            this.mirenoLabel5.TabIndex = 108;
            this.mirenoLabel5.Text = "Số câu hỏi";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.FontShadow = System.Drawing.Color.Transparent;
            this.lblType.ForeColor = System.Drawing.Color.Navy;
            this.lblType.Location = new System.Drawing.Point(31, 107);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(62, 17);
            this.lblType.TabIndex = 112;
            this.lblType.Text = "Loại đề";
            // 
            // rad0
            // 
            this.rad0.AutoSize = true;
            this.rad0.Checked = true;
            this.rad0.ForeColor = System.Drawing.Color.Navy;
            this.rad0.Location = new System.Drawing.Point(143, 107);
            this.rad0.Name = "rad0";
            this.rad0.Size = new System.Drawing.Size(97, 21);
            this.rad0.TabIndex = 109;
            this.rad0.TabStop = true;
            this.rad0.Tag = "0";
            this.rad0.Text = "Đề độc lập";
            this.rad0.UseVisualStyleBackColor = true;
            this.rad0.CheckedChanged += new System.EventHandler(this.rad2_CheckedChanged);
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.ForeColor = System.Drawing.Color.Navy;
            this.rad1.Location = new System.Drawing.Point(273, 107);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(75, 21);
            this.rad1.TabIndex = 110;
            this.rad1.Tag = "1";
            this.rad1.Text = "Đề gộp";
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new System.EventHandler(this.rad2_CheckedChanged);
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.ForeColor = System.Drawing.Color.Navy;
            this.rad2.Location = new System.Drawing.Point(375, 107);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(123, 21);
            this.rad2.TabIndex = 111;
            this.rad2.Tag = "2";
            this.rad2.Text = "Đề thành phần";
            this.rad2.UseVisualStyleBackColor = true;
            this.rad2.CheckedChanged += new System.EventHandler(this.rad2_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.nStartGroup);
            this.panel2.Controls.Add(this.lblStartGroup);
            this.panel2.Controls.Add(this.lblSubName);
            this.panel2.Controls.Add(this.cboSubGroup);
            this.panel2.Location = new System.Drawing.Point(25, 121);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(821, 55);
            this.panel2.TabIndex = 102;
            // 
            // nStartGroup
            // 
            this.nStartGroup.ForeColor = System.Drawing.Color.Navy;
            this.nStartGroup.Location = new System.Drawing.Point(714, 14);
            this.nStartGroup.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nStartGroup.Name = "nStartGroup";
            this.nStartGroup.Size = new System.Drawing.Size(85, 22);
            this.nStartGroup.TabIndex = 109;
            this.nStartGroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStartGroup
            // 
            this.lblStartGroup.AutoSize = true;
            this.lblStartGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartGroup.FontShadow = System.Drawing.Color.Transparent;
            this.lblStartGroup.ForeColor = System.Drawing.Color.Navy;
            this.lblStartGroup.Location = new System.Drawing.Point(638, 18);
            this.lblStartGroup.Name = "lblStartGroup";
            this.lblStartGroup.Size = new System.Drawing.Size(96, 17);
            this.lblStartGroup.TabIndex = 110;
            this.lblStartGroup.Text = "Câu bắt đầu";
            // 
            // lblSubName
            // 
            this.lblSubName.AutoSize = true;
            this.lblSubName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubName.FontShadow = System.Drawing.Color.Transparent;
            this.lblSubName.ForeColor = System.Drawing.Color.Navy;
            this.lblSubName.Location = new System.Drawing.Point(6, 15);
            this.lblSubName.Name = "lblSubName";
            this.lblSubName.Size = new System.Drawing.Size(91, 17);
            this.lblSubName.TabIndex = 88;
            this.lblSubName.Text = "Tên đề gộp";
            // 
            // cboSubGroup
            // 
            this.cboSubGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubGroup.ForeColor = System.Drawing.Color.Navy;
            this.cboSubGroup.FormattingEnabled = true;
            this.cboSubGroup.Location = new System.Drawing.Point(118, 12);
            this.cboSubGroup.Name = "cboSubGroup";
            this.cboSubGroup.Size = new System.Drawing.Size(464, 24);
            this.cboSubGroup.TabIndex = 89;
            // 
            // chkViewAll
            // 
            this.chkViewAll.AutoSize = true;
            this.chkViewAll.ForeColor = System.Drawing.Color.Navy;
            this.chkViewAll.Location = new System.Drawing.Point(560, 107);
            this.chkViewAll.Name = "chkViewAll";
            this.chkViewAll.Size = new System.Drawing.Size(263, 21);
            this.chkViewAll.TabIndex = 113;
            this.chkViewAll.Text = "Xử lý riêng cho từng đề thi thành phần";
            this.chkViewAll.UseVisualStyleBackColor = true;
            // 
            // mirenoLabel3
            // 
            this.mirenoLabel3.AutoSize = true;
            this.mirenoLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel3.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel3.Location = new System.Drawing.Point(557, 77);
            this.mirenoLabel3.Name = "mirenoLabel3";
            this.mirenoLabel3.Size = new System.Drawing.Size(104, 17);
            this.mirenoLabel3.TabIndex = 115;
            this.mirenoLabel3.Text = "Tiêu đề \'Câu\'";
            // 
            // txtQuestNo
            // 
            this.txtQuestNo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtQuestNo.ForeColor = System.Drawing.Color.Navy;
            this.txtQuestNo.Location = new System.Drawing.Point(646, 74);
            this.txtQuestNo.MaxLength = 15;
            this.txtQuestNo.Name = "txtQuestNo";
            this.txtQuestNo.Size = new System.Drawing.Size(178, 24);
            this.txtQuestNo.TabIndex = 114;
            this.txtQuestNo.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtQuestNo.WaterMarkText = "Câu";
            // 
            // StdPaper
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(868, 506);
            this.Controls.Add(this.mirenoLabel3);
            this.Controls.Add(this.txtQuestNo);
            this.Controls.Add(this.chkViewAll);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.rad0);
            this.Controls.Add(this.rad1);
            this.Controls.Add(this.rad2);
            this.Controls.Add(this.nTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.mirenoLabel16);
            this.Controls.Add(this.nNoOfQuestions);
            this.Controls.Add(this.mirenoLabel5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.txtNbr);
            this.Controls.Add(this.mirenoLabel2);
            this.Controls.Add(this.panel2);
            this.Name = "StdPaper";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SubEditor_Load);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.txtNbr, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.txtDescr, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.mirenoLabel5, 0);
            this.Controls.SetChildIndex(this.nNoOfQuestions, 0);
            this.Controls.SetChildIndex(this.mirenoLabel16, 0);
            this.Controls.SetChildIndex(this.lblTime, 0);
            this.Controls.SetChildIndex(this.nTime, 0);
            this.Controls.SetChildIndex(this.rad2, 0);
            this.Controls.SetChildIndex(this.rad1, 0);
            this.Controls.SetChildIndex(this.rad0, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.chkViewAll, 0);
            this.Controls.SetChildIndex(this.txtQuestNo, 0);
            this.Controls.SetChildIndex(this.mirenoLabel3, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfQuestions)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nStartGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
