/*
 * Shows the made codes stored in dethi for the current subject group in an editable grid and
 * writes the user's edits back to the database. Load fills a DataTable with a numbered mautin
 * column, and also loads lstdethi through TaskList.LoadDethi and a list of distinct made values
 * from baithi. Saving walks the table's row states: added rows are inserted into dethi, while
 * deleted or changed rows also delete or rename the matching rows in hoanvi and dapan. CheckSyn
 * compares the grid with lstdethi to enable bnSyn, and FormClosing asks whether to save when rows
 * differ from dethi.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvaRa.Common;
using ElteLor.Windows.Forms;
using System.Linq;

namespace SelvaRa.Marker
{
    public class MSwapList : FormBase
    {
        private NodeTextBox nodeTextBox1;
        private NodeTextBox nodeTextBox2;
        private NodeTextBox nodeTextBox3;
        private NodeTextBox nodeTextBox4;
        private MirenoDataGridView grid;
        private DataGridViewTextBoxColumn mautin;
        private DataGridViewTextBoxColumn made;
        private DataGridViewTextBoxColumn Column1;
        protected MirenoMenuButton bnExit;
        protected MirenoMenuButton bnOK;
        private MirenoMenuButton bnImport;
        private MirenoMenuButton bnSyn;
        /// <summary>
        /// Reference list for CheckSyn, refilled on every load.
        /// </summary>
        private List<string> lstdethi = new List<string>();
        private MirenoMenuButton bnSynFromTask;
        /// <summary>
        /// Distinct made values taken from baithi; bnSynFromTask copies them into an empty grid.
        /// </summary>
        private List<string> swapFromTask = new List<string>();
        private ContextMenuStrip popupMain;
        private ToolStripMenuItem mnuAdd;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuDel;
        private IContainer components = null;

        public MSwapList()
        {
            InitializeComponent();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns true when the grid matches lstdethi: an empty lstdethi always counts as
        /// matching, and so does a grid with as many rows as lstdethi whose every made value is
        /// found in it. For example, lstdethi {"101","102"} with grid "102","101" gives true, and
        /// grid "101","103" gives false.
        /// </summary>
        private bool CheckSyn()
        {
            if (lstdethi.Count == 0) return true;
            if (grid.DataSource == null || lstdethi.Count != grid.RowCount) return false;
            for (var i = 0; i < grid.RowCount; i++)
            {
                if (lstdethi.IndexOf((grid[1, i].Value ?? "").AsString()) < 0) return false;
            }
            return true;
        }

        private void MSwapList_Load(object sender, EventArgs e)
        {
            // Only the designer columns appear; they bind by DataPropertyName.
            grid.AutoGenerateColumns = false;
            // The constant mautin column gives each row a writable slot for its display number.
            var r = DbConnect.Select("Select *,0 as mautin From Dethi Where mamon=@0",
                                     PublicVars.CurSubjectGroup.Nbr);
            lstdethi = TaskList.LoadDethi();
            var dt = DbConnect.Select("Select * From ____ExportDethi Where mamon=@0", PublicVars.CurSubjectGroup.Nbr);
            if (r.DefaultView.Count > 0)
            {
                // Numbers rows from 1; AcceptChanges then marks these writes as unchanged, so
                // bnOK_Click and FormClosing don't treat them as user edits.
                for (var i = 1; i <= r.Rows.Count; i++)
                {
                    r.Rows[i - 1]["mautin"] = i;
                }
                r.AcceptChanges();
            }
            // Keeps only non-null values that contain no '-', '*' or space.
            swapFromTask =
                DbConnect.Select("Select distinct made From baithi Where mamon=@0 or mamon in(select subjectnbr from subject where subjectgroupid=@1)", PublicVars.CurPaperInfo.Nbr,PublicVars.CurPaperInfo.ID).AsEnumerable().Select(row => row[0].AsString()).
                    Where(s => s != null && !s.Contains("-") && !s.Contains("*") && !s.Contains(" ")).ToList();
            // Hides the grid's blank new-row line, so rows are added only through mnuAdd or
            // bnSynFromTask.
            r.DefaultView.AllowNew = false;
            grid.DataSource = r;
            // Sets bnSynFromTask's visibility for the row count just loaded.
            grid_SelectionChanged(null, null);
            bnSyn.Enabled = !CheckSyn();
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)grid.DataSource;
            if (dt.Rows.Count == 0) return;
            foreach (DataRow r in dt.Rows)
            {
                if (r.RowState == DataRowState.Added)
                {
                    DbConnect.ExecSql("insert into dethi(mamon,made) values(@0,@1)", PublicVars.CurSubjectGroup.Nbr, r["made"].AsString());
                }
                else
                {
                    // Lists the subject numbers whose hoanvi and dapan rows follow a change: the
                    // paper's own subject row, or the group's subject when the paper and group
                    // numbers differ.
                    var dtNbrCal = DbConnect.Select("select * from subject where subjectid=@0", PublicVars.CurPaperInfo.ID);
                    if (PublicVars.CurPaperInfo.Nbr != PublicVars.CurSubjectGroup.Nbr)
                    {
                        dtNbrCal = DbConnect.Select("select subjectnbr from subject where subjectid=@0", dtNbrCal.Rows[0].Field<Guid?>("subjectgroupid"));
                    }
                    if (r.RowState == DataRowState.Deleted)
                    {
                        // A deleted row's current values can't be read, so the Original version
                        // supplies the key.
                        DbConnect.ExecSql("delete from dethi where mamon=@0 And made=@1",
                                          PublicVars.CurSubjectGroup.Nbr, r["made", DataRowVersion.Original].AsString());
                        foreach (var rNbrCal in dtNbrCal.AsEnumerable())
                        {
                            DbConnect.ExecSql("delete from hoanvi where mamon=@0 And made=@1",
                                              rNbrCal["subjectnbr"].AsString(), r["made", DataRowVersion.Original].AsString());
                            DbConnect.ExecSql("delete from dapan where mamon=@0 And made=@1",
                                              rNbrCal["subjectnbr"].AsString(), r["made", DataRowVersion.Original].AsString());
                        }
                    }
                    else
                    {
                        // Every row that is neither added nor deleted, unchanged rows included,
                        // moves from its original made to its trimmed current value.
                        DbConnect.ExecSql("Update dethi Set made=@0 Where mamon=@1 And made=@2",
                                          r["made"].AsString().Trim(), PublicVars.CurSubjectGroup.Nbr, r["made", DataRowVersion.Original].AsString());
                        foreach (var rNbrCal in dtNbrCal.AsEnumerable())
                        {
                            DbConnect.ExecSql("Update hoanvi Set made=@0 Where mamon=@1 And made=@2",
                                              r["made"].AsString().Trim(), rNbrCal["subjectnbr"].AsString(), r["made", DataRowVersion.Original].AsString());
                            DbConnect.ExecSql("Update dapan Set made=@0 Where mamon=@1 And made=@2",
                                              r["made"].AsString().Trim(), rNbrCal["subjectnbr"].AsString(), r["made", DataRowVersion.Original].AsString());
                        }
                    }
                }
            }
            // FormClosing returns early on Yes, so no save prompt follows.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the made column is checked; e.Cancel keeps the user in the cell until the value
            // is non-blank and unique among the other rows. Any exception inside lets the edit
            // through.
            if (e.ColumnIndex != 1) return;
            try
            {
                if (e.ColumnIndex == 0) return;
                var val = e.FormattedValue.AsString();
                if (val.Trim() == "")
                {
                    MsgBox.Show("Mã đề thi không được để trống!", ProductInfo.Value);
                    e.Cancel = true;
                    return;
                }
                for (var i = 0; i < grid.RowCount; i++)
                    if (i != e.RowIndex)
                        if (val == grid.Rows[i].Cells[1].Value.AsString())
                        {
                            MsgBox.Show("Trùng mã đề, vui lòng sửa lại");
                            e.Cancel = true;
                            return;
                        }
            }
            catch
            {
            }
        }

        private void bnImport_Click(object sender, EventArgs e)
        {
            // Reloads the grid and the comparison lists after a successful import.
            if (DbTools.DoImport(0)) MSwapList_Load(null, null);
        }

        private void bnSyn_Click(object sender, EventArgs e)
        {
            // Reloads after a sync so CheckSyn sees the new data.
            if (DbTools.SynSwapCode(false))
            {
                MSwapList_Load(null, null);
            }
        }

        private void popupMain_Opening(object sender, CancelEventArgs e)
        {
            mnuDel.Enabled = grid.SelectedRows.Count > 0;
        }

        private void mnuAdd_Click(object sender, EventArgs e)
        {
            // Refuses to add while any row has a blank made value or reading it throws, so at most
            // one empty row exists at a time.
            for (var i = 0; i < grid.RowCount; i++)
                try
                {
                    if (grid[1, i].Value.AsString().Trim() == "")
                        return;
                }
                catch
                {
                    return;
                }
            var dt = (DataTable)grid.DataSource;
            var r = dt.NewRow();
            // With 3 rows, the new row gets mautin 4.
            r["mautin"] = grid.RowCount + 1;
            dt.Rows.Add(r);
            // Puts the cursor in the new row's made cell for typing.
            grid.CurrentCell = grid[1, grid.RowCount - 1];
        }

        private void mnuDel_Click(object sender, EventArgs e)
        {
            grid.DeleteSelected();
        }

        private void grid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        private void grid_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Deleted rows stay in dt.Rows until saved, so they are skipped when renumbering:
            // deleting row 2 of 1,2,3 leaves 1,2.
            var dt = (DataTable)grid.DataSource;
            if (dt == null) return;
            var j = 1;
            for (var i = 0; i < dt.Rows.Count; i++)
                if (dt.Rows[i].RowState != DataRowState.Deleted)
                    dt.Rows[i]["mautin"] = j++;
        }

        private void grid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Re-evaluates the sync button after each validated edit.
            bnSyn.Enabled = !CheckSyn();
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // The button is offered only when the grid is empty and baithi supplied values.
            if (grid.RowCount > 0)
            {
                bnSynFromTask.Visible = false;
            }
            else
            {
                bnSynFromTask.Visible = swapFromTask.Count > 0;
            }
        }

        private void bnSynFromTask_Click(object sender, EventArgs e)
        {
            // Appends the baithi values numbered from 1; they stay in the Added state, so saving
            // inserts them into dethi.
            var dt = (DataTable)grid.DataSource;
            var i = 1;
            foreach (var s in swapFromTask)
            {
                var r = dt.NewRow();
                r["mautin"] = i++;
                r["made"] = s;
                dt.Rows.Add(r);
            }
        }

        private void MSwapList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Yes) return;
            if (grid != null && grid.DataSource != null)
            {
                var dt = (DataTable)grid.DataSource;
                // Counts as changed if any row is deleted, or if its made is not found in dethi
                // for the group, which covers added and renamed rows. For deleted rows the ||
                // stops before r["made"] is read.
                if (dt.Rows.Cast<DataRow>().Any(r => r.RowState == DataRowState.Deleted || DbConnect.Select(
                                                                     "Select * From dethi Where mamon=@0 And made=@1",
                                                                     PublicVars.CurSubjectGroup.Nbr, r["made"].AsString()).
                                                                     Rows.Count == 0))
                {
                    // Yes saves, Cancel keeps the form open, and No closes without saving.
                    DialogResult dl = MsgBox.Show("Dữ liệu đã thay đổi, có lưu không?", MsgBoxButton.YesNoCancel);
                    if (dl == DialogResult.Yes)
                    {
                        bnOK_Click(null, null);
                        DialogResult = DialogResult.Yes;
                    }
                    if (dl == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its three columns, the context menu and the buttons, and wires every
        /// event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(MSwapList));
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            grid = new MirenoDataGridView(components);
            mautin = new DataGridViewTextBoxColumn();
            made = new DataGridViewTextBoxColumn();
            Column1 = new DataGridViewTextBoxColumn();
            popupMain = new ContextMenuStrip(components);
            mnuAdd = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            mnuDel = new ToolStripMenuItem();
            bnSynFromTask = new MirenoMenuButton();
            bnExit = new MirenoMenuButton();
            bnOK = new MirenoMenuButton();
            bnImport = new MirenoMenuButton();
            bnSyn = new MirenoMenuButton();
            nodeTextBox2 = new NodeTextBox();
            nodeTextBox1 = new NodeTextBox();
            nodeTextBox3 = new NodeTextBox();
            nodeTextBox4 = new NodeTextBox();
            panelHeader.SuspendLayout();
            ((ISupportInitialize)statusBarPanel1).BeginInit();
            ((ISupportInitialize)statusBarPanel2).BeginInit();
            lblTitle.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            popupMain.SuspendLayout();
            SuspendLayout();
            // 
            // gLine1
            // 
            gLine1.Size = new Size(672, 2);
            // 
            // LineLabel
            // 
            LineLabel.Visible = false;
            // 
            // shadow
            // 
            shadow.ForeColor = Color.Blue;
            shadow.Size = new Size(656, 20);
            shadow.Text = "Danh Sách Mã Đề Thi";
            // 
            // images
            // 
            images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
            images.Images.SetKeyName(0, "");
            images.Images.SetKeyName(1, "");
            images.Images.SetKeyName(2, "");
            images.Images.SetKeyName(3, "");
            images.Images.SetKeyName(4, "");
            images.Images.SetKeyName(5, "");
            images.Images.SetKeyName(6, "");
            images.Images.SetKeyName(7, "");
            images.Images.SetKeyName(8, "");
            images.Images.SetKeyName(9, "");
            images.Images.SetKeyName(10, "");
            images.Images.SetKeyName(11, "");
            images.Images.SetKeyName(12, "");
            images.Images.SetKeyName(13, "");
            images.Images.SetKeyName(14, "");
            images.Images.SetKeyName(15, "");
            images.Images.SetKeyName(16, "");
            images.Images.SetKeyName(17, "");
            images.Images.SetKeyName(18, "");
            images.Images.SetKeyName(19, "");
            images.Images.SetKeyName(20, "");
            images.Images.SetKeyName(21, "");
            images.Images.SetKeyName(22, "");
            images.Images.SetKeyName(23, "");
            images.Images.SetKeyName(24, "");
            images.Images.SetKeyName(25, "");
            images.Images.SetKeyName(26, "");
            images.Images.SetKeyName(27, "");
            images.Images.SetKeyName(28, "");
            images.Images.SetKeyName(29, "");
            images.Images.SetKeyName(30, "");
            images.Images.SetKeyName(31, "");
            images.Images.SetKeyName(32, "");
            // 
            // bnOK1
            // 
            bnOK1.FlatAppearance.BorderSize = 0;
            bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            bnExit1.FlatAppearance.BorderSize = 0;
            bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            panelHeader.Size = new Size(656, 20);
            // 
            // stInfo
            // 
            stInfo.Location = new Point(0, 610);
            stInfo.Size = new Size(656, 0);
            // 
            // statusBarPanel2
            // 
            statusBarPanel2.Width = 536;
            // 
            // lblTitle
            // 
            lblTitle.Size = new Size(656, 20);
            lblTitle.Text = "Danh Sách Mã Đề Thi";
            // 
            // grid
            // 
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.BackgroundColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            grid.ColumnHeadersHeight = 30;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Columns.AddRange(new DataGridViewColumn[] { mautin, made, Column1 });
            grid.ContextMenuStrip = popupMain;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            grid.DefaultCellStyle = dataGridViewCellStyle3;
            grid.Location = new Point(12, 31);
            grid.Name = "grid";
            grid.RowHeadersWidth = 20;
            grid.Size = new Size(632, 521);
            grid.TabIndex = 1;
            grid.CellValidated += grid_CellValidated;
            grid.CellValidating += grid_CellValidating;
            grid.CurrentCellChanged += grid_CurrentCellChanged;
            grid.RowsRemoved += grid_RowsRemoved;
            grid.SelectionChanged += grid_SelectionChanged;
            grid.UserDeletedRow += grid_UserDeletedRow;
            // 
            // mautin
            // 
            mautin.DataPropertyName = "mautin";
            mautin.HeaderText = "STT";
            mautin.Name = "mautin";
            mautin.ReadOnly = true;
            mautin.Width = 50;
            // 
            // made
            // 
            made.DataPropertyName = "made";
            made.HeaderText = "Mã đề";
            made.Name = "made";
            made.Width = 70;
            // 
            // Column1
            // 
            Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column1.HeaderText = "";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // popupMain
            // 
            popupMain.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            popupMain.Items.AddRange(new ToolStripItem[] { mnuAdd, toolStripMenuItem1, mnuDel });
            popupMain.Name = "popupMain";
            popupMain.Size = new Size(116, 54);
            popupMain.Opening += popupMain_Opening;
            // 
            // mnuAdd
            // 
            mnuAdd.Image = Properties.Resources.add;
            mnuAdd.Name = "mnuAdd";
            mnuAdd.Size = new Size(115, 22);
            mnuAdd.Text = "Thêm đề";
            mnuAdd.Click += mnuAdd_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(112, 6);
            // 
            // mnuDel
            // 
            mnuDel.Image = Properties.Resources.DELETE;
            mnuDel.Name = "mnuDel";
            mnuDel.Size = new Size(115, 22);
            mnuDel.Text = "Xóa đề";
            mnuDel.Click += mnuDel_Click;
            // 
            // bnSynFromTask
            // 
            bnSynFromTask.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bnSynFromTask.Arrow = MirenoMenuButton.e_arrow.None;
            bnSynFromTask.BackColor = Color.Transparent;
            bnSynFromTask.ColorBase = Color.FromArgb(186, 209, 240);
            bnSynFromTask.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnSynFromTask.ColorOn = Color.FromArgb(255, 214, 78);
            bnSynFromTask.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnSynFromTask.ColorPress = Color.FromArgb(255, 128, 0);
            bnSynFromTask.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnSynFromTask.FadingSpeed = 35;
            bnSynFromTask.FlatAppearance.BorderSize = 0;
            bnSynFromTask.FlatStyle = FlatStyle.Flat;
            bnSynFromTask.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnSynFromTask.Image = (Image)resources.GetObject("bnSynFromTask.Image");
            bnSynFromTask.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnSynFromTask.ImageOffset = 0;
            bnSynFromTask.IsPressed = false;
            bnSynFromTask.KeepPress = false;
            bnSynFromTask.Location = new Point(247, 572);
            bnSynFromTask.MaxImageSize = new Point(0, 0);
            bnSynFromTask.MenuPos = new Point(0, 0);
            bnSynFromTask.Name = "bnSynFromTask";
            bnSynFromTask.Radius = 4;
            bnSynFromTask.ShowBase = MirenoMenuButton.e_showbase.No;
            bnSynFromTask.Size = new Size(122, 26);
            bnSynFromTask.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnSynFromTask.SplitDistance = 0;
            bnSynFromTask.TabIndex = 4;
            bnSynFromTask.Text = "Đồng bộ từ bài thi";
            bnSynFromTask.Title = "";
            bnSynFromTask.UseVisualStyleBackColor = true;
            bnSynFromTask.Click += bnSynFromTask_Click;
            // 
            // bnExit
            // 
            bnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnExit.Arrow = MirenoMenuButton.e_arrow.None;
            bnExit.BackColor = Color.Transparent;
            bnExit.ColorBase = Color.FromArgb(186, 209, 240);
            bnExit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnExit.ColorOn = Color.FromArgb(255, 214, 78);
            bnExit.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnExit.ColorPress = Color.FromArgb(255, 128, 0);
            bnExit.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnExit.FadingSpeed = 35;
            bnExit.FlatAppearance.BorderSize = 0;
            bnExit.FlatStyle = FlatStyle.Flat;
            bnExit.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnExit.ForeColor = Color.Navy;
            bnExit.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnExit.Image = Properties.Resources.back;
            bnExit.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnExit.ImageOffset = 0;
            bnExit.IsPressed = false;
            bnExit.KeepPress = false;
            bnExit.Location = new Point(572, 572);
            bnExit.MaxImageSize = new Point(0, 0);
            bnExit.MenuPos = new Point(0, 0);
            bnExit.Name = "bnExit";
            bnExit.Radius = 4;
            bnExit.ShowBase = MirenoMenuButton.e_showbase.No;
            bnExit.Size = new Size(72, 26);
            bnExit.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnExit.SplitDistance = 0;
            bnExit.TabIndex = 6;
            bnExit.Text = "Trở về";
            bnExit.Title = "";
            bnExit.UseVisualStyleBackColor = true;
            bnExit.Click += bnExit_Click;
            // 
            // bnOK
            // 
            bnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnOK.Arrow = MirenoMenuButton.e_arrow.None;
            bnOK.BackColor = Color.Transparent;
            bnOK.ColorBase = Color.FromArgb(186, 209, 240);
            bnOK.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnOK.ColorOn = Color.FromArgb(255, 214, 78);
            bnOK.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnOK.ColorPress = Color.FromArgb(255, 128, 0);
            bnOK.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnOK.FadingSpeed = 35;
            bnOK.FlatAppearance.BorderSize = 0;
            bnOK.FlatStyle = FlatStyle.Flat;
            bnOK.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bnOK.ForeColor = Color.Navy;
            bnOK.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnOK.ImageIndex = 12;
            bnOK.ImageList = images;
            bnOK.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnOK.ImageOffset = 0;
            bnOK.IsPressed = false;
            bnOK.KeepPress = false;
            bnOK.Location = new Point(494, 572);
            bnOK.MaxImageSize = new Point(0, 0);
            bnOK.MenuPos = new Point(0, 0);
            bnOK.Name = "bnOK";
            bnOK.Radius = 4;
            bnOK.ShowBase = MirenoMenuButton.e_showbase.No;
            bnOK.Size = new Size(72, 26);
            bnOK.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnOK.SplitDistance = 0;
            bnOK.TabIndex = 5;
            bnOK.Text = "Lưu";
            bnOK.Title = "";
            bnOK.UseVisualStyleBackColor = true;
            bnOK.Click += bnOK_Click;
            // 
            // bnImport
            // 
            bnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bnImport.Arrow = MirenoMenuButton.e_arrow.None;
            bnImport.BackColor = Color.Transparent;
            bnImport.ColorBase = Color.FromArgb(186, 209, 240);
            bnImport.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnImport.ColorOn = Color.FromArgb(255, 214, 78);
            bnImport.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnImport.ColorPress = Color.FromArgb(255, 128, 0);
            bnImport.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnImport.FadingSpeed = 35;
            bnImport.FlatAppearance.BorderSize = 0;
            bnImport.FlatStyle = FlatStyle.Flat;
            bnImport.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnImport.Image = Properties.Resources.import;
            bnImport.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnImport.ImageOffset = 0;
            bnImport.IsPressed = false;
            bnImport.KeepPress = false;
            bnImport.Location = new Point(12, 572);
            bnImport.MaxImageSize = new Point(0, 0);
            bnImport.MenuPos = new Point(0, 0);
            bnImport.Name = "bnImport";
            bnImport.Radius = 4;
            bnImport.ShowBase = MirenoMenuButton.e_showbase.No;
            bnImport.Size = new Size(68, 26);
            bnImport.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnImport.SplitDistance = 0;
            bnImport.TabIndex = 2;
            bnImport.Text = "Import";
            bnImport.Title = "";
            bnImport.UseVisualStyleBackColor = true;
            bnImport.Click += bnImport_Click;
            // 
            // bnSyn
            // 
            bnSyn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bnSyn.Arrow = MirenoMenuButton.e_arrow.None;
            bnSyn.BackColor = Color.Transparent;
            bnSyn.ColorBase = Color.FromArgb(186, 209, 240);
            bnSyn.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            bnSyn.ColorOn = Color.FromArgb(255, 214, 78);
            bnSyn.ColorOnStroke = Color.FromArgb(196, 177, 118);
            bnSyn.ColorPress = Color.FromArgb(255, 128, 0);
            bnSyn.ColorPressStroke = Color.FromArgb(128, 64, 0);
            bnSyn.FadingSpeed = 35;
            bnSyn.FlatAppearance.BorderSize = 0;
            bnSyn.FlatStyle = FlatStyle.Flat;
            bnSyn.GroupPos = MirenoMenuButton.e_groupPos.None;
            bnSyn.Image = (Image)resources.GetObject("bnSyn.Image");
            bnSyn.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            bnSyn.ImageOffset = 0;
            bnSyn.IsPressed = false;
            bnSyn.KeepPress = false;
            bnSyn.Location = new Point(86, 572);
            bnSyn.MaxImageSize = new Point(0, 0);
            bnSyn.MenuPos = new Point(0, 0);
            bnSyn.Name = "bnSyn";
            bnSyn.Radius = 4;
            bnSyn.ShowBase = MirenoMenuButton.e_showbase.No;
            bnSyn.Size = new Size(155, 26);
            bnSyn.SplitButton = MirenoMenuButton.e_splitbutton.No;
            bnSyn.SplitDistance = 0;
            bnSyn.TabIndex = 3;
            bnSyn.Text = "Đồng bộ từ phần trộn đề";
            bnSyn.Title = "";
            bnSyn.UseVisualStyleBackColor = true;
            bnSyn.Click += bnSyn_Click;
            // 
            // nodeTextBox2
            // 
            nodeTextBox2.DataPropertyName = "Nbr";
            nodeTextBox2.MaskedTexBox = null;
            // 
            // nodeTextBox1
            // 
            nodeTextBox1.Column = 1;
            nodeTextBox1.DataPropertyName = "Descr";
            nodeTextBox1.MaskedTexBox = null;
            // 
            // nodeTextBox3
            // 
            nodeTextBox3.Column = 2;
            nodeTextBox3.DataPropertyName = "NoOfQuestion";
            nodeTextBox3.MaskedTexBox = null;
            nodeTextBox3.TextAlign = HorizontalAlignment.Right;
            // 
            // nodeTextBox4
            // 
            nodeTextBox4.Column = 3;
            nodeTextBox4.DataPropertyName = "NoOfSwap";
            nodeTextBox4.MaskedTexBox = null;
            nodeTextBox4.TextAlign = HorizontalAlignment.Right;
            // 
            // MSwapList
            // 
            ClientSize = new Size(656, 610);
            Controls.Add(bnSynFromTask);
            Controls.Add(grid);
            Controls.Add(bnExit);
            Controls.Add(bnOK);
            Controls.Add(bnImport);
            Controls.Add(bnSyn);
            Name = "MSwapList";
            Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            FormClosing += MSwapList_FormClosing;
            Load += MSwapList_Load;
            Controls.SetChildIndex(gLine1, 0);
            Controls.SetChildIndex(LineLabel, 0);
            Controls.SetChildIndex(bnOK1, 0);
            Controls.SetChildIndex(bnExit1, 0);
            Controls.SetChildIndex(bnSyn, 0);
            Controls.SetChildIndex(panelHeader, 0);
            Controls.SetChildIndex(bnImport, 0);
            Controls.SetChildIndex(bnOK, 0);
            Controls.SetChildIndex(stInfo, 0);
            Controls.SetChildIndex(bnExit, 0);
            Controls.SetChildIndex(grid, 0);
            Controls.SetChildIndex(bnSynFromTask, 0);
            panelHeader.ResumeLayout(false);
            ((ISupportInitialize)statusBarPanel1).EndInit();
            ((ISupportInitialize)statusBarPanel2).EndInit();
            lblTitle.ResumeLayout(false);
            ((ISupportInitialize)grid).EndInit();
            popupMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
