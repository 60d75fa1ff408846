namespace SelvaRa.Lists
{
    partial class SubEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubEditor));
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtNbr = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtDescr = new ElteLor.Windows.Forms.MirenoTextBox();
            this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nNoOfAnswers = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel4 = new ElteLor.Windows.Forms.MirenoLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.rad0 = new System.Windows.Forms.RadioButton();
            this.nNo1 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel6 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nFrom1 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel7 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nNo2 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel8 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nFrom2 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel10 = new ElteLor.Windows.Forms.MirenoLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.R5 = new System.Windows.Forms.RadioButton();
            this.R4 = new System.Windows.Forms.RadioButton();
            this.R3 = new System.Windows.Forms.RadioButton();
            this.R2 = new System.Windows.Forms.RadioButton();
            this.R1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfAnswers)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nNo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-13, 207);
            this.LineLabel.Size = new System.Drawing.Size(489, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(435, 20);
            this.shadow.Text = "Thêm/Sửa Đề Thi Chuẩn";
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
            this.bnOK1.Location = new System.Drawing.Point(259, 229);
            this.bnOK1.TabIndex = 4;
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(337, 229);
            this.bnExit1.TabIndex = 5;
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(445, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 278);
            this.stInfo.Size = new System.Drawing.Size(445, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 325;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(435, 20);
            this.lblTitle.Text = "Thêm/Sửa Môn Học";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(31, 67);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(51, 13);
            this.mirenoLabel1.TabIndex = 2;
            this.mirenoLabel1.Text = "Mã môn";
            // 
            // txtNbr
            // 
            this.txtNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtNbr.ForeColor = System.Drawing.Color.Navy;
            this.txtNbr.Location = new System.Drawing.Point(128, 64);
            this.txtNbr.MaxLength = 50;
            this.txtNbr.Name = "txtNbr";
            this.txtNbr.Size = new System.Drawing.Size(109, 20);
            this.txtNbr.TabIndex = 1;
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(31, 133);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(56, 13);
            this.mirenoLabel2.TabIndex = 7;
            this.mirenoLabel2.Text = "Tên môn";
            // 
            // txtDescr
            // 
            this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtDescr.Location = new System.Drawing.Point(128, 130);
            this.txtDescr.MaxLength = 100;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(281, 20);
            this.txtDescr.TabIndex = 2;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From Subject";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [Subject] ([SubjectID], [SubjectNbr], [Descr], [text1], [text2], [text3], [text4], [text5]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@SubjectNbr", System.Data.DbType.String, 0, "SubjectNbr"),
            new System.Data.SQLite.SQLiteParameter("@text1", System.Data.DbType.String, 0, "Descr"),
            new System.Data.SQLite.SQLiteParameter("@text1", System.Data.DbType.String, 0, "text1"),
            new System.Data.SQLite.SQLiteParameter("@text2", System.Data.DbType.String, 0, "text2"),
            new System.Data.SQLite.SQLiteParameter("@text3", System.Data.DbType.String, 0, "text3"),
            new System.Data.SQLite.SQLiteParameter("@text4", System.Data.DbType.String, 0, "text4"),
            new System.Data.SQLite.SQLiteParameter("@text5", System.Data.DbType.String, 0, "text5")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "UPDATE [Subject] SET [SubjectID] = ?, [SubjectNbr] = ?, [Descr] = ?, [text1] = ?, [text2] = ?, [text3] = ?, [text4] = ?, [text5] = ? WHERE ([SubjectID] = ?)";
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@SubjectNbr", System.Data.DbType.String, 0, "SubjectNbr"),
            new System.Data.SQLite.SQLiteParameter("@Descr", System.Data.DbType.String, 0, "Descr"),
            new System.Data.SQLite.SQLiteParameter("@text1", System.Data.DbType.String, 0, "text1"),
            new System.Data.SQLite.SQLiteParameter("@text2", System.Data.DbType.String, 0, "text2"),
            new System.Data.SQLite.SQLiteParameter("@text3", System.Data.DbType.String, 0, "text3"),
            new System.Data.SQLite.SQLiteParameter("@text4", System.Data.DbType.String, 0, "text4"),
            new System.Data.SQLite.SQLiteParameter("@text5", System.Data.DbType.String, 0, "text5"),
            new System.Data.SQLite.SQLiteParameter("@Original_SubjectID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = ?)";
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@Original_SubjectID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
            // 
            // SQLiteDataAdapter
            // 
            this.SQLiteDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.SQLiteDataAdapter.InsertCommand = this.sqlInsertCommand1;
            this.SQLiteDataAdapter.SelectCommand = this.sqlSelectCommand1;
            this.SQLiteDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subject", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
                        new System.Data.Common.DataColumnMapping("SubjectNbr", "SubjectNbr"),
                        new System.Data.Common.DataColumnMapping("Descr", "Descr"),
                        new System.Data.Common.DataColumnMapping("Prefix", "Prefix"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswersMin", "NoOfAnswersMin"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswersMax", "NoOfAnswersMax"),
                        new System.Data.Common.DataColumnMapping("CrtdDate", "CrtdDate"),
                        new System.Data.Common.DataColumnMapping("CrtdUser", "CrtdUser"),
                        new System.Data.Common.DataColumnMapping("CrtdPC", "CrtdPC"),
                        new System.Data.Common.DataColumnMapping("CrtdProg", "CrtdProg"),
                        new System.Data.Common.DataColumnMapping("LUpdProg", "LUpdProg"),
                        new System.Data.Common.DataColumnMapping("LUpdDate", "LUpdDate"),
                        new System.Data.Common.DataColumnMapping("LUpdUser", "LUpdUser"),
                        new System.Data.Common.DataColumnMapping("LUpdPC", "LUpdPC"),
                        new System.Data.Common.DataColumnMapping("f_comucdo", "f_comucdo")})});
            this.SQLiteDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // mirenoLabel3
            // 
            this.mirenoLabel3.AutoSize = true;
            this.mirenoLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel3.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel3.Location = new System.Drawing.Point(146, 57);
            this.mirenoLabel3.Name = "mirenoLabel3";
            this.mirenoLabel3.Size = new System.Drawing.Size(75, 13);
            this.mirenoLabel3.TabIndex = 71;
            this.mirenoLabel3.Text = "Số lựa chọn";
            // 
            // nNoOfAnswers
            // 
            this.nNoOfAnswers.ForeColor = System.Drawing.Color.Navy;
            this.nNoOfAnswers.Location = new System.Drawing.Point(233, 55);
            this.nNoOfAnswers.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nNoOfAnswers.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nNoOfAnswers.Name = "nNoOfAnswers";
            this.nNoOfAnswers.Size = new System.Drawing.Size(109, 20);
            this.nNoOfAnswers.TabIndex = 72;
            this.nNoOfAnswers.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // mirenoLabel4
            // 
            this.mirenoLabel4.AutoSize = true;
            this.mirenoLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel4.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel4.Location = new System.Drawing.Point(14, 125);
            this.mirenoLabel4.Name = "mirenoLabel4";
            this.mirenoLabel4.Size = new System.Drawing.Size(113, 13);
            this.mirenoLabel4.TabIndex = 73;
            this.mirenoLabel4.Text = "Làm tròn điểm đến";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.rad0);
            this.groupBox1.Location = new System.Drawing.Point(49, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 49);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            // 
            // rad3
            // 
            this.rad3.AutoSize = true;
            this.rad3.Checked = true;
            this.rad3.ForeColor = System.Drawing.Color.Navy;
            this.rad3.Location = new System.Drawing.Point(224, 21);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(40, 17);
            this.rad3.TabIndex = 3;
            this.rad3.TabStop = true;
            this.rad3.Text = "0.5";
            this.rad3.UseVisualStyleBackColor = true;
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.ForeColor = System.Drawing.Color.Navy;
            this.rad2.Location = new System.Drawing.Point(157, 21);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(46, 17);
            this.rad2.TabIndex = 2;
            this.rad2.TabStop = true;
            this.rad2.Text = "0.25";
            this.rad2.UseVisualStyleBackColor = true;
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.ForeColor = System.Drawing.Color.Navy;
            this.rad1.Location = new System.Drawing.Point(98, 21);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(40, 17);
            this.rad1.TabIndex = 1;
            this.rad1.TabStop = true;
            this.rad1.Text = "0.1";
            this.rad1.UseVisualStyleBackColor = true;
            // 
            // rad0
            // 
            this.rad0.AutoSize = true;
            this.rad0.ForeColor = System.Drawing.Color.Navy;
            this.rad0.Location = new System.Drawing.Point(6, 19);
            this.rad0.Name = "rad0";
            this.rad0.Size = new System.Drawing.Size(81, 17);
            this.rad0.TabIndex = 0;
            this.rad0.TabStop = true;
            this.rad0.Text = "Không số lẻ";
            this.rad0.UseVisualStyleBackColor = true;
            // 
            // nNo1
            // 
            this.nNo1.ForeColor = System.Drawing.Color.Navy;
            this.nNo1.Location = new System.Drawing.Point(175, 37);
            this.nNo1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNo1.Name = "nNo1";
            this.nNo1.Size = new System.Drawing.Size(52, 20);
            this.nNo1.TabIndex = 80;
            // 
            // mirenoLabel6
            // 
            this.mirenoLabel6.AutoSize = true;
            this.mirenoLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel6.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel6.Location = new System.Drawing.Point(107, 16);
            this.mirenoLabel6.Name = "mirenoLabel6";
            this.mirenoLabel6.Size = new System.Drawing.Size(47, 13);
            this.mirenoLabel6.TabIndex = 79;
            this.mirenoLabel6.Text = "Từ câu";
            // 
            // nFrom1
            // 
            this.nFrom1.ForeColor = System.Drawing.Color.Navy;
            this.nFrom1.Location = new System.Drawing.Point(101, 37);
            this.nFrom1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nFrom1.Name = "nFrom1";
            this.nFrom1.Size = new System.Drawing.Size(53, 20);
            this.nFrom1.TabIndex = 78;
            // 
            // mirenoLabel7
            // 
            this.mirenoLabel7.AutoSize = true;
            this.mirenoLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel7.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel7.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel7.Location = new System.Drawing.Point(14, 39);
            this.mirenoLabel7.Name = "mirenoLabel7";
            this.mirenoLabel7.Size = new System.Drawing.Size(71, 13);
            this.mirenoLabel7.TabIndex = 77;
            this.mirenoLabel7.Text = "Tùy chọn 1";
            // 
            // nNo2
            // 
            this.nNo2.ForeColor = System.Drawing.Color.Navy;
            this.nNo2.Location = new System.Drawing.Point(175, 78);
            this.nNo2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNo2.Name = "nNo2";
            this.nNo2.Size = new System.Drawing.Size(52, 20);
            this.nNo2.TabIndex = 84;
            // 
            // mirenoLabel8
            // 
            this.mirenoLabel8.AutoSize = true;
            this.mirenoLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel8.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel8.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel8.Location = new System.Drawing.Point(180, 16);
            this.mirenoLabel8.Name = "mirenoLabel8";
            this.mirenoLabel8.Size = new System.Drawing.Size(47, 13);
            this.mirenoLabel8.TabIndex = 83;
            this.mirenoLabel8.Text = "Số câu";
            // 
            // nFrom2
            // 
            this.nFrom2.ForeColor = System.Drawing.Color.Navy;
            this.nFrom2.Location = new System.Drawing.Point(101, 78);
            this.nFrom2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nFrom2.Name = "nFrom2";
            this.nFrom2.Size = new System.Drawing.Size(53, 20);
            this.nFrom2.TabIndex = 82;
            // 
            // mirenoLabel9
            // 
            this.mirenoLabel9.AutoSize = true;
            this.mirenoLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel9.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel9.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel9.Location = new System.Drawing.Point(14, 80);
            this.mirenoLabel9.Name = "mirenoLabel9";
            this.mirenoLabel9.Size = new System.Drawing.Size(71, 13);
            this.mirenoLabel9.TabIndex = 81;
            this.mirenoLabel9.Text = "Tùy chọn 2";
            // 
            // mirenoLabel10
            // 
            this.mirenoLabel10.AutoSize = true;
            this.mirenoLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel10.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel10.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel10.Location = new System.Drawing.Point(322, 16);
            this.mirenoLabel10.Name = "mirenoLabel10";
            this.mirenoLabel10.Size = new System.Drawing.Size(179, 13);
            this.mirenoLabel10.TabIndex = 85;
            this.mirenoLabel10.Text = "Xử lý bài thi làm cả 2 lựa chọn";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.R5);
            this.groupBox2.Controls.Add(this.R4);
            this.groupBox2.Controls.Add(this.R3);
            this.groupBox2.Controls.Add(this.R2);
            this.groupBox2.Controls.Add(this.R1);
            this.groupBox2.Location = new System.Drawing.Point(351, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 132);
            this.groupBox2.TabIndex = 86;
            this.groupBox2.TabStop = false;
            // 
            // R5
            // 
            this.R5.AutoSize = true;
            this.R5.ForeColor = System.Drawing.Color.Navy;
            this.R5.Location = new System.Drawing.Point(6, 105);
            this.R5.Name = "R5";
            this.R5.Size = new System.Drawing.Size(116, 17);
            this.R5.TabIndex = 4;
            this.R5.Text = "Cho điểm (0) bài thi";
            this.R5.UseVisualStyleBackColor = true;
            // 
            // R4
            // 
            this.R4.AutoSize = true;
            this.R4.ForeColor = System.Drawing.Color.Navy;
            this.R4.Location = new System.Drawing.Point(6, 82);
            this.R4.Name = "R4";
            this.R4.Size = new System.Drawing.Size(100, 17);
            this.R4.TabIndex = 3;
            this.R4.Text = "Chấm nhiệm ý 2";
            this.R4.UseVisualStyleBackColor = true;
            // 
            // R3
            // 
            this.R3.AutoSize = true;
            this.R3.ForeColor = System.Drawing.Color.Navy;
            this.R3.Location = new System.Drawing.Point(6, 59);
            this.R3.Name = "R3";
            this.R3.Size = new System.Drawing.Size(100, 17);
            this.R3.TabIndex = 2;
            this.R3.Text = "Chấm nhiệm ý 1";
            this.R3.UseVisualStyleBackColor = true;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.ForeColor = System.Drawing.Color.Navy;
            this.R2.Location = new System.Drawing.Point(6, 36);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(151, 17);
            this.R2.TabIndex = 1;
            this.R2.Text = "Không chấm phần nhiệm ý";
            this.R2.UseVisualStyleBackColor = true;
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.Checked = true;
            this.R1.ForeColor = System.Drawing.Color.Navy;
            this.R1.Location = new System.Drawing.Point(6, 13);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(151, 17);
            this.R1.TabIndex = 0;
            this.R1.TabStop = true;
            this.R1.Text = "Chọn nhiệm ý có điểm cao";
            this.R1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mirenoLabel6);
            this.groupBox3.Controls.Add(this.mirenoLabel10);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Controls.Add(this.nNoOfAnswers);
            this.groupBox3.Controls.Add(this.mirenoLabel3);
            this.groupBox3.Controls.Add(this.nNo2);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.mirenoLabel8);
            this.groupBox3.Controls.Add(this.mirenoLabel4);
            this.groupBox3.Controls.Add(this.nFrom2);
            this.groupBox3.Controls.Add(this.mirenoLabel7);
            this.groupBox3.Controls.Add(this.mirenoLabel9);
            this.groupBox3.Controls.Add(this.nFrom1);
            this.groupBox3.Controls.Add(this.nNo1);
            this.groupBox3.Location = new System.Drawing.Point(305, 31);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(295, 121);
            this.groupBox3.TabIndex = 87;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            this.groupBox3.Visible = false;
            // 
            // SubEditor
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(445, 278);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.txtNbr);
            this.Controls.Add(this.mirenoLabel2);
            this.Name = "SubjectEditor";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SubEditor_Load);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.txtNbr, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.txtDescr, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfAnswers)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
        private ElteLor.Windows.Forms.MirenoTextBox txtNbr;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
        private ElteLor.Windows.Forms.MirenoTextBox txtDescr;
        private System.Data.SQLite.SQLiteCommand sqlSelectCommand1;
        private System.Data.SQLite.SQLiteCommand sqlInsertCommand1;
        private System.Data.SQLite.SQLiteCommand sqlUpdateCommand1;
        private System.Data.SQLite.SQLiteCommand sqlDeleteCommand1;
        private System.Data.SQLite.SQLiteDataAdapter SQLiteDataAdapter;
        private System.Windows.Forms.BindingSource bindData;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel3;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nNoOfAnswers;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.RadioButton rad0;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nNo1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel6;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nFrom1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel7;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nNo2;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel8;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nFrom2;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel9;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel10;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton R4;
        private System.Windows.Forms.RadioButton R3;
        private System.Windows.Forms.RadioButton R2;
        private System.Windows.Forms.RadioButton R1;
        private System.Windows.Forms.RadioButton R5;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
