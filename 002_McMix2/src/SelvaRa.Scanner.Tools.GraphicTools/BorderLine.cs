/*
 * Immutable style, colour and width of a line, which Border reads when it builds its pen.
 */
using System.Drawing;

namespace SelvaRa.Scanner.Tools.GraphicTools
{
	public class BorderLine
	{
		public readonly LineStyle Style;
		public readonly Color Color;
		public readonly float Width;

		public BorderLine(LineStyle style, Color color, float width)
		{
			Style = style;
			Color = color;
			Width = width;
		}
	}
}
