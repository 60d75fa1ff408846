/*
 * Four integer margins, which the constructor takes in left, right, top, bottom order.
 */
namespace SelvaRa.Scanner.Define.Objects
{
	public class Margins
	{
		public int Left, Top, Right, Bottom;

		public Margins(int left, int right, int top, int bottom)
		{
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}
	}
}
