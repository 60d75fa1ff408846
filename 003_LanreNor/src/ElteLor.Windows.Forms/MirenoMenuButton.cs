using System.Drawing;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    // a flat button: its base is drawn in ColorBase (ShowBase), ColorOn under the mouse, ColorPress when pressed
    public class MirenoMenuButton : Button
    {
        /// <summary>
        /// The lower-case names are aliases with the same values as the capitalised ones, so none
        /// equals None.
        /// </summary>
        public enum e_arrow { None, NoArrow, ToDown, Right, Off, none = None }
        public enum e_groupPos { None, Left, Alone, unknown, none = None, single = Alone }
        public enum e_imagelocation { None, Left, right, TopLeft, MiddleRight, left = Left }
        /// <summary>
        /// Only Yes, On (and its alias on) and Normal make ShowBase apply ColorBase.
        /// </summary>
        public enum e_showbase { No, Yes, OnFocused, Two, On, Normal, auto, ignoreState, on = On }
        public enum e_splitbutton { No, Ordinary, Off, None = No, none = No }

        private e_imagelocation imageLocation = e_imagelocation.Left;
        private e_showbase showBase = e_showbase.No;
        private Color colorBase = Color.FromArgb(186, 209, 240);

        public MirenoMenuButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            // Goes through the setter so that TextImageRelation and ImageAlign match the default
            // Left.
            ImageLocation = e_imagelocation.Left;
        }

        public e_arrow Arrow { get; set; }
        public e_groupPos GroupPos { get; set; }
        public e_splitbutton SplitButton { get; set; }
        public Color ColorBaseStroke { get; set; }
        public Color ColorOnStroke { get; set; }
        public Color ColorPressStroke { get; set; }
        public int FadingSpeed { get; set; }
        public int ImageOffset { get; set; }
        public bool IsPressed { get; set; }
        public bool KeepPress { get; set; }
        public Point MaxImageSize { get; set; }
        public Point MenuPos { get; set; }
        public int Radius { get; set; }
        public int SplitDistance { get; set; }
        public string Title { get; set; }

        public Color ColorBase
        {
            get { return colorBase; }
            // Reassigning ShowBase puts the new colour into BackColor at once when the base is
            // shown.
            set { colorBase = value; ShowBase = showBase; }
        }

        public Color ColorOn
        {
            get { return FlatAppearance.MouseOverBackColor; }
            set { FlatAppearance.MouseOverBackColor = value; }
        }

        public Color ColorPress
        {
            get { return FlatAppearance.MouseDownBackColor; }
            set { FlatAppearance.MouseDownBackColor = value; }
        }

        public e_showbase ShowBase
        {
            get { return showBase; }
            set
            {
                showBase = value;
                // Any other value leaves BackColor as it was.
                if (value == e_showbase.Yes || value == e_showbase.On || value == e_showbase.Normal) BackColor = colorBase;
            }
        }

        public e_imagelocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                bool right = value == e_imagelocation.right || value == e_imagelocation.MiddleRight;
                // None lays the text over the image; right and MiddleRight put the text first and
                // align the image middle-right; TopLeft aligns the image top-left; Left and any
                // other value put the image first, aligned middle-left.
                TextImageRelation = value == e_imagelocation.None ? TextImageRelation.Overlay
                    : right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
                ImageAlign = value == e_imagelocation.TopLeft ? ContentAlignment.TopLeft
                    : right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Arrow != e_arrow.ToDown) return;
            // The triangle (x,y), (x+7,y), (x+3,y+4) points down. On a 75×23 button it runs from
            // (64,10) to (71,10), with its tip at (67,14).
            int x = Width - 11, y = Height / 2 - 1;
            using (Brush b = new SolidBrush(ForeColor))
                e.Graphics.FillPolygon(b, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }
}
