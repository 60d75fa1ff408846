/*
 * Keeps undo history as a list plus a cursor: the entries before position can be undone and the
 * entries from position on can be redone. saved stores the cursor at the last Save, and IsModified
 * compares against it.
 */
using System.Collections.Generic;

namespace SelvaRa.Scanner.Commands
{
	/// <summary>
	/// The undo/redo history of the designer; Save marks the position that is on disk.
	/// </summary>
	public class CommandStack
	{
		private readonly List<Command> list = new List<Command>();
		private int position;
		private int saved;

		public int Position { get { return position; } }

		public void Add(Command c)
		{
			// A new command drops the redo part. For example, with 5 entries, position 3 and saved
			// 4, entries 3 and 4 go and saved becomes -1, so IsModified stays true until the next
			// Save.
			list.RemoveRange(position, list.Count - position);
			if (saved > position) saved = -1;
			list.Add(c);
			position++;
		}

		public bool CanUndo() { return position > 0; }
		public bool CanRedo() { return position < list.Count; }
		public bool IsModified() { return position != saved; }
		public void Save() { saved = position; }

		public void Clear()
		{
			list.Clear();
			position = saved = 0;
		}

		public void Undo()
		{
			if (CanUndo()) list[--position].Undo();
		}

		public void Redo()
		{
			if (CanRedo()) list[position++].Redo();
		}
	}
}
