using System.Collections;
using System.Drawing;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner
{
	/// <summary>
	/// What recognition needs of one template page: its fields, its registration marks, the number of its first field.
	/// </summary>
	public class PageParams
	{
		public enum Mark { None, Left, Right, Both }

		public IList ListFields;
		public Mark MarkType;
		public Point LeftMark, RightMark, BottMark, DiffSize;
		public int StartIndex;

		public PageParams(McPage page, int startIndex)
		{
			ListFields = page.Controls;
			MarkType = (Mark)page.MarkType;
			LeftMark = page.LeftMark;
			RightMark = page.RightMark;
			BottMark = page.BottMark;
			StartIndex = startIndex;
		}

		/// <summary>
		/// Characters the page's fields give in a result line.
		/// </summary>
		public int TotalFieldLength()
		{
			int n = 0;
			foreach (McField f in ListFields) n += f.Number * (f.Type == TypeAnswer.So2chuso ? 2 : 1) + f.BlankNumber;
			return n;
		}
	}
}
