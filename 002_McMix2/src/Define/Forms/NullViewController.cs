/*
 * Stands in as a view controller that shows nothing. It reports no scroll bars, zero positions and
 * page number, and whole-page zoom. It ignores navigation, pan and zoom commands and finds no
 * object at any point. Only the client size is stored, and all instances compare equal, so any two
 * are interchangeable.
 */
using System;
using System.Drawing;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
	class NullViewController : ViewController
	{
		Size clientSize;

		public NullViewController()
			: base(null)
		{

		}



		public override Size ClientSize
		{
			get
			{
				return clientSize;
			}
			set
			{
				// Invalidate runs only on a real size change, so assigning the same size
				// repeatedly causes no repaint.
				if (clientSize != value)
				{
					clientSize = value;
					Invalidate();
				}
			}
		}




		public override bool HScrollBarActive
		{
			get
			{
				return false;
			}
		}




		public override float HScrollBarLarge
		{
			get
			{
				return 0;
			}
		}




		public override float HScrollBarMaximum
		{
			get
			{
				return 0;
			}
		}




		public override float HScrollBarPosition
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}




		public override float HScrollBarSmall
		{
			get
			{
				return 0;
			}
		}



		public override int PageNumber
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}




		public override bool VScrollBarActive
		{
			get
			{
				return false;
			}
		}




		public override float VScrollBarLarge
		{
			get
			{
				return 0;
			}
		}




		public override float VScrollBarMaximum
		{
			get
			{
				return 0;
			}
		}




		public override float VScrollBarPosition
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}




		public override float VScrollBarSmall
		{
			get
			{
				return 0;
			}
		}



		public override Zoom Zoom
		{
			get
			{
				// A new whole-page Zoom is built on every read and the setter discards its value,
				// so the zoom never changes.
				return new Zoom(ZoomMode.WholePage);
			}
			set
			{
			}
		}




		#region " Methods "




		public override void ChangeZoom(Point center, float scale)
		{
		}




		public override ViewController Clone()
		{
			return new NullViewController();
		}




		public override void EnsureVisible(McControl control, bool alignTop)
		{
		}




		/// <summary>
		/// Any NullViewController equals any other, which matches the constant hash code returned
		/// below.
		/// </summary>
		public override bool Equals(object o)
		{
			return (o is NullViewController);
		}




		public override int GetHashCode()
		{
			return 0;
		}




		/// <summary>
		/// No object exists under any point, so hit tests through this controller always miss.
		/// </summary>
		public override McControl GetObjectAt(Point point)
		{
			return null;
		}




		public override bool IsVisible(McControl control)
		{
			return false;
		}




		public override void MouseWheel(bool upDownFlag)
		{
		}




		public override VectorRect ObjectBounds2Screen(McControl control)
		{
			// Unlike the other members, this throws instead of returning an empty value, so
			// callers must not request screen bounds while this controller is active.
			throw new NotSupportedException("Operation is not supported by NullViewController");
		}




		public override void PageDown()
		{
		}




		public override void PageEnd()
		{
		}




		public override void PageHome()
		{
		}




		public override void PageUp()
		{
		}




		public override void Paint(Graphics g)
		{
			using (Font font = new Font("Arial", 12))
			{
				using (StringFormat fmt = new StringFormat())
				{
					fmt.Alignment = StringAlignment.Center;
					fmt.LineAlignment =	StringAlignment.Center;
				}
			}
		}




		public override void PanView(float dx, float dy)
		{
		}




		/// <summary>
		/// Every point maps to the screen origin.
		/// </summary>
		public override Vector PointToScreen(Vector point)
		{
			return new Vector(0, 0);
		}




		public override void ZoomIn(Point center)
		{
		}




		public override void ZoomOut(Point center)
		{
		}




		public override void ZoomWindow(Rectangle rect)
		{
		}




		#endregion
	}



}
