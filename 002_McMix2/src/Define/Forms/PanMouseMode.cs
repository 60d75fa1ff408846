/*
 * Pans the view by dragging with the left button. Pressing records the start point and switches to
 * the pressed cursor. Each move pans by the offset since the previous event and then resets the
 * start point. Releasing restores the pan cursor.
 */
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
	class PanMouseMode : MainMouseMode
	{
		int dragStartX;
		int dragStartY;


		public PanMouseMode()
		{
			cursor = McCursors.Pan;
		}




		public override MainMouseMode Clone()
		{
			// The clone copies only the designer; drag coordinates and cursor start fresh.
			PanMouseMode clone = new PanMouseMode();
			clone.Designer = Designer;
			return clone;
		}




		public override void MouseDown(MouseModeArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				dragStartX = e.X;
				dragStartY = e.Y;
				cursor = McCursors.PanPressed;
			}
		}




		public override void MouseMove(MouseModeArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Start (100,50) and move to (110,45) pans by (10,-5); the next delta is measured
				// from (110,45), so offsets are never applied twice.
				ViewController.PanView(e.X - dragStartX, e.Y - dragStartY);
				dragStartX = e.X;
				dragStartY = e.Y;
			}
		}



		public override void MouseUp(MouseModeArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				cursor = McCursors.Pan;
			}
		}




		public override void OnPaint(PaintEventArgs e)
		{
		}
	}
}
