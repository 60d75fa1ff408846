namespace SelvaRa.Scanner.Commands
{
	/// <summary>
	/// One undoable change. It is recorded after the change was made, so Redo repeats it and Undo reverts it.
	/// </summary>
	public abstract class Command
	{
		public abstract void Undo();
		public abstract void Redo();
	}
}
