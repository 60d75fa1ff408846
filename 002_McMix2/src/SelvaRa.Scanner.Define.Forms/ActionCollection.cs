using System.Collections;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner.Define.Forms
{
	public class ActionCollection : CollectionBase
	{
		public Action Add(Action action)
		{
			List.Add(action);
			return action;
		}

		public Action this[string name]
		{
			get
			{
				foreach (Action a in List)
					if (a.Name == name) return a;
				return null;
			}
		}

		/// <summary>
		/// Takes each action's text and tool tip from the section of the localization file (ids: name, name + "ToolTip");
		/// the file named by the StringFile setting is loaded on the first call.
		/// </summary>
		public void Localize(string section)
		{
			LocalizationManager.Register();
			foreach (Action a in List)
			{
				a.Text = LocalizationManager.GetString(section, a.Name, a.Text, true);
				a.ToolTip = LocalizationManager.GetString(section, a.Name + "ToolTip", a.ToolTip, true);
			}
		}
	}
}
