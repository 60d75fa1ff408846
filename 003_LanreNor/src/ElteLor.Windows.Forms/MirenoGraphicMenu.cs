/*
 * Makes classic MenuItems owner-drawn and then measures and paints them. Init walks a menu tree
 * and hooks every item, except the top-level items of a MainMenu, which stay system-drawn. AddIcon
 * maps an item to an index in the image list. Measure and Draw both work from Label and Font: a
 * 24-px strip on the left holds the icon or a check mark, followed by the text, with the shortcut
 * right-aligned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    // draws the items of classic menus itself: an icon from the image list beside the text, in Font
    public class MirenoGraphicMenu
    {
        private ImageList images;
        private readonly Dictionary<MenuItem, int> icons = new Dictionary<MenuItem, int>();

        public Font Font { get; set; } = SystemInformation.MenuFont;

        public void Init(Menu menu) { Init(menu, null); }

        public void Init(Menu menu, ImageList imageList)
        {
            // A null list keeps the images set by an earlier call, so Init(menu) on a second menu
            // reuses them.
            if (imageList != null) images = imageList;
            // The items of a MainMenu are the bar entries, so only their children are hooked;
            // every item of any other menu is hooked.
            foreach (MenuItem m in menu.MenuItems) Hook(m, !(menu is MainMenu));
        }

        /// <summary>
        /// Assigning through the indexer means a later call replaces an item's index instead of
        /// throwing.
        /// </summary>
        public void AddIcon(MenuItem item, int imageIndex) { icons[item] = imageIndex; }

        private void Hook(MenuItem m, bool draw)
        {
            if (draw)
            {
                m.OwnerDraw = true;
                m.MeasureItem += Measure;
                m.DrawItem += Draw;
            }
            foreach (MenuItem c in m.MenuItems) Hook(c, true);
        }

        private string Label(MenuItem m)
        {
            // Every ampersand is removed rather than drawn as an underline, so "&&" drops both
            // characters.
            string s = m.Text.Replace("&", "");
            // A shown shortcut is added after a tab: "&Save" with Ctrl+S gives "Save\tCtrl+S", and
            // Draw splits the label at that tab.
            return m.ShowShortcut && m.Shortcut != Shortcut.None ? s + "\t" + System.ComponentModel.TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)m.Shortcut) : s;
        }

        private void Measure(object sender, MeasureItemEventArgs e)
        {
            MenuItem m = (MenuItem)sender;
            // A separator ("-") is a fixed 6-px strip.
            if (m.Text == "-") { e.ItemHeight = 6; e.ItemWidth = 20; return; }
            // The tab is measured as five spaces, which leaves a gap between text and shortcut.
            // The height is at least 20 px, and the width adds 32 px for the icon strip and the
            // right margin.
            Size s = TextRenderer.MeasureText(Label(m).Replace("\t", "     "), Font);
            e.ItemHeight = System.Math.Max(20, s.Height + 4);
            e.ItemWidth = s.Width + 32;
        }

        private void Draw(object sender, DrawItemEventArgs e)
        {
            MenuItem m = (MenuItem)sender;
            Rectangle r = e.Bounds;
            // A disabled item under the mouse keeps the plain menu background.
            bool hot = (e.State & DrawItemState.Selected) != 0 && m.Enabled;
            e.Graphics.FillRectangle(hot ? SystemBrushes.Highlight : SystemBrushes.Menu, r);
            if (m.Text == "-") { e.Graphics.DrawLine(SystemPens.ControlDark, r.Left + 24, r.Top + 3, r.Right, r.Top + 3); return; }
            int i;
            // An icon is drawn only for an index inside the image list; otherwise a checked item
            // gets a check mark instead.
            if (images != null && icons.TryGetValue(m, out i) && i < images.Images.Count)
                e.Graphics.DrawImage(images.Images[i], r.Left + 2, r.Top + (r.Height - 16) / 2, 16, 16);
            else if (m.Checked)
                TextRenderer.DrawText(e.Graphics, "✓", Font, new Rectangle(r.Left, r.Top, 22, r.Height), SystemColors.MenuText);
            Color c = !m.Enabled ? SystemColors.GrayText : hot ? SystemColors.HighlightText : SystemColors.MenuText;
            string[] parts = Label(m).Split('\t');
            // The text starts 24 px in and stops 4 px short of the right edge, and the shortcut is
            // right-aligned within the same box.
            Rectangle t = new Rectangle(r.Left + 24, r.Top, r.Width - 28, r.Height);
            TextRenderer.DrawText(e.Graphics, parts[0], Font, t, c, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (parts.Length > 1) TextRenderer.DrawText(e.Graphics, parts[1], Font, t, c, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }
}
