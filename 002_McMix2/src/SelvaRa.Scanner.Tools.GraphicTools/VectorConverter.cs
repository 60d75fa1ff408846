/*
 * Round-trips Vector through text. ConvertTo writes both coordinates with the "R" round-trip
 * format, separated by "; ", and ConvertFrom splits on ';' and parses both halves. Both use the
 * invariant culture when none is given.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace SelvaRa.Scanner.Tools.GraphicTools
{
	/// <summary>
	/// Writes a Vector as "X; Y" and reads it back (property grid and template files).
	/// </summary>
	public class VectorConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string s = value as string;
			if (s == null) return base.ConvertFrom(context, culture, value);
			string[] p = s.Split(';');
			culture = culture ?? CultureInfo.InvariantCulture;
			// float.Parse accepts the space after the separator. A string without ';' has no p[1]
			// and throws, and a non-numeric part throws a FormatException.
			return new Vector(float.Parse(p[0], culture), float.Parse(p[1], culture));
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType != typeof(string) || !(value is Vector)) return base.ConvertTo(context, culture, value, destinationType);
			Vector v = (Vector)value;
			// Because the separator is ';', a culture with a decimal comma still reads back
			// correctly: "1,5; 2" splits into "1,5" and " 2".
			return string.Format(culture ?? CultureInfo.InvariantCulture, "{0:R}; {1:R}", v.X, v.Y);
		}
	}
}
