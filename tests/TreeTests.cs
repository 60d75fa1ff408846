/*
 * Checks the question tree's data layer: adding and finding subject and question nodes, tracking
 * the selected data node, binding node controls to properties, and working out drop positions from
 * pointer rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvaRa;
using SelvaRa.TreeHelper;
using Xunit;

public class TreeTests
{
    [Fact]
    public void SubjectAddedFromItsRowIsFoundByGuidAndItsQuestionsById()
    {
        var tree = new MirenoTree();
        var tb = new DataTable();
        tb.Columns.Add("SubjectID");
        tb.Columns.Add("Descr");
        Guid id = Guid.NewGuid();
        // The subject is built from a row that has SubjectID and Descr columns. FindNodeAdv then
        // finds it by Guid and returns the tree node whose Tag is that subject.
        SubjectNode s = TreeNodeHelper.AddSubject(tree, tb.Rows.Add(id.ToString(), "Toán"));
        var q = new QuestionNode(Guid.NewGuid().ToString());
        s.Nodes.Add(q);
        Assert.Same(s, tree.DataNodes[0]);
        Assert.Same(s, tree.FindNodeAdv(id).Tag);
        // The lookup by Id ignores case and is limited to the given node type, so the same Id
        // searched as a SubjectNode finds nothing.
        Assert.Same(q, tree.FindNode(q.Id.ToUpperInvariant(), typeof(QuestionNode)));
        Assert.Null(tree.FindNode(q.Id, typeof(SubjectNode)));
    }

    [Fact]
    public void SelectedDataNodeFollowsSelectionAndRemoval()
    {
        var tree = new MirenoTree();
        var s2 = new SubjectNode { Id = "2", Nbr = "T2" };
        tree.DataNodes.Add(new SubjectNode { Id = "1", Nbr = "T1" });
        tree.DataNodes.Add(s2);
        int changed = 0;
        tree.SelectionChanged += (o, e) => changed++;
        // "t2" matches Nbr "T2", so the lookup ignores case.
        PubFuncs.FindNodeFromNbr(tree, "t2").IsSelected = true;
        Assert.Same(s2, tree.SelectedDataNode);
        tree.DataNodes.Remove(s2);
        Assert.Null(tree.SelectedDataNode);
        // SelectionChanged fires twice, once when s2 is selected and once when its removal clears
        // the selection.
        Assert.Equal(2, changed);
    }

    [Fact]
    public void NodeControlsReadAndWriteTheBoundProperty()
    {
        var tree = new MirenoTree();
        tree.DataNodes.Add(new QuestionNode("q") { Descr = "Câu 1", NoOfAnswers = 5 });
        TreeNodeAdv n = tree.Root.Nodes[0];
        Assert.Equal("Câu 1", new NodeTextBox { DataPropertyName = "Descr" }.GetValue(n));
        // The string "4" is converted to the int NoOfAnswers property.
        new NodeTextBox { DataPropertyName = "NoOfAnswers" }.SetValue(n, "4");
        Assert.Equal(4, ((QuestionNode)n.Tag).NoOfAnswers);
    }

    /// <summary>
    /// Exposes OnDragOver to the test. DragEventArgs carries screen coordinates, so the client
    /// point is converted first.
    /// </summary>
    private class DropTree : MirenoTree
    {
        public void DragOverAt(Point p)
        {
            Point s = PointToScreen(p);
            OnDragOver(new DragEventArgs(new DataObject(), 0, s.X, s.Y, DragDropEffects.Move, DragDropEffects.Move));
        }
    }

    [Fact]
    public void DropPositionIsTheRowUnderThePointer()
    {
        var tree = new DropTree { UseColumns = true, Size = new Size(300, 200) };
        tree.Columns.Add(new TreeColumn { Width = 200 });
        var b = new GroupNode { Id = "2" };
        tree.DataNodes.Add(new GroupNode { Id = "1" });
        tree.DataNodes.Add(b);
        var f = new Form();
        f.Controls.Add(tree);
        // Creates the window handles, which PointToScreen and row layout need.
        f.CreateControl();
        // rh is the row height and top is the first row's upper edge. If the font height is 13,
        // then rh = 16 and the first DragOverAt lands at top + 24, the middle of the second row.
        int rh = Math.Max(16, tree.Font.Height + 3), top = 2 + tree.ColumnHeaderHeight;
        tree.DragOverAt(new Point(50, top + rh + rh / 2));
        Assert.Same(b, tree.DropPosition.Node.Tag);
        Assert.Equal(NodePosition.Inside, tree.DropPosition.Position);
        tree.DragOverAt(new Point(50, top + 1));
        Assert.Equal(NodePosition.Before, tree.DropPosition.Position);
        // Five rows down lies below the two nodes, so no drop node is found.
        tree.DragOverAt(new Point(50, top + 5 * rh));
        Assert.Null(tree.DropPosition.Node);
        f.Dispose();
    }
}
