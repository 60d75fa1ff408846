using System.Windows.Forms;
using SelvaRa.Scanner.Define.Forms;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Viewer of a recognised sheet over its template (issue 12; not written yet): only what TaskList and MakeScore name.
	/// </summary>
	public class ViewForm : Form
	{
		public McDesigner Designer = new McDesigner { Dock = DockStyle.Fill };
		public string[] ListFiles { get; set; }
		public string Template { get; set; }

		public ViewForm()
		{
			Controls.Add(Designer);
		}
	}
}
