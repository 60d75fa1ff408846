using System.ComponentModel;

namespace SelvaRa.Scanner.Define.Objects
{
	/// <summary>
	/// Converter of a length kept in internal units (GridStep).
	/// </summary>
	public class MeasuredFloatConverter : SingleConverter
	{
	}
}
