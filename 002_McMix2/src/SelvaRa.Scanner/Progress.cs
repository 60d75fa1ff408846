using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// "Quét nhận dạng" (the recognition of a batch joins with PrepareExec): the subject's scanned batches and the
	/// numbering of an imported batch.
	/// </summary>
	public class Progress : Form
	{
		public bool Continued;

		public Progress() {}
		public Progress(string resultFile) {}

		/// <summary>
		/// Folder of the subject's scanned batches, one sub-folder a batch (PaperScan puts the pages there).
		/// </summary>
		public static string ScanDir
		{
			get { return Path.Combine(PublicVars.ExamDir, PublicVars.CurPaperInfo.Nbr); }
		}

		/// <summary>
		/// The sheet images of a folder in the order of their names.
		/// </summary>
		public static string[] Images(string dir)
		{
			string[] ext = { ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff", ".png" };
			return Directory.GetFiles(dir).Where(f => ext.Contains(Path.GetExtension(f).ToLower())).OrderBy(f => f, StringComparer.Ordinal).ToArray();
		}

		/// <summary>
		/// Before a batch is imported: its rows imported earlier are removed; the new rows are numbered after the last one.
		/// </summary>
		public static int PrepareLocham(string locham)
		{
			foreach (SubSubject ss in PubFuncs.ChildListSubject())
				DbConnect.ExecSql("Delete From baithi Where mamon=@0 And ifnull(locham,'')=@1", ss.Nbr, locham);
			return DbConnect.Select("Select ifnull(max(mautin),0) From baithi").Rows[0][0].ParseInt();
		}
	}
}
