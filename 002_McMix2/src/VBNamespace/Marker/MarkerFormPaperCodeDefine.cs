/*
 * Edits a numeric range for the current paper. On load it reads sbdmin and sbdmax from the first
 * ttlo row matching PublicVars.CurPaperInfo.Nbr with thieu null or zero into nCodeMin and
 * nCodeMax. Save checks the range, then replaces that row with a delete followed by an insert. The
 * OK button and bnBreakCode both run Save first, so MissedCode opens only after a successful save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelvaRa.Common;
using ElteLor.Windows.Forms;
using System.Data.SQLite;

namespace SelvaRa.Marker
{
	public class CodeDefine : FormBase
	{
		private SQLiteCommand sqlSelectCommand1;
		private SQLiteCommand sqlInsertCommand1;
		private SQLiteCommand sqlUpdateCommand1;
		private SQLiteCommand sqlDeleteCommand1;
		private SQLiteDataAdapter SQLiteDataAdapter;
		private System.Windows.Forms.BindingSource bindData;
		private MirenoNumericUpDown nCodeMax;
		private MirenoLabel mirenoLabel7;
		private MirenoLabel mirenoLabel9;
		private MirenoNumericUpDown nCodeMin;
		protected MirenoMenuButton bnBreakCode;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CodeDefine()
		{
			InitializeComponent();
			this.MaximizeBox = false;
			this.MinimizeBox = false;
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
		/// ab'c becomes ab''c.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		private void CodeDefine_Load(object sender, System.EventArgs e)
		{
			DataTable tt1 = DbConnect.Select("Select * From ttlo Where mamon='" + SqlText(PublicVars.CurPaperInfo.Nbr) + "' And ifnull(thieu,0)=0");
			if (tt1.Rows.Count > 0)
			{
				// Each bound is set in its own try, so a value the control rejects, such as one
				// above its Maximum of 999999999, leaves that control as it was without stopping
				// the other.
				try
				{
					this.nCodeMin.Value = StringFunctions.ParseInt(tt1.Rows[0]["sbdmin"], 0);
				}
				catch 
				{
				}
				try
				{
					this.nCodeMax.Value = StringFunctions.ParseInt(tt1.Rows[0]["sbdmax"], 0);
				}
				catch 
				{
					
				}
			}
		}

		private bool Save()
		{
			if(this.nCodeMax.Value<this.nCodeMin.Value)
			{
				MsgBox.Show("Số báo danh lớn nhất phải lớn hơn!", FormBase.ProductInfo.Value);
				this.nCodeMax.Focus();
				return false;
			}

			// A maximum of zero or less skips the database write but still returns true, so
			// callers go on to close or open the next form.
			if(this.nCodeMax.Value<=0) return true;
			// Deleting before inserting replaces the stored row rather than adding a second one
			// for the same paper.
			DbConnect.ExecSql("Delete From ttlo Where mamon='" + SqlText(PublicVars.CurPaperInfo.Nbr) + "' And ifnull(thieu,0)=0");
			DbConnect.ExecSql("Insert Into ttlo(mamon,sbdmin,sbdmax) Values('" + SqlText(PublicVars.CurPaperInfo.Nbr) + "'," 
				+ StringFunctions.AsString(this.nCodeMin.Value) + "," 
				+ StringFunctions.AsString(this.nCodeMax.Value) + ")");
			return true;
		}

		protected override void RunCmdDefault()
		{
			// When the range check fails, the dialog stays open with focus on the maximum field.
			if(!this.Save()) return;
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		private void bnOK_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void bnBreakCode_Click(object sender, System.EventArgs e)
		{
			if(!this.Save()) return;
			SelvaRa.Marker.MissedCode frm = new MissedCode();
			if(this.ShowForm(frm) == DialogResult.Yes)
			{}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeDefine));
			this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
			this.bindData = new System.Windows.Forms.BindingSource(this.components);
			this.nCodeMax = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.mirenoLabel7 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
			this.nCodeMin = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.bnBreakCode = new ElteLor.Windows.Forms.MirenoMenuButton();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nCodeMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nCodeMin)).BeginInit();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-13, 271);
			this.LineLabel.Size = new System.Drawing.Size(435, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(358, 20);
			this.shadow.Text = "Tùy Chọn Sửa Sửa Số Báo Danh";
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
			this.bnOK1.Location = new System.Drawing.Point(196, 294);
			this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(274, 293);
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(368, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 337);
			this.stInfo.Size = new System.Drawing.Size(368, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 248;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(358, 20);
			this.lblTitle.Text = "Tùy Chọn Sửa Sửa Số Báo Danh";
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
			// nCodeMax
			// 
			this.nCodeMax.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nCodeMax.ForeColor = System.Drawing.Color.Navy;
			this.nCodeMax.Location = new System.Drawing.Point(202, 126);
			this.nCodeMax.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nCodeMax.Name = "nCodeMax";
			this.nCodeMax.Size = new System.Drawing.Size(95, 22);
			this.nCodeMax.TabIndex = 97;
			this.nCodeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// mirenoLabel7
			// 
			this.mirenoLabel7.AutoSize = true;
			this.mirenoLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel7.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel7.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel7.Location = new System.Drawing.Point(24, 87);
			this.mirenoLabel7.Name = "mirenoLabel7";
			this.mirenoLabel7.Size = new System.Drawing.Size(130, 14);
			this.mirenoLabel7.TabIndex = 92;
			this.mirenoLabel7.Text = "Số báo danh nhỏ nhất";
			// 
			// mirenoLabel9
			// 
			this.mirenoLabel9.AutoSize = true;
			this.mirenoLabel9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel9.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel9.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel9.Location = new System.Drawing.Point(24, 128);
			this.mirenoLabel9.Name = "mirenoLabel9";
			this.mirenoLabel9.Size = new System.Drawing.Size(125, 14);
			this.mirenoLabel9.TabIndex = 96;
			this.mirenoLabel9.Text = "Số báo danh lớn nhất";
			// 
			// nCodeMin
			// 
			this.nCodeMin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nCodeMin.ForeColor = System.Drawing.Color.Navy;
			this.nCodeMin.Location = new System.Drawing.Point(202, 85);
			this.nCodeMin.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nCodeMin.Name = "nCodeMin";
			this.nCodeMin.Size = new System.Drawing.Size(95, 22);
			this.nCodeMin.TabIndex = 93;
			this.nCodeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// bnBreakCode
			// 
			this.bnBreakCode.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.none;
			this.bnBreakCode.BackColor = System.Drawing.Color.Transparent;
			this.bnBreakCode.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
			this.bnBreakCode.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
			this.bnBreakCode.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
			this.bnBreakCode.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
			this.bnBreakCode.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.bnBreakCode.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.bnBreakCode.FadingSpeed = 35;
			this.bnBreakCode.FlatAppearance.BorderSize = 0;
			this.bnBreakCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bnBreakCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnBreakCode.ForeColor = System.Drawing.Color.Navy;
			this.bnBreakCode.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.none;
			this.bnBreakCode.ImageIndex = 12;
			this.bnBreakCode.ImageList = this.images;
			this.bnBreakCode.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.TopLeft;
			this.bnBreakCode.ImageOffset = 0;
			this.bnBreakCode.IsPressed = false;
			this.bnBreakCode.KeepPress = false;
			this.bnBreakCode.Location = new System.Drawing.Point(27, 199);
			this.bnBreakCode.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnBreakCode.MenuPos = new System.Drawing.Point(0, 0);
			this.bnBreakCode.Name = "bnBreakCode";
			this.bnBreakCode.Radius = 4;
			this.bnBreakCode.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.ignoreState;
			this.bnBreakCode.Size = new System.Drawing.Size(247, 26);
			this.bnBreakCode.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.none;
			this.bnBreakCode.SplitDistance = 0;
			this.bnBreakCode.TabIndex = 99;
			this.bnBreakCode.Text = "Cập nhật số báo danh không liên tục";
			this.bnBreakCode.Title = "";
			this.bnBreakCode.UseVisualStyleBackColor = true;
			this.bnBreakCode.Click += new System.EventHandler(this.bnBreakCode_Click);
			// 
			// CodeDefine
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(368, 337);
			this.Controls.Add(this.bnBreakCode);
			this.Controls.Add(this.mirenoLabel9);
			this.Controls.Add(this.mirenoLabel7);
			this.Controls.Add(this.nCodeMin);
			this.Controls.Add(this.nCodeMax);
			this.Name = "CodeDefine";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			this.Load += new System.EventHandler(this.CodeDefine_Load);
			this.Controls.SetChildIndex(this.nCodeMax, 0);
			this.Controls.SetChildIndex(this.nCodeMin, 0);
			this.Controls.SetChildIndex(this.mirenoLabel7, 0);
			this.Controls.SetChildIndex(this.mirenoLabel9, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.bnBreakCode, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nCodeMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nCodeMin)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
