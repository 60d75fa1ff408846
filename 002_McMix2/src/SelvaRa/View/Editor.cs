/*
 * Shows a form for correcting one scanned answer sheet: the candidate code, the exam code and a
 * grid of per-question answer controls, with the scanned image beside them. The caller sets IsNew
 * and then CurRow; that setter fills Answers and the order number, which Load uses to build the
 * answer columns and load the image. Arrow, Tab and answer keys move focus through qlist in
 * question order. Saving checks the codes, writes the edited values back into the grid row, and
 * then updates or inserts one baithi record per child subject, slicing the answer string by each
 * subject's question range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelvaRa.Common;
using ElteLor.Windows.Forms;

namespace SelvaRa.Marker
    {
    public partial class EditorForm : FormBase
        {
        #region Private Fields
        /// <summary>
        /// Vertical position of the column labels added to spMain.Panel1, below the header row of
        /// old and new code fields.
        /// </summary>
        private const int LabelTop = 70;
        private DataGridViewRow curRow;
        private Control curQuest;
        /// <summary>
        /// One character per question, in question order; it is the source for the QControl values
        /// built in SetAnswers.
        /// </summary>
        private string Answers = "";
        /// <summary>
        /// The answer string stored in the grid row when the form loaded, used on save to skip
        /// subjects whose slice did not change.
        /// </summary>
        private string OldAnswers = "";
        /// <summary>
        /// QControls in creation order (column by column, top to bottom), which is the order Up,
        /// Down and Tab move through.
        /// </summary>
        private ArrayList qlist;
        /// <summary>
        /// Exam codes for the current subject group; it fills the new exam code list and is what
        /// SwapExist checks against.
        /// </summary>
        DataTable swaplist = null;
        DataTable taskinfo = null;
        /// <summary>
        /// Must be set before CurRow, because the setter reads it to choose between loading an
        /// existing row and preparing a blank one.
        /// </summary>
        public bool IsNew;
        #endregion

        #region Constructors
        public EditorForm()
            {
            InitializeComponent();
            }
        #endregion

        #region Public Properties

        public DataGridViewRow CurRow
            {
            get
                {
                return curRow;
                }
            // The row's last three cells are read as candidate code, exam code and answers, and
            // cell 0 as the order number. This must run before Load, since SetAnswers and the save
            // step depend on the values set here.
            set
                {
                curRow = value;
                if (!IsNew)
                    {
                    // For an existing row, the stored answers are cut to QuestCount, so a longer
                    // stored string does not create extra controls.
                    Answers = curRow.Cells[curRow.Cells.Count - 1].Value.AsString();
                    Answers = Answers.Substring(0, Math.Min(PublicVars.CurPaperInfo.QuestCount,Answers.Length));
                    txtOrder.Text = curRow.Cells[0].Value.AsString();
                    }
                else
                    {
                    IsNew = true;
                    // A new sheet starts with '-' for every question.
                    Answers = "".PadLeft(PublicVars.CurPaperInfo.QuestCount, '-');
                    // The next order number is one more than the highest order value in the grid,
                    // ignoring rows whose order cell is DBNull; for orders 1, 2 and 5 the new one
                    // is 6, and an empty grid gives 1.
                    var items = from DataGridViewRow r in value.DataGridView.Rows
                                    where r.Cells[0].Value != DBNull.Value
                                    select r;
                    if (items.Count() > 0)
                        txtOrder.Text = ((items.Max(r => r.Cells[0].Value.ParseInt(0))+1)).AsString();
                    else
                        txtOrder.Text = "1";
                    }
                txtCodeOld.Text=curRow.Cells[curRow.Cells.Count -3].Value.AsString();
                txtQOld.Text=curRow.Cells[curRow.Cells.Count -2].Value.AsString();
                }
            }

        private Control CurQuestion
            {
            get
                {
                return this.curQuest;
                }
            set
                {
                this.curQuest = value;
                }
            }

        #endregion

        #region Event Handlers
        private void EditorForm_Load(object sender,EventArgs e)
            {
            // SetAnswers runs first because it builds the answer controls from Answers and looks
            // up this order number's subjects.
            this.SetAnswers();
            // Captured before any edits so RunCmdDefault can compare each subject's slice against
            // the original.
            OldAnswers=curRow.Cells[curRow.Cells.Count-1].Value.AsString();
            this.swaplist = DbConnect.Select("Select * From dethi Where mamon=@0", PublicVars.CurSubjectGroup.Nbr);
            this.taskinfo = DbConnect.Select("Select * From ttlo Where mamon=@0 And ifnull(thieu,0)=0", PublicVars.CurPaperInfo.Nbr);
            // The first entry is "---", followed by each exam code of the subject group.
            this.txtQNew.Items.Add("---");
            foreach (DataRow r in this.swaplist.Rows)
                {
                this.txtQNew.Items.Add(r["made"].AsString());
                }
            this.txtQNew.Text=this.txtQOld.Text;
            this.txtCodeNew.Text=this.txtCodeOld.Text;
            // The code fields and hidden buttons all set CurQuestion to the form, so the
            // form-level key handler stops moving between questions while they have focus.
            this.txtCodeNew.GotFocus+=new EventHandler(txtCodeNew_GotFocus);
            this.txtQNew.GotFocus+=new EventHandler(txtCodeNew_GotFocus);
            this.bnOK1.GotFocus+=new EventHandler(txtCodeNew_GotFocus);
            this.bnExit1.GotFocus+=new EventHandler(txtCodeNew_GotFocus);
            // When swap checks are skipped, the exam code fields and labels are hidden, and
            // SwapExist is not consulted on save.
            if (DbTools.SkipSwapCheck)
                {
                this.txtQNew.Visible=false;
                this.txtQOld.Visible=false;
                this.lblQNew.Visible=false;
                this.lblQOld.Visible=false;
                }
            }

        private void txtCodeNew_GotFocus(object sender,EventArgs e)
            {
            // The form itself is not a QControl, so EditorForm_KeyDown ignores navigation keys
            // while this is current.
            CurQuestion=this;
            }

        /// <summary>
        /// Rebuilds the answer string from the controls, placing each value by its question number
        /// minus the paper's base number; with Start 41, question 41 goes to index 0. A base of 1
        /// is used when Start is 0 or less, matching SetAnswers.
        /// </summary>
        private string GetAnswerModified()
            {
            string[] s=new string[Answers.Length];
            QControl q;
            foreach (Control c in spMain.Panel2.Controls)
                {
                q=c as QControl;
                s[q.QNumber-(PublicVars.CurPaperInfo.Start>0?PublicVars.CurPaperInfo.Start:1)]=q.Value;
                }
            return string.Concat(s);
            }

        /// <summary>
        /// Splits the question count into column lengths: up to 25 rows per column for 125
        /// questions or fewer, and up to 30 above that. The remainder goes one each to the first
        /// columns. For 53 questions, 53/25 rounds up to 3 columns, 53/3 is 17 with 2 left over,
        /// giving [18, 18, 17]; zero questions give no columns.
        /// </summary>
        private int[] AnalyseAnswers()
            {
            int count=Answers.Length;
            int quest=2; ;
            if (count>125)
                quest=count/30+(count%30>0?1:0);
            else
                quest=count/25+(count%25>0?1:0);
            int[] c=new int[quest];
            for (int i=0;i<quest;i++)
                {
                c[i]=count/quest;
                }
            int divMod= quest>0 ?count%quest:0;
            while (divMod > 0)
                {
                for (int i=0;i<quest&&divMod>0;i++)
                    {
                    c[i]++;
                    divMod--;
                    }
                }
            return c;
            }
        /// <summary>
        /// Lays the QControls out in columns from AnalyseAnswers. Each column starts at txtOrder's
        /// left edge plus col*(width+space), and the gap is 16 px, or -20 px when there are more
        /// than four columns. Heights shrink by a tenth above 60 questions.
        /// </summary>
        private void SetAnswers()
            {
            int[] colCount=AnalyseAnswers();
            QControl ctemp=new QControl();
            int rowTop=4;
            int rowLeft=txtOrder.Left;
            int width=ctemp.Width;
            int height=ctemp.Height;
            int space=16;
            if (colCount.Length>4)
                {
                space=-20;
                }
            if (Answers.Length>60)
                height-=height/10;
            int tt=0;
            int tempHeight=0;
             this.qlist=new ArrayList(Answers.Length);
            QLabel q;
            List<int> hideQuestionNumber=new List<int>();
            // With several child subjects, a subject that has no baithi row for this order number
            // has its question range (Start to Start+QuestCount-1) disabled.
            if(PubFuncs.ChildListSubject().Count>1)
                {
                var query=
                    from m in PubFuncs.ChildListSubject()
                        join r in DbConnect .Select("select mamon from baithi where mautin=@0",txtOrder.Text).AsEnumerable() on m.Nbr equals r[0].AsString() into lj
                        from t in lj.DefaultIfEmpty()
                        where t==null
                        select m;

                if(query.Count()>0)
                    {
                    foreach (var m in query)
                        {
                        hideQuestionNumber.AddRange(Enumerable.Range(m .Start,m .QuestCount ));
                        }
                    }
                }
            for(int col=0;col<colCount.Length;col++)
                {

                q=new QLabel();
                q.Location=new Point(rowLeft+col*width+col*space,LabelTop);
                this.spMain.Panel1.Controls.Add(q);
                for(int row=0;row<colCount[col];row++)
                    {
                    // Question numbers count from the paper's Start when it is positive, otherwise
                    // from 1; GetAnswerModified reverses this.
                    int qNumber = PublicVars.CurPaperInfo.Start > 0 ? tt + PublicVars.CurPaperInfo.Start : tt + 1;
                    ctemp=new QControl();
                    ctemp.Location=new Point(rowLeft+col*width+col*space,rowTop+row*(height+rowTop));
                    ctemp.QNumber=qNumber;
                    ctemp.Value=Answers[ tt++].AsString();
                    ctemp.Enabled = !hideQuestionNumber.Contains(qNumber);
                    ctemp.KeyDown+=new KeyEventHandler(tmp_KeyDown);
                    ctemp.OnQKeyDown+=new QControl.QKeyDownHandle(tmp_OnQKeyDown);
                    qlist.Add(ctemp);
                    ctemp.MouseDown+=new MouseEventHandler(tmp_MouseDown);
                    ctemp.GotFocus+=new EventHandler(tmp_GotFocus);

                    this.spMain.Panel2.Controls.Add(ctemp);
                    }
                tempHeight=Math.Max(tempHeight,colCount[col]*(height+rowTop)+50);
                }
            // Widens the left pane to fit every column plus a margin of rowLeft on both sides, but
            // never narrower than the right edge of the new exam code box plus 8 px.
            split2.SplitterDistance=Math.Max(rowLeft*2+(colCount.Length-1)*space+colCount.Length*width,this.txtQNew.Left+this.txtQNew.Width+8) ;
            ViewImage();
            }
        /// <summary>
        /// Builds the image path as ExamDir, then the group number for a merged group or the paper
        /// number otherwise, then cell 2 combined with cell 3. Doubled backslashes collapse to one,
        /// and any exception leaves the image as it was.
        /// </summary>
        protected void ViewImage()
            {
            try
                {
                string s=PublicVars.CurSubjectGroup .IsGroupWithMerge ()?PublicVars.CurSubjectGroup.Nbr :PublicVars.CurPaperInfo.Nbr ;
                string dir=System.IO.Path.Combine(PublicVars.ExamDir, s);
                string fileName=CurRow.Cells[3].Value.AsString();
                try
                    {
                    fileName=System.IO.Path.Combine(CurRow.Cells[2].Value.AsString(), fileName);
                    }
                catch
                    {}
                fileName=fileName.Replace(@"\\",@"\");
                imgTask.ImageLocation=System.IO.Path.Combine(dir, fileName);
                }
            catch {}
            }

        void tmp_GotFocus(object sender,EventArgs e)
            {
            CurQuestion=sender as QControl;
            }

        private void tmp_MouseDown(object sender,MouseEventArgs e)
            {
            CurQuestion=sender as Control;
            }
        /// <summary>
        /// Down or Tab moves to the next control, or to the hidden OK button after the last
        /// question, and Up moves to the previous one. A key that passes the character filter also
        /// advances when its code is in range for the question's NoOfAnswer or is M or N; with
        /// NoOfAnswer 4, codes 65–68 qualify.
        /// </summary>
        private void tmp_OnQKeyDown(QControl s,KeyEventArgs e)
            {
            int index=qlist.IndexOf(s);
            if (e.KeyData==Keys.Down|| e.KeyData==Keys.Tab)
                {
                if (index<qlist.Count -1)
                    {
                    (qlist[index+1] as QControl).Focus();
                    CurQuestion=qlist[index+1] as Control;
                    }
                else
                    {
                    this.bnOK1.Focus();
                    }
                }
            else if (e.KeyData==Keys.Up)
                {
                if (index>0)
                    {
                    (qlist[index-1] as QControl).Focus();
                    CurQuestion=qlist[index-1] as Control;
                    }
                }
            else if ("ABCDE*-MN12345".IndexOf( ((char)e.KeyValue).AsString().UpperCase ())>=0)
                {
                if ((e.KeyValue>=65&&e.KeyValue<=(64+s.NoOfAnswer))
                    ||(e.KeyValue>=97&&e.KeyValue<=(96+s.NoOfAnswer))
                    || (e.KeyValue>=48 && e.KeyValue <= (48 + s.NoOfAnswer))
                    || ((char)e.KeyValue).AsString().UpperCase()=="N"
                    ||((char)e.KeyValue).AsString().UpperCase()=="M")
                    {
                    if (index < qlist.Count - 1)
                        {
                        (qlist[index + 1] as QControl).Focus();
                        CurQuestion = qlist[index + 1] as Control;
                        }
                    else
                        {
                        this.bnOK1.Focus();
                        }
                    }
                }
            }


        /// <summary>
        /// When the control's value is one of the answer characters or '*' or '-', it tries to
        /// select the same control through split2.Panel1's collection. A failure is ignored.
        /// </summary>
        private void tmp_KeyDown(object sender,KeyEventArgs e)
            {
            QControl q=sender as QControl;
            if ("ABCDE*-".IndexOf(q.Value)>=0)
                {
                try
                    {
                    this.split2.Panel1.Controls[this.split2.Panel1.Controls.IndexOf(q)].Select();
                    }
                catch { }
                }
            }

        /// <summary>
        /// Asks for confirmation when the code contains '*' or '-', when it repeats another sheet's
        /// code, or when the exam code is not in the list (unless swap checks are skipped). Saying
        /// No returns focus to that field without saving.
        /// </summary>
        protected override void RunCmdDefault()
            {
            string newCode=txtCodeNew.Text.Trim()    ;
            string newQ=this.txtQNew.Text.Trim();
            if(!CodeExist (newCode))
                {
                if (ElteLor.Windows.Forms.MsgBox.Show("Số báo danh không đúng! Tiếp tục?",ProductInfo.Value,MsgBoxButton.YesNo ,MsgBoxIcon.Question )!=DialogResult.Yes)
                    {
                    txtCodeNew.Focus();
                    return ;
                    }
                }
            else if (CodeRepeat (newCode))
                {
                if (ElteLor.Windows.Forms.MsgBox.Show("Số báo danh trùng! Tiếp tục?",ProductInfo.Value,MsgBoxButton.YesNo ,MsgBoxIcon.Question )!=DialogResult.Yes)
                    {
                    txtCodeNew.Focus();
                    return;
                    }
                }
            if (!DbTools.SkipSwapCheck)
                {
                if (!this.SwapExist(newQ))
                    {
                    if (ElteLor.Windows.Forms.MsgBox.Show("Mã đề không có trong danh sách! Tiếp tục?",ProductInfo.Value,MsgBoxButton.YesNo ,MsgBoxIcon.Question )!=DialogResult.Yes)
                        {
                        this.txtQNew.Focus();
                        return;
                        }
                    }
                }
            // The grid row is updated before the database, and the per-subject answer slices below
            // are read back from this cell.
            curRow.Cells[curRow.Cells.Count-1].Value=this.GetAnswerModified();
            curRow.Cells[curRow.Cells.Count-3].Value=this.txtCodeNew.Text;
            curRow.Cells[curRow.Cells.Count-2].Value=this.txtQNew.Text;
            string updateAnswer="";
            if (!IsNew)
                {
                // Each child subject gets its own update. When Start is positive, the subject gets
                // only its slice; Start 41 with 40 questions takes characters 40 to 79. An
                // unchanged slice is sent as an empty string.
                foreach (var sub in PubFuncs.ChildListSubject())
                    {
                    updateAnswer=curRow.Cells[curRow.Cells.Count-1].Value.AsString();
                    if (sub .Start >0)
                        {
                        updateAnswer=updateAnswer .Substring (sub.Start -1,sub .QuestCount) ;
                        if (updateAnswer ==OldAnswers .Substring (sub.Start -1,sub .QuestCount))
                            updateAnswer="";
                        }
                    // The update runs only if the new code, the new exam code or the slice is
                    // non-empty.
                    if(!string.IsNullOrEmpty (this.txtCodeNew.Text.Trim()) ||
                        !string.IsNullOrEmpty(this.txtQNew.Text.Trim())||
                        !string.IsNullOrEmpty(updateAnswer))
                        DbConnect.ExecSql("Update baithi Set sbd1=@0,made1=@1,traloi1=@2 Where mamon=@3 And mautin=@4",this.txtCodeNew.Text.Trim(),this.txtQNew.Text.Trim(),updateAnswer,sub.Nbr,this.txtOrder.Text);
                    }
                }
            else
                {
                // A new sheet gets its order number in the grid and one baithi row per child
                // subject, inserted with xoa 1 and diem 0.
                curRow.Cells[0].Value=this.txtOrder.Text;
                foreach (var sub in PubFuncs.ChildListSubject())
                    {
                    updateAnswer=curRow.Cells[curRow.Cells.Count -1].Value.AsString();
                    if(sub.Start>0)
                        {
                         updateAnswer=updateAnswer.Substring (sub.Start -1,sub .QuestCount);
                        }
                    DbConnect.ExecSql("Insert Into baithi(mautin,mamon,made1,sbd1,traloi1,xoa,diem) Values(@0,@1,@2,@3,@4,1,0)",this.txtOrder.Text,sub.Nbr,this.txtQNew.Text.Trim(),this.txtCodeNew.Text,updateAnswer);
                    }
                }
            DataRowView r=curRow.DataBoundItem as DataRowView;
            // If the bound row has no name yet, the name, birthday and class are copied from the
            // student table for the new code, when it is found.
            if(r["hoten"].AsString()=="")
                {
                DataTable t=DbConnect.Select ("select * from student where studentcode=@0",DbConnect.CnMain ,this.txtCodeNew .Text) ;
                if(t.Rows.Count>0)
                    {
                    r["hoten"]=t.Rows[0]["StudentName"];
                    r["ngaysinh"]=t.Rows[0]["Birthday"];
                    r["malop"]=t.Rows[0]["ClassName"];
                    }
                }

            // Setting DialogResult to Yes closes a modally shown form and tells the caller the
            // sheet was saved.
            this.DialogResult=DialogResult.Yes;
            }

        private void bnOK_Click(object sender,EventArgs e)
            {
            this.RunCmdDefault();
            }

        /// <summary>
        /// Matches the exam code as text against swaplist, doubling single quotes so they can sit
        /// inside the filter expression. It returns false whenever swap checks are skipped.
        /// </summary>
        private bool SwapExist(string swap)
            {
            if (DbTools.SkipSwapCheck)
                return false;
            else
                {
                DataRow[] t=this.swaplist.Select("Convert(made,'System.String')='"+(swap ?? "").Replace("'","''")+"'");
                return (t.Length!=0);
                }
            }

        /// <summary>
        /// A code counts as valid only when it has no '*' and no '-'; an empty code therefore
        /// passes.
        /// </summary>
        public static bool CodeExist(string code)
            {
            if (code.IndexOf("*")>=0)
                return false;
            else if (code.IndexOf("-")>=0)
                return false;
            else
                return true;
            }
        /// <summary>
        /// True when another sheet of this paper that is not marked deleted already uses the code;
        /// rows with the old code are excluded, so keeping the old code is not reported.
        /// </summary>
        private bool CodeRepeat(string code)
            {
            if(DbConnect.Select("Select * From vbaithi Where ifnull(xoa,0)=0 and mamon=@0 And sbd=@1 And sbd <> @2",PublicVars.CurPaperInfo .Nbr ,code,this.txtCodeOld .Text).Rows.Count>0)
                {
                return true;
                }
            else
                return false;
            }
        #endregion
        /// <summary>
        /// A click on a radio button or label inside a QControl makes that QControl current, so
        /// keyboard navigation starts from it.
        /// </summary>
        private void EditorForm_MouseDown(object sender,MouseEventArgs e)
            {
            Control c=(sender as Control).GetChildAtPoint(new Point(e.X,e.Y));
            if(c is RadioButton )
                {
                this.CurQuestion=(c as RadioButton).Parent;
                }
            else if(c is Label)
                {
                if((c as Label).Parent is QControl)
                    {
                    this.CurQuestion =(c as Label).Parent;
                    }
                }
            }

        /// <summary>
        /// Handles form-level Up, Down and Tab the same way as tmp_OnQKeyDown, but only while the
        /// current item is a QControl.
        /// </summary>
        private void EditorForm_KeyDown(object sender,KeyEventArgs e)
            {
            if(curQuest is QControl)
                {
                int index=qlist.IndexOf(curQuest);
                if (e.KeyData==Keys.Down|| e.KeyData==Keys.Tab)
                    {
                    if (index<(qlist.Count -1))
                        {
                        (qlist[index+1] as QControl).Focus ();
                        this.CurQuestion=qlist[index+1] as Control;
                        }
                    else
                        {
                        this.bnOK1.Focus();
                        }
                    }
                else if (e.KeyData==Keys.Up)
                    {
                    if (index>0)
                        {
                        (qlist[index-1] as QControl  ).Focus ();
                        this.CurQuestion=qlist[index-1] as Control;
                        }
                    }
                }
            }

        private void bnExit_Click(object sender,EventArgs e)
            {
            this.Close();
            }

        /// <summary>
        /// Opens the scanned image in a separate process when the file exists; double-clicking does
        /// nothing otherwise.
        /// </summary>
        private void imgTask_DoubleClick(object sender,EventArgs e)
            {
            if(System.IO.File .Exists (this.imgTask.ImageLocation))
                {
                System.Diagnostics.Process p=new System.Diagnostics.Process();
                p.StartInfo.FileName=this.imgTask.ImageLocation;
                p.Start();
                }
            }

        /// <summary>
        /// Keeps the buttons right-aligned: Exit sits 16 px from the panel's right edge, and OK
        /// sits 16 px left of Exit.
        /// </summary>
        private void rbSplit_Resize(object sender,EventArgs e)
            {
            this.bnExit.Left=this.rbSplit .Panel2.Width -this .bnExit.Width -16;
            this.bnOK.Left=this.bnExit.Left-this .bnOK.Width -16;
            }

        }
    }
