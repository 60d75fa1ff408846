using System.Drawing;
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
			Controls.Add(new Label { Text = PublicVars.ProductInfo(CommForVersion.FullVersion).Key + "\nPhiên bản " + PublicVars.ProductVersion, Location = new Point(12, 12), Size = new Size(336, 50) });
			Controls.Add(ok);
			AcceptButton = CancelButton = ok;
		}
	}
}
