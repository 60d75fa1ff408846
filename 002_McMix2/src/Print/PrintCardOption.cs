/*
 * Dialog that sets the answer card print options: answer fill style, one paper per page, and
 * vertical layout. Pressing OK calls RunCmdDefault, which copies R2 into the static AnsColored,
 * chkBreakPage into the static BreakPage and chkDirection into the instance IsVertical, and then
 * returns DialogResult.Yes. Exit closes without copying, so the values from earlier remain in
 * place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ElteLor.Utilities;
using System.Windows.Forms;
using ElteLor.Utilities.FontConvert;
using ElteLor.Windows.Forms;

namespace SelvaRa.Print
{
	public class PrintCardOption : FormBase
	{
		private MirenoRadioButton R2;
		private MirenoRadioButton R1;
		public MirenoGroupBox radContent;
        private CheckBox chkBreakPage;
        private CheckBox chkDirection;
        public static Microsoft.Office.Interop.Word.WdColor AnswerColor = (Microsoft.Office.Interop.Word.WdColor)0xffffff;
        public static Microsoft.Office.Interop.Word.WdColor NotAnswerColor = (Microsoft.Office.Interop.Word.WdColor)0xa0a0a0;
        /// <summary>
        /// These static settings are shared by every instance and keep the last confirmed choice
        /// between dialogs, while IsVertical is read from the dialog instance itself.
        /// </summary>
        public static bool BreakPage = true;
        public static bool AnsColored = true;
        public bool IsVertical = false;
        private System.ComponentModel.IContainer components = null;
		public PrintCardOption()
		{
			InitializeComponent();
			MaximizeBox = false;
			MinimizeBox = false;
        }
		private void r_CheckedChanged(object sender, System.EventArgs e)
		{
		}
        private void PrintCardOption_Load(object sender, EventArgs e)
        {
        }
        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        protected override void RunCmdDefault()
        {
            // AnsColored is true only when the "fill the answer cell" option (R2) is selected; the
            // default R1 leaves answer cells blank.
            AnsColored = R2.Checked;
            BreakPage = chkBreakPage.Checked;
            IsVertical = chkDirection.Checked;
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
            // Callers tell OK apart from Exit by a result of Yes.
            DialogResult = DialogResult.Yes;
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintCardOption));
            this.radContent = new ElteLor.Windows.Forms.MirenoGroupBox();
            this.R2 = new ElteLor.Windows.Forms.MirenoRadioButton();
            this.R1 = new ElteLor.Windows.Forms.MirenoRadioButton();
            this.chkBreakPage = new System.Windows.Forms.CheckBox();
            this.chkDirection = new System.Windows.Forms.CheckBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.radContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(404, 2);
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-14, 245);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(388, 20);
            this.shadow.Text = "Tùy Chọn In Phiếu Đáp Án";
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
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(190, 261);
            this.bnOK1.Size = new System.Drawing.Size(82, 26);
            this.bnOK1.Text = "Chọn";
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);

            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(278, 261);
            this.bnExit1.Size = new System.Drawing.Size(87, 26);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(386, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 304);
            this.stInfo.Size = new System.Drawing.Size(386, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 266;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(388, 20);
            this.lblTitle.Text = "Tùy Chọn In Phiếu Đáp Án";
            // 
            // radContent
            // 
            this.radContent.Controls.Add(this.R2);
            this.radContent.Controls.Add(this.R1);
            this.radContent.ForeColor = System.Drawing.Color.Navy;
            this.radContent.HasBorder = false;
            this.radContent.Location = new System.Drawing.Point(68, 37);
            this.radContent.Name = "radContent";
            this.radContent.Size = new System.Drawing.Size(219, 107);
            this.radContent.TabIndex = 2;
            this.radContent.TabStop = false;
            this.radContent.Tag = "0";
            this.radContent.Text = "radContent";
            this.radContent.Value = null;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R2.ForeColor = System.Drawing.Color.Navy;
            this.R2.Location = new System.Drawing.Point(17, 53);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(141, 22);
            this.R2.TabIndex = 1;
            this.R2.Tag = "1";
            this.R2.Text = "Tô đen ô đáp án";
            this.R2.UseVisualStyleBackColor = true;
            this.R2.Click += new System.EventHandler(this.r_CheckedChanged);
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.Checked = true;
            this.R1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R1.ForeColor = System.Drawing.Color.Navy;
            this.R1.Location = new System.Drawing.Point(17, 12);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(150, 22);
            this.R1.TabIndex = 0;
            this.R1.TabStop = true;
            this.R1.Tag = "0";
            this.R1.Text = "Để trắng ô đáp án";
            this.R1.UseVisualStyleBackColor = true;
            this.R1.Click += new System.EventHandler(this.r_CheckedChanged);
            // 
            // chkBreakPage
            // 
            this.chkBreakPage.AutoSize = true;
            this.chkBreakPage.Checked = true;
            this.chkBreakPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBreakPage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBreakPage.ForeColor = System.Drawing.Color.Navy;
            this.chkBreakPage.Location = new System.Drawing.Point(85, 134);
            this.chkBreakPage.Name = "chkBreakPage";
            this.chkBreakPage.Size = new System.Drawing.Size(177, 22);
            this.chkBreakPage.TabIndex = 75;
            this.chkBreakPage.Text = "In mỗi đề trên 1 trang";
            this.chkBreakPage.UseVisualStyleBackColor = true;
            // 
            // chkDirection
            // 
            this.chkDirection.AutoSize = true;
            this.chkDirection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDirection.ForeColor = System.Drawing.Color.Navy;
            this.chkDirection.Location = new System.Drawing.Point(85, 176);
            this.chkDirection.Name = "chkDirection";
            this.chkDirection.Size = new System.Drawing.Size(144, 22);
            this.chkDirection.TabIndex = 76;
            this.chkDirection.Text = "In theo chiều dọc";
            this.chkDirection.UseVisualStyleBackColor = true;
            // 
            // PrintCardOption
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(386, 304);
            this.Controls.Add(this.chkDirection);
            this.Controls.Add(this.chkBreakPage);
            this.Controls.Add(this.radContent);
            this.Name = "PrintCardOption";
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.PrintCardOption_Load);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.radContent, 0);
            this.Controls.SetChildIndex(this.chkBreakPage, 0);
            this.Controls.SetChildIndex(this.chkDirection, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.radContent.ResumeLayout(false);
            this.radContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

	}
}
