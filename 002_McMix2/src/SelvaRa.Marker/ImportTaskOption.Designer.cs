using SelvaRa.Common;
namespace SelvaRa.Marker
{
    partial class ImportTaskOption
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportTaskOption));
            this.pnsbd = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.pnmade = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.bnSaveAll = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.pnimage = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel5 = new ElteLor.Windows.Forms.MirenoLabel();
            this.pfimage = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel7 = new ElteLor.Windows.Forms.MirenoLabel();
            this.pftraloi = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
            this.pfmade = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.pfsbd = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel11 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel12 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel13 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel14 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel15 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel17 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel18 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtblank = new ElteLor.Windows.Forms.MirenoTextBox();
            this.txtdouble = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel6 = new ElteLor.Windows.Forms.MirenoLabel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnsbd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnmade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnimage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfimage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pftraloi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfmade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfsbd)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-1, 296);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(431, 20);
            this.shadow.Text = "Thông Số Xử Lý Bài Thi";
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
            this.bnOK1.Location = new System.Drawing.Point(254, 315);
            this.bnOK1.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Two;
            this.bnOK1.TabIndex = 11;
            this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(332, 315);
            this.bnExit1.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Two;
            this.bnExit1.TabIndex = 12;
            this.bnExit1.Click += new System.EventHandler(this.bnExit1_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(441, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 361);
            this.stInfo.Size = new System.Drawing.Size(441, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 321;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(431, 20);
            this.lblTitle.Text = "Thông Số Xử Lý Bài Thi";
            // 
            // pnsbd
            // 
            this.pnsbd.ForeColor = System.Drawing.Color.Navy;
            this.pnsbd.Location = new System.Drawing.Point(346, 70);
            this.pnsbd.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pnsbd.Name = "pnsbd";
            this.pnsbd.Size = new System.Drawing.Size(58, 20);
            this.pnsbd.TabIndex = 1;
            this.pnsbd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(291, 72);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(46, 13);
            this.mirenoLabel1.TabIndex = 74;
            this.mirenoLabel1.Text = "Số ký tự";
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(291, 104);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(46, 13);
            this.mirenoLabel2.TabIndex = 75;
            this.mirenoLabel2.Text = "Số ký tự";
            // 
            // pnmade
            // 
            this.pnmade.ForeColor = System.Drawing.Color.Navy;
            this.pnmade.Location = new System.Drawing.Point(346, 102);
            this.pnmade.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pnmade.Name = "pnmade";
            this.pnmade.Size = new System.Drawing.Size(58, 20);
            this.pnmade.TabIndex = 3;
            this.pnmade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bnSaveAll
            // 
            this.bnSaveAll.Arrow = ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.Right;
            this.bnSaveAll.BackColor = System.Drawing.Color.Transparent;
            this.bnSaveAll.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSaveAll.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSaveAll.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSaveAll.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSaveAll.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSaveAll.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSaveAll.FadingSpeed = 35;
            this.bnSaveAll.FlatAppearance.BorderSize = 0;
            this.bnSaveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSaveAll.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bnSaveAll.GroupPos = ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.Left;
            this.bnSaveAll.Image = global::SelvaRa.Properties.Resources.add;
            this.bnSaveAll.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSaveAll.ImageOffset = 0;
            this.bnSaveAll.IsPressed = false;
            this.bnSaveAll.KeepPress = false;
            this.bnSaveAll.Location = new System.Drawing.Point(89, 315);
            this.bnSaveAll.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSaveAll.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSaveAll.Name = "bnSaveAll";
            this.bnSaveAll.Radius = 4;
            this.bnSaveAll.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Two;
            this.bnSaveAll.Size = new System.Drawing.Size(159, 26);
            this.bnSaveAll.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.None;
            this.bnSaveAll.SplitDistance = 0;
            this.bnSaveAll.TabIndex = 10;
            this.bnSaveAll.Text = "Lưu chung cho kỳ thi";
            this.bnSaveAll.Title = "";
            this.bnSaveAll.UseVisualStyleBackColor = true;
            this.bnSaveAll.Click += new System.EventHandler(this.bnSaveAll_Click);
            // 
            // pnimage
            // 
            this.pnimage.ForeColor = System.Drawing.Color.Navy;
            this.pnimage.Location = new System.Drawing.Point(346, 167);
            this.pnimage.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pnimage.Name = "pnimage";
            this.pnimage.Size = new System.Drawing.Size(58, 20);
            this.pnimage.TabIndex = 7;
            this.pnimage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel5
            // 
            this.mirenoLabel5.AutoSize = true;
            this.mirenoLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel5.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel5.Location = new System.Drawing.Point(291, 169);
            this.mirenoLabel5.Name = "mirenoLabel5";
            this.mirenoLabel5.Size = new System.Drawing.Size(46, 13);
            this.mirenoLabel5.TabIndex = 95;
            this.mirenoLabel5.Text = "Số ký tự";
            // 
            // pfimage
            // 
            this.pfimage.ForeColor = System.Drawing.Color.Navy;
            this.pfimage.Location = new System.Drawing.Point(227, 167);
            this.pfimage.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pfimage.Name = "pfimage";
            this.pfimage.Size = new System.Drawing.Size(58, 20);
            this.pfimage.TabIndex = 6;
            this.pfimage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel7
            // 
            this.mirenoLabel7.AutoSize = true;
            this.mirenoLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel7.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel7.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel7.Location = new System.Drawing.Point(152, 169);
            this.mirenoLabel7.Name = "mirenoLabel7";
            this.mirenoLabel7.Size = new System.Drawing.Size(69, 13);
            this.mirenoLabel7.TabIndex = 107;
            this.mirenoLabel7.Text = "Vị trí bắt đầu";
            // 
            // pftraloi
            // 
            this.pftraloi.ForeColor = System.Drawing.Color.Navy;
            this.pftraloi.Location = new System.Drawing.Point(227, 134);
            this.pftraloi.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pftraloi.Name = "pftraloi";
            this.pftraloi.Size = new System.Drawing.Size(58, 20);
            this.pftraloi.TabIndex = 4;
            this.pftraloi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel9
            // 
            this.mirenoLabel9.AutoSize = true;
            this.mirenoLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel9.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel9.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel9.Location = new System.Drawing.Point(152, 136);
            this.mirenoLabel9.Name = "mirenoLabel9";
            this.mirenoLabel9.Size = new System.Drawing.Size(69, 13);
            this.mirenoLabel9.TabIndex = 103;
            this.mirenoLabel9.Text = "Vị trí bắt đầu";
            // 
            // pfmade
            // 
            this.pfmade.ForeColor = System.Drawing.Color.Navy;
            this.pfmade.Location = new System.Drawing.Point(227, 102);
            this.pfmade.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pfmade.Name = "pfmade";
            this.pfmade.Size = new System.Drawing.Size(58, 20);
            this.pfmade.TabIndex = 2;
            this.pfmade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pfsbd
            // 
            this.pfsbd.ForeColor = System.Drawing.Color.Navy;
            this.pfsbd.Location = new System.Drawing.Point(227, 70);
            this.pfsbd.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pfsbd.Name = "pfsbd";
            this.pfsbd.Size = new System.Drawing.Size(58, 20);
            this.pfsbd.TabIndex = 0;
            this.pfsbd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel11
            // 
            this.mirenoLabel11.AutoSize = true;
            this.mirenoLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel11.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel11.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel11.Location = new System.Drawing.Point(152, 72);
            this.mirenoLabel11.Name = "mirenoLabel11";
            this.mirenoLabel11.Size = new System.Drawing.Size(69, 13);
            this.mirenoLabel11.TabIndex = 99;
            this.mirenoLabel11.Text = "Vị trí bắt đầu";
            // 
            // mirenoLabel12
            // 
            this.mirenoLabel12.AutoSize = true;
            this.mirenoLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel12.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel12.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel12.Location = new System.Drawing.Point(152, 104);
            this.mirenoLabel12.Name = "mirenoLabel12";
            this.mirenoLabel12.Size = new System.Drawing.Size(69, 13);
            this.mirenoLabel12.TabIndex = 100;
            this.mirenoLabel12.Text = "Vị trí bắt đầu";
            // 
            // mirenoLabel13
            // 
            this.mirenoLabel13.AutoSize = true;
            this.mirenoLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel13.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel13.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel13.Location = new System.Drawing.Point(48, 169);
            this.mirenoLabel13.Name = "mirenoLabel13";
            this.mirenoLabel13.Size = new System.Drawing.Size(44, 13);
            this.mirenoLabel13.TabIndex = 115;
            this.mirenoLabel13.Text = "File ảnh";
            // 
            // mirenoLabel14
            // 
            this.mirenoLabel14.AutoSize = true;
            this.mirenoLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel14.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel14.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel14.Location = new System.Drawing.Point(48, 201);
            this.mirenoLabel14.Name = "mirenoLabel14";
            this.mirenoLabel14.Size = new System.Drawing.Size(73, 13);
            this.mirenoLabel14.TabIndex = 116;
            this.mirenoLabel14.Text = "Ký tự bỏ trống";
            // 
            // mirenoLabel15
            // 
            this.mirenoLabel15.AutoSize = true;
            this.mirenoLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel15.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel15.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel15.Location = new System.Drawing.Point(48, 136);
            this.mirenoLabel15.Name = "mirenoLabel15";
            this.mirenoLabel15.Size = new System.Drawing.Size(41, 13);
            this.mirenoLabel15.TabIndex = 113;
            this.mirenoLabel15.Text = "Bài làm";
            // 
            // mirenoLabel17
            // 
            this.mirenoLabel17.AutoSize = true;
            this.mirenoLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel17.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel17.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel17.Location = new System.Drawing.Point(48, 72);
            this.mirenoLabel17.Name = "mirenoLabel17";
            this.mirenoLabel17.Size = new System.Drawing.Size(68, 13);
            this.mirenoLabel17.TabIndex = 111;
            this.mirenoLabel17.Text = "Số báo danh";
            // 
            // mirenoLabel18
            // 
            this.mirenoLabel18.AutoSize = true;
            this.mirenoLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel18.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel18.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel18.Location = new System.Drawing.Point(48, 104);
            this.mirenoLabel18.Name = "mirenoLabel18";
            this.mirenoLabel18.Size = new System.Drawing.Size(38, 13);
            this.mirenoLabel18.TabIndex = 112;
            this.mirenoLabel18.Text = "Mã đề";
            // 
            // txtblank
            // 
            this.txtblank.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtblank.ForeColor = System.Drawing.Color.Black;
            this.txtblank.Location = new System.Drawing.Point(155, 198);
            this.txtblank.MaxLength = 1;
            this.txtblank.Name = "txtblank";
            this.txtblank.Size = new System.Drawing.Size(24, 22);
            this.txtblank.TabIndex = 8;
            this.txtblank.Text = "-";
            this.txtblank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtdouble
            // 
            this.txtdouble.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtdouble.ForeColor = System.Drawing.Color.Black;
            this.txtdouble.Location = new System.Drawing.Point(155, 234);
            this.txtdouble.MaxLength = 1;
            this.txtdouble.Name = "txtdouble";
            this.txtdouble.Size = new System.Drawing.Size(24, 22);
            this.txtdouble.TabIndex = 9;
            this.txtdouble.Text = "*";
            this.txtdouble.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mirenoLabel6
            // 
            this.mirenoLabel6.AutoSize = true;
            this.mirenoLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel6.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel6.Location = new System.Drawing.Point(48, 237);
            this.mirenoLabel6.Name = "mirenoLabel6";
            this.mirenoLabel6.Size = new System.Drawing.Size(104, 13);
            this.mirenoLabel6.TabIndex = 119;
            this.mirenoLabel6.Text = "Ký tự nhiều chọn lựa";
            // 
            // ImportTaskOption
            // 
            this.ClientSize = new System.Drawing.Size(441, 361);
            this.Controls.Add(this.txtdouble);
            this.Controls.Add(this.txtblank);
            this.Controls.Add(this.mirenoLabel13);
            this.Controls.Add(this.mirenoLabel14);
            this.Controls.Add(this.mirenoLabel15);
            this.Controls.Add(this.mirenoLabel17);
            this.Controls.Add(this.mirenoLabel18);
            this.Controls.Add(this.pfimage);
            this.Controls.Add(this.mirenoLabel7);
            this.Controls.Add(this.pftraloi);
            this.Controls.Add(this.mirenoLabel9);
            this.Controls.Add(this.pfmade);
            this.Controls.Add(this.pfsbd);
            this.Controls.Add(this.mirenoLabel11);
            this.Controls.Add(this.mirenoLabel12);
            this.Controls.Add(this.pnimage);
            this.Controls.Add(this.mirenoLabel5);
            this.Controls.Add(this.bnSaveAll);
            this.Controls.Add(this.pnmade);
            this.Controls.Add(this.pnsbd);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.mirenoLabel2);
            this.Controls.Add(this.mirenoLabel6);
            this.Name = "ImportTaskOption";
            this.Text = "Chương Trình Quản Lý Thi Trắc Nghiệm (McTest)";
            this.Load += new System.EventHandler(this.ImportTaskOption_Load);
            this.Controls.SetChildIndex(this.mirenoLabel6, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.pnsbd, 0);
            this.Controls.SetChildIndex(this.pnmade, 0);
            this.Controls.SetChildIndex(this.bnSaveAll, 0);
            this.Controls.SetChildIndex(this.mirenoLabel5, 0);
            this.Controls.SetChildIndex(this.pnimage, 0);
            this.Controls.SetChildIndex(this.mirenoLabel12, 0);
            this.Controls.SetChildIndex(this.mirenoLabel11, 0);
            this.Controls.SetChildIndex(this.pfsbd, 0);
            this.Controls.SetChildIndex(this.pfmade, 0);
            this.Controls.SetChildIndex(this.mirenoLabel9, 0);
            this.Controls.SetChildIndex(this.pftraloi, 0);
            this.Controls.SetChildIndex(this.mirenoLabel7, 0);
            this.Controls.SetChildIndex(this.pfimage, 0);
            this.Controls.SetChildIndex(this.mirenoLabel18, 0);
            this.Controls.SetChildIndex(this.mirenoLabel17, 0);
            this.Controls.SetChildIndex(this.mirenoLabel15, 0);
            this.Controls.SetChildIndex(this.mirenoLabel14, 0);
            this.Controls.SetChildIndex(this.mirenoLabel13, 0);
            this.Controls.SetChildIndex(this.txtblank, 0);
            this.Controls.SetChildIndex(this.txtdouble, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnsbd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnmade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnimage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfimage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pftraloi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfmade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfsbd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
        public ElteLor.Windows.Forms.MirenoNumericUpDown pnsbd;
        public ElteLor.Windows.Forms.MirenoNumericUpDown pnmade;
        private ElteLor.Windows.Forms.MirenoMenuButton bnSaveAll;
        public ElteLor.Windows.Forms.MirenoNumericUpDown pnimage;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel5;
        public ElteLor.Windows.Forms.MirenoNumericUpDown pfimage;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel7;
        public ElteLor.Windows.Forms.MirenoNumericUpDown pftraloi;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel9;
        public ElteLor.Windows.Forms.MirenoNumericUpDown pfmade;
        public ElteLor.Windows.Forms.MirenoNumericUpDown pfsbd;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel11;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel12;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel13;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel14;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel15;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel17;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel18;
        private ElteLor.Windows.Forms.MirenoTextBox txtblank;
        private ElteLor.Windows.Forms.MirenoTextBox txtdouble;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel6;
    }
}
