/*
 * A Windows Forms dialog that shows the knowledge classes of the current subject as grid rows,
 * with question-count columns built at run time, and works in two modes chosen by IsChosen. In
 * edit mode each class has one count column; an empty matrix gets NoOfQuestions split evenly, and
 * OK deletes and re-inserts the matrix's MatrixDetail rows. In chosen mode each class keeps its
 * stored total in SumRow, and the track1 slider spreads that total across difficulty columns
 * c1..c5, limited by how many questions the bank holds per class and level (QInfo); callers read
 * the result through MatrixData. Loading runs CreateTmp, then LoadMatrix, then binds the grid and,
 * in chosen mode, runs LoadQInfo and SetMatrix. The group-question flag lives in the Tag of each
 * row's column-3 cell until it is copied into GroupYN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using System.Data;
using SelvaRa.Common;
using System.Collections;

namespace SelvaRa.QBank
{
    public partial class MatrixDetail : FormBase
    {
        //khi lưu thì vào bảng MatrixDetail
        //thẻ MatrixDetail => table
        public Guid MatrixID;
        /// <summary>
        /// DataTable column names made by CreateTmp; colText holds the matching headers in the same
        /// order, and save, count and load all walk this list.
        /// </summary>
        string[] colList;
        string[] colText;
        /// <summary>
        /// Taken from Matrix.NoOfQuestions; grdMain_CellValidating keeps the grid total at or below
        /// it, and AssignDefault splits it across classes.
        /// </summary>
        int NoOfQuestion = 0;
        /// <summary>
        /// Index of the first generated count column. Column 3 is the first one in edit mode; in
        /// chosen mode it is 4, because SumRow stays at index 3.
        /// </summary>
        int startCol = 3;
        /// <summary>
        /// Shape of the columns, set by CreateTmp: 0 is a single count, 1 is by difficulty, 2 is by
        /// mentality type, 3 is both; SaveMatrix picks its insert statement from it.
        /// </summary>
        int m_Type = 0;
        /// <summary>
        /// Cell last right-clicked in column 3; the group menu item writes its check state into
        /// this cell's Tag.
        /// </summary>
        DataGridViewCell CurrentCell = null;
        /// <summary>
        /// Maps a ClassID to an int[6]: slot 0 is the count the matrix needs for that class, and
        /// slots 1..5 are the available questions at each difficulty level.
        /// </summary>
        Hashtable QInfo=new Hashtable();

        public MatrixDetail()
        {
            InitializeComponent();

        }
        void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public void SetReadOnly()
        {
            bnOK1.Enabled = false;
        }


        /// <summary>
        /// Must be set before the form loads, since MatrixDetail_Load reads it to pick startCol and
        /// the mode.
        /// </summary>
        public bool IsChosen
        {
            get;set;
        }

        private void MatrixDetail_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // startCol must be known before CreateTmp runs, since CreateTmp drops every grid
            // column from that index on.
            startCol = this.IsChosen ? 4 : 3;

            // With no difficulty levels defined, the option is switched off so the form cannot
            // spread totals by level.
            if (DbConnect.Select("Select 1 From DiffDegree", DbConnect.CnMain).Rows.Count == 0)
            {
                optDiff.Enabled = false;
                optDiff.Checked = false;
            }
            if (DbConnect.Select("Select 1 From MentalityType Where SubjectID=@0", DbConnect.CnMain
                , PublicVars.CurPaperInfo.SubID).Rows.Count == 0)
            {
                optMental.Enabled = false;
                optMental.Checked = false;
            }

            BuidMatrixList();
            // Chosen mode needs a stored matrix to pick from; without one the form closes and
            // opens the matrix list instead.
            if (cboLoad.Items.Count == 0 && this.IsChosen)
            {
                ElteLor.Windows.Forms.MsgBox.Show("Chưa có ma trận (hoặc chưa nhập ma trận detail) cho môn học này.");

                this.Close();
                this.Refresh();
                MatrixList m = new MatrixList();
                ShowForm(m);
            }
            else
            {
                this.pnlTrack.Visible = IsChosen;
                this.optDiff.Visible = IsChosen;
                this.chkFreeOnly.Visible = IsChosen;
                LoadMatrixInfo();
                this.ResumeLayout();
            }
        }
        //when load only matrix
        private void LoadMatrixInfo()
        {
            // Only reads the combo when no MatrixID was set by the caller; bnLoad_Click sets the
            // field first, so it can load another matrix.
            if (this.MatrixID == Guid.Empty)
                this.MatrixID = new Guid(cboLoad.SelectedValue.AsString());
            DataTable tb = DbConnect.Select("Select * From Matrix Where MatrixID=@0", DbConnect.CnMain, this.MatrixID);
            // Expects exactly one Matrix row to exist; Rows[0] is read without a check.
            this.txtPaperID.Text = tb.Rows[0]["MatrixNbr"].AsString() ;
            this.txtPaperDescr.Text = tb.Rows[0]["Descr"].AsString();
            this.NoOfQuestion = Convert.ToInt32(tb.Rows[0]["NoOfQuestions"]);
            
            DataTable source = this.CreateTmp(grdMain, false, this.IsChosen);

            this.LoadMatrix(source, Guid.Empty);

            this.grdMain.DataSource = source;
            // In edit mode the per-row total is not shown, so that grid column is removed after
            // binding.
            if (!this.IsChosen)
                grdMain.Columns.Remove("SumRow");
            else 
            {
                this.LoadQInfo();
                if (optDiff.Checked)
                    this.SetMatrix(3);
            }

            // Called with null arguments only to refresh the total label; the cell-blanking part
            // is skipped when e is null.
            grdMain_CellValidated(null, null);
            
            SetToolTip();

            #region câu hỏi nhóm
            // Runs after SetToolTip, so the Tag on column 3 ends up holding each row's own GroupYN
            // from the bound table. DefaultView is indexed by grid row, which assumes the grid is
            // not sorted differently from the view.
            ColumnDrop();
            foreach (DataGridViewRow r in grdMain.Rows)
            {
                r.Cells[3].Tag = ((grdMain.DataSource as DataTable).DefaultView[r.Index]["GroupYN"].ToString()=="True");
            }
            #endregion

        }
        /// <summary>
        /// Spreads NoOfQuestion over the classes, with one extra question for each of the first
        /// remainder rows. Example: 10 questions over 3 classes gives base 3 and remainder 1, so
        /// the rows get 4, 3 and 3. Writes only column "c", which exists only in the single-count
        /// layout.
        /// </summary>
        private void AssignDefault(DataTable tb)
        {
            if (tb.Rows.Count == 0)
                return;
            int noOfClass = tb.Rows.Count;
            int classBase = 0;
            int reArrange = 0;
            classBase = NoOfQuestion / noOfClass;
            reArrange = NoOfQuestion % noOfClass;
            int diffValue;
            foreach (DataRow r in tb.Rows)
            {
                diffValue = (reArrange-- > 0 ? 1 : 0);
                r["c"] = classBase + diffValue ;
            }

        }


        /// <summary>
        /// lấy thông tin số lượng câu hỏi theo từng nhóm...
        /// gắn vào tooltip của từng cell
        /// </summary>
        private void SetToolTip()
        {
            DataTable tb ;
            string tip;
            foreach (DataGridViewRow r in grdMain.Rows)
            {
                // Runs four queries per row for every count column, so the cost grows with both
                // rows and columns. The GroupYN lookup takes the first MatrixDetail row for the
                // class, from any matrix.
                for (int i = startCol; i < grdMain.ColumnCount; i++)
                {
                    // không cache vì ko cần nữa
                    tb = DbConnect.Select("Select Count(QuestionNbr) From Question Where ClassID=@0", DbConnect.CnMain, new Guid(r.Cells[2].Value.AsString()));
                    tip = "Tổng số câu: " + tb.Rows[0][0].AsString();
                    tb = DbConnect.Select("Select Count(QuestionNbr) From Question Where ifnull(GroupYN,0)=1 And ClassID=@0", DbConnect.CnMain, new Guid(r.Cells[2].Value.AsString()));
                    tip += "\nSố câu hỏi nhóm: " + tb.Rows[0][0].AsString();
                    // Counts questions whose parent question belongs to this class.
                    tb = DbConnect.Select("Select Count(QuestionID) From Question c Where Exists (Select 0 From Question Where c.ParentID=QuestionID And ClassID=@0)", DbConnect.CnMain, new Guid(r.Cells[2].Value.AsString()));
                    r.Cells[i].ToolTipText = tip + "\nSố câu hỏi con: " + tb.Rows[0][0].AsString() ;
                    tb = DbConnect.Select("Select GroupYN From MatrixDetail Where ClassID=@0", DbConnect.CnMain, new Guid(r.Cells[2].Value.AsString()));
                    if (tb.Rows.Count > 0)
                        r.Cells[i].Tag = (tb.Rows[0][0].AsString()=="1");
                }
            }
        }
        
        /// <summary>
        /// create a table for source of grid
        /// </summary>
        /// <returns></returns>
        public DataTable CreateTmp(DataGridView grid, bool mental, bool degree)
        {
            // SumRow is selected as the constant 0 so chosen mode has a column to hold each
            // class's stored total.
            DataTable tb = DbConnect.Select("Select ClassID, ClassNbr, Descr, 0 as SumRow From QClass Where SubjectID=@0 Order By SubjectID, ClassNbr", DbConnect.CnMain, PublicVars.CurPaperInfo.SubID);
            DataTable diff = DbConnect.Select("Select * from DiffDegree Order By DiffID", DbConnect.CnMain);
            DataTable mentalTb = DbConnect.Select("Select * From MentalityType Where SubjectID=@0", DbConnect.CnMain, PublicVars.CurPaperInfo.SubID);
            string collist;
            int i = 0;
            //build column list
            if (mental & degree)
            {
                m_Type = 3;
                colList = new string[diff.Rows.Count * mentalTb.Rows.Count];
                colText = new string[diff.Rows.Count * mentalTb.Rows.Count];
                foreach (DataRow m in mentalTb.Rows)
                    foreach (DataRow d in diff.Rows)
                    {
                        // Names take the form "c<MentalityTypeID>_<DiffID>"; the other layouts use
                        // "c<MentalityTypeID>", "c<DiffID>" or just "c".
                        collist = "c" + m["MentalityTypeID"].AsString() + "_" + d["DiffID"].ToString();
                        colText[i] = m["MentalityTypeNbr"].AsString() + "/" + d["Descr"].AsString();
                        
                        colList[i++] = collist;
                    }
            }
            else if (mental)
            {
                colList = new string[mentalTb.Rows.Count];
                colText = new string[mentalTb.Rows.Count];
                m_Type = 2;
                foreach (DataRow d in mentalTb.Rows)
                {
                    collist = "c" + d["MentalityTypeID"].AsString();
                    colText[i] = d["MentalityTypeNbr"].AsString();
                    colList[i++] = collist;

                }
            }
            else if (degree)
            {
                colList = new string[diff.Rows.Count];
                colText = new string[diff.Rows.Count];
                m_Type = 1;
                foreach (DataRow d in diff.Rows)
                {
                    collist = "c" + d["DiffID"].AsString();
                    colText[i] = d["Descr"].AsString();
                    colList[i++] = collist;
                }
            }
            else
            {
                colList = new string[] { "c" };
                colText = new string[] { "Số câu" };
                m_Type = 0;
            }
            // remove column
            while (grid.Columns.Count > this.startCol)
            {
                grid.Columns.RemoveAt(this.startCol);
            }

            foreach (string s in colList)
            {
                tb.Columns.Add(s, typeof(int));
                // Default 0 keeps new cells numeric, so sums and comparisons do not start from
                // DBNull.
                tb.Columns[s].DefaultValue = 0;
            }
            i = 0;
            int n = 0;
            foreach (string s in colList)
            {
                DataGridViewColumn c = new DataGridViewTextBoxColumn() { HeaderText = colText[i++], DataPropertyName = s };
                n = grid.Columns.Add(c);
                grid.Columns[n].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                grid.Columns[n].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            // The hidden GroupYN checkbox column is always added last; ColumnDrop relies on this
            // and stops one column short of the end.
            tb.Columns.Add("GroupYN", typeof(bool));
            grid.Columns.Add(new DataGridViewCheckBoxColumn() { DataPropertyName = "GroupYN", Visible = false });

            return tb;
        }

        /// <summary>
        /// Fills source from the MatrixDetail rows of MatrixID, or of pidFrom when that is not
        /// empty. A stored Num goes into "c" in edit mode and into SumRow in chosen mode. When a
        /// class has several detail rows, the last one read wins.
        /// </summary>
        public void LoadMatrix(DataTable source, Guid pidFrom)
        {
            Guid id = this.MatrixID;
            if (pidFrom != Guid.Empty)
                id = pidFrom;
            // The key on ClassID carries into any Clone or Copy of this table; MatrixData drops it
            // before adding several rows per class.
            source.PrimaryKey = new DataColumn[] { source.Columns["ClassID"] }; 
            DataTable matrixtb = DbConnect.Select("Select * From MatrixDetail Where MatrixID=@0", DbConnect.CnMain, id);
            // A new matrix with no details gets the even default split, but only in edit mode.
            if (pidFrom == Guid.Empty && matrixtb.Rows.Count == 0)
            {
                //for all classes 
                if (!this.IsChosen)   // khong the mo phong trong list chon
                    AssignDefault(source);
            }
            else
            {
                foreach (DataRow r in source.Rows)
                {
                    foreach (string s in colList)
                    {
                        // Zeroes every count cell before the stored values are applied, so classes
                        // missing from the matrix show 0.
                        r[s] = 0;
                    }
                }
                DataRow[] rs;
                foreach (DataRow r in matrixtb.Rows)
                {
                    rs = source.Select("ClassID=Convert('" + r["ClassID"].ToString() + "','System.Guid')");
                    if (rs.Length == 0) continue;
                    if (!this.IsChosen)
                        rs[0]["c"] = r["Num"];
                    else
                        rs[0]["SumRow"] = r["Num"];
                    rs[0]["GroupYN"] = r["GroupYN"];
                }
            }
        }

        private void BuidMatrixList()
        {
            // Lists only matrices of the current subject that have at least one detail row, shown
            // as "MatrixNbr-Descr".
            string msql = "Select distinct a.MatrixID,MatrixNbr||'-'||Descr as D From Matrix a, MatrixDetail b Where a.MatrixID=b.MatrixID And a.SubjectID=@0";
            cboLoad.DataSource = DbConnect.Select(msql, DbConnect.CnMain, PublicVars.CurPaperInfo.SubID);
            cboLoad.DisplayMember = "D";
            cboLoad.ValueMember = "MatrixID";
        }
        /// <summary>
        /// when check or uncheck on option mental
        /// </summary>
        private void optMental_CheckedChanged(object sender, EventArgs e)
        {
        }

        void SaveGroupYN()
        {
            bool GroupYN = false;
            foreach (DataGridViewRow r in grdMain.Rows)
            {
                // The flag comes from the Tag on column 3; a Tag that is not true saves as 0.
                GroupYN = (true.Equals(r.Cells[3].Tag));
                // trong table matrixdetail ko co ban ghi nao thi ko cap nhat duoc
                DbConnect.ExecSql("Update MatrixDetail Set GroupYN=" + (GroupYN ? 1 : 0)
                    + " Where ClassID=@0 And MatrixID=@1 ", DbConnect.CnMain, 
                    new Guid ( r.Cells[2].Value.AsString()), MatrixID);
            }
        }
        void SaveMatrix()
        {
            DbConnect.ExecSql("Delete From MatrixDetail Where MatrixID=@0", DbConnect.CnMain, MatrixID);
            DataTable matrix = (DataTable)grdMain.DataSource;
            string sql, sql1;
            foreach (DataRow dr in matrix.Rows)
            {
                foreach (string s in this.colList)
                {
                    // Cells blanked to DBNull by grdMain_CellValidated give an empty string here,
                    // so they are skipped rather than passed to Convert.
                    if (!string.IsNullOrEmpty(dr[s].ToString()) && Convert.ToInt32(dr[s]) > 0)
                    {
                        sql1 = "@0,@1,@3,0";
                        switch (this.m_Type)
                        {
                            case 0:
                                sql = "Insert Into MatrixDetail(MatrixID,ClassID,Num,Type)" +
                                            " Values(" + sql1 + ") "; 
                                break;
                            case 2: // mental
                                sql = "Insert Into MatrixDetail(MatrixID,ClassID,Num,Type,MentalID)" +
                                            " Values(" + sql1 + ",@2) "; 
                                break;
                            case 1: //diff
                                sql = "Insert Into MatrixDetail(MatrixID,ClassID,Num,Type,DiffID)" +
                                            " Values(" + sql1 + "," + s.Substring(1) + ") "; 
                                break;
                            case 3://both
                                sql = "Insert Into MatrixDetail(MatrixID,ClassID,Num,Type,MentalID,DiffID)" +
                                            " Values(" + sql1 + ",@2," + s.Substring(1+s.Length/2) + ") "; 
                                break;
                            default:
                                sql = "";
                                break;
                        }

                        // Guid.Empty is passed for layouts 0 and 1, whose SQL does not use @2.
                        Guid g=this.m_Type<=1? Guid.Empty:(this.m_Type==3?new Guid(s.Substring(1,s.Length/2)):new Guid(s.Substring(1)));
                        DbConnect.ExecSql(sql, DbConnect.CnMain, this.MatrixID, dr["ClassID"], g, dr[s]);
                    }
                }


            }
            // Must come after the inserts, because the update only touches rows that exist and the
            // delete above removed them all.
            SaveGroupYN();
        }

        protected override void RunCmdDefault()
        {
            // Chosen mode writes nothing; the caller reads MatrixData after the Yes result.
            if (this.IsChosen)
            {

            }
            else
                SaveMatrix();
            base.DialogResult = DialogResult.Yes;
        }
        private void bnOK_Click(object sender, EventArgs e)
        {

            RunCmdDefault();
        }
        private void bnLoad_Click(object sender, EventArgs e)
        {
            if ((cboLoad.SelectedIndex < 0))
                return;
            MatrixID = new Guid(cboLoad.SelectedValue.AsString());
            LoadMatrixInfo();
        }

        /// <summary>
        /// Adds up every colList cell in every row. Cells that fail to convert, such as DBNull, are
        /// skipped by the catch. In chosen mode this sums the level columns, not SumRow.
        /// </summary>
        public int  CountQuest( DataGridView g)
        {
            int sum = 0;
            DataTable tb = (DataTable)g.DataSource;
            foreach (DataRow r in tb.Rows)
            {
                for (int i = 0; i < colList.Length; i++)
                {
                    try
                    {
                        sum += Convert.ToInt32(r[colList[i]]);
                    }
                    catch { }
                }

            }
            return sum; 
        }
        private void grdMain_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

            int sum = CountQuest(grdMain);
            this.txtSum.Text = sum.AsString();
            // nulllize cell
            try
            {
                // Value.Equals(0) matches a boxed Int32 zero, the type of the count columns, so
                // zero cells show blank instead of 0.
                if ((e != null) && (grdMain[e.ColumnIndex, e.RowIndex].Value == null ? false :  grdMain[e.ColumnIndex, e.RowIndex].Value.Equals( 0)))
                {

                    grdMain[e.ColumnIndex, e.RowIndex].Value = System.DBNull.Value;
                }


            }
            catch { }
        }

        /// <summary>
        /// Rejects text that is not a whole number from 0 to 65535, since Convert.ToUInt16 throws
        /// for it and the catch reports the error. It also rejects any edit that would push the
        /// total over NoOfQuestion. Example: with a limit of 40, a total of 35 and a cell changing
        /// from 5 to 12, the new total is 35 + 12 - 5 = 42, so the edit is cancelled.
        /// </summary>
        private void grdMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            try
            {
                if (e.ColumnIndex < this.startCol) return;
                // check value
                if (!string.IsNullOrEmpty(e.FormattedValue.AsString()))
                {
                    ushort v = Convert.ToUInt16(e.FormattedValue);
                    // after validate
                    // count are questions
                    int preValue = StringFunctions.ParseInt(grdMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, 0);
                    int curVal = CountQuest(grdMain);
                    if (curVal + v - preValue > NoOfQuestion)
                    {
                        MsgBox.Show(string.Format("Số câu hỏi chọn {0} đã vượt quá {1}!", curVal + v - preValue, NoOfQuestion));
                        e.Cancel = true;
                    }

                }
            }
            catch
            {
                MsgBox.Show("Nhập vào số nguyên dương!");
                e.Cancel = true;
            }
        }


        #region cau hoi nhom
        private void grdMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared on every click, so the menu shows only when the right-click lands on a
            // column-3 cell.
            this.grdMain.ContextMenuStrip = null;
            DataGridView.HitTestInfo info = grdMain.HitTest(e.X, e.Y);
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (info.Type == DataGridViewHitTestType.Cell && info.ColumnIndex == 3)
                {
                    CurrentCell = grdMain[info.ColumnIndex, info.RowIndex];
                    CurrentCell.Selected = true;
                    // Setting Checked raises mnuGroupYN_CheckedChanged, which writes the same
                    // value back to the Tag just chosen.
                    mnuGroupYN.Checked = (true.Equals(CurrentCell.Tag));
                    this.grdMain.ContextMenuStrip = this.contextMenuStrip1;
                }   
            }

        }

        private void mnuGroupYN_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentCell != null)
                CurrentCell.Tag = this.mnuGroupYN.Checked;
        }

        #endregion

        /// <summary>
        /// Fills QInfo with the count each class needs, from the first MatrixDetail row for that
        /// class. It then adds the bank's non-group question count per class and DiffID, limited to
        /// questions whose Used is null or not above 0 when chkFreeOnly is checked. DiffID is used
        /// directly as an array index, so it must lie between 1 and 5. Classes not in the matrix
        /// are ignored.
        /// </summary>
        private void LoadQInfo()
        {
            int[] a;// 1-5
            // lay so cau can co
            DataTable tb = DbConnect.Select("Select ClassID, num From MatrixDetail Where MatrixID=@0", DbConnect.CnMain, this.MatrixID);
            QInfo.Clear();
            foreach (DataRow r in tb.Rows)
            {
                if (!QInfo.ContainsKey(r["ClassID"]))
                {
                    a = new int[6];
                    QInfo.Add(r["ClassID"], a);
                    a[0] = Convert.ToInt32(r["num"]);
                }
            }
            // lay so cau hoi trong bank
            string sql = @"Select ClassID, DiffID, count(questionnbr) as num From Question Where OSubjectID=@0 And ifnull(GroupYN,0)<>1 ";
            // cau hoi chua ra doi
            if (chkFreeOnly.Checked)
                sql += "And case when Used is null then 0 else Used end<=0 ";
            sql += "Group By ClassID,DiffID";
            tb = DbConnect.Select(sql, DbConnect.CnMain, PublicVars.CurPaperInfo.SubID);
            foreach (DataRow r in tb.Rows)
            {
                if (QInfo.ContainsKey(r["ClassID"]))
                {
                    a = (int[])QInfo[r["ClassID"]];
                    a[Convert.ToInt16(r["DiffID"])] = Convert.ToInt32(r["num"]);
                }
            }
            
        }
        /// <summary>
        /// Returns twice the question-weighted average level over rows with SumRow above 0, rounded
        /// by Convert.ToInt32, which rounds halves to even; this matches the slider's scale.
        /// Example: c1 = 1 and c3 = 3 give (1 + 9) / 4 = 2.5, times 2 is 5. With no counts it
        /// returns 6, the middle of the scale.
        /// </summary>
        private int CalcDiff()
        {
            double d = 0;
            double n = 0;
            DataTable tb = (DataTable)grdMain.DataSource;
            foreach(DataRow r in tb.Rows)
            {
                try
                {
                    if (Convert.ToInt32(r["SumRow"]) > 0)
                    {
                        for (int i = 1; i <= 5; i++)
                        {
                            d += Convert.ToInt32(r["c" + i.AsString()]) * i;
                            n += Convert.ToInt32(r["c" + i.AsString()]);
                        }
                    }
                }
                catch { }
            }
            if (n > 0)
                return Convert.ToInt32((d / n) * 2);
            else return 6;
        }

        /// <summary>
        /// Reshapes every class in QInfo toward the target level and writes c1..c5 into its grid
        /// row. track2 then shows the level this actually produced, which can differ from track1
        /// when the bank lacks questions at some levels.
        /// </summary>
        private double SetMatrix(double diff)
        {
            int[] tmpValue=new int[6];
            double t = 0;
            DataTable tb = (DataTable)grdMain.DataSource;
            
            DataRow[] drs;
            foreach (object o in QInfo.Keys)
            {
                (QInfo[o] as int[]).CopyTo( tmpValue, 0);
                t+=SetMatrix(diff, ref tmpValue);
                // update tb
                drs = tb.Select("ClassID=Convert('" + o.AsString() + "','System.Guid')");
                if (drs.Length != 0)
                {
                    for (int i = 1; i <= 5; i++ )
                        drs[0]["c" + i.AsString()] = tmpValue[i];
                }
            }
            int v = CalcDiff();
            // update UI
            track2.Value = v;
            return v;
        }

        /// <summary>
        /// row[0] is the needed count and row[1..5] the available counts; on return row is replaced
        /// by the chosen counts and the result is the average level. The levels are 1: easiest
        /// first, rising; 1.5: half of level 1 rounded up, then rising; 4.5: half of level 5
        /// rounded up, then falling; 5 or more: hardest first, falling. Any other value spreads
        /// evenly. Example for 1: needing 5 with 2 at level 1 and 4 at level 2 gives 2 and 3.
        /// </summary>
        private double SetMatrix(double diff, ref int[] row)
        {
            int[] newRow = new int[6];
            int start = 0;

            if (diff == 1)
            {
                newRow[1] = Math.Min(row[1], row[0]);
                start = 2;
                while (SumClass(newRow) < row[0] && start < 6)
                {
                    // start++ inside the call moves to the next level after that level's count has
                    // been read; the loop ends once the need is met or level 5 has been used.
                    newRow[start] += Math.Min(row[0] - SumClass(newRow), row[start++]);
                }
            }
            else if (diff == 1.5)
            {
                newRow[1] = Math.Min((row[1] / 2) + row[1] % 2, row[0]);
                start = 2;
                while (SumClass(newRow) < row[0] && start < 6)
                {
                    newRow[start] += Math.Min(row[0] - SumClass(newRow), row[start++]);
                }
            }
            else if (diff == 4.5)
            {
                newRow[5] = Math.Min((row[5] / 2) + row[5] % 2, row[0]);
                start = 4;
                while (SumClass(newRow) < row[0] && start > 0)
                {
                    newRow[start] += Math.Min(row[0] - SumClass(newRow), row[start--]);
                }
            }
            else if (diff >= 5)
            {
                newRow[5] = Math.Min(row[5], row[0]);
                start = 4;
                while (SumClass(newRow) < row[0] && start > 0)
                {
                    newRow[start] += Math.Min(row[0] - SumClass(newRow), row[start--]);
                }
            }
            else
            {
                int value = 0;
                for (start = 1; start <= 5; start++)
                {
                    // The first pass gives each level up to one fifth of the need, limited by what
                    // is available, and takes it out of row.
                    value = Math.Min(row[start], row[0] / 5);
                    newRow[start] += value;
                    row[start] = Math.Max(0, row[start] - value);
                }
                start = 1;
                // The second pass adds one question per level in a cycle from 1 to 5 until the
                // need is met. ctrl caps the loop at 1000 steps for when the bank holds too few
                // questions. Example: needing 7 with 3,0,4,1,2 available, the first pass gives
                // 1,0,1,1,1 and the cycle adds levels 1, 3 and 5 to end at 2,0,2,1,2.
                for (int ctrl = 1000; SumClass(newRow) < row[0] && start<=5 && ctrl-->0; start = (start % 5) + 1)
                {
                    value=Math.Min(1,row[start]);
                    newRow[start] += value;
                    row[start] = Math.Max(0, row[start] - value);
                }
            }

            int sum = 0;
            start = 1;
            for (; start < 6; start++)
            {
                sum += start * newRow[start];
            }
            newRow[0] = row[0];
            row = newRow;
            return ((double)sum / (double)newRow[0]);
        }
        int SumClass(int[] row)
        {
            int s = 0;
            for (int i = 1; i <= 5; i++)
                s += row[i];
            return s;
        }

        private void track1_ValueChanged(object sender, EventArgs e)
        {
            // Maps the slider's 1..11 onto levels 0.5..5.5, so the designer default of 6 gives 3.
            SetMatrix( track1.Value / 2f);
        }

        private void chkFreeOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Availability changes with the filter, so the counts are reloaded before the current
            // slider value is applied again.
            LoadQInfo();
            SetMatrix(track1.Value / 2f);
        }
        public DataTable MatrixData
        {
            get
            {
                // First copies each column-3 Tag that is true into GroupYN; a false Tag leaves the
                // stored value as it was.
                DataTable d = grdMain.DataSource as DataTable;
                
                foreach (DataGridViewRow r in grdMain.Rows.OfType<DataGridViewRow>().Where(x => !x.IsNewRow))
                {
                    DataRowView dr=r.DataBoundItem as DataRowView;
                    if (true.Equals(r.Cells[3].Tag))
                        dr["GroupYN"] = true;
                }
                d.AcceptChanges();
                DataTable t;
                // Clone copies only the structure, since by-level output is built fresh below;
                // Copy keeps each class row and sets Num from SumRow.
                if (optDiff.Checked)    // xu ly lai ma tran
                    t = d.Clone();
                else t = d.Copy();
                t.Columns.Add("DiffID", typeof(int));
                t.Columns.Add("MentalID", typeof(Guid));
                t.Columns.Add("Num", typeof(int));
                // The key on ClassID from LoadMatrix would reject the several rows per class
                // produced below.
                t.PrimaryKey = new DataColumn[0];
                if (!optDiff.Checked)
                {
                    foreach (DataRow r in t.Rows)
                        r["Num"] = r["SumRow"];
                    return t;
                }
                foreach (DataGridViewRow r in grdMain.Rows.OfType<DataGridViewRow>().Where(x=>!x.IsNewRow))
                {
                    DataRowView dr = r.DataBoundItem as DataRowView;
                    int seri;
                    for (seri = 1; seri <= 5; seri++)
                    {
                        try
                        {
                            // Makes one output row per class and level with a positive count. A
                            // failure on one level, such as a missing column, skips just that
                            // level.
                            if (StringFunctions.ParseInt(dr["c" + seri.ToString()], 0)<=0) continue;
                            DataRow nr= t.NewRow();
                            nr["ClassID"] = dr["ClassID"];
                            nr["DiffID"] = seri;
                            nr["Num"] = dr["c" + seri.ToString()];
                            nr["GroupYN"] = dr["GroupYN"];
                            t.Rows.Add(nr);
                        }
                        catch (Exception)
                        {}
                    }
                }
                return t;
            }
        }

        private void optDiff_CheckedChanged(object sender, EventArgs e)
        {
            if (optDiff.Checked)
            {
                SetMatrix(track1.Value / 2f);
            }
            else
            {
                // Unchecking clears the level columns, so only SumRow totals remain in chosen
                // mode.
                DataTable tb = grdMain.DataSource as DataTable;
                foreach (DataRow r in tb.Rows)
                {
                    for (int i = 1; i <= 5; i++)
                    {
                        r["c" + i.AsString()] = 0;
                    }
                }
            }
            ColumnDrop();
            track1.Enabled = optDiff.Checked;
        }
        /// <summary>
        /// Shows or hides the generated count columns in chosen mode only, leaving out the last
        /// column, the hidden GroupYN checkbox.
        /// </summary>
        private void ColumnDrop()
        {
            if (IsChosen)
            {
                for (int i = startCol; i < grdMain.Columns.Count - 1; i++)
                    grdMain.Columns[i].Visible = optDiff.Checked;
            }
        }
    }
}
