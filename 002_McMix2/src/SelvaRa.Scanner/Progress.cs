using System;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// Recognition of scanned sheets (issue 12; not written yet): only what the designer's MainForm names.
	/// </summary>
	public class Progress : Form
	{
		public bool Continued;

		public Progress() {}
		public Progress(string resultFile) {}

		/// <summary>Lô chấm mới: bỏ các bài đã import của lô cùng tên, trả về số thứ tự (mautin) lớn nhất còn lại</summary>
		public static int PrepareLocham(string locham)
		{
			int max = 0;
			foreach (SubSubject ss in PubFuncs.ChildListSubject())
			{
				DbConnect.ExecSql("Delete From baithi Where mamon=@0 And ifnull(locham,'')=@1 And ifnull(xoa,0)<>1", ss.Nbr, locham);
				max = Math.Max(max, DbConnect.Select("Select max(mautin) From baithi Where mamon=@0", ss.Nbr).Rows[0][0].ParseInt());
			}
			return max;
		}
	}
}
