/*
 * Dialog that runs recognition of one sheet image against one page of a saved template and shows
 * the result. The template list is filled from the same folder and extension that OpenSaveTemplate
 * uses. On the scan button it checks the inputs, reloads the thresholds, deserialises the chosen
 * template and gives the image and the page, with its first field number, to PrepareExec. The
 * matrices PrepareExec produces, together with each field's StdDark and text, go to a ViewMatrix
 * shown modally.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using McScanner;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Solution;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Analysis of one sheet image with a template page: the darkness matrix of each field (ViewMatrix).
	/// </summary>
	public class DoScanFile : Form
	{
		private readonly TextBox txtFile = new TextBox { Location = new Point(110, 10), Width = 220 };
		private readonly ComboBox cboMau = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 38), Width = 190 };
		private readonly MirenoNumericUpDown numPage = new MirenoNumericUpDown { Location = new Point(310, 38), Width = 50, Minimum = 1 };

		public DoScanFile()
		{
			Text = "Phân Tích Ảnh Bài Thi";
			ClientSize = new Size(380, 110);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			Button bnFile = new Button { Text = "...", Location = new Point(335, 9), Width = 25 };
			Button bnScan = new Button { Text = "Phân tích", Location = new Point(200, 72), Width = 75 };
			Button bnExit = new Button { Text = "Thoát", Location = new Point(285, 72), Width = 75, DialogResult = DialogResult.Cancel };
			Controls.AddRange(new Control[] { new Label { Text = "Ảnh bài thi:", Location = new Point(10, 13), AutoSize = true }, txtFile, bnFile,
				new Label { Text = "Mẫu, trang:", Location = new Point(10, 41), AutoSize = true }, cboMau, numPage, bnScan, bnExit });
			CancelButton = bnExit;
			// Creating the folder first keeps GetFiles from throwing when the folder is absent.
			Directory.CreateDirectory(OpenSaveTemplate.Folder);
			// The names are listed without the extension, matching what OpenSaveTemplate shows and
			// what the scan handler adds back.
			cboMau.Items.AddRange(Directory.GetFiles(OpenSaveTemplate.Folder, "*" + OpenSaveTemplate.Ext).Select(f => (object)Path.GetFileNameWithoutExtension(f)).ToArray());
			if (cboMau.Items.Count > 0) cboMau.SelectedIndex = 0;
			bnFile.Click += (s, e) =>
			{
				using (OpenFileDialog d = new OpenFileDialog { Filter = "Image File|*.jpg;*.bmp;*.gif;*.tif;*.jpeg;*.png" })
					if (d.ShowDialog(this) == DialogResult.OK) txtFile.Text = d.FileName;
			};
			bnScan.Click += bnScan_Click;
		}

		private void bnScan_Click(object sender, EventArgs e)
		{
			if (!File.Exists(txtFile.Text) || cboMau.SelectedIndex < 0)
			{
				MsgBox.Show("Chọn ảnh bài thi và mẫu nhận dạng!", PubVars.ProNameBrief);
				return;
			}
			// The thresholds are reread on every scan, so settings changed since the last run take
			// effect.
			Common.LoadCommonParams();
			McTemplate t = (McTemplate)new XmlSerializationManager().DeSerialize(Path.Combine(OpenSaveTemplate.Folder, cboMau.Text + OpenSaveTemplate.Ext));
			// The page number is clamped to the template, so page 5 of a three-page template gives
			// index 2.
			int p = Math.Min((int)numPage.Value, t.Pages.Count) - 1;
			// Clearing the error code first means the status bar reports only what happens during
			// this analysis.
			PubVars.ErrCode = ErrorCode.None;
			// GetStartFieldIdx(p) counts the fields of the earlier pages, so page index 2 of pages
			// with 4 and 6 fields starts at field 10.
			PrepareExec pe = new PrepareExec(new LockBitmap(txtFile.Text), new PageParams(t.Pages[p], new ScannerUtils(t).GetStartFieldIdx(p)));
			ViewMatrix vm = new ViewMatrix { RelMatrix = pe.RelMatrix, AbsMatrix = pe.ViewMatrix, StdDark = new ArrayList() };
			// The loop takes each control of the page as an McField, in the page's order, so
			// StdDark and the field list line up.
			foreach (McField f in t.Pages[p].Controls)
			{
				vm.StdDark.Add(f.StdDark);
				vm.cboField.Items.Add(f.Text);
			}
			// The status bar shows the offset Dx, Dy when no error occurred, or the error code's
			// name otherwise.
			vm.statusBarPanel1.Text = PubVars.ErrCode == ErrorCode.None ? string.Format("Lệch: {0}, {1}", pe.Dx, pe.Dy) : PubVars.ErrCode.ToString();
			// Clearing the error code again keeps this run's error from carrying over to later
			// code.
			PubVars.ErrCode = ErrorCode.None;
			vm.ShowDialog(this);
		}
	}
}
