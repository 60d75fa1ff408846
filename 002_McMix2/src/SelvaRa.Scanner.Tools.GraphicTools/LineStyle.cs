/*
 * Line styles for BorderLine, which Border casts by number to DashStyle.
 */
namespace SelvaRa.Scanner.Tools.GraphicTools
{
	public enum LineStyle
	{
		Solid
	}
}
