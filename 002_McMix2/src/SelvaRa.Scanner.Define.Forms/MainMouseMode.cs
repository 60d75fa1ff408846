/*
 * Defines what the mouse does on the designer canvas. The static instances are prototypes, and the
 * designer works on their clones with Designer set. Paint draws selection handles for every mode,
 * then calls the mode's OnPaint hook. MouseWheel zooms through ViewController by default.
 */
using System.Drawing;
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// What the mouse does on the designer's canvas; the designer works on a clone of one of the statics.
	/// </summary>
	internal abstract class MainMouseMode
	{
		/// <summary>
		/// Shared prototypes; AddMouseMode, for example, switches back to Select after placing a
		/// field.
		/// </summary>
		public static readonly MainMouseMode Pan = new PanMouseMode();
		public static readonly MainMouseMode Select = new SelectMouseMode();
		public static readonly MainMouseMode ZoomIn = new ZoomInMouseMode();
		public static readonly MainMouseMode ZoomOut = new ZoomOutMouseMode();

		/// <summary>
		/// Subclasses set this; the Cursor property reads it.
		/// </summary>
		protected Cursor cursor = Cursors.Default;

		public McDesigner Designer { get; set; }
		public ViewController ViewController { get { return Designer.ViewController; } }
		public SelectionGroup Selection { get { return Designer.Selection; } }
		public Cursor Cursor { get { return cursor; } }

		public abstract MainMouseMode Clone();

		public virtual void MouseDown(MouseModeArgs e) {}
		public virtual void MouseMove(MouseModeArgs e) {}
		public virtual void MouseUp(MouseModeArgs e) {}

		public virtual void MouseWheel(MouseModeArgs e)
		{
			ViewController.MouseWheel(e.Delta > 0);
		}

		/// <summary>
		/// Draws the eight sizing handles of every selected field, then the mode's own drawing.
		/// </summary>
		public void Paint(PaintEventArgs e)
		{
			if (Designer != null && Designer.Document != null)
			{
				foreach (McControl c in Selection.Selection)
				{
					// Skips selected pages and controls that sit on a page other than the current
					// one.
					if (c is McPage || c.Page != Designer.CurrentPage) continue;
					VectorRect r = ViewController.ObjectBounds2Screen(c);
					// The main selected control gets black handles and the others white, which
					// shows which control is main.
					Brush fill = c == Selection.Main ? Brushes.Black : Brushes.White;
					foreach (Vector v in new[] { r.TopLeft, r.TopCenter, r.TopRight, r.LeftCenter, r.RightCenter, r.BottomLeft, r.BottomCenter, r.BottomRight })
					{
						// Each handle is a 6×6 square centred on the corner or edge midpoint.
						e.Graphics.FillRectangle(fill, v.X - 3, v.Y - 3, 6, 6);
						e.Graphics.DrawRectangle(Pens.Black, v.X - 3, v.Y - 3, 6, 6);
					}
				}
			}
			OnPaint(e);
		}

		public virtual void OnPaint(PaintEventArgs e) {}
	}
}
