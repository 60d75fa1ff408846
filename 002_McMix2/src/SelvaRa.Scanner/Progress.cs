/*
 * Reads a batch's scanned page images with a chosen template and writes one fixed-width line per
 * sheet to a result file. It also writes a .log holding the template path and the image folder.
 * The form lists the batch folders under ScanDir and the template files, runs the static Scan with
 * a progress callback, then loads the result into the grid through OpenFile.Open. Viewing a row
 * depends on that .log, because bnView_Click reads Directory and Template back from it. When
 * opened with a result file, the form only shows and views results.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using McScanner;
using SelvaRa.Common;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Solution;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// "Quét nhận dạng": reads the scanned pages of a batch with a template and writes the result file
	/// &lt;ExamDir&gt;/&lt;subject&gt;_&lt;batch&gt;.txt (one line a sheet, the layout OpenFile reads) with its .log.
	/// Progress(file) shows a result file again.
	/// </summary>
	public class Progress : Form
	{
		/// <summary>
		/// Set when the user picks "Quét tiếp", just before the form closes, so the caller can read
		/// it afterwards.
		/// </summary>
		public bool Continued;
		/// <summary>
		/// Null until a scan runs, unless one is passed in; ShowResult and bnView_Click both read
		/// this path and its .log.
		/// </summary>
		private string resultFile;
		private readonly ComboBox cboLo = new ComboBox { Location = new Point(110, 8), Width = 200 };
		private readonly ComboBox cboMau = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 36), Width = 200 };
		private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 16 };
		private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };

		public Progress() : this(null) {}

		public Progress(string resultFile)
		{
			this.resultFile = resultFile;
			Text = "Quét Nhận Dạng";
			ClientSize = new Size(780, 480);
			StartPosition = FormStartPosition.CenterParent;
			Panel top = new Panel { Dock = DockStyle.Top, Height = 66 };
			Button bnScan = new Button { Text = "Nhận dạng", Location = new Point(330, 8), Width = 90 };
			Button bnNext = new Button { Text = "Quét tiếp", Location = new Point(330, 36), Width = 90 };
			Button bnView = new Button { Text = "Xem ảnh", Location = new Point(430, 8), Width = 90 };
			Button bnExit = new Button { Text = "Thoát", Location = new Point(430, 36), Width = 90, DialogResult = DialogResult.Cancel };
			top.Controls.AddRange(new Control[] { new Label { Text = "Lô chấm:", Location = new Point(10, 11), AutoSize = true }, cboLo,
				new Label { Text = "Mẫu nhận dạng:", Location = new Point(10, 39), AutoSize = true }, cboMau, bnScan, bnNext, bnView, bnExit });
			Controls.AddRange(new Control[] { grid, top, bar });
			CancelButton = bnExit;
			bnScan.Click += bnScan_Click;
			bnNext.Click += (s, e) => { Continued = true; Close(); };
			bnView.Click += bnView_Click;
			grid.CellDoubleClick += bnView_Click;
			// Viewing mode: the scan controls are disabled and the constructor returns before the
			// batch and template lists are filled.
			if (resultFile != null)
			{
				cboLo.Enabled = cboMau.Enabled = bnScan.Enabled = bnNext.Enabled = false;
				cboLo.Text = Path.GetFileName(resultFile);
				ShowResult();
				return;
			}
			if (Directory.Exists(ScanDir))
				cboLo.Items.AddRange(Directory.GetDirectories(ScanDir).Select(d => (object)Path.GetFileName(d)).OrderBy(d => d).ToArray());
			if (cboLo.Items.Count > 0) cboLo.SelectedIndex = cboLo.Items.Count - 1;
			// Created first so GetFiles below has a folder to list.
			Directory.CreateDirectory(OpenSaveTemplate.Folder);
			cboMau.Items.AddRange(Directory.GetFiles(OpenSaveTemplate.Folder, "*" + OpenSaveTemplate.Ext).Select(f => (object)Path.GetFileNameWithoutExtension(f)).ToArray());
			DataTable sub = DbConnect.Select("Select filemau From Subject Where SubjectNbr=@0", PublicVars.CurPaperInfo.Nbr);
			// Preselects the template saved for this subject by bnScan_Click; with no subject row
			// the name is "" and IndexOf gives -1.
			cboMau.SelectedIndex = cboMau.Items.IndexOf(Path.GetFileNameWithoutExtension(sub.Rows.Count > 0 ? sub.Rows[0][0].AsString() : ""));
			if (cboMau.SelectedIndex < 0 && cboMau.Items.Count > 0) cboMau.SelectedIndex = 0;
		}

		/// <summary>
		/// Folder of the subject's scanned batches, one sub-folder a batch (PaperScan puts the pages there).
		/// </summary>
		public static string ScanDir
		{
			// One folder per subject under ExamDir, holding one sub-folder per batch.
			get { return Path.Combine(PublicVars.ExamDir, PublicVars.CurPaperInfo.Nbr); }
		}

		/// <summary>
		/// The sheet images of a folder in the order of their names.
		/// </summary>
		public static string[] Images(string dir)
		{
			string[] ext = { ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff", ".png" };
			// Extensions are matched lower-cased, and the ordinal sort keeps the zero-padded names
			// from PaperScan (00001, 00002, ...) in copy order.
			return Directory.GetFiles(dir).Where(f => ext.Contains(Path.GetExtension(f).ToLower())).OrderBy(f => f, StringComparer.Ordinal).ToArray();
		}

		/// <summary>
		/// Reads the pages in dir, as many a sheet as the template has, and writes a line a sheet: Err, Pages, STT,
		/// the first page's file, the fields read. The .log names the template and the folder.
		/// </summary>
		public static int Scan(string tplFile, string dir, string resultFile, Action<int, int> step = null)
		{
			Common.LoadCommonParams();
			McTemplate tpl = (McTemplate)new XmlSerializationManager().DeSerialize(tplFile);
			ScannerUtils util = new ScannerUtils(tpl);
			DataTable t = util.CreateTableResult();
			string[] files = Images(dir);
			// count is the ceiling of files over pages: 7 images on a 2-page template give (7+1)/2
			// = 4 sheets, the last with one page.
			int pages = tpl.Pages.Count, n = 0, count = (files.Length + pages - 1) / pages;
			using (StreamWriter w = new StreamWriter(resultFile))
				for (; n < count; n++)
				{
					ErrorCode err = ErrorCode.None;
					string fields = "";
					// The second bound stops at the last file, so a short final sheet reads only
					// the pages it has.
					for (int p = 0; p < pages && n * pages + p < files.Length; p++)
					{
						// PrepareExec reports through the static ErrCode, so it is cleared before
						// each page; err keeps the first non-None code of the sheet.
						PubVars.ErrCode = ErrorCode.None;
						fields += new PrepareExec(new LockBitmap(files[n * pages + p]), new PageParams(tpl.Pages[p], util.GetStartFieldIdx(p))).ScanResult(t.NewRow());
						if (err == ErrorCode.None) err = PubVars.ErrCode;
					}
					// Columns are error code (width 2), template page count (2), sheet number (6),
					// first page's file name (left-aligned, 30), then the fields. bnView_Click
					// finds the sheet's images again by that file name.
					w.WriteLine("{0,2}{1,2}{2,6} {3,-30} {4}", (int)err, pages, n + 1, Path.GetFileName(files[n * pages]), fields);
					if (step != null) step(n + 1, count);
				}
			// Cleared so the last page's error does not stay in the shared static for later
			// callers.
			PubVars.ErrCode = ErrorCode.None;
			File.WriteAllLines(resultFile + ".log", new[] { "Template=" + tplFile, "Directory=" + dir });
			// n equals count once the loop ends.
			return n;
		}

		/// <summary>
		/// Before a batch is imported: its rows imported earlier are removed; the new rows are numbered after the last one.
		/// </summary>
		public static int PrepareLocham(string locham)
		{
			// ifnull maps a null locham to '', so an empty batch name also removes rows that have
			// no batch.
			foreach (SubSubject ss in PubFuncs.ChildListSubject())
				DbConnect.ExecSql("Delete From baithi Where mamon=@0 And ifnull(locham,'')=@1", ss.Nbr, locham);
			// The maximum is taken over the whole table, not only this subject, and is 0 when the
			// table is empty.
			return DbConnect.Select("Select ifnull(max(mautin),0) From baithi").Rows[0][0].ParseInt();
		}

		private void bnScan_Click(object sender, EventArgs e)
		{
			string lo = cboLo.Text.Trim();
			if (lo == "" || cboMau.SelectedIndex < 0 || !Directory.Exists(Path.Combine(ScanDir, lo)))
			{
				MsgBox.Show("Chọn lô chấm đã quét và mẫu nhận dạng!", PubVars.ProNameBrief);
				return;
			}
			string tpl = Path.Combine(OpenSaveTemplate.Folder, cboMau.Text + OpenSaveTemplate.Ext);
			// The name is <subject>_<batch>.txt in ExamDir, so scanning the same batch again
			// overwrites the earlier result.
			resultFile = Path.Combine(PublicVars.ExamDir, PublicVars.CurPaperInfo.Nbr + "_" + lo + ".txt");
			// Stores the template name for the subject; the constructor reads it back to preselect
			// it next time.
			DbConnect.ExecSql("Update Subject Set filemau=@0 Where SubjectNbr=@1", Path.GetFileName(tpl), PublicVars.CurPaperInfo.Nbr);
			Cursor = Cursors.WaitCursor;
			// Scan runs on the UI thread, so DoEvents inside the callback lets the bar repaint
			// between sheets.
			int n = Scan(tpl, Path.Combine(ScanDir, lo), resultFile, (i, all) => { bar.Maximum = all; bar.Value = i; Application.DoEvents(); });
			Cursor = Cursors.Default;
			ShowResult();
			MsgBox.Show(string.Format("Đã nhận dạng {0} bài thi.\nKết quả: {1}", n, resultFile), PubVars.ProNameBrief);
		}

		private void ShowResult()
		{
			DataTable t = OpenFile.Open(resultFile);
			// A null table leaves the grid as it was.
			if (t != null) grid.DataSource = t;
		}

		private void bnView_Click(object sender, EventArgs e)
		{
			if (grid.CurrentRow == null || !(grid.CurrentRow.DataBoundItem is DataRowView)) return;
			DataRow r = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
			// The image list is rebuilt from the folder named in the .log; from the row's
			// SourceFile it takes as many files as the row's Pages value.
			string[] files = Images(Common.ReadSetting("Directory", resultFile + ".log"));
			int i = Array.FindIndex(files, f => Path.GetFileName(f) == r["SourceFile"].AsString());
			if (i < 0) return;
			using (ViewForm v = new ViewForm { ListFiles = files.Skip(i).Take(r["Pages"].ParseInt()).ToArray(), Template = Common.ReadSetting("Template", resultFile + ".log") })
			{
				// Runs the whole-page view once the dialog is on screen.
				v.Shown += (s, a) => v.Designer.WholePageEvent(null, null);
				v.ShowDialog(this);
			}
		}
	}
}
