using System.Windows.Forms;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Recognition of scanned sheets (issue 12; not written yet): only what the designer's MainForm names.
	/// </summary>
	public class Progress : Form
	{
		public bool Continued;

		public Progress() {}
		public Progress(string resultFile) {}
	}
}
