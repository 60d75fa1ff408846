/*
 * Bit flags Public 1, Private 2 and Copy 4; All sets all three.
 */
using System;

namespace SelvaRa
{
	[Flags]
	public enum StoredTypes
	{
		Public = 1,
		Private = 2,
		Copy = 4,
		All = Public | Private | Copy
	}
}
