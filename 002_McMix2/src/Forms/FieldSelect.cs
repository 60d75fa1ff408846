/*
 * Lets the user pick two column names from a caller-supplied DataTable and returns them as the Sbd
 * and Diem values. The caller assigns the public table field before the form loads. The Load
 * handler then fills both combo boxes with the table's column names. The OK handler checks that
 * both choices are filled in before returning DialogResult.Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker {
    public class FieldSelect : FormBase {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        public FieldSelect() {
            InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        /// <summary>
        /// Both choices are checked in order. On the first blank one (whitespace-only text also
        /// counts as blank), a message is shown, focus moves to that combo box and DialogResult is
        /// left unset, so a modal dialog stays open.
        /// </summary>
        private void bnOK1_Click(object sender, EventArgs e) {
            if (cboSbd.Text.Trim() == "") {
                ElteLor.Windows.Forms.MsgBox.Show("Chưa chọn field cho số báo danh!");
                cboSbd.Focus();
                return;
            }
            if (cboDiem.Text.Trim() == "") {
                ElteLor.Windows.Forms.MsgBox.Show("Chưa chọn field cho điểm!");
                cboDiem.Focus();
                return;
            }
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Returns the combo box text untrimmed, even though validation trimmed it.
        /// </summary>
        public string Sbd {
            get { return cboSbd.Text; }
        }
        public string Diem {
            get { return cboDiem.Text; }
        }
        private void bnExit1_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Must be set before the form loads, since columns are read only once in the Load handler.
        /// </summary>
        public System.Data.DataTable table=null;
        /// <summary>
        /// If table is null, the lists are left as they are and the style stays editable, so free
        /// text can be typed.
        /// </summary>
        private void MarkOption_Load(object sender, EventArgs e) {
            if (table != null) {
                cboSbd.Items.Clear();
                cboDiem.Items.Clear();
                foreach (System.Data.DataColumn col in table.Columns) {
                    cboSbd.Items.Add(col.ColumnName);
                    cboDiem.Items.Add(col.ColumnName);
                }
                // DropDownList limits each selection to one of the listed column names.
                cboSbd.DropDownStyle = ComboBoxStyle.DropDownList;
                cboDiem.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }


        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldSelect));
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.cboSbd = new System.Windows.Forms.ComboBox();
            this.cboDiem = new System.Windows.Forms.ComboBox();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-1, 200);
            this.LineLabel.Size = new System.Drawing.Size(437, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(370, 20);
            this.shadow.Text = "Chọn Field Nhận Kết Quả";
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
            this.bnOK1.Location = new System.Drawing.Point(224, 223);
            this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(287, 223);
            this.bnExit1.Click += new System.EventHandler(this.bnExit1_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(380, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 261);
            this.stInfo.Size = new System.Drawing.Size(380, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 260;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(370, 20);
            this.lblTitle.Text = "Chọn Field Nhận Kết Quả";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(41, 52);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(108, 13);
            this.mirenoLabel1.TabIndex = 74;
            this.mirenoLabel1.Text = "Field số báo danh";
            // 
            // cboSbd
            // 
            this.cboSbd.FormattingEnabled = true;
            this.cboSbd.Location = new System.Drawing.Point(104, 81);
            this.cboSbd.Name = "cboSbd";
            this.cboSbd.Size = new System.Drawing.Size(240, 21);
            this.cboSbd.TabIndex = 75;
            // 
            // cboDiem
            // 
            this.cboDiem.FormattingEnabled = true;
            this.cboDiem.Location = new System.Drawing.Point(104, 145);
            this.cboDiem.Name = "cboDiem";
            this.cboDiem.Size = new System.Drawing.Size(240, 21);
            this.cboDiem.TabIndex = 77;
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(41, 116);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(65, 13);
            this.mirenoLabel2.TabIndex = 76;
            this.mirenoLabel2.Text = "Field điểm";
            // 
            // FieldSelect
            // 
            this.ClientSize = new System.Drawing.Size(380, 261);
            this.Controls.Add(this.cboDiem);
            this.Controls.Add(this.mirenoLabel2);
            this.Controls.Add(this.cboSbd);
            this.Controls.Add(this.mirenoLabel1);
            this.Name = "FieldSelect";
            this.Text = "McTest v1.20 - Chương Trình Quản Lý Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.MarkOption_Load);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.cboSbd, 0);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.cboDiem, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
        private ComboBox cboSbd;
        private ComboBox cboDiem;
    }
}
