/*
 * A Label that, when FontShadow is not fully transparent, draws its text again over the base
 * painting: first a shadow copy offset one pixel down and right, then the text on top.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoLabel : Label
    {
        /// <summary>
        /// The default is fully transparent, which means no shadow.
        /// </summary>
        private Color fontShadow = Color.Transparent;

        public Color FontShadow
        {
            get { return fontShadow; }
            set { fontShadow = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (fontShadow.A == 0 || Text == "") return;
            // the shadow one pixel down-right, then the text again over it
            TextFormatFlags f = TextFormatFlags.WordBreak;
            // TextAlign is mapped to TextFormatFlags: the three Center values center horizontally,
            // the three Right values align right, and the three Middle values center vertically.
            // For example, MiddleRight sets Right and VerticalCenter.
            if ((TextAlign & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f |= TextFormatFlags.HorizontalCenter;
            if ((TextAlign & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Right;
            if ((TextAlign & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) f |= TextFormatFlags.VerticalCenter;
            Rectangle r = ClientRectangle;
            r.Offset(1, 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, fontShadow, f);
            // A disabled label draws its top text in GrayText.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, f);
        }
    }
}
