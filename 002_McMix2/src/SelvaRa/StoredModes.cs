using System;

namespace SelvaRa
{
	/// <summary>
	/// How a [Stored] property is written: Value as text, Entity as nested objects.
	/// </summary>
	[Flags]
	public enum StoredModes
	{
		Value = 1,
		Entity = 2,
		Custom = 4
	}
}
