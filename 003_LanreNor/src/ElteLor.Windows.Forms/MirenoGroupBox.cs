/*
 * A GroupBox that can draw only its caption, with no frame, and whose Value reads or checks a
 * child radio button by its Tag.
 */
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoGroupBox : GroupBox
    {
        public bool HasBorder { get; set; } = true;

        // the Tag of the checked radio button inside; setting it checks the radio with that Tag
        public object Value
        {
            get
            {
                foreach (Control c in Controls)
                    if (c is RadioButton && ((RadioButton)c).Checked) return c.Tag;
                return null;
            }
            set
            {
                // Null changes nothing. Tags are compared through ToString, so a value of 1
                // matches a Tag of "1".
                if (value == null) return;
                foreach (Control c in Controls)
                    if (c is RadioButton && c.Tag != null && c.Tag.ToString() == value.ToString()) ((RadioButton)c).Checked = true;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (HasBorder) base.OnPaint(e);
            else TextRenderer.DrawText(e.Graphics, Text, Font, new System.Drawing.Point(6, 0), ForeColor);
        }
    }
}
