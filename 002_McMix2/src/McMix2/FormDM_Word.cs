/*
 * Provides a dialog that adds or edits one knowledge-unit row of the QClass table for a given
 * subject. The caller sets SubjID, and ClassID when editing, before the form loads; the Load
 * handler fills tbClass with that subject's rows, adds a new row if ClassID is empty, and binds
 * the two text boxes to the single matching row. On OK, RunCmdDefault validates the inputs, writes
 * the table back through the adapter's insert or update command, and closes with DialogResult.Yes.
 */
namespace SelvaRa.Lists
{
    using ElteLor.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Windows.Forms;
    using SelvaRa.Common;

    public class ClassEditor : FormBase
    {
        public Guid ClassID = Guid.Empty;
        private BindingSource bindData;
        private IContainer components = null;
        private bool edited;
        private string OldNbr = "";
        private MirenoLabel mirenoLabel1;
        private MirenoLabel mirenoLabel2;
        private SQLiteCommand sqlDeleteCommand1;
        private SQLiteCommand sqlInsertCommand1;
        private SQLiteCommand sqlSelectCommand1;
        private SQLiteCommand sqlUpdateCommand1;
        public Guid SubjID;
        public SQLiteDataAdapter SQLiteDataAdapter;
        private DataTable tbClass = new DataTable();
        private MirenoTextBox txtDescr;
        private MirenoTextBox txtNbr;

        public ClassEditor()
        {
            this.InitializeComponent();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            this.RunCmdDefault();
        }

        private void ClassEditor_Load(object sender, EventArgs e)
        {
            this.SQLiteDataAdapter.SelectCommand.CommandText = "Select * From QClass Where SubjectID=@0";
            this.SQLiteDataAdapter.SelectCommand.Parameters.Add(new SQLiteParameter("@0", this.SubjID));
            this.BaseConnection = DbConnect.CnMain;
            this.sqlSelectCommand1.Connection = this.BaseConnection;
            this.sqlInsertCommand1.Connection = this.BaseConnection;
            this.sqlUpdateCommand1.Connection = this.BaseConnection;
            this.SQLiteDataAdapter.Fill(this.tbClass);
            // This must be read before ClassID is replaced below, since it is the only record of
            // whether the caller passed an existing row.
            this.edited = this.ClassID != Guid.Empty;
            this.bindData = new BindingSource(this.tbClass, this.tbClass.TableName);
            if (this.ClassID == Guid.Empty)
            {
                this.ClassID = Guid.NewGuid();
                DataRow row = this.tbClass.NewRow();
                row["SubjectID"] = this.SubjID;
                row["ClassID"] = this.ClassID;
                this.tbClass.Rows.Add(row);
            }
            // The filter narrows the binding to the one row with this subject and class; the Guid
            // strings are converted back to Guid so they can be compared with the Guid columns.
            this.bindData.Filter = "SubjectID=Convert('" + this.SubjID.ToString() + "','System.Guid') And ClassID=Convert('" + this.ClassID.ToString() + "','System.Guid')";
            this.txtNbr.DataBindings.Add("Text", this.bindData, "ClassNbr", true, DataSourceUpdateMode.OnValidation);
            this.txtDescr.DataBindings.Add("Text", this.bindData, "Descr", true, DataSourceUpdateMode.OnValidation);
            // This is read after binding, so it holds the stored number when editing and the empty
            // new-row value otherwise.
            this.OldNbr = this.txtNbr.Text;
            this.txtNbr.Enabled = !this.edited;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ClassEditor));
            this.txtDescr = new MirenoTextBox();
            this.mirenoLabel2 = new MirenoLabel();
            this.txtNbr = new MirenoTextBox();
            this.mirenoLabel1 = new MirenoLabel();
            this.SQLiteDataAdapter = new SQLiteDataAdapter();
            this.sqlDeleteCommand1 = new SQLiteCommand();
            this.sqlInsertCommand1 = new SQLiteCommand();
            this.sqlSelectCommand1 = new SQLiteCommand();
            this.sqlUpdateCommand1 = new SQLiteCommand();
            this.bindData = new BindingSource(this.components);
            base.panelHeader.SuspendLayout();
            base.statusBarPanel1.BeginInit();
            base.statusBarPanel2.BeginInit();
            base.lblTitle.SuspendLayout();
            ((ISupportInitialize)this.bindData).BeginInit();
            base.SuspendLayout();
            base.LineLabel.Location = new Point(-8, 220);
            base.shadow.ForeColor = Color.Blue;
            base.shadow.Size = new Size(0x1ba, 20);
            base.shadow.Text = "Thêm/Sửa Đơn Vị Kiến Thức";
            this.images.ImageStream = (ImageListStreamer) manager.GetObject("images.ImageStream");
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
            this.images.Images.SetKeyName(0x10, "");
            this.images.Images.SetKeyName(0x11, "");
            this.images.Images.SetKeyName(0x12, "");
            this.images.Images.SetKeyName(0x13, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(0x15, "");
            this.images.Images.SetKeyName(0x16, "");
            this.images.Images.SetKeyName(0x17, "");
            this.images.Images.SetKeyName(0x18, "");
            this.images.Images.SetKeyName(0x19, "");
            this.images.Images.SetKeyName(0x1a, "");
            this.images.Images.SetKeyName(0x1b, "");
            this.images.Images.SetKeyName(0x1c, "");
            this.images.Images.SetKeyName(0x1d, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(0x1f, "");
            this.images.Images.SetKeyName(0x20, "");
            this.images.Images.SetKeyName(0x21, "check.bmp");
            base.bnOK1.FlatAppearance.BorderSize = 0;
            base.bnOK1.Location = new Point(0x122, 0xe8);
            base.bnOK1.Click += new EventHandler(this.bnOK_Click);
            base.bnExit1.FlatAppearance.BorderSize = 0;
            base.bnExit1.Location = new Point(360, 0xe8);
            base.bnExit1.Click += new EventHandler(this.bnExit_Click);
            base.panelHeader.Size = new Size(0x1c4, 20);
            base.stInfo.Location = new Point(0, 270);
            base.stInfo.Size = new Size(0x1c4, 0);
            base.statusBarPanel2.Width = 0x14c;
            base.lblTitle.Size = new Size(0x1ba, 20);
            base.lblTitle.Text = "Thêm/Sửa Đơn Vị Kiến Thức";
            this.txtDescr.Font = new Font("Tahoma", 8f);
            this.txtDescr.ForeColor = Color.Navy;
            this.txtDescr.Location = new Point(0x99, 0x88);
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new Size(0xf5, 20);
            this.txtDescr.TabIndex = 0x13;
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new Font("Tahoma", 8f);
            this.mirenoLabel2.FontShadow = Color.Transparent;
            this.mirenoLabel2.ForeColor = Color.Navy;
            this.mirenoLabel2.Location = new Point(50, 0x8b);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new Size(0x31, 13);
            this.mirenoLabel2.TabIndex = 0x12;
            this.mirenoLabel2.Text = "Tên đvkt";
            this.txtNbr.Font = new Font("Tahoma", 8f);
            this.txtNbr.ForeColor = Color.Navy;
            this.txtNbr.Location = new Point(0x99, 0x4b);
            this.txtNbr.Name = "txtNbr";
            this.txtNbr.Size = new Size(0x6d, 20);
            this.txtNbr.TabIndex = 0x10;
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new Font("Tahoma", 8f);
            this.mirenoLabel1.FontShadow = Color.Transparent;
            this.mirenoLabel1.ForeColor = Color.Navy;
            this.mirenoLabel1.Location = new Point(50, 0x4e);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new Size(0x2d, 13);
            this.mirenoLabel1.TabIndex = 15;
            this.mirenoLabel1.Text = "Mã đvkt";
            this.SQLiteDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.SQLiteDataAdapter.InsertCommand = this.sqlInsertCommand1;
            this.SQLiteDataAdapter.SelectCommand = this.sqlSelectCommand1;
            this.SQLiteDataAdapter.TableMappings.AddRange(new DataTableMapping[] { new DataTableMapping("Table", "QClass", new DataColumnMapping[] { new DataColumnMapping("SubjectID", "SubjectID"), new DataColumnMapping("ClassID", "ClassID"), new DataColumnMapping("ClassNbr", "ClassNbr"), new DataColumnMapping("Descr", "Descr"), new DataColumnMapping("CrtdDate", "CrtdDate"), new DataColumnMapping("CrtdUser", "CrtdUser"), new DataColumnMapping("CrtdPC", "CrtdPC"), new DataColumnMapping("LUpdDate", "LUpdDate"), new DataColumnMapping("LUpdUser", "LUpdUser"), new DataColumnMapping("LUpdPC", "LUpdPC"), new DataColumnMapping("CrtdProg", "CrtdProg"), new DataColumnMapping("LUpdProg", "LUpdProg") }) });
            this.SQLiteDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [QClass] WHERE ([ClassID] = @Original_ClassID)";
            this.sqlDeleteCommand1.Parameters.AddRange(new SQLiteParameter[] { new SQLiteParameter("@Original_ClassID", DbType.Guid, 0, ParameterDirection.Input, false, 0, 0, "ClassID", DataRowVersion.Original, null) });
            this.sqlInsertCommand1.CommandText = "INSERT INTO [QClass] ([SubjectID], [ClassID], [ClassNbr], [Descr]) VALUES (?, ?, ?, ?)";
            this.sqlInsertCommand1.Parameters.AddRange(new SQLiteParameter[] { new SQLiteParameter("@SubjectID", DbType.Guid, 0, "SubjectID"), new SQLiteParameter("@ClassID", DbType.Guid, 0, "ClassID"), new SQLiteParameter("@ClassNbr", DbType.String, 0, "ClassNbr"), new SQLiteParameter("@Descr", DbType.String, 0, "Descr") });
            this.sqlSelectCommand1.CommandText = "Select * From QClass";
            this.sqlUpdateCommand1.CommandText = "UPDATE [QClass] SET [ClassNbr] = ?, [Descr] = ? WHERE ([ClassID] = ?)";
            this.sqlUpdateCommand1.Parameters.AddRange(new SQLiteParameter[] { new SQLiteParameter("@ClassNbr", DbType.String, 0, "ClassNbr"), new SQLiteParameter("@Descr", DbType.String, 0, "Descr"), new SQLiteParameter("@Original_ClassID", DbType.Guid, 0, ParameterDirection.Input, false, 0, 0, "ClassID", DataRowVersion.Original, null) });
            base.AllowSizing = false;
            base.ClientSize = new Size(0x1c4, 270);
            base.Controls.Add(this.mirenoLabel1);
            base.Controls.Add(this.txtNbr);
            base.Controls.Add(this.mirenoLabel2);
            base.Controls.Add(this.txtDescr);
            base.Name = "ClassEditor";
            this.Text = "McMIX v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
            base.Load += new EventHandler(this.ClassEditor_Load);
            base.Controls.SetChildIndex(base.bnOK1, 0);
            base.Controls.SetChildIndex(base.bnExit1, 0);
            base.Controls.SetChildIndex(base.LineLabel, 0);
            base.Controls.SetChildIndex(base.panelHeader, 0);
            base.Controls.SetChildIndex(base.stInfo, 0);
            base.Controls.SetChildIndex(this.txtDescr, 0);
            base.Controls.SetChildIndex(this.mirenoLabel2, 0);
            base.Controls.SetChildIndex(this.txtNbr, 0);
            base.Controls.SetChildIndex(this.mirenoLabel1, 0);
            base.panelHeader.ResumeLayout(false);
            base.statusBarPanel1.EndInit();
            base.statusBarPanel2.EndInit();
            base.lblTitle.ResumeLayout(false);
            ((ISupportInitialize)this.bindData).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void RunCmdDefault()
        {
            if (this.txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Mã đơn vị kiến thức không được để trống!", new string[0]);
                this.txtNbr.Focus();
            }
            else
            {
                // The duplicate check is skipped only for an edited row whose number is unchanged.
                // The key is the SubjID bytes as hex with dashes removed, followed by the number,
                // matched against the column expression HEX(SubjectID)||ClassNbr.
                if (!this.edited || (this.OldNbr != this.txtNbr.Text))
                {
                    if (PubFuncs.CheckNbrExist(BitConverter.ToString(this.SubjID.ToByteArray()).Replace("-", "") + this.txtNbr.Text, "QClass", "HEX(SubjectID)||ClassNbr", DbConnect.CnMain))
                    {
                        MsgBox.Show("Mã đơn vị kiến thức đã có rồi!", new string[0]);
                        this.txtNbr.Focus();
                        return;
                    }
                }
                if (this.txtDescr.Text.Trim() == "")
                {
                    MsgBox.Show("Tên đơn vị kiến thức không được để trống!", new string[0]);
                    this.txtDescr.Focus();
                    return;
                }
                // The bindings update only on validation, so EndEdit pushes pending text into the
                // row before Update runs the insert for an added row or the update for a modified
                // row.
                this.bindData.EndEdit();
                DataTable table = this.tbClass.Copy();
                this.SQLiteDataAdapter.Update(this.tbClass);
                base.DialogResult = DialogResult.Yes;
                base.Close();
            }
        }

        /// <summary>
        /// Exposes the description text box's current text to the caller after the dialog closes.
        /// </summary>
        public string Descr
        {
            get
            {
                return this.txtDescr.Text;
            }
        }
    }
}
