namespace SelvaRa.Marker
{
    partial class EditorForm
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components=null;

        protected override void Dispose(bool disposing)
            {
            if(disposing&&(components!=null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
            this.spMain=new System.Windows.Forms.SplitContainer();
            this.txtQNew=new ElteLor.Windows.Forms.MirenoComboBox();
            this.txtQOld=new System.Windows.Forms.Label();
            this.txtCodeOld=new System.Windows.Forms.Label();
            this.txtOrder=new System.Windows.Forms.Label();
            this.txtCodeNew=new System.Windows.Forms.TextBox();
            this.lblQOld=new System.Windows.Forms.Label();
            this.lblQNew=new System.Windows.Forms.Label();
            this.label2=new System.Windows.Forms.Label();
            this.ttt=new System.Windows.Forms.Label();
            this.A1=new System.Windows.Forms.Label();
            this.splitContainer2=new System.Windows.Forms.SplitContainer();
            this.rbSplit=new System.Windows.Forms.SplitContainer();
            this.imgTask=new System.Windows.Forms.PictureBox();
            this.bnExit=new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnOK=new ElteLor.Windows.Forms.MirenoMenuButton();
            this.split2=new System.Windows.Forms.SplitContainer();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.spMain.Panel1.SuspendLayout();
            this.spMain.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.rbSplit.Panel1.SuspendLayout();
            this.rbSplit.Panel2.SuspendLayout();
            this.rbSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTask)).BeginInit();
            this.split2.Panel1.SuspendLayout();
            this.split2.Panel2.SuspendLayout();
            this.split2.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Visible=false;
            // 
            // shadow
            // 
            this.shadow.ForeColor=System.Drawing.Color.Blue;
            this.shadow.Size=new System.Drawing.Size(784,20);
            this.shadow.Text="Sửa Bài Làm";
            // 
            // images
            // 
            this.images.ImageStream=((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0,"");
            this.images.Images.SetKeyName(1,"");
            this.images.Images.SetKeyName(2,"");
            this.images.Images.SetKeyName(3,"");
            this.images.Images.SetKeyName(4,"");
            this.images.Images.SetKeyName(5,"");
            this.images.Images.SetKeyName(6,"");
            this.images.Images.SetKeyName(7,"");
            this.images.Images.SetKeyName(8,"");
            this.images.Images.SetKeyName(9,"");
            this.images.Images.SetKeyName(10,"");
            this.images.Images.SetKeyName(11,"");
            this.images.Images.SetKeyName(12,"");
            this.images.Images.SetKeyName(13,"");
            this.images.Images.SetKeyName(14,"");
            this.images.Images.SetKeyName(15,"");
            this.images.Images.SetKeyName(16,"");
            this.images.Images.SetKeyName(17,"");
            this.images.Images.SetKeyName(18,"");
            this.images.Images.SetKeyName(19,"");
            this.images.Images.SetKeyName(20,"");
            this.images.Images.SetKeyName(21,"");
            this.images.Images.SetKeyName(22,"");
            this.images.Images.SetKeyName(23,"");
            this.images.Images.SetKeyName(24,"");
            this.images.Images.SetKeyName(25,"");
            this.images.Images.SetKeyName(26,"");
            this.images.Images.SetKeyName(27,"");
            this.images.Images.SetKeyName(28,"");
            this.images.Images.SetKeyName(29,"");
            this.images.Images.SetKeyName(30,"");
            this.images.Images.SetKeyName(31,"");
            this.images.Images.SetKeyName(32,"");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize=0;
            this.bnOK1.Location=new System.Drawing.Point(232,480);
            this.bnOK1.Visible=false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize=0;
            this.bnExit1.Location=new System.Drawing.Point(317,480);
            this.bnExit1.Visible=false;
            // 
            // panelHeader
            // 
            this.panelHeader.Size=new System.Drawing.Size(794,20);
            // 
            // stInfo
            // 
            this.stInfo.Location=new System.Drawing.Point(0,574);
            this.stInfo.Size=new System.Drawing.Size(794,0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width=674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size=new System.Drawing.Size(784,20);
            this.lblTitle.Text="Sửa Bài Làm";
            // 
            // spMain
            // 
            this.spMain.Dock=System.Windows.Forms.DockStyle.Fill;
            this.spMain.FixedPanel=System.Windows.Forms.FixedPanel.Panel1;
            this.spMain.IsSplitterFixed=true;
            this.spMain.Location=new System.Drawing.Point(0,0);
            this.spMain.Name="spMain";
            this.spMain.Orientation=System.Windows.Forms.Orientation.Horizontal;
            // 
            // spMain.Panel1
            // 
            this.spMain.Panel1.Controls.Add(this.txtQNew);
            this.spMain.Panel1.Controls.Add(this.txtQOld);
            this.spMain.Panel1.Controls.Add(this.txtCodeOld);
            this.spMain.Panel1.Controls.Add(this.txtOrder);
            this.spMain.Panel1.Controls.Add(this.txtCodeNew);
            this.spMain.Panel1.Controls.Add(this.lblQOld);
            this.spMain.Panel1.Controls.Add(this.lblQNew);
            this.spMain.Panel1.Controls.Add(this.label2);
            this.spMain.Panel1.Controls.Add(this.ttt);
            this.spMain.Panel1.Controls.Add(this.A1);
            this.spMain.Size=new System.Drawing.Size(511,570);
            this.spMain.SplitterDistance=85;
            this.spMain.TabIndex=0;
            // 
            // txtQNew
            // 
            this.txtQNew.AutoCompleteSource=System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtQNew.Font=new System.Drawing.Font("Tahoma",8F);
            this.txtQNew.ForeColor=System.Drawing.Color.Black;
            this.txtQNew.FormattingEnabled=true;
            this.txtQNew.LimitToList=false;
            this.txtQNew.Location=new System.Drawing.Point(343,42);
            this.txtQNew.Name="txtQNew";
            this.txtQNew.Size=new System.Drawing.Size(77,21);
            this.txtQNew.TabIndex=32;
            // 
            // txtQOld
            // 
            this.txtQOld.BackColor=System.Drawing.SystemColors.HighlightText;
            this.txtQOld.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtQOld.Font=new System.Drawing.Font("Microsoft Sans Serif",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.txtQOld.ForeColor=System.Drawing.Color.Red;
            this.txtQOld.Location=new System.Drawing.Point(276,41);
            this.txtQOld.Name="txtQOld";
            this.txtQOld.Size=new System.Drawing.Size(61,19);
            this.txtQOld.TabIndex=31;
            this.txtQOld.Text="label6";
            this.txtQOld.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCodeOld
            // 
            this.txtCodeOld.BackColor=System.Drawing.SystemColors.HighlightText;
            this.txtCodeOld.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCodeOld.Font=new System.Drawing.Font("Microsoft Sans Serif",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.txtCodeOld.ForeColor=System.Drawing.Color.Red;
            this.txtCodeOld.Location=new System.Drawing.Point(94,41);
            this.txtCodeOld.Name="txtCodeOld";
            this.txtCodeOld.Size=new System.Drawing.Size(76,19);
            this.txtCodeOld.TabIndex=30;
            this.txtCodeOld.Text="label3";
            this.txtCodeOld.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrder
            // 
            this.txtOrder.BackColor=System.Drawing.SystemColors.HighlightText;
            this.txtOrder.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOrder.Font=new System.Drawing.Font("Microsoft Sans Serif",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.txtOrder.ForeColor=System.Drawing.Color.Red;
            this.txtOrder.Location=new System.Drawing.Point(29,41);
            this.txtOrder.Name="txtOrder";
            this.txtOrder.Size=new System.Drawing.Size(49,19);
            this.txtOrder.TabIndex=29;
            this.txtOrder.Text="label1";
            this.txtOrder.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCodeNew
            // 
            this.txtCodeNew.ForeColor=System.Drawing.Color.Navy;
            this.txtCodeNew.Location=new System.Drawing.Point(179,41);
            this.txtCodeNew.Name="txtCodeNew";
            this.txtCodeNew.Size=new System.Drawing.Size(76,20);
            this.txtCodeNew.TabIndex=28;
            // 
            // lblQOld
            // 
            this.lblQOld.AutoSize=true;
            this.lblQOld.BackColor=System.Drawing.Color.Transparent;
            this.lblQOld.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblQOld.ForeColor=System.Drawing.Color.Navy;
            this.lblQOld.Location=new System.Drawing.Point(273,25);
            this.lblQOld.Name="lblQOld";
            this.lblQOld.Size=new System.Drawing.Size(61,13);
            this.lblQOld.TabIndex=27;
            this.lblQOld.Text="Mã đề cũ";
            // 
            // lblQNew
            // 
            this.lblQNew.AutoSize=true;
            this.lblQNew.BackColor=System.Drawing.Color.Transparent;
            this.lblQNew.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblQNew.ForeColor=System.Drawing.Color.Navy;
            this.lblQNew.Location=new System.Drawing.Point(340,25);
            this.lblQNew.Name="lblQNew";
            this.lblQNew.Size=new System.Drawing.Size(66,13);
            this.lblQNew.TabIndex=26;
            this.lblQNew.Text="Mã đề mới";
            // 
            // label2
            // 
            this.label2.AutoSize=true;
            this.label2.BackColor=System.Drawing.Color.Transparent;
            this.label2.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.label2.ForeColor=System.Drawing.Color.Navy;
            this.label2.Location=new System.Drawing.Point(176,25);
            this.label2.Name="label2";
            this.label2.Size=new System.Drawing.Size(55,13);
            this.label2.TabIndex=25;
            this.label2.Text="SBD mới";
            // 
            // ttt
            // 
            this.ttt.AutoSize=true;
            this.ttt.BackColor=System.Drawing.Color.Transparent;
            this.ttt.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.ttt.ForeColor=System.Drawing.Color.Navy;
            this.ttt.Location=new System.Drawing.Point(91,25);
            this.ttt.Name="ttt";
            this.ttt.Size=new System.Drawing.Size(50,13);
            this.ttt.TabIndex=24;
            this.ttt.Text="SBD cũ";
            // 
            // A1
            // 
            this.A1.AutoSize=true;
            this.A1.BackColor=System.Drawing.Color.Transparent;
            this.A1.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.A1.ForeColor=System.Drawing.Color.Navy;
            this.A1.Location=new System.Drawing.Point(26,25);
            this.A1.Name="A1";
            this.A1.Size=new System.Drawing.Size(44,13);
            this.A1.TabIndex=23;
            this.A1.Text="Thứ tự";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock=System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel=System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed=true;
            this.splitContainer2.Location=new System.Drawing.Point(0,0);
            this.splitContainer2.Name="splitContainer2";
            this.splitContainer2.Orientation=System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.rbSplit);
            this.splitContainer2.Size=new System.Drawing.Size(271,570);
            this.splitContainer2.SplitterDistance=25;
            this.splitContainer2.TabIndex=0;
            // 
            // rbSplit
            // 
            this.rbSplit.Dock=System.Windows.Forms.DockStyle.Fill;
            this.rbSplit.FixedPanel=System.Windows.Forms.FixedPanel.Panel2;
            this.rbSplit.IsSplitterFixed=true;
            this.rbSplit.Location=new System.Drawing.Point(0,0);
            this.rbSplit.Name="rbSplit";
            this.rbSplit.Orientation=System.Windows.Forms.Orientation.Horizontal;
            // 
            // rbSplit.Panel1
            // 
            this.rbSplit.Panel1.Controls.Add(this.imgTask);
            // 
            // rbSplit.Panel2
            // 
            this.rbSplit.Panel2.Controls.Add(this.bnExit);
            this.rbSplit.Panel2.Controls.Add(this.bnOK);
            this.rbSplit.Size=new System.Drawing.Size(271,541);
            this.rbSplit.SplitterDistance=475;
            this.rbSplit.TabIndex=2;
            this.rbSplit.Resize+=new System.EventHandler(this.rbSplit_Resize);
            // 
            // imgTask
            // 
            this.imgTask.Dock=System.Windows.Forms.DockStyle.Fill;
            this.imgTask.ErrorImage=global::SelvaRa.Properties.Resources.picerror;
            this.imgTask.Location=new System.Drawing.Point(0,0);
            this.imgTask.Name="imgTask";
            this.imgTask.Size=new System.Drawing.Size(271,475);
            this.imgTask.SizeMode=System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTask.TabIndex=1;
            this.imgTask.TabStop=false;
            this.imgTask.DoubleClick+=new System.EventHandler(this.imgTask_DoubleClick);
            // 
            // bnExit
            // 
            this.bnExit.Arrow=ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.none;
            this.bnExit.BackColor=System.Drawing.Color.Transparent;
            this.bnExit.ColorBase=System.Drawing.Color.FromArgb(((int)(((byte)(186)))),((int)(((byte)(209)))),((int)(((byte)(240)))));
            this.bnExit.ColorBaseStroke=System.Drawing.Color.FromArgb(((int)(((byte)(152)))),((int)(((byte)(187)))),((int)(((byte)(213)))));
            this.bnExit.ColorOn=System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(214)))),((int)(((byte)(78)))));
            this.bnExit.ColorOnStroke=System.Drawing.Color.FromArgb(((int)(((byte)(196)))),((int)(((byte)(177)))),((int)(((byte)(118)))));
            this.bnExit.ColorPress=System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(128)))),((int)(((byte)(0)))));
            this.bnExit.ColorPressStroke=System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(64)))),((int)(((byte)(0)))));
            this.bnExit.FadingSpeed=35;
            this.bnExit.FlatAppearance.BorderSize=0;
            this.bnExit.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.Font=new System.Drawing.Font("Tahoma",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.bnExit.ForeColor=System.Drawing.Color.Navy;
            this.bnExit.GroupPos=ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.unknown;
            this.bnExit.Image=global::SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation=ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.left;
            this.bnExit.ImageOffset=0;
            this.bnExit.IsPressed=false;
            this.bnExit.KeepPress=false;
            this.bnExit.Location=new System.Drawing.Point(190,19);
            this.bnExit.MaxImageSize=new System.Drawing.Point(0,0);
            this.bnExit.MenuPos=new System.Drawing.Point(0,0);
            this.bnExit.Name="bnExit";
            this.bnExit.Radius=4;
            this.bnExit.ShowBase=ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.on;
            this.bnExit.Size=new System.Drawing.Size(72,26);
            this.bnExit.SplitButton=ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.none;
            this.bnExit.SplitDistance=0;
            this.bnExit.TabIndex=76;
            this.bnExit.Text="Trở về";
            this.bnExit.Title="";
            this.bnExit.UseVisualStyleBackColor=true;
            this.bnExit.Click+=new System.EventHandler(this.bnExit_Click);
            // 
            // bnOK
            // 
            this.bnOK.Arrow=ElteLor.Windows.Forms.MirenoMenuButton.e_arrow.none;
            this.bnOK.BackColor=System.Drawing.Color.Transparent;
            this.bnOK.ColorBase=System.Drawing.Color.FromArgb(((int)(((byte)(186)))),((int)(((byte)(209)))),((int)(((byte)(240)))));
            this.bnOK.ColorBaseStroke=System.Drawing.Color.FromArgb(((int)(((byte)(152)))),((int)(((byte)(187)))),((int)(((byte)(213)))));
            this.bnOK.ColorOn=System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(214)))),((int)(((byte)(78)))));
            this.bnOK.ColorOnStroke=System.Drawing.Color.FromArgb(((int)(((byte)(196)))),((int)(((byte)(177)))),((int)(((byte)(118)))));
            this.bnOK.ColorPress=System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(128)))),((int)(((byte)(0)))));
            this.bnOK.ColorPressStroke=System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(64)))),((int)(((byte)(0)))));
            this.bnOK.FadingSpeed=35;
            this.bnOK.FlatAppearance.BorderSize=0;
            this.bnOK.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
            this.bnOK.Font=new System.Drawing.Font("Tahoma",9F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.bnOK.ForeColor=System.Drawing.Color.Navy;
            this.bnOK.GroupPos=ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos.unknown;
            this.bnOK.ImageIndex=12;
            this.bnOK.ImageList=this.images;
            this.bnOK.ImageLocation=ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.left;
            this.bnOK.ImageOffset=0;
            this.bnOK.IsPressed=false;
            this.bnOK.KeepPress=false;
            this.bnOK.Location=new System.Drawing.Point(112,19);
            this.bnOK.MaxImageSize=new System.Drawing.Point(0,0);
            this.bnOK.MenuPos=new System.Drawing.Point(0,0);
            this.bnOK.Name="bnOK";
            this.bnOK.Radius=4;
            this.bnOK.ShowBase=ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.on;
            this.bnOK.Size=new System.Drawing.Size(72,26);
            this.bnOK.SplitButton=ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.none;
            this.bnOK.SplitDistance=0;
            this.bnOK.TabIndex=75;
            this.bnOK.Text="Lưu";
            this.bnOK.Title="";
            this.bnOK.UseVisualStyleBackColor=true;
            this.bnOK.Click+=new System.EventHandler(this.bnOK_Click);
            // 
            // split2
            // 
            this.split2.BorderStyle=System.Windows.Forms.BorderStyle.Fixed3D;
            this.split2.Dock=System.Windows.Forms.DockStyle.Fill;
            this.split2.FixedPanel=System.Windows.Forms.FixedPanel.Panel2;
            this.split2.IsSplitterFixed=true;
            this.split2.Location=new System.Drawing.Point(0,0);
            this.split2.Name="split2";
            // 
            // split2.Panel1
            // 
            this.split2.Panel1.AutoScroll=true;
            this.split2.Panel1.Controls.Add(this.spMain);
            // 
            // split2.Panel2
            // 
            this.split2.Panel2.Controls.Add(this.splitContainer2);
            this.split2.Size=new System.Drawing.Size(794,574);
            this.split2.SplitterDistance=515;
            this.split2.TabIndex=0;
            // 
            // EditorForm
            // 
            this.AllowSizing=false;
            this.ClientSize=new System.Drawing.Size(794,574);
            this.Controls.Add(this.split2);
            this.MinimumSize=new System.Drawing.Size(540,0);
            this.Name="EditorForm";
            this.Text="Chương Trình Quản Lý Thi Trắc Nghiệm (McTest)";
            this.WindowState=System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.EditorForm_KeyDown);
            this.MouseDown+=new System.Windows.Forms.MouseEventHandler(this.EditorForm_MouseDown);
            this.Load+=new System.EventHandler(this.EditorForm_Load);
            this.Controls.SetChildIndex(this.split2,0);
            this.Controls.SetChildIndex(this.panelHeader,0);
            this.Controls.SetChildIndex(this.stInfo,0);
            this.Controls.SetChildIndex(this.LineLabel,0);
            this.Controls.SetChildIndex(this.bnOK1,0);
            this.Controls.SetChildIndex(this.bnExit1,0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.spMain.Panel1.ResumeLayout(false);
            this.spMain.Panel1.PerformLayout();
            this.spMain.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.rbSplit.Panel1.ResumeLayout(false);
            this.rbSplit.Panel2.ResumeLayout(false);
            this.rbSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgTask)).EndInit();
            this.split2.Panel1.ResumeLayout(false);
            this.split2.Panel2.ResumeLayout(false);
            this.split2.ResumeLayout(false);
            this.ResumeLayout(false);

            }
        protected ElteLor.Windows.Forms.MirenoMenuButton bnExit;
        protected ElteLor.Windows.Forms.MirenoMenuButton bnOK;
        private System.Windows.Forms.SplitContainer split2;
        private System.Windows.Forms.SplitContainer spMain;
        #endregion
        private ElteLor.Windows.Forms.MirenoComboBox txtQNew;
        public System.Windows.Forms.Label txtQOld;
        public System.Windows.Forms.Label txtCodeOld;
        public System.Windows.Forms.Label txtOrder;
        public System.Windows.Forms.TextBox txtCodeNew;
        private System.Windows.Forms.Label lblQOld;
        private System.Windows.Forms.Label lblQNew;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label ttt;
        private System.Windows.Forms.Label A1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox imgTask;
        private System.Windows.Forms.SplitContainer rbSplit;
        }
}
