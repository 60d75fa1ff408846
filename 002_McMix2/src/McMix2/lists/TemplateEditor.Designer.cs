namespace SelvaRa.Lists {
    partial class TemplateEditor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEditor));
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtDescr = new ElteLor.Windows.Forms.MirenoTextBox();
            this.txtFile = new ElteLor.Windows.Forms.MirenoTextBox();
            this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.mirenoLabel10 = new ElteLor.Windows.Forms.MirenoLabel();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.bnView = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-8, 230);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(434, 20);
            this.shadow.Text = "Trang Định Nghĩa Từ Tệp";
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
            this.bnOK1.Location = new System.Drawing.Point(282, 258);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(360, 258);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(444, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 307);
            this.stInfo.Size = new System.Drawing.Size(444, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 324;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(434, 20);
            this.lblTitle.Text = "Trang Định Nghĩa Từ Tệp";
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(33, 98);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(28, 13);
            this.mirenoLabel2.TabIndex = 7;
            this.mirenoLabel2.Text = "Tên";
            // 
            // txtDescr
            // 
            this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtDescr.Location = new System.Drawing.Point(109, 95);
            this.txtDescr.MaxLength = 100;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(245, 20);
            this.txtDescr.TabIndex = 11;
            // 
            // txtFile
            // 
            this.txtFile.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtFile.ForeColor = System.Drawing.Color.Navy;
            this.txtFile.Location = new System.Drawing.Point(109, 151);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(245, 20);
            this.txtFile.TabIndex = 23;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From PrintTemplate";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@TemplateID", System.Data.DbType.Guid, 0, "TemplateID"),
            new System.Data.SQLite.SQLiteParameter("@Descr", System.Data.DbType.String, 0, "Descr"),
            new System.Data.SQLite.SQLiteParameter("@Content", System.Data.DbType.Binary, 0, "Content"),
            new System.Data.SQLite.SQLiteParameter("@ParQSpaceBefore", System.Data.DbType.Int32, 0, "ParQSpaceBefore"),
            new System.Data.SQLite.SQLiteParameter("@ParMQSpaceBefore", System.Data.DbType.Int32, 0, "ParMQSpaceBefore"),
            new System.Data.SQLite.SQLiteParameter("@ParQLeftIndent", System.Data.DbType.Single, 0, "ParQLeftIndent"),
            new System.Data.SQLite.SQLiteParameter("@ParMQLeftIndent", System.Data.DbType.Single, 0, "ParMQLeftIndent"),
            new System.Data.SQLite.SQLiteParameter("@ParFontSize", System.Data.DbType.Int32, 0, "ParFontSize"),
            new System.Data.SQLite.SQLiteParameter("@ParFontName", System.Data.DbType.String, 0, "ParFontName"),
            new System.Data.SQLite.SQLiteParameter("@HeaderID", System.Data.DbType.Guid, 0, "HeaderID"),
            new System.Data.SQLite.SQLiteParameter("@FooterID", System.Data.DbType.Guid, 0, "FooterID")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@TemplateID", System.Data.DbType.Guid, 0, "TemplateID"),
            new System.Data.SQLite.SQLiteParameter("@Descr", System.Data.DbType.String, 0, "Descr"),
            new System.Data.SQLite.SQLiteParameter("@Content", System.Data.DbType.Binary, 0, "Content"),
            new System.Data.SQLite.SQLiteParameter("@ParQSpaceBefore", System.Data.DbType.Int32, 0, "ParQSpaceBefore"),
            new System.Data.SQLite.SQLiteParameter("@ParMQSpaceBefore", System.Data.DbType.Int32, 0, "ParMQSpaceBefore"),
            new System.Data.SQLite.SQLiteParameter("@ParQLeftIndent", System.Data.DbType.Single, 0, "ParQLeftIndent"),
            new System.Data.SQLite.SQLiteParameter("@ParMQLeftIndent", System.Data.DbType.Single, 0, "ParMQLeftIndent"),
            new System.Data.SQLite.SQLiteParameter("@ParFontSize", System.Data.DbType.Int32, 0, "ParFontSize"),
            new System.Data.SQLite.SQLiteParameter("@ParFontName", System.Data.DbType.String, 0, "ParFontName"),
            new System.Data.SQLite.SQLiteParameter("@HeaderID", System.Data.DbType.Guid, 0, "HeaderID"),
            new System.Data.SQLite.SQLiteParameter("@FooterID", System.Data.DbType.Guid, 0, "FooterID"),
            new System.Data.SQLite.SQLiteParameter("@Original_TemplateID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TemplateID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [PrintTemplate] WHERE ([TemplateID] = @Original_TemplateID)";
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@Original_TemplateID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TemplateID", System.Data.DataRowVersion.Original, null)});
            // 
            // SQLiteDataAdapter
            // 
            this.SQLiteDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.SQLiteDataAdapter.InsertCommand = this.sqlInsertCommand1;
            this.SQLiteDataAdapter.SelectCommand = this.sqlSelectCommand1;
            this.SQLiteDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "PrintTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("TemplateID", "TemplateID"),
                        new System.Data.Common.DataColumnMapping("Descr", "Descr"),
                        new System.Data.Common.DataColumnMapping("Content", "Content"),
                        new System.Data.Common.DataColumnMapping("ParQSpaceBefore", "ParQSpaceBefore"),
                        new System.Data.Common.DataColumnMapping("ParMQSpaceBefore", "ParMQSpaceBefore"),
                        new System.Data.Common.DataColumnMapping("ParQLeftIndent", "ParQLeftIndent"),
                        new System.Data.Common.DataColumnMapping("ParMQLeftIndent", "ParMQLeftIndent"),
                        new System.Data.Common.DataColumnMapping("ParFontSize", "ParFontSize"),
                        new System.Data.Common.DataColumnMapping("ParFontName", "ParFontName"),
                        new System.Data.Common.DataColumnMapping("HeaderID", "HeaderID"),
                        new System.Data.Common.DataColumnMapping("FooterID", "FooterID")})});
            this.SQLiteDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // mirenoLabel10
            // 
            this.mirenoLabel10.AutoSize = true;
            this.mirenoLabel10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.mirenoLabel10.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel10.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel10.Location = new System.Drawing.Point(33, 154);
            this.mirenoLabel10.Name = "mirenoLabel10";
            this.mirenoLabel10.Size = new System.Drawing.Size(56, 13);
            this.mirenoLabel10.TabIndex = 32;
            this.mirenoLabel10.Text = "Tệp mẫu";
            // 
            // bnBrowse
            // 
            this.bnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnBrowse.ForeColor = System.Drawing.Color.Navy;
            this.bnBrowse.Location = new System.Drawing.Point(362, 149);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(37, 23);
            this.bnBrowse.TabIndex = 33;
            this.bnBrowse.Text = "...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnView
            // 
            this.bnView.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.none;
            this.bnView.BackColor = System.Drawing.Color.Transparent;
            this.bnView.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnView.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnView.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnView.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnView.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnView.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnView.FadingSpeed = 35;
            this.bnView.FlatAppearance.BorderSize = 0;
            this.bnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnView.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnView.ForeColor = System.Drawing.Color.Navy;
            this.bnView.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.single;
            this.bnView.Image = ((System.Drawing.Image)(resources.GetObject("bnView.Image")));
            this.bnView.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.left;
            this.bnView.ImageOffset = 0;
            this.bnView.IsPressed = false;
            this.bnView.KeepPress = false;
            this.bnView.Location = new System.Drawing.Point(36, 258);
            this.bnView.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnView.MenuPos = new System.Drawing.Point(0, 0);
            this.bnView.Name = "bnView";
            this.bnView.Radius = 4;
            this.bnView.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.auto;
            this.bnView.Size = new System.Drawing.Size(151, 26);
            this.bnView.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.none;
            this.bnView.SplitDistance = 0;
            this.bnView.TabIndex = 77;
            this.bnView.Text = "Xem nội dung template";
            this.bnView.Title = "";
            this.bnView.UseVisualStyleBackColor = true;
            this.bnView.Click += new System.EventHandler(this.bnView_Click);
            // 
            // TemplateEditor
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(444, 307);
            this.Controls.Add(this.bnView);
            this.Controls.Add(this.mirenoLabel2);
            this.Controls.Add(this.bnBrowse);
            this.Controls.Add(this.mirenoLabel10);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.txtFile);
            this.Name = "TemplateEditor";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.TempEditor_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.txtFile, 0);
            this.Controls.SetChildIndex(this.txtDescr, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.mirenoLabel10, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnBrowse, 0);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.bnView, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
        private ElteLor.Windows.Forms.MirenoTextBox txtDescr;
        private ElteLor.Windows.Forms.MirenoTextBox txtFile;
        private System.Data.SQLite.SQLiteCommand sqlSelectCommand1;
        private System.Data.SQLite.SQLiteCommand sqlInsertCommand1;
        private System.Data.SQLite.SQLiteCommand sqlUpdateCommand1;
        private System.Data.SQLite.SQLiteCommand sqlDeleteCommand1;
        private System.Data.SQLite.SQLiteDataAdapter SQLiteDataAdapter;
        private System.Windows.Forms.BindingSource bindData;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel10;
        private System.Windows.Forms.Button bnBrowse;
        protected ElteLor.Windows.Forms.MirenoMenuButton bnView;
    }
}
