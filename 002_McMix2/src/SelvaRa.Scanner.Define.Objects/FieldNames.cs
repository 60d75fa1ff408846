namespace SelvaRa.Scanner.Define.Objects
{
	/// <summary>
	/// What a field holds: answers, candidate number (số báo danh), test code (mã đề).
	/// </summary>
	public enum FieldNames
	{
		Traloi,
		SBD,
		Made
	}
}
