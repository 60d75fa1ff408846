/*
 * A user control with two trees of subjects side by side. tvMain lists Subject rows whose Double2
 * is 1, and tvLeft lists the rest. The user moves nodes across by double-click or drag-and-drop.
 * Each move raises ListChange with the receiving tree as sender, and the control writes nothing
 * back to the database. The parameterless LoadList needs cnn to be set first.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Aga.Controls.Tree;
using SelvaRa.TreeHelper;

namespace SelvaRa.Common
{
    public partial class SubjectList : UserControl
    {
        /// <summary>
        /// Records which tree started the current drag (1 for left, 2 for main) so DragOver can
        /// refuse a drop back onto its source. It is 0 before any drag.
        /// </summary>
        private int TreeNumber = 0;
        public SQLiteConnection cnn = null;
        public event EventHandler ListChange;

        public SubjectList()
        {
            InitializeComponent();
        }

        private void SubjectList_Resize(object sender, EventArgs e)
        {
            // Keeps both halves equal on resize; a width of 346 puts the splitter at 173.
            splitContainer1.SplitterDistance = splitContainer1.Width / 2;
        }

        private void SubjectList_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the tree, then adds one SubjectNode per row from the Descr and SubjectID columns.
        /// The node's background follows the tree's.
        /// </summary>
        private void FillTree(MirenoTree tree, DataTable tbSub)
        {
            tree.DataNodes.Clear();
            SubjectNode node;
            foreach (DataRow row in tbSub.Rows)
            {
                node = new SubjectNode
                {
                    Descr = row["Descr"].AsString(),
                    Id = row["SubjectID"].AsString(),
                    BgColor = tree.BackColor
                };
                tree.DataNodes.Add(node);
            }
        }

        private void LoadSubjList()
        {
            // A null Double2 counts as 0, so such rows land in the left tree.
            DataTable tb = DbConnect.Select("Select * From Subject Where case when Double2 is null then 0 else Double2 end<>1", cnn);
            FillTree(tvLeft, tb);
        }

        private void LoadMainSubj()
        {
            DataTable tb = DbConnect.Select("Select * From Subject Where case when Double2 is null then 0 else Double2 end=1", cnn);
            FillTree(tvMain, tb);
        }

        public void LoadList(string sqlLeft, string sqlMain)
        {
            // These queries run without cnn, unlike the default loaders.
            DataTable tbLeft = DbConnect.Select(sqlLeft);
            FillTree(tvLeft, tbLeft);
            DataTable tbMain = DbConnect.Select(sqlMain);
            FillTree(tvMain, tbMain);
        }

        public void LoadList()
        {
            LoadMainSubj();
            LoadSubjList();
        }

        private void ItemDrag(MirenoTree tree, int num)
        {
            TreeNumber = num;
            // The selection is copied into an array so the drag carries a fixed set of nodes.
            TreeNodeAdv[] nodes = new TreeNodeAdv[tree.SelectedNodes.Count];
            tree.SelectedNodes.CopyTo(nodes, 0);
            tree.DoDragDrop(nodes, DragDropEffects.Move);
        }

        private void tvLeft_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDrag(tvLeft, 1);
        }

        private void tvMain_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ItemDrag(tvMain, 2);
        }

        private void TreeDragOver(MirenoTree tree, int num, DragEventArgs e)
        {
            // A drop onto the tree that started the drag is refused.
            if (TreeNumber == num)
            {
                e.Effect = DragDropEffects.None;
            }
            else if (e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
                e.Effect = e.AllowedEffect;
            else
                e.Effect = DragDropEffects.None;
        }

        private void tvLeft_DragOver(object sender, DragEventArgs e)
        {
            TreeDragOver(tvLeft, 1, e);
        }

        private void tvMain_DragOver(object sender, DragEventArgs e)
        {
            TreeDragOver(tvMain, 2, e);
        }

        private void TreeDragDrop(MirenoTree tree, DragEventArgs e)
        {
            // The data nodes are taken from each dragged node's Tag as BaseNode and added to the
            // target.
            TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
            foreach (TreeNodeAdv node in nodes)
            {
                tree.DataNodes.Add(node.Tag as BaseNode);
            }
            // The sender is the receiving tree, and the event args are null.
            if (ListChange != null) ListChange(tree, null);
        }

        private void tvLeft_DragDrop(object sender, DragEventArgs e)
        {
            TreeDragDrop(tvLeft, e);
        }

        private void tvMain_DragDrop(object sender, DragEventArgs e)
        {
            TreeDragDrop(tvMain, e);
        }

        private void tvLeft_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            // Double-click moves the selected data node to the other tree and reports the
            // receiving tree.
            Node node = tvLeft.SelectedDataNode;
            tvLeft.DataNodes.Remove(node);
            tvMain.DataNodes.Add(node);
            if (ListChange != null) ListChange(tvMain, null);
        }

        private void tvMain_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            Node node = tvMain.SelectedDataNode;
            tvMain.DataNodes.Remove(node);
            tvLeft.DataNodes.Add(node);
            if (ListChange != null) ListChange(tvLeft, null);
        }
    }
}
