/*
 * Draws a rectangle outline with a BorderLine's colour, width and style, disposing the pen after
 * each draw.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SelvaRa.Scanner.Tools.GraphicTools
{
	public class Border
	{
		private readonly BorderLine line;

		public Border(BorderLine line)
		{
			this.line = line;
		}

		public void DrawBorder(Graphics g, RectangleF r)
		{
			using (Pen pen = new Pen(line.Color, line.Width))
			{
				// The style maps by number, so Solid, value 0, becomes DashStyle.Solid.
				pen.DashStyle = (DashStyle)(int)line.Style;
				g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
			}
		}
	}
}
