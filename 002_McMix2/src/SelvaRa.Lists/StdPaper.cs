/*
 * Creates or edits one row of the Subject table in a dialog whose inputs are bound to an in-memory
 * copy of that row. The caller sets SubjectID before showing the form: SubEditor_Load loads that
 * row or prepares a new one, fills both subject combos through BindCombo and binds each input to a
 * column. OK runs RunCmdDefault, which validates the inputs, writes the row with hand-built UPDATE
 * or INSERT statements through DbConnect.ExecSql, and for a new row also copies class rows and
 * settings from other subjects. Afterwards it updates PublicVars.CurPaperInfo, may rename the exam
 * folder, and closes with DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using System.Data.Common;
using SelvaRa.Lists;
using SelvaRa.Common;

namespace SelvaRa.Lists
{
    public partial class StdPaper : FormBase
    {
        /// <summary>
        /// Set in SubEditor_Load to true when the form was opened with an existing SubjectID. It
        /// switches RunCmdDefault between its UPDATE and INSERT paths and turns off the
        /// duplicate-code check.
        /// </summary>
        private bool edited = false;
        private SQLiteCommand sqlSelectCommand1;
        private SQLiteCommand sqlInsertCommand1;
        private SQLiteCommand sqlUpdateCommand1;
        private SQLiteCommand sqlDeleteCommand1;
        /// <summary>
        /// Only its SelectCommand is run in the shown code, through Fill in SubEditor_Load, which
        /// loads the row into tbSubj.
        /// </summary>
        private SQLiteDataAdapter SQLiteDataAdapter;
        /// <summary>
        /// Set only when a new subject is prepared from a row already returned by the load query;
        /// it keeps that row's old SubjectID so RunCmdDefault can copy that subject's settings into
        /// the new row.
        /// </summary>
        private Guid subSource;

        /// <summary>
        /// Input from the caller: Guid.Empty means create a new subject, any other value means edit
        /// the subject with that id. When creating, SubEditor_Load replaces it with a fresh Guid.
        /// </summary>
        public Guid SubjectID = Guid.Empty;

        /// <summary>
        /// Holds the single row that the form's inputs are bound to through bindData.
        /// </summary>
        DataTable tbSubj = new DataTable();
        private MirenoLabel mirenoLabel1;
        private MirenoTextBox txtNbr;
        private MirenoLabel mirenoLabel2;
        private MirenoTextBox txtDescr;
        private BindingSource bindData;
        private MirenoLabel lblSub;
        private ComboBox cboParentSubj;
        private MirenoMenuButton bnSubjectList;
        private MirenoTextBox txt1;
        private MirenoLabel mirenoLabel11;
        private MirenoTextBox txt2;
        private MirenoLabel mirenoLabel12;
        private MirenoTextBox txt3;
        private MirenoLabel mirenoLabel13;
        private MirenoTextBox txt4;
        private MirenoLabel mirenoLabel14;
        private MirenoTextBox txt5;
        private MirenoLabel mirenoLabel15;
        private System.Windows.Forms.Panel panel1;
        private MirenoNumericUpDown nTime;
        private MirenoLabel lblTime;
        private MirenoLabel mirenoLabel16;
        private MirenoNumericUpDown nNoOfQuestions;
        private MirenoLabel mirenoLabel5;
        private MirenoLabel lblType;
        private RadioButton rad0;
        private RadioButton rad1;
        private RadioButton rad2;
        /// <summary>
        /// The SubjectNbr read at load time when editing; RunCmdDefault compares it with the saved
        /// code to decide whether the exam folder and its files must follow a renamed code.
        /// </summary>
        private string oldNbr = null;
        private System.Windows.Forms.Panel panel2;
        private MirenoNumericUpDown nStartGroup;
        private MirenoLabel lblStartGroup;
        private MirenoLabel lblSubName;
        private ComboBox cboSubGroup;
        private MirenoCheckBox chkViewAll;
        private MirenoLabel mirenoLabel3;
        private MirenoTextBox txtQuestNo;

        public StdPaper()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                sqlSelectCommand1 = new SQLiteCommand();
                sqlInsertCommand1 = new SQLiteCommand();
                sqlUpdateCommand1 = new SQLiteCommand();
                sqlDeleteCommand1 = new SQLiteCommand();
                SQLiteDataAdapter = new SQLiteDataAdapter();

                // This select text is replaced in SubEditor_Load by a query filtered on SubjectID
                // before Fill runs.
                sqlSelectCommand1.CommandText = "Select * From Subject";
                sqlInsertCommand1.CommandText = "INSERT INTO [Subject] ([SubjectID], [SubjectNbr], [Descr], [text1], [text2], [text3], [text4], [text5]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
                sqlInsertCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@SubjectNbr", System.Data.DbType.String, 0, "SubjectNbr"),
            new System.Data.SQLite.SQLiteParameter("@text1", System.Data.DbType.String, 0, "Descr"),
            new System.Data.SQLite.SQLiteParameter("@text1", System.Data.DbType.String, 0, "text1"),
            new System.Data.SQLite.SQLiteParameter("@text2", System.Data.DbType.String, 0, "text2"),
            new System.Data.SQLite.SQLiteParameter("@text3", System.Data.DbType.String, 0, "text3"),
            new System.Data.SQLite.SQLiteParameter("@text4", System.Data.DbType.String, 0, "text4"),
            new System.Data.SQLite.SQLiteParameter("@text5", System.Data.DbType.String, 0, "text5")});
                sqlUpdateCommand1.CommandText = "UPDATE [Subject] SET [SubjectID] = ?, [SubjectNbr] = ?, [Descr] = ?, [text1] = ?" +
                ", [text2] = ?, [text3] = ?, [text4] = ?, [text5] = ? WHERE ([SubjectID] = ?)";
                sqlUpdateCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@SubjectID", System.Data.DbType.Guid, 0, "SubjectID"),
            new System.Data.SQLite.SQLiteParameter("@SubjectNbr", System.Data.DbType.String, 0, "SubjectNbr"),
            new System.Data.SQLite.SQLiteParameter("@Descr", System.Data.DbType.String, 0, "Descr"),
            new System.Data.SQLite.SQLiteParameter("@text1", System.Data.DbType.String, 0, "text1"),
            new System.Data.SQLite.SQLiteParameter("@text2", System.Data.DbType.String, 0, "text2"),
            new System.Data.SQLite.SQLiteParameter("@text3", System.Data.DbType.String, 0, "text3"),
            new System.Data.SQLite.SQLiteParameter("@text4", System.Data.DbType.String, 0, "text4"),
            new System.Data.SQLite.SQLiteParameter("@text5", System.Data.DbType.String, 0, "text5"),
            new System.Data.SQLite.SQLiteParameter("@Original_SubjectID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
                sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = @Original_SubjectID)";
                sqlDeleteCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@Original_SubjectID", System.Data.DbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
                SQLiteDataAdapter.DeleteCommand = sqlDeleteCommand1;
                SQLiteDataAdapter.InsertCommand = sqlInsertCommand1;
                SQLiteDataAdapter.SelectCommand = sqlSelectCommand1;
                // Maps each column of the source result to a column of the same name.
                SQLiteDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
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
                        new System.Data.Common.DataColumnMapping("text1", "text1"),
                        new System.Data.Common.DataColumnMapping("text2", "text2"),
                        new System.Data.Common.DataColumnMapping("text3", "text3"),
                        new System.Data.Common.DataColumnMapping("text4", "text4"),
                        new System.Data.Common.DataColumnMapping("text5", "text5"),
                        new System.Data.Common.DataColumnMapping("f_comucdo", "f_comucdo")})});
                SQLiteDataAdapter.UpdateCommand = sqlUpdateCommand1;
            }
        }

        private void BindCombo()
        {
            // Both combos show each subject as "Descr (SubjectNbr)", for example "Physics (P01)",
            // ordered by code, and store SubjectID as their value.
            DataTable tbSubject = DbConnect.Select("Select SubjectID, Descr || ' (' || SubjectNbr || ')' as Descr From Subject Order By SubjectNbr", DbConnect.CnMain);
            cboParentSubj.DataSource = tbSubject;
            cboParentSubj.ValueMember = "SubjectID";
            cboParentSubj.DisplayMember = "Descr";

            // The group combo lists only subjects flagged IsMerge=1, the subjects that a type-2
            // subject can belong to.
            tbSubject = DbConnect.Select("Select SubjectID, Descr || ' (' || SubjectNbr || ')' as Descr From Subject Where IsMerge=1 Order By SubjectNbr");
            cboSubGroup.DataSource = tbSubject;
            cboSubGroup.ValueMember = "SubjectID";
            cboSubGroup.DisplayMember = "Descr";
            // Enabled only while rad1 is checked; rad2_CheckedChanged changes this again whenever
            // a type button changes.
            cboSubGroup.Enabled = rad1.Checked;
        }

        private void Invisible()
        {
            
        }

        private void SubEditor_Load(object sender, EventArgs e)
        {
            this.MaximizeBox = this.MinimizeBox = false;
            // The commands need their connection before Fill below; the connection comes from the
            // FormBase property BaseConnection.
            sqlSelectCommand1.Connection = (SQLiteConnection)BaseConnection;
            sqlInsertCommand1.Connection = (SQLiteConnection)BaseConnection;
            sqlUpdateCommand1.Connection = (SQLiteConnection)BaseConnection;
            BindCombo();
            // Loads only the row whose SubjectID matches the value the caller set, so tbSubj holds
            // at most that subject.
            sqlSelectCommand1.CommandText = "Select * from Subject Where SubjectID=@0";
            sqlSelectCommand1.Parameters.Add(new SQLiteParameter("@0", SubjectID));
            SQLiteDataAdapter.Fill(tbSubj);
            // This must be read before the block below can replace SubjectID with a new Guid, or a
            // new subject would be taken for an edit.
            edited = SubjectID != Guid.Empty;
            // This replaces the BindingSource created by the designer; the bindings added at the
            // end of this method use this one.
            bindData = new BindingSource(tbSubj, tbSubj.TableName);

            // New subject: it gets a fresh id. If the query returned no row, an empty row carrying
            // that id is added. Otherwise the last returned row becomes the new row: its old id
            // goes to subSource and its id, code and name are overwritten, so its remaining
            // columns act as the starting values.
            if (SubjectID==Guid.Empty)
            {
                SubjectID = Guid.NewGuid();
                if (tbSubj.Rows.Count == 0)
                {
                    DataRow newRow = tbSubj.NewRow();
                    newRow["SubjectID"] = SubjectID;
                    tbSubj.Rows.Add(newRow);
                }
                else
                {
                    subSource = (Guid)tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectID"];
                    tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectID"] = SubjectID;
                    tbSubj.Rows[tbSubj.Rows.Count - 1]["SubjectNbr"] = "";
                    tbSubj.Rows[tbSubj.Rows.Count - 1]["Descr"] = "";
                }
            }
            else
            {
                // Editing: the parent subject, the code and the type cannot be changed. The type
                // buttons and the view checkbox are set from the IsMerge, SubjectGroupID and
                // MergeView columns. chkViewAll is shown checked when MergeView is false.
                lblSub.Enabled = cboParentSubj.Enabled = bnSubjectList.Enabled = false;
                DataRow row = tbSubj.AsEnumerable().FirstOrDefault();
                oldNbr = row["SubjectNbr"].AsString();
                // Setting Checked on a radio button can raise rad2_CheckedChanged, which also
                // changes panel2, the combos and chkViewAll while these lines run.
                rad1.Checked = row.Field<bool>("IsMerge");
                rad2.Checked = row.Field<Guid?>("SubjectGroupID") != null;
                rad0.Checked = !rad1.Checked && !rad2.Checked;
                chkViewAll.Checked = !row.Field<bool>("MergeView");
                cboSubGroup.Enabled = rad1.Checked;
                rad1.Enabled = rad2.Enabled = rad0.Enabled = false;
                txtNbr.Enabled = false;
            }
            // Shown only for type 1 (rad1) and only when FullFunction is AppVersion.McTestLite.
            chkViewAll.Visible = rad1.Checked && ((AppVersion)FullFunction) == AppVersion.McTestLite;
            // Limits the binding to the row with the current SubjectID, which for a new subject is
            // the id created above. The id is written as text and converted back to System.Guid
            // inside the filter expression.
            bindData.Filter = "[SubjectID]=Convert('" + this.SubjectID.ToString() + "','System.Guid')";
            // For an existing subject with ismerge true, chkViewAll and the question count stay
            // editable only while no baithi row exists (with xoa not 1) whose mamon is the code of
            // a subject having this subject as its SubjectGroupID.
            if (edited && (tbSubj.AsEnumerable().FirstOrDefault().Field<bool?>("ismerge") == true))
            {
                chkViewAll.Enabled = DbConnect.Select("select traloi from baithi where ifnull(xoa,0)<>1 and mamon in (select subjectnbr from subject " +
                    "where subjectgroupid=@0) limit 1", SubjectID).AsEnumerable().Count() == 0;
                nNoOfQuestions.Enabled = chkViewAll.Enabled;
            }
            
            // Outside McTestLite the type selector and its label are hidden, so rad0 keeps
            // whatever state it was loaded or designed with.
            if (((AppVersion)FullFunction) != AppVersion.McTestLite)
            {
                rad2.Visible = rad1.Visible = rad0.Visible = lblType.Visible = false;
            }

            // Two-way bindings to the row's columns. With OnValidation, a value reaches the row
            // only when its control validates, and EndEdit in RunCmdDefault commits the pending
            // edit.
            txtNbr.DataBindings.Add("Text", bindData, "SubjectNbr", true, DataSourceUpdateMode.OnValidation);
            txtDescr.DataBindings.Add("Text", bindData, "Descr", true, DataSourceUpdateMode.OnValidation);
            txt1.DataBindings.Add("Text", bindData, "text1", true, DataSourceUpdateMode.OnValidation);
            txt2.DataBindings.Add("Text", bindData, "text2", true, DataSourceUpdateMode.OnValidation);
            txt3.DataBindings.Add("Text", bindData, "text3", true, DataSourceUpdateMode.OnValidation);
            txt4.DataBindings.Add("Text", bindData, "text4", true, DataSourceUpdateMode.OnValidation);
            txt5.DataBindings.Add("Text", bindData, "text5", true, DataSourceUpdateMode.OnValidation);
            // The question heading text box is bound to the Author column.
            txtQuestNo.DataBindings.Add("Text", bindData, "Author", true, DataSourceUpdateMode.OnValidation);
            nNoOfQuestions.DataBindings.Add("Value", bindData, "NoOfQuestions", true, DataSourceUpdateMode.OnValidation);
            nTime.DataBindings.Add("Value", bindData, "ExecutingTimeAmt", true, DataSourceUpdateMode.OnValidation);
            cboParentSubj.DataBindings.Add("SelectedValue", bindData, "ParentID", true, DataSourceUpdateMode.OnValidation);
            cboSubGroup.DataBindings.Add("SelectedValue", bindData, "SubjectGroupID", true, DataSourceUpdateMode.OnValidation);
            nStartGroup.DataBindings.Add("Value", bindData, "StartGroup", true, DataSourceUpdateMode.OnValidation);
        }

        protected override void RunCmdDefault()
        {
            // The code is trimmed in place first, so the checks below and the saved value use the
            // trimmed text.
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Mã môn/đề thi chuẩn không được để trống!");
                txtNbr.Focus();
                return;
            }
            // The code is used as a folder name under PublicVars.ExamDir, so it may not contain
            // characters that are invalid in file names. Split returns one more piece than the
            // number of such characters it finds, so "AB\12" gives 2 pieces and is rejected.
            if(txtNbr.Text.Split(Path.GetInvalidFileNameChars()).Length>1)
            {
                MsgBox.Show("Mã môn/đề thi chuẩn chỉ được nhập chữ và số!", FormBase.ProductInfo.Value);
                return;
            }
            // The duplicate check runs only for new subjects; when editing, txtNbr is disabled.
            if (!edited)
            {
                if (PubFuncs.CheckNbrExist(txtNbr.Text, "Subject", "SubjectNbr"))
                {
                    MsgBox.Show("Mã môn/đề thi chuẩn đã có rồi!");
                    txtNbr.Focus();
                    return;
                }
            }
            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên môn/đề thi chuẩn không được để trống!");
                txtDescr.Focus();
                return;
            }
            if (nNoOfQuestions.Value == 0)
            {
                MsgBox.Show("Vui lòng nhập số câu hỏi của đề thi!");
                nNoOfQuestions.Focus();
                return;
            }
            // A type-2 subject must name the merged subject it belongs to.
            if (rad2.Checked && cboSubGroup.SelectedIndex < 0)
            {
                MsgBox.Show("Vui lòng chọn tên môn/đề thi gộp!");
                cboSubGroup.Focus();
                return;
            }
            // For an existing type-0 subject, the question count may not exceed the length of the
            // traloi text in the first vbaithi row for this code with xoa 0. For example, traloi
            // "ABCDABCDAB" has length 10, so a count of 12 is rejected with a message showing 10.
            if (edited && rad0.Checked)
            {
                    DataRow row=DbConnect.Select("select traloi from vbaithi where ifnull(xoa,0)=0 and mamon=@0 limit 1", 
                        txtNbr.Text).AsEnumerable().FirstOrDefault();
                    if(row!=null && nNoOfQuestions.Value>(row[0].AsString()??"").Length)
                    {
                        MsgBox.Show(string.Format("Số câu hỏi không đúng với bài làm ({0} câu)!", row[0].AsString().Length));
                        nNoOfQuestions.Focus();
                        return;
                    }    
            }
            // The current row view is kept before EndEdit; the insert path later reads SubjectID
            // from it.
            DataRowView drv=(DataRowView)bindData.Current;
            bindData.EndEdit();
            Guid parentsub = Guid.Empty;
            // Stays Guid.Empty when the parent combo has no selection, such as when it has no
            // items.
            if(cboParentSubj.SelectedIndex!=-1)parentsub = new Guid(cboParentSubj.SelectedValue.AsString());
            if (edited)
            {                   
                // Positional values: @0 parent, @1 SubjectID, @2 IsMerge from rad1, @3
                // SubjectGroupID (null unless rad2), @4 MergeView as the inverse of chkViewAll, @5
                // to @11 code, name and the five notes, @12 Author from txtQuestNo. StartGroup,
                // ExecutingTimeAmt and NoOfQuestions are written into the SQL text as numbers.
                DbConnect.ExecSql("Update Subject Set SubjectNbr=@5"
                    + ",Descr=@6,ParentID=@0"
                    + ",text1=@7"
                    + ",text2=@8"
                    + ",text3=@9"
                    + ",text4=@10"
                    + ",text5=@11"
                    + ",Author=@12"
                    + ",IsMerge=@2,SubjectGroupID=@3,MergeView=@4"
                    + ",StartGroup=" + nStartGroup.Value.AsString()
                    + ",ExecutingTimeAmt=" + nTime.Value.AsString()
                    + ",NoOfQuestions=" + nNoOfQuestions.Value.AsString()
                    + " Where SubjectID=@1",BaseConnection,parentsub,SubjectID,
                    rad1.Checked, rad2.Checked?(Guid?)cboSubGroup.SelectedValue:null,
                    !chkViewAll.Checked,
                    txtNbr.Text.Trim(), txtDescr.Text.Trim(), txt1.Text, txt2.Text, txt3.Text, txt4.Text, txt5.Text,
                    txtQuestNo.Text);
            }
            else
            {
                try
                {
                    // McTestLite keeps a folder per subject code under ExamDir; a failure to
                    // create it is ignored and the insert still runs.
                    if (FullFunction == AppVersion.McTestLite)
                    {
                        Directory.CreateDirectory(Path.Combine(PublicVars.ExamDir, txtNbr.Text.Trim()));
                    }
                }
                catch { }
               
                // Same value order as the update, except that @4 is StartGroup, @5 is MergeView
                // and @13 is Author. The question count and time are formatted into the text, and
                // AnswerOption is always 1.
                DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions,text1,text2,text3,text4,text5,ParentID," +
                    "ExecutingTimeAmt,IsMerge,SubjectGroupID,StartGroup,MergeView,Author,AnswerOption) " +
                    string.Format("Values(@0,@6,@7,{0},@8,@9,@10,@11,\r\n@12,@1,{1},@2,@3,@4,@5,@13,1)",
                    nNoOfQuestions.Value, nTime.Value),
                    SubjectID, parentsub, rad1.Checked, rad2.Checked ? (Guid?)cboSubGroup.SelectedValue : null,
                    nStartGroup.Value, !chkViewAll.Checked,
                    txtNbr.Text.Trim(), txtDescr.Text.Trim(), txt1.Text, txt2.Text, txt3.Text, txt4.Text, txt5.Text,
                    txtQuestNo.Text.Trim());
                // A new subject that is not type 1 and has a parent gets a copy of each QClass row
                // of the parent under its own SubjectID, keeping ClassID, ClassNbr and Descr. A
                // failure on one row is ignored so the loop goes on with the others.
                if (!rad1.Checked && cboParentSubj.SelectedIndex != -1)
                {
                    DataTable tbQClass = DbConnect.Select("Select * From QClass Where SubjectID=@0", DbConnect.CnMain, new Guid(cboParentSubj.SelectedValue.AsString()));
                    foreach (DataRow row in tbQClass.Rows)
                    {
                        try
                        {
                            DbConnect.ExecSql(
                                "Insert Into QClass(ClassID,ClassNbr,Descr,SubjectID) Values(@0,@2,@3,@1)",
                                row["ClassID"], SubjectID, row["ClassNbr"], row["Descr"]);
                        }
                        catch { }
                    }
                }

                try
                {
                    // Reads the setting columns of the subject whose row was reused as a template
                    // (subSource). If the query returns no row, nothing is copied.
                    var par = DbConnect.Select("Select Author, AnswerOption, RoundMode, From1, NoQuest1, From2, NoQuest2, From3, NoQuest3, MarkOpt, Text1, Text2, Text3, Text4, Text5, ExecuteDate, ExecuteTime, ExecutingTimeAmt, \r\n" +
                        "HeaderID, FooterID, TemplateID, GroupCount, ParQSpaceBefore, ParMQSpaceBefore, ParQLeftIndent, ParMQLeftIndent, ParFontSize, ParFontName, cblank, cdouble, pfsbd, pnsbd,\r\n" +
                        "pfmade, pftraloi, pnmade, pntraloi, pflo, pnlo, pfimage, pnimage, pblank, pdouble, clogic, Double1, Double2, Double3, Double4, Minus, roundToZero,\r\n" +
                        "skipMinus, NoOfAnswers from Subject Where SubjectID=@0", subSource);
                    string cmd = "UPDATE Subject SET ";
                    if (par.Rows.Count > 0)
                    {
                        List<object> param = new List<object>();
                        // Only non-null columns are copied, each with the next parameter number.
                        // If only Author and MarkOpt are set, the text becomes "UPDATE Subject SET
                        // Author=@0, MarkOpt=@1 Where SubjectID=@2".
                        foreach (DataColumn col in par.Columns)
                        {
                            if (par.Rows[0][col.ColumnName] != DBNull.Value)
                            {
                                cmd += string.Format(" {0}=@{1},", col.ColumnName, param.Count);
                                param.Add(par.Rows[0][col.ColumnName]);
                            }
                        }
                        if (param.Count > 0)
                        {
                            // Drops the trailing comma left by the last column before the WHERE
                            // clause is added; the id is the last parameter.
                            cmd = cmd.Remove(cmd.Length - 1, 1);
                            cmd += " Where SubjectID=@" + param.Count;
                            param.Add(drv["SubjectID"]);
                            DbConnect.ExecSql(cmd, param.ToArray());
                        }
                    }
                    // Re-reads the new row by its code and fills any empty TemplateID, HeaderID or
                    // FooterID with the defaults in PublicVars. Any failure in this whole block is
                    // swallowed, so the inserted row stays as written.
                    var row = DbConnect.Select("Select * From Subject Where SubjectNbr=@0", BaseConnection, txtNbr.Text).Rows[0];
                    if (string.IsNullOrEmpty(row["TemplateID"].AsString()))
                    {
                        DbConnect.ExecSql("Update Subject Set TemplateID=@0 Where SubjectID=@1", BaseConnection, PublicVars.DefaultTemplate, SubjectID);
                    }
                    if (string.IsNullOrEmpty(row["HeaderID"].AsString()))
                    {
                        DbConnect.ExecSql("Update Subject Set HeaderID=@0 Where SubjectID=@1", BaseConnection, PublicVars.DefaultHeader, SubjectID);
                    }
                    if (string.IsNullOrEmpty(row["FooterID"].AsString()))
                    {
                        DbConnect.ExecSql("Update Subject Set FooterID=@0 Where SubjectID=@1", BaseConnection, PublicVars.DefaultFooter, SubjectID);
                    }
                }
                catch
                {
                }
            }
            if (edited)
            {
                // oldNbr is compared with the result of LowerCase() on the current paper's code.
                // When they match, the current paper takes the new code before the rename below.
                if (oldNbr == PublicVars.CurPaperInfo.Nbr.LowerCase())
                {
                    PublicVars.CurPaperInfo.Nbr = txtNbr.Text;
                }
                // The code changed, so the exam folder ExamDir\code is moved to the new code,
                // ignoring any failure. The built path and the move source use CurPaperInfo.Nbr as
                // it stands after the step above.
                if (oldNbr != txtNbr.Text)
                {
                    string path = PublicVars.ExamDir + "_" + PublicVars.CurPaperInfo.Nbr + "_";
                    try
                    {
                        DirectoryInfo dr = new DirectoryInfo(PublicVars.ExamDir + "\\" + PublicVars.CurPaperInfo.Nbr);
                        dr.MoveTo(PublicVars.ExamDir + "\\" + txtNbr.Text.Trim());
                    }
                    catch { }

                    // If either cached document exists under the old prefix, both are deleted,
                    // each failure ignored, and the user is told the files were removed.
                    if (File.Exists(path + "degoc.doc") || File.Exists(path + "dechuan.doc"))
                    {
                        try
                        {
                            File.Delete(path + "degoc.doc");
                        }
                        catch { }
                        try
                        {
                            File.Delete(path + "dechuan.doc");
                        }
                        catch { }
                        MsgBox.Show("Mã môn/đề thi chuẩn thay đổi, các file đề thi gốc và đề thi chuẩn đã xóa.\nCần in lại đề thi gốc và đề thi chuẩn (với mã đề thi mới).");
                    }
                }
            }
            // The saved subject becomes the current paper. Its SubID is the selected parent, or
            // the paper's own ID for type 1 or when no parent is selected.
            PublicVars.CurPaperInfo.Nbr = txtNbr.Text;
            if (!rad1.Checked && cboParentSubj.SelectedIndex != -1) PublicVars.CurPaperInfo.SubID = new Guid(cboParentSubj.SelectedValue.AsString());
            else PublicVars.CurPaperInfo.SubID = PublicVars.CurPaperInfo.ID;
            // Yes is how the caller learns the subject was saved; the Exit button closes without
            // setting it.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            Close();
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the subject list through ShowForm, then reloads both combos after ShowForm returns
        /// so they show subjects added or changed there.
        /// </summary>
        private void bnSubjectList_Click(object sender, EventArgs e)
        {
            SubjectList frm = new SubjectList();
            ShowForm(frm);
            BindCombo();
        }

        /// <summary>
        /// Shared by rad0, rad1 and rad2, which carry Tags "0", "1" and "2". It reads the Tag of
        /// whichever button raised the event, checked or not. Tag "2" enables panel2 and the group
        /// combo, Tag "1" disables the parent combo, and Tag "1" shows chkViewAll unless
        /// PublicVars.IsMcMix is set.
        /// </summary>
        private void rad2_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rs = sender as RadioButton;
            panel2.Enabled = rs.Tag.AsString()=="2";
            chkViewAll.Visible = rs.Tag.AsString() == "1" && !PublicVars.IsMcMix;
            cboParentSubj.Enabled = rs.Tag.AsString() != "1";
            cboSubGroup.Enabled = rs.Tag.AsString() == "2";
        }
    }
}
