/*
 * Shows the current subject's scoring options in a dialog and saves them. On load,
 * DbTools.LoadOption supplies the stored settings, which are copied into radio-button groups and
 * numeric boxes; each copy is guarded so a bad value leaves the control as it was. OK calls Save
 * with a WHERE on the current subject ID, while the save-all button passes an empty clause so the
 * same UPDATE reaches every Subject row. Save turns the selected controls back into numeric codes,
 * rejects a maximum below the minimum, and writes through DbConnect.ExecSql.
 */
namespace SelvaRa.Marker
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Windows.Forms;
    using ElteLor.Windows.Forms;
    using SelvaRa.Common;

    #endregion Using Directives

    /// <summary>
    /// Scoring options for the current subject.
    /// </summary>
    public class ScoreSubOption : FormBase
    {
        #region MIRENO Components

        #endregion MIRENO Components

        #region Properties

        #region Data Binding

        #endregion Data Binding

        #region MIRENO Properties

        #endregion MIRENO Properties

        #endregion Properties

        #region Methods

        #region Public Local Methods

        #endregion Public Local Methods

        #region Protected Local Methods

        #endregion Protected Local Methods

        #region Private Local Methods

        #endregion Private Local Methods

        #endregion Methods

        #region Events

        #region Event Implement

        #endregion Event Implement

        #region Data Events

        #endregion Data Events

        #endregion Events

        #region Constructor & Destructor

        /// <summary>
        /// Maximize and minimize are switched off after InitializeComponent, so the dialog keeps
        /// its fixed layout.
        /// </summary>
        public ScoreSubOption()
        {
            InitializeComponent();
            MaximizeBox = false;
            MinimizeBox = false;
        }

        #endregion Constructor & Destructor

        private SQLiteCommand sqlSelectCommand1;
        private SQLiteCommand sqlInsertCommand1;
        private SQLiteCommand sqlUpdateCommand1;
        private SQLiteCommand sqlDeleteCommand1;
        private SQLiteDataAdapter SQLiteDataAdapter;
        private BindingSource bindData;
        private GroupBox grpAnswer;
        private RadioButton rad1;
        public RadioButton rad2;
        private GroupBox groupBox2;
        private RadioButton rr3;
        private RadioButton rr2;
        private RadioButton rr1;
        private RadioButton rr0;
        private GroupBox groupBox3;
        private RadioButton R5;
        private RadioButton R4;
        private RadioButton R3;
        private RadioButton R2;
        private RadioButton R1;
        private MirenoLabel mirenoLabel1;
        private MirenoNumericUpDown nMinus;
        private MirenoLabel mirenoLabel2;
        private MirenoLabel mirenoLabel3;
        private MirenoNumericUpDown nNoOfAnswers;
        private MirenoLabel mirenoLabel4;
        private MirenoLabel mirenoLabel5;
        private MirenoNumericUpDown nMinPoint;
        private MirenoNumericUpDown nMaxPoint;
        private MirenoMenuButton bnSaveAll;
        private RadioButton rr001;
        private RadioButton rr01;
        private MirenoMenuButton bnQuidiem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        #region Load


        private void MarkOption_Load(object sender, EventArgs e)
        {

            // Runs before any DbTools value is read below, so the controls show what it loads.
            DbTools.LoadOption("");
            // Separate answer keys per variant are offered only when FullFunction is McTestLite;
            // otherwise rad2 is disabled and unchecked, and rad1 (checked by the designer) stays
            // selected.
            rad2.Enabled = FullFunction == AppVersion.McTestLite;

            rad2.Checked = !DbTools.MarkWithStd && rad2.Enabled;

            try {
                // RoundMode holds the reciprocal of the rounding step on each button: 1 means
                // whole numbers, 10 means 0.1, 4 means 0.25, 100 means 0.01 and 1000 means 0.001.
                // Any other value falls to rr3 (0.5), which matches Save's default code of 2.
                var i = DbTools.RoundMode;
                if (i == 1) rr0.Checked = true;
                else
                    if (i == 10) rr1.Checked = true;
                else
                        if (i == 4) rr2.Checked = true;
                else
                            if (i == 100) rr01.Checked = true;
                    else
                                if (i == 1000) rr001.Checked = true;
                
                else rr3.Checked = true;
            }
            catch
            {
            }
            try
            {
                MarkOpt = DbTools.MarkOpt;
            } catch{}

            try
            {
                // Each assignment has its own empty catch because a value outside the box's
                // Minimum and Maximum throws; the control then keeps its previous value and the
                // rest of the load goes on.
                nMinus.Value = DbTools.Minus;
            }
            catch{}
            grpAnswer.Enabled = !DbTools.SkipSwapCheck;
            // Set to 4 before the stored count is read, so a count outside the box's 2 to 5 range
            // leaves 4.
            nNoOfAnswers.Value = 4;
            try
            {
                nNoOfAnswers.Value = DbTools.nNoOfAnswers;
            }
            catch
            {
            }
            try
            {
                nMinPoint.Value = (decimal)DbTools.MinPoint;
            }
            catch
            {
            }
            try
            {
                nMaxPoint.Value = (decimal)DbTools.MaxPoint;
            }
            catch
            {
            }
            // The group for papers where both choices are marked can only be edited when From1 or
            // From2 is positive.
            groupBox3.Enabled = DbTools.From1>0 || DbTools.From2>0;
           
            // A maximum of 0 becomes 10, so a subject that has no maximum yet opens with 10.
            if (nMaxPoint.Value == 0) nMaxPoint.Value = 10;
        }

        /// <summary>
        /// Maps the R1 to R5 radio group to codes 1 to 5. R5 is the fallback in both directions, so
        /// an unknown stored code is saved back as 5.
        /// </summary>
        private int MarkOpt
        {
            get
            {
                if (R1.Checked) return 1;
                else if (R2.Checked) return 2;
                else if (R3.Checked) return 3;
                else if (R4.Checked) return 4;
                else return 5;
            }
            set
            {
                switch (value)
                {
                    case 1:
                        R1.Checked = true; break;
                    case 2:
                        R2.Checked = true; break;
                    case 3:
                        R3.Checked = true; break;
                    case 4:
                        R4.Checked = true; break;
                    default:
                        R5.Checked = true; break;
                }
            }
        }

        #endregion
        private bool Save(string where)
        {

            // Mirrors the load mapping: the checked rounding button becomes the reciprocal of its
            // step. For example, rr2 (0.25) gives 4, and rr3 gives 2.
            var i = 2;
            if (rr0.Checked) i = 1;
            else
            if (rr1.Checked) i = 10;
            else
            if (rr2.Checked) i = 4;
            else
            if (rr01.Checked) i = 100;
            else
            if (rr001.Checked) i = 1000;
            
            else i = 2;
            if (nMaxPoint.Value < nMinPoint.Value)
            {
                MsgBox.Show("Điểm max phải lớn hơn điểm min.", ProductInfo.Value);
                nMaxPoint.Focus();
                return false;
            }
            // The arguments fill @0 through @7 in order. With an empty where, the statement ends
            // after MarkOpt=@7, so @0 is passed but appears nowhere in it.
            DbConnect.ExecSql("Update Subject Set AnswerOption=@1,\r\n                        RoundMode=@2,\r\n                        NoOfAnswers=@3,\r\n                        Minus=@4,\r\n                        MaxPoint=@5,\r\n                        MinPoint=@6,\r\n                        MarkOpt=@7 "+where,
                PublicVars.CurPaperInfo.ID, rad1.Checked, i,(int) nNoOfAnswers.Value, (int)nMinus.Value, (double)nMaxPoint.Value, (double)nMinPoint.Value, MarkOpt);
            // A maximum that differs from DbTools.MaxPoint sets quidiem to empty, but only for the
            // current subject ID, even on save-all.
            if (nMaxPoint.Value != DbTools.MaxPoint)
            {
                DbConnect.ExecSql("Update Subject Set quidiem='' Where SubjectID=@0", PublicVars.CurPaperInfo.ID);
            }
            // The else belongs to the inner if, so neither copying branch runs on save-all. A
            // group copies all seven settings to its member subjects. A part subject copies only
            // the answer option, rounding and answer count to rows whose SubjectNbr matches the
            // current subject group's Nbr.
            if (!string.IsNullOrEmpty(where))
            if (PublicVars.CurPaperInfo.IsGroup)
            {
                
                DbConnect.ExecSql("Update Subject Set AnswerOption=@1,\r\n                        RoundMode=@2,\r\n                        NoOfAnswers=@3,\r\n                        Minus=@4,\r\n                        MaxPoint=@5,\r\n                        MinPoint=@6,\r\n                        MarkOpt=@7\r\n                        Where SubjectID IN (Select SubjectID From Subject Where SubjectGroupID=@0)",
                    PublicVars.CurPaperInfo.ID, rad1.Checked, i, (int)nNoOfAnswers.Value, (int)nMinus.Value, (double)nMaxPoint.Value, (double)nMinPoint.Value, MarkOpt);
            }
            else if (PublicVars.CurPaperInfo.IsPartSub)
            {

                DbConnect.ExecSql("Update Subject Set AnswerOption=@1,\r\n                        RoundMode=@2,\r\n                        NoOfAnswers=@3\r\n                        Where SubjectNbr=@0",
                    PublicVars.CurSubjectGroup.Nbr, rad1.Checked, i, (int)nNoOfAnswers.Value);
            }
            return true;
        }

        #region MIRENO Commands
        /// <summary>
        /// On success the dialog closes with DialogResult.Yes; when validation fails it stays open
        /// with focus on the maximum box.
        /// </summary>
        protected override void  RunCmdDefault()
        {
            if (Save("Where SubjectID=@0"))
            {
                DialogResult = DialogResult.Yes;
                Close();
            }
        }
        #endregion
        #region Button Functions
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        private void bnSaveAll_Click(object sender, EventArgs e)
        {
            // An empty where makes Save update every Subject row and skip the group and
            // part-subject branches.
            if (Save(""))
            {
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        private void bnQuidiem_Click(object sender, EventArgs e)
        {
            // Opens FrmQuiDiem through the base ShowForm; nothing on this dialog is saved before
            // it opens.
            var f = new FrmQuiDiem();
            ShowForm(f);
        }

        private void nMaxPoint_ValueChanged(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScoreSubOption));
            System.Data.SQLite.SQLiteParameter sqliteParameter1 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter2 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter3 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter4 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter5 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter6 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter7 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter8 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter9 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter10 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter11 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter12 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter13 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter14 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter15 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter16 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter17 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter18 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter19 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter20 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter21 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter22 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter23 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter24 = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter sqliteParameter25 = new System.Data.SQLite.SQLiteParameter();
            this.sqlSelectCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteCommand1 = new System.Data.SQLite.SQLiteCommand();
            this.SQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.grpAnswer = new System.Windows.Forms.GroupBox();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rr001 = new System.Windows.Forms.RadioButton();
            this.rr01 = new System.Windows.Forms.RadioButton();
            this.rr3 = new System.Windows.Forms.RadioButton();
            this.rr2 = new System.Windows.Forms.RadioButton();
            this.rr1 = new System.Windows.Forms.RadioButton();
            this.rr0 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mirenoLabel2 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel1 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nMinus = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.R5 = new System.Windows.Forms.RadioButton();
            this.R4 = new System.Windows.Forms.RadioButton();
            this.R3 = new System.Windows.Forms.RadioButton();
            this.R2 = new System.Windows.Forms.RadioButton();
            this.R1 = new System.Windows.Forms.RadioButton();
            this.mirenoLabel3 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nNoOfAnswers = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.mirenoLabel4 = new ElteLor.Windows.Forms.MirenoLabel();
            this.mirenoLabel5 = new ElteLor.Windows.Forms.MirenoLabel();
            this.nMinPoint = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.nMaxPoint = new ElteLor.Windows.Forms.MirenoNumericUpDown();
            this.bnSaveAll = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnQuidiem = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            ((System.Windows.Forms.Control)(this.lblTitle)).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.grpAnswer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfAnswers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMinPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMaxPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(546, 2);
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-5, 394);
            this.LineLabel.Size = new System.Drawing.Size(607, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(530, 20);
            this.shadow.Text = "Tùy Chọn Chấm Thi";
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
            this.bnOK1.Location = new System.Drawing.Point(347, 411);
            this.bnOK1.TabIndex = 18;
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(425, 411);
            this.bnExit1.TabIndex = 19;
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(530, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 450);
            this.stInfo.Size = new System.Drawing.Size(530, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 410;
            // 
            // lblTitle
            // 
            ((System.Windows.Forms.Control)(this.lblTitle)).Size = new System.Drawing.Size(530, 20);
            ((System.Windows.Forms.Control)(this.lblTitle)).Text = "Tùy Chọn Chấm Thi";
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From Subject";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            sqliteParameter1.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter1)).ParameterName = "@SubjectID";
            ((System.Data.Common.DbParameter)(sqliteParameter1)).SourceColumn = "SubjectID";
            sqliteParameter1.TypeName = null;
            sqliteParameter2.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter2)).ParameterName = "@SubjectNbr";
            ((System.Data.Common.DbParameter)(sqliteParameter2)).SourceColumn = "SubjectNbr";
            sqliteParameter2.TypeName = null;
            sqliteParameter3.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter3)).ParameterName = "@Descr";
            ((System.Data.Common.DbParameter)(sqliteParameter3)).SourceColumn = "Descr";
            sqliteParameter3.TypeName = null;
            sqliteParameter4.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter4)).ParameterName = "@Prefix";
            ((System.Data.Common.DbParameter)(sqliteParameter4)).SourceColumn = "Prefix";
            sqliteParameter4.TypeName = null;
            sqliteParameter5.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter5)).ParameterName = "@NoOfAnswersMin";
            ((System.Data.Common.DbParameter)(sqliteParameter5)).SourceColumn = "NoOfAnswersMin";
            sqliteParameter5.TypeName = null;
            sqliteParameter6.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter6)).ParameterName = "@NoOfAnswersMax";
            ((System.Data.Common.DbParameter)(sqliteParameter6)).SourceColumn = "NoOfAnswersMax";
            sqliteParameter6.TypeName = null;
            sqliteParameter7.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter7)).ParameterName = "@CrtdDate";
            ((System.Data.Common.DbParameter)(sqliteParameter7)).SourceColumn = "CrtdDate";
            sqliteParameter7.TypeName = null;
            sqliteParameter8.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter8)).ParameterName = "@CrtdUser";
            ((System.Data.Common.DbParameter)(sqliteParameter8)).SourceColumn = "CrtdUser";
            sqliteParameter8.TypeName = null;
            sqliteParameter9.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter9)).ParameterName = "@CrtdPC";
            ((System.Data.Common.DbParameter)(sqliteParameter9)).SourceColumn = "CrtdPC";
            sqliteParameter9.TypeName = null;
            sqliteParameter10.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter10)).ParameterName = "@CrtdProg";
            ((System.Data.Common.DbParameter)(sqliteParameter10)).SourceColumn = "CrtdProg";
            sqliteParameter10.TypeName = null;
            sqliteParameter11.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter11)).ParameterName = "@LUpdProg";
            ((System.Data.Common.DbParameter)(sqliteParameter11)).SourceColumn = "LUpdProg";
            sqliteParameter11.TypeName = null;
            sqliteParameter12.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter12)).ParameterName = "@LUpdDate";
            ((System.Data.Common.DbParameter)(sqliteParameter12)).SourceColumn = "LUpdDate";
            sqliteParameter12.TypeName = null;
            sqliteParameter13.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter13)).ParameterName = "@LUpdUser";
            ((System.Data.Common.DbParameter)(sqliteParameter13)).SourceColumn = "LUpdUser";
            sqliteParameter13.TypeName = null;
            sqliteParameter14.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter14)).ParameterName = "@LUpdPC";
            ((System.Data.Common.DbParameter)(sqliteParameter14)).SourceColumn = "LUpdPC";
            sqliteParameter14.TypeName = null;
            sqliteParameter15.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter15)).ParameterName = "@f_comucdo";
            ((System.Data.Common.DbParameter)(sqliteParameter15)).SourceColumn = "f_comucdo";
            sqliteParameter15.TypeName = null;

			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            sqliteParameter1,
            sqliteParameter2,
            sqliteParameter3,
            sqliteParameter4,
            sqliteParameter5,
            sqliteParameter6,
            sqliteParameter7,
            sqliteParameter8,
            sqliteParameter9,
            sqliteParameter10,
            sqliteParameter11,
            sqliteParameter12,
            sqliteParameter13,
            sqliteParameter14,
            sqliteParameter15});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            sqliteParameter16.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter16)).ParameterName = "@SubjectID";
            ((System.Data.Common.DbParameter)(sqliteParameter16)).SourceColumn = "SubjectID";
            sqliteParameter16.TypeName = null;
            sqliteParameter17.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter17)).ParameterName = "@SubjectNbr";
            ((System.Data.Common.DbParameter)(sqliteParameter17)).SourceColumn = "SubjectNbr";
            sqliteParameter17.TypeName = null;
            sqliteParameter18.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter18)).ParameterName = "@Descr";
            ((System.Data.Common.DbParameter)(sqliteParameter18)).SourceColumn = "Descr";
            sqliteParameter18.TypeName = null;
            sqliteParameter19.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter19)).ParameterName = "@Prefix";
            ((System.Data.Common.DbParameter)(sqliteParameter19)).SourceColumn = "Prefix";
            sqliteParameter19.TypeName = null;
            sqliteParameter20.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter20)).ParameterName = "@NoOfAnswersMin";
            ((System.Data.Common.DbParameter)(sqliteParameter20)).SourceColumn = "NoOfAnswersMin";
            sqliteParameter20.TypeName = null;
            sqliteParameter21.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter21)).ParameterName = "@NoOfAnswersMax";
            ((System.Data.Common.DbParameter)(sqliteParameter21)).SourceColumn = "NoOfAnswersMax";
            sqliteParameter21.TypeName = null;
            sqliteParameter22.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter22)).ParameterName = "@CrtdDate";
            ((System.Data.Common.DbParameter)(sqliteParameter22)).SourceColumn = "CrtdDate";
            sqliteParameter22.TypeName = null;
            sqliteParameter23.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter23)).ParameterName = "@CrtdUser";
            ((System.Data.Common.DbParameter)(sqliteParameter23)).SourceColumn = "CrtdUser";
            sqliteParameter23.TypeName = null;
            sqliteParameter24.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter24)).ParameterName = "@CrtdPC";
            ((System.Data.Common.DbParameter)(sqliteParameter24)).SourceColumn = "CrtdPC";
            sqliteParameter24.TypeName = null;
            sqliteParameter25.Command = null;
            ((System.Data.Common.DbParameter)(sqliteParameter25)).ParameterName = "@CrtdProg";
            ((System.Data.Common.DbParameter)(sqliteParameter25)).SourceColumn = "CrtdProg";
            sqliteParameter25.TypeName = null;
            System.Data.SQLite.SQLiteParameter parameter = new System.Data.SQLite.SQLiteParameter();
            parameter.Command = null;
            ((System.Data.Common.DbParameter)(parameter)).ParameterName = "@LUpdProg";
            ((System.Data.Common.DbParameter)(parameter)).SourceColumn = "LUpdProg";
            parameter.TypeName = null;
            System.Data.SQLite.SQLiteParameter parameter1 = new System.Data.SQLite.SQLiteParameter();
            parameter1.Command = null;
            ((System.Data.Common.DbParameter)(parameter1)).ParameterName = "@LUpdDate";
            ((System.Data.Common.DbParameter)(parameter1)).SourceColumn = "LUpdDate";
            parameter1.TypeName = null;
            System.Data.SQLite.SQLiteParameter parameter2 = new System.Data.SQLite.SQLiteParameter();
            parameter2.Command = null;
            ((System.Data.Common.DbParameter)(parameter2)).ParameterName = "@LUpdUser";
            ((System.Data.Common.DbParameter)(parameter2)).SourceColumn = "LUpdUser";
            parameter2.TypeName = null;
            System.Data.SQLite.SQLiteParameter parameter3 = new System.Data.SQLite.SQLiteParameter();
            parameter3.Command = null;
            ((System.Data.Common.DbParameter)(parameter3)).ParameterName = "@LUpdPC";
            ((System.Data.Common.DbParameter)(parameter3)).SourceColumn = "LUpdPC";
            parameter3.TypeName = null;
            System.Data.SQLite.SQLiteParameter parameter4 = new System.Data.SQLite.SQLiteParameter();
            parameter4.Command = null;
            ((System.Data.Common.DbParameter)(parameter4)).ParameterName = "@f_comucdo";
            ((System.Data.Common.DbParameter)(parameter4)).SourceColumn = "f_comucdo";
            parameter4.TypeName = null;
            System.Data.SQLite.SQLiteParameter parameter5 = new System.Data.SQLite.SQLiteParameter();
            parameter5.Command = null;
            ((System.Data.Common.DbParameter)(parameter5)).ParameterName = "@Original_SubjectID";
            ((System.Data.Common.DbParameter)(parameter5)).SourceColumn = "SubjectID";
            ((System.Data.Common.DbParameter)(parameter5)).SourceVersion = System.Data.DataRowVersion.Original;
            parameter5.TypeName = null;

			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            sqliteParameter16,
            sqliteParameter17,
            sqliteParameter18,
            sqliteParameter19,
            sqliteParameter20,
            sqliteParameter21,
            sqliteParameter22,
            sqliteParameter23,
            sqliteParameter24,
            sqliteParameter25,
            parameter,
            parameter1,
            parameter2,
            parameter3,
            parameter4,
            parameter5});
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = @Original_SubjectID)";
            System.Data.SQLite.SQLiteParameter parameter6 = new System.Data.SQLite.SQLiteParameter();
            parameter6.Command = null;
            ((System.Data.Common.DbParameter)(parameter6)).ParameterName = "@Original_SubjectID";
            ((System.Data.Common.DbParameter)(parameter6)).SourceColumn = "SubjectID";
            ((System.Data.Common.DbParameter)(parameter6)).SourceVersion = System.Data.DataRowVersion.Original;
            parameter6.TypeName = null;

			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            parameter6});
            // 
            // SQLiteDataAdapter
            // 
            this.SQLiteDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.SQLiteDataAdapter.InsertCommand = this.sqlInsertCommand1;
            this.SQLiteDataAdapter.SelectCommand = this.sqlSelectCommand1;
            ((System.Data.Common.DataAdapter)(this.SQLiteDataAdapter)).TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {new System.Data.Common.DataTableMapping("Table", "Subject", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
                        new System.Data.Common.DataColumnMapping("SubjectNbr", "SubjectNbr"),
                        new System.Data.Common.DataColumnMapping("Descr", "Descr"),
                        new System.Data.Common.DataColumnMapping("Prefix", "Prefix"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswersMin", "NoOfAnswersMin"),
                        new System.Data.Common.DataColumnMapping("NoOfAnswersMax", "NoOfAnswersMax"),
                        new System.Data.Common.DataColumnMapping("CrtdDate", "CrtdDate"),
                        new System.Data.Common.DataColumnMapping("CrtdUser", "CrtdUser"),
                        new System.Data.Common.DataColumnMapping("CrtdPC", "CrtdPC"),
                        new System.Data.Common.DataColumnMapping("CrtdProg", "CrtdProg"),
                        new System.Data.Common.DataColumnMapping("LUpdProg", "LUpdProg"),
                        new System.Data.Common.DataColumnMapping("LUpdDate", "LUpdDate"),
                        new System.Data.Common.DataColumnMapping("LUpdUser", "LUpdUser"),
                        new System.Data.Common.DataColumnMapping("LUpdPC", "LUpdPC"),
                        new System.Data.Common.DataColumnMapping("f_comucdo", "f_comucdo")})});
            this.SQLiteDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // grpAnswer
            // 
            this.grpAnswer.Controls.Add(this.rad2);
            this.grpAnswer.Controls.Add(this.rad1);
            this.grpAnswer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAnswer.ForeColor = System.Drawing.Color.Navy;
            this.grpAnswer.Location = new System.Drawing.Point(37, 54);
            this.grpAnswer.Name = "grpAnswer";
            this.grpAnswer.Size = new System.Drawing.Size(235, 77);
            this.grpAnswer.TabIndex = 0;
            this.grpAnswer.TabStop = false;
            this.grpAnswer.Text = "Phương án nhập đáp án";
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad2.ForeColor = System.Drawing.Color.Navy;
            this.rad2.Location = new System.Drawing.Point(21, 45);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(186, 17);
            this.rad2.TabIndex = 2;
            this.rad2.Text = "Đáp án riêng cho từng đề hoán vị";
            this.rad2.UseVisualStyleBackColor = true;
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Checked = true;
            this.rad1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad1.ForeColor = System.Drawing.Color.Navy;
            this.rad1.Location = new System.Drawing.Point(21, 22);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(196, 17);
            this.rad1.TabIndex = 1;
            this.rad1.TabStop = true;
            this.rad1.Text = "Đáp án chuẩn và công thức hoán vị";
            this.rad1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rr001);
            this.groupBox2.Controls.Add(this.rr01);
            this.groupBox2.Controls.Add(this.rr3);
            this.groupBox2.Controls.Add(this.rr2);
            this.groupBox2.Controls.Add(this.rr1);
            this.groupBox2.Controls.Add(this.rr0);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(305, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(188, 148);
            this.groupBox2.TabIndex = 103;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Làm tròn điểm đến";
            // 
            // rr001
            // 
            this.rr001.AutoSize = true;
            this.rr001.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr001.ForeColor = System.Drawing.Color.Navy;
            this.rr001.Location = new System.Drawing.Point(103, 105);
            this.rr001.Name = "rr001";
            this.rr001.Size = new System.Drawing.Size(53, 17);
            this.rr001.TabIndex = 17;
            this.rr001.TabStop = true;
            this.rr001.Text = "0.001";
            this.rr001.UseVisualStyleBackColor = true;
            // 
            // rr01
            // 
            this.rr01.AutoSize = true;
            this.rr01.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr01.ForeColor = System.Drawing.Color.Navy;
            this.rr01.Location = new System.Drawing.Point(105, 82);
            this.rr01.Name = "rr01";
            this.rr01.Size = new System.Drawing.Size(47, 17);
            this.rr01.TabIndex = 16;
            this.rr01.TabStop = true;
            this.rr01.Tag = "100";
            this.rr01.Text = "0.01";
            this.rr01.UseVisualStyleBackColor = true;
            // 
            // rr3
            // 
            this.rr3.AutoSize = true;
            this.rr3.Checked = true;
            this.rr3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr3.ForeColor = System.Drawing.Color.Navy;
            this.rr3.Location = new System.Drawing.Point(21, 59);
            this.rr3.Name = "rr3";
            this.rr3.Size = new System.Drawing.Size(41, 17);
            this.rr3.TabIndex = 13;
            this.rr3.TabStop = true;
            this.rr3.Text = "0.5";
            this.rr3.UseVisualStyleBackColor = true;
            // 
            // rr2
            // 
            this.rr2.AutoSize = true;
            this.rr2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr2.ForeColor = System.Drawing.Color.Navy;
            this.rr2.Location = new System.Drawing.Point(22, 82);
            this.rr2.Name = "rr2";
            this.rr2.Size = new System.Drawing.Size(47, 17);
            this.rr2.TabIndex = 14;
            this.rr2.TabStop = true;
            this.rr2.Text = "0.25";
            this.rr2.UseVisualStyleBackColor = true;
            // 
            // rr1
            // 
            this.rr1.AutoSize = true;
            this.rr1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr1.ForeColor = System.Drawing.Color.Navy;
            this.rr1.Location = new System.Drawing.Point(21, 105);
            this.rr1.Name = "rr1";
            this.rr1.Size = new System.Drawing.Size(41, 17);
            this.rr1.TabIndex = 15;
            this.rr1.TabStop = true;
            this.rr1.Text = "0.1";
            this.rr1.UseVisualStyleBackColor = true;
            // 
            // rr0
            // 
            this.rr0.AutoSize = true;
            this.rr0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr0.ForeColor = System.Drawing.Color.Navy;
            this.rr0.Location = new System.Drawing.Point(21, 36);
            this.rr0.Name = "rr0";
            this.rr0.Size = new System.Drawing.Size(80, 17);
            this.rr0.TabIndex = 12;
            this.rr0.TabStop = true;
            this.rr0.Text = "Không số lẻ";
            this.rr0.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mirenoLabel2);
            this.groupBox3.Controls.Add(this.mirenoLabel1);
            this.groupBox3.Controls.Add(this.nMinus);
            this.groupBox3.Controls.Add(this.R5);
            this.groupBox3.Controls.Add(this.R4);
            this.groupBox3.Controls.Add(this.R3);
            this.groupBox3.Controls.Add(this.R2);
            this.groupBox3.Controls.Add(this.R1);
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.Navy;
            this.groupBox3.Location = new System.Drawing.Point(34, 160);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(235, 186);
            this.groupBox3.TabIndex = 105;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Xử lý bài thi làm cả 2 lựa chọn";
            // 
            // mirenoLabel2
            // 
            this.mirenoLabel2.AutoSize = true;
            this.mirenoLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.mirenoLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel2.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel2.Location = new System.Drawing.Point(145, 147);
            this.mirenoLabel2.Name = "mirenoLabel2";
            this.mirenoLabel2.Size = new System.Drawing.Size(20, 13);
            this.mirenoLabel2.TabIndex = 110;
            this.mirenoLabel2.Text = "%";
            // 
            // mirenoLabel1
            // 
            this.mirenoLabel1.AutoSize = true;
            this.mirenoLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.mirenoLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel1.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel1.Location = new System.Drawing.Point(18, 147);
            this.mirenoLabel1.Name = "mirenoLabel1";
            this.mirenoLabel1.Size = new System.Drawing.Size(58, 13);
            this.mirenoLabel1.TabIndex = 108;
            this.mirenoLabel1.Text = "Trừ điểm";
            // 
            // nMinus
            // 
            this.nMinus.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nMinus.ForeColor = System.Drawing.Color.Navy;
            this.nMinus.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nMinus.Location = new System.Drawing.Point(80, 145);
            this.nMinus.Name = "nMinus";
            this.nMinus.Size = new System.Drawing.Size(59, 20);
            this.nMinus.TabIndex = 10;
            this.nMinus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // R5
            // 
            this.R5.AutoSize = true;
            this.R5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R5.ForeColor = System.Drawing.Color.Navy;
            this.R5.Location = new System.Drawing.Point(20, 118);
            this.R5.Name = "R5";
            this.R5.Size = new System.Drawing.Size(118, 17);
            this.R5.TabIndex = 9;
            this.R5.Text = "Cho điểm (0) bài thi";
            this.R5.UseVisualStyleBackColor = true;
            // 
            // R4
            // 
            this.R4.AutoSize = true;
            this.R4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R4.ForeColor = System.Drawing.Color.Navy;
            this.R4.Location = new System.Drawing.Point(21, 72);
            this.R4.Name = "R4";
            this.R4.Size = new System.Drawing.Size(101, 17);
            this.R4.TabIndex = 7;
            this.R4.Text = "Chấm nhiệm ý 2";
            this.R4.UseVisualStyleBackColor = true;
            // 
            // R3
            // 
            this.R3.AutoSize = true;
            this.R3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R3.ForeColor = System.Drawing.Color.Navy;
            this.R3.Location = new System.Drawing.Point(21, 49);
            this.R3.Name = "R3";
            this.R3.Size = new System.Drawing.Size(101, 17);
            this.R3.TabIndex = 6;
            this.R3.Text = "Chấm nhiệm ý 1";
            this.R3.UseVisualStyleBackColor = true;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R2.ForeColor = System.Drawing.Color.Navy;
            this.R2.Location = new System.Drawing.Point(20, 95);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(150, 17);
            this.R2.TabIndex = 8;
            this.R2.Text = "Không chấm phần nhiệm ý";
            this.R2.UseVisualStyleBackColor = true;
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.Checked = true;
            this.R1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R1.ForeColor = System.Drawing.Color.Navy;
            this.R1.Location = new System.Drawing.Point(21, 26);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(149, 17);
            this.R1.TabIndex = 5;
            this.R1.TabStop = true;
            this.R1.Text = "Chọn nhiệm ý có điểm cao";
            this.R1.UseVisualStyleBackColor = true;
            // 
            // mirenoLabel3
            // 
            this.mirenoLabel3.AutoSize = true;
            this.mirenoLabel3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.mirenoLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel3.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel3.Location = new System.Drawing.Point(303, 316);
            this.mirenoLabel3.Name = "mirenoLabel3";
            this.mirenoLabel3.Size = new System.Drawing.Size(72, 13);
            this.mirenoLabel3.TabIndex = 110;
            this.mirenoLabel3.Text = "Số chọn lựa";
            // 
            // nNoOfAnswers
            // 
            this.nNoOfAnswers.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nNoOfAnswers.ForeColor = System.Drawing.Color.Navy;
            this.nNoOfAnswers.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nNoOfAnswers.Location = new System.Drawing.Point(382, 314);
            this.nNoOfAnswers.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nNoOfAnswers.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nNoOfAnswers.Name = "nNoOfAnswers";
            this.nNoOfAnswers.Size = new System.Drawing.Size(59, 20);
            this.nNoOfAnswers.TabIndex = 16;
            this.nNoOfAnswers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nNoOfAnswers.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // mirenoLabel4
            // 
            this.mirenoLabel4.AutoSize = true;
            this.mirenoLabel4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.mirenoLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel4.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel4.Location = new System.Drawing.Point(299, 101);
            this.mirenoLabel4.Name = "mirenoLabel4";
            this.mirenoLabel4.Size = new System.Drawing.Size(72, 13);
            this.mirenoLabel4.TabIndex = 112;
            this.mirenoLabel4.Text = "Điểm tối đa";
            // 
            // mirenoLabel5
            // 
            this.mirenoLabel5.AutoSize = true;
            this.mirenoLabel5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.mirenoLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.mirenoLabel5.ForeColor = System.Drawing.Color.Navy;
            this.mirenoLabel5.Location = new System.Drawing.Point(299, 78);
            this.mirenoLabel5.Name = "mirenoLabel5";
            this.mirenoLabel5.Size = new System.Drawing.Size(87, 13);
            this.mirenoLabel5.TabIndex = 113;
            this.mirenoLabel5.Text = "Điểm tối thiểu";
            // 
            // nMinPoint
            // 
            this.nMinPoint.DecimalPlaces = 2;
            this.nMinPoint.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nMinPoint.ForeColor = System.Drawing.Color.Navy;
            this.nMinPoint.Location = new System.Drawing.Point(408, 76);
            this.nMinPoint.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nMinPoint.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.nMinPoint.Name = "nMinPoint";
            this.nMinPoint.Size = new System.Drawing.Size(59, 20);
            this.nMinPoint.TabIndex = 3;
            this.nMinPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nMaxPoint
            // 
            this.nMaxPoint.DecimalPlaces = 2;
            this.nMaxPoint.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nMaxPoint.ForeColor = System.Drawing.Color.Navy;
            this.nMaxPoint.Location = new System.Drawing.Point(408, 99);
            this.nMaxPoint.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nMaxPoint.Name = "nMaxPoint";
            this.nMaxPoint.Size = new System.Drawing.Size(59, 20);
            this.nMaxPoint.TabIndex = 4;
            this.nMaxPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nMaxPoint.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // bnSaveAll
            // 
            this.bnSaveAll.Arrow = ((ElteLor.Windows.Forms.MirenoMenuButton.e_arrow)(0));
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
            this.bnSaveAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSaveAll.GroupPos = ((ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos)(0));
            this.bnSaveAll.Image = global::SelvaRa.Properties.Resources.add;
            this.bnSaveAll.ImageLocation = ((ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation)(2));
            this.bnSaveAll.ImageOffset = 0;
            this.bnSaveAll.IsPressed = false;
            this.bnSaveAll.KeepPress = false;
            this.bnSaveAll.Location = new System.Drawing.Point(179, 412);
            this.bnSaveAll.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSaveAll.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSaveAll.Name = "bnSaveAll";
            this.bnSaveAll.Radius = 4;
            this.bnSaveAll.ShowBase = ((ElteLor.Windows.Forms.MirenoMenuButton.e_showbase)(1));
            this.bnSaveAll.Size = new System.Drawing.Size(162, 26);
            this.bnSaveAll.SplitButton = ((ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton)(0));
            this.bnSaveAll.SplitDistance = 0;
            this.bnSaveAll.TabIndex = 17;
            this.bnSaveAll.Text = "Lưu chung cho kỳ thi";
            this.bnSaveAll.Title = "";
            this.bnSaveAll.UseVisualStyleBackColor = true;
            this.bnSaveAll.Click += new System.EventHandler(this.bnSaveAll_Click);
            // 
            // bnQuidiem
            // 
            this.bnQuidiem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnQuidiem.Arrow = ((ElteLor.Windows.Forms.MirenoMenuButton.e_arrow)(0));
            this.bnQuidiem.BackColor = System.Drawing.Color.Transparent;
            this.bnQuidiem.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuidiem.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuidiem.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuidiem.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuidiem.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuidiem.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuidiem.FadingSpeed = 35;
            this.bnQuidiem.FlatAppearance.BorderSize = 0;
            this.bnQuidiem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuidiem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnQuidiem.GroupPos = ((ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos)(0));
            this.bnQuidiem.Image = global::SelvaRa.Properties.Resources.add;
            this.bnQuidiem.ImageLocation = ((ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation)(2));
            this.bnQuidiem.ImageOffset = 0;
            this.bnQuidiem.IsPressed = false;
            this.bnQuidiem.KeepPress = false;
            this.bnQuidiem.Location = new System.Drawing.Point(10, 413);
            this.bnQuidiem.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnQuidiem.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuidiem.Name = "bnQuidiem";
            this.bnQuidiem.Radius = 4;
            this.bnQuidiem.ShowBase = ((ElteLor.Windows.Forms.MirenoMenuButton.e_showbase)(1));
            this.bnQuidiem.Size = new System.Drawing.Size(127, 26);
            this.bnQuidiem.SplitButton = ((ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton)(0));
            this.bnQuidiem.SplitDistance = 0;
            this.bnQuidiem.TabIndex = 114;
            this.bnQuidiem.Text = "Qui đổi điểm";
            this.bnQuidiem.Title = "";
            this.bnQuidiem.UseVisualStyleBackColor = true;
            this.bnQuidiem.Click += new System.EventHandler(this.bnQuidiem_Click);
            // 
            // ScoreSubOption
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(530, 450);
            this.Controls.Add(this.bnQuidiem);
            this.Controls.Add(this.bnSaveAll);
            this.Controls.Add(this.nMaxPoint);
            this.Controls.Add(this.nMinPoint);
            this.Controls.Add(this.mirenoLabel5);
            this.Controls.Add(this.mirenoLabel4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpAnswer);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.mirenoLabel3);
            this.Controls.Add(this.nNoOfAnswers);
            this.Name = "ScoreSubOption";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.MarkOption_Load);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.nNoOfAnswers, 0);
            this.Controls.SetChildIndex(this.mirenoLabel3, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.grpAnswer, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.mirenoLabel4, 0);
            this.Controls.SetChildIndex(this.mirenoLabel5, 0);
            this.Controls.SetChildIndex(this.nMinPoint, 0);
            this.Controls.SetChildIndex(this.nMaxPoint, 0);
            this.Controls.SetChildIndex(this.bnSaveAll, 0);
            this.Controls.SetChildIndex(this.bnQuidiem, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            ((System.Windows.Forms.Control)(this.lblTitle)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.grpAnswer.ResumeLayout(false);
            this.grpAnswer.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfAnswers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMinPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMaxPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
