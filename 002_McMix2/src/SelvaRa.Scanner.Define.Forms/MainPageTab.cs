/*
 * Draws page tabs side by side in a double-buffered control and picks a tab by mouse. Each tab is
 * as wide as its text plus 8 pixels, but never narrower than MinTabWidth. A click finds its tab by
 * adding tab widths from the left, then sets Index, which repaints and raises IndexChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// The page tabs under the canvas ("Trang 1", "Trang 2", ...); a click selects a page.
	/// </summary>
	public class MainPageTab : Control
	{
		private string[] tabs = new string[0];
		private int index;

		public event EventHandler IndexChanged;

		public MainPageTab()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			MinTabWidth = 50;
		}

		public int MinTabWidth { get; set; }

		public string[] Tabs
		{
			get { return tabs; }
			set
			{
				// A null value becomes an empty array, so painting and hit testing never see null.
				tabs = value ?? new string[0];
				Invalidate();
			}
		}

		public int Index
		{
			get { return index; }
			set
			{
				// IndexChanged fires only when the value actually changes.
				if (index == value) return;
				index = value;
				Invalidate();
				if (IndexChanged != null) IndexChanged(this, EventArgs.Empty);
			}
		}

		private int TabWidth(Graphics g, int i)
		{
			return Math.Max(MinTabWidth, (int)g.MeasureString(tabs[i], Font).Width + 8);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(SystemColors.Control);
			int x = 0;
			for (int i = 0; i < tabs.Length; i++)
			{
				int w = TabWidth(e.Graphics, i);
				Rectangle r = new Rectangle(x, 0, w, Height - 1);
				if (i == index) e.Graphics.FillRectangle(SystemBrushes.Window, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
				// The current tab is filled with the window colour.
				TextRenderer.DrawText(e.Graphics, tabs[i], Font, r, ForeColor);
				x += w;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			using (Graphics g = CreateGraphics())
			{
				int x = 0;
				for (int i = 0; i < tabs.Length; i++)
				{
					// Hit test on cumulative right edges. With widths 50 and 60, x 0 to 49 selects
					// tab 0 and 50 to 109 selects tab 1, while x 120 selects nothing.
					x += TabWidth(g, i);
					if (e.X < x)
					{
						Index = i;
						return;
					}
				}
			}
		}
	}
}
