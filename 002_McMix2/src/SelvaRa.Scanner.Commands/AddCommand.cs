using System.Collections;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Commands
{
	/// <summary>
	/// An item was put into a collection (a field on a page, a page in the template) at index.
	/// </summary>
	public class AddCommand : Command
	{
		protected readonly McControl item;
		protected readonly IList collection;
		protected readonly int index;

		public AddCommand(McControl item, IList collection, int index)
		{
			this.item = item;
			this.collection = collection;
			this.index = index;
		}

		protected void Insert()
		{
			collection.Insert(System.Math.Min(System.Math.Max(index, 0), collection.Count), item);
		}

		public override void Undo() { collection.Remove(item); }
		public override void Redo() { Insert(); }
	}
}
