/*
 * Edits the print settings of the Subject row for the current paper: exam date, start time,
 * duration, template, header, footer and five note lines. On load it reads that row, fills the
 * three combo boxes from the PrintTemplate and HFFT tables, copies the schedule fields into their
 * controls by hand, and data-binds the combos and text boxes to the loaded table. Saving reads
 * every value back from the controls, writes it through separate UPDATE statements, moves the
 * paper number from CurPaperInfo.Nbr into CurPaper, and closes with DialogResult.Yes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Sample
{
	public class TemplateEdit : FormBase
	{
		/// <summary>
		/// Holds the Subject rows matching the current paper number; only the first row is used,
		/// for the manual copy and as the binding source.
		/// </summary>
		DataTable tbSubj;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel1;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel2;
		ElteLor.Windows.Forms.MirenoTextBox txt1;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel12;
		ElteLor.Windows.Forms.MirenoTextBox txt2;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel13;
		ElteLor.Windows.Forms.MirenoTextBox txt3;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel14;
		ElteLor.Windows.Forms.MirenoTextBox txt4;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel15;
		ElteLor.Windows.Forms.MirenoTextBox txt5;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel16;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel17;
		System.Windows.Forms.ComboBox cboTemplate;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel3;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel18;
		System.Windows.Forms.ComboBox cboHeader;
		ElteLor.Windows.Forms.MirenoLabel mirenoLabel7;
		System.Windows.Forms.ComboBox cboFooter;

		private ElteLor.Windows.Forms.MirenoLabel txtSubject;
		private ElteLor.Windows.Forms.MirenoLabel txtExam;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel4;
		private ElteLor.Windows.Forms.MirenoNumericUpDown execM;
		private ElteLor.Windows.Forms.MirenoNumericUpDown execH;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel21;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel11;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel6;
		private ElteLor.Windows.Forms.MirenoNumericUpDown dbeExecTimeAmt;
		private ElteLor.Windows.Forms.MirenoCustomPicker dbeExecDate;
		private ElteLor.Windows.Forms.MirenoLabel mirenoLabel9;
		private Button bnUnseleTemp;
		private Button bnUnseleHead;
		private Button bnUnseleFoot;
        private ElteLor.Windows.Forms.MirenoLabel mirenoLabel5;
        private System.ComponentModel.IContainer components = null;

        public TemplateEdit()
        {
            InitializeComponent();

            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }
		#region BindData
		/// <summary>
		/// Lists every PrintTemplate row, showing Descr and keyed by TemplateID; it runs before the
		/// SelectedValue bindings in Load so bound IDs can match an item.
		/// </summary>
		private void BindTemplate()
		{
			DataTable dt= SelvaRa.Common.DbConnect.Select("Select * From PrintTemplate",SelvaRa.Common.DbConnect.CnMain);
		
			cboTemplate.DataSource =dt;
			cboTemplate.DisplayMember="Descr";
			cboTemplate.ValueMember="TemplateID";
		}

		private void BindHeader()
		{
			// Header choices are HFFT rows with headerYN=1; BindFooter takes the rows with
			// headerYN=0.
			DataTable dt = SelvaRa.Common.DbConnect.Select("Select * From HFFT Where headerYN=1", SelvaRa.Common.DbConnect.CnMain);
			cboHeader.DataSource =dt;
			cboHeader.DisplayMember="Descr";
			cboHeader.ValueMember="HFFTID";
		}

		private void BindFooter()
		{
			DataTable dt =SelvaRa.Common.DbConnect.Select("Select * From HFFT Where headerYN=0",SelvaRa.Common.DbConnect.CnMain);
			cboFooter.DataSource =dt;
			cboFooter.DisplayMember="Descr";
			cboFooter.ValueMember="HFFTID";
		}

		/// <summary>
		/// The schedule fields are copied one way and not data-bound, so RunCmdDefault reads them
		/// straight from the controls; a null date or time leaves the control at its current value.
		/// </summary>
		private void BindingControls(DataRow dv)
		{
			if (dv["ExecuteDate"] != DBNull.Value)
			{
				dbeExecDate.Value =(DateTime)dv["ExecuteDate"];
			}
			if (dv["ExecuteTime"] != DBNull.Value)
			{
				// The stored time is split into hour and minute, so 07:30 sets execH to 7 and
				// execM to 30.
				DateTime dt=(DateTime)dv["ExecuteTime"];
				execH.Value =(decimal)dt.Hour;
				execM.Value =(decimal)dt.Minute;
			}
			// A DBNull duration makes Convert.ToInt32 throw, as does a value outside 0..300 when
			// it reaches the NumericUpDown; either failure is swallowed and the control keeps its
			// value.
			try 
			{
				dbeExecTimeAmt.Value=Convert.ToInt32(dv["ExecutingTimeAmt"]);
			}
			catch 
			{
			}
		}
		#endregion
		#region evenhandle
		private void TemplateEdit_Load(object sender, System.EventArgs e)
		{
			// Rows[0] below assumes this query returns at least one row for the current paper
			// number.
			tbSubj = SelvaRa.Common.DbConnect.Select("Select * From Subject Where SubjectNbr=@0", SelvaRa.Common.PublicVars.CurPaperInfo.Nbr);

			BindTemplate();
			BindHeader();
			BindFooter();
			BindingControls(tbSubj.Rows[0]);
			txtSubject.Text = SelvaRa.Common.PublicVars.CurPaperInfo.Descr;
			txtExam.Text = SelvaRa.Common.PublicVars.CurExamDescr;

			// With OnValidation, edits reach tbSubj only when a control validates; the save path
			// does not read tbSubj.
			cboTemplate.DataBindings.Add("SelectedValue", tbSubj, "TemplateID",true, DataSourceUpdateMode.OnValidation);
			cboHeader.DataBindings.Add("SelectedValue", tbSubj, "HeaderID",true, DataSourceUpdateMode.OnValidation);
			cboFooter.DataBindings.Add("SelectedValue", tbSubj, "FooterID",true, DataSourceUpdateMode.OnValidation);
			txt1.DataBindings.Add("Text", tbSubj, "Text1",true, DataSourceUpdateMode.OnValidation);
			txt2.DataBindings.Add("Text", tbSubj, "Text2",true, DataSourceUpdateMode.OnValidation);
			txt3.DataBindings.Add("Text", tbSubj, "Text3",true, DataSourceUpdateMode.OnValidation);
			txt4.DataBindings.Add("Text", tbSubj, "Text4",true, DataSourceUpdateMode.OnValidation);
			txt5.DataBindings.Add("Text", tbSubj, "Text5",true, DataSourceUpdateMode.OnValidation);

			// A null or unmatched bound ID leaves SelectedIndex at -1, so the PublicVars defaults
			// are applied instead.
			if (cboFooter.SelectedIndex <0)
				cboFooter.SelectedValue =SelvaRa.Common.PublicVars.DefaultFooter;
			if (cboHeader.SelectedIndex <0)
				cboHeader.SelectedValue =SelvaRa.Common.PublicVars.DefaultHeader;
			if (cboTemplate.SelectedIndex <0)
				cboTemplate.SelectedValue =SelvaRa.Common.PublicVars.DefaultTemplate;
		}
		protected override void RunCmdDefault()
		{
			// An empty CustomText means no date was picked, and the column is set to null;
			// otherwise only the date part is stored.
			if(!string.IsNullOrEmpty(dbeExecDate.CustomText))
			{
				SelvaRa.Common.DbConnect.ExecSql("Update Subject Set ExecuteDate=@0 Where SubjectNbr=@1", dbeExecDate.Value.Date, SelvaRa.Common.PublicVars.CurPaperInfo.Nbr);
			}
			else
			{
				SelvaRa.Common.DbConnect.ExecSql("Update Subject Set ExecuteDate=null Where SubjectNbr=@0", SelvaRa.Common.PublicVars.CurPaperInfo.Nbr);
			}
			// Zero hours and zero minutes count as no time and store null, so 00:00 cannot be
			// saved; 8 and 15 store the TimeSpan 08:15:00.
			if(execH.Value != 0 || execM.Value != 0)
			{
				SelvaRa.Common.DbConnect.ExecSql("Update Subject Set ExecuteTime=@0 Where SubjectNbr=@1", new TimeSpan((int)execH.Value, (int)execM.Value, 0), SelvaRa.Common.PublicVars.CurPaperInfo.Nbr);
			}
			else
			{
				SelvaRa.Common.DbConnect.ExecSql("Update Subject Set ExecuteTime=null Where SubjectNbr=@0", SelvaRa.Common.PublicVars.CurPaperInfo.Nbr);
			}

			// An empty selection gives a null SelectedValue, which is saved as Guid.Empty;
			// otherwise the value's string form is parsed as a Guid.
			Guid templateID = cboTemplate.SelectedValue == null ? Guid.Empty : new Guid(cboTemplate.SelectedValue.AsString());
			Guid headID = cboHeader.SelectedValue == null ? Guid.Empty : new Guid(cboHeader.SelectedValue.AsString());
			Guid footID = cboFooter.SelectedValue == null ? Guid.Empty : new Guid(cboFooter.SelectedValue.AsString());
			// The duration is written into the statement text as its string form, and @0..@8 take
			// the following arguments by position.
			SelvaRa.Common.DbConnect.ExecSql("Update Subject Set HeaderID=@0,FooterID=@1,TemplateID=@2,Text1=@3,ExecutingTimeAmt=" + dbeExecTimeAmt.Value.AsString() + ",Text2=@4,Text3=@5,Text4=@6,Text5=@7 Where SubjectNbr=@8", headID, footID, templateID, txt1.Text, txt2.Text, txt3.Text, txt4.Text, txt5.Text, SelvaRa.Common.PublicVars.CurPaperInfo.Nbr);
			// The current number is kept, CurPaperInfo.Nbr is cleared, and the kept number is then
			// assigned to CurPaper.
			string s= SelvaRa.Common.PublicVars.CurPaperInfo.Nbr;
			SelvaRa.Common.PublicVars.CurPaperInfo.Nbr="";
			SelvaRa.Common.PublicVars.CurPaper =s;
			this.DialogResult =DialogResult.Yes;
			this.Close();
		}


		/// <summary>
		/// The OK button goes through the same save path.
		/// </summary>
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// This button sits beside cboHeader (y 206 against 208) and clears it; an index of -1
        /// leaves SelectedValue null, which is saved as Guid.Empty.
        /// </summary>
        private void bnUnseleTemp_Click(object sender, EventArgs e)
        {
            cboHeader.SelectedIndex = -1;
        }

        /// <summary>
        /// This button sits beside cboTemplate (y 179 against 181) and clears that selection.
        /// </summary>
        private void bnUnseleHead_Click(object sender, EventArgs e)
        {
            cboTemplate.SelectedIndex = -1;
        }

        private void bnUnseleFoot_Click(object sender, EventArgs e)
        {
            cboFooter.SelectedIndex = -1;
        }
		#endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base form then disposes its own
            // resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEdit));
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt1 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel12 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt2 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel13 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt3 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel14 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt4 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel15 = new ElteLor.Windows.Forms.MirenoLabel();
            this.txt5 = new ElteLor.Windows.Forms.MirenoTextBox();
            this.mirenoLabel16 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel17 = new ElteLor.Windows.Forms.MirenoLabel();
            this.cboTemplate = new System.Windows.Forms.ComboBox();
            this.mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel18 = new ElteLor.Windows.Forms.MirenoLabel();
            this.cboHeader = new System.Windows.Forms.ComboBox();
            this.mirenoLabel7 = new ElteLor.Windows.Forms.MirenoLabel();
            this.cboFooter = new System.Windows.Forms.ComboBox();
            this.txtSubject = new ElteLor.Windows.Forms.MirenoLabel();
            this.txtExam = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel4 = new ElteLor.Windows.Forms.MirenoLabel();
            this.execM = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.execH = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel21 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel11 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel6 = new ElteLor.Windows.Forms.MirenoLabel();
            this.dbeExecTimeAmt = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.dbeExecDate = new ElteLor.Windows.Forms.MirenoCustomPicker();
            this.mirenoLabel9 = new ElteLor.Windows.Forms.MirenoLabel();
            this.bnUnseleTemp = new System.Windows.Forms.Button();
            this.bnUnseleHead = new System.Windows.Forms.Button();
            this.bnUnseleFoot = new System.Windows.Forms.Button();
            this.mirenoLabel5 = new ElteLor.Windows.Forms.MirenoLabel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.execM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.execH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbeExecTimeAmt)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-3, 445);
            this.LineLabel.Size = new System.Drawing.Size(651, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(589, 20);
            this.shadow.Text = "Định Dạng Trang Đề Thi";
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
            this.bnOK1.Location = new System.Drawing.Point(443, 464);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(521, 464);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(599, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 505);
            this.stInfo.Size = new System.Drawing.Size(599, 0);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(589, 20);
            this.lblTitle.Text = "Định Dạng Trang Đề Thi";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(15, 45);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(39, 13);
            this.mirenoLabel1.TabIndex = 2;
            this.mirenoLabel1.Text = "Kỳ thi";
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(278, 45);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(49, 13);
            this.mirenoLabel2.TabIndex = 7;
            this.mirenoLabel2.Text = "Đề thi";
            // 
            // txt1
            // 
            this.txt1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt1.ForeColor = System.Drawing.Color.Navy;
            this.txt1.Location = new System.Drawing.Point(158, 303);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(375, 20);
            this.txt1.TabIndex = 91;
            // 
            // mirenoLabel12
            // 
            this.mirenoLabel12.AutoSize = true;
            this.mirenoLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel12.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel12.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel12.Location = new System.Drawing.Point(138, 306);
            this.mirenoLabel12.Name = "mirenoLabel12";
            this.mirenoLabel12.Size = new System.Drawing.Size(13, 13);
            this.mirenoLabel12.TabIndex = 90;
            this.mirenoLabel12.Text = "1";
            // 
            // txt2
            // 
            this.txt2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt2.ForeColor = System.Drawing.Color.Navy;
            this.txt2.Location = new System.Drawing.Point(158, 329);
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(375, 20);
            this.txt2.TabIndex = 93;
            // 
            // mirenoLabel13
            // 
            this.mirenoLabel13.AutoSize = true;
            this.mirenoLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel13.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel13.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel13.Location = new System.Drawing.Point(138, 332);
            this.mirenoLabel13.Name = "mirenoLabel13";
            this.mirenoLabel13.Size = new System.Drawing.Size(13, 13);
            this.mirenoLabel13.TabIndex = 92;
            this.mirenoLabel13.Text = "2";
            // 
            // txt3
            // 
            this.txt3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt3.ForeColor = System.Drawing.Color.Navy;
            this.txt3.Location = new System.Drawing.Point(158, 355);
            this.txt3.Name = "txt3";
            this.txt3.Size = new System.Drawing.Size(375, 20);
            this.txt3.TabIndex = 95;
            // 
            // mirenoLabel14
            // 
            this.mirenoLabel14.AutoSize = true;
            this.mirenoLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel14.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel14.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel14.Location = new System.Drawing.Point(138, 358);
            this.mirenoLabel14.Name = "mirenoLabel14";
            this.mirenoLabel14.Size = new System.Drawing.Size(13, 13);
            this.mirenoLabel14.TabIndex = 94;
            this.mirenoLabel14.Text = "3";
            // 
            // txt4
            // 
            this.txt4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt4.ForeColor = System.Drawing.Color.Navy;
            this.txt4.Location = new System.Drawing.Point(158, 381);
            this.txt4.Name = "txt4";
            this.txt4.Size = new System.Drawing.Size(375, 20);
            this.txt4.TabIndex = 97;
            // 
            // mirenoLabel15
            // 
            this.mirenoLabel15.AutoSize = true;
            this.mirenoLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel15.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel15.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel15.Location = new System.Drawing.Point(138, 384);
            this.mirenoLabel15.Name = "mirenoLabel15";
            this.mirenoLabel15.Size = new System.Drawing.Size(13, 13);
            this.mirenoLabel15.TabIndex = 96;
            this.mirenoLabel15.Text = "4";
            // 
            // txt5
            // 
            this.txt5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt5.ForeColor = System.Drawing.Color.Navy;
            this.txt5.Location = new System.Drawing.Point(158, 407);
            this.txt5.Name = "txt5";
            this.txt5.Size = new System.Drawing.Size(375, 20);
            this.txt5.TabIndex = 99;
            // 
            // mirenoLabel16
            // 
            this.mirenoLabel16.AutoSize = true;
            this.mirenoLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel16.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel16.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel16.Location = new System.Drawing.Point(138, 410);
            this.mirenoLabel16.Name = "mirenoLabel16";
            this.mirenoLabel16.Size = new System.Drawing.Size(13, 13);
            this.mirenoLabel16.TabIndex = 98;
            this.mirenoLabel16.Text = "5";
            // 
            // mirenoLabel17
            // 
            this.mirenoLabel17.AutoSize = true;
            this.mirenoLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel17.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel17.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel17.Location = new System.Drawing.Point(15, 272);
            this.mirenoLabel17.Name = "mirenoLabel17";
            this.mirenoLabel17.Size = new System.Drawing.Size(232, 13);
            this.mirenoLabel17.TabIndex = 100;
            this.mirenoLabel17.Text = "Các ghi chú (dùng khi in đề thi)";
            // 
            // cboTemplate
            // 
            this.cboTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemplate.FormattingEnabled = true;
            this.cboTemplate.Location = new System.Drawing.Point(158, 181);
            this.cboTemplate.Name = "cboTemplate";
            this.cboTemplate.Size = new System.Drawing.Size(261, 21);
            this.cboTemplate.TabIndex = 101;
            // 
            // mirenoLabel3
            // 
            this.mirenoLabel3.AutoSize = true;
            this.mirenoLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel3.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel3.Location = new System.Drawing.Point(57, 184);
            this.mirenoLabel3.Name = "mirenoLabel3";
            this.mirenoLabel3.Size = new System.Drawing.Size(79, 13);
            this.mirenoLabel3.TabIndex = 103;
            this.mirenoLabel3.Text = "Chọn Template";
            // 
            // mirenoLabel18
            // 
            this.mirenoLabel18.AutoSize = true;
            this.mirenoLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel18.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel18.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel18.Location = new System.Drawing.Point(57, 211);
            this.mirenoLabel18.Name = "mirenoLabel18";
            this.mirenoLabel18.Size = new System.Drawing.Size(68, 13);
            this.mirenoLabel18.TabIndex = 115;
            this.mirenoLabel18.Text = "Chọn header";
            // 
            // cboHeader
            // 
            this.cboHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHeader.FormattingEnabled = true;
            this.cboHeader.Location = new System.Drawing.Point(158, 208);
            this.cboHeader.Name = "cboHeader";
            this.cboHeader.Size = new System.Drawing.Size(261, 21);
            this.cboHeader.TabIndex = 113;
            // 
            // mirenoLabel7
            // 
            this.mirenoLabel7.AutoSize = true;
            this.mirenoLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mirenoLabel7.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel7.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel7.Location = new System.Drawing.Point(57, 238);
            this.mirenoLabel7.Name = "mirenoLabel7";
            this.mirenoLabel7.Size = new System.Drawing.Size(62, 13);
            this.mirenoLabel7.TabIndex = 120;
            this.mirenoLabel7.Text = "Chọn footer";
            // 
            // cboFooter
            // 
            this.cboFooter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFooter.FormattingEnabled = true;
            this.cboFooter.Location = new System.Drawing.Point(158, 235);
            this.cboFooter.Name = "cboFooter";
            this.cboFooter.Size = new System.Drawing.Size(261, 21);
            this.cboFooter.TabIndex = 118;
            // 
            // txtSubject
            // 
            this.txtSubject.BackColor = System.Drawing.Color.White;
            this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.FontShadow = System.Drawing.Color.Transparent;
            this.txtSubject.ForeColor = System.Drawing.Color.Navy;
            this.txtSubject.Location = new System.Drawing.Point(333, 40);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(245, 22);
            this.txtSubject.TabIndex = 124;
            this.txtSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtExam
            // 
            this.txtExam.BackColor = System.Drawing.Color.White;
            this.txtExam.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtExam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExam.FontShadow = System.Drawing.Color.Transparent;
            this.txtExam.ForeColor = System.Drawing.Color.Navy;
            this.txtExam.Location = new System.Drawing.Point(60, 40);
            this.txtExam.Name = "txtExam";
            this.txtExam.Size = new System.Drawing.Size(212, 22);
            this.txtExam.TabIndex = 125;
            this.txtExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mirenoLabel4
            // 
            this.mirenoLabel4.AutoSize = true;
            this.mirenoLabel4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel4.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel4.Location = new System.Drawing.Point(303, 114);
            this.mirenoLabel4.Name = "mirenoLabel4";
            this.mirenoLabel4.Size = new System.Drawing.Size(29, 13);
            this.mirenoLabel4.TabIndex = 136;
            this.mirenoLabel4.Text = "phút";
            // 
            // execM
            // 
            this.execM.ForeColor = System.Drawing.Color.Navy;
            this.execM.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.execM.Location = new System.Drawing.Point(244, 110);
            this.execM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.execM.Name = "execM";
            this.execM.Size = new System.Drawing.Size(53, 20);
            this.execM.TabIndex = 128;
            // 
            // execH
            // 
            this.execH.ForeColor = System.Drawing.Color.Navy;
            this.execH.Location = new System.Drawing.Point(158, 110);
            this.execH.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.execH.Name = "execH";
            this.execH.Size = new System.Drawing.Size(53, 20);
            this.execH.TabIndex = 127;
            // 
            // mirenoLabel21
            // 
            this.mirenoLabel21.AutoSize = true;
            this.mirenoLabel21.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel21.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel21.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel21.Location = new System.Drawing.Point(217, 112);
            this.mirenoLabel21.Name = "mirenoLabel21";
            this.mirenoLabel21.Size = new System.Drawing.Size(21, 13);
            this.mirenoLabel21.TabIndex = 133;
            this.mirenoLabel21.Text = "giờ";
            // 
            // mirenoLabel11
            // 
            this.mirenoLabel11.AutoSize = true;
            this.mirenoLabel11.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel11.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel11.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel11.Location = new System.Drawing.Point(57, 114);
            this.mirenoLabel11.Name = "mirenoLabel11";
            this.mirenoLabel11.Size = new System.Drawing.Size(37, 13);
            this.mirenoLabel11.TabIndex = 131;
            this.mirenoLabel11.Text = "Giờ thi";
            // 
            // mirenoLabel6
            // 
            this.mirenoLabel6.AutoSize = true;
            this.mirenoLabel6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel6.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel6.Location = new System.Drawing.Point(57, 143);
            this.mirenoLabel6.Name = "mirenoLabel6";
            this.mirenoLabel6.Size = new System.Drawing.Size(86, 13);
            this.mirenoLabel6.TabIndex = 132;
            this.mirenoLabel6.Text = "Thời gian làm bài";
            // 
            // dbeExecTimeAmt
            // 
            this.dbeExecTimeAmt.ForeColor = System.Drawing.Color.Navy;
            this.dbeExecTimeAmt.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dbeExecTimeAmt.Location = new System.Drawing.Point(158, 141);
            this.dbeExecTimeAmt.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.dbeExecTimeAmt.Name = "dbeExecTimeAmt";
            this.dbeExecTimeAmt.Size = new System.Drawing.Size(53, 20);
            this.dbeExecTimeAmt.TabIndex = 129;
            // 
            // dbeExecDate
            // 
            this.dbeExecDate.CustomFormat = "dd/MM/yyyy";
            this.dbeExecDate.CustomText = "";
            this.dbeExecDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dbeExecDate.Location = new System.Drawing.Point(158, 79);
            this.dbeExecDate.Name = "dbeExecDate";
            this.dbeExecDate.Size = new System.Drawing.Size(129, 20);
            this.dbeExecDate.TabIndex = 126;
            // 
            // mirenoLabel9
            // 
            this.mirenoLabel9.AutoSize = true;
            this.mirenoLabel9.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel9.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel9.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel9.Location = new System.Drawing.Point(57, 85);
            this.mirenoLabel9.Name = "mirenoLabel9";
            this.mirenoLabel9.Size = new System.Drawing.Size(47, 13);
            this.mirenoLabel9.TabIndex = 130;
            this.mirenoLabel9.Text = "Ngày thi";
            // 
            // bnUnseleTemp
            // 
            this.bnUnseleTemp.Location = new System.Drawing.Point(440, 206);
            this.bnUnseleTemp.Name = "bnUnseleTemp";
            this.bnUnseleTemp.Size = new System.Drawing.Size(75, 23);
            this.bnUnseleTemp.TabIndex = 137;
            this.bnUnseleTemp.Text = "Bỏ chọn";
            this.bnUnseleTemp.UseVisualStyleBackColor = true;
            this.bnUnseleTemp.Click += new System.EventHandler(this.bnUnseleTemp_Click);
            // 
            // bnUnseleHead
            // 
            this.bnUnseleHead.Location = new System.Drawing.Point(440, 179);
            this.bnUnseleHead.Name = "bnUnseleHead";
            this.bnUnseleHead.Size = new System.Drawing.Size(75, 23);
            this.bnUnseleHead.TabIndex = 138;
            this.bnUnseleHead.Text = "Bỏ chọn";
            this.bnUnseleHead.UseVisualStyleBackColor = true;
            this.bnUnseleHead.Click += new System.EventHandler(this.bnUnseleHead_Click);
            // 
            // bnUnseleFoot
            // 
            this.bnUnseleFoot.Location = new System.Drawing.Point(440, 233);
            this.bnUnseleFoot.Name = "bnUnseleFoot";
            this.bnUnseleFoot.Size = new System.Drawing.Size(75, 23);
            this.bnUnseleFoot.TabIndex = 139;
            this.bnUnseleFoot.Text = "Bỏ chọn";
            this.bnUnseleFoot.UseVisualStyleBackColor = true;
            this.bnUnseleFoot.Click += new System.EventHandler(this.bnUnseleFoot_Click);
            // 
            // mirenoLabel5
            // 
            this.mirenoLabel5.AutoSize = true;
            this.mirenoLabel5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.mirenoLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel5.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel5.Location = new System.Drawing.Point(218, 143);
            this.mirenoLabel5.Name = "mirenoLabel5";
            this.mirenoLabel5.Size = new System.Drawing.Size(29, 13);
            this.mirenoLabel5.TabIndex = 140;
            this.mirenoLabel5.Text = "phút";
            // 
            // TemplateEdit
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(599, 505);
            this.Controls.Add(this.mirenoLabel5);
            this.Controls.Add(this.bnUnseleFoot);
            this.Controls.Add(this.bnUnseleHead);
            this.Controls.Add(this.bnUnseleTemp);
            this.Controls.Add(this.mirenoLabel4);
            this.Controls.Add(this.execM);
            this.Controls.Add(this.execH);
            this.Controls.Add(this.mirenoLabel21);
            this.Controls.Add(this.mirenoLabel11);
            this.Controls.Add(this.mirenoLabel6);
            this.Controls.Add(this.dbeExecTimeAmt);
            this.Controls.Add(this.dbeExecDate);
            this.Controls.Add(this.mirenoLabel9);
            this.Controls.Add(this.txtExam);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.mirenoLabel7);
            this.Controls.Add(this.cboFooter);
            this.Controls.Add(this.mirenoLabel18);
            this.Controls.Add(this.cboHeader);
            this.Controls.Add(this.mirenoLabel3);
            this.Controls.Add(this.cboTemplate);
            this.Controls.Add(this.mirenoLabel17);
            this.Controls.Add(this.txt5);
            this.Controls.Add(this.mirenoLabel16);
            this.Controls.Add(this.txt4);
            this.Controls.Add(this.mirenoLabel15);
            this.Controls.Add(this.txt3);
            this.Controls.Add(this.mirenoLabel14);
            this.Controls.Add(this.txt2);
            this.Controls.Add(this.mirenoLabel13);
            this.Controls.Add(this.txt1);
            this.Controls.Add(this.mirenoLabel12);
            this.Controls.Add(this.mirenoLabel1);
            this.Controls.Add(this.mirenoLabel2);
            this.Name = "TemplateEdit";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.TemplateEdit_Load);
            this.Controls.SetChildIndex(this.mirenoLabel2, 0);
            this.Controls.SetChildIndex(this.mirenoLabel1, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.mirenoLabel12, 0);
            this.Controls.SetChildIndex(this.txt1, 0);
            this.Controls.SetChildIndex(this.mirenoLabel13, 0);
            this.Controls.SetChildIndex(this.txt2, 0);
            this.Controls.SetChildIndex(this.mirenoLabel14, 0);
            this.Controls.SetChildIndex(this.txt3, 0);
            this.Controls.SetChildIndex(this.mirenoLabel15, 0);
            this.Controls.SetChildIndex(this.txt4, 0);
            this.Controls.SetChildIndex(this.mirenoLabel16, 0);
            this.Controls.SetChildIndex(this.txt5, 0);
            this.Controls.SetChildIndex(this.mirenoLabel17, 0);
            this.Controls.SetChildIndex(this.cboTemplate, 0);
            this.Controls.SetChildIndex(this.mirenoLabel3, 0);
            this.Controls.SetChildIndex(this.cboHeader, 0);
            this.Controls.SetChildIndex(this.mirenoLabel18, 0);
            this.Controls.SetChildIndex(this.cboFooter, 0);
            this.Controls.SetChildIndex(this.mirenoLabel7, 0);
            this.Controls.SetChildIndex(this.txtSubject, 0);
            this.Controls.SetChildIndex(this.txtExam, 0);
            this.Controls.SetChildIndex(this.mirenoLabel9, 0);
            this.Controls.SetChildIndex(this.dbeExecDate, 0);
            this.Controls.SetChildIndex(this.dbeExecTimeAmt, 0);
            this.Controls.SetChildIndex(this.mirenoLabel6, 0);
            this.Controls.SetChildIndex(this.mirenoLabel11, 0);
            this.Controls.SetChildIndex(this.mirenoLabel21, 0);
            this.Controls.SetChildIndex(this.execH, 0);
            this.Controls.SetChildIndex(this.execM, 0);
            this.Controls.SetChildIndex(this.mirenoLabel4, 0);
            this.Controls.SetChildIndex(this.bnUnseleTemp, 0);
            this.Controls.SetChildIndex(this.bnUnseleHead, 0);
            this.Controls.SetChildIndex(this.bnUnseleFoot, 0);
            this.Controls.SetChildIndex(this.mirenoLabel5, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.execM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.execH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbeExecTimeAmt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
