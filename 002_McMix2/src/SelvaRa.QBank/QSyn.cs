/*
 * A dialog that syncs questions between the current paper and the question bank, in a direction
 * picked with three radio buttons. OK runs RunCmdDefault, which turns the checked button into a
 * direction code and passes the current paper's IDs to SynAll. SynAll pairs each top-level paper
 * question with its bank copy by QuestionID. It compares their QVersion strings, copies fields
 * toward the older side with QCopy and saves through one shared QEditor adapter. Questions with no
 * bank copy go to AddToBank, which recurses into group children.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.Question;

namespace SelvaRa.QBank
{
    public class QSyn : FormBase
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radSynOption2;
        public System.Windows.Forms.RadioButton radSynOption1;
        private System.Windows.Forms.RadioButton radSynOption3;
        private System.ComponentModel.IContainer components = null;

        public QSyn()
        {
            InitializeComponent();
        }

        private void QNew_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The direction codes are 0 (first button, checked by default), which syncs both ways; 1,
        /// which skips every write to the CnMain tables, including additions; and 2, which skips
        /// only updates of the default-connection rows.
        /// </summary>
        protected override void RunCmdDefault()
        {
            int option = 0;
            if (radSynOption2.Checked) option = 1;
            if (radSynOption3.Checked) option = 2;

            SynAll(PublicVars.CurPaperInfo.SubID, PublicVars.CurPaperInfo.ID, option);

            // Setting DialogResult closes the modally shown form and returns Yes to the caller.
            DialogResult = DialogResult.Yes;
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        //Synchronize Question In Paper and Bank
        private void SynAll(Guid subjectid, Guid paperid, int direct)
        {
            // Rows with ChildYN set to 1 are left out here, and children are reached through
            // ParentID in the queries below.
            DataTable db = DbConnect.Select("Select QuestionID, QVersion From Question Where ifnull(ChildYN,0) <> 1 And SubjectID=@0", paperid);
            DataTable db1, db2, db3;
            QEditor qEdit = new QEditor();
            foreach (DataRow dr in db.Rows)
            {
                db1 = DbConnect.Select("Select QuestionID, QVersion From Question Where OSubjectID=@0 And QuestionID=@1", DbConnect.CnMain, subjectid, dr["QuestionID"]);
                if (db1.Rows.Count > 0)
                {
                    // Each side is read as the question plus its children, ordered by QuestionNbr,
                    // so rows of db2 and db3 pair up by position.
                    db2 = DbConnect.Select("Select * From Question Where QuestionID=@0 Or ParentID=@0 Order by QuestionNbr", DbConnect.CnMain, db1.Rows[0][0]);
                    db3 = DbConnect.Select("Select * From Question Where QuestionID=@0 Or ParentID=@0 Order by QuestionNbr", dr[0]);

                    // If the two sides hold different numbers of rows, the pair is skipped,
                    // because the row-by-row copy would pair the wrong rows.
                    if (db2.Rows.Count == db3.Rows.Count)
                    {                        
                        // QVersion is compared as text, ignoring case, so "b" outranks "A". Equal
                        // versions fail both tests and leave the pair untouched. In this branch
                        // the default-connection version is newer, and every one of its columns
                        // overwrites the CnMain rows.
                        if (string.Compare(StringFunctions.AsString(dr[1]), StringFunctions.AsString(db1.Rows[0][1]), true) > 0 && direct != 1)
                        {
                            //Question bank > paper                           
                            for (int i = 0; i < db2.Rows.Count; i++)
                            {
                                QCopy(db3.Rows[i], db2.Rows[i], true);
                            }
                            // One adapter saves to both databases, so its update connection is
                            // pointed at CnMain before db2 is saved.
                            qEdit.SQLiteDataAdapter.UpdateCommand.Connection = DbConnect.CnMain;
                            qEdit.SQLiteDataAdapter.Update(db2);
              
                        }

                        // In this branch the CnMain version is newer, and only QCopy's listed
                        // columns are copied, so keys and numbering on the default-connection side
                        // stay.
                        if (string.Compare(StringFunctions.AsString(dr[1]), StringFunctions.AsString(db1.Rows[0][1]), true) < 0 && direct != 2)
                        {
                            //Question paper > bank                            
                            for (int i = 0; i < db2.Rows.Count; i++)
                            {
                                QCopy(db2.Rows[i], db3.Rows[i], false);
                            }
                            qEdit.SQLiteDataAdapter.UpdateCommand.Connection = DbConnect.Connection;
                            qEdit.SQLiteDataAdapter.Update(db3);                            
                        }
                    }         
                }
                else if (direct!=1)
                {
                    //Not Found -> Add to bank
                    AddToBank((Guid)dr["QuestionID"], null);
                }
            }
        }

        //Add Question To Question Bank
        private void AddToBank(Guid qid, string pNbr)
        {
            // dNew is an empty table with the CnMain Question columns. The question read from the
            // default connection is copied into a new row of it column by column, and the empty
            // catch skips any column that cannot be set.
            Guid newQid = qid;
            DataTable dNew = DbConnect.Select("Select * From Question Where 1=0", DbConnect.CnMain);            
            DataTable db = DbConnect.Select("Select * From Question Where QuestionID=@0", newQid);
            
            if (db.Rows.Count > 0)
            {
                DataRow d = dNew.NewRow();
                foreach (DataColumn dc in db.Columns)
                {
                    try
                    {
                        d[dc.ColumnName] = db.Rows[0][dc.ColumnName];
                    }catch{}
                }                
                // With no number given, the next number for the current subject is used. A group
                // parent numbered 12 gives its children 12_1, 12_2 and so on, in their QuestionNbr
                // order.
                if (string.IsNullOrEmpty(pNbr))
                    d["QuestionNbr"] = PubFuncs.QGetNextNbr(PublicVars.CurPaperInfo.SubID, null);
                else
                    d["QuestionNbr"] = pNbr;
                //Neu la ngay tom -> them cac cau hoi con
                if (StringFunctions.AsString(d["GroupYN"]) == "True")
                {
                    // Each child goes through a recursive call that copies it the same way, under
                    // the parent's new number.
                    DataTable dChild = DbConnect.Select("Select QuestionID, QuestionNbr From Question Where ParentID=@0 Order By QuestionNbr", qid);
                    int nbrChild = 1;
                    foreach (DataRow dr in dChild.Rows)
                    {
                        AddToBank((Guid)dr[0], StringFunctions.AsString(d["QuestionNbr"]) + "_" + StringFunctions.AsString(nbrChild++));
                    }
                }
                dNew.Rows.Add(d);
            }
           }

        //Copy from source question to target
        private void QCopy(DataRow s, DataRow d, bool all)
        {
            // With all set to true, every source column is copied. Otherwise only these content,
            // answer and classification columns are copied, QVersion among them, so both sides end
            // on the same version.
            string[] sUpdateCols = { "Content", "Question", "Answer1", "Answer2", "Answer3", "Answer4", "Answer5", 
                                     "NoOfAnswers", "TheAnswer", "CustomAnswer", "Answer1SwapYN", "Answer2SwapYN", 
                                     "Answer3SwapYN", "Answer4SwapYN", "Answer5SwapYN", "SkipAnswersYN",
                                     "NoOfChildren", "QVersion", "DiffID", "ClassID", "MentalityTypeID"};
            foreach (DataColumn dc in s.Table.Columns)
            {
                // A column that cannot be set on the target throws, and that column is skipped.
                if (Array.IndexOf(sUpdateCols, dc.ColumnName) >= 0 | all)
                {
                    try
                    {
                        d[dc.ColumnName] = s[dc.ColumnName];
                    }
                    catch { }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it adjusts controls inherited from FormBase and wires the two buttons
        /// to bnOK_Click and bnExit_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QSyn));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radSynOption2 = new System.Windows.Forms.RadioButton();
            this.radSynOption1 = new System.Windows.Forms.RadioButton();
            this.radSynOption3 = new System.Windows.Forms.RadioButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-8, 231);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(408, 20);
            this.shadow.Text = "Đồng Bộ Câu Hỏi";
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
            this.bnOK1.Location = new System.Drawing.Point(225, 243);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(303, 243);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(418, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 257);
            this.stInfo.Size = new System.Drawing.Size(418, 24);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 298;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(408, 20);
            this.lblTitle.Text = "Đồng Bộ Câu Hỏi";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radSynOption3);
            this.groupBox1.Controls.Add(this.radSynOption2);
            this.groupBox1.Controls.Add(this.radSynOption1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(46, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 157);
            this.groupBox1.TabIndex = 85;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Phương thức đồng bộ";
            // 
            // radSynOption2
            // 
            this.radSynOption2.AutoSize = true;
            this.radSynOption2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSynOption2.ForeColor = System.Drawing.Color.Navy;
            this.radSynOption2.Location = new System.Drawing.Point(15, 81);
            this.radSynOption2.Name = "radSynOption2";
            this.radSynOption2.Size = new System.Drawing.Size(201, 17);
            this.radSynOption2.TabIndex = 1;
            this.radSynOption2.Text = "Chỉ đồng bộ từ ngân hàng vào đề thi";
            this.radSynOption2.UseVisualStyleBackColor = true;
            // 
            // radSynOption1
            // 
            this.radSynOption1.AutoSize = true;
            this.radSynOption1.Checked = true;
            this.radSynOption1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSynOption1.ForeColor = System.Drawing.Color.Navy;
            this.radSynOption1.Location = new System.Drawing.Point(15, 47);
            this.radSynOption1.Name = "radSynOption1";
            this.radSynOption1.Size = new System.Drawing.Size(154, 17);
            this.radSynOption1.TabIndex = 0;
            this.radSynOption1.TabStop = true;
            this.radSynOption1.Text = "Đồng bộ nội dung mới nhất";
            this.radSynOption1.UseVisualStyleBackColor = true;
            // 
            // radSynOption3
            // 
            this.radSynOption3.AutoSize = true;
            this.radSynOption3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSynOption3.ForeColor = System.Drawing.Color.Navy;
            this.radSynOption3.Location = new System.Drawing.Point(15, 121);
            this.radSynOption3.Name = "radSynOption3";
            this.radSynOption3.Size = new System.Drawing.Size(201, 17);
            this.radSynOption3.TabIndex = 2;
            this.radSynOption3.Text = "Chỉ đồng bộ từ đề thi vào ngân hàng";
            this.radSynOption3.UseVisualStyleBackColor = true;
            // 
            // QSyn
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(418, 281);
            this.Controls.Add(this.groupBox1);
            this.Name = "QSyn";
            this.Text = "McMIX v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.QNew_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
