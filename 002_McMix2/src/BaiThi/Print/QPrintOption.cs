/*
 * Dialog where the user picks the print colour for the "Câu xx" question labels and for the ABCD
 * answer letters. Each choice is a pair of radio buttons. On load it reads the two flags kept in
 * PublicVars and checks the matching buttons. Save (bnOK) turns the selection back into "1"/"0"
 * strings, stores the changed ones through Config, updates PublicVars and closes with
 * DialogResult.Yes. Exit only closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Print
{
    public class QPrintOption : FormBase
    {
        #region ---------- INIT ----------
        private System.ComponentModel.IContainer components = null;
        private ElteLor.Windows.Forms.MirenoRadioButton R2;
        private ElteLor.Windows.Forms.MirenoRadioButton R1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
        private System.Windows.Forms.Button bnOK;
        private System.Windows.Forms.Button bnExit;
        public ElteLor.Windows.Forms.MirenoGroupBox radContent;
        public ElteLor.Windows.Forms.MirenoGroupBox mirenoGroupBox1;
        private ElteLor.Windows.Forms.MirenoRadioButton R4;
        private ElteLor.Windows.Forms.MirenoRadioButton R3;
        public QPrintOption()
        {
            InitializeComponent();
        }
        #endregion ------- END INIT ------

        #region ----------- EVENTS ----------
        private void r_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void QPrintOption_Load(object sender, EventArgs e)
        {
            // Only the exact string "1" selects R1. Any other value, null included, selects R2 and
            // overrides the designer default.
            if (PublicVars.QuestNoColor == "1")
                R1.Checked = true;
            else
                R2.Checked = true;
            // Same rule for the answer-letter flag: "1" checks R3, anything else checks R4.
            if (PublicVars.QuestABColor == "1")
                R3.Checked = true;
            else
                R4.Checked = true;
        }
        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void RunCmdDefault()
        {
            // R1 and R3 map to "1" and their partners to "0", which is the format the load handler
            // reads back.
            string str1 = R1.Checked ? "1" : "0",
            str2 = R3.Checked ? "1" : "0";
            // Any exception is swallowed, so a failed write leaves that flag and every later one
            // unchanged, and bnOK_Click still closes the dialog.
            try
            {
                // Only a changed value is written. The setting is stored before the in-memory
                // copy, so PublicVars changes only after WriteSetting has returned.
                if (PublicVars.QuestNoColor != str1)
                {
                    Config.WriteSetting("QuestNoColor", str1);
                    PublicVars.QuestNoColor = str1;
                }
                if (PublicVars.QuestABColor != str2)
                {
                    Config.WriteSetting("QuestABColor", str2);
                    PublicVars.QuestABColor = str2;
                }
            }
            catch { }
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
            // Yes tells the caller the options were saved. Closing through Exit leaves the default
            // result.
            DialogResult = DialogResult.Yes;
            Close();
        }
        #endregion ---------- END EVENTS ----------

        #region ---------- Dispose ----------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ----------------- Init ---------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QPrintOption));
            this.radContent = new ElteLor.Windows.Forms.MirenoGroupBox();
            this.R2 = new ElteLor.Windows.Forms.MirenoRadioButton();
            this.R1 = new ElteLor.Windows.Forms.MirenoRadioButton();
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnExit = new System.Windows.Forms.Button();
            this.mirenoGroupBox1 = new ElteLor.Windows.Forms.MirenoGroupBox();
            this.R4 = new ElteLor.Windows.Forms.MirenoRadioButton();
            this.R3 = new ElteLor.Windows.Forms.MirenoRadioButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.radContent.SuspendLayout();
            this.mirenoGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-8, 274);
            // 
            // shadow
            // 
            this.shadow.Size = new System.Drawing.Size(447, 20);
            this.shadow.Text = "Tùy Chọn In Đề Thi";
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
            this.images.Images.SetKeyName(33, "check.bmp");
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(457, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 324);
            this.stInfo.Size = new System.Drawing.Size(457, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 337;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(447, 20);
            this.lblTitle.Text = "Tùy Chọn In Đề Thi";
            // 
            // radContent
            // 
            this.radContent.Controls.Add(this.R2);
            this.radContent.Controls.Add(this.R1);
            this.radContent.ForeColor = System.Drawing.Color.Navy;
            this.radContent.HasBorder = false;
            this.radContent.Location = new System.Drawing.Point(71, 96);
            this.radContent.Name = "radContent";
            this.radContent.Size = new System.Drawing.Size(219, 39);
            this.radContent.TabIndex = 2;
            this.radContent.TabStop = false;
            this.radContent.Tag = "0";
            this.radContent.Text = "radContent";
            this.radContent.Value = null;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.Location = new System.Drawing.Point(88, 4);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(45, 17);
            this.R2.TabIndex = 1;
            this.R2.Tag = "1";
            this.R2.Text = "Đen";
            this.R2.UseVisualStyleBackColor = true;
            this.R2.Click += new System.EventHandler(this.r_CheckedChanged);
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.Checked = true;
            this.R1.Location = new System.Drawing.Point(17, 4);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(50, 17);
            this.R1.TabIndex = 0;
            this.R1.TabStop = true;
            this.R1.Tag = "0";
            this.R1.Text = "Xanh";
            this.R1.UseVisualStyleBackColor = true;
            this.R1.Click += new System.EventHandler(this.r_CheckedChanged);
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(51, 67);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(119, 13);
            this.mirenoLabel1.TabIndex = 5;
            this.mirenoLabel1.Text = "Màu in cụm từ \"Câu xx\"";
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(51, 160);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(145, 13);
            this.mirenoLabel2.TabIndex = 6;
            this.mirenoLabel2.Text = "Màu in các ký tự trả lời ABCD";
            // 
            // bnOK
            // 
            this.bnOK.ForeColor = System.Drawing.Color.Navy;
            this.bnOK.Location = new System.Drawing.Point(289, 289);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 23);
            this.bnOK.TabIndex = 7;
            this.bnOK.Text = "Lưu";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit
            // 
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.Location = new System.Drawing.Point(370, 289);
            this.bnExit.Name = "bnExit";
            this.bnExit.Size = new System.Drawing.Size(75, 23);
            this.bnExit.TabIndex = 8;
            this.bnExit.Text = "Thoát";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // mirenoGroupBox1
            // 
            this.mirenoGroupBox1.Controls.Add(this.R4);
            this.mirenoGroupBox1.Controls.Add(this.R3);
            this.mirenoGroupBox1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoGroupBox1.HasBorder = false;
            this.mirenoGroupBox1.Location = new System.Drawing.Point(71, 188);
            this.mirenoGroupBox1.Name = "mirenoGroupBox1";
            this.mirenoGroupBox1.Size = new System.Drawing.Size(219, 39);
            this.mirenoGroupBox1.TabIndex = 70;
            this.mirenoGroupBox1.TabStop = false;
            this.mirenoGroupBox1.Tag = "0";
            this.mirenoGroupBox1.Text = "mirenoGroupBox1";
            this.mirenoGroupBox1.Value = null;
            // 
            // R4
            // 
            this.R4.AutoSize = true;
            this.R4.Location = new System.Drawing.Point(88, 4);
            this.R4.Name = "R4";
            this.R4.Size = new System.Drawing.Size(45, 17);
            this.R4.TabIndex = 1;
            this.R4.Tag = "1";
            this.R4.Text = "Đen";
            this.R4.UseVisualStyleBackColor = true;
            // 
            // R3
            // 
            this.R3.AutoSize = true;
            this.R3.Checked = true;
            this.R3.Location = new System.Drawing.Point(17, 4);
            this.R3.Name = "R3";
            this.R3.Size = new System.Drawing.Size(50, 17);
            this.R3.TabIndex = 0;
            this.R3.TabStop = true;
            this.R3.Tag = "0";
            this.R3.Text = "Xanh";
            this.R3.UseVisualStyleBackColor = true;
            // 
            // QPrintOption
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(457, 324);
            this.Controls.Add(this.mirenoGroupBox1);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.bnExit);
            this.Controls.Add(this.mirenoLabel2);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.radContent);
            this.Name = "QPrintOption";
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.QPrintOption_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.radContent, 0);
            this.Controls.SetChildIndex(this.bnOK, 0);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.bnExit, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.mirenoGroupBox1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.radContent.ResumeLayout(false);
            this.radContent.PerformLayout();
            this.mirenoGroupBox1.ResumeLayout(false);
            this.mirenoGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion ---------------- END INIT -----------------
    }
}
