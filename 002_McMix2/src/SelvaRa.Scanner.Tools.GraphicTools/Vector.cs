/*
 * Two-float value type used as both a point and a size in internal units, where Width and Height
 * are aliases of X and Y. It converts implicitly to PointF and SizeF and from PointF and Point,
 * and explicitly from Size and to Point with rounding. Its text form comes from VectorConverter,
 * and the Quant methods snap coordinates to a grid step.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace SelvaRa.Scanner.Tools.GraphicTools
{
	/// <summary>
	/// A point or a size in internal units (1/300 inch).
	/// </summary>
	[TypeConverter(typeof(VectorConverter))]
	public struct Vector
	{
		private float x;
		private float y;

		public Vector(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public Vector(PointF p) : this(p.X, p.Y) {}
		public Vector(Point p) : this(p.X, p.Y) {}
		public Vector(Size s) : this(s.Width, s.Height) {}

		public float X { get { return x; } set { x = value; } }
		public float Y { get { return y; } set { y = value; } }
		[Browsable(false)]
		public float Width { get { return x; } set { x = value; } }
		[Browsable(false)]
		public float Height { get { return y; } set { y = value; } }
		[Browsable(false)]
		public bool IsEmpty { get { return x == 0 && y == 0; } }

		private static float Q(float v, float step)
		{
			// Values snap to the nearest multiple of step, so 137 with step 50 gives
			// round(2.74)=3, which is 150. Math.Round uses banker's rounding, so 125 gives
			// round(2.5)=2, which is 100. A step of zero or less leaves the value unchanged.
			return step > 0 ? (float)Math.Round(v / step) * step : v;
		}

		public Vector Quant(float stepX, float stepY) { return new Vector(Q(x, stepX), Q(y, stepY)); }
		public Vector QuantX(float step) { return new Vector(Q(x, step), y); }
		public Vector QuantY(float step) { return new Vector(x, Q(y, step)); }

		public static Vector operator +(Vector a, Vector b) { return new Vector(a.x + b.x, a.y + b.y); }
		public static Vector operator -(Vector a, Vector b) { return new Vector(a.x - b.x, a.y - b.y); }
		public static Vector operator -(Vector a) { return new Vector(-a.x, -a.y); }
		public static Vector operator *(Vector a, float k) { return new Vector(a.x * k, a.y * k); }
		public static Vector operator /(Vector a, float k) { return new Vector(a.x / k, a.y / k); }
		/// <summary>
		/// Equality is exact float comparison, with no tolerance.
		/// </summary>
		public static bool operator ==(Vector a, Vector b) { return a.x == b.x && a.y == b.y; }
		public static bool operator !=(Vector a, Vector b) { return !(a == b); }

		public static implicit operator PointF(Vector v) { return new PointF(v.x, v.y); }
		public static implicit operator SizeF(Vector v) { return new SizeF(v.x, v.y); }
		public static implicit operator Vector(PointF p) { return new Vector(p); }
		public static implicit operator Vector(Point p) { return new Vector(p); }
		public static explicit operator Vector(Size s) { return new Vector(s); }
		/// <summary>
		/// Each coordinate is rounded before truncation, so (2.6, -1.4) gives (3, -1).
		/// </summary>
		public static explicit operator Point(Vector v) { return new Point((int)Math.Round(v.x), (int)Math.Round(v.y)); }

		public override bool Equals(object o) { return o is Vector && (Vector)o == this; }
		/// <summary>
		/// Because XOR is symmetric, (a, b) and (b, a) get the same hash.
		/// </summary>
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
		/// <summary>
		/// A null culture makes the converter use the invariant culture, so (1.5, 2) prints as
		/// "1.5; 2".
		/// </summary>
		public override string ToString() { return new VectorConverter().ConvertToString(this); }
	}
}
