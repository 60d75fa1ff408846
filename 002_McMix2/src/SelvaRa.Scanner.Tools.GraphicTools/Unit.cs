namespace SelvaRa.Scanner.Tools.GraphicTools
{
	/// <summary>
	/// A measure unit; K is the number of internal units (1/300 inch) in one unit.
	/// </summary>
	public class Unit
	{
		public static readonly Unit InternalUnit = new Unit("InternalUnit", 1f);
		public static readonly Unit Point = new Unit("Point", 300f / 72f);
		public static readonly Unit Millimeter = new Unit("Millimeter", 300f / 25.4f);
		public static readonly Unit Centimeter = new Unit("Centimeter", 3000f / 25.4f);

		private readonly string name;
		private readonly float k;

		private Unit(string name, float k)
		{
			this.name = name;
			this.k = k;
		}

		public float K { get { return k; } }

		public static float Convert(float value, Unit from, Unit to)
		{
			return value * from.k / to.k;
		}

		public override string ToString() { return name; }
	}
}
