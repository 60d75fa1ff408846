using System.Windows.Forms;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Taking sheets from the scanner (issue 12; not written yet): only what the designer's MainForm names.
	/// </summary>
	public class PaperScan : Form
	{
	}
}
