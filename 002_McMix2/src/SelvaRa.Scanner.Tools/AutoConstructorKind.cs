/*
 * A one-member enumeration whose only value is Special.
 */
namespace SelvaRa.Scanner.Tools
{
	public enum AutoConstructorKind
	{
		Special
	}
}
