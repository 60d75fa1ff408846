/*
 * Form that lets the user pick exam subjects and records the choice in the Subject table. On load
 * it hands the SQLite connection in cnn to the SubjectList control, so cnn must be set before the
 * form loads. On confirm it clears Double2 on every Subject row, then sets it to 1 for each chosen
 * node in order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using SelvaRa.Common;
using ElteLor.Windows;
using ElteLor.Windows.Forms;
using ElteLor.Data;
using Aga.Controls.Tree;

namespace SelvaRa.Online
{
	public class Subjects : FormBase
	{
		public System.Data.SQLite.SQLiteConnection cnn=null;
		public object ExamID=null;
		public bool MarkInline=true;

		private System.ComponentModel.IContainer components = null;
		private SelvaRa.Common.SubjectList subList;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;

		public Subjects()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		private void Subjects_Load(object sender, System.EventArgs e)
		{
			subList.cnn=cnn;
			subList.LoadList();
		}

		protected override void RunCmdDefault() 
		{

			// With no subject chosen, the user is asked whether to save anyway, and No leaves the
			// table untouched.
			if(subList.tvMain.DataNodes.Count==0) 
			{
				if(MsgBox.Show("Chưa chọn môn học, tiếp tục lưu?",MsgBoxButton.YesNo)==DialogResult.No) return;
			}



			DbConnect.ExecSql("Update Subject Set Double2=0",cnn);

			foreach(SelvaRa.TreeHelper.SubjectNode node in subList.tvMain.DataNodes) 
			{
				// When MarkInline is false, CheckData.Subject gates each node, and the first
				// failure ends the loop, leaving earlier nodes marked and later ones cleared.
				if(MarkInline || CheckData.Subject(ExamID,node.Id,node.Descr)) 
				{
					DbConnect.ExecSql("Update Subject Set Double2=1 Where SubjectID=@0",cnn,node.Guid);
				}
				else
				{
					break;
				}

			}

			Close();

		}



		private void bnOK1_Click(object sender, System.EventArgs e)
		{
			this.RunCmdDefault();
			
		}

		private void bnExit1_Click(object sender, System.EventArgs e)
		{
			this.Close();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Subjects));
			this.subList = new SelvaRa.Common.SubjectList();
			this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
			this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-1, 381);
			this.LineLabel.Size = new System.Drawing.Size(654, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(634, 20);
			this.shadow.Text = "Các Môn Chọn Thi";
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
			this.bnOK1.Location = new System.Drawing.Point(462, 403);
			this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(547, 403);
			this.bnExit1.Click += new System.EventHandler(this.bnExit1_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(644, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 449);
			this.stInfo.Size = new System.Drawing.Size(644, 0);
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(634, 20);
			this.lblTitle.Text = "Các Môn Chọn Thi";
			// 
			// subList
			// 
			this.subList.Location = new System.Drawing.Point(18, 60);
			this.subList.Name = "subList";
			this.subList.Size = new System.Drawing.Size(601, 305);
			this.subList.TabIndex = 75;
			// 
			// mirenoLabel1
			// 
			this.mirenoLabel1.AutoSize = true;
			this.mirenoLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel1.Location = new System.Drawing.Point(15, 39);
			this.mirenoLabel1.Name = "mirenoLabel1";
			this.mirenoLabel1.Size = new System.Drawing.Size(130, 14);
			this.mirenoLabel1.TabIndex = 76;
			this.mirenoLabel1.Text = "Danh Sách Môn Học";
			// 
			// mirenoLabel2
			// 
			this.mirenoLabel2.AutoSize = true;
			this.mirenoLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
			this.mirenoLabel2.Location = new System.Drawing.Point(327, 39);
			this.mirenoLabel2.Name = "mirenoLabel2";
			this.mirenoLabel2.Size = new System.Drawing.Size(108, 14);
			this.mirenoLabel2.TabIndex = 77;
			this.mirenoLabel2.Text = "Danh Sách Chọn";
			// 
			// Subjects
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(644, 449);
			this.Controls.Add(this.mirenoLabel2);
			this.Controls.Add(this.subList);
			this.Controls.Add(this.mirenoLabel1);
			this.Name = "Subjects";
			this.Text = "Subjects";
			this.Load += new System.EventHandler(this.Subjects_Load);
			this.Controls.SetChildIndex(this.mirenoLabel1, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.subList, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.mirenoLabel2, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
