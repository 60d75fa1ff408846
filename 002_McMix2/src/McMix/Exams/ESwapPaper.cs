/*
 * Dialog that either creates a new swapped exam paper record or changes the number of an existing
 * one, chosen by whether the caller set PaperID before showing it. Load reads the SwapPaper table
 * through the data adapter, adds a blank row for a new paper, and binds the number text box to
 * that single row. Saving, through the OK button or RunCmdDefault, checks the number is not empty
 * and not taken, writes the row back, then adds question rows and copies hoanvi rows for a new
 * paper, or renames the number in dethi and hoanvi and deletes the old document for an edited one.
 * After a successful save of a new paper, closing opens ESwapEditor on it.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Exam
{
	/// <summary>
	/// Dialog for creating a swapped exam paper or changing its number.
	/// </summary>
	public class ESwapPaper : FormBase
	{
        private System.Data.SQLite.SQLiteCommand sqlSelectCommand1;
        private System.Data.SQLite.SQLiteCommand sqlInsertCommand1;
        private System.Data.SQLite.SQLiteCommand sqlUpdateCommand1;
        private System.Data.SQLite.SQLiteCommand sqlDeleteCommand1;
        private MirenoLabel mirenoLabel1;
        private MirenoTextBox txtNbr;
      private System.Data.SQLite.SQLiteDataAdapter SQLiteDataAdapter;
        private Button bnOK;
        private Button bnExit;
        private BindingSource bindData;
        /// <summary>
        /// Set by the caller to open an existing paper for editing; left empty, Load generates a
        /// new id and the form works in create mode.
        /// </summary>
        public Guid PaperID = Guid.Empty;
        /// <summary>
        /// Subject id written into a new paper's SubjectID and used by CreateSwapPaper to pick the
        /// questions to copy.
        /// </summary>
        public Guid StdPaperID = Guid.Empty;
        private DataTable tbSwapPaper = new DataTable();
        bool isEdit = false;
        /// <summary>
        /// Number as loaded, used to detect a rename and to find the old dethi, hoanvi rows and
        /// document file.
        /// </summary>
        String oldNbr = "";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ESwapPaper()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
		}

        private void ESwapPaper_Load(object sender, EventArgs e)
        {
            sqlSelectCommand1.Connection = BaseConnection;
            sqlInsertCommand1.Connection = BaseConnection;
            sqlUpdateCommand1.Connection = BaseConnection;

            // Must run before PaperID is replaced below, otherwise a new paper would look like an
            // edit.
            isEdit = (PaperID != Guid.Empty);
            SQLiteDataAdapter.Fill(tbSwapPaper);
            bindData = new BindingSource(tbSwapPaper, tbSwapPaper.TableName);
            if (PaperID == Guid.Empty)
            {
                PaperID = Guid.NewGuid();
                DataRow r = tbSwapPaper.NewRow();
                r["PaperID"] = PaperID;
                r["SubjectID"] = StdPaperID;
                tbSwapPaper.Rows.Add(r);
            }
            // Narrows the binding to the one row with this id so the text box edits only that
            // paper, not the first row of the whole table.
            bindData.Filter = "PaperID=Convert('" + PaperID + "','System.Guid')";
            // OnValidation delays writing the text into the row, which is why RunCmdDefault calls
            // EndEdit before Update.
            txtNbr.DataBindings.Add("Text", bindData, "PaperNbr", false, DataSourceUpdateMode.OnValidation);
            oldNbr = txtNbr.Text;
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        protected override void RunCmdDefault()
        {
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Chưa nhập mã đề thi!");
                txtNbr.Focus();
            }
            else
            {
                // The uniqueness check runs for every new paper but for an edit only when the
                // number changed.
                if (!isEdit || oldNbr != txtNbr.Text.Trim())
                {
                    // Finds rows with the new number while excluding those with the old number;
                    // for example, changing 101 to 102 fails only if another row already has 102.
                    DataTable t = DbConnect.Select("Select * From SwapPaper Where (SubjectID=@0 and PaperNbr=@2) And not (SubjectID=@0 and PaperNbr=@1)", PublicVars.CurPaperInfo.ID, oldNbr, txtNbr.Text);
                    if (t.Rows.Count > 0)
                    {
                        MsgBox.Show("Mã đề thi có rồi!");
                        txtNbr.Focus();
                        return;
                    }
                }
                bindData.EndEdit();
                SQLiteDataAdapter.Update(tbSwapPaper);
                if (!isEdit)
                {
                    CreateSwapPaper(PaperID, StdPaperID);
                    // Clears hoanvi rows left under this number so the copy below starts from
                    // none.
                    DbConnect.ExecSql("DELETE FROM Hoanvi WHERE mamon=@0 And made=@1",
                        PublicVars.CurPaperInfo.Nbr, txtNbr.Text);
                    try
                    {
                        // An error from this insert, such as a row that already exists, is ignored
                        // so saving continues.
                        DbConnect.ExecSql("Insert Into dethi values(@0,@1)", PublicVars.CurPaperInfo.Nbr, txtNbr.Text);
                    }
                    catch
                    {
                    }
                    // Copies the export rows for this subject and number, and only when hoanvi has
                    // none for that pair yet.
                    DbConnect.ExecSql(@"
INSERT INTO hoanvi(mamon, made, cauhoi, cautron, troncl1, troncl2, troncl3, troncl4, troncl5 )
SELECT hv.Mamon, hv.Made, hv.Cauhoi, hv.Cautron, hv.troncl1, hv.troncl2, hv.troncl3, hv.troncl4, hv.troncl5
FROM ____ExportHoanvi hv
WHERE hv.Mamon=@0 AND hv.Made=@1 AND not Exists (select 0 from hoanvi where mamon =@0 And[made]=@1)
", 
            PublicVars.CurPaperInfo.Nbr, txtNbr.Text);
                }
                else
                {
                    if (txtNbr.Text != oldNbr)
                    {
                        //Update Table
                        DbConnect.ExecSql("Update dethi set made=@0 Where mamon=@1 And made=@2", txtNbr.Text, PublicVars.CurPaperInfo.Nbr, oldNbr);
                        DbConnect.ExecSql("Update hoanvi set made=@0 Where mamon=@1 And made=@2", txtNbr.Text, PublicVars.CurPaperInfo.Nbr, oldNbr);
                        //Update File
                        string wFileName = System.IO.Path.Combine(PublicVars.ExamDir, PublicVars.CurExam) + "_" + PublicVars.CurPaperInfo.Nbr + "_" + oldNbr + ".doc";
                        if (System.IO.File.Exists(wFileName))
                        {
                            try
                            {
                                System.IO.File.Delete(wFileName);
                            }
                            catch { };
                            // The message is shown whenever the file existed, even if the delete
                            // failed.
                            MsgBox.Show("Mã đề thi thay đổi, file đề thi cũ đã xóa.\nCần in lại đề thi (với mã đề thi mới).");
                        }
                    }
                }
                DialogResult = DialogResult.Yes;
                Close();
            }
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void ESwapPaper_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a newly created paper saved with Yes leads on to the editor.
            if (!isEdit && DialogResult == DialogResult.Yes)
            {
                ESwapEditor f = new ESwapEditor { PaperID = this.PaperID };
                f.ShowDialog(this.Owner);
            }
        }
        /// <summary>
        /// Adds one SwapPaperQuestion row per question of the subject, keeping TestOrderNo as the
        /// order and answers 1 to 5 in their own order.
        /// </summary>
        public static void CreateSwapPaper(Guid PaperID, Guid subid)
        {
            DataTable dt = DbConnect.Select("Select QuestionID, TestOrderNo FROM Question Where SubjectID=@0", subid);
            foreach (DataRow r in dt.Rows)
            {
                DbConnect.ExecSql("INSERT INTO SwapPaperQuestion(PaperID,QuestionID,OrderNo,Answer1,Answer2,Answer3,Answer4,Answer5) VALUES(@0,@1,@2,1,2,3,4,5)",
                        PaperID, r["QuestionID"], r["TestOrderNo"]);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESwapPaper));
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtNbr = new ElteLor.Windows.Forms.MirenoTextBox();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnExit = new System.Windows.Forms.Button();
            this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-93, 171);
            // 
            // shadow
            // 
            this.shadow.Size = new System.Drawing.Size(349, 20);
            this.shadow.Text = "Đổi Mã Đề Thi";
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
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(359, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 195);
            this.stInfo.Size = new System.Drawing.Size(359, 24);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 239;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(349, 20);
            this.lblTitle.Text = "Đổi Mã Đề Thi";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(109, 99);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(51, 13);
            this.mirenoLabel1.TabIndex = 2;
            this.mirenoLabel1.Text = "Mã đề thi";
            // 
            // txtNbr
            // 
            this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtNbr.ForeColor = System.Drawing.Color.Navy;
            this.txtNbr.Location = new System.Drawing.Point(166, 96);
            this.txtNbr.Name = "txtNbr";
            this.txtNbr.Size = new System.Drawing.Size(60, 20);
            this.txtNbr.TabIndex = 3;
            // 
            // bnOK
            // 
            this.bnOK.ForeColor = System.Drawing.Color.Navy;
            this.bnOK.Location = new System.Drawing.Point(166, 184);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 23);
            this.bnOK.TabIndex = 10;
            this.bnOK.Text = "Lưu";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit
            // 
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.Location = new System.Drawing.Point(247, 184);
            this.bnExit.Name = "bnExit";
            this.bnExit.Size = new System.Drawing.Size(75, 23);
            this.bnExit.TabIndex = 11;
            this.bnExit.Text = "Thoát";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From SwapPaper";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [SwapPaper] ([PaperID], [PaperNbr], [SubjectID], [Content], [LockedDa" +
    "te], [LockedBy], [LockedYN], [HeaderID], [FooterID], [TemplateID]) VALUES (?, ?," +
    " ?, ?, ?, ?, ?, ?, ?, ?)";
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@PaperID", System.Data.DbType.Guid, 0, "PaperID"),
            new System.Data.SQLite.SQLiteParameter("@PaperNbr", System.Data.DbType.String, 0, "PaperNbr"),
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@Content", System.Data.DbType.Binary, 0, "Content"),
            new System.Data.SQLite.SQLiteParameter("@LockedDate", System.Data.DbType.Date, 0, "LockedDate"),
            new System.Data.SQLite.SQLiteParameter("@LockedBy", System.Data.DbType.String, 0, "LockedBy"),
            new System.Data.SQLite.SQLiteParameter("@LockedYN", System.Data.DbType.Boolean, 0, "LockedYN"),
            new System.Data.SQLite.SQLiteParameter("@HeaderID", System.Data.DbType.Guid, 0, "HeaderID"),
            new System.Data.SQLite.SQLiteParameter("@FooterID", System.Data.DbType.Guid, 0, "FooterID"),
            new System.Data.SQLite.SQLiteParameter("@TemplateID", System.Data.DbType.Guid, 0, "TemplateID")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@PaperID", System.Data.DbType.Guid, 0, "PaperID"),
            new System.Data.SQLite.SQLiteParameter("@PaperNbr", System.Data.DbType.String, 0, "PaperNbr"),
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@Content", System.Data.DbType.Binary, 0, "Content"),
            new System.Data.SQLite.SQLiteParameter("@LockedDate", System.Data.DbType.Date, 0, "LockedDate"),
            new System.Data.SQLite.SQLiteParameter("@LockedBy", System.Data.DbType.String, 0, "LockedBy"),
            new System.Data.SQLite.SQLiteParameter("@LockedYN", System.Data.DbType.Boolean, 0, "LockedYN"),
            new System.Data.SQLite.SQLiteParameter("@HeaderID", System.Data.DbType.Guid, 0, "HeaderID"),
            new System.Data.SQLite.SQLiteParameter("@FooterID", System.Data.DbType.Guid, 0, "FooterID"),
            new System.Data.SQLite.SQLiteParameter("@TemplateID", System.Data.DbType.Guid, 0, "TemplateID"),
            new System.Data.SQLite.SQLiteParameter("@Original_PaperID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PaperID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [SwapPaper] WHERE ([PaperID] = @Original_PaperID)";
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@Original_PaperID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PaperID", System.Data.DataRowVersion.Original, null)});
            // 
            // SQLiteDataAdapter
            // 
            this.SQLiteDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.SQLiteDataAdapter.InsertCommand = this.sqlInsertCommand1;
            this.SQLiteDataAdapter.SelectCommand = this.sqlSelectCommand1;
            this.SQLiteDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SwapPaper", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("PaperID", "PaperID"),
                        new System.Data.Common.DataColumnMapping("PaperNbr", "PaperNbr"),
                        new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
                        new System.Data.Common.DataColumnMapping("Content", "Content"),
                        new System.Data.Common.DataColumnMapping("LockedDate", "LockedDate"),
                        new System.Data.Common.DataColumnMapping("LockedBy", "LockedBy"),
                        new System.Data.Common.DataColumnMapping("LockedYN", "LockedYN"),
                        new System.Data.Common.DataColumnMapping("HeaderID", "HeaderID"),
                        new System.Data.Common.DataColumnMapping("FooterID", "FooterID"),
                        new System.Data.Common.DataColumnMapping("TemplateID", "TemplateID")})});
            this.SQLiteDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // ESwapPaper
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(359, 219);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.txtNbr);
            this.Controls.Add(this.bnExit);
            this.Controls.Add(this.bnOK);
            this.Name = "ESwapPaper";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ESwapPaper_FormClosed);
            this.Load += new System.EventHandler(this.ESwapPaper_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnOK, 0);
            this.Controls.SetChildIndex(this.bnExit, 0);
            this.Controls.SetChildIndex(this.txtNbr, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
