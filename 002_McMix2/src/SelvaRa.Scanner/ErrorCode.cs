namespace SelvaRa.Scanner
{
	/// <summary>
	/// State of the last sheet read: marks not found, or the sheet shifted or stretched too far.
	/// </summary>
	public enum ErrorCode
	{
		None,
		MarkNotFound,
		ExtraDiff
	}
}
