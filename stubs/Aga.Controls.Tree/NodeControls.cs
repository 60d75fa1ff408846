// Stands for TreeViewAdv's node controls (Aga.Controls.Tree.NodeControls, the maker's fork): each draws the data
// node's property named by DataPropertyName (read and written by reflection) in column Column of a row.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl : Component
    {
        public TreeViewAdv Parent { get; internal set; }
        public int Column { get; set; }
        public string DataPropertyName { get; set; }
        public bool EditEnabled { get; set; }
        public HorizontalAlignment TextAlign { get; set; }
        public Font Font { get; set; }
        public IToolTipProvider ToolTipProvider { get; set; }
        public event CancelEventHandler EditorShowing;

        private PropertyInfo Property(TreeNodeAdv node)
        {
            for (Type t = node.Tag?.GetType(); t != null && !string.IsNullOrEmpty(DataPropertyName); t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(DataPropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }

        public object GetValue(TreeNodeAdv node)
        {
            PropertyInfo p = Property(node);
            return p != null && p.CanRead ? p.GetValue(node.Tag, null) : null;
        }

        public void SetValue(TreeNodeAdv node, object value)
        {
            PropertyInfo p = Property(node);
            if (p == null || !p.CanWrite) return;
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            try { p.SetValue(node.Tag, value == null || t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t), null); }
            catch (FormatException) { }
            catch (InvalidCastException) { }
            catch (OverflowException) { }
        }

        internal void OnEditorShowing(CancelEventArgs e) => EditorShowing?.Invoke(this, e);
        internal virtual Control CreateEditor(TreeNodeAdv node) => null;
        internal virtual void ApplyEditor(Control editor, TreeNodeAdv node) { }

        internal virtual void Draw(Graphics g, Rectangle r, TreeNodeAdv node, Color fore) =>
            TreeViewAdv.DrawText(g, Convert.ToString(GetValue(node)), Font ?? Parent.Font, Rectangle.Inflate(r, -2, 0), fore, TextAlign);
    }

    public class NodeTextBox : NodeControl
    {
        public MaskedTextBox MaskedTexBox { get; set; }

        internal override Control CreateEditor(TreeNodeAdv node) =>
            new TextBox { Text = Convert.ToString(GetValue(node)), Font = Font ?? Parent.Font, TextAlign = TextAlign };

        internal override void ApplyEditor(Control editor, TreeNodeAdv node) => SetValue(node, editor.Text);
    }

    public class NodeComboBox : NodeControl
    {
        public object[] DropDownItems { get; set; }

        internal override Control CreateEditor(TreeNodeAdv node)
        {
            if (DropDownItems == null) return null;
            var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = Font ?? Parent.Font };
            cb.Items.AddRange(DropDownItems);
            cb.SelectedItem = GetValue(node);
            return cb;
        }

        internal override void ApplyEditor(Control editor, TreeNodeAdv node)
        {
            if (((ComboBox)editor).SelectedItem != null) SetValue(node, ((ComboBox)editor).SelectedItem);
        }
    }

    public class NodeCheckBox : NodeControl
    {
        public NodeCheckBox() { EditEnabled = true; }
        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        private bool IsChecked(TreeNodeAdv node)
        {
            object v = GetValue(node);
            return v is bool b ? b : v is CheckState s && s == CheckState.Checked;
        }

        internal void Toggle(TreeNodeAdv node)
        {
            bool now = !IsChecked(node);
            SetValue(node, GetValue(node) is CheckState ? (object)(now ? CheckState.Checked : CheckState.Unchecked) : now);
            Parent.Invalidate();
            CheckStateChanged?.Invoke(this, new TreePathEventArgs());
        }

        internal override void Draw(Graphics g, Rectangle r, TreeNodeAdv node, Color fore)
        {
            if (GetValue(node) == null) return;
            ControlPaint.DrawCheckBox(g, r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13,
                (IsChecked(node) ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat | (EditEnabled ? 0 : ButtonState.Inactive));
        }
    }
}
