// Stands for TreeViewAdv (Aga.Controls.Tree, the maker's fork): a tree of rows with columns, drawn with GDI+,
// with selection, expand/collapse, scrolling, drag and drop, tool tips and in-place editing by its node controls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public enum TreeSelectionMode { Single, Multi, MultiSameParent }
    public enum NodePosition { Inside, Before, After }

    public struct DropPosition
    {
        public TreeNodeAdv Node { get; set; }
        public NodePosition Position { get; set; }
    }

    /// <summary>
    /// In this stub GetToolTip takes only the node; Aga's IToolTipProvider.GetToolTip also receives
    /// the NodeControl.
    /// </summary>
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node);
    }

    /// <summary>
    /// Empty in this stub; Aga's TreePathEventArgs carries the TreePath of the node concerned.
    /// </summary>
    public class TreePathEventArgs : EventArgs { }

    /// <summary>
    /// Carries only the mouse data and ModifierKeys in this stub; Aga's TreeNodeAdvMouseEventArgs
    /// also carries the Node and the NodeControl under the pointer.
    /// </summary>
    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        public TreeNodeAdvMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public Keys ModifierKeys { get; set; }
    }

    public class TreeColumn
    {
        public string Header { get; set; } = "";
        public int Width { get; set; } = 50;
        public HorizontalAlignment TextAlign { get; set; }
        public Color BgColor { get; set; }
    }

    public class TreeNodeAdv
    {
        private bool _expanded;
        internal bool _selected;

        internal TreeNodeAdv(TreeViewAdv tree, object tag) { Tree = tree; Tag = tag; }

        public TreeViewAdv Tree { get; }
        public object Tag { get; }
        public TreeNodeAdv Parent { get; internal set; }
        public Collection<TreeNodeAdv> Nodes { get; } = new Collection<TreeNodeAdv>();
        public int Level => Parent == null ? 0 : Parent.Level + 1;

        public bool IsExpanded
        {
            get => _expanded;
            set { if (_expanded != value) { _expanded = value; Tree.RowsChanged(); } }
        }

        public bool IsSelected
        {
            get => _selected;
            set => Tree.SetSelected(this, value);
        }
    }

    public class TreeViewAdv : Control
    {
        private TreeModel _model;
        private TreeNodeAdv _root;
        private readonly Dictionary<Node, TreeNodeAdv> _map = new Dictionary<Node, TreeNodeAdv>();
        private readonly List<TreeNodeAdv> _selection = new List<TreeNodeAdv>();
        private List<TreeNodeAdv> _rows;
        private readonly VScrollBar _vs = new VScrollBar { Visible = false };
        private readonly HScrollBar _hs = new HScrollBar { Visible = false };
        private readonly ToolTip _tip = new ToolTip { ShowAlways = true };
        private TreeNodeAdv _anchor, _pending, _tipNode, _editNode;
        private Point _down;
        private bool _dragReady;
        private int _viewW, _viewH, _page = 1;
        private BorderStyle _border = BorderStyle.Fixed3D;
        private DropPosition _drop;
        private Control _editor;
        private NodeControl _editControl;
        protected int TreeColumnIndex;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            NodeControls = new NodeControlCollection(this);
            _vs.Scroll += (s, e) => { EndEdit(true); Invalidate(); };
            _hs.Scroll += (s, e) => { EndEdit(true); Invalidate(); };
            Controls.Add(_vs);
            Controls.Add(_hs);
            Model = new TreeModel();
        }

        public event EventHandler SelectionChanged;
        public event ItemDragEventHandler ItemDrag;
        public event EventHandler<TreeNodeAdvMouseEventArgs> NodeMouseDoubleClick;

        public Collection<TreeColumn> Columns { get; } = new Collection<TreeColumn>();
        public Collection<NodeControl> NodeControls { get; }
        public TreeSelectionMode SelectionMode { get; set; }
        public bool UseColumns { get; set; }
        public bool FullRowSelect { get; set; }
        public bool ShowLines { get; set; } = true;
        public bool ShowNodeToolTips { get; set; }
        public bool KeepNodesExpanded { get; set; }
        public Color LineColor { get; set; } = SystemColors.ControlDark;
        public Color DragDropMarkColor { get; set; } = Color.Black;
        public int Indent { get; set; } = 19;
        public DropPosition DropPosition => _drop;
        public TreeNodeAdv Root => _root;
        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes => _selection.AsReadOnly();

        public BorderStyle BorderStyle
        {
            get => _border;
            set { _border = value; Invalidate(); }
        }

        /// <summary>
        /// This stub takes the concrete TreeModel, whereas Aga's Model property is typed as
        /// ITreeModel.
        /// </summary>
        public TreeModel Model
        {
            get => _model;
            set
            {
                if (_model != null) { _model.NodeInserted = null; _model.NodeRemoved = null; }
                _model = value ?? new TreeModel();
                _model.NodeInserted = OnNodeInserted;
                _model.NodeRemoved = OnNodeRemoved;
                EndEdit(false, false);
                _map.Clear();
                bool had = _selection.Count > 0;
                _selection.Clear();
                _root = Build(_model.Root, null);
                _root.IsExpanded = true;
                RowsChanged();
                if (had) OnSelectionChanged();
            }
        }

        public TreeNodeAdv SelectedNode
        {
            get => _selection.Count > 0 ? _selection[0] : null;
            set
            {
                if (value != null && !IsMine(value)) return;
                Select(value == null ? new TreeNodeAdv[0] : new[] { value });
                _anchor = value;
                if (value != null) ScrollTo(value);
            }
        }

        public void ClearSelection() => Select(new TreeNodeAdv[0]);

        public TreeNodeAdv FindNodeByTag(object tag) => tag is Node n && _map.TryGetValue(n, out TreeNodeAdv t) ? t : null;

        public TreeNodeAdv GetNodeAt(Point p)
        {
            Arrange();
            int top = BorderWidth + HeaderHeight;
            if (p.Y < top || p.Y >= top + _viewH || p.X < BorderWidth || p.X >= BorderWidth + _viewW) return null;
            int i = _vs.Value + (p.Y - top) / RowHeight;
            return i < Rows.Count ? Rows[i] : null;
        }

        public void ScrollTo(TreeNodeAdv node)
        {
            for (TreeNodeAdv p = node.Parent; p != null; p = p.Parent) p.IsExpanded = true;
            Arrange();
            int i = Rows.IndexOf(node);
            if (i < 0) return;
            if (i < _vs.Value) _vs.Value = i;
            else if (i >= _vs.Value + _page) _vs.Value = Math.Min(_vs.Maximum, i - _page + 1);
            Invalidate();
        }

        // ---- hooks the fork's MirenoTree draws its header, grid and row colours with
        protected virtual int HeaderHeight => UseColumns ? 20 : 0;

        protected virtual void DrawHeader(Graphics g, TreeColumn c, Rectangle r)
        {
            g.FillRectangle(SystemBrushes.Control, r);
            g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            DrawText(g, c.Header, Font, r, ForeColor, c.TextAlign);
        }

        protected virtual void DrawGrid(Graphics g, Rectangle cell) { }

        protected virtual Color RowForeColor(TreeNodeAdv node) => ForeColor;

        protected virtual void OnSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);

        protected internal static void DrawText(Graphics g, string s, Font f, Rectangle r, Color c, HorizontalAlignment a)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (a == HorizontalAlignment.Right ? TextFormatFlags.Right : a == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : 0);
            TextRenderer.DrawText(g, s ?? "", f, r, c, flags);
        }

        // ---- tree of TreeNodeAdv kept in step with the model
        private TreeNodeAdv Build(Node data, TreeNodeAdv parent)
        {
            var t = new TreeNodeAdv(this, parent == null ? null : data) { Parent = parent };
            if (KeepNodesExpanded) t.IsExpanded = true;
            _map[data] = t;
            foreach (Node c in data.Nodes) t.Nodes.Add(Build(c, t));
            return t;
        }

        private void OnNodeInserted(Node parent, int index, Node child)
        {
            if (!_map.TryGetValue(parent, out TreeNodeAdv p)) return;
            p.Nodes.Insert(Math.Min(index, p.Nodes.Count), Build(child, p));
            RowsChanged();
        }

        private void OnNodeRemoved(Node child)
        {
            if (!_map.TryGetValue(child, out TreeNodeAdv t)) return;
            t.Parent.Nodes.Remove(t);
            int n = _selection.Count;
            Unmap(t);
            RowsChanged();
            if (_selection.Count != n) OnSelectionChanged();
        }

        private void Unmap(TreeNodeAdv t)
        {
            _map.Remove((Node)t.Tag);
            if (t._selected) { t._selected = false; _selection.Remove(t); }
            if (t == _anchor) _anchor = null;
            if (t == _editNode) EndEdit(false, false);
            foreach (TreeNodeAdv c in t.Nodes) Unmap(c);
        }

        private bool IsMine(TreeNodeAdv t) => t.Tag is Node n && _map.TryGetValue(n, out TreeNodeAdv m) && m == t;

        internal void RowsChanged() { _rows = null; Invalidate(); }

        private List<TreeNodeAdv> Rows
        {
            get
            {
                if (_rows == null) { _rows = new List<TreeNodeAdv>(); AddRows(_root); }
                return _rows;
            }
        }

        private void AddRows(TreeNodeAdv n)
        {
            foreach (TreeNodeAdv c in n.Nodes) { _rows.Add(c); if (c.IsExpanded) AddRows(c); }
        }

        // ---- selection
        internal void SetSelected(TreeNodeAdv n, bool value)
        {
            if (n._selected == value || !IsMine(n)) return;
            n._selected = value;
            if (value) _selection.Add(n); else _selection.Remove(n);
            if (value && _selection.Count == 1) _anchor = n;
            Invalidate();
            OnSelectionChanged();
        }

        private void Select(IEnumerable<TreeNodeAdv> nodes)
        {
            var list = nodes.ToList();
            if (list.SequenceEqual(_selection)) return;
            foreach (TreeNodeAdv s in _selection) s._selected = false;
            _selection.Clear();
            foreach (TreeNodeAdv s in list) { s._selected = true; _selection.Add(s); }
            Invalidate();
            OnSelectionChanged();
        }

        private void ClickSelect(TreeNodeAdv n, Keys mods)
        {
            bool multi = SelectionMode != TreeSelectionMode.Single;
            bool sameParent = SelectionMode != TreeSelectionMode.MultiSameParent || _anchor == null || _anchor.Parent == n.Parent;
            if (multi && sameParent && (mods & Keys.Shift) != 0 && _anchor != null && IsMine(_anchor))
            {
                int a = Rows.IndexOf(_anchor), b = Rows.IndexOf(n);
                Select(Rows.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1)
                    .Where(r => SelectionMode != TreeSelectionMode.MultiSameParent || r.Parent == n.Parent));
                return;
            }
            if (multi && sameParent && (mods & Keys.Control) != 0) { SetSelected(n, !n.IsSelected); _anchor = n; return; }
            Select(new[] { n });
            _anchor = n;
        }

        // ---- layout and drawing
        private int BorderWidth => _border == BorderStyle.None ? 0 : _border == BorderStyle.FixedSingle ? 1 : 2;
        private int RowHeight => Math.Max(16, Font.Height + 3);

        private void Arrange()
        {
            int b = BorderWidth, hh = HeaderHeight, rh = RowHeight, n = Rows.Count;
            int total = UseColumns ? Columns.Sum(c => c.Width) : 0;
            int w = ClientSize.Width - 2 * b, h = ClientSize.Height - 2 * b - hh;
            bool needV = n * rh > h;
            if (needV) w -= _vs.Width;
            bool needH = total > w;
            if (needH) { h -= _hs.Height; if (!needV && n * rh > h) { needV = true; w -= _vs.Width; } }
            _viewW = Math.Max(0, w); _viewH = Math.Max(0, h); _page = Math.Max(1, _viewH / rh);
            _vs.Bounds = new Rectangle(b + _viewW, b, _vs.Width, ClientSize.Height - 2 * b - (needH ? _hs.Height : 0));
            _hs.Bounds = new Rectangle(b, b + hh + _viewH, _viewW, _hs.Height);
            _vs.Maximum = Math.Max(0, n - 1); _vs.LargeChange = _page;
            _vs.Value = needV ? Math.Min(_vs.Value, Math.Max(0, n - _page)) : 0;
            _hs.Maximum = Math.Max(0, total - 1); _hs.LargeChange = Math.Max(1, _viewW);
            _hs.Value = needH ? Math.Min(_hs.Value, Math.Max(0, total - _viewW)) : 0;
            _vs.Visible = needV; _hs.Visible = needH;
        }

        // cells of a row: column index (-1 when not using columns) and bounds
        private IEnumerable<KeyValuePair<int, Rectangle>> Cells(int y)
        {
            int x = BorderWidth - _hs.Value;
            if (!UseColumns) { yield return new KeyValuePair<int, Rectangle>(-1, new Rectangle(x, y, _viewW, RowHeight)); yield break; }
            for (int i = 0; i < Columns.Count; x += Columns[i++].Width)
                if (Columns[i].Width > 0) yield return new KeyValuePair<int, Rectangle>(i, new Rectangle(x, y, Columns[i].Width, RowHeight));
        }

        private bool IsMainCell(int col) => col < 0 || col == TreeColumnIndex;

        private Rectangle Expander(TreeNodeAdv n, Rectangle cell) =>
            new Rectangle(cell.X + (n.Level - 1) * Indent + (Indent - 9) / 2, cell.Y + (cell.Height - 9) / 2, 9, 9);

        // node controls of a cell laid out from left to right: check boxes 16 px, the text controls share the rest
        private List<KeyValuePair<NodeControl, Rectangle>> CellLayout(TreeNodeAdv n, int col, Rectangle cell)
        {
            if (IsMainCell(col)) { int ind = n.Level * Indent; cell.X += ind; cell.Width -= ind; }
            var ctls = NodeControls.Where(c => col < 0 || c.Column == col).ToList();
            int fixedW = ctls.Count(c => c is NodeCheckBox) * 16, flex = ctls.Count(c => !(c is NodeCheckBox));
            var res = new List<KeyValuePair<NodeControl, Rectangle>>();
            int x = cell.X;
            foreach (NodeControl c in ctls)
            {
                int w = ctls.Count == 1 ? cell.Width : c is NodeCheckBox ? 16 : Math.Max(0, (cell.Width - fixedW) / flex);
                res.Add(new KeyValuePair<NodeControl, Rectangle>(c, new Rectangle(x, cell.Y, w, cell.Height)));
                x += w;
            }
            return res;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Arrange();
            Graphics g = e.Graphics;
            int b = BorderWidth, top = b + HeaderHeight, rh = RowHeight;
            g.Clear(BackColor);
            g.SetClip(new Rectangle(b, top, _viewW, _viewH));
            bool focus = ContainsFocus;
            for (int i = _vs.Value, y = top; i < Rows.Count && y < top + _viewH; i++, y += rh)
            {
                TreeNodeAdv n = Rows[i];
                Color fore = n.IsSelected && focus ? SystemColors.HighlightText : RowForeColor(n);
                foreach (var cell in Cells(y))
                {
                    Color bg = UseColumns ? Columns[cell.Key].BgColor : Color.Empty;
                    if (n.IsSelected) g.FillRectangle(focus ? SystemBrushes.Highlight : SystemBrushes.InactiveBorder, cell.Value);
                    else if (!bg.IsEmpty && bg != BackColor) using (var br = new SolidBrush(bg)) g.FillRectangle(br, cell.Value);
                    if (IsMainCell(cell.Key) && n.Nodes.Count > 0 && Indent >= 9)
                    {
                        Rectangle ex = Expander(n, cell.Value);
                        using (var p = new Pen(LineColor))
                        {
                            g.FillRectangle(SystemBrushes.Window, ex);
                            g.DrawRectangle(p, ex);
                            g.DrawLine(p, ex.X + 2, ex.Y + 4, ex.X + 6, ex.Y + 4);
                            if (!n.IsExpanded) g.DrawLine(p, ex.X + 4, ex.Y + 2, ex.X + 4, ex.Y + 6);
                        }
                    }
                    foreach (var c in CellLayout(n, cell.Key, cell.Value)) c.Key.Draw(g, c.Value, n, fore);
                    DrawGrid(g, cell.Value);
                }
                if (_drop.Node == n)
                    using (var p = new Pen(DragDropMarkColor, 2))
                    {
                        if (_drop.Position == NodePosition.Inside) g.DrawRectangle(p, b + 1, y + 1, _viewW - 2, rh - 2);
                        else g.DrawLine(p, b, _drop.Position == NodePosition.Before ? y + 1 : y + rh - 1, b + _viewW, _drop.Position == NodePosition.Before ? y + 1 : y + rh - 1);
                    }
            }
            if (HeaderHeight > 0)
            {
                g.SetClip(new Rectangle(b, b, _viewW, HeaderHeight));
                foreach (var cell in Cells(b)) DrawHeader(g, Columns[cell.Key], new Rectangle(cell.Value.X, b, cell.Value.Width, HeaderHeight));
            }
            g.ResetClip();
            if (_border == BorderStyle.FixedSingle) ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            else if (_border == BorderStyle.Fixed3D) ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e) { EndEdit(true, false); base.OnResize(e); Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- mouse and keys
        private NodeControl ControlAt(TreeNodeAdv n, Point p, out Rectangle bounds)
        {
            int y = BorderWidth + HeaderHeight + (Rows.IndexOf(n) - _vs.Value) * RowHeight;
            bounds = Rectangle.Empty;
            foreach (var cell in Cells(y))
            {
                if (!cell.Value.Contains(p)) continue;
                if (IsMainCell(cell.Key) && n.Nodes.Count > 0 && Expander(n, cell.Value).Contains(p)) return null;
                foreach (var c in CellLayout(n, cell.Key, cell.Value))
                    if (c.Value.Contains(p)) { bounds = c.Value; return c.Key; }
            }
            return null;
        }

        private bool OnExpander(TreeNodeAdv n, Point p)
        {
            int y = BorderWidth + HeaderHeight + (Rows.IndexOf(n) - _vs.Value) * RowHeight;
            return n.Nodes.Count > 0 && Indent >= 9 && Cells(y).Any(c => IsMainCell(c.Key) && Expander(n, c.Value).Contains(p));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndEdit(true);
            Focus();
            _pending = null;
            TreeNodeAdv n = GetNodeAt(e.Location);
            if (n != null)
            {
                if (e.Button == MouseButtons.Left && OnExpander(n, e.Location)) n.IsExpanded = !n.IsExpanded;
                else if (e.Button == MouseButtons.Right) { if (!n.IsSelected) ClickSelect(n, Keys.None); }
                else if (e.Button == MouseButtons.Left)
                {
                    bool wasOnly = SelectedNode == n && _selection.Count == 1;
                    if (n.IsSelected && _selection.Count > 1 && ModifierKeys == Keys.None) _pending = n;
                    else ClickSelect(n, ModifierKeys);
                    NodeControl c = ControlAt(n, e.Location, out Rectangle r);
                    if (c != null && c.EditEnabled && e.Clicks == 1)
                    {
                        if (c is NodeCheckBox cb) cb.Toggle(n);
                        else if (wasOnly) BeginEdit(c, n, r);
                    }
                    _down = e.Location;
                    _dragReady = true;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragReady = false;
            if (_pending != null) { Select(new[] { _pending }); _anchor = _pending; _pending = null; }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragReady && e.Button == MouseButtons.Left && _selection.Count > 0
                && (Math.Abs(e.X - _down.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - _down.Y) > SystemInformation.DragSize.Height))
            {
                _dragReady = false;
                _pending = null;
                _tip.Hide(this);
                ItemDrag?.Invoke(this, new ItemDragEventArgs(MouseButtons.Left, _selection.ToArray()));
            }
            else if (e.Button == MouseButtons.None && ShowNodeToolTips)
            {
                TreeNodeAdv n = GetNodeAt(e.Location);
                if (n != _tipNode)
                {
                    _tipNode = n;
                    IToolTipProvider tp = NodeControls.Select(c => c.ToolTipProvider).FirstOrDefault(t => t != null);
                    string text = n == null || tp == null ? null : tp.GetToolTip(n);
                    _tip.Hide(this);
                    if (!string.IsNullOrEmpty(text)) _tip.Show(text, this, e.X + 12, e.Y + 18, 8000);
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _tipNode = null;
            _tip.Hide(this);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            TreeNodeAdv n = GetNodeAt(e.Location);
            if (n != null && !OnExpander(n, e.Location))
                NodeMouseDoubleClick?.Invoke(this, new TreeNodeAdvMouseEventArgs(e) { ModifierKeys = ModifierKeys });
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            EndEdit(true);
            _vs.Value = Math.Max(0, Math.Min(Math.Max(0, Rows.Count - _page), _vs.Value - Math.Sign(e.Delta) * 3));
            Invalidate();
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys k) =>
            k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right || base.IsInputKey(k);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            TreeNodeAdv cur = _anchor != null && IsMine(_anchor) ? _anchor : SelectedNode;
            int i = cur == null ? -1 : Rows.IndexOf(cur);
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && Rows.Count > 0)
            {
                TreeNodeAdv n = Rows[Math.Max(0, Math.Min(Rows.Count - 1, i + (e.KeyCode == Keys.Up ? -1 : 1)))];
                ClickSelect(n, e.Modifiers);
                ScrollTo(n);
            }
            else if (cur != null && (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)) cur.IsExpanded = e.KeyCode == Keys.Right;
            base.OnKeyDown(e);
        }

        // ---- drag and drop: DropPosition follows the pointer while something is dragged over the tree
        private void SetDrop(DragEventArgs e)
        {
            Point p = PointToClient(new Point(e.X, e.Y));
            TreeNodeAdv n = GetNodeAt(p);
            NodePosition pos = NodePosition.Inside;
            if (n != null)
            {
                int dy = (p.Y - BorderWidth - HeaderHeight) % RowHeight;
                pos = dy < RowHeight / 4 ? NodePosition.Before : dy >= RowHeight * 3 / 4 ? NodePosition.After : NodePosition.Inside;
            }
            _drop = new DropPosition { Node = n, Position = pos };
            Invalidate();
        }

        protected override void OnDragEnter(DragEventArgs e) { SetDrop(e); base.OnDragEnter(e); }
        protected override void OnDragOver(DragEventArgs e) { SetDrop(e); base.OnDragOver(e); }
        protected override void OnDragLeave(EventArgs e) { _drop = new DropPosition(); Invalidate(); base.OnDragLeave(e); }

        protected override void OnDragDrop(DragEventArgs e)
        {
            SetDrop(e);
            base.OnDragDrop(e);
            _drop = new DropPosition();
            Invalidate();
        }

        // ---- in-place editing by NodeTextBox and NodeComboBox
        private void BeginEdit(NodeControl c, TreeNodeAdv n, Rectangle r)
        {
            var cancel = new CancelEventArgs();
            c.OnEditorShowing(cancel);
            Control ed = cancel.Cancel ? null : c.CreateEditor(n);
            if (ed == null) return;
            _editor = ed; _editControl = c; _editNode = n;
            ed.Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width, 40), r.Height);
            ed.KeyDown += (s, k) => { if (k.KeyCode == Keys.Enter || k.KeyCode == Keys.Escape) { EndEdit(k.KeyCode == Keys.Enter); k.Handled = true; } };
            ed.Leave += (s, a) => EndEdit(true, false);
            if (ed is ComboBox cb) cb.SelectionChangeCommitted += (s, a) => EndEdit(true);
            Controls.Add(ed);
            ed.Focus();
        }

        // leaving the editor for another control keeps the focus there and removes the editor once the focus has moved
        private void EndEdit(bool apply, bool refocus = true)
        {
            Control ed = _editor;
            if (ed == null) return;
            _editor = null;
            if (apply) _editControl.ApplyEditor(ed, _editNode);
            _editNode = null;
            Invalidate();
            Action drop = () => { Controls.Remove(ed); ed.Dispose(); };
            if (refocus || !IsHandleCreated) { if (refocus && !IsDisposed) Focus(); drop(); }
            else BeginInvoke(drop);
        }

        private class NodeControlCollection : Collection<NodeControl>
        {
            private readonly TreeViewAdv _tree;
            public NodeControlCollection(TreeViewAdv tree) { _tree = tree; }
            protected override void InsertItem(int index, NodeControl item) { item.Parent = _tree; base.InsertItem(index, item); }
        }
    }
}

namespace Aga.Controls.Tree.Selection
{
    internal static class SelectionNamespace { }
}
