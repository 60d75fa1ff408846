using System;

namespace SelvaRa.Marker
{
    public class AsignPoint : FormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AsignPoint()
        {
            InitializeComponent();

            this.MaximizeBox = false;
            this.MinimizeBox = false;

        }
        private void AsignPoint_Load(object sender, EventArgs e)
        {
        }

        protected override void RunCmdDefault()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsignPoint));
            this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.nPointMin = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel7 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nPointPlus = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointPlus)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-13, 231);
            this.LineLabel.Size = new System.Drawing.Size(435, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(358, 20);
            this.shadow.Text = "Gán Điểm Từng Câu Hỏi";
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
            this.bnOK1.Location = new System.Drawing.Point(196, 254);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(274, 253);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(368, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 297);
            this.stInfo.Size = new System.Drawing.Size(368, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 248;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(358, 20);
            this.lblTitle.Text = "Gán Điểm Từng Câu Hỏi";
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
            // nPointMin
            // 
            this.nPointMin.DecimalPlaces = 2;
            this.nPointMin.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nPointMin.ForeColor = System.Drawing.Color.Navy;
            this.nPointMin.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nPointMin.Location = new System.Drawing.Point(217, 132);
            this.nPointMin.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nPointMin.Name = "nPointMin";
            this.nPointMin.Size = new System.Drawing.Size(59, 20);
            this.nPointMin.TabIndex = 97;
            this.nPointMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel7
            // 
            this.mirenoLabel7.AutoSize = true;
            this.mirenoLabel7.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel7.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel7.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel7.Location = new System.Drawing.Point(80, 93);
            this.mirenoLabel7.Name = "mirenoLabel7";
            this.mirenoLabel7.Size = new System.Drawing.Size(92, 13);
            this.mirenoLabel7.TabIndex = 92;
            this.mirenoLabel7.Text = "Điểm đúng (cộng)";
            // 
            // mirenoLabel9
            // 
            this.mirenoLabel9.AutoSize = true;
            this.mirenoLabel9.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel9.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel9.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel9.Location = new System.Drawing.Point(80, 134);
            this.mirenoLabel9.Name = "mirenoLabel9";
            this.mirenoLabel9.Size = new System.Drawing.Size(73, 13);
            this.mirenoLabel9.TabIndex = 96;
            this.mirenoLabel9.Text = "Điểm sai (trừ)";
            // 
            // nPointPlus
            // 
            this.nPointPlus.DecimalPlaces = 2;
            this.nPointPlus.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nPointPlus.ForeColor = System.Drawing.Color.Navy;
            this.nPointPlus.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nPointPlus.Location = new System.Drawing.Point(217, 91);
            this.nPointPlus.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nPointPlus.Name = "nPointPlus";
            this.nPointPlus.Size = new System.Drawing.Size(59, 20);
            this.nPointPlus.TabIndex = 93;
            this.nPointPlus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AsignPoint
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(368, 297);
            this.Controls.Add(this.mirenoLabel9);
            this.Controls.Add(this.mirenoLabel7);
            this.Controls.Add(this.nPointPlus);
            this.Controls.Add(this.nPointMin);
            this.Name = "AsignPoint";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.AsignPoint_Load);
            this.Controls.SetChildIndex(this.nPointMin, 0);
            this.Controls.SetChildIndex(this.nPointPlus, 0);
            this.Controls.SetChildIndex(this.mirenoLabel7, 0);
            this.Controls.SetChildIndex(this.mirenoLabel9, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPointPlus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.SQLite.SQLiteCommand sqlSelectCommand1;
        private System.Data.SQLite.SQLiteCommand sqlInsertCommand1;
        private System.Data.SQLite.SQLiteCommand sqlUpdateCommand1;
        private System.Data.SQLite.SQLiteCommand sqlDeleteCommand1;
        private System.Data.SQLite.SQLiteDataAdapter SQLiteDataAdapter;
        private System.Windows.Forms.BindingSource bindData;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel7;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel9;
        public ElteLor.Windows.Forms.MirenoNumericUpDown nPointMin;
        public ElteLor.Windows.Forms.MirenoNumericUpDown nPointPlus;
    }
}
