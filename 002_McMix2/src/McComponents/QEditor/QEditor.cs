/*
 * Edits one multiple-choice question, or a group question and its children, stored in the SQLite
 * Question table, with the question text held in an embedded Word document. QEditor_Load fills the
 * class and difficulty lists and calls LoadQuest. LoadQuest fills tbMain through the adapter and
 * binds the single-question controls to it. Once Word is running, oWeb_AfterRunWord loads the
 * stored content and child rows for an edit. bnSave_Click parses the Word text into tbMain rows
 * and copies the checkbox and tree settings into them, then writes every row inside one
 * transaction. tbMain, bindData, childRows and OrginalText are shared by these steps, and
 * LoadQuest must run before any save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using SelvaRa.Common;
using ElteLor.Windows.Forms;
using SelvaRa.TreeHelper;
using SelvaRa.WordApp;
using Microsoft.Office.Interop.Word;
using Aga.Controls.Tree;
using System.Data.SQLite;

namespace SelvaRa.Question
{
    public partial class QEditor : FormBase
    {
        /// <summary>
        /// False means a new entry: LoadQuest fetches only the table schema, and a save inserts
        /// parsed rows. True means QuestionID and its children are loaded and updated. bnNew_Click
        /// sets it back to false.
        /// </summary>
        public bool IsEdited = false;
        /// <summary>
        /// Key of the question being edited. It is matched against both QuestionID and ParentID
        /// when loading, and it selects childRows. bnNew_Click replaces it with a fresh Guid.
        /// </summary>
        public Guid QuestionID;
        /// <summary>
        /// Worked out in bnSave_Click from cboClass, falling back to PublicVars.DefaultClass when
        /// nothing is selected.
        /// </summary>
        private Guid qclass;
        /// <summary>
        /// Difficulty id as text, taken from cboDiff or "3" when nothing is selected, then
        /// converted with Convert.ToInt32 when rows are stamped.
        /// </summary>
        private string diff;
        /// <summary>
        /// When not null, a save of a new entry writes this class into every row of tbMain before
        /// the per-row class rules run.
        /// </summary>
        public Guid? classID;
        /// <summary>
        /// When a caller sets this, saving a single question copies the row's five swap flags and
        /// its answer letter back onto this node.
        /// </summary>
        public QuestionNode CurrentQuestion = null;
        /// <summary>
        /// Rows whose ParentID equals QuestionID. LoadContent sorts them by ChildOrderNo so that
        /// childRows[i] pairs with tree node i in tvChild_Validated.
        /// </summary>
        private DataRow[] childRows = null;
        /// <summary>
        /// Word text captured after loading. BeforeExit compares the trimmed current text with it
        /// to decide whether to ask about unsaved changes.
        /// </summary>
        private string OrginalText = "";
        /// <summary>
        /// All rows to be written. The adapter inserts added rows and updates modified ones from
        /// this table.
        /// </summary>
        private DataTable tbMain = new DataTable();
        /// <summary>
        /// Answer count restored when "skip answers" is ticked. GetDefaultNoOfAnswers sets it to 4.
        /// </summary>
        private int miDefaultNoOfAnswers = 0;
        private int miSubjNoOfAnswersMin = 0;
        private int miSubjNoOfAnswersMax = 0;

        /// <summary>
        /// Set during an edit save when ParseHelper.Save leaves the table with more rows than
        /// before, so callers can see that the question's shape changed.
        /// </summary>
        public bool QChangeType = false;

        /// <summary>
        /// Running total of rows inserted by new-entry saves, counted only on DbConnect.Connection.
        /// </summary>
        public int InputCount = 0;
        public QEditor()
        {
            // Only the single-question tab stays visible. SelectTabPage later swaps in the group
            // tab when a loaded question is a group.
            InitializeComponent();
            tabControl1.TabPages.Remove(tabQGroup);
            tabControl1.TabPages.Remove(tabQList);
            // Both combo columns share one handler, so either tree's answer list is rebuilt from
            // the selected node's answer count.
            ctAnswer.EditorShowing += new CancelEventHandler(ctAnswer_EditorShowing);
            ctAns.EditorShowing += new CancelEventHandler(ctAnswer_EditorShowing);

            // The five swap checkboxes, in A to E order.
            skipChecks = new MirenoCheckBox[] { dbchkA1Swap, dbchkA2Swap, dbchkA3Swap, dbchkA4Swap, dbchkA5Swap };
            dbchkSkipAnswers.CheckedChanged += new EventHandler(dbchkSkipAnswers_CheckedChanged);
            dbchkSkipAnswers.EnabledChanged += new EventHandler(dbchkSkipAnswers_EnabledChanged);
        }
        #region skip answers
        private void dbchkSkipAnswers_EnabledChanged(object sender, EventArgs e)
        {
            // The answer count can be edited only while the skip checkbox is disabled.
            dbedNoOfAnswer.Enabled = !dbchkSkipAnswers.Enabled;
        }
        MirenoCheckBox[] skipChecks;
        /// <summary>
        /// Ticking skip disables the five swaps and the count, clears every swap, and resets the
        /// count to miDefaultNoOfAnswers. Unticking only re-enables them and leaves the swaps
        /// cleared.
        /// </summary>
        private void dbchkSkipAnswers_CheckedChanged(object sender, EventArgs e)
        {
            dbchkA1Swap.Enabled = !dbchkSkipAnswers.Checked;
            dbchkA2Swap.Enabled = !dbchkSkipAnswers.Checked;
            dbchkA3Swap.Enabled = !dbchkSkipAnswers.Checked;
            dbchkA4Swap.Enabled = !dbchkSkipAnswers.Checked;
            dbchkA5Swap.Enabled = !dbchkSkipAnswers.Checked;
            dbedNoOfAnswer.Enabled = !dbchkSkipAnswers.Checked;
            if (dbchkSkipAnswers.Checked)
            {
                dbchkA1Swap.Checked = false;
                dbchkA2Swap.Checked = false;
                dbchkA3Swap.Checked = false;
                dbchkA4Swap.Checked = false;
                dbchkA5Swap.Checked = false;
                dbedNoOfAnswer.Value = miDefaultNoOfAnswers;
            }
        }
        #endregion
        /// <summary>
        /// Stores the current index in Tag, which is the reverse of cboTagChanged.
        /// </summary>
        private void cboSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            cb.Tag = cb.SelectedIndex;
        }
        /// <summary>
        /// Raised by cboTheAnswer when its Tag changes. Tag must hold a boxed int or the cast
        /// throws.
        /// </summary>
        private void cboTagChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            cb.SelectedIndex = (int)cb.Tag;
        }
        #region load data and init Design

        /// <summary>
        /// Question number text copied from dbedQuestionID when LoadQuest runs.
        /// </summary>
        string nbr = "";

        /// <summary>
        /// Lien ket CSDL
        /// </summary>
        private void LoadQuest()
        {
            // Sets the fixed answer-count limits before anything reads miDefaultNoOfAnswers.
            GetDefaultNoOfAnswers(PublicVars.CurPaperInfo.ID);
            nbr = dbedQuestionID.Text;
            // The same connection that bnSave_Click later uses for the transaction.
            BaseConnection = ToolTipProvider.conn;
            string reselect;
            if (!IsEdited)
            {
                // "1=0" returns no rows, but Fill still builds tbMain's columns, so new rows can
                // be parsed into it.
                SQLiteDataAdapter.SelectCommand = new SQLiteCommand("Select * From Question Where 1=0", BaseConnection);
                SQLiteDataAdapter.Fill(tbMain);
                tbMain.Columns["GroupNo"].DefaultValue = 0;
                // A new BindingSource replaces the designer one. BindingControls runs after this,
                // so the bindings attach to this source.
                bindData = new BindingSource(tbMain, tbMain.TableName);
            }
            else
            {
                // Loads the parent and its children, ordering null ChildOrderNo as 0. On the main
                // bank connection the SubjectID filter is dropped, and @1 is added but not
                // referenced.
                reselect = "Select * From Question Where SubjectID=@1 And (QuestionID=@0 Or ParentID=@0) Order By ifnull(ChildOrderNo,0)";
                if (BaseConnection == DbConnect.CnMain) reselect = "Select * From Question Where (QuestionID=@0 Or ParentID=@0) Order By ifnull(ChildOrderNo,0)";
                SQLiteDataAdapter.SelectCommand = new SQLiteCommand(reselect, BaseConnection);
                SQLiteDataAdapter.SelectCommand.Parameters.Add(new SQLiteParameter("@0", QuestionID));
                SQLiteDataAdapter.SelectCommand.Parameters.Add(new SQLiteParameter("@1", PublicVars.CurPaperInfo.ID));
                SQLiteDataAdapter.Fill(tbMain);
                bindData = new BindingSource(tbMain, tbMain.TableName);
            }
            // Defaults for rows parsed later: all five answers may be swapped, and TheAnswer
            // starts at 0.
            tbMain.Columns["Answer1SwapYN"].DefaultValue = true;
            tbMain.Columns["Answer2SwapYN"].DefaultValue = true;
            tbMain.Columns["Answer3SwapYN"].DefaultValue = true;
            tbMain.Columns["Answer4SwapYN"].DefaultValue = true;
            tbMain.Columns["Answer5SwapYN"].DefaultValue = true;
            tbMain.Columns["TheAnswer"].DefaultValue = 0;
            BindingControls();

            // The Guid text is embedded in a DataTable expression and converted back with Convert.
            // A new QuestionID matches no rows and gives an empty array.
            childRows = tbMain.Select("[ParentID] = Convert('" + QuestionID.ToString() + "','System.Guid')");

            if (IsEdited)
            {
                // Rebuilds the answer list for the loaded count first, so the index set next
                // exists in the combo.
                dbedNoOfAnswer_ValueChanged(null, null);
                int theAnswer = 0;
                try
                {
                    // Any failure while reading the current row leaves theAnswer at 0.
                    theAnswer = ((DataRowView)bindData.Current)["TheAnswer"].ParseInt(0);
                }
                catch { }
                // Only indexes 0 to 4 are applied here; any other value leaves the combo as the
                // binding set it.
                if (theAnswer >= 0 && theAnswer < 5) cboTheAnswer.SelectedIndex = theAnswer;
                // Compares the text form with "True", so DBNull or false leaves the box unchecked.
                dbchkA1Swap.Checked = ((DataRowView)bindData.Current)["Answer1SwapYN"].AsString() == "True";
                dbchkA2Swap.Checked = ((DataRowView)bindData.Current)["Answer2SwapYN"].AsString() == "True";
                dbchkA3Swap.Checked = ((DataRowView)bindData.Current)["Answer3SwapYN"].AsString() == "True";
                dbchkA4Swap.Checked = ((DataRowView)bindData.Current)["Answer4SwapYN"].AsString() == "True";
                dbchkA5Swap.Checked = ((DataRowView)bindData.Current)["Answer5SwapYN"].AsString() == "True";
                dbchkSkipAnswers.Checked = ((DataRowView)bindData.Current)["SkipAnswersYN"].AsString() == "True";
            }
            // Points the insert and update commands at the loading connection; bnSave_Click points
            // them again before writing.
            sqlInsertCommand.Connection = BaseConnection;
            sqlUpdateCommand.Connection = BaseConnection;
        }

        #endregion
        #region Form Events
        private void QEditor_Load(object sender, EventArgs e)
        {
            // On the main bank, counts this subject's non-group questions and stores the count in
            // QBank.QuestionCount.
            if (ToolTipProvider.conn.Equals(DbConnect.CnMain))
            {
                DataTable tb = DbConnect.Select("Select 0 From Question Where OSubjectID=@0 And ifnull(GroupYN,0)<>1", DbConnect.CnMain, PublicVars.CurPaperInfo.SubID);
                SelvaRa.QBank.QBank.QuestionCount = tb.Rows.Count;
            }
            DataTable dt;

            // Classes of the current subject, ordered by ClassNbr, with ClassID as the value.
            dt = DbConnect.Select(@"Select * From QClass Where SubjectID=@0 Order By ClassNbr", DbConnect.CnMain, PublicVars.CurPaperInfo.SubID);
            cboClass.DataSource = dt;
            cboClass.ValueMember = "ClassID";
            cboClass.DisplayMember = "ClassNbr";

            DataTable dt1 = DbConnect.Select(@"Select * From DiffDegree Order By DiffID", DbConnect.CnMain);
            cboDiff.DataSource = dt1;
            cboDiff.ValueMember = "DiffID";
            cboDiff.DisplayMember = "Descr";
            // Defaults to the third difficulty row and the default class. An edit overrides both
            // after LoadQuest.
            cboDiff.SelectedIndex = 2;
            cboClass.SelectedValue = PublicVars.DefaultClass;
            // Shows the wait indicator around loading; StopWait is called at the end of this
            // method.
            Program.StartWait(this);
            LoadQuest();

            lblTitle.Text = lblTitle.Text + " - " + PublicVars.CurPaperInfo.SubDescr;
            bindData.CurrentChanged += new EventHandler(bindData_CurrentChanged);
            if (!base.DesignMode)
            {
                // Opens the template document. Stored content is loaded later, in
                // oWeb_AfterRunWord, after Word has started.
                oWeb.Navigate("NewQuestion.doc");
            }
            // khóa chức năng nhận câu hỏi từ văn bản khi người dùng dùng tính hiệu chỉnh câu hỏi hoặc khi đó đã được hoán vị trên môn thi này
            if ((IsEdited || PublicVars.CurPaperInfo.HasSwapPaper) && ToolTipProvider.conn.Equals(DbConnect.Connection))
            {
                bnImport.Enabled = false;
            }
            if (IsEdited)
            {
                // Class and difficulty come from the first row of the ordered result.
                cboClass.SelectedValue = tbMain.Rows[0]["ClassID"];
                cboDiff.SelectedValue = tbMain.Rows[0]["DiffID"];
            }
            if (!IsEdited)
            {
                // Setting 5 fires dbedNoOfAnswer_ValueChanged, which fills the answer combo with
                // "-" and A to E.
                dbedNoOfAnswer.Value = 5;
            }
            Program.StopWait();
        }
        void bindData_CurrentChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// OnValidation means row values change only when a control validates or EndEdit is called,
        /// as bnSave_Click does. Any exception while binding is swallowed.
        /// </summary>
        private void BindingControls()
        {
            try
            {
                //Cau hoi don
                dbedQuestionID.DataBindings.Add("Text", bindData, "QuestionNbr", true, DataSourceUpdateMode.OnValidation);
                cboTheAnswer.DataBindings.Add("SelectedIndex", bindData, "TheAnswer", true, DataSourceUpdateMode.OnValidation);
                dbeNoOfQuestions.DataBindings.Add("Value", bindData, "NoOfChildren", true, DataSourceUpdateMode.OnValidation);
                dbedNoOfAnswer.DataBindings.Add("Value", bindData, "NoOfAnswers", true, DataSourceUpdateMode.OnValidation);
                dbchkA1Swap.DataBindings.Add("Checked", bindData, "Answer1SwapYN", true, DataSourceUpdateMode.OnValidation);
                dbchkA2Swap.DataBindings.Add("Checked", bindData, "Answer2SwapYN", true, DataSourceUpdateMode.OnValidation);
                dbchkA3Swap.DataBindings.Add("Checked", bindData, "Answer3SwapYN", true, DataSourceUpdateMode.OnValidation);
                dbchkA4Swap.DataBindings.Add("Checked", bindData, "Answer4SwapYN", true, DataSourceUpdateMode.OnValidation);
                dbchkA5Swap.DataBindings.Add("Checked", bindData, "Answer5SwapYN", true, DataSourceUpdateMode.OnValidation);
                dbchkSkipAnswers.DataBindings.Add("Checked", bindData, "SkipAnswersYN", true, DataSourceUpdateMode.OnValidation);
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// Only acts when editing. It writes the stored Content into Word, and for a group it shows
        /// the group tab and fills tvChild.
        /// </summary>
        void LoadContent()
        {
            if (IsEdited)
            {
                WordExtensions.ToWord(oWeb.oWordDoc.Content, ((DataRowView)bindData.Current)["Content"]);
                if (((DataRowView)bindData.Current)["GroupYN"].AsString() == "True")
                {
                    SelectTabPage(tabQGroup);
                    int[] order = new int[childRows.Length];
                    int i = 0;
                    foreach (DataRow child in childRows)
                    {
                        order[i++] = child["ChildOrderNo"].ParseInt(0);
                    }
                    // Sorts childRows by the keys array. For example, order values 3,1,2 on rows
                    // X,Y,Z give rows Y,Z,X, so the tree and childRows share one order.
                    Array.Sort(order, childRows);
                    foreach (DataRow child in childRows)
                    {
                        QuestionHelper.SetChildQuestNode(tvChild, child);
                    }
                }
                // Snapshot taken after loading, so BeforeExit sees no change until the user edits
                // the text.
                OrginalText = oWeb.oWordDoc.Content.Text;
            }
        }
        /// <summary>
        /// Word content can be written only after the control reports that Word is running; new
        /// entries have nothing to load.
        /// </summary>
        private void oWeb_AfterRunWord(object sender, EventArgs e)
        {
            if (IsEdited)
            {
                LoadContent();
            }
        }
        /// <summary>
        /// Does nothing if the tab is already first; otherwise every tab is removed and only the
        /// given one is shown.
        /// </summary>
        private void SelectTabPage(TabPage tab)
        {
            if (tabControl1.TabPages[0].Equals(tab)) return;
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.Add(tab);
        }
        #region Calculators
        /// <summary>
        /// Largest NoOfAnswers among tvList nodes, ignoring skipped ones. For example, nodes 4, 5
        /// (skip) and 3 give 4, and an empty list gives 0.
        /// </summary>
        private int GetMaxAnswers()
        {
            int result = 0;
            foreach (Aga.Controls.Tree.Node node in tvList.DataNodes)
            {
                if ((node as QuestionNode).SkipAnswers) continue;
                result = Math.Max(result, (node as QuestionNode).NoOfAnswers);
            }
            return result;
        }
        /// <summary>
        /// The argument is not read; the limits are always 2 to 5, with a default of 4.
        /// </summary>
        private void GetDefaultNoOfAnswers(Guid sub)
        {
            miSubjNoOfAnswersMax = 5;
            miSubjNoOfAnswersMin = 2;
            miDefaultNoOfAnswers = 4;
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Returns true when the form may close. Unchanged text closes at once. "No" closes. "Yes"
        /// saves, and the form closes only if the save set DialogResult.Yes or left the text
        /// matching the snapshot, as bnNew_Click does by clearing both.
        /// </summary>
        private bool BeforeExit()
        {
            bool result = true;
            if (OrginalText.Trim() != oWeb.oWordDoc.Content.Text.Trim())
            {
                DialogResult r = MsgBox.Show("Chưa lưu câu hỏi, có lưu lại không?", ProductInfo.Value, MsgBoxButton.YesNo, MsgBoxIcon.Question);
                if (r == DialogResult.Yes)
                {
                    bnSave_Click(null, null);
                    result = base.DialogResult == DialogResult.Yes || OrginalText.Trim() == oWeb.oWordDoc.Content.Text.Trim();
                }
                else
                    result = r == DialogResult.No;
            }
            return result;
        }
        private void bnExit_Click(object sender, EventArgs e)
        {
            if (BeforeExit())
                base.Close();
        }
        #endregion
        #region Other methods to call

        private void QEditor_Resize(object sender, EventArgs e)
        {
            // Keeps the split container 50 pixels shorter than the form.
            hSplit.Height = this.Height - 50;
        }
        /// <summary>
        /// Parses the document, fills and stamps rows, then writes tbMain in one transaction. An
        /// edit closes the form; a new entry resets it for the next question.
        /// </summary>
        private void bnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty document is refused and nothing is written.
                if (oWeb.oWordDoc.Content.Text.Trim() == "")
                {
                    MsgBox.Show("Chưa nhập câu hỏi!", ProductInfo.Value);
                    return;
                }
                if (ToolTipProvider.conn.Equals(DbConnect.CnMain))
                {
                    // Text is lowered before the search, so the closing group tag is found in any
                    // letter case.
                    if (oWeb.oWordDoc.Content.Text.ToLower().IndexOf("[</g>]") >= 0)
                    {
                        MsgBox.Show("Ngân hàng câu hỏi không được chứa ký kiệu [<g>] và [</g>]");
                        return;
                    }
                }

                bool br = oWeb.oWordDoc.Content.Text.IndexOf("[<br>]") > 0;
                string warning = "";
                // cboClass.SelectedValue is converted to text and parsed as a Guid.
                if (cboClass.SelectedIndex < 0) qclass = PublicVars.DefaultClass;
                else qclass = new Guid(cboClass.SelectedValue.AsString());
                if (cboDiff.SelectedIndex < 0) diff = "3";
                else diff = cboDiff.SelectedValue.AsString();
                // The "0" prefix makes empty text give 0: "12" becomes "012", which is 12.
                // Non-numeric text throws and reaches the outer catch.
                int questionNbr = Convert.ToInt32("0" + dbedQuestionID.Text.Trim());

                // Adjusts the Word ranges before either Save overload parses them.
                ParseHelper.CorrectRange(oWeb.oWordDoc);
                if (!IsEdited)
                {
                    // Parses the whole document into new rows of tbMain, numbering from
                    // questionNbr. A result starting with "ERR:" aborts, and the message is shown
                    // without the prefix, so "ERR:x" shows "x".
                    warning = ParseHelper.Save(oWeb.oWordDoc, tbMain, questionNbr);
                    if (warning != null && warning.StartsWith("ERR:"))
                    {
                        MsgBox.Show(warning.Substring(4));
                        return;
                    }
                    if (classID != null)
                    {
                        foreach (DataRow row in tbMain.AsEnumerable())
                        {
                            row["ClassID"] = classID;
                        }
                    }
                    if (ToolTipProvider.conn == DbConnect.Connection) InputCount += tbMain.Rows.Count;
                }
                else
                {
                    tbMain.DefaultView.Sort = "QuestionNbr";
                    DataRow[] drs = tbMain.Select();
                    bool[] swaps = new bool[5] { dbchkA1Swap.Visible && dbchkA1Swap.Checked, dbchkA2Swap.Visible && dbchkA2Swap.Checked, 
                                                dbchkA3Swap.Visible &&  dbchkA3Swap.Checked , dbchkA4Swap.Visible && dbchkA4Swap.Checked ,
                                                dbchkA5Swap.Visible && dbchkA5Swap.Checked };
                    // Row count before parsing; a larger count afterwards sets QChangeType.
                    int orgRowCount = drs[0].Table.Rows.Count;

                    // Rewrites the existing rows from the document content.
                    warning = ParseHelper.Save(oWeb.oWordDoc.Content, drs);

                    QChangeType = drs[0].Table.Rows.Count > orgRowCount;
                    if (tabControl1.Contains(tabQSingle))
                    {
                        // A missing answer, or one outside 1 to 5, becomes 1; for example, 0 or 7
                        // is stored as 1.
                        if (drs[0]["TheAnswer"] == DBNull.Value || !Enumerable.Range(1, 5).Contains(Convert.ToInt32(drs[0]["TheAnswer"])))
                        {
                            drs[0]["TheAnswer"] = 1;
                        }
                        if (CurrentQuestion != null)
                        {
                            CurrentQuestion.A1Swap = drs[0].Field<bool?>("Answer1SwapYN") ?? false;
                            CurrentQuestion.A2Swap = drs[0].Field<bool?>("Answer2SwapYN") ?? false;
                            CurrentQuestion.A3Swap = drs[0].Field<bool?>("Answer3SwapYN") ?? false;
                            CurrentQuestion.A4Swap = drs[0].Field<bool?>("Answer4SwapYN") ?? false;
                            CurrentQuestion.A5Swap = drs[0].Field<bool?>("Answer5SwapYN") ?? false;
                            // Converts the stored number to its letter for the node.
                            CurrentQuestion.TheAnswer = AnswerHelper.ChangeToABC(drs[0].Field<long?>("TheAnswer"));
                        }
                        
                    }
                    else
                    {
                        DataRow dr;
                        int theAnswer = 0;
                        // drs[0] is taken as the parent, so child row i pairs with tree node i-1.
                        for (int i = 1; i <= tvChild.DataNodes.Count; i++)
                        {
                            dr = drs[i];
                            QuestionNode child = tvChild.DataNodes[i - 1] as QuestionNode;
                            dr["ChildSwapYN"] = child.ChildSwapYN;
                            dr["Answer1SwapYN"] = child.A1Swap;
                            dr["Answer2SwapYN"] = child.A2Swap;
                            dr["Answer3SwapYN"] = child.A3Swap;
                            dr["Answer4SwapYN"] = child.A4Swap;
                            dr["Answer5SwapYN"] = child.A5Swap;
                            dr["NoOfAnswers"] = child.NoOfAnswers;
                            dr["SkipAnswersYN"] = child.SkipAnswers;
                            try
                            {
                                theAnswer = Convert.ToInt16(dr["TheAnswer"]);
                            }
                            catch { }
                            // An answer of 0 or above 5 is stored as 1.
                            if (theAnswer == 0 || theAnswer > 5) dr["TheAnswer"] = 1;
                        }
                    }
                }
                foreach (DataRow dr in tbMain.Rows)
                {
                    // Year, month and day are joined without padding, so month 3 and day 5 end in
                    // "35".
                    dr["Qversion"] = (DateTime.Now.Year).AsString() + (DateTime.Now.Month).AsString() + (DateTime.Now.Day).AsString();
                    if (PublicVars.CurPaperInfo.SubID != Guid.Empty)
                    {
                        // An edit always takes the combo values for class and difficulty. A new
                        // entry keeps any class or difficulty already on the row and fills only
                        // empty ones from the combos.
                        if (string.IsNullOrEmpty(dr["ClassID"].AsString()) || IsEdited) dr["ClassID"] = qclass;
                        else if (string.IsNullOrEmpty(dr["ClassID"].AsString()) && !IsEdited) dr["ClassID"] = PublicVars.DefaultClass;

                        if (string.IsNullOrEmpty(dr["DiffID"].AsString()) || IsEdited) dr["DiffID"] = Convert.ToInt32(diff);
                        else if (!IsEdited && string.IsNullOrEmpty(dr["DiffID"].AsString())) dr["DiffID"] = 3;
                    }
                }
                // Both commands use the current connection at save time, which may differ from the
                // one used to load.
                SQLiteDataAdapter.InsertCommand.Connection = ToolTipProvider.conn;
                SQLiteDataAdapter.UpdateCommand.Connection = ToolTipProvider.conn;
                // Pushes pending bound-control values into the current row before writing.
                this.bindData.EndEdit();

                SQLiteConnection con = ToolTipProvider.conn;
                if (!(con.State == ConnectionState.Open))
                    con.Open();
                // If Update throws, the transaction is disposed without Commit, so the rows are
                // rolled back and the catch below reports the error.
                using (var tran = con.BeginTransaction())
                {
                    SQLiteDataAdapter.Update(tbMain);
                    tran.Commit();
                }
                if (IsEdited)
                {
                    if (warning != "") MsgBox.Show(warning);
                    base.DialogResult = DialogResult.Yes;
                    base.Close();
                }
                else
                {
                    // The "error" result and an empty result show no warning window.
                    if (warning != "" && warning != "error")
                    {
                        WarningForm w = new WarningForm(); ;
                        w.txtWarning.Text = warning;
                        w.ShowDialog(this);
                    }
                    bnNew_Click(null, null);
                }

            }
            catch (Exception err)
            {
                // Any failure shows its message and stack trace, and the form stays open.
                MessageBox.Show(err.Message + "\n" + err.StackTrace);
            }
        }
        /// <summary>
        /// A count of 0 is ignored. Otherwise the combo gets "-" plus one letter per answer, and
        /// the previous index is restored when it still exists. For example, index 5 with a new
        /// count of 3 throws, is ignored, and leaves no selection.
        /// </summary>
        private void dbedNoOfAnswer_ValueChanged(object sender, EventArgs e)
        {
            int noOfAnswers = (int)dbedNoOfAnswer.Value;
            if (noOfAnswers == 0) return;
            int currIndex = cboTheAnswer.SelectedIndex;
            cboTheAnswer.Items.Clear();
            cboTheAnswer.Items.AddRange(BuildTheAnswerCombo(noOfAnswers));
            try
            {
                cboTheAnswer.SelectedIndex = currIndex;
            }
            catch { }
            if (IsEdited)
            {
                // In edit mode, swap boxes above the count are hidden; a count of 3 hides D and E,
                // and A and B always stay visible.
                if (noOfAnswers < 5) dbchkA5Swap.Visible = false;
                else dbchkA5Swap.Visible = true;
                if (noOfAnswers < 4) dbchkA4Swap.Visible = false;
                else dbchkA4Swap.Visible = true;
                if (noOfAnswers < 3) dbchkA3Swap.Visible = false;
                else dbchkA3Swap.Visible = true;
            }
        }
        /// <summary>
        /// Returns num+1 items starting with "-"; for example, 4 gives "-", A, B, C, D. num must be
        /// between 0 and 6.
        /// </summary>
        public static object[] BuildTheAnswerCombo(int num)
        {
            object[] s = new object[] { "-", "A", "B", "C", "D", "E", "F" };
            var result = new object[num + 1];
            for (int i = 0; i <= num; i++) result[i] = s[i];
            return result;
        }
        /// <summary>
        /// Fills both combo columns from the selected node's answer count just before the editor
        /// opens.
        /// </summary>
        private void ctAnswer_EditorShowing(object sender, CancelEventArgs e)
        {
            TreeViewAdv tree = (sender as Aga.Controls.Tree.NodeControls.NodeControl).Parent;
            QuestionNode node = tree.SelectedNode.Tag as QuestionNode;
            ctAnswer.DropDownItems = BuildTheAnswerCombo(node.NoOfAnswers);
            ctAns.DropDownItems = BuildTheAnswerCombo(node.NoOfAnswers);
        }
        /// <summary>
        /// A new number is taken from the paper ID on DbConnect.Connection and from the subject ID
        /// otherwise. It is set before LoadQuest, which copies it into nbr.
        /// </summary>
        private void bnNew_Click(object sender, EventArgs e)
        {
            IsEdited = false;
            QuestionID = Guid.NewGuid();
            if (ToolTipProvider.conn.Equals(DbConnect.Connection)) dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.ID, null);
            else dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.SubID, null);

            LoadQuest();
            tvChild.DataNodes.Clear();
            tvList.DataNodes.Clear();
            // Clearing the text and the snapshot together keeps BeforeExit from prompting
            // afterwards.
            oWeb.oWordDoc.Content.Text = "";
            OrginalText = "";
            SelectTabPage(tabQSingle);
            dbedNoOfAnswer.Value = 5;
        }

        /// <summary>
        /// Copies node i's values into childRows[i], turning answer letters into numbers. tvList is
        /// wired to this handler too, so its node order must match childRows.
        /// </summary>
        private void tvChild_Validated(object sender, EventArgs e)
        {
            MirenoTree tree = (MirenoTree)sender;
            QuestionNode node = null;
            for (int i = 0; i < tree.DataNodes.Count; i++)
            {
                node = tree.DataNodes[i] as QuestionNode;
                childRows[i]["TheAnswer"] = AnswerHelper.ChangeToInt(node.TheAnswer);
                childRows[i]["Answer1SwapYN"] = node.A1Swap;
                childRows[i]["Answer2SwapYN"] = node.A2Swap;
                childRows[i]["Answer3SwapYN"] = node.A3Swap;
                childRows[i]["Answer4SwapYN"] = node.A4Swap;
                childRows[i]["Answer5SwapYN"] = node.A5Swap;
                childRows[i]["ChildSwapYN"] = node.ChildSwapYN;
                childRows[i]["NoOfAnswers"] = node.NoOfAnswers;
                childRows[i]["SkipAnswersYN"] = node.SkipAnswers;
            }
        }

        private void tvChild_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Moves bindData to the root index of each selected node in turn, so the last selected
        /// node becomes current.
        /// </summary>
        private void UpdateList()
        {
            if (tvList.SelectedNodes.Count > 0)
            {
                QuestionNode node;
                int nodeIdx;
                foreach (TreeNodeAdv n in this.tvList.SelectedNodes)
                {
                    node = n.Tag as QuestionNode;
                    nodeIdx = this.tvList.Root.Nodes.IndexOf(n);
                    bindData.Position = nodeIdx;
                }
            }
        }

        /// <summary>
        /// Wired to MouseUp. A plain left click on a node selects it and filters bindData to that
        /// question's row. Ctrl and Shift clicks are left to the tree's multi-selection.
        /// </summary>
        private void tvList_MouseDown(object sender, MouseEventArgs e)
        {
            var tv = sender as MirenoTree;
            var ee = tv.CreateMouseArgs(e);
            var node = tv.GetNodeAt(ee.Location);
            if (ee.Button != MouseButtons.Left || node == null) return;
            if (ee.ModifierKeys == Keys.Control || ee.ModifierKeys == Keys.Shift) return;
            tv.SelectedNode = node;

            bindData.Filter = "QuestionID=Convert('" + (node.Tag as BaseNode).Id + "','System.Guid')";
        }



        private void bnImport_Click(object sender, EventArgs e)
        {
            OpenWord(oWeb.oWordDoc, "");
        }
        /// <summary>
        /// A non-empty path skips the file dialog. The file is always appended at the end of the
        /// given document.
        /// </summary>
        public static void OpenWord(Document doc, string path = "")
        {
            var f = new OpenFileDialog()
            {
                Title = PubFuncs.FormatText("Mở File Câu Hỏi"),
                Filter = "MS Word(*.doc, *.docx)|*.doc?"
            };
            if (!path.IsEmptyString() || f.ShowDialog() == DialogResult.OK)
            {

                if (path.IsEmptyString()) path = f.FileName;
                long fileLen = new System.IO.FileInfo(path).Length;
                try
                {
                    Range range = doc.Content;
                    // Collapses the range to the end of the document so the import appends instead
                    // of replacing.
                    range.Start = range.End;

                    using (var ms = new System.IO.MemoryStream())
                    {
                        var wDoc = new Aspose.Words.Document(path);
                        var saveOptions = new Aspose.Words.Saving.DocSaveOptions()
                        {
                            MemoryOptimization = true,
                            PrettyFormat = true,
                            UpdateFields = false,
                        };

                        wDoc.Save(ms, saveOptions);

                        //compare file size, nếu sau khi convert mà tăng quá thì dùng phương pháp convert nguyên bản từ mo word
                        if (ms.Length < 5 * fileLen)
                        {
                            WordExtensions.ToWord(range, ms.ToArray());
                            return;
                        }
                    }

                    // Starts a hidden Word and polls its Documents collection once a second until
                    // it is available. Errors while polling are ignored.
                    var Word = new ApplicationClass();
                    Word.Visible = false;
                    // The below parameters are mandatory for calling the Document.Open method that is used below. These are optional parameters
                    // You can either specify them along with their values and pass these two objects to the Document.Open() method, or, 
                    // even more sweeter approach, is to use 'Missing.value' object, as done below.
                    Object oFormat = WdSaveFormat.wdFormatDocument;
                    Object oMissing = System.Reflection.Missing.Value;
                    Object fileToOpen = path;
                    Object readOnly = true;

                    // insert kích hoạt ms word
                    try
                    {
                        object instance = null;
                        do
                        {
                            System.Threading.Thread.Sleep(1000);
                            instance = Word.Documents;
                        }
                        while (instance == null);
                    }
                    catch
                    {

                    }

                    // The version string is converted to a number to choose between the newer Open
                    // call and OpenOld.
                    if (Convert.ToSingle(Word.Version) >= 11)
                    {
                        Word.Documents.Open(ref fileToOpen, ref oMissing, ref readOnly,
                            ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oFormat, ref oMissing, ref oMissing, ref oMissing,
                            ref oMissing, ref oMissing, ref oMissing);
                    }
                    else
                    {
                        Word.Documents.OpenOld(ref fileToOpen, ref oMissing, ref readOnly,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oFormat);
                    }
                    // Copies the whole opened document through the clipboard into the target
                    // range, which replaces the clipboard contents, then quits Word.
                    Word.ActiveDocument.Content.Select();
                    Word.ActiveDocument.Content.Copy();

                    range.Paste();
                    Word.Quit(ref oMissing, ref oMissing, ref oMissing);
                }

                catch (Exception err)
                {
                    // Shows the exception text with advice to paste the content manually.
                    MsgBox.Show($"Word không cho phép mở file.\nVui lòng mở đề thi bên ngoài rồi copy/paste vào chương trình!\n\n{err}!", ProductInfo.Value);
                }
            }

        }

        private void bnFont_Click(object sender, EventArgs e)
        {
            object type = 0;
            // Opens Word's font style dialog on the embedded Word application.
            oWeb.oWordApp.Dialogs[WdWordDialog.wdDialogFormatDefineStyleFont].Show(ref type);
        }
        #region Đã thêm vào
        protected override void OnClosed(EventArgs e)
        {
        }
        #endregion

        #endregion Other methods to call
    }
}
