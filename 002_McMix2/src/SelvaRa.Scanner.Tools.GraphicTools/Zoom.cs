/*
 * Immutable pair of a zoom mode and a scale. The mode-only constructor uses scale 1, and the
 * scale-only constructor uses Scale mode.
 */
namespace SelvaRa.Scanner.Tools.GraphicTools
{
	public struct Zoom
	{
		private readonly ZoomMode mode;
		private readonly float scale;

		public Zoom(float scale) : this(ZoomMode.Scale, scale) {}
		public Zoom(ZoomMode mode) : this(mode, 1f) {}

		public Zoom(ZoomMode mode, float scale)
		{
			this.mode = mode;
			this.scale = scale;
		}

		public ZoomMode Mode { get { return mode; } }
		public float Scale { get { return scale; } }
	}
}
