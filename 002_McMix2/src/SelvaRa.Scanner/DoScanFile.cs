using System.Windows.Forms;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Recognition of one file (issue 12; not written yet): only what the designer's MainForm names.
	/// </summary>
	public class DoScanFile : Form
	{
	}
}
