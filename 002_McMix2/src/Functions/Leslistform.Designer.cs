using System;
using System.Data;
using System.Linq;
using SelvaRa.Common;
using SelvaRa.TreeHelper;

namespace SelvaRa.Lists
{
	public class SubjectList : FormBase
    {
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuAddSub;
        private System.Windows.Forms.ToolStripMenuItem mnuEditSub;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnuClassAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuBank;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuMatrix;
        public Aga.Controls.Tree.MirenoTree tvMain;
        private ElteLor.Windows.Forms.MirenoMenuButton bnSubAdd;

        private System.ComponentModel.IContainer components = null;

        public SubjectList()
        {
            InitializeComponent();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoadClass(System.Data.DataTable cls, Aga.Controls.Tree.Node sub)
        {
            var l = from r in cls.AsEnumerable()
                    where r.Field<Guid?>("subjectid") == sub.Guid
                    orderby r["classnbr"] select r;
            sub.Nodes.Clear();
            foreach (System.Data.DataRow s in l)
            {
                string c = StringFunctions.AsString(s["CNT"]);
                ClassNode sr = new ClassNode(StringFunctions.AsString(s["ClassID"])) { Nbr = StringFunctions.AsString(s["ClassNbr"]), 
                    Descr = StringFunctions.AsString(s["Descr"]), SubjectID = sub.Guid, NoOfQuestion = c 
                };
                sub.Nodes.Add(sr);
            }           
        }

        private System.Data.DataTable loadAllClass()
        {
            return DbConnect.Select(
                "\r\nSelect c.*, count(questionid) cnt \r\nFrom QClass c left join (\r\n" +
                "\tselect ClassID,QuestionID from Question where ifnull(GroupYN,0)=0 " +
                "and ifnull(ChildYN,0)=0\r\n" +
                "\tunion select p.ClassID,c.QuestionID from Question c, Question p where" +
                " c.ParentID=p.QuestionID\r\n) q on c.ClassID=q.ClassID " +
                "\r\ngroup by classnbr,c.descr,c.classid,c.subjectid", DbConnect.CnMain
                );
        }

        private void InitList()
        {
            System.Data.DataTable sd = DbConnect.Select("Select * From Subject Order by SubjectNbr", DbConnect.CnMain);
            System.Data.DataTable cs = loadAllClass();
            tvMain.DataNodes.Clear();
            SubjectNode sub2;
            var qr = cs.AsEnumerable().Select(r => new
            {
                Sub = r.Field<Guid>("SubjectID"),
                Count = r.Field<long?>("cnt").GetValueOrDefault()
            })
            .GroupBy(r => r.Sub).ToList();

            foreach (System.Data.DataRow sr in sd.Rows)
            {
                var c = qr.FirstOrDefault(r => r.Key == (Guid)sr["SubjectID"]).Sum(r => r.Count);

                sub2 = new SubjectNode
                {
                    Id = StringFunctions.AsString(sr["SubjectID"]),
                    Nbr = StringFunctions.AsString(sr["SubjectNbr"]),
                    Descr = StringFunctions.AsString(sr["Descr"]),
                    NoOfAnswersMax = 5,
                    NoOfQuestion = StringFunctions.AsString(c),
                    AnswerOption = sr["AnswerOption"].Equals(true)
                };
                LoadClass(cs, sub2);
                tvMain.DataNodes.Add(sub2);
            }
        }        

        private void SubjectList_Load(object sender, EventArgs e)
        {
            ToolTipProvider.conn = DbConnect.CnMain;
			InitList();
            MaximumSize = new System.Drawing.Size(0, 0);
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        private void mnuitAddSubject_Click(object sender, EventArgs e)
        {
            SubEditor frm = new SubEditor();
            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.Yes)
            {
                SubjectNode sub = new SubjectNode(){Id = StringFunctions.AsString(frm.SubjectID), Nbr = frm.Nbr, Descr = frm.Descr, NoOfAnswersMax = 5, NoOfQuestion = "0", AnswerOption = true};
                tvMain.DataNodes.Add(sub);
            }
        }

        private void mnuitEdit_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedDataNode is SubjectNode)
            {
                SubEditor frm = new SubEditor() { SubjectID = tvMain.SelectedDataNode.Guid };
                if (ShowForm(frm) == System.Windows.Forms.DialogResult.Yes)
                {
                    (tvMain.SelectedDataNode as SubjectNode).Descr = frm.Descr;
                    (tvMain.SelectedDataNode as SubjectNode).Nbr = frm.Nbr;
                }
            }
            else
            {
                ClassEditor frm = new ClassEditor() { SubjID = tvMain.SelectedDataNode.Parent.Guid, ClassID = tvMain.SelectedDataNode.Guid };
                if (ShowForm(frm) == System.Windows.Forms.DialogResult.Yes)
                {
                    (tvMain.SelectedDataNode as ClassNode).Descr = frm.Descr;
                }
            }
        }

        private void mnuitDelete_Click(object sender, EventArgs e)
        {
            if (ElteLor.Windows.Forms.MsgBox.Show("Xóa các mục đã chọn?", ElteLor.Windows.Forms.MsgBoxButton.OKCancel) != System.Windows.Forms.DialogResult.Yes)
				return;
            
            if (tvMain.SelectedDataNode is SubjectNode)
            {
                if (!CheckExams(true))
                {
                    ElteLor.Windows.Forms.MsgBox.Show("Môn học đã được ra đề thi, phải xóa ở các kỳ thi trước!");
                    return;
                }
                if (!CheckSubjDel())
                {
                    if (ElteLor.Windows.Forms.MsgBox.Show("Môn học đã có câu hỏi, tiếp tục xóa!",ElteLor.Windows.Forms.MsgBoxButton.OKCancel) != System.Windows.Forms.DialogResult.Yes)
                        return;
                }
                foreach (Aga.Controls.Tree.TreeNodeAdv n in tvMain.SelectedNodes)
                {
                    DbConnect.ExecSql("Delete From Subject Where SubjectID=@0;Delete From Question Where OSubjectID=@0;Delete From QClass Where SubjectID=@0", DbConnect.CnMain, (n.Tag as BaseNode).Guid);
                    if ((n.Tag as SubjectNode).Nbr == PublicVars.CurPaperInfo.Nbr)
                    {
						PublicVars.CurPaperInfo.Nbr = "";
                    }

                }
            }
            else
            {
                if (!CheckExams(false))
                {
                    ElteLor.Windows.Forms.MsgBox.Show("Đơn vị kiến thức đã có trong đề thi, phải xóa ở các kỳ thi trước!");
                    return;
                }
                if (!CheckClassDel())
                {
                    if (ElteLor.Windows.Forms.MsgBox.Show("Đơn vị kiến thức đã có câu hỏi, tiếp tục xóa!", ElteLor.Windows.Forms.MsgBoxButton.OKCancel) != System.Windows.Forms.DialogResult.Yes)
                        return;
                }
                foreach (Aga.Controls.Tree.TreeNodeAdv n in tvMain.SelectedNodes)
                {
                    if ((n.Tag as ClassNode).Nbr == "00")
                        if (ElteLor.Windows.Forms.MsgBox.Show("Không thể xóa đơn vị mặc định (00). Tiếp tục?", ElteLor.Windows.Forms.MsgBoxButton.OKCancel) != System.Windows.Forms.DialogResult.Yes)
                            return;
                }
				foreach (Aga.Controls.Tree.TreeNodeAdv n in tvMain.SelectedNodes)
				{
                    if ((n.Tag as ClassNode).Nbr != "00")
                        DbConnect.ExecSql("Delete From QClass Where ClassID=@0", DbConnect.CnMain, (n.Tag as BaseNode).Guid);
				}
            }
            InitList();
        }

        private bool CheckSubjDel()
        {
            return CheckDelete("OSubjectID");
        }

        private bool CheckClassDel()
        {
            return CheckDelete("ClassID");
        }

        private bool CheckDelete(string idName)
        {
			System.Data.DataTable dt;
			foreach (Aga.Controls.Tree.TreeNodeAdv n in tvMain.SelectedNodes)
			{
				dt = DbConnect.Select("Select 1 From Question Where " + idName + "=@0", DbConnect.CnMain, (n.Tag as BaseNode).Guid);
                if (dt.Rows.Count > 0)
                    return false;
                
			}
            return true;
        }

        private bool CheckExams(bool issub)
        {
            System.Data.DataTable dt1 = DbConnect.Select("Select * From Exam", DbConnect.CnMain);
            System.Data.DataTable dt;
            System.Data.SQLite.SQLiteConnection cn;
            foreach (System.Data.DataRow dr in dt1.Rows)
            {
                string s = DbConnect.CombinePath(PublicVars.DataDir, StringFunctions.AsString(dr["ExamNbr"]), "mcpart.dll");
                if (System.IO.File.Exists(s))
                {
                    cn = DbConnect.GetConnection(s);
                    foreach (Aga.Controls.Tree.TreeNodeAdv n in tvMain.SelectedNodes)
                    {
                        try
                        {
                            if (issub)
                            	dt = DbConnect.Select("Select 1 From Subject Where ParentID=@0", cn, (n.Tag as BaseNode).Guid);
                            else
                            	dt = DbConnect.Select("Select 1 From Question Where ClassID=@0", cn, (n.Tag as BaseNode).Guid);

                            if (dt.Rows.Count > 0)
                                return false;                                            		
                        }
                        catch
                        {
                        }
                     }
                 }
             }
             
            return true;
         }

        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (System.Windows.Forms.ToolStripItem t in contextMenu.Items)
                t.Enabled = false;

            if (tvMain.SelectedNode == null)
            {
                mnuAddSub.Enabled = true;
            }
            else
            {
                mnuExport.Enabled = tvMain.SelectedNodes.Count > 0;
                if (tvMain.SelectedNodes.Count > 1)
                {
                    mnuDelete.Enabled = true;
                }
                else
                {
                    mnuDelete.Enabled = true;
                    mnuAddSub.Enabled = true;
                    mnuMatrix.Enabled = tvMain.SelectedNodes.Count == 1;
                    if (tvMain.SelectedNodes.Count == 1)
                        mnuEditSub.Enabled = true;
                    mnuClassAdd.Enabled = tvMain.SelectedNodes.Count==1;
                    mnuBank.Enabled = tvMain.SelectedNodes.Count == 1 || tvMain.SelectedDataNode is ClassNode;
                    mnuImport.Enabled = tvMain.SelectedNodes.Count == 1;
                }
            }
        }

        protected override void RunCmdDefault()
        {
            if (tvMain.SelectedNodes.Count == 0)
            {
               ElteLor.Windows.Forms.MsgBox.Show("Chưa chọn môn học!");
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Yes;
                Close();
            }
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {

            RunCmdDefault();

        }

        private void mnuClassAdd_Click(object sender, EventArgs e)
        {
			Guid subid = tvMain.SelectedDataNode.Guid;
			if (tvMain.SelectedDataNode is ClassNode)
				subid = tvMain.SelectedDataNode.Parent.Guid;
			ClassEditor frm = new ClassEditor() { SubjID = subid };            
            if (ShowForm(frm) == System.Windows.Forms.DialogResult.Yes)
            {
				Aga.Controls.Tree.Node toi = tvMain.SelectedDataNode;
				Aga.Controls.Tree.TreeNodeAdv an = tvMain.SelectedNode;
				if (!(tvMain.SelectedDataNode is SubjectNode))
				{
					toi = toi.Parent;
					an = an.Parent;
				}
				toi.Nodes.Clear();
				LoadClass(loadAllClass(), toi);
				an.IsExpanded = true;
            }        
        }
        
        private void mnuBank_Click(object sender, EventArgs e)
        {
			QBank.QBank frm = new QBank.QBank();
			if (tvMain.SelectedDataNode is SubjectNode)
			{
				PublicVars.CurPaperInfo.SubID = tvMain.SelectedDataNode.Guid;
				PublicVars.CurPaperInfo.SubDescr = (tvMain.SelectedDataNode as SubjectNode).Descr;
			}
			else
			{
				if (tvMain.SelectedDataNode is ClassNode)
				{
					frm.currClassID = tvMain.SelectedDataNode.Guid;
				}
				PublicVars.CurPaperInfo.SubID = tvMain.SelectedDataNode.Parent.Guid;
				PublicVars.CurPaperInfo.SubDescr = (tvMain.SelectedDataNode.Parent as SubjectNode).Descr;
			}
			ShowForm(frm);
        }
        
        private void mnuMatrix_Click(object sender, EventArgs e)
        {
			QBank.MatrixList frm = new QBank.MatrixList();
			if (tvMain.SelectedDataNode is SubjectNode)
			{
				PublicVars.CurPaperInfo.SubID = tvMain.SelectedDataNode.Guid;
				PublicVars.CurPaperInfo.SubDescr = (tvMain.SelectedDataNode as SubjectNode).Descr;
			}
			else
			{
				PublicVars.CurPaperInfo.SubID = tvMain.SelectedDataNode.Parent.Guid;
				PublicVars.CurPaperInfo.SubDescr = (tvMain.SelectedDataNode.Parent as SubjectNode).Descr;
			}
			ShowForm(frm);            
        }
        
		void tvMain_DeleteKeyDown(object sender, EventArgs e)
		{
			if (tvMain.SelectedDataNode != null)
				mnuitDelete_Click(null, null);
		}

		void tvMain_DoubleClick(object sender, EventArgs e)
		{
			if (tvMain.SelectedDataNode != null)
				mnuitEdit_Click(null, null);
		}

		private void bnSubAdd_Click(object sender, EventArgs e)
		{
			ElteLor.Windows.Forms.MsgBox.Show("Chọn file theo cấu trúc:\n- mamon,tenmon: nhập danh sách môn học\n- mamon,madv,tendv: nhập danh sách đơn vị kiến thức\n- mamon,tenmon,madv,tendv: nhập danh sách môn + đơn vị kiến thức!");
			string p = Vars.OpenFile();
			if (p == "") return;

			System.Data.DataTable dt = DraraRio.Data.ExternalData.ReadData(p, "data", "YES");
			if (dt.Rows.Count > 0)
			{
				if (!dt.Columns.Contains("mamon"))
				{
					ElteLor.Windows.Forms.MsgBox.Show("File không có cột mamon");
					return;
				}

				var list = dt.AsEnumerable().Select(r => new
				{
					id = Guid.NewGuid(),
					mamon = StringFunctions.UpperCase(StringFunctions.AsString(r["mamon"])),
					tenmon = dt.Columns.Contains("tenmon") ? StringFunctions.AsString(r["tenmon"]) : "",
					madv = dt.Columns.Contains("madv") ? StringFunctions.UpperCase(StringFunctions.AsString(r["madv"])) : "",
					tendv = dt.Columns.Contains("tendv") ? StringFunctions.AsString(r["tendv"]) : ""
				}).ToList();

				var fs = DbConnect.Select("select subjectid,subjectnbr from subject", DbConnect.CnMain).AsEnumerable()
					.Select(r => new
					{
						id=(Guid)r[0],
						mamon = StringFunctions.UpperCase(StringFunctions.AsString(r[1])),
						tenmon = ""
					}).ToList();

				var ds = list.Where(r => !string.IsNullOrEmpty(r.tenmon)).Select(r => new { mamon = r.mamon, tenmon = r.tenmon }).Distinct()
					.Select(r => new { id = Guid.NewGuid(), mamon = r.mamon, tenmon = r.tenmon}).ToList();

				int c = 0;
				int d = 0;
				if (ds.Count > 0)
				{
					foreach (var s in ds)
					{
						if (fs.FirstOrDefault(r => r.mamon == s.mamon) == null)
						{
							// add subject
							DbConnect.ExecSql("insert into subject(subjectid,subjectnbr,descr) values(@0,@1,@2)", DbConnect.CnMain, s.id, s.mamon, s.tenmon);
							DbConnect.ExecSql("insert into qclass(subjectid,classid,classnbr,descr) values(@0,@1,@2,@3)",
								DbConnect.CnMain, s.id, Guid.NewGuid(), "00", "Chưa phân loại");
							c++;
							fs.Add(s);
						}
					}
				}

				var cls = DbConnect.Select("select subjectid,classid,classnbr from qclass", DbConnect.CnMain).AsEnumerable()
					.Select(r => new
					{
						sid = (Guid)r[0],
						id = (Guid)r[1],
						madv = StringFunctions.UpperCase(StringFunctions.AsString(r[2]))
					}).ToList();

				fs.AddRange(ds.Where(r => !fs.Any(x=>x.mamon==r.mamon)));


				var cv = list.Where(r => r.madv != "").Join(fs, item => item.mamon, s => s.mamon, (item, s) => new
				{
					sid=s.id,
					id=item.id,
					madv=item.madv,
					tendv=item.tendv
				}).Where(r => !cls.Any(x => x.sid == r.sid && x.madv == r.madv)).ToList();

				foreach (var s in cv)
				{
					DbConnect.ExecSql("insert into qclass(subjectid,classid,classnbr,descr) values(@0,@1,@2,@3)",
						DbConnect.CnMain, s.sid, s.id, s.madv, s.tendv);
					d++;
				}

			    InitList();
				ElteLor.Windows.Forms.MsgBox.Show($"Đã nhập {c} môn học và {d} đơn vị kiến thức");
			}
			else
			{
				ElteLor.Windows.Forms.MsgBox.Show("File không có dữ liệu");
			}
		}

		private void mnuExport_Click(object sender, EventArgs e)
		{
			var f = new SelvaRa.DB.ExportQuestion();
			f.Nodes = tvMain.SelectedNodes.ToList();
			f.ShowDialog(this);
		}

		private void mnuImport_Click(object sender, EventArgs e)
		{
			var f = new SelvaRa.DB.ImportQuestion();
			SubjectNode s; 
			if (tvMain.SelectedDataNode is ClassNode)
			{
				f.SubjectID = (tvMain.SelectedDataNode as ClassNode).SubjectID;
				f.ClassID = tvMain.SelectedDataNode.Guid;
				s = tvMain.SelectedDataNode.Parent as SubjectNode;
			} else
			{
				f.SubjectID = tvMain.SelectedDataNode.Guid;
				s = tvMain.SelectedDataNode as SubjectNode;
			}
			f.txtSubName.Text = s.Nbr + "-" + s.Descr;
			f.ShowDialog(this);
			if (f.ImportCount > 0)
			{
				InitList();
			}
		}


    #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubjectList));
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddSub = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClassAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditSub = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBank = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMatrix = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.tvMain = new Aga.Controls.Tree.MirenoTree();
            this.bnSubAdd = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.mnuExSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gLine1
            // 
            this.gLine1.Size = new System.Drawing.Size(709, 2);
            // 
            // LineLabel
            // 
            this.LineLabel.Visible = false;
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(693, 20);
            this.shadow.Text = "Danh Mục Môn Học/Đơn Vị Kiến Thức";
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
            this.bnOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(522, 620);
            this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(607, 620);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(691, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 658);
            this.stInfo.Size = new System.Drawing.Size(691, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 571;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(693, 20);
            this.lblTitle.Text = "Danh Mục Môn Học/Đơn Vị Kiến Thức";
            // 
            // contextMenu
            // 
            this.contextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddSub,
            this.toolStripSeparator3,
            this.mnuClassAdd,
            this.toolStripSeparator1,
            this.mnuEditSub,
            this.toolStripSeparator2,
            this.mnuDelete,
            this.toolStripMenuItem1,
            this.mnuBank,
            this.toolStripMenuItem2,
            this.mnuMatrix,
            this.mnuExSep,
            this.mnuExport,
            this.mnuImport});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(237, 244);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // mnuAddSub
            // 
            this.mnuAddSub.Name = "mnuAddSub";
            this.mnuAddSub.Size = new System.Drawing.Size(236, 22);
            this.mnuAddSub.Text = "Thêm môn học";
            this.mnuAddSub.Click += new System.EventHandler(this.mnuitAddSubject_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(233, 6);
            // 
            // mnuClassAdd
            // 
            this.mnuClassAdd.Name = "mnuClassAdd";
            this.mnuClassAdd.Size = new System.Drawing.Size(236, 22);
            this.mnuClassAdd.Text = "Thêm đơn vị kiến thức";
            this.mnuClassAdd.Click += new System.EventHandler(this.mnuClassAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(233, 6);
            // 
            // mnuEditSub
            // 
            this.mnuEditSub.Name = "mnuEditSub";
            this.mnuEditSub.Size = new System.Drawing.Size(236, 22);
            this.mnuEditSub.Text = "Sửa thông tin";
            this.mnuEditSub.Click += new System.EventHandler(this.mnuitEdit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(233, 6);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(236, 22);
            this.mnuDelete.Text = "Xóa";
            this.mnuDelete.Click += new System.EventHandler(this.mnuitDelete_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(233, 6);
            // 
            // mnuBank
            // 
            this.mnuBank.Name = "mnuBank";
            this.mnuBank.Size = new System.Drawing.Size(236, 22);
            this.mnuBank.Text = "Ngân hàng câu hỏi";
            this.mnuBank.Click += new System.EventHandler(this.mnuBank_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(233, 6);
            // 
            // mnuMatrix
            // 
            this.mnuMatrix.Name = "mnuMatrix";
            this.mnuMatrix.Size = new System.Drawing.Size(236, 22);
            this.mnuMatrix.Text = "Ma trận chọn đề";
            this.mnuMatrix.Click += new System.EventHandler(this.mnuMatrix_Click);
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.DataPropertyName = "Nbr";
            this.nodeTextBox2.MaskedTexBox = null;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.Column = 1;
            this.nodeTextBox1.DataPropertyName = "Descr";
            this.nodeTextBox1.MaskedTexBox = null;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.Column = 2;
            this.nodeTextBox3.DataPropertyName = "NoOfAnswersMax";
            this.nodeTextBox3.MaskedTexBox = null;
            this.nodeTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nodeTextBox4
            // 
            this.nodeTextBox4.Column = 3;
            this.nodeTextBox4.DataPropertyName = "NoOfQuestion";
            this.nodeTextBox4.MaskedTexBox = null;
            this.nodeTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tvMain
            // 
            this.tvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvMain.BackColor = System.Drawing.SystemColors.Window;
            this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "Mã";
            treeColumn1.Width = 100;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Tên";
            treeColumn2.Width = 250;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "Số lựa chọn";
            treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            treeColumn3.Width = 100;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "Số câu hỏi";
            treeColumn4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            treeColumn4.Width = 100;
            this.tvMain.Columns.Add(treeColumn1);
            this.tvMain.Columns.Add(treeColumn2);
            this.tvMain.Columns.Add(treeColumn3);
            this.tvMain.Columns.Add(treeColumn4);
            this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMain.ContextMenuStrip = this.contextMenu;
            this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.ForeColor = System.Drawing.Color.Navy;
            this.tvMain.FullRowSelect = true;
            this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Location = new System.Drawing.Point(12, 31);
            this.tvMain.Model = treeModel1;
            this.tvMain.Name = "tvMain";
            this.tvMain.NodeControls.Add(this.nodeTextBox2);
            this.tvMain.NodeControls.Add(this.nodeTextBox1);
            this.tvMain.NodeControls.Add(this.nodeTextBox3);
            this.tvMain.NodeControls.Add(this.nodeTextBox4);
            this.tvMain.SelectedNode = null;
            this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvMain.ShowColumnHeader = true;
            this.tvMain.ShowGrid = true;
            this.tvMain.Size = new System.Drawing.Size(667, 571);
            this.tvMain.TabIndex = 0;
            this.tvMain.UnselectWhenNullRow = true;
            this.tvMain.UseColumns = true;
            this.tvMain.DeleteKeyDown += new EventHandler(this.tvMain_DeleteKeyDown);
            this.tvMain.DoubleClick += new System.EventHandler(this.tvMain_DoubleClick);
            // 
            // bnSubAdd
            // 
            this.bnSubAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnSubAdd.Arrow = 0;
            this.bnSubAdd.BackColor = System.Drawing.Color.Transparent;
            this.bnSubAdd.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubAdd.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubAdd.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubAdd.FadingSpeed = 35;
            this.bnSubAdd.FlatAppearance.BorderSize = 0;
            this.bnSubAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubAdd.ForeColor = System.Drawing.Color.Navy;
            this.bnSubAdd.GroupPos = 0;
            this.bnSubAdd.Image = ((System.Drawing.Image)(resources.GetObject("bnSubAdd.Image")));
            this.bnSubAdd.ImageLocation = ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation.Left;
            this.bnSubAdd.ImageOffset = 0;
            this.bnSubAdd.IsPressed = false;
            this.bnSubAdd.KeepPress = false;
            this.bnSubAdd.Location = new System.Drawing.Point(12, 620);
            this.bnSubAdd.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSubAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubAdd.Name = "bnSubAdd";
            this.bnSubAdd.Radius = 4;
            this.bnSubAdd.ShowBase = ElteLor.Windows.Forms.MirenoMenuButton.e_showbase.Normal;
            this.bnSubAdd.Size = new System.Drawing.Size(131, 26);
            this.bnSubAdd.SplitButton = ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton.None;
            this.bnSubAdd.SplitDistance = 0;
            this.bnSubAdd.TabIndex = 76;
            this.bnSubAdd.Text = "Nhập từ excel";
            this.bnSubAdd.Title = "";
            this.bnSubAdd.UseVisualStyleBackColor = true;
            this.bnSubAdd.Click += new System.EventHandler(this.bnSubAdd_Click);
            // 
            // mnuExSep
            // 
            this.mnuExSep.Name = "mnuExSep";
            this.mnuExSep.Size = new System.Drawing.Size(233, 6);
            // 
            // mnuExport
            // 
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new System.Drawing.Size(236, 22);
            this.mnuExport.Text = "Export ngân hàng câu hỏi";
            this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
            // 
            // mnuImport
            // 
            this.mnuImport.Name = "mnuImport";
            this.mnuImport.Size = new System.Drawing.Size(236, 22);
            this.mnuImport.Text = "Import ngân hàng câu hỏi";
            this.mnuImport.Click += new System.EventHandler(this.mnuImport_Click);
            // 
            // SubjectList
            // 
            this.ClientSize = new System.Drawing.Size(691, 658);
            this.Controls.Add(this.bnSubAdd);
            this.Controls.Add(this.tvMain);
            this.Name = "SubjectList";
            this.Text = "McMIX v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SubjectList_Load);
            this.Controls.SetChildIndex(this.gLine1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.tvMain, 0);
            this.Controls.SetChildIndex(this.bnSubAdd, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolStripSeparator mnuExSep;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
    }
}
