using System.ComponentModel;

namespace SelvaRa.Scanner.Define.Objects
{
	/// <summary>
	/// Yes/No of the grid settings; McTemplate keeps a set flag as False, so Yes and False are one value.
	/// </summary>
	[TypeConverter(typeof(BoolConverter))]
	public enum Bool
	{
		Yes,
		No,
		False = Yes,
		True = No
	}
}
