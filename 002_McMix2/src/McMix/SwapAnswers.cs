/*
 * Shows a question's answers as rows in a tree grid so the user can reorder them by drag and drop,
 * then writes the new order back to the question. Load builds one row per answer from quest's
 * A1–A5 values and swap flags, and marks the row equal to TheAnswer with "X". The drag handlers
 * move only rows whose ChildSwapYN is true, and UpdateNode relabels the rows by position
 * afterwards. OK copies each row's Nbr, in row order, into A1–A5 and returns DialogResult.Yes.
 * Callers must set quest and NoOfAnswers before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelvaRa.TreeHelper;
using SelvaRa.Question;
using SelvaRa.Exam;

namespace SelvaRa.Exam
{
    public class SwapAnswers : FormBase
    {
        public QuestionNode quest;
        /// <summary>
        /// Answer count, read as 1 to 5, because Load indexes five-element arrays with it.
        /// </summary>
        public int NoOfAnswers;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private Aga.Controls.Tree.MirenoTree tvMain;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
        protected ElteLor.Windows.Forms.MirenoMenuButton bnExit;
        protected ElteLor.Windows.Forms.MirenoMenuButton bnOK;
        private System.ComponentModel.IContainer components = null;

        public SwapAnswers()
        {
            InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // Row order becomes answer order: the first row's Nbr goes to A1, the second to A2,
            // and so on; A3–A5 are only written when NoOfAnswers reaches them.
            quest.A1 = (tvMain.DataNodes[0] as QuestionNode).Nbr;
            quest.A2 = (tvMain.DataNodes[1] as QuestionNode).Nbr;
            if (NoOfAnswers > 2) quest.A3 = (tvMain.DataNodes[2] as QuestionNode).Nbr;
            if (NoOfAnswers > 3) quest.A4 = (tvMain.DataNodes[3] as QuestionNode).Nbr;
            if (NoOfAnswers > 4) quest.A5 = (tvMain.DataNodes[4] as QuestionNode).Nbr;
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult and leaves quest unchanged.
            this.Close();
        }

        private void SwapAnswers_Load(object sender, EventArgs e)
        {
            QuestionNode qNode;
            string[] nbr = {quest.A1,quest.A2,quest.A3,quest.A4,quest.A5};
            bool[] childSwap = { quest.A1Swap, quest.A2Swap, quest.A3Swap, quest.A4Swap, quest.A5Swap };
            // i is 1-based: it gives the row label, and nbr[i-1] gives the stored answer.
            for (int i = 1; i <= NoOfAnswers; i++)
            {
                qNode = new QuestionNode("")
                {
                    Id = AnswerHelper.ChangeToABC(i),
                    Nbr = nbr[i-1]
                };
                // Any exception during the comparison leaves the row unmarked.
                try
                {
                    if (nbr[i - 1] == quest.TheAnswer) qNode.Descr = "X";
                    else qNode.Descr = "";
                }
                catch
                {
                    qNode.Descr = "";
                }
                qNode.ChildSwapYN = childSwap[i-1];
                tvMain.DataNodes.Add(qNode);
                
            }
        }
        private void tvMain_ItemDrag(object sender, ItemDragEventArgs e)
        {
            QuestionNode qt = tvMain.SelectedDataNode as QuestionNode;
            // Only swappable rows start a drag, so fixed rows keep their position.
            if (qt.ChildSwapYN == true)
            {
                tvMain.DoDragDrop(tvMain.SelectedDataNode, DragDropEffects.Move);
            }
        }


        private void tvMain_DragOver(object sender, DragEventArgs e)
        {
            
            e.Effect = DragDropEffects.Move;
            // A null drop node means a drop past the last row, which would append. The drop is
            // refused when the last row is fixed, so a fixed final answer stays last.
            if (tvMain.DropPosition.Node == null)
            {
                QuestionNode endNode = tvMain.Root.Nodes[tvMain.Root.Nodes.Count-1].Tag as QuestionNode;
                if (endNode.ChildSwapYN == false) e.Effect = DragDropEffects.None;
            }

        }

        private void tvMain_DragDrop(object sender, DragEventArgs e)
        {
            QuestionNode aNode = (QuestionNode)e.Data.GetData(typeof(QuestionNode));
            // Removing the node first means n.Index is read after removal, so the moved node lands
            // directly above the target row.
            tvMain.DataNodes.Remove(aNode);
            if (tvMain.DropPosition.Node == null) tvMain.DataNodes.Add(aNode);
            else
            {
                QuestionNode n = tvMain.DropPosition.Node.Tag as QuestionNode;
                tvMain.DataNodes.Insert(n.Index, aNode);
            }
            UpdateNode();
        }
        

        private void UpdateNode()
        {
            int i = 1;

            foreach (Aga.Controls.Tree.TreeNodeAdv node in tvMain.Root.Nodes)
            {
                QuestionNode treeNode = node.Tag as QuestionNode;
                // Labels follow the new position, while Nbr keeps each answer's original value.
                treeNode.Id = AnswerHelper.ChangeToABC(i++);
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwapAnswers));
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvMain = new Aga.Controls.Tree.MirenoTree();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.bnExit = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.bnOK = new ElteLor.Windows.Forms.MirenoMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(337, 20);
            this.shadow.Text = "Hoán Vị Lựa Chọn";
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
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(347, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 23);
            this.stInfo.Size = new System.Drawing.Size(347, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 227;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(337, 20);
            this.lblTitle.Text = "Hoán Vị Lựa Chọn";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer1.Location = new System.Drawing.Point(0, 23);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvMain);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bnExit);
            this.splitContainer1.Panel2.Controls.Add(this.bnOK);
            this.splitContainer1.Size = new System.Drawing.Size(347, 225);
            this.splitContainer1.SplitterDistance = 169;
            this.splitContainer1.TabIndex = 2;
            // 
            // tvMain
            // 
            this.tvMain.AllowDrop = true;
            this.tvMain.BackColor = System.Drawing.SystemColors.Window;
            this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "Câu hoán vị";
            treeColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn1.Width = 80;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Câu chuẩn";
            treeColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn2.Width = 80;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "Đáp án";
            treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn3.Width = 80;
            this.tvMain.Columns.Add(treeColumn1);
            this.tvMain.Columns.Add(treeColumn2);
            this.tvMain.Columns.Add(treeColumn3);
            this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.ForeColor = System.Drawing.Color.Navy;
            this.tvMain.FullRowSelect = true;
            this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Location = new System.Drawing.Point(0, 0);
            this.tvMain.Model = treeModel1;
            this.tvMain.Name = "tvMain";
            this.tvMain.NodeControls.Add(this.nodeTextBox1);
            this.tvMain.NodeControls.Add(this.nodeTextBox2);
            this.tvMain.NodeControls.Add(this.nodeTextBox3);
            this.tvMain.SelectedNode = null;
            this.tvMain.ShowColumnHeader = true;
            this.tvMain.ShowGrid = true;
            this.tvMain.Size = new System.Drawing.Size(347, 169);
            this.tvMain.TabIndex = 0;
            this.tvMain.Text = "mirenoTree1";
            this.tvMain.UnselectWhenNullRow = true;
            this.tvMain.UseColumns = true;
            this.tvMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvMain_DragDrop);
            this.tvMain.DragOver += new System.Windows.Forms.DragEventHandler(this.tvMain_DragOver);
            this.tvMain.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvMain_ItemDrag);
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "Id";
            this.nodeTextBox1.MaskedTexBox = null;
            this.nodeTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.Column = 1;
            this.nodeTextBox2.DataPropertyName = "Nbr";
            this.nodeTextBox2.MaskedTexBox = null;
            this.nodeTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.Column = 2;
            this.nodeTextBox3.DataPropertyName = "Descr";
            this.nodeTextBox3.MaskedTexBox = null;
            this.nodeTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bnExit
            // 
            this.bnExit.Arrow = (ElteLor.Windows.Forms.MirenoMenuButton.e_arrow)0;
            this.bnExit.BackColor = System.Drawing.Color.Transparent;
            this.bnExit.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.bnExit.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.bnExit.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.bnExit.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.bnExit.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.bnExit.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.bnExit.FadingSpeed = 35;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.GroupPos = (ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos)0;
            this.bnExit.Image = ((System.Drawing.Image)(resources.GetObject("bnExit.Image")));
            this.bnExit.ImageLocation = (ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation)4;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(278, 14);
            this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = (ElteLor.Windows.Forms.MirenoMenuButton.e_showbase)1;
            this.bnExit.Size = new System.Drawing.Size(57, 26);
            this.bnExit.SplitButton = (ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton)0;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 76;
            this.bnExit.Text = "Thoát";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnOK
            // 
            this.bnOK.Arrow = (ElteLor.Windows.Forms.MirenoMenuButton.e_arrow)0;
            this.bnOK.BackColor = System.Drawing.Color.Transparent;
            this.bnOK.ColorBase = System.Drawing.Color.FromArgb(186, 209, 240);
            this.bnOK.ColorBaseStroke = System.Drawing.Color.FromArgb(152, 187, 213);
            this.bnOK.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.bnOK.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.bnOK.ColorPress = System.Drawing.Color.FromArgb(255, 128, 0);
            this.bnOK.ColorPressStroke = System.Drawing.Color.FromArgb(128, 64, 0);
            this.bnOK.FadingSpeed = 35;
            this.bnOK.FlatAppearance.BorderSize = 0;
            this.bnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOK.ForeColor = System.Drawing.Color.Navy;
            this.bnOK.GroupPos = (ElteLor.Windows.Forms.MirenoMenuButton.e_groupPos)0;
            this.bnOK.Image = ((System.Drawing.Image)(resources.GetObject("bnOK.Image")));
            this.bnOK.ImageLocation = (ElteLor.Windows.Forms.MirenoMenuButton.e_imagelocation)4;
            this.bnOK.ImageOffset = 0;
            this.bnOK.IsPressed = false;
            this.bnOK.KeepPress = false;
            this.bnOK.Location = new System.Drawing.Point(215, 14);
            this.bnOK.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnOK.MenuPos = new System.Drawing.Point(0, 0);
            this.bnOK.Name = "bnOK";
            this.bnOK.Radius = 4;
            this.bnOK.ShowBase = (ElteLor.Windows.Forms.MirenoMenuButton.e_showbase)1;
            this.bnOK.Size = new System.Drawing.Size(57, 26);
            this.bnOK.SplitButton = (ElteLor.Windows.Forms.MirenoMenuButton.e_splitbutton)0;
            this.bnOK.SplitDistance = 0;
            this.bnOK.TabIndex = 75;
            this.bnOK.Text = "Lưu";
            this.bnOK.Title = "";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // SwapAnswers
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(347, 248);
            this.Controls.Add(this.splitContainer1);
            this.Name = "SwapAnswers";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SwapAnswers_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
