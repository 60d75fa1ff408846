/*
 * Shows the product name and version in a small dialog and, separately, checks a server list for a
 * newer build. BrowseServer downloads a text list and compares each line's date with the
 * executable's last-write time. It keeps the zip path of a newer entry in the static updateFile.
 * GotoUpdate opens that path only after such a check has found one.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa
{
	/// <summary>
	/// "Thông tin sản phẩm": the product's name and version.
	/// </summary>
	public class About : Form
	{
		public About()
		{
			Text = "Thông tin sản phẩm";
			ClientSize = new Size(360, 110);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			Button ok = new Button { Text = "Đồng ý", DialogResult = DialogResult.OK, Location = new Point(270, 75) };
			Controls.Add(new Label { Text = FormBase.ProductInfo.Key + "\nPhiên bản " + PublicVars.ProductVersion, Location = new Point(12, 12), Size = new Size(336, 50) });
			Controls.Add(ok);
			AcceptButton = CancelButton = ok;
		}

		static string updateFile;

		public static bool HasUpdate { get { return updateFile != null; } }

		// kiểm tra trên máy chủ có phiên bản mới hơn bản đang chạy
		public static void BrowseServer(object owner)
		{
			try
			{
				// The list file name depends on the running edition.
				string ver_no = CommForVersion.FullVersion == AppVersion.McTestLite ? "mctest2" : "mcmix2";
				var built = new FileInfo(Application.ExecutablePath).LastWriteTime;
				foreach (var item in new System.Net.WebClient().DownloadString(MainFormMix.ServerUrl + "/" + ver_no + "1.txt").Split('\n'))
				{
					// Each line is split on tabs into name and date; lines with fewer than two
					// parts are skipped, and a later newer line replaces an earlier one.
					var p = item.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
					if (p.Length > 1 && DateTime.Parse(p[1].Trim()) > built) updateFile = MainFormMix.ServerUrl + "/" + p[0] + ".zip";
				}
			}
			catch
			{
			}
		}

		public static void GotoUpdate()
		{
			if (HasUpdate) Process.Start(updateFile);
		}
	}
}
