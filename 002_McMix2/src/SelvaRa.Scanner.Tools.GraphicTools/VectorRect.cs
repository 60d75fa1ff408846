/*
 * Float rectangle stored as a location and a size in internal units, with edge, corner and centre
 * accessors derived from them. It converts implicitly to and from RectangleF, which lets the & and
 * | operators reuse RectangleF.Intersect and Union. Width and height may be negative;
 * PositiveRectangle normalises them, and the Quant methods snap the edges to a grid step.
 */
using System;
using System.Drawing;

namespace SelvaRa.Scanner.Tools.GraphicTools
{
	/// <summary>
	/// A rectangle in internal units (1/300 inch).
	/// </summary>
	public struct VectorRect
	{
		private float x, y, width, height;

		public VectorRect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public VectorRect(Vector location, Vector size) : this(location.X, location.Y, size.X, size.Y) {}
		public VectorRect(Rectangle r) : this(r.X, r.Y, r.Width, r.Height) {}

		public float X { get { return x; } set { x = value; } }
		public float Y { get { return y; } set { y = value; } }
		public float Width { get { return width; } set { width = value; } }
		public float Height { get { return height; } set { height = value; } }
		public Vector Location { get { return new Vector(x, y); } set { x = value.X; y = value.Y; } }
		public Vector Size { get { return new Vector(width, height); } set { width = value.X; height = value.Y; } }
		public float Left { get { return x; } }
		public float Top { get { return y; } }
		public float Right { get { return x + width; } }
		public float Bottom { get { return y + height; } }
		public Vector TopLeft { get { return new Vector(Left, Top); } }
		public Vector TopRight { get { return new Vector(Right, Top); } }
		public Vector BottomLeft { get { return new Vector(Left, Bottom); } }
		public Vector BottomRight { get { return new Vector(Right, Bottom); } }
		public Vector TopCenter { get { return new Vector(x + width / 2, Top); } }
		public Vector BottomCenter { get { return new Vector(x + width / 2, Bottom); } }
		public Vector LeftCenter { get { return new Vector(Left, y + height / 2); } }
		public Vector RightCenter { get { return new Vector(Right, y + height / 2); } }
		public Vector Center { get { return new Vector(x + width / 2, y + height / 2); } }
		/// <summary>
		/// A zero or negative width or height counts as empty.
		/// </summary>
		public bool IsEmpty { get { return width <= 0 || height <= 0; } }

		public bool Contains(Vector v)
		{
			// The range is half-open, so with x 0 and width 10, a point at 9.9 is inside and a
			// point at 10 is not.
			return v.X >= x && v.X < Right && v.Y >= y && v.Y < Bottom;
		}

		public VectorRect PositiveRectangle()
		{
			// For example, x 10 with width -4 becomes x 6 with width 4.
			return new VectorRect(Math.Min(x, Right), Math.Min(y, Bottom), Math.Abs(width), Math.Abs(height));
		}

		public VectorRect QuantX(float step)
		{
			// Both edges snap independently and the width is their difference, so x 12, width 30,
			// step 10 gives left 10 and right round(4.2)*10 = 40, a width of 30.
			Vector l = TopLeft.QuantX(step), r = BottomRight.QuantX(step);
			return new VectorRect(l.X, y, r.X - l.X, height);
		}

		public VectorRect QuantY(float step)
		{
			Vector t = TopLeft.QuantY(step), b = BottomRight.QuantY(step);
			return new VectorRect(x, t.Y, width, b.Y - t.Y);
		}

		public VectorRect ConvertUnits(Unit from, Unit to)
		{
			// Each value is scaled by from.K / to.K, so 300 internal units converted to Point
			// gives 300 / (300/72) = 72.
			return new VectorRect(Unit.Convert(x, from, to), Unit.Convert(y, from, to),
				Unit.Convert(width, from, to), Unit.Convert(height, from, to));
		}

		/// <summary>
		/// When the rectangles do not overlap, the result is RectangleF.Empty.
		/// </summary>
		public static VectorRect operator &(VectorRect a, VectorRect b) { return RectangleF.Intersect(a, b); }
		public static VectorRect operator |(VectorRect a, VectorRect b) { return RectangleF.Union(a, b); }
		/// <summary>
		/// Equality compares all four floats exactly.
		/// </summary>
		public static bool operator ==(VectorRect a, VectorRect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(VectorRect a, VectorRect b) { return !(a == b); }

		public static implicit operator RectangleF(VectorRect r) { return new RectangleF(r.x, r.y, r.width, r.height); }
		public static implicit operator VectorRect(RectangleF r) { return new VectorRect(r.X, r.Y, r.Width, r.Height); }
		public static explicit operator VectorRect(Rectangle r) { return new VectorRect(r); }

		public override bool Equals(object o) { return o is VectorRect && (VectorRect)o == this; }
		public override int GetHashCode() { return Location.GetHashCode() ^ Size.GetHashCode(); }
	}
}
