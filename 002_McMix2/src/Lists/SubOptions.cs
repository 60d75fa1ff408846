/*
 * A dialog that edits one subject's marking options: two question ranges the candidate picks
 * between, how to mark a paper that answers both, and how far marks are rounded. On load it fills
 * a table with every Subject row, filters the binding source to the row matching SubjectID, and
 * sets the radio buttons and number boxes from it. On confirm, CheckOption tests the ranges
 * against the current paper's question count and against each other. A single UPDATE then writes
 * the control values, matched by the current paper's number rather than by SubjectID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SelvaRa.Common;
using ElteLor.Windows.Forms;

namespace SelvaRa.Lists
{
	public class SubOptions : FormBase
	{
		private System.Data.SQLite.SQLiteCommand sqlSelectCommand1;
		private System.Data.SQLite.SQLiteCommand sqlInsertCommand1;
		private System.Data.SQLite.SQLiteCommand sqlUpdateCommand1;
		private System.Data.SQLite.SQLiteCommand sqlDeleteCommand1;
		private System.Data.SQLite.SQLiteDataAdapter SQLiteDataAdapter;
		private System.Windows.Forms.BindingSource bindData;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel6;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel10;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton R5;
		private System.Windows.Forms.RadioButton R4;
		private System.Windows.Forms.RadioButton R3;
		private System.Windows.Forms.RadioButton R2;
		private System.Windows.Forms.RadioButton R1;
		private ElteLor.Windows.Forms.MirenoNumericUpDown nNo2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rad3;
		private System.Windows.Forms.RadioButton rad2;
		private System.Windows.Forms.RadioButton rad1;
		private System.Windows.Forms.RadioButton rad0;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel8;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel4;
		private ElteLor.Windows.Forms.MirenoNumericUpDown nFrom2;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel7;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel9;
		private ElteLor.Windows.Forms.MirenoNumericUpDown nFrom1;
		private ElteLor.Windows.Forms.MirenoNumericUpDown nNo1;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
		private ElteLor.Windows.Forms.MirenoLabel lblSubID;
		private ElteLor.Windows.Forms.MirenoLabel lblSubDescr;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel3;
		// định kèm đề thi
		public string SubjectID="";
		private DataTable tbSubj=new DataTable();
		private string oldNbr=null;
		private System.ComponentModel.IContainer components = null;
		public SubOptions()
		{
			InitializeComponent();
			this.MaximizeBox=false;
			this.MinimizeBox=false;

		}
		// tuỳ chọn làm câu hỏi
		private int MarkOpt 
		{
			get
			{
				if (R1.Checked) return 1; else if (R2.Checked) return 2;
				else if (R3.Checked) return 3; else if (R4.Checked) return 4;
				return 5;
			}
			set
			{
				switch (value)
				{
					case 1: R1.Checked=true; break;
					case 2: R2.Checked=true; break;
					case 3: R3.Checked=true; break;
					case 4: R4.Checked=true; break;
					default: R5.Checked=true; break;
				}
			}
		}
		private void SubOptions_Load(object sender, System.EventArgs e)
		{
			// The commands get the shared connection before Fill, since Fill runs the select
			// command.
			sqlSelectCommand1.Connection=BaseConnection;
			sqlInsertCommand1.Connection=BaseConnection;
			sqlUpdateCommand1.Connection=BaseConnection;
			SQLiteDataAdapter.Fill(tbSubj);
			bindData=new BindingSource(tbSubj,tbSubj.TableName);
			bindData.Filter="[SubjectID]=Convert('"+SubjectID+"','System.Guid')";
			// If no row matches the filter, bindData[0] throws and the catch keeps the designer
			// defaults (R1, and 0.5 rounding). RoundMode 1 selects rad0, 10 selects rad1 and 4
			// selects rad2. Any other stored value selects rad3.
			try
			{
				int mo=StringFunctions.ParseInt(((DataRowView)bindData[0])["RoundMode"],0);
				if (mo==1) rad0.Checked=true; else if (mo==10) rad1.Checked=true;
				else if (mo==4) rad2.Checked=true; else rad3.Checked=true;
				MarkOpt=StringFunctions.ParseInt(((DataRowView)bindData[0])["MarkOpt"],0);
				oldNbr=StringFunctions.AsString(((DataRowView)bindData[0])["SubjectNbr"]);
			}
			catch {}
			// The bindings are added after the radio buttons are set. OnValidation pushes a box's
			// value into the bound row only when that box validates.
			nFrom1.DataBindings.Add("Value",bindData,"From1",true,DataSourceUpdateMode.OnValidation);
			nNo1.DataBindings.Add("Value",bindData,"NoQuest1",true,DataSourceUpdateMode.OnValidation);
			nFrom2.DataBindings.Add("Value",bindData,"From2",true,DataSourceUpdateMode.OnValidation);
			nNo2.DataBindings.Add("Value",bindData,"NoQuest2",true,DataSourceUpdateMode.OnValidation);
			lblSubDescr.Text=PublicVars.CurPaperInfo.Descr;
			lblSubID.Text=PublicVars.CurPaperInfo.Nbr;
		}

		/// <summary>
		/// Nhấn đồng ý
		/// </summary>
		protected override void RunCmdDefault()
		{
			if (!CheckOption()) return;
			// This reverses the load mapping. rad3 is written as 2, so a stored value such as 7 is
			// saved back as 2.
			int t=2;
			if (rad0.Checked) t=1; else if (rad1.Checked) t=10;
			else if (rad2.Checked) t=4; else t=2;
			// The values are joined straight into the SQL text. Single quotes in the paper number
			// are doubled so the string literal stays closed.
			DbConnect.ExecSql("Update Subject Set RoundMode="+StringFunctions.AsString(t)+",MarkOpt="+StringFunctions.AsString(MarkOpt)+",From1="+
				StringFunctions.AsString(nFrom1.Value)+",NoQuest1="+StringFunctions.AsString(nNo1.Value)+",From2="+StringFunctions.AsString(nFrom2.Value)+",NoQuest2="+
				StringFunctions.AsString(nNo2.Value)+" Where SubjectNbr='"+(PublicVars.CurPaperInfo.Nbr ?? "").Replace("'","''")+"'");
			// Yes tells the caller the options were saved.
			DialogResult=DialogResult.Yes;
			this.Close();
		}
		// kiểm tra tùy chọn
		private bool CheckOption()
		{
			// The checks run only when at least one count is positive. With both counts 0 any
			// start values pass.
			if (nNo1.Value>0 || nNo2.Value>0)
			{
				// kiểm tra giới hạn khác 0
				if (nFrom1.Value==0)
				{
					MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập số lớn hơn 0."); nFrom1.Focus(); return false;
				}
				if (nFrom2.Value==0)
				{
					MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập số lớn hơn 0."); nFrom2.Focus(); return false;
				}
				//  câu ban đầu & số câu
				if (nFrom1.Value+nNo1.Value-1>PublicVars.CurPaperInfo.QuestCount)
				{
					MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập 'từ câu'+'số câu'<"+StringFunctions.AsString(PublicVars.CurPaperInfo.QuestCount)); nFrom1.Focus(); return false;
				}
				if (nFrom2.Value+nNo2.Value-1>PublicVars.CurPaperInfo.QuestCount)
				{
					MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập 'từ câu'+'số câu'<"+StringFunctions.AsString(PublicVars.CurPaperInfo.QuestCount)); nFrom2.Focus(); return false;
				}
				// kiểm tra giao câu hỏi
				if ((nFrom1.Value<=nFrom2.Value && nFrom2.Value<=nFrom1.Value+nNo1.Value-1) || (nFrom1.Value<=nFrom2.Value+nNo2.Value-1 && nFrom2.Value+nNo2.Value-1<=nFrom1.Value+nNo1.Value-1) ||
					(nFrom2.Value<=nFrom1.Value && nFrom1.Value<=nFrom2.Value+nNo2.Value-1) || (nFrom2.Value<=nFrom1.Value+nNo1.Value-1 && nFrom1.Value+nNo1.Value-1<=nFrom2.Value+nNo2.Value-1))
				{
					// Reached when either range's start or end falls inside the other range.
					// Example: 1..10 and 10..19 hit the second test (1≤10≤10).
					MsgBox.Show("Các khoảng tùy chọn không được chồng nhau!"); nFrom1.Focus(); return false;
				}
			}
			return true;
		}
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		/// <summary>
		/// Closes without writing anything.
		/// </summary>
		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets R1 and rad3 as defaults and caps each number box at 1000.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubOptions));
			this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
			this.bindData = new System.Windows.Forms.BindingSource(this.components);
			this.mirenoLabel6 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel10 = new ElteLor.Windows.Forms.MirenoLabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.R5 = new System.Windows.Forms.RadioButton();
			this.R4 = new System.Windows.Forms.RadioButton();
			this.R3 = new System.Windows.Forms.RadioButton();
			this.R2 = new System.Windows.Forms.RadioButton();
			this.R1 = new System.Windows.Forms.RadioButton();
			this.nNo2 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rad3 = new System.Windows.Forms.RadioButton();
			this.rad2 = new System.Windows.Forms.RadioButton();
			this.rad1 = new System.Windows.Forms.RadioButton();
			this.rad0 = new System.Windows.Forms.RadioButton();
			this.mirenoLabel8 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel4 = new ElteLor.Windows.Forms.MirenoLabel();
			this.nFrom2 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.mirenoLabel7 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
			this.nFrom1 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.nNo1 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
			this.lblSubID = new ElteLor.Windows.Forms.MirenoLabel();
			this.lblSubDescr = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nNo2)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nFrom2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nFrom1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nNo1)).BeginInit();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-3, 349);
			this.LineLabel.Size = new System.Drawing.Size(651, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(602, 20);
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
			// bnOK1
			// 
			this.bnOK1.FlatAppearance.BorderSize = 0;
			this.bnOK1.Location = new System.Drawing.Point(422, 369);
			this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(500, 368);
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(612, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 407);
			this.stInfo.Size = new System.Drawing.Size(612, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 492;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(602, 20);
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
            new System.Data.SQLite.SQLiteParameter("@Original_SubjectID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = @Original_SubjectID)";
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@Original_SubjectID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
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
			// mirenoLabel6
			// 
			this.mirenoLabel6.AutoSize = true;
			this.mirenoLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel6.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel6.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel6.Location = new System.Drawing.Point(168, 166);
			this.mirenoLabel6.Name = "mirenoLabel6";
			this.mirenoLabel6.Size = new System.Drawing.Size(47, 13);
			this.mirenoLabel6.TabIndex = 94;
			this.mirenoLabel6.Text = "Từ câu";
			// 
			// mirenoLabel10
			// 
			this.mirenoLabel10.AutoSize = true;
			this.mirenoLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel10.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel10.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel10.Location = new System.Drawing.Point(343, 132);
			this.mirenoLabel10.Name = "mirenoLabel10";
			this.mirenoLabel10.Size = new System.Drawing.Size(179, 13);
			this.mirenoLabel10.TabIndex = 100;
			this.mirenoLabel10.Text = "Xử lý bài thi làm cả 2 lựa chọn";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.R5);
			this.groupBox2.Controls.Add(this.R4);
			this.groupBox2.Controls.Add(this.R3);
			this.groupBox2.Controls.Add(this.R2);
			this.groupBox2.Controls.Add(this.R1);
			this.groupBox2.Location = new System.Drawing.Point(367, 155);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(205, 132);
			this.groupBox2.TabIndex = 101;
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
			// nNo2
			// 
			this.nNo2.ForeColor = System.Drawing.Color.Navy;
			this.nNo2.Location = new System.Drawing.Point(236, 233);
			this.nNo2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nNo2.Name = "nNo2";
			this.nNo2.Size = new System.Drawing.Size(52, 20);
			this.nNo2.TabIndex = 99;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rad3);
			this.groupBox1.Controls.Add(this.rad2);
			this.groupBox1.Controls.Add(this.rad1);
			this.groupBox1.Controls.Add(this.rad0);
			this.groupBox1.Location = new System.Drawing.Point(70, 286);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(281, 49);
			this.groupBox1.TabIndex = 91;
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
			// mirenoLabel8
			// 
			this.mirenoLabel8.AutoSize = true;
			this.mirenoLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel8.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel8.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel8.Location = new System.Drawing.Point(241, 166);
			this.mirenoLabel8.Name = "mirenoLabel8";
			this.mirenoLabel8.Size = new System.Drawing.Size(47, 13);
			this.mirenoLabel8.TabIndex = 98;
			this.mirenoLabel8.Text = "Số câu";
			// 
			// mirenoLabel4
			// 
			this.mirenoLabel4.AutoSize = true;
			this.mirenoLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel4.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel4.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel4.Location = new System.Drawing.Point(35, 274);
			this.mirenoLabel4.Name = "mirenoLabel4";
			this.mirenoLabel4.Size = new System.Drawing.Size(113, 13);
			this.mirenoLabel4.TabIndex = 90;
			this.mirenoLabel4.Text = "Làm tròn điểm đến";
			// 
			// nFrom2
			// 
			this.nFrom2.ForeColor = System.Drawing.Color.Navy;
			this.nFrom2.Location = new System.Drawing.Point(162, 233);
			this.nFrom2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nFrom2.Name = "nFrom2";
			this.nFrom2.Size = new System.Drawing.Size(53, 20);
			this.nFrom2.TabIndex = 97;
			// 
			// mirenoLabel7
			// 
			this.mirenoLabel7.AutoSize = true;
			this.mirenoLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel7.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel7.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel7.Location = new System.Drawing.Point(75, 194);
			this.mirenoLabel7.Name = "mirenoLabel7";
			this.mirenoLabel7.Size = new System.Drawing.Size(71, 13);
			this.mirenoLabel7.TabIndex = 92;
			this.mirenoLabel7.Text = "Tùy chọn 1";
			// 
			// mirenoLabel9
			// 
			this.mirenoLabel9.AutoSize = true;
			this.mirenoLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel9.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel9.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel9.Location = new System.Drawing.Point(75, 235);
			this.mirenoLabel9.Name = "mirenoLabel9";
			this.mirenoLabel9.Size = new System.Drawing.Size(71, 13);
			this.mirenoLabel9.TabIndex = 96;
			this.mirenoLabel9.Text = "Tùy chọn 2";
			// 
			// nFrom1
			// 
			this.nFrom1.ForeColor = System.Drawing.Color.Navy;
			this.nFrom1.Location = new System.Drawing.Point(162, 192);
			this.nFrom1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nFrom1.Name = "nFrom1";
			this.nFrom1.Size = new System.Drawing.Size(53, 20);
			this.nFrom1.TabIndex = 93;
			// 
			// nNo1
			// 
			this.nNo1.ForeColor = System.Drawing.Color.Navy;
			this.nNo1.Location = new System.Drawing.Point(236, 192);
			this.nNo1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nNo1.Name = "nNo1";
			this.nNo1.Size = new System.Drawing.Size(52, 20);
			this.nNo1.TabIndex = 95;
			// 
			// mirenoLabel1
			// 
			this.mirenoLabel1.AutoSize = true;
			this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel1.Location = new System.Drawing.Point(38, 58);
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
			this.mirenoLabel2.Location = new System.Drawing.Point(38, 97);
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
			this.lblSubID.Location = new System.Drawing.Point(122, 54);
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
			this.lblSubDescr.Location = new System.Drawing.Point(122, 93);
			this.lblSubDescr.Name = "lblSubDescr";
			this.lblSubDescr.Size = new System.Drawing.Size(264, 21);
			this.lblSubDescr.TabIndex = 106;
			this.lblSubDescr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mirenoLabel3
			// 
			this.mirenoLabel3.AutoSize = true;
			this.mirenoLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel3.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel3.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel3.Location = new System.Drawing.Point(38, 132);
			this.mirenoLabel3.Name = "mirenoLabel3";
			this.mirenoLabel3.Size = new System.Drawing.Size(161, 13);
			this.mirenoLabel3.TabIndex = 107;
			this.mirenoLabel3.Text = "Phần lựa chọn của thí sinh";
			// 
			// SubOptions
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(612, 407);
			this.Controls.Add(this.mirenoLabel3);
			this.Controls.Add(this.mirenoLabel1);
			this.Controls.Add(this.mirenoLabel2);
			this.Controls.Add(this.lblSubDescr);
			this.Controls.Add(this.lblSubID);
			this.Controls.Add(this.mirenoLabel6);
			this.Controls.Add(this.nNo2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.mirenoLabel10);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.mirenoLabel8);
			this.Controls.Add(this.mirenoLabel4);
			this.Controls.Add(this.nFrom2);
			this.Controls.Add(this.mirenoLabel7);
			this.Controls.Add(this.mirenoLabel9);
			this.Controls.Add(this.nFrom1);
			this.Controls.Add(this.nNo1);
			this.Name = "SubOptions";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			this.Load += new System.EventHandler(this.SubOptions_Load);
			this.Controls.SetChildIndex(this.nNo1, 0);
			this.Controls.SetChildIndex(this.nFrom1, 0);
			this.Controls.SetChildIndex(this.mirenoLabel9, 0);
			this.Controls.SetChildIndex(this.mirenoLabel7, 0);
			this.Controls.SetChildIndex(this.nFrom2, 0);
			this.Controls.SetChildIndex(this.mirenoLabel4, 0);
			this.Controls.SetChildIndex(this.mirenoLabel8, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.mirenoLabel10, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.nNo2, 0);
			this.Controls.SetChildIndex(this.mirenoLabel6, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.lblSubID, 0);
			this.Controls.SetChildIndex(this.lblSubDescr, 0);
			this.Controls.SetChildIndex(this.mirenoLabel2, 0);
			this.Controls.SetChildIndex(this.mirenoLabel1, 0);
			this.Controls.SetChildIndex(this.mirenoLabel3, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nNo2)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nFrom2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nFrom1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nNo1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
