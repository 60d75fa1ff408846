/*
 * Lists the drag actions: none, move, copy, and resizing by edge or corner.
 */
namespace SelvaRa.Scanner.Define.Forms
{
	public enum DragMode
	{
		None,
		Move,
		Copy,
		ReSizeR,
		ReSizeL,
		ReSizeT,
		ReSizeB,
		ReSizeTL,
		ReSizeTR,
		ReSizeBL,
		ReSizeBR
	}
}
