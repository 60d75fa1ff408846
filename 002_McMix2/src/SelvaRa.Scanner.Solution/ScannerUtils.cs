using System.Data;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Solution
{
	/// <summary>
	/// Layout of the recognition results of a template: one column per field, numbered across the pages.
	/// </summary>
	public class ScannerUtils
	{
		private readonly McTemplate template;

		public ScannerUtils(McTemplate template)
		{
			this.template = template;
		}

		/// <summary>
		/// Number of the first field of a page among all the template's fields.
		/// </summary>
		public int GetStartFieldIdx(int page)
		{
			int n = 0;
			for (int i = 0; i < page; i++) n += template.Pages[i].Controls.Count;
			return n;
		}

		public DataTable CreateTableResult()
		{
			DataTable t = new DataTable("Result");
			foreach (string c in new[] { "Err", "STT", "SourceFile", "Diff" }) t.Columns.Add(c, typeof(string));
			t.Columns.Add("Pages", typeof(int));
			for (int i = 0; i < GetStartFieldIdx(template.Pages.Count); i++) t.Columns.Add("Field" + i, typeof(string));
			return t;
		}
	}
}
