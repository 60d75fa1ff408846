/*
 * Shows a dialog that takes an old and a new code. The dialog closes with DialogResult.Yes only
 * when both codes are filled in and the new code is not yet present in DbTableName. The form does
 * not change any data itself; the caller reads the public txtOld and txtNew after a Yes result.
 * DbTableName must be set before OK is pressed, because the uniqueness query is built from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa;
using SelvaRa.Common;
using ElteLor.Data;
using ElteLor.Windows.Forms;
using ElteLor.Utilities.FontConvert;
using Microsoft.Win32;
using ne = System.Collections.Specialized.NameValueCollection;

namespace SelvaRa.Question
{
	public class ChangeNbr : FormBase
	{
		public string DbTableName;
		/// <summary>
		/// When left empty, this is filled with DbTableName plus "Nbr" on the first check and keeps
		/// that value afterwards.
		/// </summary>
		public string NbrName = "";
		private System.ComponentModel.IContainer components = null;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
		public ElteLor.Windows.Forms.MirenoTextBox txtNew;
		public ElteLor.Windows.Forms.MirenoTextBox txtOld;
		
		public ChangeNbr()
		{
			InitializeComponent();
		}
		
		#region Code Cua No
		private void ChangeNbr_Load(object sender, System.EventArgs e) {

		}
		#endregion Code Cua No
		
		#region Code Cua Minh
		
		private bool CheckIDExist(string id)
		{
			NbrName = NbrName == "" ? DbTableName+"Nbr" : NbrName;
			// The table and column names are joined into the SQL text, and only the id value is
			// passed as the @0 parameter.
			DataTable data = DbConnect.Select("Select 1 From "+DbTableName+" Where "+NbrName+"=@0", id);
			
			return data.Rows.Count > 0;
		}
		
		/// <summary>
		/// The checks run in order and stop at the first failure: old code empty, new code empty,
		/// then new code already present. Each failure shows a warning and moves focus to the field
		/// at fault.
		/// </summary>
		private bool CheckConstraints()
		{
			if (txtOld.Text.Trim() == "") {
				MsgBox.Show("Chưa nhập mã cũ!", ProductInfo.Value, MsgBoxButton.OK, MsgBoxIcon.Warning);
				txtOld.Focus();
				return false;
			}

			if (txtNew.Text.Trim() == "") {
				MsgBox.Show("Chưa nhập mã mới!", ProductInfo.Value, MsgBoxButton.OK, MsgBoxIcon.Warning);
				txtNew.Focus();
				return false;
			}

			if (this.CheckIDExist(txtNew.Text)) {
				MsgBox.Show("Mã đã có rồi!", ProductInfo.Value, MsgBoxButton.OK, MsgBoxIcon.Warning);
				txtNew.Focus();
				return false;
			}
			
			return true;
		}
		#endregion Code Cua Minh
		
		#region Form Binding
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			// Because of the CharacterCasing.Upper setting, both codes arrive in upper case.
			if (CheckConstraints()) {
				DialogResult = DialogResult.Yes;
				Close();
			}
		}
		
		/// <summary>
		/// This closes without setting DialogResult to Yes, so a caller that tests for Yes takes no
		/// action.
		/// </summary>
		private void bnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Most controls set up here come from FormBase. This method only places them and connects
		/// bnOK1 and bnExit1 to the handlers. Each SetChildIndex(x, 0) moves x to the front, so
		/// panelHeader, set last, ends on top.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeNbr));
			this.txtNew = new ElteLor.Windows.Forms.MirenoTextBox();
			this.txtOld = new ElteLor.Windows.Forms.MirenoTextBox();
			this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-8, 197);
			// 
			// shadow
			// 
			this.shadow.Size = new System.Drawing.Size(408, 20);
			this.shadow.Text = "Đổi Mã";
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
			// bnExit1
			// 
			this.bnExit1.Location = new System.Drawing.Point(346, 205);
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// bnOK1
			// 
			this.bnOK1.Location = new System.Drawing.Point(283, 205);
			this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(418, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 213);
			this.stInfo.Size = new System.Drawing.Size(418, 24);
			this.statusBarPanel2.Width = 298;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(408, 20);
			this.lblTitle.Text = "Đổi Mã";
			// 
			// txtNew
			// 
			this.txtNew.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtNew.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtNew.ForeColor = System.Drawing.Color.Navy;
			this.txtNew.Location = new System.Drawing.Point(167, 116);
			this.txtNew.Name = "txtNew";
			this.txtNew.Size = new System.Drawing.Size(151, 22);
			this.txtNew.TabIndex = 9;
			// 
			// txtOld
			// 
			this.txtOld.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOld.Font = new System.Drawing.Font("Tahoma", 9F);
			this.txtOld.ForeColor = System.Drawing.Color.Navy;
			this.txtOld.Location = new System.Drawing.Point(167, 66);
			this.txtOld.Name = "txtOld";
			this.txtOld.Size = new System.Drawing.Size(151, 22);
			this.txtOld.TabIndex = 8;
			// 
			// mirenoLabel2
			// 
			this.mirenoLabel2.AutoSize = true;
			this.mirenoLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel2.Location = new System.Drawing.Point(81, 120);
			this.mirenoLabel2.Name = "mirenoLabel2";
			this.mirenoLabel2.Size = new System.Drawing.Size(40, 13);
			this.mirenoLabel2.TabIndex = 7;
			this.mirenoLabel2.Text = "Mã mới";
			// 
			// mirenoLabel1
			// 
			this.mirenoLabel1.AutoSize = true;
			this.mirenoLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel1.Location = new System.Drawing.Point(81, 70);
			this.mirenoLabel1.Name = "mirenoLabel1";
			this.mirenoLabel1.Size = new System.Drawing.Size(35, 13);
			this.mirenoLabel1.TabIndex = 6;
			this.mirenoLabel1.Text = "Mã cũ";
			// 
			// ChangeNbr
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(418, 237);
			this.Controls.Add(this.txtNew);
			this.Controls.Add(this.txtOld);
			this.Controls.Add(this.mirenoLabel2);
			this.Controls.Add(this.mirenoLabel1);
			this.Name = "ChangeNbr";
			this.Load += new System.EventHandler(this.ChangeNbr_Load);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.mirenoLabel1, 0);
			this.Controls.SetChildIndex(this.mirenoLabel2, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.txtOld, 0);
			this.Controls.SetChildIndex(this.txtNew, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Form Binding
		
	}
}
