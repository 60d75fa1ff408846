/*
 * Shows a modal dialog that lists the template files of the template folder by name, so the user
 * can pick one to open or type a name to save under. The constructor builds the controls, creates
 * the folder if it is absent and fills the list. Selecting an item copies its name into the text
 * box, and FileName turns that text into the full path. When the dialog closes with OK, the
 * FormClosing handler checks the name first and keeps the dialog open if the name is rejected.
 */
using System.IO;
using System.Windows.Forms;
using ElteLor.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// Picks a template name in Data/Templates: from the list to open, or typed to save.
	/// </summary>
	public class OpenSaveTemplate : Form
	{
		public const string Ext = ".tpl";
		private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
		private readonly TextBox name = new TextBox { Dock = DockStyle.Top };
		private readonly bool open;

		public OpenSaveTemplate(bool open)
		{
			this.open = open;
			Text = open ? "Mở Mẫu" : "Lưu Mẫu";
			ClientSize = new System.Drawing.Size(320, 260);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			Button ok = new Button { Text = "Đồng ý", DialogResult = DialogResult.OK };
			Button cancel = new Button { Text = "Thoát", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.AddRange(new Control[] { cancel, ok });
			Controls.AddRange(new Control[] { list, name, new Label { Text = "Tên mẫu:", Dock = DockStyle.Top, Height = 18 }, buttons });
			AcceptButton = ok;
			CancelButton = cancel;
			Directory.CreateDirectory(Folder);
			foreach (string f in Directory.GetFiles(Folder, "*" + Ext)) list.Items.Add(Path.GetFileNameWithoutExtension(f));
			// Copying the selection into the text box means FileName follows the list, since
			// FileName reads only the text box.
			list.SelectedIndexChanged += (s, e) => name.Text = list.Text;
			// Setting DialogResult closes the modal form, and the close still passes through
			// OpenSaveTemplate_FormClosing, so a double-click is validated like the OK button.
			list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
			FormClosing += OpenSaveTemplate_FormClosing;
		}

		public static string Folder
		{
			get { return Path.Combine(PubVars.CurrentDir, "Data", "Templates"); }
		}

		public string FileName
		{
			// The name is trimmed before use, so "  a " gives Folder\a.tpl.
			get { return Path.Combine(Folder, name.Text.Trim() + Ext); }
		}

		private void OpenSaveTemplate_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel, Escape and the close box leave DialogResult other than OK, so they close
			// without any check.
			if (DialogResult != DialogResult.OK) return;
			// The close is refused when the name is blank or holds a character not allowed in file
			// names, and, in open mode, when no such file exists.
			if (name.Text.Trim() == "" || name.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || (open && !File.Exists(FileName)))
			{
				MsgBox.Show("Chọn hoặc nhập tên mẫu!", PubVars.ProNameBrief);
				e.Cancel = true;
			}
			else if (!open && File.Exists(FileName))
				e.Cancel = MsgBox.Show("Mẫu " + name.Text.Trim() + " đã có, ghi đè?", PubVars.ProNameBrief, MsgBoxButton.YesNo, MsgBoxIcon.Question) != DialogResult.Yes;
		}
	}
}
