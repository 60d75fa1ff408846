namespace SelvaRa.Lists
{
    partial class SubPrintOptions
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bindData;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
        private ElteLor.Windows.Forms.MirenoLabel lblSubID;
        private ElteLor.Windows.Forms.MirenoLabel lblSubDescr;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nQSpace;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel3;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel4;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel9;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel8;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nQIndent;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel5;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel7;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nQMIndent;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nQMSpace;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel6;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel10;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubPrintOptions));
            this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.lblSubID = new ElteLor.Windows.Forms.MirenoLabel();
            this.lblSubDescr = new ElteLor.Windows.Forms.MirenoLabel();
            this.nQSpace = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel4 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel8 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nQIndent = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel5 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel7 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nQMIndent = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.nQMSpace = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel6 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel10 = new ElteLor.Windows.Forms.MirenoLabel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQIndent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQMIndent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQMSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-3, 349);
            this.LineLabel.Size = new System.Drawing.Size(651, 2);
            // 
            // shadow
            // 
            this.shadow.Size = new System.Drawing.Size(446, 20);
            this.shadow.Text = "Tùy Chọn Sửa Bài Thi/Chấm Thi";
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
            this.bnExit1.Location = new System.Drawing.Point(387, 372);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnOK1
            // 
            this.bnOK1.Location = new System.Drawing.Point(324, 372);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(456, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 407);
            this.stInfo.Size = new System.Drawing.Size(456, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 492;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(446, 20);
            this.lblTitle.Text = "Tùy Chọn Sửa Bài Thi/Chấm Thi";
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From Subject";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@SubjectNbr", System.Data.DbType.String, 0, "SubjectNbr"),
            new System.Data.SQLite.SQLiteParameter("@Descr", System.Data.DbType.String, 0, "Descr"),
            new System.Data.SQLite.SQLiteParameter("@Prefix", System.Data.DbType.String, 0, "Prefix"),
            new System.Data.SQLite.SQLiteParameter("@NoOfAnswersMin", System.Data.DbType.Int32, 0, "NoOfAnswersMin"),
            new System.Data.SQLite.SQLiteParameter("@NoOfAnswersMax", System.Data.DbType.Int32, 0, "NoOfAnswersMax"),
            new System.Data.SQLite.SQLiteParameter("@CrtdDate", System.Data.DbType.Date, 0, "CrtdDate"),
            new System.Data.SQLite.SQLiteParameter("@CrtdUser", System.Data.DbType.String, 0, "CrtdUser"),
            new System.Data.SQLite.SQLiteParameter("@CrtdPC", System.Data.DbType.String, 0, "CrtdPC"),
            new System.Data.SQLite.SQLiteParameter("@CrtdProg", System.Data.DbType.String, 0, "CrtdProg"),
            new System.Data.SQLite.SQLiteParameter("@LUpdProg", System.Data.DbType.String, 0, "LUpdProg"),
            new System.Data.SQLite.SQLiteParameter("@LUpdDate", System.Data.DbType.Date, 0, "LUpdDate"),
            new System.Data.SQLite.SQLiteParameter("@LUpdUser", System.Data.DbType.String, 0, "LUpdUser"),
            new System.Data.SQLite.SQLiteParameter("@LUpdPC", System.Data.DbType.String, 0, "LUpdPC"),
            new System.Data.SQLite.SQLiteParameter("@f_comucdo", System.Data.DbType.Boolean, 0, "f_comucdo")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@SubjectNbr", System.Data.DbType.String, 0, "SubjectNbr"),
            new System.Data.SQLite.SQLiteParameter("@Descr", System.Data.DbType.String, 0, "Descr"),
            new System.Data.SQLite.SQLiteParameter("@Prefix", System.Data.DbType.String, 0, "Prefix"),
            new System.Data.SQLite.SQLiteParameter("@NoOfAnswersMin", System.Data.DbType.Int32, 0, "NoOfAnswersMin"),
            new System.Data.SQLite.SQLiteParameter("@NoOfAnswersMax", System.Data.DbType.Int32, 0, "NoOfAnswersMax"),
            new System.Data.SQLite.SQLiteParameter("@CrtdDate", System.Data.DbType.Date, 0, "CrtdDate"),
            new System.Data.SQLite.SQLiteParameter("@CrtdUser", System.Data.DbType.String, 0, "CrtdUser"),
            new System.Data.SQLite.SQLiteParameter("@CrtdPC", System.Data.DbType.String, 0, "CrtdPC"),
            new System.Data.SQLite.SQLiteParameter("@CrtdProg", System.Data.DbType.String, 0, "CrtdProg"),
            new System.Data.SQLite.SQLiteParameter("@LUpdProg", System.Data.DbType.String, 0, "LUpdProg"),
            new System.Data.SQLite.SQLiteParameter("@LUpdDate", System.Data.DbType.Date, 0, "LUpdDate"),
            new System.Data.SQLite.SQLiteParameter("@LUpdUser", System.Data.DbType.String, 0, "LUpdUser"),
            new System.Data.SQLite.SQLiteParameter("@LUpdPC", System.Data.DbType.String, 0, "LUpdPC"),
            new System.Data.SQLite.SQLiteParameter("@f_comucdo", System.Data.DbType.Boolean, 0, "f_comucdo"),
            new System.Data.SQLite.SQLiteParameter("@Original_SubjectID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = @Original_SubjectID)";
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
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(51, 75);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(51, 13);
            this.mirenoLabel1.TabIndex = 103;
            this.mirenoLabel1.Text = "Mã môn";
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(51, 115);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(56, 13);
            this.mirenoLabel2.TabIndex = 104;
            this.mirenoLabel2.Text = "Tên môn";
            // 
            // lblSubID
            // 
            this.lblSubID.BackColor = System.Drawing.Color.White;
            this.lblSubID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSubID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubID.FontShadow = System.Drawing.Color.Transparent;
            this.lblSubID.ForeColor = System.Drawing.Color.Navy;
            this.lblSubID.Location = new System.Drawing.Point(135, 72);
            this.lblSubID.Name = "lblSubID";
            this.lblSubID.Size = new System.Drawing.Size(264, 21);
            this.lblSubID.TabIndex = 105;
            this.lblSubID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubDescr
            // 
            this.lblSubDescr.BackColor = System.Drawing.Color.White;
            this.lblSubDescr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSubDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubDescr.FontShadow = System.Drawing.Color.Transparent;
            this.lblSubDescr.ForeColor = System.Drawing.Color.Navy;
            this.lblSubDescr.Location = new System.Drawing.Point(135, 111);
            this.lblSubDescr.Name = "lblSubDescr";
            this.lblSubDescr.Size = new System.Drawing.Size(264, 21);
            this.lblSubDescr.TabIndex = 106;
            this.lblSubDescr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nQSpace
            // 
            this.nQSpace.ForeColor = System.Drawing.Color.Navy;
            this.nQSpace.Location = new System.Drawing.Point(254, 150);
            this.nQSpace.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nQSpace.Name = "nQSpace";
            this.nQSpace.Size = new System.Drawing.Size(67, 20);
            this.nQSpace.TabIndex = 107;
            // 
            // mirenoLabel3
            // 
            this.mirenoLabel3.AutoSize = true;
            this.mirenoLabel3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel3.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel3.Location = new System.Drawing.Point(51, 152);
            this.mirenoLabel3.Name = "mirenoLabel3";
            this.mirenoLabel3.Size = new System.Drawing.Size(148, 13);
            this.mirenoLabel3.TabIndex = 108;
            this.mirenoLabel3.Text = "Khoảng cách giữa các câu hỏi";
            // 
            // mirenoLabel4
            // 
            this.mirenoLabel4.AutoSize = true;
            this.mirenoLabel4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel4.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel4.Location = new System.Drawing.Point(51, 190);
            this.mirenoLabel4.Name = "mirenoLabel4";
            this.mirenoLabel4.Size = new System.Drawing.Size(168, 13);
            this.mirenoLabel4.TabIndex = 109;
            this.mirenoLabel4.Text = "Khoảng cách giữa các câu hỏi con";
            // 
            // mirenoLabel9
            // 
            this.mirenoLabel9.AutoSize = true;
            this.mirenoLabel9.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel9.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel9.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel9.Location = new System.Drawing.Point(327, 271);
            this.mirenoLabel9.Name = "mirenoLabel9";
            this.mirenoLabel9.Size = new System.Drawing.Size(28, 13);
            this.mirenoLabel9.TabIndex = 118;
            this.mirenoLabel9.Text = "(cm)";
            // 
            // mirenoLabel8
            // 
            this.mirenoLabel8.AutoSize = true;
            this.mirenoLabel8.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel8.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel8.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel8.Location = new System.Drawing.Point(327, 233);
            this.mirenoLabel8.Name = "mirenoLabel8";
            this.mirenoLabel8.Size = new System.Drawing.Size(28, 13);
            this.mirenoLabel8.TabIndex = 117;
            this.mirenoLabel8.Text = "(cm)";
            // 
            // nQIndent
            // 
            this.nQIndent.ForeColor = System.Drawing.Color.Navy;
            this.nQIndent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nQIndent.Location = new System.Drawing.Point(254, 231);
            this.nQIndent.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nQIndent.Name = "nQIndent";
            this.nQIndent.Size = new System.Drawing.Size(67, 20);
            this.nQIndent.TabIndex = 113;
            // 
            // mirenoLabel5
            // 
            this.mirenoLabel5.AutoSize = true;
            this.mirenoLabel5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel5.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel5.Location = new System.Drawing.Point(51, 271);
            this.mirenoLabel5.Name = "mirenoLabel5";
            this.mirenoLabel5.Size = new System.Drawing.Size(190, 13);
            this.mirenoLabel5.TabIndex = 112;
            this.mirenoLabel5.Text = "Khoảng cách canh trái của câu hỏi con";
            // 
            // mirenoLabel7
            // 
            this.mirenoLabel7.AutoSize = true;
            this.mirenoLabel7.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel7.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel7.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel7.Location = new System.Drawing.Point(327, 190);
            this.mirenoLabel7.Name = "mirenoLabel7";
            this.mirenoLabel7.Size = new System.Drawing.Size(44, 13);
            this.mirenoLabel7.TabIndex = 116;
            this.mirenoLabel7.Text = "(points)";
            // 
            // nQMIndent
            // 
            this.nQMIndent.ForeColor = System.Drawing.Color.Navy;
            this.nQMIndent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nQMIndent.Location = new System.Drawing.Point(254, 269);
            this.nQMIndent.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nQMIndent.Name = "nQMIndent";
            this.nQMIndent.Size = new System.Drawing.Size(67, 20);
            this.nQMIndent.TabIndex = 114;
            // 
            // nQMSpace
            // 
            this.nQMSpace.ForeColor = System.Drawing.Color.Navy;
            this.nQMSpace.Location = new System.Drawing.Point(254, 188);
            this.nQMSpace.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nQMSpace.Name = "nQMSpace";
            this.nQMSpace.Size = new System.Drawing.Size(67, 20);
            this.nQMSpace.TabIndex = 110;
            // 
            // mirenoLabel6
            // 
            this.mirenoLabel6.AutoSize = true;
            this.mirenoLabel6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel6.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel6.Location = new System.Drawing.Point(51, 231);
            this.mirenoLabel6.Name = "mirenoLabel6";
            this.mirenoLabel6.Size = new System.Drawing.Size(174, 13);
            this.mirenoLabel6.TabIndex = 111;
            this.mirenoLabel6.Text = "Khoảng cách canh trái của câu dẫn";
            // 
            // mirenoLabel10
            // 
            this.mirenoLabel10.AutoSize = true;
            this.mirenoLabel10.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel10.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel10.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel10.Location = new System.Drawing.Point(327, 152);
            this.mirenoLabel10.Name = "mirenoLabel10";
            this.mirenoLabel10.Size = new System.Drawing.Size(44, 13);
            this.mirenoLabel10.TabIndex = 115;
            this.mirenoLabel10.Text = "(points)";
            // 
            // SubPrintOptions
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(456, 407);
            this.Controls.Add(this.nQSpace);
            this.Controls.Add(this.mirenoLabel3);
            this.Controls.Add(this.mirenoLabel4);
            this.Controls.Add(this.mirenoLabel9);
            this.Controls.Add(this.mirenoLabel8);
            this.Controls.Add(this.nQIndent);
            this.Controls.Add(this.mirenoLabel5);
            this.Controls.Add(this.mirenoLabel7);
            this.Controls.Add(this.nQMIndent);
            this.Controls.Add(this.nQMSpace);
            this.Controls.Add(this.mirenoLabel6);
            this.Controls.Add(this.mirenoLabel10);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.mirenoLabel2);
            this.Controls.Add(this.lblSubDescr);
            this.Controls.Add(this.lblSubID);
            this.Name = "SubPrintOptions";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SubPrintOptions_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.lblSubID, 0);
            this.Controls.SetChildIndex(this.lblSubDescr, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.mirenoLabel10, 0);
            this.Controls.SetChildIndex(this.mirenoLabel6, 0);
            this.Controls.SetChildIndex(this.nQMSpace, 0);
            this.Controls.SetChildIndex(this.nQMIndent, 0);
            this.Controls.SetChildIndex(this.mirenoLabel7, 0);
            this.Controls.SetChildIndex(this.mirenoLabel5, 0);
            this.Controls.SetChildIndex(this.nQIndent, 0);
            this.Controls.SetChildIndex(this.mirenoLabel8, 0);
            this.Controls.SetChildIndex(this.mirenoLabel9, 0);
            this.Controls.SetChildIndex(this.mirenoLabel4, 0);
            this.Controls.SetChildIndex(this.mirenoLabel3, 0);
            this.Controls.SetChildIndex(this.nQSpace, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQIndent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQMIndent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQMSpace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
