namespace SelvaRa.Exam {
  partial class GenSwap {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenSwap));
      this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
      this.nCount = new ElteLor.Windows.Forms.MirenoNumericUpDown();
      this.panelHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
      this.lblTitle.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nCount)).BeginInit();
      this.SuspendLayout();
      // 
      // LineLabel
      // 
      this.LineLabel.Location = new System.Drawing.Point(-8, 206);
      // 
      // shadow
      // 
      this.shadow.ForeColor = System.Drawing.Color.Blue;
      this.shadow.Size = new System.Drawing.Size(369, 20);
      this.shadow.Text = "Tạo Đề Thi Hoán Vị Tự Động";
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
      // 
      // bnOK1
      // 
      this.bnOK1.FlatAppearance.BorderSize = 0;
      this.bnOK1.Location = new System.Drawing.Point(207, 225);
      this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
      // 
      // bnExit1
      // 
      this.bnExit1.FlatAppearance.BorderSize = 0;
      this.bnExit1.Location = new System.Drawing.Point(285, 225);
      this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
      // 
      // panelHeader
      // 
      this.panelHeader.Size = new System.Drawing.Size(379, 20);
      // 
      // stInfo
      // 
      this.stInfo.Location = new System.Drawing.Point(0, 239);
      this.stInfo.Size = new System.Drawing.Size(379, 24);
      // 
      // statusBarPanel2
      // 
      this.statusBarPanel2.Width = 259;
      // 
      // lblTitle
      // 
      this.lblTitle.Size = new System.Drawing.Size(369, 20);
      this.lblTitle.Text = "Tạo Đề Thi Hoán Vị Tự Động";
      // 
      // mirenoLabel2
      // 
      this.mirenoLabel2.AutoSize = true;
      this.mirenoLabel2.Font = new System.Drawing.Font("Tahoma", 8F);
      this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
      this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
      this.mirenoLabel2.Location = new System.Drawing.Point(89, 103);
      this.mirenoLabel2.Name = "mirenoLabel2";
      this.mirenoLabel2.Size = new System.Drawing.Size(64, 13);
      this.mirenoLabel2.TabIndex = 70;
      this.mirenoLabel2.Text = "Số lượng đề";
      // 
      // nCount
      // 
      this.nCount.Location = new System.Drawing.Point(187, 101);
      this.nCount.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
      this.nCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nCount.Name = "nCount";
      this.nCount.Size = new System.Drawing.Size(49, 20);
      this.nCount.TabIndex = 71;
      this.nCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // GenSwap
      // 
      this.AllowSizing = false;
      this.ClientSize = new System.Drawing.Size(379, 263);
      this.Controls.Add(this.nCount);
      this.Controls.Add(this.mirenoLabel2);
      this.Name = "GenSwap";
      this.ShowInTaskbar = true;
      this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (RalvaLio)";
      this.Load += new System.EventHandler(this.GenSwap_Load);
      this.Controls.SetChildIndex(this.bnOK1, 0);
      this.Controls.SetChildIndex(this.bnExit1, 0);
      this.Controls.SetChildIndex(this.LineLabel, 0);
      this.Controls.SetChildIndex(this.stInfo, 0);
      this.Controls.SetChildIndex(this.panelHeader, 0);
      this.Controls.SetChildIndex(this.mirenoLabel2, 0);
      this.Controls.SetChildIndex(this.nCount, 0);
      this.panelHeader.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
      this.lblTitle.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nCount)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
    private ElteLor.Windows.Forms.MirenoNumericUpDown nCount;
  }
}
