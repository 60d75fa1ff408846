/*
 * A focusable, double-buffered control that does all its painting in user code during WM_PAINT and
 * repaints fully on every resize.
 */
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	public class PaintBox: Control
	{
		public PaintBox()
		{
			SetStyle( ControlStyles.Selectable, true );
			SetStyle( ControlStyles.ResizeRedraw, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.DoubleBuffer, true );
			SetStyle( ControlStyles.UserPaint, true );
		}

		protected override bool IsInputKey(Keys key)
		{
			// 所有按键都走designer pad 上。
			return true;
		}
	}
}
