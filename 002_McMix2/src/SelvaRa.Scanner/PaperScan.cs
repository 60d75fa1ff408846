using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElteLor.Windows.Forms;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Stands for the scanner (a device; no scanner is driven here): takes the sheet images of a folder the user
	/// picks, in the order of their names, and hands them on as the scanned pages of a batch:
	/// &lt;ExamDir&gt;/&lt;subject&gt;/&lt;batch&gt;/00001.png, 00002.png, ... where "Quét nhận dạng" reads them.
	/// </summary>
	public class PaperScan : Form
	{
		private readonly TextBox txtLo = new TextBox { Location = new Point(110, 10), Width = 250 };
		private readonly TextBox txtDir = new TextBox { Location = new Point(110, 38), Width = 220 };

		public PaperScan()
		{
			Text = "Quét Bài Thi Từ Máy Scan";
			ClientSize = new Size(380, 110);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			Button bnDir = new Button { Text = "...", Location = new Point(335, 37), Width = 25 };
			Button bnScan = new Button { Text = "Quét", Location = new Point(200, 72), Width = 75 };
			Button bnExit = new Button { Text = "Thoát", Location = new Point(285, 72), Width = 75, DialogResult = DialogResult.Cancel };
			Controls.AddRange(new Control[] { new Label { Text = "Lô chấm:", Location = new Point(10, 13), AutoSize = true }, txtLo,
				new Label { Text = "Thư mục ảnh:", Location = new Point(10, 41), AutoSize = true }, txtDir, bnDir, bnScan, bnExit });
			CancelButton = bnExit;
			txtLo.Text = ((Directory.Exists(Progress.ScanDir) ? Directory.GetDirectories(Progress.ScanDir).Length : 0) + 1).ToString();
			bnDir.Click += (s, e) =>
			{
				using (FolderBrowserDialog d = new FolderBrowserDialog { Description = "Thư mục ảnh bài thi" })
					if (d.ShowDialog(this) == DialogResult.OK) txtDir.Text = d.SelectedPath;
			};
			bnScan.Click += bnScan_Click;
		}

		/// <summary>
		/// Copies the images of source after the pages the batch already has; gives the batch's page count.
		/// </summary>
		public static int Scan(string source, string lo)
		{
			string dir = Path.Combine(Progress.ScanDir, lo);
			Directory.CreateDirectory(dir);
			int n = Progress.Images(dir).Length;
			foreach (string f in Progress.Images(source))
				File.Copy(f, Path.Combine(dir, (++n).ToString("D5") + Path.GetExtension(f).ToLower()), true);
			return n;
		}

		private void bnScan_Click(object sender, EventArgs e)
		{
			if (txtLo.Text.Trim() == "" || txtLo.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !Directory.Exists(txtDir.Text))
			{
				MsgBox.Show("Nhập tên lô chấm và chọn thư mục ảnh!", PubVars.ProNameBrief);
				return;
			}
			MsgBox.Show(string.Format("Lô chấm {0} có {1} trang.", txtLo.Text.Trim(), Scan(txtDir.Text, txtLo.Text.Trim())), PubVars.ProNameBrief);
			Close();
		}
	}
}
