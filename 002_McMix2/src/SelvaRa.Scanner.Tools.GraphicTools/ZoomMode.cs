/*
 * Zoom modes held by Zoom, where Zoom(float) pairs a scale with Scale.
 */
namespace SelvaRa.Scanner.Tools.GraphicTools
{
	public enum ZoomMode
	{
		Scale,
		PageWidth,
		WholePage
	}
}
