/*
 * Edits one subject record. An empty SubjectID on load means a new subject; otherwise the existing
 * one is edited. Loading fills an in-memory table with every Subject row, filters a binding source
 * down to the single row with this ID and binds the form's fields to it. OK runs RunCmdDefault,
 * which checks the code and the name, writes with direct SQL rather than through the data adapter,
 * and closes with DialogResult.Yes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ElteLor.Windows.Forms;
using ElteLor.Data;
using System.Data.SQLite;
using SelvaRa.Common;

namespace SelvaRa.Lists
{
    public partial class SubEditor : FormBase
    {
        /// <summary>
        /// True when the form opened on an existing subject. It locks the code box and picks UPDATE
        /// over INSERT on save.
        /// </summary>
        bool edited;
        DataTable tbSubj = new DataTable();
        public Guid SubjectID { get; set; }

        public SubEditor()
        {
            InitializeComponent();
        }

        // ---------------------------------------
        private void SubEditor_Load(object sender, EventArgs e)
        {
            // The designer builds these commands without a connection, so they are attached here,
            // before Fill runs.
            BaseConnection = DbConnect.CnMain;
            sqlSelectCommand1.Connection = BaseConnection;
            sqlInsertCommand1.Connection = BaseConnection;
            sqlUpdateCommand1.Connection = BaseConnection;

            this.SQLiteDataAdapter.Fill(tbSubj);
            edited = SubjectID != Guid.Empty;
            
            // Replaces the designer's binding source, so the bindings below use this one over
            // tbSubj.
            bindData = new BindingSource(tbSubj, tbSubj.TableName);
            txtNbr.Enabled = !edited;
            // A new subject gets a fresh ID and a blank row in tbSubj only. Nothing reaches the
            // database until save.
            if (SubjectID == Guid.Empty)
            {
                SubjectID = Guid.NewGuid();
                DataRow rw = tbSubj.NewRow();
                rw["SubjectID"] = SubjectID;
                tbSubj.Rows.Add(rw);
            }
            // The ID is passed as text and converted inside the filter expression so it compares
            // against the Guid column.
            bindData.Filter = "[SubjectID]=Convert('" + SubjectID.ToString() + "','System.Guid')";
            // OnValidation pushes a control's value into the row only when that control validates.
            txtNbr.DataBindings.Add(          //binding
                "Text", bindData, "SubjectNbr", true, DataSourceUpdateMode.OnValidation);
            txtDescr.DataBindings.Add(
                "Text", bindData, "Descr", true, DataSourceUpdateMode.OnValidation);
            nFrom1.DataBindings.Add(          //binding
                "Value", bindData, "From1", true, DataSourceUpdateMode.OnValidation);
            nNo1.DataBindings.Add(
                "Value", bindData, "NoQuest1", true, DataSourceUpdateMode.OnValidation);
            nFrom2.DataBindings.Add(          //binding
                "Value", bindData, "From2", true, DataSourceUpdateMode.OnValidation);
            nNo2.DataBindings.Add(
                "Value", bindData, "NoQuest2", true, DataSourceUpdateMode.OnValidation);
        }

        protected override void RunCmdDefault()
        {
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Mã đề thi không được để trống!");
                txtNbr.Focus();
                return;
            }
            // Uniqueness is checked only for new subjects, since the code box is disabled when
            // editing.
            if (!edited)
            {
                if (PubFuncs.CheckNbrExist(txtNbr.Text, "Subject", "SubjectNbr", DbConnect.CnMain))
                {
                    MsgBox.Show("Mã đề thi đã có rồi!");
                    txtNbr.Focus();
                    return;
                }
            }
            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên đề thi không được để trống!");
                txtDescr.Focus();
                return;
            }

            DataRowView rw = (DataRowView)bindData.Current;
            bindData.EndEdit();           //vần gọi dù ô vừa sd binding đã dừng
            if (edited)
            {
                // Besides the code and the name, this sets NoOfQuestions back to 0.
                DbConnect.ExecSql("Update Subject Set SubjectNbr=@1,Descr=@2,NoOfQuestions=0 Where SubjectID=@0",
                    BaseConnection, SubjectID, txtNbr.Text.Trim(), txtDescr.Text.Trim());
            }
            else
            {
                DbConnect.ExecSql("Insert Into Subject(SubjectID,SubjectNbr,Descr,NoOfQuestions) Values(@0,@1,@2,0)",
                    BaseConnection, SubjectID, txtNbr.Text.Trim(), txtDescr.Text.Trim());
                // Each new subject also gets a QClass row with a new ClassID and class number
                // '00'.
                DbConnect.ExecSql("Insert Into QClass(SubjectID,ClassID,ClassNbr,Descr) Values(@0,@1,'00', 'Chưa phân loại')",
                    DbConnect.CnMain, SubjectID, Guid.NewGuid());
            }
            // Yes tells the caller a row was written. Exit closes without setting it.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            Close();
        }

        // ---------------------------------------
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        // --------------------------------------
        public string Nbr { get { return txtNbr.Text; } }
        /// <summary>
        /// Nbr and Descr return the boxes' current text, not the bound row's values.
        /// </summary>
        public string Descr { get { return txtDescr.Text; } }

        
    }
}
