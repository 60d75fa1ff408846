// Stands for PerpetuumSoft.Framework.Drawing (see ReportGenerator.cs): sizes and positions in report units.
namespace PerpetuumSoft.Framework.Drawing
{
    public enum Unit { Centimeter, InternalUnit }

    public struct Vector
    {
        public double X, Y;

        public Vector(double x, double y) { X = x; Y = y; }

        // InternalUnit is 1/300 inch
        public Vector ConvertUnits(Unit from, Unit to)
        {
            double f = PerInch(to) / PerInch(from);
            return new Vector(X * f, Y * f);
        }

        private static double PerInch(Unit u) { return u == Unit.Centimeter ? 2.54 : 300; }
    }
}
