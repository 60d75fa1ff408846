/*
 * A dialog that adds or edits one exam record. On Load it fills a table with every Exam row,
 * narrows a binding source to the row matching ExamID (creating that row first when ExamID is
 * empty), and binds the number, name and notes boxes to it. On OK, RunCmdDefault validates the
 * input. For a new exam it then prepares a per-exam directory holding a data file copied from
 * sample data, and saves the row through the adapter. Finally it stamps the new data file with the
 * exam header and, unless IsSample is set, empties its content tables. Callers set ExamID and
 * IsSample before the form loads.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using System.Data.SQLite;
using SelvaRa.Common;

namespace SelvaRa.Exam
{
	public class EExam : FormBase
	{
		private ElteLor.Windows.Forms.MirenoTextBox dbeDescr;
		private ElteLor.Windows.Forms.MirenoTextBox dbeExamNbr;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;		
		private ElteLor.Windows.Forms.MirenoRichTextBox dbmmoNotes;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel16;
		private DataTable tbExam = new DataTable();
		/// <summary>
		/// Guid.Empty means add mode: Load replaces it with a new id and adds a matching row.
		/// </summary>
		public Guid ExamID = Guid.Empty;
		/// <summary>
		/// Set on Load when an existing id was supplied. It locks the number box and skips the
		/// duplicate check and all data-file setup.
		/// </summary>
		private bool edited = false;
		/// <summary>
		/// When true, the content tables of a newly created exam are kept instead of cleared.
		/// </summary>
		public bool IsSample = false;
		private System.Data.SQLite.SQLiteCommand sqlSelectCommand1;
		private System.Data.SQLite.SQLiteCommand sqlInsertCommand1;
		private System.Data.SQLite.SQLiteCommand sqlUpdateCommand1;
		private System.Data.SQLite.SQLiteCommand sqlDeleteCommand1;
		private System.Data.SQLite.SQLiteDataAdapter SQLiteDataAdapter;
		private System.Windows.Forms.BindingSource bindData;
		private System.ComponentModel.IContainer components = null;

		public EExam()
		{
			InitializeComponent();
			this.MaximizeBox = false;
			this.MinimizeBox = false;
		}
		private void EExam_Load(object sender, System.EventArgs e)
		{
			sqlSelectCommand1.Connection = DbConnect.CnMain;
			sqlUpdateCommand1.Connection = DbConnect.CnMain;
			sqlInsertCommand1.Connection = DbConnect.CnMain;
			if (ExamID != Guid.Empty)
				edited = true;
			// Loads all exams; the filter below shows only one row, but Update still sees the
			// whole table.
			SQLiteDataAdapter.Fill(tbExam);
			bindData = new System.Windows.Forms.BindingSource(tbExam,tbExam.TableName);

			if (ExamID == Guid.Empty)
			{
				ExamID =  Guid.NewGuid();
				// The row is added in Added state, so the adapter's Update later inserts it.
				DataRow ar = tbExam.NewRow();
				ar["ExamID"] = ExamID;
				tbExam.Rows.Add(ar);
			}
			// DataView expressions have no Guid literal, so the id string is converted, giving for
			// example ExamID= Convert('…','System.Guid').
			bindData.Filter = "ExamID= Convert('" + ExamID.ToString() + "','System.Guid')";
			if (edited)
			{
				DataRowView drv = (DataRowView)bindData.Current;
				BindingControls( drv);
				dbeExamNbr.Enabled = false;
			}			
			// OnValidation pushes control text into the row as each box validates; EndEdit in
			// RunCmdDefault commits the rest.
			BindingControls();
		}
		private void BindingControls(DataRowView dv)
		{
		}

		private void BindingControls()
		{
			dbeExamNbr.DataBindings.Add("Text", bindData, "ExamNbr", true,DataSourceUpdateMode.OnValidation);
			dbeDescr.DataBindings.Add("Text", bindData, "Descr", true,DataSourceUpdateMode.OnValidation);
			dbmmoNotes.DataBindings.Add("Text", bindData, "Notes", true, DataSourceUpdateMode.OnValidation);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private bool CheckInput()
		{
			dbeExamNbr.Text = dbeExamNbr.Text.Trim();
			if (!edited)
			{
				// The duplicate lookup runs only for new exams, because an edited number is locked
				// anyway.
				if (PubFuncs.CheckNbrExist(dbeExamNbr.Text.Trim(),"Exam","ExamNbr",DbConnect.CnMain))
				{
					MsgBox.Show("Mã kỳ thi đã có!");
					dbeExamNbr.Focus();
					return false;
				}
			}
			if (dbeExamNbr.Text.Trim() == "")
			{
				MsgBox.Show("Mã kỳ thi không được để trống!");
				dbeExamNbr.Focus();
				return false;
			}
			else if (dbeDescr.Text.Trim() == "")
			{
				MsgBox.Show("Tên kỳ thi không được để trống!");
				dbeDescr.Focus();
				return false;
			}
			else 
				return true;
		}

		protected override void RunCmdDefault()
		{
			if (!CheckInput())
				return;
			// Lowercasing makes the check case-free, which matters because the box forces upper
			// case.
			if (SelvaRa.Common.StringFunctions.LowerCase(dbeExamNbr.Text).Trim() == "templates" &&
				this.FullFunction == AppVersion.McTestLite)
			{
				MsgBox.Show("Không được đặt mã kỳ thi là templates!",FormBase.ProductInfo.Value);
				return;
			}
			// Split yields more than one piece only if some invalid filename character occurs,
			// e.g. "A/B" gives 2 pieces. The number becomes a directory name.
			if (dbeExamNbr.Text.Split(Path.GetInvalidFileNameChars()).Length > 1)
			{
				MsgBox.Show("Mã kỳ thi chỉ được nhập chữ và số!",FormBase.ProductInfo.Value);
				return;
			}
			if (!edited)
			{
				try
				{					
					// Errors here are ignored; a directory that could not be made surfaces at the
					// file check or copy below.
					Directory.CreateDirectory(Path.Combine(PublicVars.DataDir, dbeExamNbr.Text));
				}
				catch (Exception ex) {}
				if (File.Exists(DbConnect.CombinePath(PublicVars.DataDir, new string[] { dbeExamNbr.Text, "mcpart.dll" })))
				{
					DialogResult dr = 
						MsgBox.Show("File dữ liệu:\n"
						+ DbConnect.CombinePath(PublicVars.DataDir, new string[] { dbeExamNbr.Text, "mcpart.dll" })
						+ "\nđã được tạo lập trước đây. Chấp nhận xóa file dữ liệu cũ?", 
						FormBase.ProductInfo.Value, 
						ElteLor.Windows.Forms.MsgBoxButton.YesNo, 
						ElteLor.Windows.Forms.MsgBoxIcon.Warning);
					// Answering No aborts before anything is saved; Yes deletes every file in the
					// exam directory, ignoring files that cannot be deleted.
					if (dr != DialogResult.Yes)
						return;
					else
					{
						string[] fileNames = Directory.GetFiles(
							Path.Combine(PublicVars.DataDir,dbeExamNbr.Text),"*.*");
						foreach( string file in fileNames)
						{
							try
							{
								System.IO.File.Delete(file);
							}
							catch (Exception ex)
							{
							}
						}
					}
				}
				
				DbConnect.CopySampleData(DbConnect.CombinePath(PublicVars.DataDir, new string[] { dbeExamNbr.Text, "mcpart.dll" }));
			}
			// Commits pending bound edits so Update writes the current values.
			bindData.EndEdit();
			SQLiteDataAdapter.Update(tbExam);
			
			if (!edited)
			{
				PublicVars.CurExam = dbeExamNbr.Text;
				// Runs on CnMain, while the statements after ResetConnecttion run on
				// DbConnect.Connection.
				DbConnect.ExecSql("Update Exam Set Version=@0 Where ExamNbr=@1",DbConnect.CnMain,
					PublicVars.ProductVersion, dbeExamNbr.Text);
				PublicVars.CurPaperInfo.Nbr = "";
				DbConnect.ResetConnecttion();
				// This update has no Where clause, so it rewrites every row of that table.
				DbConnect.ExecSql("Update Exam Set ExamID=@0,Version=@1,ExamNbr=@2,Descr=@3",
					DbConnect.Connection,ExamID,PublicVars.ProductVersion,
					dbeExamNbr.Text,dbeDescr.Text);
				if (!IsSample)
				{
					// Detail tables are cleared before the tables they depend on.
					DbConnect.ExecSql("Delete From MatrixDetail");
					DbConnect.ExecSql("Delete From Matrix");
					DbConnect.ExecSql("Delete From Subject");
					DbConnect.ExecSql("Delete From Question");
					DbConnect.ExecSql("Delete From Hoanvi");
					DbConnect.ExecSql("Delete From Dethi");
					DbConnect.ExecSql("Delete From Baithi");
					DbConnect.ExecSql("Delete From SamplePaperGroup");
					DbConnect.ExecSql("Delete From SwapPaper");
					DbConnect.ExecSql("Delete From SwapPaperQuestion");
				}
				DbConnect.ExecSql("Insert Into ExamInfo(ExamID,ExamNbr,Descr,Version,CreateDate,Notes)"
					+" Values(@0,@1,@2,@3,@4,@5)",
					ExamID,dbeExamNbr.Text,dbeDescr.Text,PublicVars.ProductVersion,
					System.DateTime.Now,dbmmoNotes.Text);
			}
			// Yes tells the caller that a save happened.
			DialogResult = DialogResult.Yes;
			Close();
			return;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EExam));
			this.dbeDescr = new ElteLor.Windows.Forms.MirenoTextBox();
			this.dbeExamNbr = new ElteLor.Windows.Forms.MirenoTextBox();
			this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
			this.dbmmoNotes = new ElteLor.Windows.Forms.MirenoRichTextBox();
			this.mirenoLabel16 = new ElteLor.Windows.Forms.MirenoLabel();
			this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
			this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
			this.bindData = new System.Windows.Forms.BindingSource(this.components);
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-9, 254);
			this.LineLabel.Size = new System.Drawing.Size(593, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(476, 20);
			this.shadow.Text = "Thêm/Sửa Kỳ Thi";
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
			this.bnOK1.Location = new System.Drawing.Point(292, 283);
			this.bnOK1.Click += new System.EventHandler(this.button1_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(370, 283);
			this.bnExit1.Click += new System.EventHandler(this.button2_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(486, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 330);
			this.stInfo.Size = new System.Drawing.Size(486, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 366;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(476, 20);
			this.lblTitle.Text = "Thêm/Sửa Kỳ Thi";
			// 
			// dbeDescr
			// 
			this.dbeDescr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dbeDescr.ForeColor = System.Drawing.Color.Navy;
			this.dbeDescr.Location = new System.Drawing.Point(127, 78);
			this.dbeDescr.MaxLength = 100;
			this.dbeDescr.Name = "dbeDescr";
			this.dbeDescr.Size = new System.Drawing.Size(315, 20);
			this.dbeDescr.TabIndex = 23;
			// 
			// dbeExamNbr
			// 
			this.dbeExamNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dbeExamNbr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dbeExamNbr.ForeColor = System.Drawing.Color.Navy;
			this.dbeExamNbr.Location = new System.Drawing.Point(127, 52);
			this.dbeExamNbr.MaxLength = 50;
			this.dbeExamNbr.Name = "dbeExamNbr";
			this.dbeExamNbr.Size = new System.Drawing.Size(158, 20);
			this.dbeExamNbr.TabIndex = 22;
			// 
			// mirenoLabel2
			// 
			this.mirenoLabel2.AutoSize = true;
			this.mirenoLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel2.Location = new System.Drawing.Point(43, 81);
			this.mirenoLabel2.Name = "mirenoLabel2";
			this.mirenoLabel2.Size = new System.Drawing.Size(63, 13);
			this.mirenoLabel2.TabIndex = 21;
			this.mirenoLabel2.Text = "Tên kỳ thi";
			// 
			// mirenoLabel1
			// 
			this.mirenoLabel1.AutoSize = true;
			this.mirenoLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel1.Location = new System.Drawing.Point(43, 55);
			this.mirenoLabel1.Name = "mirenoLabel1";
			this.mirenoLabel1.Size = new System.Drawing.Size(59, 13);
			this.mirenoLabel1.TabIndex = 20;
			this.mirenoLabel1.Text = "Mã kỳ thi";
			// 
			// dbmmoNotes
			// 
			this.dbmmoNotes.ForeColor = System.Drawing.Color.Navy;
			this.dbmmoNotes.Location = new System.Drawing.Point(127, 125);
			this.dbmmoNotes.Name = "dbmmoNotes";
			this.dbmmoNotes.Size = new System.Drawing.Size(315, 94);
			this.dbmmoNotes.TabIndex = 46;
			this.dbmmoNotes.Text = "";
			// 
			// mirenoLabel16
			// 
			this.mirenoLabel16.AutoSize = true;
			this.mirenoLabel16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.mirenoLabel16.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel16.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel16.Location = new System.Drawing.Point(43, 125);
			this.mirenoLabel16.Name = "mirenoLabel16";
			this.mirenoLabel16.Size = new System.Drawing.Size(48, 13);
			this.mirenoLabel16.TabIndex = 45;
			this.mirenoLabel16.Text = "Ghi chú";
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "Select * From Exam";
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO [Exam] ([ExamID], [ExamNbr], [Descr], [FirstExecuteDate], [ManagerName], [SecretaryName], [OptPaperCaption], [UsingGroupYN], [Status], [Notes]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
			new System.Data.SQLite.SQLiteParameter("@ExamID", System.Data.DbType.Guid, 0, "ExamID"),
			new System.Data.SQLite.SQLiteParameter("@ExamNbr", System.Data.DbType.String, 0, "ExamNbr"),
			new System.Data.SQLite.SQLiteParameter("@Descr", System.Data.DbType.String, 0, "Descr"),
			new System.Data.SQLite.SQLiteParameter("@FirstExecuteDate", System.Data.DbType.Date, 0, "FirstExecuteDate"),
			new System.Data.SQLite.SQLiteParameter("@ManagerName", System.Data.DbType.String, 0, "ManagerName"),
			new System.Data.SQLite.SQLiteParameter("@SecretaryName", System.Data.DbType.String, 0, "SecretaryName"),
			new System.Data.SQLite.SQLiteParameter("@OptPaperCaption", System.Data.DbType.String, 0, "OptPaperCaption"),
			new System.Data.SQLite.SQLiteParameter("@UsingGroupYN", System.Data.DbType.Boolean, 0, "UsingGroupYN"),
			new System.Data.SQLite.SQLiteParameter("@Status", System.Data.DbType.String, 0, "Status"),
			new System.Data.SQLite.SQLiteParameter("@Notes", System.Data.DbType.String, 0, "Notes")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
			new System.Data.SQLite.SQLiteParameter("@ExamID", System.Data.DbType.Guid, 0, "ExamID"),
			new System.Data.SQLite.SQLiteParameter("@ExamNbr", System.Data.DbType.String, 0, "ExamNbr"),
			new System.Data.SQLite.SQLiteParameter("@Descr", System.Data.DbType.String, 0, "Descr"),
			new System.Data.SQLite.SQLiteParameter("@FirstExecuteDate", System.Data.DbType.Date, 0, "FirstExecuteDate"),
			new System.Data.SQLite.SQLiteParameter("@ManagerName", System.Data.DbType.String, 0, "ManagerName"),
			new System.Data.SQLite.SQLiteParameter("@SecretaryName", System.Data.DbType.String, 0, "SecretaryName"),
			new System.Data.SQLite.SQLiteParameter("@OptPaperCaption", System.Data.DbType.String, 0, "OptPaperCaption"),
			new System.Data.SQLite.SQLiteParameter("@UsingGroupYN", System.Data.DbType.Boolean, 0, "UsingGroupYN"),
			new System.Data.SQLite.SQLiteParameter("@Status", System.Data.DbType.String, 0, "Status"),
			new System.Data.SQLite.SQLiteParameter("@Notes", System.Data.DbType.String, 0, "Notes"),
			new System.Data.SQLite.SQLiteParameter("@Original_ExamID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ExamID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [Exam] WHERE ([ExamID] = @Original_ExamID)";
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
			new System.Data.SQLite.SQLiteParameter("@Original_ExamID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ExamID", System.Data.DataRowVersion.Original, null)});
			// 
			// SQLiteDataAdapter
			// 
			this.SQLiteDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.SQLiteDataAdapter.InsertCommand = this.sqlInsertCommand1;
			this.SQLiteDataAdapter.SelectCommand = this.sqlSelectCommand1;
			this.SQLiteDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "Exam", new System.Data.Common.DataColumnMapping[] {
			new System.Data.Common.DataColumnMapping("ExamID", "ExamID"),
			new System.Data.Common.DataColumnMapping("ExamNbr", "ExamNbr"),
			new System.Data.Common.DataColumnMapping("Descr", "Descr"),
			new System.Data.Common.DataColumnMapping("FirstExecuteDate", "FirstExecuteDate"),
			new System.Data.Common.DataColumnMapping("ManagerName", "ManagerName"),
			new System.Data.Common.DataColumnMapping("SecretaryName", "SecretaryName"),
			new System.Data.Common.DataColumnMapping("OptPaperCaption", "OptPaperCaption"),
			new System.Data.Common.DataColumnMapping("UsingGroupYN", "UsingGroupYN"),
			new System.Data.Common.DataColumnMapping("Status", "Status"),
			new System.Data.Common.DataColumnMapping("Notes", "Notes")})});
			this.SQLiteDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// EExam
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(486, 330);
			this.Controls.Add(this.mirenoLabel1);
			this.Controls.Add(this.mirenoLabel2);
			this.Controls.Add(this.dbeExamNbr);
			this.Controls.Add(this.dbeDescr);
			this.Controls.Add(this.dbmmoNotes);
			this.Controls.Add(this.mirenoLabel16);
			this.Name = "EExam";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			this.Load += new System.EventHandler(this.EExam_Load);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.mirenoLabel16, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.dbmmoNotes, 0);
			this.Controls.SetChildIndex(this.dbeDescr, 0);
			this.Controls.SetChildIndex(this.dbeExamNbr, 0);
			this.Controls.SetChildIndex(this.mirenoLabel2, 0);
			this.Controls.SetChildIndex(this.mirenoLabel1, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
