/*
 * Flags handed to each tool's UpdateTool to say which parts to refresh. Every flag starts false,
 * so callers set only what changed. For example, the property grid's visibility handler sets Init
 * and SelectionChange.
 */
namespace SelvaRa.Scanner.Define.Forms
{
	public class MainToolArgs
	{
		private bool documentChanged;
		private bool init;
		private bool selectionChange;
		private bool updateActions;
		private bool updateErrorList;
		private bool updateScrolls;
		private bool updateView;

		public MainToolArgs()
		{
			updateErrorList = false;
			documentChanged = false;
			selectionChange = false;
			updateView = false;
			updateActions = false;
			updateScrolls = false;
			init = false;
		}

		public bool DocumentChanged
		{
			get
			{
				return documentChanged;
			}
			set
			{
				documentChanged = value;
			}
		}

		/// <summary>
		/// In MainPropertyGrid, Init triggers both the object-list rebuild and the selection sync.
		/// </summary>
		public bool Init
		{
			get
			{
				return init;
			}
			set
			{
				init = value;
			}
		}

		public bool SelectionChange
		{
			get
			{
				return selectionChange;
			}
			set
			{
				selectionChange = value;
			}
		}

		public bool UpdateActions
		{
			get
			{
				return updateActions;
			}
			set
			{
				updateActions = value;
			}
		}

		public bool UpdateErrorList
		{
			get
			{
				return updateErrorList;
			}
			set
			{
				updateErrorList = value;
			}
		}

		public bool UpdateScrolls
		{
			get
			{
				return updateScrolls;
			}
			set
			{
				updateScrolls = value;
			}
		}

		public bool UpdateView
		{
			get
			{
				return updateView;
			}
			set
			{
				updateView = value;
			}
		}
	}
}
