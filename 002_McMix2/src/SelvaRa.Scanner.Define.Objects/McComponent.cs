using System.ComponentModel;

namespace SelvaRa.Scanner.Define.Objects
{
	/// <summary>
	/// Base of the template objects: a stored name and property change notification.
	/// </summary>
	public class McComponent
	{
		private string name = string.Empty;

		public event PropertyChangedEventHandler PropertyChanged;

		[Browsable(false), Stored(StoredModes.Value)]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
