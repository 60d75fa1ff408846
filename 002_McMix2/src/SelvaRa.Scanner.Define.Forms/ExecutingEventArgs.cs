using System;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// Raised before an action runs; Handled stops it.
	/// </summary>
	public class ExecutingEventArgs : EventArgs
	{
		public bool Handled { get; set; }
	}
}
