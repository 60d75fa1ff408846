/*
 * Base dialog form for the program's windows, built on MirenoForm. The header's title label
 * carries a hidden child label, shadow, and their Text values are copied back and forth:
 * TextChanged copies the title into shadow, and the title's Paint copies it back. Load sets the
 * caption and can pin the size. Resize keeps the line and title widths matched to the form. Enter
 * and Escape go to virtual hooks that subclasses override, and ShowForm opens modal children owned
 * by this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa.Common;
using ElteLor.Windows.Forms;

namespace SelvaRa
{
    public class FormBase:MirenoForm
    {
        /// <summary>
        /// Static, so it is shared by every form; its Key becomes the window caption on each Load.
        /// </summary>
        public static KeyValuePair<string, string> ProductInfo=new KeyValuePair<string, string>();
        /// <summary>
        /// Begins as a new, empty SQLiteConnection and is replaced by DbConnect.Connection whenever
        /// that is non-null.
        /// </summary>
        protected System.Data.SQLite.SQLiteConnection BaseConnection;
        public GroupBox gLine1;
        public GroupBox LineLabel;
        public MirenoLabel shadow;
        public ImageList images;
        public MirenoMenuButton bnOK1;
        public MirenoMenuButton bnExit1;
        private IContainer components = null;
        /// <summary>
        /// Stays false until FormBase_Load has finished.
        /// </summary>
        public bool Loaded = false;
        private bool allowSizing=true;
        /// <summary>
        /// Only FormBase_Load reads this, so changing it after Load does not change the size
        /// limits.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowSizing
        {
            get { return allowSizing; }
            set { allowSizing = value; }
        }
   
        protected AppVersion FullFunction { get { return CommForVersion.FullVersion; } }

        public FormBase()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                try
                {
                    BaseConnection = new System.Data.SQLite.SQLiteConnection();
                    // If this throws, the exception is dropped and BaseConnection keeps the empty
                    // connection.
                    if (DbConnect.Connection != null) BaseConnection = DbConnect.Connection;
                }
                catch{}
                shadow.Font = this.lblTitle.Font;
                shadow.Size = this.lblTitle.Size;
                // Adding shadow to lblTitle.Controls moves it off panelHeader, because a control
                // can have only one parent.
                lblTitle.Controls.Add(shadow);
                shadow.Location = new Point(-1, 0);
            }
            shadow.Paint+=shadow_Paint;
        }

        private void shadow_Paint(object sender, PaintEventArgs e)
        {
        }

        protected void bnExitClick(object sender, EventArgs e)
        {
            Close();
        }

        protected void bnOKClick(object sender, EventArgs e)
        {
        }

        private void FormBase_Load(object sender, EventArgs e)
        {
            Text = PubFuncs.FormatText(ProductInfo.Key);
            shadow.Text = this.lblTitle.Text;
            shadow.ForeColor = Color.Blue;
            shadow.Visible = false;
            // Setting MaximumSize and MinimumSize to the current Size fixes the window at the size
            // it had when it loaded.
            if (AllowSizing==false && DesignMode==false)
            {
                this.MaximumSize = this.Size;
                this.MinimumSize = this.Size;
            }
            // Puts both buttons on top of the z-order, above the other controls present at Load.
            this.bnOK1.BringToFront();
            this.bnExit1.BringToFront();
            Loaded = true;
        }

        /// <summary>
        /// Called from OnKeyDown when Enter is pressed; it does nothing unless a derived form
        /// overrides it.
        /// </summary>
        protected virtual void RunCmdDefault(){}
        protected virtual void RunCmdExit(){}

        private void FormBase_Resize(object sender, EventArgs e)
        {
            gLine1.Width = Width;
            // For example, Width 515 gives a title width of 499; shadow then takes the same size.
            lblTitle.Width = Width - 16;
            shadow.Size = this.lblTitle.Size;
        }

        private void lblTitle_TextChanged(object sender, EventArgs e)
        {
            shadow.Text = this.lblTitle.Text;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData includes modifier keys, so Shift+Enter or Ctrl+Escape match neither branch.
            if (e.KeyData == Keys.Return) RunCmdDefault();
            else if (e.KeyData == Keys.Escape) RunCmdExit();
            // The base call comes after the hooks, so KeyDown subscribers still get the event.
            base.OnKeyDown(e);
        }

        private void lblTitle_Paint(object sender, PaintEventArgs e)
        {
            // Paired with lblTitle_TextChanged, this keeps lblTitle and shadow showing the same
            // text.
            lblTitle.Text = shadow.Text;
        }

        public DialogResult ShowForm(Form f)
        {
            f.ShowInTaskbar = false;
            DialogResult ret = DialogResult.No;
            try
            {
                // If ShowDialog throws, the exception is dropped and the caller gets
                // DialogResult.No.
                ret = f.ShowDialog(this);
            }
            catch (Exception) {}
            return ret;
        }

        private void FormBase_Activated(object sender, EventArgs e)
        {
            ActivateChild(this);
        }

        /// <summary>
        /// Walks down the chain through each form's first owned form and brings each one to the
        /// front. The deepest owned dialog ends up on top, and the walk stops at a form that owns
        /// no forms.
        /// </summary>
        private void ActivateChild(Form form)
        {
            form.BringToFront();
            if (form.OwnedForms.Length == 0) return;
            ActivateChild(form.OwnedForms[0]);
        }

        public void SetTitle(string title)
        {
            lblTitle.Text = title;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBase));
            this.gLine1 = new GroupBox();
            this.shadow = new MirenoLabel();
            this.LineLabel = new GroupBox();
            this.images = new ImageList(this.components);
            this.bnOK1 = new MirenoMenuButton();
            this.bnExit1 = new MirenoMenuButton();
            this.panelHeader.SuspendLayout();
            ((ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = Color.FromArgb(255, 255, 192);
            this.panelHeader.Controls.Add(this.shadow);
            this.panelHeader.Size = new Size(515, 20);
            this.panelHeader.Controls.SetChildIndex(this.shadow, 0);
            this.panelHeader.Controls.SetChildIndex(this.lblTitle, 0);
            // 
            // stInfo
            // 
            this.stInfo.Location = new Point(0, 400);
            this.stInfo.Size = new Size(515, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 395;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.FontShadow = Color.White;
            this.lblTitle.ForeColor = Color.Blue;
            this.lblTitle.Location = new Point(15, 0);
            this.lblTitle.Size = new Size(523, 20);
            this.lblTitle.TextChanged += new EventHandler(this.lblTitle_TextChanged);
            this.lblTitle.Paint += new PaintEventHandler(this.lblTitle_Paint);
            // 
            // gLine1
            // 
            this.gLine1.Location = new Point(0, 23);
            this.gLine1.Name = "gLine1";
            this.gLine1.Size = new Size(517, 2);
            this.gLine1.TabIndex = 66;
            this.gLine1.TabStop = false;
            // 
            // shadow
            // 
            this.shadow.Font = new Font("Tahoma", 8F);
            this.shadow.FontShadow = Color.Transparent;
            this.shadow.ForeColor = Color.White;
            this.shadow.Location = new Point(181, 4);
            this.shadow.Name = "shadow";
            this.shadow.Size = new Size(80, 13);
            this.shadow.TabIndex = 67;
            this.shadow.Text = "Shadowed Title";
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new Point(-1, 199);
            this.LineLabel.Name = "LineLabel";
            this.LineLabel.Size = new Size(517, 2);
            this.LineLabel.TabIndex = 67;
            this.LineLabel.TabStop = false;
            // 
            // images
            // 
            this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = Color.Magenta;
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
            this.bnOK1.Arrow = MirenoMenuButton.e_arrow.none;
            this.bnOK1.BackColor = Color.Transparent;
            this.bnOK1.ColorBase = Color.FromArgb(186, 209, 240);
            this.bnOK1.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.bnOK1.ColorOn = Color.FromArgb(255, 214, 78);
            this.bnOK1.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.bnOK1.ColorPress = Color.FromArgb(255, 128, 0);
            this.bnOK1.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.bnOK1.FadingSpeed = 35;
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.FlatStyle = FlatStyle.Flat;
            this.bnOK1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnOK1.ForeColor = Color.Navy;
            this.bnOK1.GroupPos = MirenoMenuButton.e_groupPos.None;
            this.bnOK1.Image = Properties.Resources.dongy2;
            this.bnOK1.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            this.bnOK1.ImageOffset = 0;
            this.bnOK1.IsPressed = false;
            this.bnOK1.KeepPress = false;
            this.bnOK1.Location = new Point(232, 248);
            this.bnOK1.MaxImageSize = new Point(0, 0);
            this.bnOK1.MenuPos = new Point(0, 0);
            this.bnOK1.Name = "bnOK1";
            this.bnOK1.Radius = 4;
            this.bnOK1.ShowBase = MirenoMenuButton.e_showbase.No;
            this.bnOK1.Size = new Size(72, 26);
            this.bnOK1.SplitButton = MirenoMenuButton.e_splitbutton.No;
            this.bnOK1.SplitDistance = 0;
            this.bnOK1.TabIndex = 73;
            this.bnOK1.Text = "Lưu";
            this.bnOK1.Title = "";
            this.bnOK1.UseVisualStyleBackColor = true;
            // 
            // bnExit1
            // 
            this.bnExit1.Arrow = MirenoMenuButton.e_arrow.none;
            this.bnExit1.BackColor = Color.Transparent;
            this.bnExit1.ColorBase = Color.FromArgb(186, 209, 240);
            this.bnExit1.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.bnExit1.ColorOn = Color.FromArgb(255, 214, 78);
            this.bnExit1.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.bnExit1.ColorPress = Color.FromArgb(255, 128, 0);
            this.bnExit1.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.bnExit1.FadingSpeed = 35;
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.FlatStyle = FlatStyle.Flat;
            this.bnExit1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnExit1.ForeColor = Color.Navy;
            this.bnExit1.GroupPos = MirenoMenuButton.e_groupPos.None;
            this.bnExit1.Image = Properties.Resources.back;
            this.bnExit1.ImageLocation = MirenoMenuButton.e_imagelocation.Left;
            this.bnExit1.ImageOffset = 0;
            this.bnExit1.IsPressed = false;
            this.bnExit1.KeepPress = false;
            this.bnExit1.Location = new Point(317, 248);
            this.bnExit1.MaxImageSize = new Point(0, 0);
            this.bnExit1.MenuPos = new Point(0, 0);
            this.bnExit1.Name = "bnExit1";
            this.bnExit1.Radius = 4;
            this.bnExit1.ShowBase = MirenoMenuButton.e_showbase.No;
            this.bnExit1.Size = new Size(72, 26);
            this.bnExit1.SplitButton = MirenoMenuButton.e_splitbutton.No;
            this.bnExit1.SplitDistance = 0;
            this.bnExit1.TabIndex = 74;
            this.bnExit1.Text = "Trở về";
            this.bnExit1.Title = "";
            this.bnExit1.UseVisualStyleBackColor = true;
            // 
            // FormBase
            // 
            this.BackColor = Color.LightSkyBlue;
            this.ClientSize = new Size(515, 400);
            this.Controls.Add(this.bnExit1);
            this.Controls.Add(this.bnOK1);
            this.Controls.Add(this.LineLabel);
            this.Controls.Add(this.gLine1);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBase";
            this.ShowInTaskbar = false;
            this.Text = "Chương Trình Quản Lý Thi Trắc Nghiệm";
            this.Activated += new EventHandler(this.FormBase_Activated);
            this.Load += new EventHandler(this.FormBase_Load);
            this.Resize += new EventHandler(this.FormBase_Resize);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.panelHeader.ResumeLayout(false);
            ((ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
