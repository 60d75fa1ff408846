/*
 * Provides an interactive editor for a multi-page scanning template, an McTemplate whose McPages
 * hold McField regions over a page image. The ViewController draws the current page into paintBox.
 * Mouse input goes to the active MainMouseMode, and keys nudge fields, pan, zoom or delete. Named
 * Actions and context-menu items trigger open, save, copy, paste, undo and page commands. Each
 * edit is recorded as a Command, and BeginCommand/EndCommand nesting groups related edits into one
 * undo step. UpdateView is the shared refresh path, and saving first validates images, overlaps
 * and marks, then copies images, renumbers fields and computes darkness baselines before writing
 * XML.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.IO;

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ElteLor.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Define.Util;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Tools;
using SelvaRa.Scanner.Tools.GraphicTools;
using SelvaRa.Scanner;
using McScanner;

using SelvaRa.Common;
using SelvaRa.Scanner.Commands;

using IContainerControl = SelvaRa.Scanner.Define.Objects.IContainerControl;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// GetService returns this control for both IMcMainService and IMeasureUnitService, so objects
	/// that query the provider reach this designer.
	/// </summary>
	[ToolboxBitmap(typeof(McDesigner),"ReportDesigner.bmp")]
	public class McDesigner : UserControl, IMcMainService, IServiceProvider,  IMeasureUnitService
	{
		private Action	aboutAction;
		private Action	actualSizeAction;
		private Action	copyObjectsAction;
		private Action	deleteObjectsAction;
		private Action	deletePageAction;
		private ActionCollection	actions = new ActionCollection();
		private Action	addPageAction;
		private Action	newDocumentAction;
		private Action	openAction;
		private ControlLocalizer cl;
		/// <summary>
		/// Undo/redo history; its Position and IsModified state drive DocumentChanged notifications
		/// and the Save action.
		/// </summary>
		private CommandStack	commands = new CommandStack();
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Open group while BeginCommand nesting is above zero; AddCommand routes into it instead
		/// of the stack.
		/// </summary>
		private CompositeCommand	compositeCommnad;
		private MainPageTab		designerPageTab;
		private string		docFileName = string.Empty;
		private McTemplate		document;
		/// <summary>
		/// Blank field prepared in DragEnter and handed to AddMouseMode on drop; null means the
		/// current drag carries no McDragData.
		/// </summary>
		private McField			dragTextBox;
		private System.Windows.Forms.HelpProvider	helpProvider;
		private HRuler hRuler;
		private System.Windows.Forms.HScrollBar	hScrollBar;
		/// <summary>
		/// Nesting depth of BeginCommand calls; the group is pushed and cleared only when it
		/// returns to zero.
		/// </summary>
		private int	inCommand;
		/// <summary>
		/// Stack position seen at the last UpdateView; starts at -1 so the first refresh always
		/// reports DocumentChanged.
		/// </summary>
		private int	lastPos = -1;
		private MainMouseMode	mouseMode = MainMouseMode.Pan;
		private MirenoContextMenu mouseModeMenu;
		/// <summary>
		/// Name-to-control map rebuilt by MakeNameList; the first control found with a name owns
		/// it.
		/// </summary>
		private Hashtable		nameList = new Hashtable();
		/// <summary>
		/// Controls whose name was already taken during the last MakeNameList walk; RenameBadNames
		/// gives them fresh names.
		/// </summary>
		private ArrayList		badNames = new ArrayList();
		/// <summary>
		/// Marks a document not yet written to its file, so IsModified stays true even with an
		/// empty undo history.
		/// </summary>
		private bool			newFile;
		private System.Windows.Forms.Splitter pageTabSplitter;
		private Action	pageWidthAction;
		private Action	panModeAction;
		private Action	redoAction;
		private Action	saveAction;
		private Action	saveAsAction;
		private Action	selectModeAction;
		public PaintBox paintBox;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private MenuItem copyMenuItem;
		private MenuItem panPopUpMenuItem;
		private Action	pasteObjectsAction;
		private Action	showGridAction;
		private Action	showRulersAction;
		private Action	snapToGridAction;
		private Action	undoAction;
		/// <summary>
		/// Pending property edits from ObjectPropertyChanged, gathered until the next UpdateView
		/// pushes them as one undo step.
		/// </summary>
		private CompositeCommand	propsUpdate;
		private SelectionGroup	selection = new SelectionGroup();
		private MenuItem addMenuItem;
		private Action	wholePageAction;
		private Action	zoomInModeAction;
		private Action	zoomOutModeAction;
		/// <summary>
		/// Point of the last paintBox press, reused by addMenuItem_Click to replay a click there.
		/// </summary>
		private Point location = Point.Empty;
		private bool	showRulers = false;
		/// <summary>
		/// Percent values for the zoom menu; each yields an action named "Zoom" plus the number,
		/// which ZoomEvent parses back.
		/// </summary>
		private int[]	standardZooms = {25, 50, 75, 100, 125, 150, 200, 300, 500};
		private IMainToolCollection	tools = new IMainToolCollection();
		/// <summary>
		/// Flags collected between refreshes and delivered to every tool by UpdateTools, which then
		/// replaces the instance.
		/// </summary>
		private MainToolArgs	toolsArgs = new MainToolArgs();
		private ToolTip		toolTip;
		private ViewController	viewController;
		public bool			ShowContextMenu = true;
		private VRuler vRuler;
		private System.Windows.Forms.VScrollBar	vScrollBar;
		private MenuItem pasteMenuItem;
		/// <summary>
		/// Right-click point in paintBox coordinates, used to place a single control pasted from
		/// the context menu.
		/// </summary>
		private Point pasteLoc = Point.Empty;
		/// <summary>
		/// Set only by the context-menu paste so PasteFromClipboard places the control at pasteLoc;
		/// cleared after every paste attempt.
		/// </summary>
		private bool pasteMenu = false;
		private MirenoContextMenu zoomMenu;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem3;
		private MenuItem changeImageMenuItem;
		private MenuItem deleteMenuItem;

		
		#region Constructors
		/// <summary>
		/// Order matters: InitDesigner hooks events on controls that InitializeComponent creates.
		/// PrepareActions must also run before ResetView, because the refresh ResetView starts
		/// reads actions by name.
		/// </summary>
		public McDesigner()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.SetStyle(ControlStyles.Selectable, true); // needed for the mouse wheel event to work

			InitDesigner();
			PrepareActions();

			ResetView();

			MirenoGraphicMenu gpm = new MirenoGraphicMenu();
			// The menu font is overridden only when the configured code table matches this value;
			// both context menus are then styled by the same helper.
			if (StringFunctions.LowerCase(SelvaRa.Scanner.Define.Util.PubVars.CodeTable) == "abc")
				gpm.Font = new Font("_tahoma",8);
			gpm.Init(this.mouseModeMenu);
			gpm.Init(this.zoomMenu);

		}
		#endregion
		
		#region Properties
		public ActionCollection Actions 
		{
			get {return actions;}
		}

		[Browsable(false)]
		public virtual McPage CurrentPage
		{
			// Indexes Pages with the ViewController's page number, so the two must stay in range
			// together.
			get 
			{
				if (Document == null) {return null;}
				else {return Document.Pages[PageNumber];}
			}
		}

		[Browsable(false)]
		public virtual McTemplate Document 
		{
			get{return document;}
			set 
			{
				// Assigning the same instance does nothing; a different one rebuilds the view,
				// clearing undo history and selection through ResetView.
				if (!(document == value))
				{
					document = value;
					ResetView();
				}
			}
		}

		internal bool GridEnabled 
		{
			get
			{
				if (Document == null) {return false;}
				else {return Document.SnapToGrid == Bool.Yes;}
			}
		}

		internal bool GridShowed 
		{
			get
			{
				if (Document == null) {return false;}
				else {return Document.ShowGrid == Bool.Yes;}
			}
		}

		internal float GridStep 
		{
			get
			{
				// 0.2 is the fallback step when no document is loaded; paintBox_KeyDown also uses
				// this value as the pan distance for plain arrow keys.
				if (Document == null) {return 0.2f;}
				else {return Document.GridStep;}
			}
		}

		[Browsable(false)]
		public bool IsModified 
		{
			get 
			{
				// True when the command stack holds unsaved changes or the document was never
				// saved to a file.
				if (commands.IsModified()) {return true;}
				else {return newFile;}
			}
		}

		[Browsable(false), DefaultValue(typeof(PanMouseMode), "Pan")]
		internal MainMouseMode MouseMode 
		{
			get{return mouseMode;}
			set 
			{
				// The designer is attached to the result of Clone rather than to the passed value,
				// so the shared MainMouseMode instances are handed in as they stand.
				if (!(mouseMode == value)) 
				{
					mouseMode = (MainMouseMode)value.Clone();
					mouseMode.Designer = this;
					UpdateView();
				}
			}
		}

		[Browsable(false)]
		internal Hashtable NameList 
		{
			// Rebuilt on every read by walking all pages, so repeated reads each cost a full tree
			// walk.
			get 
			{
				MakeNameList();
				return nameList;
			}
		}

		Unit IMeasureUnitService.MeasureUnit 
		{
			get 
			{
				if (Document != null) {return Document.MetricUnit;}
				else {return Unit.Millimeter;}
			}
		}

 		McControl IMcMainService.ReportControl 
 		{
 			get 
 			{
 				return Selection.Main;
 			}
 		}

		[Browsable(false)]
		public int PageNumber 
		{
			get{return ViewController.PageNumber;}
			set
			{
				// Switching pages selects the new page itself and flags a selection change for the
				// tools.
				if (PageNumber != value) 
				{
					ViewController.PageNumber = value;
					Selection.SelectedObject = CurrentPage;
					toolsArgs.SelectionChange = true;
					UpdateView();
				}
			}
		}

		[Browsable(false)]
		public SelectionGroup Selection 
		{
			get{return selection;}
		}


		[DefaultValue(true)]
		public bool ShowRulers
		{
			get{return showRulers;}
			set
			{
				// Both rulers always share one visibility state.
				if (showRulers != value) 
				{
					showRulers = value;
					vRuler.Visible = ShowRulers;
					hRuler.Visible = ShowRulers;
				}
			}
		}

		[Browsable(false)]
		public IMainToolCollection Tools 
		{
			get {return tools;}
		}

		[Category("Behavior")]
		internal ViewController ViewController 
		{
			get{return viewController;}
			set 
			{
				// Null is rejected. The NeedInvalidate subscription moves from the old controller
				// to the new one, so only the current controller triggers repaints.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (!(value == viewController))
				{
					if (viewController != null) {viewController.NeedInvalidate -= new EventHandler(InvalidatePaintBox);}
					viewController = value;
					if (viewController != null) {viewController.NeedInvalidate += new EventHandler(InvalidatePaintBox);}
					UpdateView();
				}
			}
		}

		[Browsable(false)]
		public Zoom Zoom
		{
			get{return ViewController.Zoom;}
			set{ViewController.Zoom = value;}
		}
		#endregion



		private void ActualSizeEvent(object sender, EventArgs e) 
		{
			ViewController.Zoom = new Zoom(1f);
		}

		/// <summary>
		/// Records a change the caller has already applied. Inside a BeginCommand/EndCommand pair
		/// it joins the open group; otherwise it goes straight onto the stack.
		/// </summary>
		internal void AddCommand(Command cmd) 
		{
			if (compositeCommnad == null) 
			{
				commands.Add(cmd);
			}
			else
			{
				Command c = compositeCommnad.Commands.Add(cmd);
			}
		}

		/// <summary>
		/// Depth-first walk: a name already present sends the control to badNames, so with two
		/// fields both named "mcField1" on one page the later one is queued for renaming. Nested
		/// containers are checked by the recursive call.
		/// </summary>
		private void AddNames(McControl inContainer) 
		{
			IContainerControl ic = inContainer as IContainerControl;
			if (nameList.Contains(inContainer.Name))
			{
				badNames.Add(inContainer);
			}
			else
			{
				nameList.Add(inContainer.Name, inContainer);
			}

			if (ic != null) 
			{
				foreach (McControl c in ic.Controls) 
				{
					if (c is IContainerControl) 
					{
						AddNames(c);
					}
					else
					{
						if (!nameList.Contains(c.Name))
						{
							nameList.Add(c.Name, c);
						}
						else
						{
							badNames.Add(c);
						}
					}
				}
			}
		}

		/// <summary>
		/// The name comes from the type name with its first letter lowercased, so "McPage" becomes
		/// "mcPage" and GetNewName appends the first free number, such as "mcPage2". The page is
		/// added before recording, and the add plus the page switch form one undo step.
		/// </summary>
		public void AddPage() 
		{
			int oldPage = PageNumber;
			McPage p = new McPage("");

			if (!p.CreateError)
			{
				p.Name = GetNewName(StringFunctions.LowerCase(p.GetType().Name.Substring(0,1))+ p.GetType().Name.Substring(1));
				p.PageOrder = Document.Pages.Count;
				McPage page = Document.Pages.Add(p);
				BeginCommand();
				AddCommand(new AddCommand(p, Document.Pages, Document.Pages.Count-1));
				AddCommand(new ChangePropertyCommand(this, "PageNumber", Document.Pages.Count-1, oldPage));
				EndCommand();
				PageNumber = Document.Pages.Count - 1;
			}
		}

		private void AddPageEvent(object sender, EventArgs e) 
		{
			AddPage();
		}

		public void AttachDocument(string  fileName, McTemplate document) 
		{
			docFileName = fileName;
			Document = document;
		}

		/// <summary>
		/// Only the outermost call creates the group; inner calls just raise the depth.
		/// </summary>
		internal void BeginCommand() 
		{
			if (compositeCommnad == null) 
			{
				compositeCommnad = new CompositeCommand();
			}
			inCommand++;
		}

		/// <summary>
		/// Records a reorder as a delete at oldPos plus an add at the control's current index, so
		/// the control must already be in its new position.
		/// </summary>
		private void ChageZOrderCommand(McControl r, int oldPos) 
		{
			BeginCommand();
			AddCommand(new DeleteCommand(r, ((r.Parent as IContainerControl).Controls), oldPos));
			AddCommand(new AddCommand(r, ((r.Parent as IContainerControl).Controls), GetReportControlPos(r)));
			EndCommand();

			UpdateView();
		}

		private void CheckDocument() 
		{
			if (Document == null) 
			{
				throw new InvalidOperationException("Document is null.");
			}
		}

		/// <summary>
		/// Returns true when the name is not used anywhere in the document.
		/// </summary>
		internal bool CheckExistName(string objectName) 
		{
			MakeNameList();
			return (!nameList.Contains(objectName));
		}

		/// <summary>
		/// Compares every ordered pair of fields directly on the same page and keeps pairs whose
		/// intersection is at least 2 wide and over 2 high. Both members of an overlapping pair are
		/// returned, and a field overlapping two others appears twice.
		/// </summary>
		private List<McField> checkFieldOverlap()
		{
            var intersects = from McPage p in Document.Pages
            from f1 in p.Controls.OfType<McField>()
            from f2 in p.Controls.OfType<McField>()
            let rec = RectangleF.Intersect(new RectangleF(f1.Location, f1.Size), new RectangleF(f2.Location, f2.Size))
            where f1 != f2 && rec.Size.Width >= 2 && rec.Height > 2
            select f1;

            List<McField> inters = new List<McField>();
            inters.AddRange(intersects);
			return inters;
		}
		/// <summary>
		/// Returns true if the save is done or if the question is not answered with cancel, otherwise false.
		/// </summary>
		public bool CheckSaveDocument() 
		{
			// Returns true when there is nothing to save, on No, or after a successful save. Yes
			// first checks that every page image loads and returns false on the first failure. The
			// result then reflects IsModified after saving, so an abandoned save gives false.
			if (!IsModified || Document == null) 
			{
				return true;
			} 
			else 
			{
				DialogResult w = ElteLor.Windows.Forms.MsgBox.Show("Mẫu chưa lưu, có lưu lại?", 
                                                                    SelvaRa.Scanner.Define.Util.PubVars.ProNameBrief, 
                                                                    ElteLor.Windows.Forms.MsgBoxButton.YesNoCancel, 
                                                                    ElteLor.Windows.Forms.MsgBoxIcon.Question);
				if (w == DialogResult.Yes) 
				{
					foreach (McPage p in Document.Pages) 
					{
					try{
						LockBitmap lb = new LockBitmap(p.ImageFile);
					} catch {
						ElteLor.Windows.Forms.MsgBox.Show("File ảnh bị lỗi " +p.ImageFile + "\nChọn file ảnh từ 256 màu trỏ lên!");
						return false;
						}

					}

					SaveDocument();
					return !IsModified;
				} 
				else 
				{
					return w != DialogResult.Cancel;
				}
			}
		}

		/// <summary>
		/// Runs when the localizer applies texts; action captions are relocalized and tools are
		/// told the selection changed so they reread labels.
		/// </summary>
		private void cl_Localize(object sender, EventArgs e) 
		{
			LocalizeTexts();
			toolsArgs.SelectionChange = true;
			UpdateView();
		}

		private void CopyObjectsEvent(object sender, EventArgs e) 
		{
			CopyToClipboard();
		}

		/// <summary>
		/// Puts the main selection into an McClipboard, serializes it to XML and places the text on
		/// the clipboard; PasteFromClipboard reads that same format back.
		/// </summary>
		private void CopyToClipboard() 
		{
			if (Selection.IsEmpty) 
			{
				return;
			} 

			McClipboard cpb = new McClipboard();
			foreach (McControl r in Selection.MainSelection) 
			{
				McControl r1 = cpb.Controls.Add(r);
			}

			using(StringWriter ms = new StringWriter())
			{
				XmlSerializationManager xsm = new XmlSerializationManager();
				xsm.Serialize(cpb, ms);
				Clipboard.SetDataObject(StringFunctions.AsString(ms.GetStringBuilder()));
			}
		}

		private void DeleteObjectsEvent(object sender, EventArgs e) 
		{
			DeleteSelectedObjects();
		}

		/// <summary>
		/// Remove the current page from the Document
		/// Previous page on the left will be displayed if available
		/// </summary>
		public void DeletePage() 
		{
			if (Document.Pages.Count == 1) 
			{
				throw new Exception("Don't delete last page in document");
			}
			int oldPage = PageNumber;
 			int orderInd = Document.Pages[PageNumber].PageOrder;
			McPage page = Document.Pages[PageNumber];
			Document.Pages.RemoveAt(PageNumber);
			if (PageNumber > Document.Pages.Count - 1) 
			{
				PageNumber = Document.Pages.Count - 1;
			} 
			foreach (McPage p in Document.Pages) 
			{
				if (p.PageOrder > orderInd ) p.PageOrder--;
			}

			BeginCommand();
			AddCommand(new ChangePropertyCommand(this, "PageNumber", PageNumber, oldPage));
			AddCommand(new DeleteCommand(page, Document.Pages, oldPage));
			EndCommand();
			Selection.SelectedObject = Document.Pages[PageNumber];

			toolsArgs.SelectionChange = true;
			UpdateView();
		}

		private void DeletePageEvent(object sender, EventArgs e) 
		{
			DeletePage();
		}

		/// <summary>
		/// Throws on an empty selection, and pages in it are skipped. For each removed field,
		/// higher field numbers on its page shift down by one: numbers 0 to 4 with 2 deleted leave
		/// 3 and 4 as 2 and 3. Each removal records its index so undo can reinsert it there.
		/// </summary>
		public void DeleteSelectedObjects()
		{
			if (Selection.IsEmpty) 
			{
				throw new InvalidOperationException("Selection is empty");
			}
			BeginCommand();
			McPage pg;
			int pos;
			foreach (McControl r in Selection.MainSelection) 
			{
				if (!(r is McPage)) {
					pg = (r.Parent as McPage);
					pos = pg.Controls.IndexOf(r);
					pg.Controls.RemoveAt(pos);
					foreach (McControl c in pg.Controls)
					{
						if ((c as McField).FieldNum > (r as McField).FieldNum)
							(c as McField).FieldNum--;
					}
					AddCommand(new DeleteCommand(r, pg.Controls, pos));
				}				
			}
			EndCommand();
			Selection.SelectedObject = Document.Pages[PageNumber];
			toolsArgs.SelectionChange = true;
			toolsArgs.DocumentChanged = true;
			toolsArgs.UpdateView = true;
			UpdateView();
		}

		/// <summary>
		/// Only reacts when the tab differs from the current page, which avoids a loop when
		/// UpdatePageTabs sets the tab index.
		/// </summary>
		private void designerPageTab_IndexChanged(object sender, System.EventArgs e)
		{
			if (PageNumber != designerPageTab.Index) 
			{
				PageNumber = designerPageTab.Index;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Selecting the template itself lets tools show document-level properties.
		/// </summary>
		private void DocumentPropertiesEvent(object sender, EventArgs e) 
		{
			Selection.SelectedObject = Document;
			toolsArgs.SelectionChange = true;
			UpdateView();
		}

		/// <summary>
		/// Decrements the depth. At zero the group is pushed only if it holds commands, then
		/// discarded. Calls must pair with BeginCommand, or the group is never closed.
		/// </summary>
		internal void EndCommand() 
		{
			inCommand--;
			if (compositeCommnad != null && compositeCommnad.Commands.Count != 0 && inCommand == 0) 
			{
				commands.Add(compositeCommnad);
			}
			if (inCommand == 0) 
			{
				compositeCommnad = null;
			}
		}

		internal Point FromDesignerToScreen(Point p) 
		{
			return paintBox.PointToScreen(p);
		}

		/// <summary>
		/// Lowercases the first character, so an empty prefix throws from Substring. Templates get
		/// the first free numbered name, for example "field1" or "field2". Other documents get the
		/// bare prefix.
		/// </summary>
		internal string GetNewName(string prefix) 
		{
			prefix = StringFunctions.LowerCase(prefix.Substring(0,1)) + prefix.Substring(1);

			if (Document.IsTemplate) 
			{
				MakeNameList();
				for (int i = 1; i < Int32.MaxValue; i++) 
				{
					if (!nameList.ContainsKey(prefix + StringFunctions.AsString(i))) 
					{
						return prefix + StringFunctions.AsString(i);
					}
				}
			}

			return prefix;
		}

		private int GetReportControlPos(McControl control) 
		{
			IContainerControl icont = control.Parent as IContainerControl;
			return icont.Controls.IndexOf(control);
		}

		/// <summary>
		/// Double left click on the horizontal ruler toggles both rulers.
		/// </summary>
		private void hRuler_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks == 2) 
			{
				ShowRulers = !ShowRulers;
			}
		}

		/// <summary>
		/// The controller owns the scroll position; UpdateScrollBars later writes the rounded value
		/// back to the bar.
		/// </summary>
		private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			ViewController.HScrollBarPosition = e.NewValue;
		}

		/// <summary>
		/// The wheel handler is attached to the UserControl, which the Selectable style set in the
		/// constructor allows to receive wheel events.
		/// </summary>
		private void InitDesigner() 
		{
			selection.Changed += new EventHandler(SelectionChanged);

			this.MouseWheel += new MouseEventHandler(paintBox_MouseWheel);
			designerPageTab.IndexChanged += new System.EventHandler(designerPageTab_IndexChanged);

			McControl.Register();
		}

		/// <summary>
		/// Layout: panel2 fills the control and holds paintBox, the left and top rulers (hidden at
		/// start), the right scroll bar, and a bottom strip with page tabs, a splitter and the
		/// horizontal bar. Of the context-menu items, only changeImageMenuItem gets its click
		/// handler here; the rest are wired in PrepareMouseModeMenu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel2 = new System.Windows.Forms.Panel();
			this.paintBox = new SelvaRa.Scanner.Define.Forms.PaintBox();
			this.vRuler = new SelvaRa.Scanner.Define.Forms.VRuler();
			this.hRuler = new SelvaRa.Scanner.Define.Forms.HRuler();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.panel3 = new System.Windows.Forms.Panel();
			this.hScrollBar = new System.Windows.Forms.HScrollBar();
			this.pageTabSplitter = new System.Windows.Forms.Splitter();
			this.panel4 = new System.Windows.Forms.Panel();
			this.designerPageTab = new SelvaRa.Scanner.Define.Forms.MainPageTab();
			this.mouseModeMenu = new ElteLor.Windows.Forms.MirenoContextMenu();
			this.addMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.copyMenuItem = new System.Windows.Forms.MenuItem();
			this.pasteMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.deleteMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.changeImageMenuItem = new System.Windows.Forms.MenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.zoomMenu = new ElteLor.Windows.Forms.MirenoContextMenu();
			this.panPopUpMenuItem = new System.Windows.Forms.MenuItem();
			this.cl = new SelvaRa.Scanner.Tools.ControlLocalizer(this.components);
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.paintBox);
			this.panel2.Controls.Add(this.vRuler);
			this.panel2.Controls.Add(this.hRuler);
			this.panel2.Controls.Add(this.vScrollBar);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(512, 279);
			this.panel2.TabIndex = 1;
			// 
			// paintBox
			// 
			this.paintBox.AllowDrop = true;
			this.paintBox.BackColor = System.Drawing.SystemColors.GrayText;
			this.paintBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paintBox.Location = new System.Drawing.Point(24, 24);
			this.paintBox.Name = "paintBox";
			this.paintBox.Size = new System.Drawing.Size(467, 234);
			this.paintBox.TabIndex = 0;
			this.paintBox.DragOver += new System.Windows.Forms.DragEventHandler(this.paintBox_DragOver);
			this.paintBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseDown);
			this.paintBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseMove);
			this.paintBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.paintBox_DragDrop);
			this.paintBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.paintBox_DragEnter);
			this.paintBox.Resize += new System.EventHandler(this.paintBox_Resize);
			this.paintBox.Paint += new System.Windows.Forms.PaintEventHandler(this.paintBox_Paint);
			this.paintBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseUp);
			this.paintBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.paintBox_KeyDown);
			// 
			// vRuler
			// 
			this.vRuler.Divisions = 0;
			this.vRuler.Dock = System.Windows.Forms.DockStyle.Left;
			this.vRuler.FarMargin = 0F;
			this.vRuler.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.vRuler.Location = new System.Drawing.Point(0, 24);
			this.vRuler.Name = "vRuler";
			this.vRuler.NearMargin = 0F;
			this.vRuler.PageLenght = 0F;
			this.vRuler.SelectionEnd = 0F;
			this.vRuler.SelectionStart = 0F;
			this.vRuler.Size = new System.Drawing.Size(24, 234);
			this.vRuler.StartPage = 0F;
			this.vRuler.Step = 0F;
			this.vRuler.TabIndex = 5;
			this.vRuler.UnitSize = 0F;
			this.vRuler.Visible = false;
			// 
			// hRuler
			// 
			this.hRuler.Divisions = 0;
			this.hRuler.Dock = System.Windows.Forms.DockStyle.Top;
			this.hRuler.FarMargin = 0F;
			this.hRuler.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.hRuler.FreeSpace = 24;
			this.hRuler.Location = new System.Drawing.Point(0, 0);
			this.hRuler.Name = "hRuler";
			this.hRuler.NearMargin = 0F;
			this.hRuler.PageLenght = 0F;
			this.hRuler.SelectionEnd = 0F;
			this.hRuler.SelectionStart = 0F;
			this.hRuler.Size = new System.Drawing.Size(491, 24);
			this.hRuler.StartPage = 15F;
			this.hRuler.Step = 0F;
			this.hRuler.TabIndex = 4;
			this.hRuler.UnitSize = 0F;
			this.hRuler.Visible = false;
			this.hRuler.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hRuler_MouseDown);
			// 
			// vScrollBar
			// 
			this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar.Enabled = false;
			this.vScrollBar.LargeChange = 1;
			this.vScrollBar.Location = new System.Drawing.Point(491, 0);
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new System.Drawing.Size(17, 258);
			this.vScrollBar.TabIndex = 1;
			this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.hScrollBar);
			this.panel3.Controls.Add(this.pageTabSplitter);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.designerPageTab);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 258);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(508, 17);
			this.panel3.TabIndex = 0;
			// 
			// hScrollBar
			// 
			this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hScrollBar.Enabled = false;
			this.hScrollBar.LargeChange = 1;
			this.hScrollBar.Location = new System.Drawing.Point(181, 0);
			this.hScrollBar.Name = "hScrollBar";
			this.hScrollBar.Size = new System.Drawing.Size(310, 17);
			this.hScrollBar.TabIndex = 1;
			this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
			// 
			// pageTabSplitter
			// 
			this.pageTabSplitter.Location = new System.Drawing.Point(176, 0);
			this.pageTabSplitter.MinExtra = 100;
			this.pageTabSplitter.MinSize = 85;
			this.pageTabSplitter.Name = "pageTabSplitter";
			this.pageTabSplitter.Size = new System.Drawing.Size(5, 17);
			this.pageTabSplitter.TabIndex = 2;
			this.pageTabSplitter.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(491, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(17, 17);
			this.panel4.TabIndex = 0;
			// 
			// designerPageTab
			// 
			this.designerPageTab.Dock = System.Windows.Forms.DockStyle.Left;
			this.designerPageTab.Location = new System.Drawing.Point(0, 0);
			this.designerPageTab.MinTabWidth = 50;
			this.designerPageTab.Name = "designerPageTab";
			this.designerPageTab.Size = new System.Drawing.Size(176, 17);
			this.designerPageTab.TabIndex = 3;
			this.designerPageTab.Tabs = new string[] {
													"page1"};
			// 
			// mouseModeMenu
			// 
			this.mouseModeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                this.addMenuItem,
                                this.menuItem1,
                                this.copyMenuItem,
                                this.pasteMenuItem,
                                this.menuItem2,
                                this.deleteMenuItem,
                                this.menuItem3,
                                this.changeImageMenuItem});
			// 
			// addMenuItem
			// 
			this.addMenuItem.Index = 0;
			this.addMenuItem.Text = "Thêm vùng";
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// copyMenuItem
			// 
			this.copyMenuItem.Index = 2;
			this.copyMenuItem.Text = "Chép vùng";
			// 
			// pasteMenuItem
			// 
			this.pasteMenuItem.Index = 3;
			this.pasteMenuItem.Text = "Dán vùng";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 4;
			this.menuItem2.Text = "-";
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.Index = 5;
			this.deleteMenuItem.Text = "Xóa vùng";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 6;
			this.menuItem3.Text = "-";
			// 
			// changeImageMenuItem
			// 
			this.changeImageMenuItem.Index = 7;
			this.changeImageMenuItem.Text = "Thay đổi ảnh mẫu";
			this.changeImageMenuItem.Click += new System.EventHandler(this.changeImageMenuItem_Click);
			// 
			// panPopUpMenuItem
			// 
			this.panPopUpMenuItem.Index = -1;
			this.panPopUpMenuItem.Text = "Pan";
			// 
			// cl
			// 
			this.cl.Control = this;
			this.cl.Section = "McDesigner";
			this.cl.Localize += new System.EventHandler(this.cl_Localize);
			// 
			// McDesigner
			// 
			this.Controls.Add(this.panel2);
			this.Name = "McDesigner";
			this.Size = new System.Drawing.Size(512, 279);
			this.VisibleChanged += new System.EventHandler(this.ReportDesigner_VisibleChanged);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Accepts only McControl subclasses and switches to an add mode for that type, leaving
		/// placement to the next mouse gesture.
		/// </summary>
		public void InsertControl(Type type) 
		{
			if (!type.IsSubclassOf(typeof(McControl))) 
			{
				throw new ArgumentException("Type mast be derrived from ReportControl");
			}
			this.MouseMode = new AddMouseMode(type);
		}

		/// <summary>
		/// NeedInvalidate handler; marks the view for tools before the shared refresh.
		/// </summary>
		private void InvalidatePaintBox(object sender, EventArgs args) 
		{
			toolsArgs.UpdateView = true;
			InvalidatePaintBox();
		}
		
		/// <summary>
		/// Actions and tools are refreshed first, tools consuming and resetting toolsArgs. Scroll
		/// bars and rulers are then read from the controller before paintBox repaints.
		/// </summary>
		private void InvalidatePaintBox() 
		{
			UpdateActions();
			UpdateTools();
			UpdateScrollBars();
			UpdateRulers();
			paintBox.Invalidate();
		}

		/// <summary>
		/// Client size is synced first so the controller lays out for the current paintBox size.
		/// </summary>
		internal void InvalidateView() 
		{
			ViewController.ClientSize = paintBox.Size;
			ViewController.Invalidate();
		}

        private void LayoutPage(McPage p)
        {
        }

		private void LocalizeTexts() 
		{
			Actions.Localize("McDesigner");
		}

		/// <summary>
		/// Requires a loaded document; both collections are cleared so each call reflects the
		/// current tree only.
		/// </summary>
		private void MakeNameList() 
		{
			nameList.Clear();
			badNames.Clear();
			foreach (McPage p in Document.Pages) 
			{
				AddNames(p);
			}
		}

		/// <summary>
		/// Does nothing if the user cancels the save prompt or the page cannot be created. The
		/// field is written directly, bypassing the Document setter, so ResetView is called
		/// explicitly; newFile keeps IsModified true until the first save.
		/// </summary>
		public void NewDocument() 
		{	
			if (CheckSaveDocument()) 
			{
				McTemplate doc = new McTemplate();
				doc.Name = "Template";
				McPage p = new McPage("");
				if (!p.CreateError) 
				{
					p.Name = "mcPage1";
					doc.Pages.Add(p);

					document = doc;
					docFileName = string.Empty;
					newFile = true;
					ResetView();
				}
			}
		}

		private void NewDocumentEvent(object sender, EventArgs e) 
		{
			NewDocument();
		}

		/// <summary>
		/// With no document a NullViewController stands in, so ViewController is never null after
		/// ResetView.
		/// </summary>
		private ViewController NewViewController() 
		{
			if (Document != null) 
			{
				return new MainViewController(document);
			} 
			else 
			{
				return new NullViewController();
			}
		}

		void IMcMainService.ObjectBindingChanged(object component, string name, string oldValue, string newValue) 
		{
			//DO NOTHING
		}

		/// <summary>
		/// The editor has already applied the change. For Name, the old name is restored first, so
		/// MakeNameList inside CheckExistName does not find the new name on this very control and
		/// report it as taken. A name that is invalid or in use stays reverted and records nothing.
		/// Accepted edits collect in propsUpdate, not the open group, and reach the stack when
		/// UpdateView flushes it.
		/// </summary>
		void IMcMainService.ObjectPropertyChanged(object component, string name, object oldValue, object newValue) 
		{
			BeginCommand();
			try
			{
				bool fl = true;
				if (component is McControl && name == "Name") 
				{
					McControl r = component as McControl;
					string newName = (string)newValue;
					r.Name = (string)oldValue;
					if (!CheckName(newName)) 
					{
						fl = false;
					} 
					else if (!CheckExistName(newName)) 
					{
						fl = false;
					} 
					else 
					{
						r.Name = newName;
					}
				}
				if (fl) 
				{
					if (propsUpdate == null) 
					{
						propsUpdate = new CompositeCommand();
					}
					Command c = propsUpdate.Commands.Add(new ChangePropertyCommand(component, name, newValue, oldValue));
				}
			}
			finally
			{
				EndCommand();
			}
		}

		private void OpenEvent(object sender, EventArgs e) 
		{
			OpenTemplate();
		}

		/// <summary>
		/// Asks to save first. The Document setter already resets the view for a new instance;
		/// ResetView runs again after the file name and newFile are updated. Load errors are only
		/// shown.
		/// </summary>
		private void OpenTemplate() 
		{
			if (!CheckSaveDocument()) return;
			OpenSaveTemplate ost = new OpenSaveTemplate(true);
			if (ost.ShowDialog() == DialogResult.OK) 
			{
				try 
				{
					Document = (McTemplate)(new XmlSerializationManager()).DeSerialize(ost.FileName);
					docFileName = ost.FileName;
					
					newFile = false;
					ResetView();
				} 
				catch (Exception ex) 
				{
					DialogResult drs = ElteLor.Windows.Forms.MsgBox.Show(ex.Message, PubVars.ProNameBrief, 
						ElteLor.Windows.Forms.MsgBoxButton.OK, ElteLor.Windows.Forms.MsgBoxIcon.Error);
				}
			}
		}

        /// <summary>
        /// Leaves docFileName and newFile unchanged.
        /// </summary>
        public void OpenTemplate(McTemplate doc)
        {
            Document = doc;
            ResetView();
        }

		/// <summary>
		/// Uses the controller's page number, guarded against a document with no pages.
		/// </summary>
		private void PagePropertiesEvent(object sender, EventArgs e) 
		{
			if (Document != null && Document.Pages.Count > 0)
			{
				Selection.Select(Document.Pages[ViewController.PageNumber]); 
			}
			UpdateView();
		}

		private void PageWidthEvent(object sender, EventArgs e)
		{
			ViewController.Zoom = new Zoom(ZoomMode.PageWidth);
		}

		/// <summary>
		/// The drop does not place the field itself; it hands the field prepared in DragEnter to an
		/// add mode and clears dragTextBox.
		/// </summary>
		private void paintBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//---------------------------------------
			// Drop dragTextBox into the container
			//---------------------------------------

			McDragData dragData = (McDragData)(e.Data.GetData( typeof(McDragData) ));
			Point point = this.PointToClient(new Point(e.X, e.Y));
			this.MouseMode = new AddMouseMode(dragTextBox);
			dragTextBox = null;
		}

		/// <summary>
		/// Only McDragData payloads prepare a field; DragOver allows a copy only while one exists.
		/// </summary>
		private void paintBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//---------------------------------------
			// New toolbox object
			//---------------------------------------
			McDragData dragData = null;
			if (e.Data.GetDataPresent(typeof(McDragData) ))
			{
				dragData = (McDragData) e.Data.GetData(typeof(McDragData));
				dragTextBox = new McField {Text = ""};
			}
			else    // Nothing being dragged
				dragTextBox = null;
		}

		private void paintBox_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (dragTextBox != null)
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}


		/// <summary>
		/// arrowDelta is one screen pixel in document units: a ScaleFactor of 4 at zoom 1 gives
		/// 0.25. In select mode each selected control gets ProcessKey, and Tab or Shift+Tab cycles
		/// the selection when nothing moved.
		/// </summary>
		private void paintBox_KeyDown(object sender, KeyEventArgs e)
		{
			bool wasProcessed = false;
			float arrowDelta = 1f / (ViewController.ScaleFactor * ViewController.Zoom.Scale);
			if (this.MouseMode is SelectMouseMode && !Selection.IsEmpty) 
			{
				foreach (McControl c in Selection.MainSelection) 
				{
					wasProcessed |= ProcessKey(c, e);
				}
				if (!wasProcessed) 
				{
					if (e.KeyCode == Keys.Tab) 
					{
						if (e.Shift) 
						{
							Selection.Prev();
						} 
						else 
						{
							Selection.Next();
						}
					} 
				}
			}
			// Unmodified keys: Escape clears the selection or climbs to the parent of the main
			// control, and the remaining keys page, delete or zoom.
			if (!(e.Shift || e.Control || e.Alt)) 
			{
				switch (e.KeyCode) 
				{
					case Keys.Escape: 
						if (Selection.Main == null) 
						{
							Selection.Clear();
						} 
						else 
						{
							Selection.Select(Selection.Main.Parent as McControl);
						}
						break;
					case Keys.Prior: 
						ViewController.PageUp();
						break;
					case Keys.Next: 
						ViewController.PageDown();
						break;
					case Keys.End: 
						ViewController.PageEnd();
						break;
					case Keys.Home: 
						ViewController.PageHome();
						break;
					case Keys.Delete: 
						if (!Selection.IsEmpty)
							DeleteSelectedObjects();
						break;
					case Keys.Add: 
						ViewController.ZoomIn();
						break;
					case Keys.Subtract: 
						ViewController.ZoomOut();
						break;
				}
			}
			// Arrows pan only when there is nothing to move, meaning another mouse mode, an empty
			// selection or a selected page. Plain arrows pan by GridStep and Shift+arrow pans by
			// one pixel.
			if (!(this.MouseMode is SelectMouseMode) || Selection.IsEmpty || Selection.Main is McPage)
			{
				if (!(e.Shift || e.Control || e.Alt)) 
				{
					switch (e.KeyCode) 
					{
						case Keys.Left: 
	                        ViewController.PanView(GridStep, 0);
							break; 
						case Keys.Up: 
	                        ViewController.PanView(0, GridStep);
							break; 
						case Keys.Right: 
	                        ViewController.PanView(-GridStep, 0);
							break; 
						case Keys.Down: 
	                        ViewController.PanView(0,  -GridStep);
							break;
					}
				}
				else 
					if (e.Shift && !e.Control && !e.Alt) 
				{
					switch (e.KeyCode) 
					{
						case Keys.Left: 
							ViewController.PanView(arrowDelta,0);
							break; 
						case Keys.Up: 
							ViewController.PanView(0,arrowDelta);
							break; 
						case Keys.Right: 
						ViewController.PanView(-arrowDelta,0);
							break; 
						case Keys.Down: 
							ViewController.PanView(0, -arrowDelta);
							break;
					}
				}
			}
			// Only moves made by ProcessKey trigger UpdateView here.
			if (wasProcessed) 
			{
				UpdateView();
			}
		}

		/// <summary>
		/// Focusing paintBox routes later key presses to paintBox_KeyDown; the location is kept for
		/// the context-menu add.
		/// </summary>
		private void DoPaintBoxClick(MouseEventArgs e) {
			bool	f	= paintBox.Focus();
			
			location = e.Location;
			MouseMode.MouseDown(new MouseModeArgs(e, Control.ModifierKeys));
			RefreshCursor();
		}

		/// <summary>
		/// A right click with a document loaded and ShowContextMenu on opens the menu. Over a
		/// field, copy and delete are enabled and the field is selected unless it is already in the
		/// selection. Elsewhere, add and change image are enabled.
		/// </summary>
		private void paintBox_MouseDown(object sender, MouseEventArgs e)
		{
			DoPaintBoxClick(e);
			if (document != null && e.Button == MouseButtons.Right && ShowContextMenu)
			{
				McControl control = viewController.GetObjectAt(e.Location);
				pasteLoc = e.Location;
                if (!(control is McField))
                {
                    copyMenuItem.Enabled = false;
                    deleteMenuItem.Enabled = false;

                    addMenuItem.Enabled = true;
                    changeImageMenuItem.Enabled = true;
                }
                else
                {
                    addMenuItem.Enabled = false;
                    copyMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;
                    changeImageMenuItem.Enabled = false;
                    if (!selection.Selection.Contains(control))
                    {
                        selection.Clear();
                        selection.Add(control);
                    }
                }
				// Paste is enabled whenever the clipboard has any data object, whatever its
				// format.
				pasteMenuItem.Enabled = Clipboard.GetDataObject() != null;
				mouseModeMenu.Show(this.paintBox, e.Location);
			}
		}

		private void paintBox_MouseMove(object sender, MouseEventArgs e)
		{
			MouseMode.MouseMove(new MouseModeArgs(e, Control.ModifierKeys));
			RefreshCursor();
		}

		private void paintBox_MouseUp(object sender, MouseEventArgs e)
		{
			MouseMode.MouseUp(new MouseModeArgs(e, Control.ModifierKeys));
			RefreshCursor();
		}

		/// <summary>
		/// Focus first so the wheel keeps reaching this control, then the mouse mode handles it.
		/// </summary>
		private void paintBox_MouseWheel(object sender, MouseEventArgs e)
		{
			bool	f	= paintBox.Focus();		
			MouseMode.MouseWheel(new MouseModeArgs(e, Control.ModifierKeys));
		}

		/// <summary>
		/// The controller draws the page, then the mouse mode draws its overlay on top.
		/// </summary>
		private void paintBox_Paint(object sender, PaintEventArgs e)
		{
			this.ViewController.Paint(e.Graphics);
			MouseMode.Paint(e);
		}

		/// <summary>
		/// An empty size is skipped so the controller never lays out for zero area.
		/// </summary>
		private void paintBox_Resize(object sender, EventArgs e)
		{
			if (!paintBox.Size.IsEmpty) 
			{
				ViewController.ClientSize = paintBox.Size;
			}
		}

		private void PanModeEvent(object sender, EventArgs e) 
		{
			this.MouseMode = MainMouseMode.Pan;
		}

		/// <summary>
		/// Count is the field's position in creation order. Count 0 becomes the FieldNames.SBD
		/// field with Number 6 and 10 options; count 1 becomes FieldNames.Made with Number 3 and 10
		/// options. Any later field only gets 4 options. Index always mirrors the count.
		/// </summary>
		public void SetFieldDefault(int count, McField f)
		{
			f.FieldNum = count;

			if (count == 0)
			{
				f.FieldType = FieldNames.SBD;
				f.Number = 6;
				f.Options = 10;
				f.Direction = FieldDirection.Ngang;
				f.Type = TypeAnswer.Chuso;
				f.Text = "Số báo danh";
			}
			else if (count == 1)
			{
				f.FieldType = FieldNames.Made;
				f.Number = 3;
				f.Options = 10;
				f.Direction = FieldDirection.Ngang;
				f.Type = TypeAnswer.Chuso;
				f.Text = "Mã đề";
			}
			else
			{
				f.Options = 4;
			}
			f.Index = count;
		}

		/// <summary>
		/// Returns quietly when the clipboard holds no text. The target container is the selected
		/// container, else the selected control's parent, else the current page. If any pasted
		/// control rejects the parent or is rejected by it, nothing is pasted and an error message
		/// is shown.
		/// </summary>
		private void PasteFromClipboard() 
		{
			IDataObject d = Clipboard.GetDataObject();
			string xml = (string)(d.GetData(typeof(string)));
			if (xml == null || xml == string.Empty) 
			{
				return;
			}
			McClipboard cpb = null;
			try 
			{
				StringReader ms = new StringReader(xml);
				cpb = (McClipboard)(new XmlSerializationManager()).DeSerialize(ms);
				IContainerControl parent = null;
				if (!Selection.IsEmpty && Selection.Main is IContainerControl) 
				{
					parent = Selection.Main as IContainerControl;
				} 
				else 
				{
					if (Selection.Main != null && Selection.Main.Parent is IContainerControl) 
					{
						parent = Selection.Main.Parent as IContainerControl;
					} 
					else 
					{
						parent = Document.Pages[PageNumber];
					}
				}
				bool fl = true;
				foreach (McControl c in cpb.Controls) 
				{
					if (!c.IsValidParent(parent as McControl) || !parent.IsValidChild(c)) 
					{
						fl = false;
						break;
					}
				}
				if (fl) 
				{
					Selection.Clear();
					BeginCommand();
					try 
					{
						// Pasted names are checked against the existing tree, so clashes land in
						// badNames and are renamed after insertion.
						MakeNameList();
						foreach (McControl r in cpb.Controls) 
						{
							AddNames(r);
						}
						McControl[] selection = new McControl[cpb.Controls.Count];
						int selectionPos = 0;
                        int s = 0;
                        // Numbering continues after the total control count of all pages: pages
                        // with 5 and 3 controls give the first pasted field number 8.
                        foreach (McPage obj in document.Pages) s += obj.Controls.Count;
						foreach (McControl c in cpb.Controls) 
						{
                            SetFieldDefault(s++, c as McField); 
							McControl c1 = parent.Controls.Add(c);
							AddCommand(new AddCommand(c, parent.Controls, parent.Controls.Count - 1));
							selection[selectionPos++] = c;
							// Only a single control pasted from the context menu moves to the
							// right-click point, converted to page coordinates.
							if (cpb.Controls.Count == 1 && pasteMenu)
							{
								c.Location = viewController.ScreenToPage(pasteLoc);
							}
						}
						RenameBadNames();
						Selection.AddRange(selection);
						cpb.Controls.Clear();
					} 
					finally 
					{
						EndCommand();
					}
				} 
				else 
				{
					ElteLor.Windows.Forms.MsgBox.Show("Tập tin mẫu bị lỗi!", PubVars.ProNameBrief);
				}
			}
			catch 
			{
				ElteLor.Windows.Forms.MsgBox.Show("Không thể dán được từ clipboard!", PubVars.ProNameBrief);
			}
			pasteMenu = false;
			UpdateView();
		}

		private void PasteObjectsEvent(object sender, EventArgs e) 
		{
			PasteFromClipboard();
		}

		/// <summary>
		/// Each Action registers itself in Actions under its name, and UpdateActions looks actions
		/// up by these exact names.
		/// </summary>
		private void PrepareActions() 
		{
			selectModeAction = new Action(this.Actions, "SelectMode", "&Select", "Select mode", false, 
				new EventHandler(SelectModeEvent), Shortcut.F2);
			panModeAction = new Action(this.Actions, "PanMode", "&Pan", "Pan mode", false, 
				new EventHandler(PanModeEvent), Shortcut.F3);
			zoomInModeAction = new Action(this.Actions, "ZoomInMode", "Zoom &In", "ZoomIn", false, 
				new EventHandler(ZoomInModeEvent), Shortcut.F4);
			zoomOutModeAction = new Action(this.Actions, "ZoomOutMode", "Zoom &Out", "ZoomOut", false, 
				new EventHandler(ZoomOutModeEvent), Shortcut.F5);

			openAction = new Action(this.Actions, "Open", "&Open", "Open template", false, 
				new EventHandler(OpenEvent), Shortcut.CtrlO);
			saveAction = new Action(this.Actions, "Save", "&Save", "Save template", false, 
				new EventHandler(SaveEvent), Shortcut.CtrlS);
			saveAsAction = new Action(this.Actions, "SaveAs", "S&ave As...", "Save template as...", false, 
				new EventHandler(SaveAsEvent));
			undoAction = new Action(this.Actions, "Undo", "&Undo", "Undo", false, 
				new EventHandler(UndoEvent), Shortcut.CtrlZ);
			redoAction = new Action(this.Actions, "Redo", "&Redo", "Redo", false, 
				new EventHandler(RedoEvent), Shortcut.CtrlShiftZ);


			newDocumentAction = new Action(this.Actions, "NewDocument", "&New", "New document", false, 
				new EventHandler(NewDocumentEvent), Shortcut.CtrlN);

			addPageAction = new Action(this.Actions, "AddPage", "&Add Page", "Add new page", false, 
				new EventHandler(AddPageEvent));
			deletePageAction = new Action(this.Actions, "DeletePage", "&Delete Page", "Delete current page", false, 
				new EventHandler(DeletePageEvent));

			deleteObjectsAction = new Action(this.Actions, "DeleteObjects", "&Delete Objects", "Delete selected objects", false, 
				new EventHandler(DeleteObjectsEvent), Shortcut.CtrlD);
			copyObjectsAction = new Action(this.Actions, "CopyObjects", "&Copy Objects", "Copy selected objects to clipboard", false, 
				new EventHandler(CopyObjectsEvent), Shortcut.CtrlC);
			pasteObjectsAction = new Action(this.Actions, "PasteObjects", "&Paste Objects", "Paste objects from clipboard", false, 
				new EventHandler(PasteObjectsEvent), Shortcut.CtrlV);

			showGridAction = new Action(this.Actions, "ShowGrid", "Show &Grid", "Show grid", false, 
				new EventHandler(ShowGridEvent));
			snapToGridAction = new Action(this.Actions, "SnapToGrid", "S&nap to Grid", "Snap to grid", false, 
				new EventHandler(SnapToGridEvent));
			showRulersAction = new Action(this.Actions, "ShowRulers", "Show R&ulers", "Show rulers", false, 
				new EventHandler(ShowRulersActionEvent));

			wholePageAction = new Action(this.Actions, "WholePage", "W&hole Page", "Fit to whole page", false, 
				new EventHandler(WholePageEvent));
			pageWidthAction = new Action(this.Actions, "PageWidth", "Page &Width", "Fit to page width", false, 
				new EventHandler(PageWidthEvent));
			actualSizeAction = new Action(this.Actions, "ActualSize", "&Actual Size", "Actual size", false, 
				new EventHandler(ActualSizeEvent));
			aboutAction = new Action(this.Actions, "About", "About", "About", false, 
				new EventHandler(ShowAboutEvent));

			// A zoom of 150 yields action "Zoom150" with caption "150%", bound to a new item in
			// the zoom menu.
			foreach (int zoom in standardZooms) 
			{
				Action a = new Action(this.Actions, "Zoom" + StringFunctions.AsString(zoom), 
					StringFunctions.AsString(zoom) + "%", StringFunctions.AsString(zoom) + "%", 
					false, new EventHandler(ZoomEvent));
				a.BindControl(this.zoomMenu.MenuItems.Add(""));
			}
			zoomMenu.MenuItems.Add("-");

			PrepareMouseModeMenu();
		}

		/// <summary>
		/// Captions pass through Common.FormatText before the handlers are attached.
		/// </summary>
		private void PrepareMouseModeMenu() 
		{
            addMenuItem.Text = Common.FormatText(addMenuItem.Text);
            copyMenuItem.Text = Common.FormatText(copyMenuItem.Text);
            pasteMenuItem.Text = Common.FormatText(pasteMenuItem.Text);
            deleteMenuItem.Text = Common.FormatText(deleteMenuItem.Text);

			addMenuItem.Click +=new EventHandler(addMenuItem_Click);
			copyMenuItem.Click +=new EventHandler(copyMenuItem_Click);
			pasteMenuItem.Click +=new EventHandler(pasteMenuItem_Click);
			deleteMenuItem.Click +=new EventHandler(deleteMenuItem_Click);
		}

		private void deleteMenuItem_Click(object sender, EventArgs e)
		{
			DeleteObjectsEvent(null, null);
		}

		/// <summary>
		/// Sets pasteMenu so a single pasted control lands at the right-click point.
		/// </summary>
		private void pasteMenuItem_Click(object sender, EventArgs e)
		{
			pasteMenu = true;
			PasteObjectsEvent(null, null);
		}

		private void copyMenuItem_Click(object sender, EventArgs e)
		{
			CopyObjectsEvent(null, null);
		}

		/// <summary>
		/// Expects the designer two levels below a MainForm. It switches the toolbox to its field
		/// tool, then replays a press at the last recorded press point and a release 10 pixels
		/// right and down, as if the user had dragged.
		/// </summary>
		private void addMenuItem_Click(object sender, EventArgs e)
		{
			MainForm mf =(MainForm)this.Parent.Parent;
			mf.designerToolBox.SetFieldClick();
           
			MouseEventArgs e2 = new MouseEventArgs(MouseButtons.Left, 1, location.X, location.Y, 0);
			DoPaintBoxClick(e2);
			e2 = new MouseEventArgs(MouseButtons.Left, 1, location.X + 10, location.Y + 10, 0);
			paintBox_MouseUp(null, e2);
		}

		/// <summary>
		/// Plain arrows move by the grid step and snap that axis with QuantX or QuantY, Ctrl moves
		/// by one screen pixel, and Shift resizes by one pixel. Changes are recorded before they
		/// are applied, and the group count is read before EndCommand can discard the group.
		/// </summary>
		private bool ProcessKey(McControl r, KeyEventArgs e) 
		{
			bool wasProcessed = false;
			float arrowDelta = 1f / (ViewController.ScaleFactor * ViewController.Zoom.Scale);
			float delta = Document.GridStep;
			Vector newLocation = r.Location;
			Vector newSize = r.Size;
			switch (e.KeyCode) 
			{
				case Keys.Left: 
					if (!e.Shift) 
					{
						if (!e.Control) 
						{
							newLocation = new Vector(r.Location.X - delta, r.Location.Y).QuantX(delta);
						} 
						else 
						{
							newLocation = new Vector(r.Location.X - arrowDelta, r.Location.Y);
						}
					} 
					else 
					{
						newSize = new Vector(r.Size.Width - arrowDelta, r.Size.Height);
					}
					break; 
				case Keys.Up: 
					if (!e.Shift) 
					{
						if (!e.Control) 
						{
							newLocation = new Vector(r.Location.X, r.Location.Y - delta).QuantY(delta);
						} 
						else 
						{
							newLocation = new Vector(r.Location.X, r.Location.Y - arrowDelta);
						}
					} 
					else 
					{
						newSize = new Vector(r.Size.Width, r.Size.Height - arrowDelta);
					}
					break; 
				case Keys.Right: 
					if (!e.Shift) 
					{
						if (!e.Control) 
						{
							newLocation = new Vector(r.Location.X + delta, r.Location.Y).QuantX(delta);
						} 
						else 
						{
							newLocation = new Vector(r.Location.X + arrowDelta, r.Location.Y);
						}
					} 
					else 
					{
						newSize = new Vector(r.Size.Width + arrowDelta, r.Size.Height);
					}
					break; 
				case Keys.Down: 
					if (!e.Shift) 
					{
						if (!e.Control) 
						{
							newLocation = new Vector(r.Location.X, r.Location.Y + delta).QuantY(delta);
						} 
						else 
						{
							newLocation = new Vector(r.Location.X, r.Location.Y + arrowDelta);
						}
					} 
					else 
					{
						newSize = new Vector(r.Size.Width, r.Size.Height + arrowDelta);
					}
					break;
			}

			BeginCommand();
			if (newLocation != r.Location) 
			{
				AddCommand(new ChangePropertyCommand(r, "Location", newLocation, r.Location));
			}
			if (newSize != r.Size) 
			{
				AddCommand(new ChangePropertyCommand(r, "Size", newSize, r.Size));
			}
			wasProcessed = compositeCommnad.Commands.Count > 0;
			r.Location = newLocation;
			r.Size = newSize;
			EndCommand();
			return wasProcessed;
		}

		/// <summary>
		/// After redo, selected objects may no longer be in the tree, so ValidateSelection may drop
		/// them.
		/// </summary>
		public void Redo() 
		{
			commands.Redo();
			ValidateSelection();
			toolsArgs.SelectionChange = true;
			UpdateView();
		}

		private void RedoEvent(object sender, EventArgs e) 
		{
			Redo();
		}

		/// <summary>
		/// Called after each mouse event, since the mouse mode may change its cursor mid-gesture.
		/// </summary>
		private void RefreshCursor() 
		{
			paintBox.Cursor = MouseMode.Cursor;
		}

		private void ReportDesigner_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible) 
			{
				bool f = paintBox.Focus();
			}
		}

		/// <summary>
		/// The new controller is sized before assignment so its first layout uses the real paintBox
		/// size. Templates get duplicate names fixed. Undo history and selection are cleared, the
		/// document is selected, and tools are flagged for full initialization.
		/// </summary>
		private void ResetView() 
		{
			ViewController viewController = NewViewController();
			viewController.ClientSize = paintBox.Size;
			ViewController = viewController;
			MouseMode = MainMouseMode.Select;
			RefreshCursor();
            if (Document != null)
            {
                if (Document.IsTemplate)
                {
                    CheckNames();
                }
            }

			commands.Clear();
			Selection.Clear();
			Selection.SelectedObject = Document;
			toolsArgs.SelectionChange = true;
			toolsArgs.Init = true;
			toolsArgs.DocumentChanged = true;
			UpdatePageTabVisible();
			UpdateView();
		}

		private void SaveAsEvent(object sender, EventArgs e) 
		{
			SaveDocumentAs();
		}

		/// <summary>
		/// Each page image must load as a LockBitmap; the first failure shows its file name and
		/// stops.
		/// </summary>
		private bool checkImages()
		{
			foreach (McPage p in Document.Pages)
			{
				try
				{
					LockBitmap lb = new LockBitmap(p.ImageFile);
				}
				catch
				{
					ElteLor.Windows.Forms.MsgBox.Show("File ảnh bị lỗi " + p.ImageFile + "\nChọn file ảnh từ 256 màu trở lên!");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// With a known file, marks are recalculated per page before writing; without one, the Save
		/// As path runs instead.
		/// </summary>
		public void SaveDocument() 
		{
			if (!checkImages()) return;
			if (docFileName != string.Empty) 
			{
				for (int i = 0; i < Document.Pages.Count; i++) 
				{
					Document.Pages[i].CalculateForMarks();
				}
				SaveTemplate();
			} 
			else 
			{
				SaveDocumentAs();
			}
		}

		/// <summary>
		/// The chosen name is kept even if the user then cancels the marks dialog and nothing is
		/// written.
		/// </summary>
		public void SaveDocumentAs() 
		{
			if (!checkImages()) return;

			OpenSaveTemplate ost = new OpenSaveTemplate(false);
			if (ost.ShowDialog(this) == DialogResult.OK) 
			{
				docFileName = ost.FileName;
				if (SaveMarks()) 
				{
					SaveTemplate();
				}
			} 
		}

		private void SaveEvent(object sender, EventArgs e) 
		{
			SaveDocument();
		}

		/// <summary>
		/// Overlapping fields are listed by text, and saving continues only on Yes.
		/// UpdateBeforeSave must succeed before serializing. commands.Save marks the clean point so
		/// IsModified turns false. The cached image is dropped and redrawn whether or not writing
		/// failed.
		/// </summary>
		private void SaveTemplate() 
		{
			List<McField> ol = checkFieldOverlap();
			if (ol.Count > 0)
			{
				string s = string.Join("\n", (from r in ol select r.Text).ToArray());
                DialogResult drs = ElteLor.Windows.Forms.MsgBox.Show("Có vùng bị choàng:\n" + s + "\nVẫn tiếp tục lưu?", 
					PubVars.ProNameBrief, ElteLor.Windows.Forms.MsgBoxButton.YesNo, ElteLor.Windows.Forms.MsgBoxIcon.Question);

                if (drs != DialogResult.Yes)
				{
					return;
				}
			}

			if (!UpdateBeforeSave()) return;

			try 
			{
				(new XmlSerializationManager()).Serialize(document, docFileName);
				commands.Save();
				newFile = false;
				UpdateView();
                ElteLor.Windows.Forms.MsgBox.Show("Tập Tin Mẫu Đã Lưu!", PubVars.ProNameBrief);
			} 
			catch (Exception e) 
			{
				DialogResult d = ElteLor.Windows.Forms.MsgBox.Show(e.Message, PubVars.ProNameBrief);
			}
            viewController.image = null;
            viewController.Paint(this.CreateGraphics());
			this.Refresh();
		}

		/// <summary>
		/// Keeps the shown page in step with the selection. An empty selection falls back to the
		/// document, and a selected page is switched to. For a control on another page, setting
		/// PageNumber selects that page, so Main is restored afterwards.
		/// </summary>
		private void SelectionChanged(object sender, EventArgs e) 
		{
			toolsArgs.SelectionChange = true;
			if (Selection.IsEmpty) 
			{
				Selection.SelectedObject = Document;
			} 
			else 
			{
				if (Selection.SelectedObject is McPage) 
				{
					if (CurrentPage != Selection.SelectedObject) 
					{
						PageNumber = Document.Pages.IndexOf((McPage)Selection.SelectedObject);
					}
				} 
				else 
				{
					if (Selection.Main.Page != CurrentPage) 
					{
						McControl control = Selection.Main;
						PageNumber = Document.Pages.IndexOf(Selection.Main.Page);
						Selection.Main = control;
					}
				}
			}
			UpdateView();
		}

		private void SelectModeEvent(object sender, EventArgs e) 
		{
			this.MouseMode = MainMouseMode.Select;
		}
		
		/// <summary>
		/// Picks the first free type name plus number and adds it to nameList at once. With
		/// "mcField1" and "mcField2" taken, two bad names in one pass become "mcField3" and
		/// "mcField4".
		/// </summary>
		private void SetNewName(McControl r) 
		{
				int ind;
				string preName = r.GetType().Name;
				preName = StringFunctions.LowerCase(preName.Substring(0,1)) + preName.Substring(1);
				for (ind = 1; ind < Int32.MaxValue; ind++) 
				{
					if (!nameList.ContainsKey(preName + StringFunctions.AsString(ind))) 
					{
						break;
					}
				}
				r.Name = preName + StringFunctions.AsString(ind);
				nameList.Add(r.Name, r);
		}

		internal void SetStatusText(string text) 
		{
			foreach (IMainTool t in Tools) 
			{
				t.SetStatusText(text);
			}
		}

		private void ShowAboutEvent(object sender, EventArgs e) 
		{
			About a = new About();
			a.ShowDialog(this);
		}

		/// <summary>
		/// Toggles first, then records the new value with its opposite as the old one.
		/// </summary>
		private void ShowGridEvent(object sender, EventArgs e) 
		{
			if (Document != null) 
			{
				Document.ShowGrid = (Document.ShowGrid == Bool.No? Bool.Yes : Bool.No);
				AddCommand(new ChangePropertyCommand(Document, "ShowGrid", Document.ShowGrid, Document.ShowGrid == Bool.No? Bool.Yes : Bool.No));
				UpdateView();
			}
		}

		private void ShowObjectBoundsEvent(object sender, EventArgs e) 
		{
			if (ViewController is MainViewController) 
			{
				(ViewController as MainViewController).ShowObjectBounds = !(ViewController as MainViewController).ShowObjectBounds;
			}
		}

		private void ShowRulersActionEvent(object sender, EventArgs e) 
		{
			ShowRulers = !ShowRulers;
		}

		public void ShowZoomMenu(Control owner, Point location) 
		{
			zoomMenu.Show(owner, location);
		}

		/// <summary>
		/// Same toggle-then-record pattern as ShowGridEvent.
		/// </summary>
		private void SnapToGridEvent(object sender, EventArgs e) 
		{
			Document.SnapToGrid = (Document.SnapToGrid == Bool.No? Bool.Yes : Bool.No);
			AddCommand(new ChangePropertyCommand(Document, "SnapToGrid", Document.SnapToGrid, Document.SnapToGrid == Bool.No? Bool.Yes : Bool.No));
			UpdateView();
		}

		object IServiceProvider.GetService(Type serviceType) 
		{
			if (serviceType == typeof(IMcMainService)) 
			{
				return this;
			} 
			else 
			{
				if (serviceType == typeof(IMeasureUnitService)) 
				{
					return this;
				} 
				else 
				{
					return null;
				}
			}
		}

		public void Undo() 
		{
			commands.Undo();
			ValidateSelection();
			toolsArgs.SelectionChange = true;
			UpdateView();
		}

		private void UndoEvent(object sender, EventArgs e) 
		{
			Undo();
		}

		/// <summary>
		/// Delete and Copy need a selection whose main object is not the current page, and Paste
		/// needs text on the clipboard. A zoom item is checked only in Scale mode with an exact
		/// scale match, so scale 1.5 checks Zoom150.
		/// </summary>
		private void UpdateActions() 
		{
			bool documentLoaded = Document != null;
			bool controlSelected = Selection.IsSingle && documentLoaded;
			IContainerControl container = null;
			if (controlSelected) 
			{
				container = Selection.Single.Parent as IContainerControl;
			}
			controlSelected = controlSelected && container != null;

			//fileActions
			this.selectModeAction.Enabled = documentLoaded;
			this.panModeAction.Enabled = documentLoaded;
			this.zoomInModeAction.Enabled = documentLoaded;
			this.zoomOutModeAction.Enabled = documentLoaded;

			(Actions["Undo"] as Action).Enabled = commands.CanUndo() && documentLoaded;
			(Actions["Redo"] as Action).Enabled = commands.CanRedo() && documentLoaded;
			(Actions["Save"] as Action).Enabled = ((IsModified || docFileName == string.Empty) && documentLoaded);
			(Actions["SaveAs"] as Action).Enabled = documentLoaded;
			(Actions["AddPage"] as Action).Enabled = documentLoaded;
			(Actions["DeletePage"] as Action).Enabled = documentLoaded && Document.Pages.Count > 1;
			(Actions["DeleteObjects"] as Action).Enabled = documentLoaded && Selection.Selection.Count > 0 
				&& Selection.Main != Document.Pages[PageNumber];
			(Actions["CopyObjects"] as Action).Enabled = documentLoaded && Selection.Selection.Count > 0 
				&& Selection.Main != Document.Pages[PageNumber];
			(Actions["PasteObjects"] as Action).Enabled = documentLoaded 
				&& Clipboard.GetDataObject()?.GetDataPresent(typeof(string)) == true;
			(Actions["ShowGrid"] as Action).Enabled = documentLoaded;
			(Actions["SnapToGrid"] as Action).Enabled = documentLoaded;
			(Actions["ShowRulers"] as Action).Enabled = documentLoaded;
			(Actions["WholePage"] as Action).Enabled = documentLoaded;
			(Actions["PageWidth"] as Action).Enabled = documentLoaded;
			(Actions["ActualSize"] as Action).Enabled = documentLoaded;
			foreach (int z in standardZooms) 
			{
				Actions["Zoom" + StringFunctions.AsString(z)].Enabled = documentLoaded;
				Actions["Zoom" + StringFunctions.AsString(z)].Checked = documentLoaded && Zoom.Scale == z / 100f && Zoom.Mode == ZoomMode.Scale;
			}

			//viewActions
			(Actions["WholePage"] as Action).Checked = documentLoaded && ViewController.Zoom.Mode == ZoomMode.WholePage;
			(Actions["PageWidth"] as Action).Checked = documentLoaded && ViewController.Zoom.Mode == ZoomMode.PageWidth;
			(Actions["ActualSize"] as Action).Checked = documentLoaded && ViewController.Zoom.Scale == 1f && ViewController.Zoom.Mode == ZoomMode.Scale;
			(Actions["ShowRulers"] as Action).Checked = documentLoaded && ShowRulers;
			(Actions["SelectMode"] as Action).Checked = MouseMode.GetType() == typeof(SelectMouseMode) && documentLoaded;
			(Actions["PanMode"] as Action).Checked = MouseMode is PanMouseMode && documentLoaded;
			(Actions["ZoomInMode"] as Action).Checked = MouseMode is ZoomInMouseMode && documentLoaded;
			(Actions["ZoomOutMode"] as Action).Checked = MouseMode is ZoomOutMouseMode && documentLoaded;
			(Actions["ShowGrid"] as Action).Checked = documentLoaded && Document.ShowGrid == Bool.Yes;
			(Actions["SnapToGrid"] as Action).Checked = documentLoaded && Document.SnapToGrid == Bool.Yes;
		}

		/// <summary>
		/// Tab labels use PageOrder plus one, not the list index, so a page with PageOrder 0 shows
		/// "Trang 1" wherever it sits in the list.
		/// </summary>
		private void UpdatePageTabs() 
		{
			if (Document != null) 
			{
				string[] t = new string[Document.Pages.Count];
				for (int i = 0; i < Document.Pages.Count; i++) 
				{
					t[i] = "Trang " + StringFunctions.AsString(Document.Pages[i].PageOrder + 1);
				}
				designerPageTab.Tabs = t;
				designerPageTab.Index = PageNumber;
			} 
			else 
			{
				designerPageTab.Tabs = new string[0];
				designerPageTab.Index = 0;
			}
		}

		/// <summary>
		/// Page tabs and their splitter show only for template documents.
		/// </summary>
		private void UpdatePageTabVisible() 
		{
			if (Document != null && Document.IsTemplate) 
			{
				pageTabSplitter.Visible = true;
				designerPageTab.Visible = true;
			} 
			else 
			{
				pageTabSplitter.Visible = false;
				designerPageTab.Visible = false;
			}
		}

		/// <summary>
		/// Only runs while the horizontal ruler is enabled and visible, and the vertical ruler is
		/// updated in the same pass. Margins are measured from the page's screen edge. Step is the
		/// rounded number of units closest to 20 pixels: 3.78 pixels per unit gives 5.29, rounded
		/// to 5. Very large units round to 0 and are raised to 1.
		/// </summary>
		private void UpdateRulers() 
		{
			if (hRuler.Enabled && hRuler.Visible) 
			{
					if (CurrentPage != null) 
					{
						hRuler.BeginUpdate();
						vRuler.BeginUpdate();
						try 
						{
							hRuler.StartPage = ViewController.ObjectBounds2Screen(CurrentPage).Left;
							hRuler.PageLenght = ViewController.ObjectBounds2Screen(CurrentPage).Width;
							Vector nearC = ViewController.PointToScreen(new Vector(CurrentPage.Margins.Left, CurrentPage.Margins.Top));
							Vector farC = ViewController.PointToScreen(
								new Vector(CurrentPage.Margins.Right, CurrentPage.Margins.Bottom));
							hRuler.NearMargin = nearC.X - ViewController.ObjectBounds2Screen(CurrentPage).X;
							hRuler.FarMargin = farC.X - ViewController.ObjectBounds2Screen(CurrentPage).X;

							hRuler.Divisions = 2;
							
							float UnitToScreenK = Document.MetricUnit.K * ViewController.ScaleFactor * Zoom.Scale;
							float Step = Math.Max((float)Math.Round(20 / UnitToScreenK, 0), 1);
							hRuler.UnitSize = UnitToScreenK;
							hRuler.Step = Step;

							vRuler.StartPage = ViewController.ObjectBounds2Screen(CurrentPage).Top;
							vRuler.PageLenght = ViewController.ObjectBounds2Screen(CurrentPage).Height;
							vRuler.NearMargin = nearC.Y - ViewController.ObjectBounds2Screen(CurrentPage).Y;
							vRuler.FarMargin = farC.Y - ViewController.ObjectBounds2Screen(CurrentPage).Y;

							vRuler.Divisions = 2;
							vRuler.UnitSize = UnitToScreenK;
							vRuler.Step = Step;
						} 
						finally 
						{
							hRuler.EndUpdate();
							vRuler.EndUpdate();
						}
					}
			}
		}

		/// <summary>
		/// A WinForms bar can only reach Maximum minus LargeChange plus one, so Maximum is the
		/// controller maximum plus LargeChange minus one. A maximum of 300 with LargeChange 100
		/// gives 399, and the thumb still reaches 300. The vertical values are clamped at zero.
		/// </summary>
		private void UpdateScrollBars() 
		{
			hScrollBar.Enabled = ViewController.HScrollBarActive;
			if (hScrollBar.Enabled) 
			{
				hScrollBar.Maximum = (int)Math.Round(ViewController.HScrollBarMaximum + ViewController.HScrollBarLarge - 1);
				hScrollBar.LargeChange = (int)Math.Round(ViewController.HScrollBarLarge);
				hScrollBar.SmallChange = (int)Math.Round(Math.Max(ViewController.HScrollBarSmall, 1));
				hScrollBar.Value = (int)Math.Round(ViewController.HScrollBarPosition);
			}
			hScrollBar.Invalidate();

			vScrollBar.Enabled = ViewController.VScrollBarActive;
			if (vScrollBar.Enabled) 
			{
				vScrollBar.Maximum = (int)Math.Max(Math.Round(ViewController.VScrollBarMaximum + ViewController.VScrollBarLarge - 1), 0);
				vScrollBar.LargeChange = (int)Math.Round(ViewController.VScrollBarLarge);
				vScrollBar.SmallChange = (int)Math.Round(Math.Max(ViewController.VScrollBarSmall, 1));
				vScrollBar.Value = (int)Math.Max(Math.Round(ViewController.VScrollBarPosition), 0);
			}
			vScrollBar.Invalidate();
		}

		/// <summary>
		/// Every tool sees the same flags; a fresh instance afterwards ensures each flag is
		/// delivered once.
		/// </summary>
		public void UpdateTools() 
		{
			foreach (IMainTool t in this.Tools) 
			{
				t.UpdateTool(toolsArgs);
			}
			toolsArgs = new MainToolArgs();
		}

		/// <summary>
		/// Pending property edits go through AddCommand, so they join an open group if one exists.
		/// DocumentChanged is raised only when the stack position moved since the last refresh.
		/// </summary>
		internal void UpdateView() 
		{
			if (propsUpdate != null) 
			{
				if (propsUpdate.Commands.Count > 0) 
				{
					AddCommand(propsUpdate);
				}
				propsUpdate = null;
			}

			UpdatePageTabs();
			toolsArgs.UpdateActions = true;
			toolsArgs.UpdateView = true;
			if (lastPos != commands.Position) 
			{
				lastPos = commands.Position;
				toolsArgs.DocumentChanged = true;
			}
			InvalidateView();
		}

		/// <summary>
		/// Replaces rather than merges the accumulated flags.
		/// </summary>
		internal void UpdateView(MainToolArgs args) 
		{
			toolsArgs = args;
			UpdateView();
		}

		/// <summary>
		/// The whole selection is cleared if any selected object is no longer in the name map;
		/// documents that are not templates always lose their selection.
		/// </summary>
		private void ValidateSelection() 
		{
			if (Document.IsTemplate) 
			{
				MakeNameList();
				foreach (McControl r in Selection.Selection) 
				{
					if (!this.NameList.ContainsValue(r)) 
					{
						Selection.Clear();
						return;
					}
				}
			} 
			else 
			{
				Selection.Clear();
			}
		}

		private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			ViewController.VScrollBarPosition = e.NewValue;
		}

		public void WholePageEvent(object sender, System.EventArgs e)
		{
			ViewController.Zoom = new Zoom(ZoomMode.WholePage);
		}

		/// <summary>
		/// Parses the percent after the "Zoom" prefix of the action name: "Zoom75" gives 0.75.
		/// </summary>
		private void ZoomEvent(object sender, EventArgs e)
		{
			float z = Int32.Parse(((Action)sender).Name.Substring(4)) / 100f;
			ViewController.Zoom = new Zoom(z);
		}

		private void ZoomInModeEvent(object sender, EventArgs e) 
		{
			this.MouseMode = MainMouseMode.ZoomIn;
		}

		private void ZoomOutModeEvent(object sender, EventArgs e) 
		{
			this.MouseMode = MainMouseMode.ZoomOut;
		}


		/// <summary>
		/// Requires a non-empty name of letters, digits or underscores, starting with a letter or
		/// underscore: "_a1" passes, while "1a" and "a-b" fail.
		/// </summary>
		internal bool CheckName(string objectName) 
		{
			bool ret = (objectName != null && objectName != string.Empty);
			if (ret) 
			{
				foreach (char c in objectName) 
				{
					ret &= Char.IsLetterOrDigit(c) || c == '_';
				}
			}
			if (!ret) 
			{
				return ret;
			} 
			else 
			{
				return ret && ((objectName.Substring(0, 1) == "_") || (Char.IsLetter(objectName, 0)));
			}
		}

		private void CheckNames() 
		{
			MakeNameList();
			if (badNames.Count > 0) 
			{
				RenameBadNames();
			}
		}

		private void RenameBadNames() 
		{
			if (badNames.Count > 0) 
			{
				foreach (McControl r in badNames) 
				{
					SetNewName(r);
				}
			}
		}
        /// <summary>
        /// Looks for marks 1 to 3 in the page image and lists save options. The three-mark option
        /// needs all three marks, and Tag becomes 1 when mark 1 is missing. With all three found
        /// the items are left, right and three, Tag is 0, and SaveMarks maps index to MarkType 0, 1
        /// or 2. The combo is disabled when no mark is found.
        /// </summary>
        private void CheckMarks(int page, ref ComboBox cbo)
        {
            LockBitmap lb = new LockBitmap(Document.Pages[page].ImageFile);
            Point p1 = Helper.IdentifyMark(lb, 1);
            Point p2 = Helper.IdentifyMark(lb, 2);
            Point p3 = Helper.IdentifyMark(lb, 3);

            cbo.Tag = 0;

            if (!p1.Equals(Point.Empty))
            {
                cbo.Items.Add("Lưu dấu nhận dạng bên trái");
            }
            else
                cbo.Tag = 1;

            if (!p2.Equals(Point.Empty))
            {
                cbo.Items.Add("Lưu dấu nhận dạng bên phải");
            }

            if (!p1.Equals(Point.Empty) && !p2.Equals(Point.Empty) && !p3.Equals(Point.Empty))
            {
                cbo.Items.Add("Lưu ba dấu nhận dạng");
            }

            if (p1.Equals(Point.Empty) && p2.Equals(Point.Empty) && p3.Equals(Point.Empty))
            {
                cbo.Enabled = false;
            }
            else
                cbo.Enabled = true;
        }

		/// <summary>
		/// Fills one combo per page and shows the dialog only if some page found a mark. Cancel
		/// returns false and stops the save. Otherwise enabled pages get MarkType from their choice
		/// and recalculate their marks.
		/// </summary>
		private bool SaveMarks()
		{
            ConfirmSaveMark ff = new ConfirmSaveMark();
            bool fl = false;
            for (int i = 0; i < Document.Pages.Count; i++)
            {
                CheckMarks(i, ref ff.ListCombo[i]);
                fl |= ff.ListCombo[i].Enabled;
            }

            if (fl)
            {
                if (ff.ShowDialog() == DialogResult.OK)
                {
                    for (int k = 0; k < Document.Pages.Count; k++)
                    {
                        if (ff.ListCombo[k].Enabled)
                        {
                            Document.Pages[k].MarkType = ff.ListCombo[k].SelectedIndex +
                                (ff.ListCombo[k].SelectedIndex > 0 ? (int)ff.ListCombo[k].Tag : 0);
                            Document.Pages[k].CalculateForMarks();
                        }
                    }
                }
                else
                    return false;
            }
			return true;
		}

		/// <summary>
		/// Flattens the grid, sorts ascending and averages the smallest fraction of values. A 2×3
		/// grid at percent 0.5 averages the 3 smallest of 6 values. Percent is capped at 1, and an
		/// exception sets the sum to 1.
		/// </summary>
		private float StandardDark(float[][] std, float percent)
		{
			int n = std.Length * std[0].Length;
			float[] ndark = new float[n];
            float sum = 0;
            try
            {
                percent = percent > 1 ? 1 : percent;

                n = (int)Math.Round(n * percent);

                int k = 0;
                for (int i = 0; i < std.Length; i++)
                    for (int j = 0; j < std[i].Length; j++)
                    {
                        ndark[k] = std[i][j];
                        k++;
                    }

                Array.Sort(ndark);

                for (int i = 0; i < n; i++) sum += ndark[i];
            }
            catch
            {
                sum = 1;
            }
			return sum / n;
		}

        /// <summary>
        /// The CellPercent setting is a percentage; if it cannot be read, 100 is used, meaning all
        /// cells are averaged.
        /// </summary>
        private float StandardDark(LockBitmap b, McField f)
        {
            float[][] std = Helper.CountDark(b, f, 0);
            float StdDark = 100;
            try
            {
                StdDark = Common.ReadFloatSetting("CellPercent");
            }
            catch
            {
            }
            StdDark /= 100;
            return StandardDark(std, StdDark);
        }

		/// <summary>
		/// Each page image is copied beside the template as template path, page index and original
		/// extension, so "exam.tpl" with "scan.png" on page 0 gives "exam.tpl.0.png". The page
		/// stores only the file name, and copy failures are ignored. Fields are then sorted,
		/// renumbered from 0 in that order, and given a darkness baseline. The result reports
		/// whether PubVars.ErrCode stayed None, and the code is reset either way.
		/// </summary>
		private bool UpdateBeforeSave()
		{
			string fn = docFileName;
			McTemplate t = Document;
			string oldImageName, imageName,  newImageName;
			for (int i = 0; i < t.Pages.Count; i++)
			{
				oldImageName = t.Pages[i].ImageFile;
				imageName = t.Pages[i].ImageFile;
				newImageName = fn + "." + StringFunctions.AsString(i) + imageName.Substring(imageName.LastIndexOf("."));
				t.Pages[i].ImageFile = Path.GetFileName(newImageName);
				try 
				{
					File.Copy(imageName, newImageName, true);
				} 
				catch 
				{
				}
				LockBitmap b =  new LockBitmap(t.Pages[i].ImageFile);
				McPage p = t.Pages[i];
				Common.SortOnPage(ref p);

				int cc = 0;
				foreach (McControl c in p.Controls)
				{
					McField f = (McField)c;
					f.FieldNum = cc++;
					f.StdDark = this.StandardDark(b, f);
				}
			}
			bool fl = PubVars.ErrCode == ErrorCode.None;
			PubVars.ErrCode = ErrorCode.None;
			return fl;
		}

		/// <summary>
		/// Rejects files that fail to load and images whose vertical resolution differs from the
		/// current page image. Accepting one clears the file name so the next save asks for a
		/// location, marks the document new, resets MarkType, and resets the view, which clears
		/// undo history.
		/// </summary>
		private void changeImageMenuItem_Click(object sender, EventArgs e)
		{
			McPage p = this.CurrentPage;
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Title = "Mở Tập Tin Ảnh Mẫu";
			ofd.Filter = "Image File|*.jpg;*.bmp;*.gif;*.tif;*.jpeg;*.png";
			if (ofd.ShowDialog() == DialogResult.OK)
			{
                Bitmap b = null;
                try
                {
                    b = new Bitmap(ofd.FileName);
                }
                catch
                {
                }

                if (b == null)
                {
                    MsgBox.Show("Không thể mở được file ảnh này!");
                    return;
                }

                if (b.VerticalResolution != p.GetBitmap().VerticalResolution)
                {
                    MsgBox.Show("File ảnh này khác độ phân giải!");
                    return;
                }

                docFileName = string.Empty;
                newFile = true;
                p.MarkType = 0;
                p.ImageFile = ofd.FileName;
                this.ResetView();
			}
		}
	}
}
