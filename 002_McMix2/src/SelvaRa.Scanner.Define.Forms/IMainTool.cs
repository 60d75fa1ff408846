namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// A panel that follows the designer: it is told of changes and of status texts.
	/// </summary>
	public interface IMainTool
	{
		void SetStatusText(string text);
		void UpdateTool(MainToolArgs args);
	}
}
