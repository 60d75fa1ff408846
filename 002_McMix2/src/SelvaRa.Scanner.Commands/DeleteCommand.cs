using System.Collections;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Commands
{
	/// <summary>
	/// An item was taken out of a collection from index.
	/// </summary>
	public class DeleteCommand : AddCommand
	{
		public DeleteCommand(McControl item, IList collection, int index) : base(item, collection, index) {}

		public override void Undo() { Insert(); }
		public override void Redo() { collection.Remove(item); }
	}
}
