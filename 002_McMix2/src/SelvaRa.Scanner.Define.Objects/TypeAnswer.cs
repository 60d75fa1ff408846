namespace SelvaRa.Scanner.Define.Objects
{
	/// <summary>
	/// How a mark position reads: letters A-J, digits 0-9, digits 1-0, a two-digit number.
	/// </summary>
	public enum TypeAnswer
	{
		Chucai,
		Chuso,
		Chusotu1,
		So2chuso,
		Chuthuong = Chucai
	}
}
