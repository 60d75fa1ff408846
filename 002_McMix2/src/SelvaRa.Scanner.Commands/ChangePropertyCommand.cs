/*
 * Records one property change, finding the property by reflection, and sets oldValue on Undo or
 * newValue on Redo. Both values are captured at construction.
 */
using System;
using System.Reflection;

namespace SelvaRa.Scanner.Commands
{
	/// <summary>
	/// A property of an object was changed from oldValue to newValue.
	/// </summary>
	public class ChangePropertyCommand : Command
	{
		private readonly object target;
		private readonly PropertyInfo property;
		private readonly object newValue;
		private readonly object oldValue;

		public ChangePropertyCommand(object target, string property, object newValue, object oldValue)
		{
			this.target = target;
			this.newValue = newValue;
			this.oldValue = oldValue;
			// Walks from the object's runtime type through its base types with DeclaredOnly,
			// stopping at the first type that declares the name, so a non-public property on a
			// base class is also found.
			for (Type t = target.GetType(); this.property == null; t = t.BaseType)
				this.property = t.GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		}

		public override void Undo() { property.SetValue(target, oldValue, null); }
		public override void Redo() { property.SetValue(target, newValue, null); }
	}
}
