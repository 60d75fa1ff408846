/*
 * A dialog that adds or edits one row of the Matrix table. On load it fills a DataTable from
 * Matrix, filters a BindingSource down to the row whose MatrixID matches, and binds the number,
 * description and question-count controls to that row. On OK, RunCmdDefault checks that both text
 * fields are filled and that the number is unique, then writes the values with a direct UPDATE or
 * INSERT. Callers set MatrixID (left empty for a new matrix) and GoToDetail before showing the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

using SelvaRa.Common;
using ElteLor.Windows.Forms;

namespace SelvaRa.QBank
{
    public class MatrixEditor : FormBase
    {
        /// <summary>
        /// Set by the caller before the form loads; Guid.Empty means a new matrix, and load
        /// replaces it with a fresh Guid.
        /// </summary>
        public Guid MatrixID = Guid.Empty;
        private DataTable tbSubj = new DataTable();
        /// <summary>
        /// True when the form opened with an existing MatrixID; it selects UPDATE over INSERT and
        /// lets an unchanged number skip the duplicate check.
        /// </summary>
        private bool edited;
        /// <summary>
        /// When true, a successful save opens MatrixDetail for the same MatrixID before this form
        /// closes.
        /// </summary>
        public bool GoToDetail = false;
        /// <summary>
        /// Number the row had when editing began, so keeping it is not reported as a duplicate of
        /// itself.
        /// </summary>
        private string oldNbr = null;

        private MirenoLabel mirenoLabel1;
        private MirenoTextBox txtNbr;
        private MirenoLabel mirenoLabel2;
        private MirenoTextBox txtDescr;
        private SQLiteCommand sqlSelectCommand1;
        private SQLiteCommand sqlInsertCommand1;
        private SQLiteCommand sqlUpdateCommand1;
        private SQLiteCommand sqlDeleteCommand1;
        private SQLiteDataAdapter SQLiteDataAdapter;
        private BindingSource bindData;
        private MirenoLabel mirenoLabel3;
        private MirenoNumericUpDown nNoOfAnswers;
        private MirenoLabel mirenoLabel4;
        private GroupBox groupBox1;
        private RadioButton rad3;
        private RadioButton rad2;
        private RadioButton rad1;
        private RadioButton rad0;
        private MirenoNumericUpDown nNoOfQuestions;
        private MirenoLabel mirenoLabel5;
        private MirenoNumericUpDown nNo1;
        private MirenoLabel mirenoLabel6;
        private MirenoNumericUpDown nFrom1;
        private MirenoLabel mirenoLabel7;
        private MirenoNumericUpDown nNo2;
        private MirenoLabel mirenoLabel8;
        private MirenoNumericUpDown nFrom2;
        private MirenoLabel mirenoLabel9;
        private MirenoLabel mirenoLabel10;
        private GroupBox groupBox2;
        private RadioButton R4;
        private RadioButton R3;
        private RadioButton R2;
        private RadioButton R1;
        private RadioButton R5;
        private GroupBox groupBox3;
        private IContainer components = null;

        public MatrixEditor()
        {
            InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        private void SubEditor_Load(object sender, EventArgs e)
        {
            BaseConnection = DbConnect.CnMain;
            sqlSelectCommand1.Connection = BaseConnection;
            sqlInsertCommand1.Connection = BaseConnection;
            sqlUpdateCommand1.Connection = BaseConnection;

            SQLiteDataAdapter.SelectCommand.CommandText = "Select * From Matrix";
            SQLiteDataAdapter.Fill(tbSubj);

            // Must be read before MatrixID is replaced below, or every form would count as an
            // edit.
            edited = (MatrixID != Guid.Empty);
            bindData = new BindingSource(tbSubj, tbSubj.TableName);

            if (MatrixID == Guid.Empty)
            {
                MatrixID = Guid.NewGuid();
                // The placeholder row carrying the new ID is added only when Matrix returned no
                // rows.
                if (tbSubj.Rows.Count == 0)
                {
                    DataRow rows;
                    rows = tbSubj.NewRow();
                    rows["MatrixID"] = MatrixID;
                    tbSubj.Rows.Add(rows);
                }
            }

            // The string is converted to System.Guid so the filter compares like types against the
            // MatrixID column, leaving the edited row as Current.
            bindData.Filter = "[MatrixID]=Convert('" + MatrixID.ToString() + "','System.Guid')";
            if (edited)
            {
                try
                {
                    // Any failure here is swallowed; oldNbr stays null and is then treated as an
                    // empty string in the duplicate check.
                    oldNbr = StringFunctions.AsString(((DataRowView)bindData.Current)["MatrixNbr"]);
                }
                catch { }
            }

            // With OnValidation, a control's value reaches the row when the control validates;
            // EndEdit in RunCmdDefault commits it.
            txtNbr.DataBindings.Add("Text", bindData, "MatrixNbr", true, DataSourceUpdateMode.OnValidation);
            txtDescr.DataBindings.Add("Text", bindData, "Descr", true, DataSourceUpdateMode.OnValidation);
            nNoOfQuestions.DataBindings.Add("Value", bindData, "NoOfQuestions", true, DataSourceUpdateMode.OnValidation);

            // Unless one of these flags is set, the question count is capped at MaxDemoQuestion
            // instead of the designer's 1000.
            bool ID = Scanner.PubVars.IsValid || Scanner.PubVars.UseSD;
            if (!ID)
            {
                nNoOfQuestions.Maximum = PublicVars.MaxDemoQuestion;
            }
        }

        protected override void RunCmdDefault()
        {
            // The trimmed text is written back so the checks and the saved value use the same
            // string.
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Mã ma trận không được để trống!");
                txtNbr.Focus();
                return;
            }

            // Example: editing "M01" and saving "M01" skips the query; changing it to "M02", or
            // any new matrix, searches Matrix.MatrixNbr first.
            if (!edited || txtNbr.Text != (oldNbr ?? "").Trim())
            {
                if (PubFuncs.CheckNbrExist(txtNbr.Text, "Matrix", "MatrixNbr", DbConnect.CnMain))
                {
                    MsgBox.Show("Mã ma trận đã có rồi!");
                    txtNbr.Focus();
                    return;
                }
            }

            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên ma trận không được để trống!");
                txtDescr.Focus();
                return;
            }

            DataRowView curRow = (DataRowView)bindData.Current;

            bindData.EndEdit();

            if (edited)
            {

                // Arguments fill @0 to @3 in order: ID, number, description, question count.
                DbConnect.ExecSql(@"Update Matrix Set MatrixNbr=@1,Descr=@2,"
                      + "NoOfQuestions=@3"
                       + " Where MatrixID=@0", DbConnect.CnMain, MatrixID, txtNbr.Text.Trim(), txtDescr.Text.Trim(), Convert.ToInt32(nNoOfQuestions.Value));
            }
            else
            {
                // Placeholders are listed out of order so each column gets the right argument: @1
                // is SubjectID from the current paper, @2 to @4 are number, description and count.
                DbConnect.ExecSql(@"Insert Into Matrix(MatrixID,MatrixNbr,Descr,NoOfQuestions, SubjectID) "
                      + "Values(@0,@2,@3,@4,@1)", DbConnect.CnMain, MatrixID, PublicVars.CurPaperInfo.SubID, txtNbr.Text.Trim(), txtDescr.Text.Trim(), Convert.ToInt32(nNoOfQuestions.Value));
            }

            if (GoToDetail)
            {
                MatrixDetail frm = new MatrixDetail();
                frm.MatrixID = MatrixID;
                ShowForm(frm);
            }

            // Yes tells the caller the save happened; Exit closes without setting it.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// groupBox3 and all of its answer, rounding and option controls are hidden and bound to no
        /// data.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixEditor));
            System.Data.SQLite.SQLiteParameter insSubjectID = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter insSubjectNbr = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter insDescr = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter updSubjectID = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter updSubjectNbr = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter updDescr = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter updOriginalSubjectID = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter delOriginalSubjectID = new System.Data.SQLite.SQLiteParameter();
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
            this.nNoOfQuestions = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel5 = new ElteLor.Windows.Forms.MirenoLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfQuestions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(514, 2);
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(0, 288);
            this.LineLabel.Size = new System.Drawing.Size(651, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(498, 20);
            this.shadow.Text = "Thêm/Sửa Ma Trận";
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
            this.bnOK1.Location = new System.Drawing.Point(322, 307);
            this.bnOK1.TabIndex = 4;
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(414, 307);
            this.bnExit1.TabIndex = 5;
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(498, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 351);
            this.stInfo.Size = new System.Drawing.Size(498, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 378;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(498, 20);
            this.lblTitle.Text = "Thêm/Sửa Ma Trận";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(31, 66);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(70, 13);
            this.mirenoLabel1.TabIndex = 2;
            this.mirenoLabel1.Text = "Mã ma trận";
            // 
            // txtNbr
            // 
            this.txtNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtNbr.ForeColor = System.Drawing.Color.Navy;
            this.txtNbr.Location = new System.Drawing.Point(128, 63);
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
            this.mirenoLabel2.Location = new System.Drawing.Point(31, 122);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(75, 13);
            this.mirenoLabel2.TabIndex = 7;
            this.mirenoLabel2.Text = "Tên ma trận";
            // 
            // txtDescr
            // 
            this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtDescr.Location = new System.Drawing.Point(128, 119);
            this.txtDescr.MaxLength = 100;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(331, 20);
            this.txtDescr.TabIndex = 2;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From Subject";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [Subject] ([SubjectID], [SubjectNbr], [Descr]) VALUES (?, ?, ?)";
            insSubjectID.Command = null;
            insSubjectID.ParameterName = "@SubjectID";
            insSubjectID.SourceColumn = "SubjectID";
            insSubjectID.TypeName = null;
            insSubjectNbr.Command = null;
            insSubjectNbr.ParameterName = "@SubjectNbr";
            insSubjectNbr.SourceColumn = "SubjectNbr";
            insSubjectNbr.TypeName = null;
            insDescr.Command = null;
            insDescr.ParameterName = "@Descr";
            insDescr.SourceColumn = "Descr";
            insDescr.TypeName = null;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            insSubjectID,
            insSubjectNbr,
            insDescr});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "UPDATE [Subject] SET [SubjectID] = ?, [SubjectNbr] = ?, [Descr] = ? WHERE ([SubjectID] = ?)";
            updSubjectID.Command = null;
            updSubjectID.ParameterName = "@SubjectID";
            updSubjectID.SourceColumn = "SubjectID";
            updSubjectID.TypeName = null;
            updSubjectNbr.Command = null;
            updSubjectNbr.ParameterName = "@SubjectNbr";
            updSubjectNbr.SourceColumn = "SubjectNbr";
            updSubjectNbr.TypeName = null;
            updDescr.Command = null;
            updDescr.ParameterName = "@Descr";
            updDescr.SourceColumn = "Descr";
            updDescr.TypeName = null;
            updOriginalSubjectID.Command = null;
            updOriginalSubjectID.ParameterName = "@Original_SubjectID";
            updOriginalSubjectID.SourceColumn = "SubjectID";
            updOriginalSubjectID.SourceVersion = System.Data.DataRowVersion.Original;
            updOriginalSubjectID.TypeName = null;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            updSubjectID,
            updSubjectNbr,
            updDescr,
            updOriginalSubjectID});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = @Original_SubjectID)";
            delOriginalSubjectID.Command = null;
            delOriginalSubjectID.ParameterName = "@Original_SubjectID";
            delOriginalSubjectID.SourceColumn = "SubjectID";
            delOriginalSubjectID.SourceVersion = System.Data.DataRowVersion.Original;
            delOriginalSubjectID.TypeName = null;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            delOriginalSubjectID});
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
            // nNoOfQuestions
            // 
            this.nNoOfQuestions.ForeColor = System.Drawing.Color.Navy;
            this.nNoOfQuestions.Location = new System.Drawing.Point(128, 175);
            this.nNoOfQuestions.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNoOfQuestions.Name = "nNoOfQuestions";
            this.nNoOfQuestions.Size = new System.Drawing.Size(54, 20);
            this.nNoOfQuestions.TabIndex = 3;
            this.nNoOfQuestions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel5
            // 
            this.mirenoLabel5.AutoSize = true;
            this.mirenoLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel5.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel5.Location = new System.Drawing.Point(31, 178);
            this.mirenoLabel5.Name = "mirenoLabel5";
            this.mirenoLabel5.Size = new System.Drawing.Size(68, 13);
            this.mirenoLabel5.TabIndex = 75;
            this.mirenoLabel5.Text = "Số câu hỏi";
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
            // MatrixEditor
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(498, 351);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.nNoOfQuestions);
            this.Controls.Add(this.txtNbr);
            this.Controls.Add(this.mirenoLabel2);
            this.Controls.Add(this.mirenoLabel5);
            this.Name = "MatrixEditor";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SubEditor_Load);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.mirenoLabel5, 0);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.txtNbr, 0);
            this.Controls.SetChildIndex(this.nNoOfQuestions, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfQuestions)).EndInit();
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
    }
}
