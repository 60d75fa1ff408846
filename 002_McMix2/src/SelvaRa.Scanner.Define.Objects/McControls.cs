/*
 * Bundles the Graphics target, the clip rectangle and a show-bounds flag handed to control
 * painting. The values are fixed at construction, and the two-argument form defaults showBounds to
 * false.
 */
using System.Drawing;

using SelvaRa.Scanner.Tools.GraphicTools;
using System.Drawing.Drawing2D;
namespace SelvaRa.Scanner.Define.Objects {
	public class PaintArguments {
		private VectorRect clip;
		private Graphics graphics;
		private bool showBounds;
		/// <summary>
		/// The first two assignments are overwritten right away by the parameter values.
		/// </summary>
		public PaintArguments( Graphics graphics, VectorRect clip, bool showBounds ) {
			this.graphics = null;
			this.showBounds = false;
			this.graphics = graphics;
			this.clip = clip;
			this.showBounds = showBounds;
		}
		public PaintArguments( Graphics graphics, VectorRect clip ) : this ( graphics, clip, false ) {
		}
		public VectorRect Clip {
			get { return this.clip; }
		}
		public Graphics Graphics {
			get { return this.graphics; }
		}
		public bool ShowBounds {
			get { return this.showBounds; }
		}
	}
}
