using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// A scanned sheet shown over its template: each page's image under the template's fields.
	/// </summary>
	public class ViewForm : Form
	{
		private string[] listFiles = new string[0];
		private readonly McDesigner designer = new McDesigner { Dock = DockStyle.Fill };

		public ViewForm()
		{
			Text = "Xem Ảnh Bài Thi";
			ClientSize = new Size(820, 700);
			StartPosition = FormStartPosition.CenterParent;
			Controls.Add(designer);
		}

		public McDesigner Designer
		{
			get { return designer; }
		}

		/// <summary>The sheet's page images, in page order.</summary>
		public string[] ListFiles
		{
			set { listFiles = value ?? new string[0]; }
		}

		/// <summary>The template file: its pages are read from ListFiles and shown.</summary>
		public string Template
		{
			set
			{
				McTemplate t = (McTemplate)new XmlSerializationManager().DeSerialize(value);
				for (int i = 0; i < t.Pages.Count && i < listFiles.Length; i++) t.Pages[i].ImageFile = listFiles[i];
				Text = "Xem Ảnh Bài Thi: " + (listFiles.Length > 0 ? Path.GetFileName(listFiles[0]) : "");
				designer.OpenTemplate(t);
			}
		}
	}
}
