using System.Collections;
using System.Windows.Forms;
using System;
using Aspose.Words;
using Aspose.Words.Fields;
using Aspose.Words.Replacing;
namespace SelvaRa.Print
{
	/// <summary>
	/// Replacing callback that swaps each match for a locked hyperlink field whose address carries
	/// the question id, then deletes the matched text.
	/// </summary>
	public class ReplaceMediaHandler : IReplacingCallback
	{
        private Guid qID;
        public ReplaceMediaHandler(Guid id)
		{
			qID = id;
		}

		public ReplaceAction Replacing(ReplacingArgs args)
		{
			// This is a Run node that contains either the beginning or the complete match.
			var newNode = FindAndSplitMatchRuns(args);

			// Build the hyperlink.
			DocumentBuilder baseBuilder = new DocumentBuilder(args.MatchNode.Document);

            // The builder is placed at the last matched run so the field sits inside the matched
            // span before those runs are removed.
            baseBuilder.MoveTo(newNode[newNode.Count - 1] as Node);
            
            var field = (FieldHyperlink)baseBuilder.InsertHyperlink("", "", false);
            field.Address = String.Format("http://media,{0}", qID);
            // Locked so a later field update cannot rewrite the address.
            field.IsLocked = true;

			foreach (Run run in newNode)
			{
				run.Remove();
			}

            // The match text was already removed here, so the engine must not replace it again.
            return ReplaceAction.Skip;
		}

		/// <summary>
		/// Split the end of the range match into a new Run.
		/// </summary>
		public ArrayList FindAndSplitMatchRuns(ReplacingArgs args)
		{
			Node endRun = args.MatchNode;

			// A match can start mid-run, so the run is split there and the matched text starts a
			// run of its own.
			var ndRun = (args.MatchOffset > 0) ? (Node)SplitRun((Run)endRun, args.MatchOffset) : endRun;
			var newNode = new ArrayList();

			var matchLength = args.Match.Value.Length;

			while (matchLength > 0 && ndRun != null && !(ndRun.GetText().Length > matchLength))
			{
				newNode.Add(ndRun);
				matchLength -= ndRun.GetText().Length;

				do
				{
					ndRun = ndRun.NextSibling;
				}
				while (ndRun != null && ndRun.NodeType != NodeType.Run);
			}
			// The last run holds more text than is left of the match. With 3 characters left and
			// run "abcdef", "abc" stays matched and "def" moves to a new run.
			if (ndRun != null && matchLength > 0)
			{
				SplitRun(ndRun as Run, matchLength);
				newNode.Add(ndRun);
			}
			return newNode;
		}

		/// <summary>
		/// Splits text of the specified run into two runs.
		/// </summary>
		/// <returns>Returns the newly created run.</returns>
		private Run SplitRun(Run run, int position)
		{
			var afterRun = (Run)run.Clone(true);
			afterRun.Text = run.Text.Substring(position);
			run.Text = run.Text.Substring(0, position);
			run.ParentNode.InsertAfter(afterRun, run);

			return afterRun;
		}
	}
}
