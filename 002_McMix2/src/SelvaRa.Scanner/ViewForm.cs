using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using McScanner;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Solution;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// A scanned sheet shown over its template: each page's image with the template's fields moved as far as its
	/// marks are, and the marks read crossed in the fields.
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
				Common.LoadCommonParams();
				McTemplate t = (McTemplate)new XmlSerializationManager().DeSerialize(value);
				ScannerUtils util = new ScannerUtils(t);
				DataRow dr = util.CreateTableResult().NewRow();
				string err = "";
				for (int i = 0; i < t.Pages.Count && i < listFiles.Length; i++)
				{
					PubVars.ErrCode = ErrorCode.None;
					PrepareExec pe = new PrepareExec(new LockBitmap(listFiles[i]), new PageParams(t.Pages[i], util.GetStartFieldIdx(i)));
					pe.ScanResult(dr, true);
					t.Pages[i].ImageFile = listFiles[i];
					t.Pages[i].Diff = new Point(pe.Dx, pe.Dy);
					if (PubVars.ErrCode != ErrorCode.None)
						err += string.Format(" - Trang {0}: {1}", i + 1, PubVars.ErrCode == ErrorCode.MarkNotFound ? "không thấy dấu nhận dạng" : "lệch quá giới hạn");
				}
				PubVars.ErrCode = ErrorCode.None;
				Text = "Xem Ảnh Bài Thi: " + (listFiles.Length > 0 ? Path.GetFileName(listFiles[0]) : "") + err;
				designer.OpenTemplate(t);
			}
		}
	}
}
