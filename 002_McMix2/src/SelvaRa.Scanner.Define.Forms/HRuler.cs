using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// The ruler above the canvas: the page in white, a mark every Step units, Divisions ticks between.
	/// </summary>
	internal class HRuler : RulerBase
	{
		protected override void Draw(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(SystemColors.Control);
			float x0 = FreeSpace + StartPage;
			g.FillRectangle(Brushes.White, x0, 0, PageLenght, Height);
			if (UnitSize <= 0 || Step <= 0) return;
			int div = Math.Max(Divisions, 1);
			float d = UnitSize * Step / div;
			for (int i = 0; i * d <= PageLenght; i++)
			{
				float x = x0 + i * d;
				g.DrawLine(Pens.Black, x, i % div == 0 ? Height / 2 : Height * 3 / 4, x, Height);
				if (i % div == 0) g.DrawString((i / div * Step).ToString(), Font, Brushes.Black, x + 1, 0);
			}
		}
	}
}
