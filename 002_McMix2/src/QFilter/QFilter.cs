/*
 * A Windows Forms dialog that turns its filter controls into a SELECT over the Question table,
 * runs it, and closes with DialogResult.Yes only when the query returns rows. PrepareSQL starts
 * from MasterStr, which only MasterReset sets, so callers reset before showing the form. The
 * constructor fills the subject list, and Load refills it when PaperID was set in between. After
 * OK, callers read FilterString and ReplaceMode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Question
{
    public class QFilter : FormBase
    {
        public string FilterString;
        public string AdditionalFilter;
        public string SortBy;
        public bool ReplaceMode;
        private string MasterStr;
        /// <summary>
        /// ifnull maps a null ChildYN to 0, so rows with ChildYN null or 0 pass and every other
        /// value is excluded.
        /// </summary>
        private const string DfltFilterStr = "SELECT * FROM Question Where ifnull(ChildYN,0)=0 ";
        private MirenoLabel mirenoLabel1;
        private MirenoLabel mirenoLabel7;
        private MirenoLabel mirenoLabel8;
        private MirenoLabel mirenoLabel9;
        private MirenoLabel mirenoLabel20;
        private MirenoTextBox edQuestIDFrom;
        private MirenoTextBox edQuestIDTo;
        private MirenoLabel mirenoLabel24;
        private MirenoLabel mirenoLabel25;
        private MirenoNumericUpDown edNoOfAnswers;
        private MirenoCustomPicker edInputDateFrom;
        private MirenoGroupBox chkResult;
        private MirenoRadioButton mirenoRadioButton2;
        private MirenoRadioButton mirenoRadioButton1;
        private Button btnClearAll;
        private MirenoCustomPicker edInputDateTo;
        public MirenoComboBox cboSubj;
        public MirenoComboBox cboTheAnswer;
        public string PaperID = "";
        private IContainer components = null;

        public QFilter()
        {
            InitializeComponent();
            BuildSubjectCombo();
        }
        /// <summary>
        /// Leaves cboTheAnswer untouched and resets chkResult's Tag, not its Value. The subject
        /// combo is reset only while it is enabled.
        /// </summary>
        public void MasterClear()
        {
            if (cboSubj.Enabled) cboSubj.SelectedIndex = 0;
            edQuestIDFrom.Text = "";
            edQuestIDTo.Text = "";
            edInputDateFrom.Text = "";
            edInputDateTo.Text = "";
            edNoOfAnswers.Value = 0;
            chkResult.Tag = 0;
        }
        public void MasterEnable()
        {
            cboSubj.Enabled = true; 
            edNoOfAnswers.Enabled = true; 
        }

        public void MasterReset()
        {
            MasterStr = DfltFilterStr;
            FilterString = "";
            AdditionalFilter = "";
        }

        private void QFilter_Load(object sender, EventArgs e)
        {
            // PaperID is still empty when the constructor binds, so a paper set before showing
            // needs this rebind to limit subjects to those linked through SamplePaperSubject.
            if (PaperID != "")
            {
                BuildSubjectCombo();
                GetSubjectFromPP(PaperID);
            }
            // A Value of 0 reads as "0" in bnOK_Click, which gives ReplaceMode true unless the
            // group's value changes first.
            chkResult.Value = 0;
        }

        void GetSubjectFromPP(String paper)
        {
        }
        private void BuildSubjectCombo()
        {
            String sqlStr = "SELECT * FROM Subject ORDER BY Descr ASC";
            if (PaperID != "")
            {
                sqlStr = "SELECT * FROM Subject a, SamplePaperSubject b Where a.SubjectID = b.SubjectID And PaperID=" + PaperID + " ORDER BY Descr ASC";
            }
            PubFuncs.BindCombo(ref cboSubj, sqlStr, "SubjectID", "Descr", true);
        }
        /// <summary>
        /// Conditions are appended with AND in a fixed order. For example, From "A1" and 4 answers
        /// give "...=0  AND QuestionNbr&gt;='A1' AND NoOfAnswers=4".
        /// </summary>
        private void PrepareSQL()
        {
            FilterString = MasterStr;
            // Index 0 counts as no subject, and so does -1 after the text is cleared.
            if (cboSubj.SelectedIndex > 0)
            {
                FilterString += " AND SubjectID=" + PubFuncs.ToGuid(cboSubj.SelectedValue);
            }
            // Single quotes are doubled so the typed text stays inside the SQL string literal.
            if (edQuestIDFrom.Text.Trim() != "") FilterString += " AND QuestionNbr>=" + "\'" + edQuestIDFrom.Text.Replace("'", "''") + "\'";
            if (edQuestIDTo.Text.Trim() != "") FilterString += " AND QuestionNbr<=" + "\'" + edQuestIDTo.Text.Trim().Replace("'", "''") + "\'";

            // The pickers display dd/MM/yyyy, but the value goes into the query as invariant
            // yyyy-MM-dd. An empty CustomText means no date bound.
            if (edInputDateFrom.CustomText != "") FilterString += " AND InputDate>=" + "\'" + edInputDateFrom.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "\'";
            if (edInputDateTo.CustomText != "") FilterString += " AND InputDate<=" + "\'" + edInputDateTo.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "\'";

            // Zero is the "any" value. The spinner allows 0 to 5.
            if (edNoOfAnswers.Value != 0) FilterString += " AND NoOfAnswers=" + StringFunctions.AsString(Convert.ToInt16(edNoOfAnswers.Value));
            if (cboTheAnswer.Text != "")
            {
                // Item 0 keeps questions with a nonzero NoOfAnswers. The other item keeps those
                // with zero.
                if (cboTheAnswer.SelectedIndex == 0) FilterString += " AND NoOfAnswers<>0"; else FilterString += " AND NoOfAnswers=0"; 
            }
            if (AdditionalFilter != "")
            {
                FilterString += " AND " + AdditionalFilter;
            }
        }
        private void cboSubj_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A double-click on either combo clears its selection, which removes its condition from
        /// the query.
        /// </summary>
        private void ClearSelectedOfCombo(object s, MouseEventArgs e)
        {
            ComboBox cb = (ComboBox)s;
            cb.SelectedIndex = -1;
        }
        private void cboMentality_NotInList(object sender, CancelEventArgs e)
        {
            if (((ComboBox)sender).Text == "") return;
            MsgBox.Show("Hãy chọn mục có trong danh sách!", ProductInfo.Value, MsgBoxButton.OK, MsgBoxIcon.Warning);
            e.Cancel = true;
        }

        /// <summary>
        /// Clearing the text also sets SelectedIndex to -1, so PrepareSQL skips the combo.
        /// Exceptions from the assignment are ignored.
        /// </summary>
        private void cboSubj_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ComboBox)sender).Text == "") (sender as ComboBox).SelectedIndex = -1;
            }
            catch
            {
            }
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            MasterClear();
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // The query runs here only to test for matches. When nothing matches, a warning is
            // shown and the dialog stays open with its inputs.
            PrepareSQL();
            DataTable dt = DbConnect.Select(FilterString);
            if (dt.Rows.Count > 0)
            {
                // The radio buttons carry Tags "0" and "1", and "0" means replace.
                ReplaceMode = StringFunctions.AsString(chkResult.Value) == "0";
                DialogResult = DialogResult.Yes;
                this.Close();
            }
            else
            {
                MsgBox.Show("Không tìm thấy câu hỏi theo điều kiện!", ProductInfo.Value, MsgBoxButton.OK, MsgBoxIcon.Warning);
            }
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, which also wires the combo, button and Load handlers. The loop clears
        /// the key names of image slots 0 through 32.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QFilter));
            this.mirenoLabel1 = new MirenoLabel();
            this.mirenoLabel7 = new MirenoLabel();
            this.mirenoLabel8 = new MirenoLabel();
            this.mirenoLabel9 = new MirenoLabel();
            this.cboSubj = new MirenoComboBox();
            this.mirenoLabel20 = new MirenoLabel();
            this.edQuestIDFrom = new MirenoTextBox();
            this.edQuestIDTo = new MirenoTextBox();
            this.cboTheAnswer = new MirenoComboBox();
            this.mirenoLabel24 = new MirenoLabel();
            this.mirenoLabel25 = new MirenoLabel();
            this.edNoOfAnswers = new MirenoNumericUpDown();
            this.edInputDateFrom = new MirenoCustomPicker();
            this.chkResult = new MirenoGroupBox();
            this.mirenoRadioButton2 = new MirenoRadioButton();
            this.mirenoRadioButton1 = new MirenoRadioButton();
            this.btnClearAll = new Button();
            this.edInputDateTo = new MirenoCustomPicker();
            this.panelHeader.SuspendLayout();
            ((ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((ISupportInitialize)(this.edNoOfAnswers)).BeginInit();
            this.chkResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new Point(-8, 520);
            this.LineLabel.Size = new Size(704, 2);
            // 
            // shadow
            // 
            this.shadow.Size = new Size(680, 20);
            this.shadow.Text = "Lọc Câu Hỏi";
            // 
            // images
            // 
            this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
            for (int i = 0; i <= 32; i++)
            {
                this.images.Images.SetKeyName(i, "");
            }
            // 
            // bnExit1
            // 
            this.bnExit1.Location = new Point(621, 533);
            this.bnExit1.Click += new EventHandler(this.bnExit_Click);
            // 
            // bnOK1
            // 
            this.bnOK1.Location = new Point(558, 533);
            this.bnOK1.Click += new EventHandler(this.bnOK_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new Size(690, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new Point(0, 568);
            this.stInfo.Size = new Size(690, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 570;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new Size(680, 20);
            this.lblTitle.Text = "Lọc Câu Hỏi";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new Font("Tahoma", 8F);
            this.mirenoLabel1.FontShadow = Color.Transparent;
            this.mirenoLabel1.ForeColor = Color.Navy;
            this.mirenoLabel1.Location = new Point(33, 51);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new Size(47, 13);
            this.mirenoLabel1.TabIndex = 2;
            this.mirenoLabel1.Text = "Môn học";
            // 
            // mirenoLabel7
            // 
            this.mirenoLabel7.AutoSize = true;
            this.mirenoLabel7.Font = new Font("Tahoma", 8F);
            this.mirenoLabel7.FontShadow = Color.Transparent;
            this.mirenoLabel7.ForeColor = Color.Navy;
            this.mirenoLabel7.Location = new Point(33, 162);
            this.mirenoLabel7.Name = "mirenoLabel7";
            this.mirenoLabel7.Size = new Size(58, 13);
            this.mirenoLabel7.TabIndex = 8;
            this.mirenoLabel7.Text = "Mã câu hỏi";
            // 
            // mirenoLabel8
            // 
            this.mirenoLabel8.AutoSize = true;
            this.mirenoLabel8.Font = new Font("Tahoma", 8F);
            this.mirenoLabel8.FontShadow = Color.Transparent;
            this.mirenoLabel8.ForeColor = Color.Navy;
            this.mirenoLabel8.Location = new Point(33, 188);
            this.mirenoLabel8.Name = "mirenoLabel8";
            this.mirenoLabel8.Size = new Size(59, 13);
            this.mirenoLabel8.TabIndex = 9;
            this.mirenoLabel8.Text = "Ngày nhập";
            // 
            // mirenoLabel9
            // 
            this.mirenoLabel9.AutoSize = true;
            this.mirenoLabel9.Font = new Font("Tahoma", 8F);
            this.mirenoLabel9.FontShadow = Color.Transparent;
            this.mirenoLabel9.ForeColor = Color.Navy;
            this.mirenoLabel9.Location = new Point(368, 188);
            this.mirenoLabel9.Name = "mirenoLabel9";
            this.mirenoLabel9.Size = new Size(42, 13);
            this.mirenoLabel9.TabIndex = 10;
            this.mirenoLabel9.Text = "Đáp án";
            // 
            // cboSubj
            // 
            this.cboSubj.Font = new Font("Tahoma", 8F);
            this.cboSubj.ForeColor = Color.Navy;
            this.cboSubj.FormattingEnabled = true;
            this.cboSubj.LimitToList = true;
            this.cboSubj.Location = new Point(160, 48);
            this.cboSubj.Name = "cboSubj";
            this.cboSubj.Size = new Size(191, 21);
            this.cboSubj.TabIndex = 21;
            this.cboSubj.MouseDoubleClick += new MouseEventHandler(this.ClearSelectedOfCombo);
            this.cboSubj.SelectedIndexChanged += new EventHandler(this.cboSubj_SelectedIndexChanged);
            this.cboSubj.TextChanged += new EventHandler(this.cboSubj_TextChanged);
            // 
            // mirenoLabel20
            // 
            this.mirenoLabel20.AutoSize = true;
            this.mirenoLabel20.Font = new Font("Tahoma", 8F);
            this.mirenoLabel20.FontShadow = Color.Transparent;
            this.mirenoLabel20.ForeColor = Color.Navy;
            this.mirenoLabel20.Location = new Point(368, 162);
            this.mirenoLabel20.Name = "mirenoLabel20";
            this.mirenoLabel20.Size = new Size(63, 13);
            this.mirenoLabel20.TabIndex = 22;
            this.mirenoLabel20.Text = "Số lựa chọn";
            // 
            // edQuestIDFrom
            // 
            this.edQuestIDFrom.Font = new Font("Tahoma", 8F);
            this.edQuestIDFrom.ForeColor = Color.Navy;
            this.edQuestIDFrom.Location = new Point(160, 159);
            this.edQuestIDFrom.Name = "edQuestIDFrom";
            this.edQuestIDFrom.Size = new Size(89, 20);
            this.edQuestIDFrom.TabIndex = 32;
            // 
            // edQuestIDTo
            // 
            this.edQuestIDTo.Font = new Font("Tahoma", 8F);
            this.edQuestIDTo.ForeColor = Color.Navy;
            this.edQuestIDTo.Location = new Point(262, 159);
            this.edQuestIDTo.Name = "edQuestIDTo";
            this.edQuestIDTo.Size = new Size(89, 20);
            this.edQuestIDTo.TabIndex = 33;
            // 
            // cboTheAnswer
            // 
            this.cboTheAnswer.Font = new Font("Tahoma", 8F);
            this.cboTheAnswer.ForeColor = Color.Navy;
            this.cboTheAnswer.FormattingEnabled = true;
            this.cboTheAnswer.Items.AddRange(new object[] {
            "Có",
            "Không"});
            this.cboTheAnswer.LimitToList = true;
            this.cboTheAnswer.Location = new Point(508, 185);
            this.cboTheAnswer.Name = "cboTheAnswer";
            this.cboTheAnswer.Size = new Size(71, 21);
            this.cboTheAnswer.TabIndex = 34;
            this.cboTheAnswer.MouseDoubleClick += new MouseEventHandler(this.ClearSelectedOfCombo);
            this.cboTheAnswer.TextChanged += new EventHandler(this.cboSubj_TextChanged);
            // 
            // mirenoLabel24
            // 
            this.mirenoLabel24.AutoSize = true;
            this.mirenoLabel24.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.mirenoLabel24.FontShadow = Color.Transparent;
            this.mirenoLabel24.ForeColor = Color.Navy;
            this.mirenoLabel24.Location = new Point(157, 143);
            this.mirenoLabel24.Name = "mirenoLabel24";
            this.mirenoLabel24.Size = new Size(22, 13);
            this.mirenoLabel24.TabIndex = 47;
            this.mirenoLabel24.Text = "Từ";
            // 
            // mirenoLabel25
            // 
            this.mirenoLabel25.AutoSize = true;
            this.mirenoLabel25.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.mirenoLabel25.FontShadow = Color.Transparent;
            this.mirenoLabel25.ForeColor = Color.Navy;
            this.mirenoLabel25.Location = new Point(259, 143);
            this.mirenoLabel25.Name = "mirenoLabel25";
            this.mirenoLabel25.Size = new Size(30, 13);
            this.mirenoLabel25.TabIndex = 48;
            this.mirenoLabel25.Text = "Đến";
            // 
            // edNoOfAnswers
            // 
            this.edNoOfAnswers.ForeColor = Color.Navy;
            this.edNoOfAnswers.Location = new Point(508, 159);
            this.edNoOfAnswers.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.edNoOfAnswers.Name = "edNoOfAnswers";
            this.edNoOfAnswers.Size = new Size(71, 20);
            this.edNoOfAnswers.TabIndex = 49;
            // 
            // edInputDateFrom
            // 
            this.edInputDateFrom.CustomFormat = "dd/MM/yyyy";
            this.edInputDateFrom.CustomText = "";
            this.edInputDateFrom.Format = DateTimePickerFormat.Custom;
            this.edInputDateFrom.Location = new Point(160, 184);
            this.edInputDateFrom.Name = "edInputDateFrom";
            this.edInputDateFrom.Size = new Size(89, 20);
            this.edInputDateFrom.TabIndex = 50;
            // 
            // chkResult
            // 
            this.chkResult.Controls.Add(this.mirenoRadioButton2);
            this.chkResult.Controls.Add(this.mirenoRadioButton1);
            this.chkResult.ForeColor = Color.Navy;
            this.chkResult.HasBorder = true;
            this.chkResult.Location = new Point(36, 415);
            this.chkResult.Name = "chkResult";
            this.chkResult.Size = new Size(297, 79);
            this.chkResult.TabIndex = 51;
            this.chkResult.TabStop = false;
            this.chkResult.Tag = "0";
            this.chkResult.Text = "Sắp xếp kết quả tìm kiếm";
            this.chkResult.Value = null;
            // 
            // mirenoRadioButton2
            // 
            this.mirenoRadioButton2.AutoSize = true;
            this.mirenoRadioButton2.ForeColor = Color.Navy;
            this.mirenoRadioButton2.Location = new Point(16, 45);
            this.mirenoRadioButton2.Name = "mirenoRadioButton2";
            this.mirenoRadioButton2.Size = new Size(170, 17);
            this.mirenoRadioButton2.TabIndex = 1;
            this.mirenoRadioButton2.TabStop = true;
            this.mirenoRadioButton2.Tag = "1";
            this.mirenoRadioButton2.Text = "Tổng hợp với kết quả đang có";
            this.mirenoRadioButton2.UseVisualStyleBackColor = true;
            // 
            // mirenoRadioButton1
            // 
            this.mirenoRadioButton1.AutoSize = true;
            this.mirenoRadioButton1.Checked = true;
            this.mirenoRadioButton1.ForeColor = Color.Navy;
            this.mirenoRadioButton1.Location = new Point(16, 19);
            this.mirenoRadioButton1.Name = "mirenoRadioButton1";
            this.mirenoRadioButton1.Size = new Size(149, 17);
            this.mirenoRadioButton1.TabIndex = 0;
            this.mirenoRadioButton1.TabStop = true;
            this.mirenoRadioButton1.Tag = "0";
            this.mirenoRadioButton1.Text = "Thay thế kết quả đang có";
            this.mirenoRadioButton1.UseVisualStyleBackColor = true;
            // 
            // btnClearAll
            // 
            this.btnClearAll.ForeColor = Color.Navy;
            this.btnClearAll.Location = new Point(20, 533);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new Size(98, 23);
            this.btnClearAll.TabIndex = 52;
            this.btnClearAll.Text = "Xóa điều kiện";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new EventHandler(this.btnClearAll_Click);
            // 
            // edInputDateTo
            // 
            this.edInputDateTo.CustomFormat = "dd/MM/yyyy";
            this.edInputDateTo.CustomText = "";
            this.edInputDateTo.Format = DateTimePickerFormat.Custom;
            this.edInputDateTo.Location = new Point(262, 184);
            this.edInputDateTo.Name = "edInputDateTo";
            this.edInputDateTo.Size = new Size(89, 20);
            this.edInputDateTo.TabIndex = 55;
            // 
            // QFilter
            // 
            this.AllowSizing = false;
            this.ClientSize = new Size(690, 568);
            this.Controls.Add(this.edInputDateTo);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.chkResult);
            this.Controls.Add(this.edInputDateFrom);
            this.Controls.Add(this.edNoOfAnswers);
            this.Controls.Add(this.mirenoLabel25);
            this.Controls.Add(this.mirenoLabel24);
            this.Controls.Add(this.cboTheAnswer);
            this.Controls.Add(this.edQuestIDTo);
            this.Controls.Add(this.edQuestIDFrom);
            this.Controls.Add(this.mirenoLabel20);
            this.Controls.Add(this.cboSubj);
            this.Controls.Add(this.mirenoLabel9);
            this.Controls.Add(this.mirenoLabel8);
            this.Controls.Add(this.mirenoLabel7);
            this.Controls.Add(this.mirenoLabel1);
            this.Name = "QFilter";
            this.Load += new EventHandler(this.QFilter_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.mirenoLabel7, 0);
            this.Controls.SetChildIndex(this.mirenoLabel8, 0);
            this.Controls.SetChildIndex(this.mirenoLabel9, 0);
            this.Controls.SetChildIndex(this.cboSubj, 0);
            this.Controls.SetChildIndex(this.mirenoLabel20, 0);
            this.Controls.SetChildIndex(this.edQuestIDFrom, 0);
            this.Controls.SetChildIndex(this.edQuestIDTo, 0);
            this.Controls.SetChildIndex(this.cboTheAnswer, 0);
            this.Controls.SetChildIndex(this.mirenoLabel24, 0);
            this.Controls.SetChildIndex(this.mirenoLabel25, 0);
            this.Controls.SetChildIndex(this.edNoOfAnswers, 0);
            this.Controls.SetChildIndex(this.edInputDateFrom, 0);
            this.Controls.SetChildIndex(this.chkResult, 0);
            this.Controls.SetChildIndex(this.btnClearAll, 0);
            this.Controls.SetChildIndex(this.edInputDateTo, 0);
            this.panelHeader.ResumeLayout(false);
            ((ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((ISupportInitialize)(this.edNoOfAnswers)).EndInit();
            this.chkResult.ResumeLayout(false);
            this.chkResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
