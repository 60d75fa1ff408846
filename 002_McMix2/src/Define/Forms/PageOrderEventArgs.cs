/*
 * Carries an immutable pair of integer positions, old and new, both set once in the constructor
 * and exposed read-only.
 */
using System;

namespace SelvaRa.Scanner.Define.Forms
{
	internal class PageOrderEventArgs : EventArgs
	{
		private int newPosition;

		private int oldPosition;

		public PageOrderEventArgs(int oldPosition, int newPosition)
		{
			this.oldPosition = oldPosition;
			this.newPosition = newPosition;
		}




		public int NewPosition
		{
			get
			{
				return newPosition;
			}
		}




		public int OldPosition
		{
			get
			{
				return oldPosition;
			}
		}
	}
}
