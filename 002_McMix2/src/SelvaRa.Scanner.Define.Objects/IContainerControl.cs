/*
 * Contract for template objects that hold child controls and decide which children to accept.
 */
namespace SelvaRa.Scanner.Define.Objects
{
	public interface IContainerControl
	{
		McControlCollection Controls { get; }
		bool IsValidChild(McControl c);
	}
}
