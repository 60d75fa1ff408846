/*
 * Lists the questions of the current paper's subject in a multi-column tree, limited to
 * currClassID when that is set. The Add, Edit and Delete buttons open QEditor or run deletes, and
 * each path then reloads the list through LoadList. QBank_Load points the tooltip provider at the
 * main connection before the first load. The count label counts the subject's non-group questions,
 * so it ignores the class filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.Question;
using SelvaRa.TreeHelper;

namespace SelvaRa.QBank
{
    /// <summary>Ngân hàng câu hỏi của môn học (của một đơn vị kiến thức khi có chọn): xem, thêm, sửa, xóa câu hỏi</summary>
    public class QBank : FormBase
    {
        /// <summary>
        /// Static, so every QBank instance shares this value; each LoadList call overwrites it.
        /// </summary>
        public static int QuestionCount;
        /// <summary>
        /// Guid.Empty means no class filter; the value must be set before the form loads to take
        /// effect on the first list.
        /// </summary>
        public Guid currClassID = Guid.Empty;
        public MirenoTree tvMain;
        private MirenoLabel lblCount;

        public QBank()
        {
            ClientSize = new Size(794, 560);
            tvMain = new MirenoTree { Name = "tvMain", Location = new Point(8, 30), Size = new Size(778, 462), BackColor = Color.White, ForeColor = Color.Navy,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, UseColumns = true, FullRowSelect = true,
                ShowGrid = true, ShowNodeToolTips = true, SelectionMode = TreeSelectionMode.Multi, ColumnTextColor = Color.Navy,
                ColumnTextFont = new Font("Tahoma", 8F, FontStyle.Bold) };
            // Parallel arrays: entry i of props is the property that column i shows, and heads
            // holds that column's header.
            string[] props = { "Descr", "QClass", "Diff", "TheAnswer", "Used" }, heads = { "Mã câu hỏi", "ĐVKT", "Độ khó", "Đ.A", "Sử dụng" };
            for (int i = 0; i < props.Length; i++)
            {
                // The question-number column is 200 pixels wide and the rest are 90; only that
                // column has a tooltip provider.
                tvMain.Columns.Add(new TreeColumn { Header = heads[i], Width = i == 0 ? 200 : 90 });
                tvMain.NodeControls.Add(new NodeTextBox { DataPropertyName = props[i], Column = i, ToolTipProvider = i == 0 ? new ToolTipProvider() : null });
            }
            // A double click runs the same path as the Edit button, which uses the selected node.
            tvMain.NodeMouseDoubleClick += (s, e) => bnEdit_Click(null, null);
            // The Delete key runs the same path as the Delete button, including the confirmation
            // prompt.
            tvMain.DeleteKeyDown += bnDelete_Click;
            lblCount = new MirenoLabel { AutoSize = true, ForeColor = Color.Navy, Location = new Point(10, 528), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.Add(tvMain);
            Controls.Add(lblCount);
            string[] texts = { "Thêm câu hỏi", "Sửa câu hỏi", "Xóa câu hỏi" };
            EventHandler[] clicks = { bnAdd_Click, bnEdit_Click, bnDelete_Click };
            for (int i = 0; i < 3; i++)
            {
                // Buttons are placed at x = 400, 500 and 600, each 95 wide, anchored to the bottom
                // right.
                var b = new MirenoMenuButton { Text = texts[i], Location = new Point(400 + 100 * i, 522), Size = new Size(95, 26), ForeColor = Color.Navy,
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
                b.Click += clicks[i];
                Controls.Add(b);
            }
            SetTitle("Ngân Hàng Câu Hỏi");
            LineLabel.Visible = false;
            bnOK1.Visible = false;
            bnExit1.Location = new Point(712, 522);
            bnExit1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnExit1.Click += bnExitClick;
            Load += QBank_Load;
        }

        private void QBank_Load(object sender, EventArgs e)
        {
            // Set before LoadList so that first-column tooltips query through the main connection.
            ToolTipProvider.conn = DbConnect.CnMain;
            lblTitle.Text = "Ngân Hàng Câu Hỏi - " + PublicVars.CurPaperInfo.SubDescr;
            LoadList();
        }

        private void LoadList()
        {
            // The ClassID condition is added only when a class is chosen, while currClassID is
            // still passed as @1 every time. For example, with no class chosen the query filters
            // on OSubjectID alone.
            QuestionHelper.AddQuestionNodesFull(tvMain, "Select * From vQQuestionListBrief Where OSubjectID=@0"
                + (currClassID == Guid.Empty ? "" : " And ClassID=@1") + " Order By QuestionNbr", true, null, PublicVars.CurPaperInfo.SubID, currClassID);
            // Counts rows whose GroupYN is not 1, with null treated as 0, across the whole
            // subject; with a class filter this can differ from the number of rows in the tree.
            QuestionCount = DbConnect.Select("Select 0 From Question Where OSubjectID=@0 And ifnull(GroupYN,0)<>1", DbConnect.CnMain, PublicVars.CurPaperInfo.SubID).Rows.Count;
            lblCount.Text = "Số câu hỏi: " + QuestionCount;
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            // A new question gets a fresh Guid and is opened as not edited.
            QEditor qe = new QEditor { QuestionID = Guid.NewGuid(), IsEdited = false };
            if (currClassID != Guid.Empty) qe.classID = currClassID;
            // The number box is prefilled with the next question number for the subject.
            qe.dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.SubID, DbConnect.CnMain);
            ShowForm(qe);
            // The list is reloaded after Add whatever the dialog returned, while Edit reloads only
            // on Yes.
            LoadList();
        }

        private void bnEdit_Click(object sender, EventArgs e)
        {
            QuestionNode n = tvMain.SelectedDataNode as QuestionNode;
            // Returns when nothing is selected; child questions are not opened on their own.
            if (n == null || n.QuestionType == QuestionType.qtChild) return;
            QEditor qe = new QEditor { CurrentQuestion = n, IsEdited = true, QuestionID = n.Guid };
            if (ShowForm(qe) == DialogResult.Yes) LoadList();
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNodes.Count == 0) return;
            if (MsgBox.Show("Xóa các câu hỏi đang chọn khỏi ngân hàng?", MsgBoxButton.YesNo) != DialogResult.Yes) return;
            foreach (TreeNodeAdv n in tvMain.SelectedNodes)
            {
                QuestionNode q = n.Tag as QuestionNode;
                // Child rows are skipped. Deleting a parent also removes every row whose ParentID
                // is its id, so its children go with it.
                if (q != null && q.QuestionType != QuestionType.qtChild)
                    DbConnect.ExecSql("Delete From Question Where QuestionID=@0 Or ParentID=@0", DbConnect.CnMain, q.Guid);
            }
            LoadList();
        }
    }
}
