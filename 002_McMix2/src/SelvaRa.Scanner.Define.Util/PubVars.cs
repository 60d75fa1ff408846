namespace SelvaRa.Scanner.Define.Util
{
	/// <summary>
	/// The designer's name for SelvaRa.Scanner.PubVars.
	/// </summary>
	public class PubVars : SelvaRa.Scanner.PubVars
	{
	}
}
