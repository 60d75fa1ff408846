using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// A click zooms in around the clicked point.
	/// </summary>
	internal class ZoomInMouseMode : MainMouseMode
	{
		public ZoomInMouseMode()
		{
			cursor = McCursors.ZoomIn;
		}

		public override MainMouseMode Clone()
		{
			return new ZoomInMouseMode { Designer = Designer };
		}

		public override void MouseUp(MouseModeArgs e)
		{
			if (e.Button == MouseButtons.Left) ViewController.ZoomIn(e.Location);
		}
	}
}
