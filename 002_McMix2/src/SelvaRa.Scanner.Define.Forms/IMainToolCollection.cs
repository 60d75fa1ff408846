/*
 * Holds IMainTool panels in a CollectionBase, with typed Add and Remove methods.
 */
using System.Collections;

namespace SelvaRa.Scanner.Define.Forms
{
	public class IMainToolCollection : CollectionBase
	{
		public IMainTool Add(IMainTool tool)
		{
			List.Add(tool);
			return tool;
		}

		public void Remove(IMainTool tool)
		{
			List.Remove(tool);
		}
	}
}
