/*
 * Base for the view that shows a template in the designer. Subclasses supply zoom, scrolling,
 * paging, painting and hit-testing, while this class holds the document and batches repaint
 * requests. Callers wrap a group of changes in BeginUpdate and EndUpdate; Invalidate inside the
 * wrap only records that a repaint is due, and the outermost EndUpdate then raises NeedInvalidate
 * once. Outside any wrap, Invalidate raises the event at once.
 */
using System;
using System.Drawing;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// Shows a template in the designer's paint box: zoom, scrolling, painting, hit-testing.
	/// </summary>
	internal abstract class ViewController
	{
		/// <summary>Screen pixels in one internal unit (1/300 inch).</summary>
		public static float ScaleFactor = ScreenDpi() / 300f;

		public Bitmap image;
		private readonly McTemplate document;
		/// <summary>
		/// This counts how deeply BeginUpdate calls are nested, and each must be paired with one
		/// EndUpdate.
		/// </summary>
		private int updateCount;
		/// <summary>
		/// This records that Invalidate was called while updateCount was above zero.
		/// </summary>
		private bool invalidated;

		public event EventHandler NeedInvalidate;

		protected ViewController(McTemplate document)
		{
			this.document = document;
		}

		private static float ScreenDpi()
		{
			try
			{
				// A Graphics for the whole screen gives the horizontal DPI, so at 96 DPI
				// ScaleFactor is 96/300 = 0.32.
				using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) return g.DpiX;
			}
			catch
			{
				// If the screen cannot be queried, the common 96 DPI is used.
				return 96f;
			}
		}

		public McTemplate Document { get { return document; } }
		public float MinZoom { get { return 0.05f; } }
		public Bitmap ViewedBitmap { get; set; }

		public abstract Size ClientSize { get; set; }
		public abstract bool HScrollBarActive { get; }
		public abstract float HScrollBarLarge { get; }
		public abstract float HScrollBarMaximum { get; }
		public abstract float HScrollBarPosition { get; set; }
		public abstract float HScrollBarSmall { get; }
		public abstract bool VScrollBarActive { get; }
		public abstract float VScrollBarLarge { get; }
		public abstract float VScrollBarMaximum { get; }
		public abstract float VScrollBarPosition { get; set; }
		public abstract float VScrollBarSmall { get; }
		public abstract int PageNumber { get; set; }
		public abstract Zoom Zoom { get; set; }

		public abstract void ChangeZoom(Point center, float scale);
		public abstract ViewController Clone();
		public abstract void EnsureVisible(McControl control, bool alignTop);
		public abstract McControl GetObjectAt(Point point);
		public abstract bool IsVisible(McControl control);
		public abstract void MouseWheel(bool upDownFlag);
		public abstract VectorRect ObjectBounds2Screen(McControl control);
		public abstract void PageDown();
		public abstract void PageEnd();
		public abstract void PageHome();
		public abstract void PageUp();
		public abstract void Paint(Graphics g);
		public abstract void PanView(float dx, float dy);
		public abstract Vector PointToScreen(Vector point);
		public abstract void ZoomIn(Point center);
		public abstract void ZoomOut(Point center);
		public abstract void ZoomWindow(Rectangle rect);

		/// <summary>
		/// The base mapping returns the point unchanged, and subclasses may override it.
		/// </summary>
		public virtual Vector ScreenToPage(Vector point)
		{
			return point;
		}

		public void ZoomIn()
		{
			// The zoom is centred on the client area, so an 800x600 view zooms around (400, 300).
			ZoomIn(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
		}

		public void ZoomOut()
		{
			ZoomOut(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
		}

		public void BeginUpdate()
		{
			updateCount++;
		}

		public void EndUpdate()
		{
			// Only the outermost EndUpdate can raise the event, and it raises it once however many
			// Invalidate calls came in between.
			if (--updateCount == 0 && invalidated)
			{
				invalidated = false;
				OnNeedInvalidate();
			}
		}

		public void Invalidate()
		{
			if (updateCount > 0) invalidated = true;
			else OnNeedInvalidate();
		}

		protected virtual void OnNeedInvalidate()
		{
			if (NeedInvalidate != null) NeedInvalidate(this, EventArgs.Empty);
		}
	}
}
