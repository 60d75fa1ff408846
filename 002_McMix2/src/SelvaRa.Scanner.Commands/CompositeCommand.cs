/*
 * Groups commands into a CommandList and replays them as one step: forward on Redo, in reverse on
 * Undo.
 */
using System.Collections;

namespace SelvaRa.Scanner.Commands
{
	/// <summary>
	/// Several commands undone and redone as one.
	/// </summary>
	public class CompositeCommand : Command
	{
		private readonly CommandList commands = new CommandList();

		public CommandList Commands { get { return commands; } }

		public override void Undo()
		{
			// Reverse order, so each change is reverted in the state that the later changes left.
			for (int i = commands.Count - 1; i >= 0; i--) commands[i].Undo();
		}

		public override void Redo()
		{
			foreach (Command c in commands) c.Redo();
		}

		public class CommandList : CollectionBase
		{
			public Command this[int index] { get { return (Command)List[index]; } }

			public Command Add(Command c)
			{
				List.Add(c);
				return c;
			}
		}
	}
}
