using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// The designer as seen by the property grid: property edits are reported here for undo.
	/// </summary>
	public interface IMcMainService
	{
		McControl ReportControl { get; }
		void ObjectBindingChanged(object component, string name, string oldValue, string newValue);
		void ObjectPropertyChanged(object component, string name, object oldValue, object newValue);
	}
}
