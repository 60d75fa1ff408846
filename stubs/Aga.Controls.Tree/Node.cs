// Stands for TreeViewAdv's data model (Aga.Controls.Tree, the maker's fork): Node, with the fork's Id/Guid, and TreeModel.
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    public class Node
    {
        private Node _parent;
        internal TreeModel _model;

        public Node() : this("") { }
        public Node(string text) { Nodes = new NodeCollection(this); Text = text; }

        public Collection<Node> Nodes { get; }
        public Node Parent => _parent;
        public int Index => _parent == null ? -1 : _parent.Nodes.IndexOf(this);
        public string Text { get; set; }
        public object Tag { get; set; }
        // the fork's key of a data node: Id is the record's key as text, Guid the same key read as a Guid
        public string Id { get; set; }
        public Guid Guid => Guid.TryParse(Id, out Guid g) ? g : Guid.Empty;

        internal TreeModel Model
        {
            get { Node n = this; while (n._parent != null) n = n._parent; return n._model; }
        }

        private class NodeCollection : Collection<Node>
        {
            private readonly Node _owner;
            public NodeCollection(Node owner) { _owner = owner; }

            protected override void InsertItem(int index, Node item)
            {
                if (item == null) throw new ArgumentNullException(nameof(item));
                if (item._parent == _owner) return;
                item._parent?.Nodes.Remove(item);
                item._parent = _owner;
                base.InsertItem(index, item);
                _owner.Model?.NodeInserted?.Invoke(_owner, index, item);
            }

            protected override void RemoveItem(int index)
            {
                Node item = this[index];
                item._parent = null;
                base.RemoveItem(index);
                _owner.Model?.NodeRemoved?.Invoke(item);
            }

            protected override void SetItem(int index, Node item) { RemoveItem(index); InsertItem(index, item); }
            protected override void ClearItems() { while (Count > 0) RemoveItem(Count - 1); }
        }
    }

    public class TreeModel
    {
        internal Action<Node, int, Node> NodeInserted;
        internal Action<Node> NodeRemoved;

        public TreeModel() { Root = new Node { _model = this }; }
        public Node Root { get; }
        public Collection<Node> Nodes => Root.Nodes;
    }
}
