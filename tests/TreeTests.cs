using System;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Xunit;

public class TreeTests
{
    private class DropTree : MirenoTree
    {
        public void DragOverAt(Point p)
        {
            Point s = PointToScreen(p);
            OnDragOver(new DragEventArgs(new DataObject(), 0, s.X, s.Y, DragDropEffects.Move, DragDropEffects.Move));
        }
    }

    private static DropTree Tree(out Node a, out Node b, out Node child)
    {
        var t = new DropTree { UseColumns = true, Size = new Size(300, 200) };
        t.Columns.Add(new TreeColumn { Width = 200 });
        a = new Node { Id = Guid.NewGuid().ToString() };
        b = new Node { Id = "2" };
        child = new Node { Id = Guid.NewGuid().ToString() };
        t.DataNodes.Add(a);
        t.DataNodes.Add(b);
        a.Nodes.Add(child);
        return t;
    }

    [Fact]
    public void FindNodeByGuidOrIdReachesNestedDataNodes()
    {
        var t = Tree(out Node a, out Node b, out Node child);
        Assert.Same(child, t.FindNodeAdv(child.Guid).Tag);
        Assert.Same(b, t.FindNodeAdv("2").Tag);
        Assert.Same(child, t.FindNode(child.Id.ToUpperInvariant(), typeof(Node)));
        Assert.Null(t.FindNode(Guid.NewGuid()));
    }

    [Fact]
    public void SelectedDataNodeFollowsTheModel()
    {
        var t = Tree(out Node a, out Node b, out Node child);
        int changed = 0;
        t.SelectionChanged += (s, e) => changed++;
        t.Root.Nodes[1].IsSelected = true;
        Assert.Same(b, t.SelectedDataNode);
        t.DataNodes.Remove(b);
        Assert.Null(t.SelectedDataNode);
        Assert.Equal(2, changed);
        Assert.Same(child, t.Root.Nodes[0].Nodes[0].Tag);
        Assert.Same(t.Model.Root, child.Parent.Parent);
    }

    [Fact]
    public void DropPositionIsTheRowUnderThePointer()
    {
        var t = Tree(out Node a, out Node b, out Node child);
        var f = new Form();
        f.Controls.Add(t);
        f.CreateControl();
        int rh = Math.Max(16, t.Font.Height + 3), top = 2 + t.ColumnHeaderHeight;
        t.DragOverAt(new Point(50, top + rh + rh / 2));
        Assert.Same(b, t.DropPosition.Node.Tag);
        Assert.Equal(NodePosition.Inside, t.DropPosition.Position);
        t.DragOverAt(new Point(50, top + 1));
        Assert.Equal(NodePosition.Before, t.DropPosition.Position);
        t.DragOverAt(new Point(50, top + 5 * rh));
        Assert.Null(t.DropPosition.Node);
        f.Dispose();
    }
}
