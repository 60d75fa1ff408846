/*
 * Shows a matrix as a read-only grid for the cboField entry the user picks, matched by index.
 * Callers fill RelMatrix, AbsMatrix and StdDark as lists that share that index. The static RLVars
 * and BTVars also hold one float array per index, which are shown on demand. Choosing an entry
 * rebuilds a DataTable from the matching jagged float array and binds it to the grid. Whether the
 * absolute or the relative list is used depends on whether bnViewVars is visible.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Scanner
{
	public class ViewMatrix : ElteLor.Windows.Forms.MirenoForm
	{
		/// <summary>
		/// These are parallel lists indexed like cboField items: the two matrix lists must hold
		/// float[][] entries, and StdDark entries are shown as text.
		/// </summary>
		public ArrayList RelMatrix, AbsMatrix, StdDark;

		/// <summary>
		/// These are shared across all forms and hold 100 zeroed float[10] slots before first use,
		/// so indexes 0 to 99 exist.
		/// </summary>
		public static ArrayList RLVars, BTVars;

		private System.Windows.Forms.DataGridView grdMatrix;
		private System.Windows.Forms.Label Vùng;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bnExit;
		public System.Windows.Forms.ComboBox cboField;
        private TextBox lblStd;
        private Button bnViewVars;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		public ViewMatrix()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		static ViewMatrix()
		{
			RLVars = new ArrayList(100);
			BTVars = new ArrayList(100);

			float[] L, R;
			int i = 0;
			for (; i < 100; i++)
			{
				L = new float[10];
				R = new float[10];
				RLVars.Add(L);
				BTVars.Add(R);
			}
		}

		private void ViewMatrix_Load(object sender, System.EventArgs e)
		{
			this.Text = Common.FormatText(this.Text);
		}

		private void cboField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboField.SelectedIndex < 0) return;
			
			DataTable MatrixTable = new DataTable();
			float[][] RealMatrix;

			// A hidden bnViewVars selects the absolute matrix, and a visible one selects the
			// relative matrix.
			if (!bnViewVars.Visible)
				RealMatrix = (float[][]) AbsMatrix[cboField.SelectedIndex];
			else
				RealMatrix = (float[][]) RelMatrix[cboField.SelectedIndex];
			
			MatrixTable.Columns.Add("Hàng\\Cột", typeof(int));
			// The column count comes from the first row, so the matrix needs at least one row.
			for (int j = 1; j <= RealMatrix[0].Length; j++)
			{
				MatrixTable.Columns.Add(j.AsString(), typeof(float));
			}

			DataRow r;
			for (int i = 0; i < RealMatrix.Length; i++)
			{
				r = MatrixTable.NewRow();
				r[0] = i + 1;
				for (int j = 0; j < RealMatrix[i].Length; j++)
					r[j + 1] = Math.Round(RealMatrix[i][j] * 100.0F) / 100.0F;
				MatrixTable.Rows.Add(r);
			}

			lblStd.Text = StdDark[cboField.SelectedIndex].AsString();
		
			// Keeps the bound view read-only.
			MatrixTable.DefaultView.AllowEdit = false;
			MatrixTable.DefaultView.AllowDelete = false;
			grdMatrix.DataSource = MatrixTable;		
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void bnViewVars_Click(object sender, EventArgs e)
        {
            if (cboField.SelectedIndex < 0) return;
            // Only the first seven of each array's ten values are shown.
            float[] l = (float[])RLVars[cboField.SelectedIndex];
            float[] t = (float[])BTVars[cboField.SelectedIndex];
            MessageBox.Show(
			"LCount\t=\t" + l[0].AsString() + "\n" +
			"RCount\t=\t" + l[1].AsString() + "\n" +
			"LSum\t=\t" + l[2].AsString() + "\n" +
			"RSum\t=\t" + l[3].AsString() + "\n" +
			"RLDiff\t=\t" + l[4].AsString() + "\n" +
			"RLWidth\t=\t" + l[5].AsString() + "\n" +
			"Ret\t=\t" + l[6].AsString() + "\n" +
			"\n" +
			"BCount\t=\t" + t[0].AsString() + "\n" +
			"TCount\t=\t" + t[1].AsString() + "\n" +
			"BSum\t=\t" + t[2].AsString() + "\n" +
			"TSum\t=\t" + t[3].AsString() + "\n" +
			"BTDiff\t=\t" + t[4].AsString() + "\n" +
			"BTHeight\t=\t" + t[5].AsString() + "\n" +
			"Ret\t=\t" + t[6].AsString());
        }
		#region " Windows Form Designer generated code "
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal, not on the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdMatrix = new System.Windows.Forms.DataGridView();
            this.Vùng = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboField = new System.Windows.Forms.ComboBox();
            this.bnExit = new System.Windows.Forms.Button();
            this.lblStd = new System.Windows.Forms.TextBox();
            this.bnViewVars = new System.Windows.Forms.Button();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMatrix)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(455, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 416);
            this.stInfo.Size = new System.Drawing.Size(455, 24);
            this.statusBarPanel2.Width = 335;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(453, 20);
            this.lblTitle.Text = "Ma Trận Độ Đen";
            // 
            // grdMatrix
            // 
            this.grdMatrix.AllowUserToAddRows = false;
            this.grdMatrix.AllowUserToDeleteRows = false;
            this.grdMatrix.AllowUserToResizeColumns = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grdMatrix.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdMatrix.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdMatrix.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMatrix.Location = new System.Drawing.Point(21, 96);
            this.grdMatrix.Name = "grdMatrix";
            this.grdMatrix.Size = new System.Drawing.Size(414, 301);
            this.grdMatrix.TabIndex = 0;
            // 
            // Vùng
            // 
            this.Vùng.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vùng.ForeColor = System.Drawing.Color.MediumBlue;
            this.Vùng.Location = new System.Drawing.Point(18, 59);
            this.Vùng.Name = "Vùng";
            this.Vùng.Size = new System.Drawing.Size(87, 23);
            this.Vùng.TabIndex = 118;
            this.Vùng.Text = "Lưu kết quả";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(18, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 23);
            this.label1.TabIndex = 117;
            this.label1.Text = "Độ đen chuẩn";
            // 
            // cboField
            // 
            this.cboField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboField.FormattingEnabled = true;
            this.cboField.Location = new System.Drawing.Point(130, 57);
            this.cboField.Name = "cboField";
            this.cboField.Size = new System.Drawing.Size(243, 21);
            this.cboField.TabIndex = 120;
            this.cboField.SelectedIndexChanged += new System.EventHandler(this.cboField_SelectedIndexChanged);
            // 
            // bnExit
            // 
            this.bnExit.Location = new System.Drawing.Point(360, 405);
            this.bnExit.Name = "bnExit";
            this.bnExit.Size = new System.Drawing.Size(75, 23);
            this.bnExit.TabIndex = 121;
            this.bnExit.Text = "Thoát";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // lblStd
            // 
            this.lblStd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStd.Location = new System.Drawing.Point(130, 28);
            this.lblStd.Name = "lblStd";
            this.lblStd.ReadOnly = true;
            this.lblStd.Size = new System.Drawing.Size(107, 20);
            this.lblStd.TabIndex = 122;
            // 
            // bnViewVars
            // 
            this.bnViewVars.Location = new System.Drawing.Point(21, 405);
            this.bnViewVars.Name = "bnViewVars";
            this.bnViewVars.Size = new System.Drawing.Size(75, 23);
            this.bnViewVars.TabIndex = 123;
            this.bnViewVars.Text = "Thoát";
            this.bnViewVars.UseVisualStyleBackColor = true;
            this.bnViewVars.Click += new System.EventHandler(this.bnViewVars_Click);
            // 
            // ViewMatrix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 440);
            this.Controls.Add(this.bnViewVars);
            this.Controls.Add(this.bnExit);
            this.Controls.Add(this.cboField);
            this.Controls.Add(this.lblStd);
            this.Controls.Add(this.Vùng);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdMatrix);
            this.Name = "ViewMatrix";
            this.Text = "Ma Trận Độ Đen";
            this.Load += new System.EventHandler(this.ViewMatrix_Load);
            this.Controls.SetChildIndex(this.grdMatrix, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.Vùng, 0);
            this.Controls.SetChildIndex(this.lblStd, 0);
            this.Controls.SetChildIndex(this.cboField, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnExit, 0);
            this.Controls.SetChildIndex(this.bnViewVars, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMatrix)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
