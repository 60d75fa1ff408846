using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// Asks, page by page, which registration marks found on the sheet image are stored with the template.
	/// Each combo starts with "no mark" at index 0; the designer adds the marks found and sets Tag.
	/// </summary>
	public class ConfirmSaveMark : Form
	{
		public ComboBox[] ListCombo = new ComboBox[10];
		private readonly Label[] labels = new Label[10];

		public ConfirmSaveMark()
		{
			Text = "Lưu Dấu Nhận Dạng";
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			for (int i = 0; i < ListCombo.Length; i++)
			{
				labels[i] = new Label { Text = "Trang " + (i + 1), Location = new Point(10, 14 + i * 28), AutoSize = true };
				ListCombo[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 10 + i * 28), Width = 250 };
				ListCombo[i].Items.Add("Không lưu dấu nhận dạng");
				Controls.Add(labels[i]);
				Controls.Add(ListCombo[i]);
			}
			Load += ConfirmSaveMark_Load;
		}

		private void ConfirmSaveMark_Load(object sender, System.EventArgs e)
		{
			int n = 0;
			for (int i = 0; i < ListCombo.Length; i++)
			{
				bool used = ListCombo[i].Tag != null;
				labels[i].Visible = ListCombo[i].Visible = used;
				ListCombo[i].SelectedIndex = ListCombo[i].Items.Count - 1;
				if (used) n = i + 1;
			}
			Button ok = new Button { Text = "Đồng ý", DialogResult = DialogResult.OK, Location = new Point(170, 14 + n * 28) };
			Button cancel = new Button { Text = "Thoát", DialogResult = DialogResult.Cancel, Location = new Point(255, 14 + n * 28) };
			Controls.AddRange(new Control[] { ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(345, 50 + n * 28);
		}
	}
}
