/*
 * Dialog that lets the user change how many groups the current paper's questions are split into.
 * On load it reads the paper's Subject row, shows the number of non-group questions and keeps the
 * stored group count for later comparison. The count is locked once any SwapPaper row refers to
 * the paper. Confirming a changed count does three things: SaveQuestions renumbers the questions
 * and reassigns their groups, SaveGroup rewrites the SamplePaperGroup rows and Subject.GroupCount,
 * and the dialog closes with Yes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa.Common;
using ElteLor.Windows.Forms;
using System.Linq;

namespace SelvaRa.Exam
{
	public class EStdPaper : FormBase {

		private MirenoCustomPicker dbeExecDate;
		private MirenoLabel mirenoLabel9;
		private MirenoLabel mirenoLabel11;
		private MirenoLabel mirenoLabel17;
		private MirenoNumericUpDown dbeExecTimeAmt;
		private MirenoNumericUpDown execH;
		private MirenoLabel mirenoLabel21;
		private MirenoNumericUpDown execM;
		private MirenoLabel mirenoLabel4;
		private MirenoLabel mirenoLabel3;
		private MirenoLabel mirenoLabel5;
		private MirenoLabel lblNoOfQuest;
		public MirenoNumericUpDown dbeGroupCount;
		private GroupBox groupBox1;
		/// <summary>
		/// Stays No unless RunCmdDefault saves a changed count, so the caller can tell whether
		/// anything was written.
		/// </summary>
		private DialogResult result = DialogResult.No;
        private int GroupCount = 0;
        private DataTable tbSub = new DataTable();
 		private System.ComponentModel.IContainer components = null;
 		
 		public EStdPaper(){
			InitializeComponent();
		}
		private void BindingControls(DataRow dv){
			try {
                // If parsing or setting the spinner throws, the catch leaves GroupCount at 0. Any
                // later nonzero entry then counts as a change and skips the confirmation prompt.
                dbeGroupCount.Value = (Decimal)StringFunctions.ParseInt(dv["GroupCount"], 0);
                GroupCount = (int)dbeGroupCount.Value;
			} catch{}

			if (dv["ExecuteDate"] != DBNull.Value) {
				dbeExecDate.Value = (DateTime)dv["ExecuteDate"];
			}
			if (dv["ExecuteTime"] != DBNull.Value) {
				DateTime t = (DateTime)dv["ExecuteTime"];
				execH.Value = t.Hour;
				execM.Value = t.Minute;
			}
            // With SwapPaper rows present, the count is locked and RunCmdDefault saves nothing.
            DataTable tbsub = DbConnect.Select("Select * From SwapPaper Where SubjectID=@0", PublicVars.CurPaperInfo.ID);
            if (tbsub.Rows.Count > 0)
            {
                dbeGroupCount.Enabled = false; 
            }
		}
		private void EStdPaper_Load(object sender, System.EventArgs e){
            tbSub = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", PublicVars.CurPaperInfo.Nbr);
            lblNoOfQuest.Text = StringFunctions.AsString(PublicVars.CurPaperInfo.CurQuestCount);
            // Counts questions whose GroupYN is not 1, with null treated as 0. This text replaces
            // the CurQuestCount text set just above.
            int count = StringFunctions.ParseInt(DbConnect.Select("Select count(questionnbr) From Question Where SubjectID=@0 And ifnull(GroupYN,0)<>1", PublicVars.CurPaperInfo.ID).Rows[0][0],0);
            lblNoOfQuest.Text = StringFunctions.AsString(count);
			// Requires the Subject query to return a row; an empty table makes Rows[0] throw.
			BindingControls(tbSub.Rows[0]);
		}
		protected override void RunCmdDefault(){
            if (dbeGroupCount.Enabled)
            {
                if (GroupCount != (int)dbeGroupCount.Value)
                {
                    // Confirmation is asked only when both the old and new counts are above zero.
                    // Declining returns without closing the form.
                    if(GroupCount != (int)dbeGroupCount.Value && GroupCount > 0 && 0 < (int)dbeGroupCount.Value)
                    {
                        DialogResult successQues =
                        MsgBox.Show("Số nhóm đã thay đổi.\nSố nhóm cũ: " + StringFunctions.AsString(GroupCount) + ".\nSố nhóm mới: " + StringFunctions.AsString(dbeGroupCount.Value) + ".\nTiếp tục tạo?", ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question);
                        if (successQues != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // Growing from a nonzero count passes "" so questions keep their groups, and a
                    // new count of 0 passes "0". Otherwise, whether shrinking or going from 0 to
                    // N, the new count caps every group number; for example, going from 4 to 2
                    // moves groups 3 and 4 and ungrouped questions into group 2.
                    if (dbeGroupCount.Value > GroupCount && GroupCount > 0)
                    {
                        SaveQuestions("");
                    }
                    else if (dbeGroupCount.Value == 0){
                        SaveQuestions("0");
                    }
                    else
                    {
                        SaveQuestions(StringFunctions.AsString(dbeGroupCount.Value));
                    }
                    SaveGroup((int)dbeGroupCount.Value, PublicVars.CurPaperInfo.ID);
                    result = DialogResult.Yes;
                }
                
            }
		
			// Reached on every path except a declined prompt, closing with the current result.
			bnExit_Click(null, null);
		}
        private void bnOk_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }
		private void bnExit_Click(System.Object sender,System.EventArgs e){
			DialogResult = result;
			Close();
		}
		
		/// <summary>
		/// Counts the existing rows before deleting, then removes rows numbered above the new count
		/// and inserts numbers count+1 through n. Counts below 2 are stored as 0. Example: 3 rows
		/// and a new count of 5 inserts groups 4 and 5, while a new count of 1 becomes 0, deletes
		/// every GroupNo above 0 and inserts none.
		/// </summary>
		private void SaveGroup(int nGroupCount, Guid PID)
        {
                    DataTable exists = DbConnect.Select("Select count(*) as sl From SamplePaperGroup Where PaperID=@0", PID);
                    int count = StringFunctions.ParseInt(exists.Rows[0][0],0);
                    
                    if (nGroupCount < 2) nGroupCount = 0;
                    DbConnect.ExecSql("Delete From SamplePaperGroup Where PaperID=@0" + " And GroupNo>" + StringFunctions.AsString(nGroupCount),  PID);
                    DbConnect.ExecSql("Update Subject Set GroupCount=" + StringFunctions.AsString(nGroupCount) + " Where SubjectID=@0", PID);
                    for (int i = count + 1; i <= nGroupCount; i++)
                    {
                        DbConnect.ExecSql("Insert Into SamplePaperGroup (PaperID, GroupNo)Values(@0," + StringFunctions.AsString(i) + ")", PID);
                    }
        }
        
        /// <summary>
        /// Renumbers TestOrderNo in steps of 100 in the current order, inside one transaction. Each
        /// child of a group gets its parent's number plus its ChildOrderNo. Example: a plain
        /// question gets 100, and a following group with children 1, 2 and 3 gets 200 with children
        /// 201, 202 and 203. The next top-level question then gets 500.
        /// </summary>
        public static void SaveQuestions(string pGroup)
        {
            
            DataTable tb = DbConnect.Select("Select * From Question Where SubjectID=@0 Order By TestOrderNo", PublicVars.CurPaperInfo.ID);
            int num = 100;
            SQLiteConnection conn = DbConnect.Connection;
            if (conn.State != ConnectionState.Open) conn.Open();
            using (SQLiteTransaction tran = conn.BeginTransaction()) {
                using (SQLiteCommand cmd = conn.CreateCommand()) {
                    // Children are numbered only through their parent, and a null ChildYN counts
                    // as false.
                    foreach (DataRow row in tb.AsEnumerable().Where(r => !r.Field<bool?>("ChildYN").GetValueOrDefault())) {
                        DbConnect.BatchSave(cmd, "Update Question Set TestOrderNo=" + StringFunctions.AsString(num) + " Where QuestionID=@0", row["QuestionID"]);
                        if (StringFunctions.AsString(row["GroupYN"]) == "True") {
                            List<DataRow> lstChilds = tb.AsEnumerable().Where(r => Equals(r["ParentID"], row["QuestionID"])).OrderBy(r => r.Field<long?>("ChildOrderNo")).ToList();
                            foreach (DataRow r1 in lstChilds) {
								DbConnect.BatchSave(cmd, "Update Question Set TestOrderNo=" + StringFunctions.AsString(num + StringFunctions.ParseInt(r1["ChildOrderNo"], 0)) + " Where QuestionID=@0 And SubjectID=@1",
                                                    r1["QuestionID"], PublicVars.CurPaperInfo.ID);
							}
							if (lstChilds.Count > 0) num += (lstChilds.Count - 1) * 100;
						}
						num += 100;
					}
				}
				tran.Commit();
			}
            
            if (pGroup != "")
            {
                // pGroup is concatenated into the SQL, so it must be a number string. "0" matches
                // every row of the paper.
                DbConnect.ExecSql("Update Question Set GroupNo=" + pGroup +" Where SubjectID=@0 And (GroupNo>" + pGroup + " Or GroupNo = 0 Or GroupNo Is Null)", PublicVars.CurPaperInfo.ID);
            }
            PublicVars.CurPaperInfo.CurQuestCount = PublicVars.CountQuestions(PublicVars.CurPaperInfo.ID);
		}
		
		/// <summary>
		/// Lists question numbers whose answer lies outside 1 to 5. Standalone questions are listed
		/// directly, and each group with such a child is listed once by its parent's number. A null
		/// TheAnswer fails both comparisons and is not listed. Each entry gets its own line
		/// prefixed by two tabs, and an empty list gives "".
		/// </summary>
		private string CheckAnswers(Guid sub){
			ArrayList lstEmpty = new ArrayList();
			DataTable tb;
			tb = DbConnect.Select("Select QuestionNbr From Question Where SubjectID=@0 And ifnull(GroupYN,0)<>1 And ifnull(ChildYN,0)<>1 And (TheAnswer<1 Or TheAnswer>5)", sub);
			foreach (DataRow r in tb.Rows) {
				lstEmpty.Add(StringFunctions.AsString(r[0]));
			}
			tb = DbConnect.Select("Select Distinct QuestionNbr From Question Where QuestionID in (Select ParentID From Question Where ifnull(ChildYN,0)=1 And (TheAnswer<1 Or TheAnswer>5)And SubjectID=@0)", sub);
			foreach (DataRow r in tb.Rows) {

				lstEmpty.Add(StringFunctions.AsString(r[0]));
			}
			string result = "";
			foreach (var pos in lstEmpty) {
				result += "\t\t" + StringFunctions.AsString(pos) + "\n";
			}
			return result;
		}
 		
 		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Because groupBox1 is hidden, only the group-count spinner, its label and the OK and Exit
		/// buttons show.
		/// </summary>
		void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EStdPaper));
			this.dbeExecDate = new ElteLor.Windows.Forms.MirenoCustomPicker();
			this.mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel11 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel17 = new ElteLor.Windows.Forms.MirenoLabel();
			this.dbeExecTimeAmt = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.execH = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.mirenoLabel21 = new ElteLor.Windows.Forms.MirenoLabel();
			this.execM = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.dbeGroupCount = new ElteLor.Windows.Forms.MirenoNumericUpDown();
			this.mirenoLabel4 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel5 = new ElteLor.Windows.Forms.MirenoLabel();
			this.lblNoOfQuest = new ElteLor.Windows.Forms.MirenoLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dbeExecTimeAmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.execH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.execM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dbeGroupCount)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-8, 194);
			this.LineLabel.Size = new System.Drawing.Size(580, 2);
			// 
			// shadow
			// 
			this.shadow.Size = new System.Drawing.Size(321, 20);
			this.shadow.Text = "Sửa Số Nhóm";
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
			this.bnExit1.Location = new System.Drawing.Point(254, 213);
			this.bnExit1.Click += new EventHandler(bnExit_Click);
			// 
			// bnOK1
			// 
			this.bnOK1.Location = new System.Drawing.Point(191, 213);
			this.bnOK1.Click += new EventHandler(bnOk_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(331, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 229);
			this.stInfo.Size = new System.Drawing.Size(331, 24);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 211;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(321, 20);
			this.lblTitle.Text = "Sửa Số Nhóm";
			// 
			// dbeExecDate
			// 
			this.dbeExecDate.CustomFormat = "dd/MM/yyyy";
            dbeExecDate.CustomText = "";
			this.dbeExecDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dbeExecDate.Location = new System.Drawing.Point(135, 102);
			this.dbeExecDate.Name = "dbeExecDate";
			this.dbeExecDate.Size = new System.Drawing.Size(129, 20);
			this.dbeExecDate.TabIndex = 4;
			// 
			// mirenoLabel9
			// 
			this.mirenoLabel9.AutoSize = true;
			this.mirenoLabel9.Font = new System.Drawing.Font("Tahoma", 8F);
			this.mirenoLabel9.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel9.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel9.Location = new System.Drawing.Point(6, 108);
			this.mirenoLabel9.Name = "mirenoLabel9";
			this.mirenoLabel9.Size = new System.Drawing.Size(47, 13);
			this.mirenoLabel9.TabIndex = 79;
			this.mirenoLabel9.Text = "Ngày thi";
			// 
			// mirenoLabel11
			// 
			this.mirenoLabel11.AutoSize = true;
			this.mirenoLabel11.Font = new System.Drawing.Font("Tahoma", 8F);
			this.mirenoLabel11.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel11.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel11.Location = new System.Drawing.Point(6, 157);
			this.mirenoLabel11.Name = "mirenoLabel11";
			this.mirenoLabel11.Size = new System.Drawing.Size(37, 13);
			this.mirenoLabel11.TabIndex = 81;
			this.mirenoLabel11.Text = "Giờ thi";
			// 
			// mirenoLabel17
			// 
			this.mirenoLabel17.AutoSize = true;
			this.mirenoLabel17.Font = new System.Drawing.Font("Tahoma", 8F);
			this.mirenoLabel17.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel17.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel17.Location = new System.Drawing.Point(6, 197);
			this.mirenoLabel17.Name = "mirenoLabel17";
			this.mirenoLabel17.Size = new System.Drawing.Size(86, 13);
			this.mirenoLabel17.TabIndex = 85;
			this.mirenoLabel17.Text = "Thời gian làm bài";
			// 
			// dbeExecTimeAmt
			// 
			this.dbeExecTimeAmt.ForeColor = System.Drawing.Color.Navy;
			this.dbeExecTimeAmt.Location = new System.Drawing.Point(135, 195);
			this.dbeExecTimeAmt.Name = "dbeExecTimeAmt";
			this.dbeExecTimeAmt.Size = new System.Drawing.Size(65, 20);
			this.dbeExecTimeAmt.TabIndex = 7;
			// 
			// execH
			// 
			this.execH.ForeColor = System.Drawing.Color.Navy;
			this.execH.Location = new System.Drawing.Point(135, 150);
			this.execH.Maximum = new decimal(new int[] {
			23,
			0,
			0,
			0});
			this.execH.Name = "execH";
			this.execH.Size = new System.Drawing.Size(53, 20);
			this.execH.TabIndex = 5;
			// 
			// mirenoLabel21
			// 
			this.mirenoLabel21.AutoSize = true;
			this.mirenoLabel21.Font = new System.Drawing.Font("Tahoma", 8F);
			this.mirenoLabel21.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel21.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel21.Location = new System.Drawing.Point(188, 154);
			this.mirenoLabel21.Name = "mirenoLabel21";
			this.mirenoLabel21.Size = new System.Drawing.Size(21, 13);
			this.mirenoLabel21.TabIndex = 98;
			this.mirenoLabel21.Text = "giờ";
			// 
			// execM
			// 
			this.execM.ForeColor = System.Drawing.Color.Navy;
			this.execM.Location = new System.Drawing.Point(211, 150);
			this.execM.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.execM.Name = "execM";
			this.execM.Size = new System.Drawing.Size(53, 20);
			this.execM.TabIndex = 6;
			// 
			// dbeGroupCount
			// 
			this.dbeGroupCount.ForeColor = System.Drawing.Color.Navy;
			this.dbeGroupCount.Location = new System.Drawing.Point(162, 105);
			this.dbeGroupCount.Name = "dbeGroupCount";
			this.dbeGroupCount.Size = new System.Drawing.Size(53, 20);
			this.dbeGroupCount.TabIndex = 3;
			// 
			// mirenoLabel4
			// 
			this.mirenoLabel4.AutoSize = true;
			this.mirenoLabel4.Font = new System.Drawing.Font("Tahoma", 8F);
			this.mirenoLabel4.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel4.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel4.Location = new System.Drawing.Point(88, 107);
			this.mirenoLabel4.Name = "mirenoLabel4";
			this.mirenoLabel4.Size = new System.Drawing.Size(48, 13);
			this.mirenoLabel4.TabIndex = 100;
			this.mirenoLabel4.Text = "Số nhóm";
			// 
			// mirenoLabel3
			// 
			this.mirenoLabel3.AutoSize = true;
			this.mirenoLabel3.Font = new System.Drawing.Font("Tahoma", 8F);
			this.mirenoLabel3.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel3.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel3.Location = new System.Drawing.Point(264, 154);
			this.mirenoLabel3.Name = "mirenoLabel3";
			this.mirenoLabel3.Size = new System.Drawing.Size(29, 13);
			this.mirenoLabel3.TabIndex = 106;
			this.mirenoLabel3.Text = "phút";
			// 
			// mirenoLabel5
			// 
			this.mirenoLabel5.AutoSize = true;
			this.mirenoLabel5.Font = new System.Drawing.Font("Tahoma", 8F);
			this.mirenoLabel5.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel5.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel5.Location = new System.Drawing.Point(6, 16);
			this.mirenoLabel5.Name = "mirenoLabel5";
			this.mirenoLabel5.Size = new System.Drawing.Size(56, 13);
			this.mirenoLabel5.TabIndex = 102;
			this.mirenoLabel5.Text = "Số câu hỏi";
			// 
			// lblNoOfQuest
			// 
			this.lblNoOfQuest.BackColor = System.Drawing.Color.White;
			this.lblNoOfQuest.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblNoOfQuest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblNoOfQuest.FontShadow = System.Drawing.Color.Transparent;
			this.lblNoOfQuest.ForeColor = System.Drawing.Color.Navy;
			this.lblNoOfQuest.Location = new System.Drawing.Point(135, 14);
			this.lblNoOfQuest.Name = "lblNoOfQuest";
			this.lblNoOfQuest.Size = new System.Drawing.Size(129, 22);
			this.lblNoOfQuest.TabIndex = 103;
			this.lblNoOfQuest.Text = " ";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.mirenoLabel5);
			this.groupBox1.Controls.Add(this.mirenoLabel3);
			this.groupBox1.Controls.Add(this.execM);
			this.groupBox1.Controls.Add(this.execH);
			this.groupBox1.Controls.Add(this.mirenoLabel21);
			this.groupBox1.Controls.Add(this.lblNoOfQuest);
			this.groupBox1.Controls.Add(this.mirenoLabel11);
			this.groupBox1.Controls.Add(this.mirenoLabel17);
			this.groupBox1.Controls.Add(this.dbeExecTimeAmt);
			this.groupBox1.Controls.Add(this.dbeExecDate);
			this.groupBox1.Controls.Add(this.mirenoLabel9);
			this.groupBox1.Location = new System.Drawing.Point(18, 26);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 37);
			this.groupBox1.TabIndex = 107;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			this.groupBox1.Visible = false;
			// 
			// EStdPaper
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(331, 253);
			this.Controls.Add(this.mirenoLabel4);
			this.Controls.Add(this.dbeGroupCount);
			this.Controls.Add(this.groupBox1);
			this.Name = "EStdPaper";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			this.Load += new System.EventHandler(this.EStdPaper_Load);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.dbeGroupCount, 0);
			this.Controls.SetChildIndex(this.mirenoLabel4, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dbeExecTimeAmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.execH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.execM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dbeGroupCount)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
