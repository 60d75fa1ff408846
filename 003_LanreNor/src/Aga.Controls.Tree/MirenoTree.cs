/*
 * Extends TreeViewAdv with a themed column header, optional grid lines, a per-row text colour and
 * lookup of data nodes. The FindNode overloads walk the model's Node tree depth-first from
 * DataNodes, and FindNodeAdv turns the match into its view row through FindNodeByTag. The base
 * painting calls back HeaderHeight, DrawHeader, DrawGrid and RowForeColor. The mouse and key
 * overrides run before the base handling: one clears the selection on a click in empty space, the
 * other raises DeleteKeyDown.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public class MirenoTree : TreeViewAdv
    {
        public event EventHandler DeleteKeyDown;

        public Color BgHeaderColor { get; set; } = SystemColors.Control;
        public Color ColumnTextColor { get; set; } = SystemColors.ControlText;
        public Font ColumnTextFont { get; set; }
        public Color DarkHeadLineColor { get; set; } = SystemColors.ControlDark;
        public Color LightHeadLineColor { get; set; } = SystemColors.ControlLightLight;
        public Color GridLineColor { get; set; } = Color.LightGray;
        public DashStyle GridLineStyle { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowColumnHeader { get; set; } = true;
        public int ColumnHeaderHeight { get; set; } = 20;
        public bool UnselectWhenNullRow { get; set; }
        /// <summary>
        /// Reads and writes the base's TreeColumnIndex, the column whose cells get the indentation
        /// and the expander box.
        /// </summary>
        public int MainColumn { get => TreeColumnIndex; set => TreeColumnIndex = value; }

        public Collection<Node> DataNodes => Model.Nodes;
        /// <summary>
        /// Null when no row is selected or when the selected row's Tag is not a Node.
        /// </summary>
        public Node SelectedDataNode => SelectedNode?.Tag as Node;

        public Node FindNode(Guid id) => Find(DataNodes, n => n.Guid == id);
        /// <summary>
        /// Ids compare ordinally, ignoring case, so "Q1" matches a node whose Id is "q1".
        /// </summary>
        public Node FindNode(string id) => Find(DataNodes, n => SameId(n, id));
        /// <summary>
        /// Gives the first node that has this id and is also a nodeType; a node with the same id
        /// but another type is skipped, and the search goes on.
        /// </summary>
        public Node FindNode(string id, Type nodeType) => Find(DataNodes, n => SameId(n, id) && nodeType.IsInstanceOfType(n));
        public TreeNodeAdv FindNodeAdv(Guid id) => FindNodeByTag(FindNode(id));
        public TreeNodeAdv FindNodeAdv(string id) => FindNodeByTag(FindNode(id));

        private static bool SameId(Node n, string id) => string.Equals(n.Id, id, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Walks depth-first: each node is tested before its children, in collection order. The
        /// first match is returned; with no match, or an empty collection, the result is null.
        /// </summary>
        private static Node Find(Collection<Node> nodes, Func<Node, bool> match)
        {
            foreach (Node n in nodes)
            {
                if (match(n)) return n;
                Node f = Find(n.Nodes, match);
                if (f != null) return f;
            }
            return null;
        }

        public TreeNodeAdvMouseEventArgs CreateMouseArgs(MouseEventArgs e) => new TreeNodeAdvMouseEventArgs(e) { ModifierKeys = ModifierKeys };

        public void SetIsExpanded(TreeNodeAdv node, bool value) => node.IsExpanded = value;

        /// <summary>
        /// The header takes no height when it is hidden or columns are off, so the rows start right
        /// under the border.
        /// </summary>
        protected override int HeaderHeight => UseColumns && ShowColumnHeader ? ColumnHeaderHeight : 0;

        protected override void DrawHeader(Graphics g, TreeColumn c, Rectangle r)
        {
            using (var bg = new SolidBrush(BgHeaderColor)) g.FillRectangle(bg, r);
            // A light line on the left edge, a dark line on the right (2 px in from the top, 3 px
            // up from the bottom) and a dark line along the bottom give the raised look.
            using (var light = new Pen(LightHeadLineColor)) g.DrawLine(light, r.Left, r.Top, r.Left, r.Bottom - 1);
            using (var dark = new Pen(DarkHeadLineColor))
            {
                g.DrawLine(dark, r.Right - 1, r.Top + 2, r.Right - 1, r.Bottom - 3);
                g.DrawLine(dark, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
            }
            // The text is inset 3 px on each side; with no ColumnTextFont, the control's own font
            // is used.
            DrawText(g, c.Header, ColumnTextFont ?? Font, Rectangle.Inflate(r, -3, 0), ColumnTextColor, c.TextAlign);
        }

        protected override void DrawGrid(Graphics g, Rectangle cell)
        {
            if (!ShowGrid) return;
            using (var p = new Pen(GridLineColor) { DashStyle = GridLineStyle })
            {
                // Each cell draws only its own bottom and right edges, so neighbouring cells join
                // into one grid without doubled lines.
                g.DrawLine(p, cell.Left, cell.Bottom - 1, cell.Right, cell.Bottom - 1);
                g.DrawLine(p, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom);
            }
        }

        // a data node may carry its own text colour (QuestionNode.TextColor: red when the question is used)
        protected override Color RowForeColor(TreeNodeAdv node)
        {
            // TextColor is read by reflection, so any Tag type with a Color property of that name
            // works. A missing property, a value that is not a Color, or Color.Empty all give
            // ForeColor.
            object c = node.Tag?.GetType().GetProperty("TextColor")?.GetValue(node.Tag, null);
            return c is Color color && !color.IsEmpty ? color : ForeColor;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a left click that lands on no row clears the selection, and it does so before
            // the base handling runs.
            if (UnselectWhenNullRow && e.Button == MouseButtons.Left && GetNodeAt(e.Location) == null) ClearSelection();
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Fires before the base key handling, whatever is selected, even when nothing is.
            if (e.KeyCode == Keys.Delete) DeleteKeyDown?.Invoke(this, EventArgs.Empty);
            base.OnKeyDown(e);
        }
    }
}
