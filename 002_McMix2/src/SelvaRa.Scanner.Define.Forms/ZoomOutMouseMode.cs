using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// A click zooms out around the clicked point.
	/// </summary>
	internal class ZoomOutMouseMode : MainMouseMode
	{
		public ZoomOutMouseMode()
		{
			cursor = McCursors.ZoomOut;
		}

		public override MainMouseMode Clone()
		{
			return new ZoomOutMouseMode { Designer = Designer };
		}

		public override void MouseUp(MouseModeArgs e)
		{
			if (e.Button == MouseButtons.Left) ViewController.ZoomOut(e.Location);
		}
	}
}
