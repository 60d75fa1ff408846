/*
 * Paints the vertical ruler. It fills a white band for the page span starting at StartPage, then
 * draws a tick every UnitSize*Step/Divisions pixels, with a longer tick and a label at each whole
 * Step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// The ruler left of the canvas, as HRuler but downwards.
	/// </summary>
	internal class VRuler : RulerBase
	{
		protected override void Draw(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(SystemColors.Control);
			g.FillRectangle(Brushes.White, 0, StartPage, Width, PageLenght);
			if (UnitSize <= 0 || Step <= 0) return;
			int div = Math.Max(Divisions, 1);
			// For example, with UnitSize 40, Step 1 and Divisions 4, d is 10, so ticks fall every
			// 10 pixels and the labels 0, 1, 2 appear at i = 0, 4, 8.
			float d = UnitSize * Step / div;
			for (int i = 0; i * d <= PageLenght; i++)
			{
				float y = StartPage + i * d;
				g.DrawLine(Pens.Black, i % div == 0 ? Width / 2 : Width * 3 / 4, y, Width, y);
				if (i % div == 0) g.DrawString((i / div * Step).ToString(), Font, Brushes.Black, 0, y + 1);
			}
		}
	}
}
