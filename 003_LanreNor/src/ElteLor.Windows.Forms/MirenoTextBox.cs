/*
 * A TextBox that shows WaterMarkText as a grey child label covering its client area. ShowMark sets
 * the label's font, bounds and visibility again on every change of text, focus or size, and shows
 * the label only while the watermark text is set, the box is empty and the box does not have
 * focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoTextBox : TextBox
    {
        // the watermark is a label over the box, shown while the box is empty and has no focus
        private readonly Label mark = new Label { BackColor = Color.Transparent, ForeColor = Color.Gray, Visible = false };

        public MirenoTextBox()
        {
            // The label covers the box, so a click on it hands the focus to the box, which hides
            // the label.
            mark.Click += (s, e) => Focus();
            Controls.Add(mark);
        }

        public string WaterMarkText
        {
            get { return mark.Text; }
            set { mark.Text = value; ShowMark(); }
        }

        public Color WaterMarkColor
        {
            get { return mark.ForeColor; }
            set { mark.ForeColor = value; }
        }

        private void ShowMark()
        {
            mark.Font = Font;
            mark.Bounds = ClientRectangle;
            // This is evaluated whenever the text changes, so the mark hides with the first typed
            // character and comes back once the box is cleared and loses focus.
            mark.Visible = mark.Text != "" && Text == "" && !Focused;
        }

        protected override void OnTextChanged(EventArgs e) { ShowMark(); base.OnTextChanged(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); ShowMark(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); ShowMark(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); ShowMark(); }
    }
}
