namespace SelvaRa.QBank
{
    partial class MatrixDetail
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixDetail));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtPaperID = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtPaperDescr = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
            this.cboLoad = new ElteLor.Windows.Forms.MirenoComboBox();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SumRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mirenoLabel4 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtSum = new ElteLor.Windows.Forms.MirenoLabel();
            this.optDiff = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.optMental = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.bnLoad = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGroupYN = new System.Windows.Forms.ToolStripMenuItem();
            this.mirenoLabel5 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel6 = new ElteLor.Windows.Forms.MirenoLabel();
            this.pnlTrack = new ElteLor.Windows.Forms.MirenoPanel();
            this.track2 = new ElteLor.Windows.Forms.MirenoColorSlider();
            this.track1 = new ElteLor.Windows.Forms.MirenoColorSlider();
            this.chkFreeOnly = new ElteLor.Windows.Forms.MirenoCheckBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlTrack.SuspendLayout();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(853, 2);
            // 
            // LineLabel
            // 
            this.LineLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LineLabel.Location = new System.Drawing.Point(-1, 497);
            this.LineLabel.Size = new System.Drawing.Size(875, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(837, 20);
            this.shadow.Text = "Chỉnh Sửa Ma Trận";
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
            this.bnOK1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(650, 515);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(735, 515);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(837, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 554);
            this.stInfo.Size = new System.Drawing.Size(837, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 717;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(837, 20);
            this.lblTitle.Text = "Chỉnh Sửa Ma Trận";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(21, 36);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(61, 13);
            this.mirenoLabel1.TabIndex = 3;
            this.mirenoLabel1.Text = "Mã ma trận";
            // 
            // txtPaperID
            // 
            this.txtPaperID.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtPaperID.ForeColor = System.Drawing.Color.Navy;
            this.txtPaperID.Location = new System.Drawing.Point(97, 33);
            this.txtPaperID.Name = "txtPaperID";
            this.txtPaperID.Size = new System.Drawing.Size(84, 20);
            this.txtPaperID.TabIndex = 4;
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(187, 36);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(65, 13);
            this.mirenoLabel2.TabIndex = 5;
            this.mirenoLabel2.Text = "Tên ma trận";
            // 
            // txtPaperDescr
            // 
            this.txtPaperDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtPaperDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtPaperDescr.Location = new System.Drawing.Point(258, 33);
            this.txtPaperDescr.Name = "txtPaperDescr";
            this.txtPaperDescr.Size = new System.Drawing.Size(310, 20);
            this.txtPaperDescr.TabIndex = 6;
            // 
            // mirenoLabel3
            // 
            this.mirenoLabel3.AutoSize = true;
            this.mirenoLabel3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel3.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel3.Location = new System.Drawing.Point(3, 86);
            this.mirenoLabel3.Name = "mirenoLabel3";
            this.mirenoLabel3.Size = new System.Drawing.Size(72, 13);
            this.mirenoLabel3.TabIndex = 11;
            this.mirenoLabel3.Text = "Chọn ma trận";
            // 
            // cboLoad
            // 
            this.cboLoad.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboLoad.ForeColor = System.Drawing.Color.Navy;
            this.cboLoad.FormattingEnabled = true;
            this.cboLoad.LimitToList = true;
            this.cboLoad.Location = new System.Drawing.Point(107, 82);
            this.cboLoad.Name = "cboLoad";
            this.cboLoad.Size = new System.Drawing.Size(196, 21);
            this.cboLoad.TabIndex = 12;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.SumRow});
            this.grdMain.Location = new System.Drawing.Point(24, 81);
            this.grdMain.MultiSelect = false;
            this.grdMain.Name = "grdMain";
            this.grdMain.RowHeadersWidth = 20;
            this.grdMain.Size = new System.Drawing.Size(783, 361);
            this.grdMain.TabIndex = 14;
            this.grdMain.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellValidated);
            this.grdMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdMain_CellValidating);
            this.grdMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMain_MouseDown);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ClassNbr";
            this.Column1.HeaderText = "Mã ĐVKT";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Descr";
            this.Column2.HeaderText = "Đơn vị Kiến thức";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 250;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ClassID";
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // SumRow
            // 
            this.SumRow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.SumRow.DataPropertyName = "SumRow";
            this.SumRow.HeaderText = "Tổng";
            this.SumRow.Name = "SumRow";
            this.SumRow.ReadOnly = true;
            this.SumRow.Width = 59;
            // 
            // mirenoLabel4
            // 
            this.mirenoLabel4.AutoSize = true;
            this.mirenoLabel4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.mirenoLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel4.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel4.Location = new System.Drawing.Point(20, 63);
            this.mirenoLabel4.Name = "mirenoLabel4";
            this.mirenoLabel4.Size = new System.Drawing.Size(151, 13);
            this.mirenoLabel4.TabIndex = 15;
            this.mirenoLabel4.Text = "Tổng số câu hỏi trong ma trận";
            // 
            // txtSum
            // 
            this.txtSum.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.txtSum.FontShadow = System.Drawing.Color.Transparent;
            this.txtSum.ForeColor = System.Drawing.Color.Navy;
            this.txtSum.Location = new System.Drawing.Point(187, 63);
            this.txtSum.Name = "txtSum";
            this.txtSum.Size = new System.Drawing.Size(51, 13);
            this.txtSum.TabIndex = 16;
            this.txtSum.Text = "Mã đề thi";
            this.txtSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optDiff
            // 
            this.optDiff.AutoSize = true;
            this.optDiff.Checked = true;
            this.optDiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optDiff.ForeColor = System.Drawing.Color.Navy;
            this.optDiff.Location = new System.Drawing.Point(451, 62);
            this.optDiff.Name = "optDiff";
            this.optDiff.Size = new System.Drawing.Size(117, 17);
            this.optDiff.TabIndex = 8;
            this.optDiff.Text = "Có xét theo độ khó";
            this.optDiff.UseVisualStyleBackColor = true;
            this.optDiff.CheckedChanged += new System.EventHandler(this.optDiff_CheckedChanged);
            // 
            // optMental
            // 
            this.optMental.AutoSize = true;
            this.optMental.Enabled = false;
            this.optMental.ForeColor = System.Drawing.Color.Navy;
            this.optMental.Location = new System.Drawing.Point(375, 94);
            this.optMental.Name = "optMental";
            this.optMental.Size = new System.Drawing.Size(130, 17);
            this.optMental.TabIndex = 7;
            this.optMental.Text = "Theo hình thức tư duy";
            this.optMental.UseVisualStyleBackColor = true;
            this.optMental.Visible = false;
            this.optMental.Click += new System.EventHandler(this.optMental_CheckedChanged);
            // 
            // bnLoad
            // 
            this.bnLoad.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.None;
            this.bnLoad.BackColor = System.Drawing.Color.Transparent;
            this.bnLoad.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.bnLoad.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.bnLoad.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.bnLoad.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.bnLoad.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.bnLoad.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.bnLoad.FadingSpeed = 35;
            this.bnLoad.FlatAppearance.BorderSize = 0;
            this.bnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnLoad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.bnLoad.ForeColor = System.Drawing.Color.Navy;
            this.bnLoad.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.None;
            this.bnLoad.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.None;
            this.bnLoad.ImageOffset = 0;
            this.bnLoad.IsPressed = false;
            this.bnLoad.KeepPress = false;
            this.bnLoad.Location = new System.Drawing.Point(309, 79);
            this.bnLoad.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnLoad.MenuPos = new System.Drawing.Point(0, 0);
            this.bnLoad.Name = "bnLoad";
            this.bnLoad.Radius = 4;
            this.bnLoad.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.No;
            this.bnLoad.Size = new System.Drawing.Size(63, 26);
            this.bnLoad.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.No;
            this.bnLoad.SplitDistance = 0;
            this.bnLoad.TabIndex = 78;
            this.bnLoad.Text = "Tải";
            this.bnLoad.Title = "";
            this.bnLoad.UseVisualStyleBackColor = true;
            this.bnLoad.Click += new System.EventHandler(this.bnLoad_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupYN});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 26);
            // 
            // mnuGroupYN
            // 
            this.mnuGroupYN.CheckOnClick = true;
            this.mnuGroupYN.Name = "mnuGroupYN";
            this.mnuGroupYN.Size = new System.Drawing.Size(166, 22);
            this.mnuGroupYN.Text = "Có câu hỏi nhóm";
            this.mnuGroupYN.CheckedChanged += new System.EventHandler(this.mnuGroupYN_CheckedChanged);
            // 
            // mirenoLabel5
            // 
            this.mirenoLabel5.AutoSize = true;
            this.mirenoLabel5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel5.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel5.Location = new System.Drawing.Point(3, 34);
            this.mirenoLabel5.Name = "mirenoLabel5";
            this.mirenoLabel5.Size = new System.Drawing.Size(67, 13);
            this.mirenoLabel5.TabIndex = 80;
            this.mirenoLabel5.Text = "Chọn độ khó";
            // 
            // mirenoLabel6
            // 
            this.mirenoLabel6.AutoSize = true;
            this.mirenoLabel6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel6.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel6.Location = new System.Drawing.Point(354, 34);
            this.mirenoLabel6.Name = "mirenoLabel6";
            this.mirenoLabel6.Size = new System.Drawing.Size(133, 13);
            this.mirenoLabel6.TabIndex = 81;
            this.mirenoLabel6.Text = "Độ khó thực tế từ ma trận";
            // 
            // pnlTrack
            // 
            this.pnlTrack.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pnlTrack.Controls.Add(this.track2);
            this.pnlTrack.Controls.Add(this.track1);
            this.pnlTrack.Controls.Add(this.mirenoLabel5);
            this.pnlTrack.Controls.Add(this.mirenoLabel6);
            this.pnlTrack.Controls.Add(this.cboLoad);
            this.pnlTrack.Controls.Add(this.mirenoLabel3);
            this.pnlTrack.Controls.Add(this.bnLoad);
            this.pnlTrack.Location = new System.Drawing.Point(19, 433);
            this.pnlTrack.Name = "pnlTrack";
            this.pnlTrack.Size = new System.Drawing.Size(777, 118);
            this.pnlTrack.TabIndex = 83;
            // 
            // track2
            // 
            this.track2.BackColor = System.Drawing.Color.Transparent;
            this.track2.BarInnerColor = System.Drawing.Color.Silver;
            this.track2.BarOuterColor = System.Drawing.Color.Gainsboro;
            this.track2.BarPenColor = System.Drawing.Color.LimeGreen;
            this.track2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.track2.ElapsedOuterColor = System.Drawing.Color.LawnGreen;
            this.track2.LargeChange = 1u;
            this.track2.Location = new System.Drawing.Point(495, 28);
            this.track2.Maximum = 11;
            this.track2.Minimum = 1;
            this.track2.Name = "track2";
            this.track2.Size = new System.Drawing.Size(234, 25);
            this.track2.SmallChange = 1u;
            this.track2.TabIndex = 86;
            this.track2.Text = "/";
            this.track2.ThumbInnerColor = System.Drawing.Color.DarkGray;
            this.track2.ThumbOuterColor = System.Drawing.Color.Gray;
            this.track2.ThumbPenColor = System.Drawing.Color.DimGray;
            this.track2.ThumbRoundRectSize = new System.Drawing.Size(2, 2);
            this.track2.ThumbSize = 10;
            this.track2.Value = 6;
            // 
            // track1
            // 
            this.track1.BackColor = System.Drawing.Color.Transparent;
            this.track1.BarInnerColor = System.Drawing.Color.Silver;
            this.track1.BarOuterColor = System.Drawing.Color.Gainsboro;
            this.track1.BarPenColor = System.Drawing.Color.LimeGreen;
            this.track1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.track1.ElapsedOuterColor = System.Drawing.Color.LawnGreen;
            this.track1.LargeChange = 1u;
            this.track1.Location = new System.Drawing.Point(107, 28);
            this.track1.Maximum = 11;
            this.track1.Minimum = 1;
            this.track1.Name = "track1";
            this.track1.Size = new System.Drawing.Size(234, 25);
            this.track1.SmallChange = 1u;
            this.track1.TabIndex = 85;
            this.track1.Text = "/";
            this.track1.ThumbInnerColor = System.Drawing.Color.DarkGray;
            this.track1.ThumbOuterColor = System.Drawing.Color.Gray;
            this.track1.ThumbPenColor = System.Drawing.Color.DimGray;
            this.track1.ThumbRoundRectSize = new System.Drawing.Size(2, 2);
            this.track1.ThumbSize = 10;
            this.track1.Value = 6;
            this.track1.ValueChanged += new System.EventHandler(this.track1_ValueChanged);
            // 
            // chkFreeOnly
            // 
            this.chkFreeOnly.AutoSize = true;
            this.chkFreeOnly.Checked = true;
            this.chkFreeOnly.ForeColor = System.Drawing.Color.Navy;
            this.chkFreeOnly.Location = new System.Drawing.Point(258, 62);
            this.chkFreeOnly.Name = "chkFreeOnly";
            this.chkFreeOnly.Size = new System.Drawing.Size(177, 17);
            this.chkFreeOnly.TabIndex = 84;
            this.chkFreeOnly.Text = "Chỉ chọn những câu chưa ra đề";
            this.chkFreeOnly.UseVisualStyleBackColor = true;
            this.chkFreeOnly.CheckedChanged += new System.EventHandler(this.chkFreeOnly_CheckedChanged);
            // 
            // MatrixDetail
            // 
            this.ClientSize = new System.Drawing.Size(837, 554);
            this.Controls.Add(this.chkFreeOnly);
            this.Controls.Add(this.txtSum);
            this.Controls.Add(this.mirenoLabel4);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.optDiff);
            this.Controls.Add(this.optMental);
            this.Controls.Add(this.txtPaperDescr);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.txtPaperID);
            this.Controls.Add(this.mirenoLabel2);
            this.Controls.Add(this.pnlTrack);
            this.Name = "MatrixDetail";
            this.Text = "RalvaLio v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.MatrixDetail_Load);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.pnlTrack, 0);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.txtPaperID, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.txtPaperDescr, 0);
            this.Controls.SetChildIndex(this.optMental, 0);
            this.Controls.SetChildIndex(this.optDiff, 0);
            this.Controls.SetChildIndex(this.grdMain, 0);
            this.Controls.SetChildIndex(this.mirenoLabel4, 0);
            this.Controls.SetChildIndex(this.txtSum, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.chkFreeOnly, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlTrack.ResumeLayout(false);
            this.pnlTrack.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel3;
        private System.Windows.Forms.DataGridView grdMain;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel4;
        private ElteLor.Windows.Forms.MirenoCheckBox optMental;
        public ElteLor.Windows.Forms.MirenoTextBox txtPaperID;
        public ElteLor.Windows.Forms.MirenoTextBox txtPaperDescr;
        protected ElteLor.Windows.Forms.MirenoMenuButton bnLoad;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupYN;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel5;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn SumRow;
        private ElteLor.Windows.Forms.MirenoPanel pnlTrack;
        public ElteLor.Windows.Forms.MirenoComboBox cboLoad;
        public ElteLor.Windows.Forms.MirenoCheckBox chkFreeOnly;
        private ElteLor.Windows.Forms.MirenoCheckBox optDiff;
        private ElteLor.Windows.Forms.MirenoColorSlider track2;
        private ElteLor.Windows.Forms.MirenoColorSlider track1;
        public ElteLor.Windows.Forms.MirenoLabel txtSum;
    }
}
