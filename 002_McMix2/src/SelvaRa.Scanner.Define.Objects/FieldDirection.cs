namespace SelvaRa.Scanner.Define.Objects
{
	/// <summary>
	/// Doc: one result per row, options across; Ngang: one result per column, options down.
	/// </summary>
	public enum FieldDirection
	{
		Doc,
		Ngang
	}
}
