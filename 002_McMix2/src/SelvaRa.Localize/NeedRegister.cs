/*
 * Marks classes whose public static Register method InitializeAssembly invokes.
 */
using System;

namespace SelvaRa.Localize
{
	[AttributeUsage(AttributeTargets.Class)]
	public class NeedRegisterAttribute : System.Attribute
	{
		public NeedRegisterAttribute()
		{
		}

	}
}
