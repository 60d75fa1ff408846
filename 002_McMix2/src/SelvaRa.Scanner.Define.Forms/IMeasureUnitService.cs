/*
 * Exposes the unit of measure that the designer currently uses.
 */
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
	public interface IMeasureUnitService
	{
		Unit MeasureUnit { get; }
	}
}
