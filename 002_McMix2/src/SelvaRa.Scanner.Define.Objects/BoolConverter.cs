/*
 * Converts Bool to and from the two display strings used in the property grid. It offers only two
 * choices, because False and True share the values of Yes and No.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace SelvaRa.Scanner.Define.Objects
{
	/// <summary>
	/// Shows Bool as "Có"/"Không": its names share values, so the enum's own names are ambiguous.
	/// </summary>
	public class BoolConverter : EnumConverter
	{
		public BoolConverter() : base(typeof(Bool)) {}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Both Yes and False show as "Có", and both No and True show as "Không".
			if (destinationType == typeof(string) && value is Bool) return (Bool)value == Bool.Yes ? "Có" : "Không";
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Other strings and non-string values fall back to EnumConverter.
			return value as string == "Có" ? Bool.Yes : value as string == "Không" ? Bool.No : base.ConvertFrom(context, culture, value);
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// There is one entry per distinct value, so the list holds two items.
			return new StandardValuesCollection(new[] { Bool.Yes, Bool.No });
		}
	}
}
