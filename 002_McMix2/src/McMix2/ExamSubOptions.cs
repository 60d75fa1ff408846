/*
 * A dialog that edits the question options of the current paper: the total question count, two
 * candidate-choice ranges (each a start question and a count), and the SkipSwap flag. On load, a
 * SQLite data adapter fills a DataTable with the Subject table. A BindingSource narrows it to the
 * current paper's SubjectID, and the number boxes are bound to that row. OK runs RunCmdDefault,
 * which checks the ranges in CheckOption and then calls Save, which writes the control values with
 * direct SQL updates, not through the adapter. InitializeComponent builds the layout and the
 * adapter commands, using small helpers for the repeated label, number-box and parameter settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Marker {
    public class ExamSubOptions :FormBase {
        private System.Data.SQLite.SQLiteCommand sqlSelectCommand1;
        private System.Data.SQLite.SQLiteCommand sqlInsertCommand1;
        private System.Data.SQLite.SQLiteCommand sqlUpdateCommand1;
        private System.Data.SQLite.SQLiteCommand sqlDeleteCommand1;
        private System.Data.SQLite.SQLiteDataAdapter SQLiteDataAdapter;
        /// <summary>
        /// Replaced on load with the current paper's ID, then used in the row filter.
        /// </summary>
        public Guid SubjectID = Guid.Empty;
        /// <summary>
        /// Holds every Subject row, since the select command has no WHERE clause; only the binding
        /// filter narrows it.
        /// </summary>
        private DataTable tbSubj = new DataTable();
        /// <summary>
        /// The instance made in InitializeComponent is replaced on load by one bound to tbSubj.
        /// </summary>
        private BindingSource bindData;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel6;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nNo2;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel8;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nFrom2;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel7;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel9;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nFrom1;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nNo1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel3;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
        private ElteLor.Windows.Forms.MirenoCheckBox chkSkipSwapCheck;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
        private ElteLor.Windows.Forms.MirenoNumericUpDown nNoQuests;
        private System.ComponentModel.IContainer components = null;

        public ExamSubOptions() {
            InitializeComponent();
            MaximizeBox = false;
            MinimizeBox = false;
        }

        private void ExamSubOptions_Load(object sender, EventArgs e) {
            // The delete command gets no connection here; Fill below runs only the select command.
            sqlSelectCommand1.Connection = BaseConnection;
            sqlInsertCommand1.Connection = BaseConnection;
            sqlUpdateCommand1.Connection = BaseConnection;
            SQLiteDataAdapter.Fill(tbSubj);
            // tbSubj.TableName is "Subject" because of the adapter's table mapping, so it serves
            // as the data member.
            bindData = new BindingSource(tbSubj, tbSubj.TableName);
            SubjectID = PublicVars.CurPaperInfo.ID;
            // The filter converts the ID text back to a Guid so it compares against the Guid
            // column, not a string.
            bindData.Filter = "[SubjectID]=Convert('" + SubjectID.ToString() + "','System.Guid')";
            // With OnValidation, edits go into tbSubj only when a box is validated. Save reads the
            // boxes directly, so tbSubj is never what gets stored.
            nFrom1.DataBindings.Add("Value",bindData,"From1",true,DataSourceUpdateMode.OnValidation);
            nNo1.DataBindings.Add("Value",bindData,"NoQuest1",true,DataSourceUpdateMode.OnValidation);
            nFrom2.DataBindings.Add("Value",bindData,"From2",true,DataSourceUpdateMode.OnValidation);
            nNo2.DataBindings.Add("Value",bindData,"NoQuest2",true,DataSourceUpdateMode.OnValidation);
            nNoQuests.DataBindings.Add("Value",bindData,"NoOfQuestions",true,DataSourceUpdateMode.OnValidation);

            // SkipSwap is read from the row of the current subject group, not the paper; a null
            // value becomes false.
            chkSkipSwapCheck.Checked = DbConnect.Select("select SkipSwap from subject where subjectnbr=@0",PublicVars.CurSubjectGroup.Nbr).AsEnumerable().FirstOrDefault().Field<bool?>(0).GetValueOrDefault();
            // Group papers cannot set the two choice ranges, so those four boxes are disabled.
            nFrom2.Enabled=nNo2.Enabled=nFrom1.Enabled=nNo1.Enabled=!PublicVars.CurPaperInfo.IsGroup;
            chkSkipSwapCheck.Enabled = PublicVars.CurPaperInfo.IsGroup || !PublicVars.CurPaperInfo.IsPartSub;
            nNoQuests.Enabled = !PublicVars.CurPaperInfo.IsGroup && !PublicVars.CurPaperInfo.IsPartSub;

        }
        private void Save(string where, object whereValue) {
            DbConnect.ExecSql("Update Subject Set SkipSwap=@0,NoOfQuestions=" + nNoQuests.Value.AsString() + ",From1=" + nFrom1.Value.AsString() + ",NoQuest1=" + nNo1.Value.AsString() +
                                ",From2=" + nFrom2.Value.AsString() + ",NoQuest2=" + nNo2.Value.AsString() + " " + where, chkSkipSwapCheck.Checked, whereValue);
            DbConnect.ExecSql("update subject set SkipSwap=@1 where subjectnbr=@0", PublicVars.CurSubjectGroup.Nbr, chkSkipSwapCheck.Checked);
        }

        /// <summary>
        /// Validation runs first, so nothing is written and the dialog stays open while any range
        /// is invalid.
        /// </summary>
        protected override void RunCmdDefault() {
            if (!CheckOption())
                return;
            Save("Where SubjectNbr=@1", PublicVars.CurPaperInfo.Nbr);
            // Updates the shared flag so later code sees the choice without rereading the
            // database.
            DbTools.SkipSwapCheck = chkSkipSwapCheck.Checked;
            DialogResult = DialogResult.Yes;
            Close();    
        }

        /// <summary>
        /// Ranges are checked only when either count is above zero; then both start boxes must be
        /// non-zero, even if only one range is in use. A range covers From through From+No-1.
        /// </summary>
        private bool CheckOption() {
            if (nNo1.Value > 0 || nNo2.Value > 0) {
                if (nFrom1.Value == 0) {
                    ElteLor.Windows.Forms.MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập số lớn hơn 0.");
                    nFrom1.Focus();
                    return false;
                }
                if (nFrom2.Value == 0) {
                    ElteLor.Windows.Forms.MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập số lớn hơn 0.");
                    nFrom2.Focus();
                    return false;
                }
                // Example: From1=5 and No1=10 cover questions 5..14; with QuestCount=12, the end
                // 14 exceeds 12, so the range is rejected.
                if ((nFrom1.Value + nNo1.Value - 1) > PublicVars.CurPaperInfo.QuestCount) {
                    ElteLor.Windows.Forms.MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập 'từ câu'+'số câu'<" + PublicVars.CurPaperInfo.QuestCount);
                    nFrom1.Focus();
                    return false;
                }
                if ((nFrom2.Value + nNo2.Value - 1) > PublicVars.CurPaperInfo.QuestCount) {
                    ElteLor.Windows.Forms.MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập 'từ câu'+'số câu'<" + PublicVars.CurPaperInfo.QuestCount);
                    nFrom2.Focus();
                    return false;
                }
                // The four tests reject overlap: the start or end of range 2 lies inside range 1,
                // or the start or end of range 1 lies inside range 2. Example: 1..5 and 4..6 give
                // 1<=4<=5, so they are rejected.
                if (nFrom1.Value <= nFrom2.Value && nFrom2.Value <= (nFrom1.Value + nNo1.Value - 1) ||
                    (nFrom1.Value <= nFrom2.Value + nNo2.Value - 1 && (nFrom2.Value + nNo2.Value - 1) <= (nFrom1.Value + nNo1.Value - 1)) ||
                    nFrom2.Value <= nFrom1.Value && nFrom1.Value <= (nFrom2.Value + nNo2.Value - 1) ||
                    nFrom2.Value <= (nFrom1.Value + nNo1.Value - 1) && (nFrom1.Value + nNo1.Value - 1)<=(nFrom2.Value + nNo2.Value - 1)) {
                    ElteLor.Windows.Forms.MsgBox.Show("Các khoảng tùy chọn không được chồng nhau!");
                    nFrom1.Focus();
                    return false;
                }
            }
            return true;
        }

        private void bnOK_Click(object sender, EventArgs e) {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e) {
            Close();
        }

        private void nFrom1_Paint(object sender, PaintEventArgs e) {

        }

        /// <summary>
        /// Releases the components container, which owns the BindingSource made in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the shared number-box style; Maximum 1000 caps every option box.
        /// </summary>
        private static NumericUpDown SetupNumber(ElteLor.Windows.Forms.MirenoNumericUpDown box, string name, Point location, Size size, int tabIndex) {
            box.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            box.ForeColor = Color.Navy;
            box.Location = location;
            box.Maximum = 1000;
            box.Name = name;
            box.Size = size;
            box.TabIndex = tabIndex;
            box.TextAlign = HorizontalAlignment.Right;
            return box;
        }

        private static void SetupLabel(ElteLor.Windows.Forms.MirenoLabel label, string name, Point location, Size size, int tabIndex, string text) {
            label.AutoSize = true;
            label.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label.FontShadow = Color.Transparent;
            label.ForeColor = Color.Navy;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// Builds a new array on each call, so the insert and update commands each hold their own
        /// parameter objects. Each parameter maps to the row column of the same name.
        /// </summary>
        private static SQLiteParameter[] SubjectParameters() {
            return new SQLiteParameter[] {
                new SQLiteParameter("@SubjectID", DbType.Guid, 0, "SubjectID"),
                new SQLiteParameter("@SubjectNbr", DbType.String, 0, "SubjectNbr"),
                new SQLiteParameter("@Descr", DbType.String, 0, "Descr"),
                new SQLiteParameter("@Prefix", DbType.String, 0, "Prefix"),
                new SQLiteParameter("@NoOfAnswersMin", DbType.Int32, 0, "NoOfAnswersMin"),
                new SQLiteParameter("@NoOfAnswersMax", DbType.Int32, 0, "NoOfAnswersMax"),
                new SQLiteParameter("@CrtdDate", DbType.Date, 0, "CrtdDate"),
                new SQLiteParameter("@CrtdUser", DbType.String, 0, "CrtdUser"),
                new SQLiteParameter("@CrtdPC", DbType.String, 0, "CrtdPC"),
                new SQLiteParameter("@CrtdProg", DbType.String, 0, "CrtdProg"),
                new SQLiteParameter("@LUpdProg", DbType.String, 0, "LUpdProg"),
                new SQLiteParameter("@LUpdDate", DbType.Date, 0, "LUpdDate"),
                new SQLiteParameter("@LUpdUser", DbType.String, 0, "LUpdUser"),
                new SQLiteParameter("@LUpdPC", DbType.String, 0, "LUpdPC"),
                new SQLiteParameter("@f_comucdo", DbType.Boolean, 0, "f_comucdo")
            };
        }

        /// <summary>
        /// Uses the Original row version, so update and delete match the key as it was loaded, even
        /// if SubjectID was edited.
        /// </summary>
        private static SQLiteParameter OriginalSubjectIdParameter() {
            return new SQLiteParameter("@Original_SubjectID", DbType.Guid, 0, ParameterDirection.Input, false, 0, 0, "SubjectID", DataRowVersion.Original, null);
        }

        /// <summary>
        /// Builds the base-form settings, the adapter commands (insert and update text come from
        /// resources), and the option controls. The image loop clears the key names of entries
        /// 0..32. The table mapping renames the source "Table" to "Subject" with identically named
        /// columns. Each SetChildIndex(…, 0) brings a control to the front, so the last one listed
        /// ends up frontmost.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExamSubOptions));
            sqlSelectCommand1 = new SQLiteCommand();
            sqlInsertCommand1 = new SQLiteCommand();
            sqlUpdateCommand1 = new SQLiteCommand();
            sqlDeleteCommand1 = new SQLiteCommand();
            SQLiteDataAdapter = new SQLiteDataAdapter();
            bindData = new BindingSource(components);
            mirenoLabel6 = new ElteLor.Windows.Forms.MirenoLabel();
            nNo2 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            mirenoLabel8 = new ElteLor.Windows.Forms.MirenoLabel();
            nFrom2 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            mirenoLabel7 = new ElteLor.Windows.Forms.MirenoLabel();
            mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
            nFrom1 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            nNo1 = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
            mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            chkSkipSwapCheck = new ElteLor.Windows.Forms.MirenoCheckBox();
            mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            nNoQuests = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            panelHeader.SuspendLayout();
            ((ISupportInitialize)statusBarPanel1).BeginInit();
            ((ISupportInitialize)statusBarPanel2).BeginInit();
            lblTitle.SuspendLayout();
            ((ISupportInitialize)bindData).BeginInit();
            ((ISupportInitialize)nNo2).BeginInit();
            ((ISupportInitialize)nFrom2).BeginInit();
            ((ISupportInitialize)nFrom1).BeginInit();
            ((ISupportInitialize)nNo1).BeginInit();
            ((ISupportInitialize)nNoQuests).BeginInit();
            SuspendLayout();
            // 
            // base form parts
            // 
            LineLabel.Location = new Point(-13, 285);
            LineLabel.Size = new Size(435, 2);
            shadow.ForeColor = Color.Blue;
            shadow.Size = new Size(358, 20);
            shadow.Text = "Tùy Chọn Môn Thi";
            images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
            for (int index = 0; index <= 32; index++)
                images.Images.SetKeyName(index, "");
            bnOK1.FlatAppearance.BorderSize = 0;
            bnOK1.Location = new Point(202, 301);
            bnOK1.Click += new EventHandler(bnOK_Click);
            bnExit1.FlatAppearance.BorderSize = 0;
            bnExit1.Location = new Point(280, 300);
            bnExit1.Click += new EventHandler(bnExit_Click);
            panelHeader.Size = new Size(368, 20);
            stInfo.Location = new Point(0, 337);
            stInfo.Size = new Size(368, 0);
            statusBarPanel2.Width = 248;
            lblTitle.Size = new Size(358, 20);
            lblTitle.Text = "Tùy Chọn Môn Thi";
            // 
            // data commands
            // 
            sqlSelectCommand1.CommandText = "Select * From Subject";
            sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            sqlInsertCommand1.Parameters.AddRange(SubjectParameters());
            sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            sqlUpdateCommand1.Parameters.AddRange(SubjectParameters());
            sqlUpdateCommand1.Parameters.Add(OriginalSubjectIdParameter());
            sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = @Original_SubjectID)";
            sqlDeleteCommand1.Parameters.Add(OriginalSubjectIdParameter());
            SQLiteDataAdapter.DeleteCommand = sqlDeleteCommand1;
            SQLiteDataAdapter.InsertCommand = sqlInsertCommand1;
            SQLiteDataAdapter.SelectCommand = sqlSelectCommand1;
            string[] columns = new string[] {
                "SubjectID", "SubjectNbr", "Descr", "Prefix", "NoOfAnswersMin", "NoOfAnswersMax",
                "CrtdDate", "CrtdUser", "CrtdPC", "CrtdProg", "LUpdProg", "LUpdDate", "LUpdUser", "LUpdPC", "f_comucdo"
            };
            SQLiteDataAdapter.TableMappings.Add(new DataTableMapping("Table", "Subject",
                columns.Select(column => new DataColumnMapping(column, column)).ToArray()));
            SQLiteDataAdapter.UpdateCommand = sqlUpdateCommand1;
            // 
            // labels and number boxes
            // 
            SetupLabel(mirenoLabel6, "mirenoLabel6", new Point(174, 110), new Size(40, 13), 94, "Từ câu");
            SetupNumber(nNo2, "nNo2", new Point(242, 170), new Size(52, 20), 99);
            SetupLabel(mirenoLabel8, "mirenoLabel8", new Point(247, 109), new Size(39, 13), 98, "Số câu");
            SetupNumber(nFrom2, "nFrom2", new Point(168, 171), new Size(53, 20), 97);
            SetupLabel(mirenoLabel7, "mirenoLabel7", new Point(81, 132), new Size(60, 13), 92, "Tùy chọn 1");
            SetupLabel(mirenoLabel9, "mirenoLabel9", new Point(81, 173), new Size(60, 13), 96, "Tùy chọn 2");
            SetupNumber(nFrom1, "nFrom1", new Point(168, 130), new Size(53, 20), 93);
            nFrom1.Paint += new PaintEventHandler(nFrom1_Paint);
            SetupNumber(nNo1, "nNo1", new Point(242, 129), new Size(52, 20), 95);
            SetupLabel(mirenoLabel3, "mirenoLabel3", new Point(35, 90), new Size(132, 13), 107, "Phần lựa chọn của thí sinh");
            SetupLabel(mirenoLabel1, "mirenoLabel1", new Point(35, 215), new Size(108, 13), 108, "Phần tùy chọn mã đề");
            // 
            // chkSkipSwapCheck
            // 
            chkSkipSwapCheck.AutoSize = true;
            chkSkipSwapCheck.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkSkipSwapCheck.ForeColor = Color.DarkBlue;
            chkSkipSwapCheck.Location = new Point(84, 242);
            chkSkipSwapCheck.Name = "chkSkipSwapCheck";
            chkSkipSwapCheck.Size = new Size(129, 17);
            chkSkipSwapCheck.TabIndex = 109;
            chkSkipSwapCheck.Text = "Không kiểm tra mã đề";
            chkSkipSwapCheck.UseVisualStyleBackColor = true;
            SetupLabel(mirenoLabel2, "mirenoLabel2", new Point(35, 53), new Size(56, 13), 110, "Số câu hỏi");
            SetupNumber(nNoQuests, "nNoQuests", new Point(168, 46), new Size(53, 20), 0);
            // 
            // ExamSubOptions
            // 
            AllowSizing = false;
            ClientSize = new Size(368, 337);
            Controls.Add(nNoQuests);
            Controls.Add(mirenoLabel2);
            Controls.Add(chkSkipSwapCheck);
            Controls.Add(mirenoLabel1);
            Controls.Add(mirenoLabel3);
            Controls.Add(mirenoLabel6);
            Controls.Add(nNo2);
            Controls.Add(nFrom1);
            Controls.Add(nNo1);
            Controls.Add(mirenoLabel8);
            Controls.Add(mirenoLabel9);
            Controls.Add(nFrom2);
            Controls.Add(mirenoLabel7);
            Name = "ExamSubOptions";
            ShowInTaskbar = true;
            Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            Load += new EventHandler(ExamSubOptions_Load);
            Controls.SetChildIndex(mirenoLabel7, 0);
            Controls.SetChildIndex(nFrom2, 0);
            Controls.SetChildIndex(mirenoLabel9, 0);
            Controls.SetChildIndex(mirenoLabel8, 0);
            Controls.SetChildIndex(nNo1, 0);
            Controls.SetChildIndex(nFrom1, 0);
            Controls.SetChildIndex(nNo2, 0);
            Controls.SetChildIndex(mirenoLabel6, 0);
            Controls.SetChildIndex(bnOK1, 0);
            Controls.SetChildIndex(mirenoLabel3, 0);
            Controls.SetChildIndex(bnExit1, 0);
            Controls.SetChildIndex(LineLabel, 0);
            Controls.SetChildIndex(panelHeader, 0);
            Controls.SetChildIndex(stInfo, 0);
            Controls.SetChildIndex(mirenoLabel1, 0);
            Controls.SetChildIndex(chkSkipSwapCheck, 0);
            Controls.SetChildIndex(mirenoLabel2, 0);
            Controls.SetChildIndex(nNoQuests, 0);
            panelHeader.ResumeLayout(false);
            ((ISupportInitialize)statusBarPanel1).EndInit();
            ((ISupportInitialize)statusBarPanel2).EndInit();
            lblTitle.ResumeLayout(false);
            ((ISupportInitialize)bindData).EndInit();
            ((ISupportInitialize)nNo2).EndInit();
            ((ISupportInitialize)nFrom2).EndInit();
            ((ISupportInitialize)nFrom1).EndInit();
            ((ISupportInitialize)nNo1).EndInit();
            ((ISupportInitialize)nNoQuests).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
