/*
 * Connects named commands to WinForms menu items and toolbar buttons. An Action holds a command's
 * state: text, tooltip, enabled, visible, checked and shortcut. It keeps a list of ActionBind
 * objects, one per bound control. Each state change that the setters detect walks that list and
 * calls Update on every bind, so all linked controls show the same state. Clicks flow the other
 * way: each bind's handler calls ExecuteAction, which runs the Executing handlers and then, unless
 * one of them marks the event handled, the Execute handlers.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Scanner.Define.Forms {
	/// <summary>
	/// A single command whose state is mirrored onto every control bound to it. It is registered in
	/// an ActionCollection when built through the collection constructors.
	/// </summary>
	public class Action 
    {
		private bool _checked;
		/// <summary>
		/// Holds ActionBind instances in bind order. Setters and Bind traverse it to push state,
		/// and Unbind and UnbindControl remove entries from it.
		/// </summary>
		private ArrayList binds;
		private bool enabled;
		private string name;
		private Shortcut shortcut;
		private bool showTextInToolBar;
		private string text;
		private string toolTip;
		private bool visible;

		public event EventHandler Execute;
	    /// <summary>
	    /// Raised before Execute with a fresh ExecutingEventArgs. A handler that sets Handled
	    /// suppresses Execute for that run.
	    /// </summary>
	    public event ExecutingEventHandler Executing;
        public Action(ActionCollection collection, string name, string text, string toolTip, bool showTextInToolBar, EventHandler execute, Shortcut shortcut) 
        {
			this.binds = new ArrayList();
			this.enabled = true;
			this.visible = true;
			this._checked = false;
			this.shortcut = Shortcut.None;
			// The action is added to the collection before its name, text and handler are
			// assigned. A null collection throws NullReferenceException here, before any field but
			// the defaults is set.
			Action o = collection.Add(this);
			this.name = name;
			this.text = text;
			this.toolTip = toolTip;
			this.showTextInToolBar = showTextInToolBar;
			// Delegate.Combine returns the other operand when one is null. A null execute
			// therefore leaves Execute without handlers, and ExecuteAction then does nothing after
			// Executing.
			this.Execute = (EventHandler) System.Delegate.Combine(this.Execute, execute);
			this.shortcut = shortcut;
		}
		public Action( ActionCollection collection, string name, string text, string toolTip, bool showTextInToolBar, EventHandler execute ) : this ( collection, name, text, toolTip, showTextInToolBar, execute, Shortcut.None ) {
		}
		/// <summary>
		/// Parameterless form: it is not registered in any collection and starts with empty
		/// strings, enabled, visible and unchecked.
		/// </summary>
		public Action() {
			this.binds = new ArrayList();
			this.name = string.Empty;
			this.text = string.Empty;
			this.toolTip = string.Empty;
			this.showTextInToolBar = false;
			this.enabled = true;
			this.visible = true;
			this._checked = false;
			this.shortcut = Shortcut.None;
		}

		/// <summary>
		/// This setter and those of Enabled, Text, ToolTip and Visible refresh bound controls only
		/// when the value really changes, so assigning the same value costs nothing.
		/// </summary>
		public bool Checked {
			get { return this._checked; }
			set {
				if ( this._checked != value ) {
					this._checked = value;
					this.UpdateControls();
				}
			}
		}
		public bool Enabled {
			get { return this.enabled; }
			set {
				if ( this.enabled != value ) {
					this.enabled = value;
					this.UpdateControls();
				}
			}
		}
		public string Name {
			get { return this.name; }
			set { this.name = value; }
		}
		/// <summary>
		/// Name, Shortcut and ShowTextInToolBar do not call UpdateControls. Bound controls pick up
		/// a new value only at the next refresh caused by another setter, Bind or Unbind(bind).
		/// </summary>
		public Shortcut Shortcut {
			get { return this.shortcut; }
			set { this.shortcut = value; }
		}
		public bool ShowTextInToolBar {
			get { return this.showTextInToolBar; }
			set { this.showTextInToolBar = value; }
		}
		public string Text {
			get { return this.text; }
			set {
				if ( this.text != value ) {
					this.text = value;
					this.UpdateControls();
				}
			}
		}
		public string ToolTip {
			get { return this.toolTip; }
			set {
				if ( this.toolTip != value ) {
					this.toolTip = value;
					this.UpdateControls();
				}
			}
		}
		public bool Visible {
			get { return this.visible; }
			set {
				if ( this.visible != value ) {
					this.visible = value;
					this.UpdateControls();
				}
			}
		}

		/// <summary>
		/// Adds the bind, links it back to this action, then refreshes every bind, including the
		/// new one, so the control shows the current state immediately. Binding the same object
		/// twice adds it twice.
		/// </summary>
		public void Bind( ActionBind bind ) {
			int index = this.binds.Add(bind);
			bind.SetAction( this );
			this.UpdateControls();
		}
		/// <summary>
		/// Wraps a ToolBarButton or MenuItem in the matching private bind. Any other object, null
		/// included, throws ArgumentException, because the is tests fail.
		/// </summary>
		public void BindControl( object control ) {
			if ( control is ToolBarButton ) {
				this.Bind( new ToolBarButtonActionBind( (ToolBarButton) control ) );
			}
			else if ( control is MenuItem ) {
				this.Bind( new MenuItemActionBind( (MenuItem) control ) );
			}
			else {
				throw new ArgumentException( "Object should be cast to ToolBarButton or MenuItem\nPlease use Bind function." );
			}
		}
		/// <summary>
		/// Each call gets new args, so Handled never carries over from a previous run. Execute
		/// always receives EventArgs.Empty.
		/// </summary>
		public void ExecuteAction() {
			ExecutingEventArgs args = new ExecutingEventArgs();
			if ( this.Executing != null ) {
				this.Executing( this, args );
			}
			if ( (this.Execute != null) && !args.Handled ) {
				this.Execute( this, EventArgs.Empty );
			}
		}
		/// <summary>
		/// Matches by reference equality on the bound component and returns the first match, or
		/// null when the control is not bound.
		/// </summary>
		private ActionBind GetBind( object control ) {
			foreach ( ActionBind bind in this.binds ) {
				if ( bind.Component == control ) {
					return bind;
				}
			}
			return null;
		}
		/// <summary>
		/// Adds a plus after a leading Ctrl or Alt, e.g. a text CtrlS becomes Ctrl+S by inserting
		/// at index 4. Other texts are returned unchanged.
		/// </summary>
		private string ShortcutText( Shortcut s ) {
		
			string str = StringFunctions.AsString(s);
			if (str.StartsWith("Ctrl"))
				return str.Insert(4,"+");
			else if (str.StartsWith("Alt"))
				return str.Insert(3,"+");
			else 
				return str;
		}
		/// <summary>
		/// Detaches the bind from this action before removing it, then refreshes the remaining
		/// binds.
		/// </summary>
		public void Unbind( ActionBind bind ) {
			bind.SetAction(null);
			this.binds.Remove(bind);
			this.UpdateControls();
		}
		/// <summary>
		/// Detaches and clears all binds without a refresh, since no bind is left to update.
		/// </summary>
		public void Unbind() {
			foreach ( ActionBind bind in this.binds ) {
				bind.SetAction( null );
			}
			this.binds.Clear();
		}
		/// <summary>
		/// Silently ignores a control that is not bound.
		/// </summary>
		public void UnbindControl( object control ) {
			ActionBind bind = this.GetBind( control );
			if ( bind != null ) {
				this.Unbind( bind );
			}
		}
		private void UpdateControls() {
			foreach ( ActionBind bind in this.binds ) {
				bind.Update();
			}
		}


		/// <summary>
		/// Mirrors the action onto a MenuItem and runs the action on the item's Click.
		/// </summary>
		private class MenuItemActionBind : ActionBind {
			public MenuItemActionBind( MenuItem menuItem ) {
				this.SetComponent( menuItem );
			}
			private MenuItem MenuItem {
				get { return (this.Component as MenuItem); }
			}
			/// <summary>
			/// Subscribes Click. Unbind removes the same handler, which works because delegates to
			/// the same method and instance compare equal.
			/// </summary>
			protected override void Bind() {
                this.MenuItem.Click += new EventHandler(this.MenuItem_Click);
			}
			private void MenuItem_Click( object sender, EventArgs e ) {
				if ( this.Action != null ) {
					this.Action.ExecuteAction();
				}
			}
			protected override void Unbind() {
				this.MenuItem.Click -= new EventHandler(this.MenuItem_Click);
			}
			public override void Update() {
				if ( this.Action == null )
					return;
				MenuItem menuItem = this.MenuItem;
				// Any exception while assigning menu properties is swallowed. Assignments after
				// the failing one in this block are skipped.
				try {
					menuItem.Text = this.Action.Text;
					menuItem.Visible = this.Action.Visible;
					menuItem.Enabled = this.Action.Enabled;
					menuItem.Checked = this.Action.Checked;
					menuItem.Shortcut = this.Action.Shortcut;
				}catch {}
			}
		}

		/// <summary>
		/// Mirrors the action onto a ToolBarButton. Button clicks are reported by the parent
		/// ToolBar's ButtonClick, so the bind listens there.
		/// </summary>
		private class ToolBarButtonActionBind : ActionBind {
			public ToolBarButtonActionBind( ToolBarButton toolBarButton ) {
				this.SetComponent( toolBarButton );
			}
			private ToolBarButton ToolBarButton {
				get { return (this.Component as ToolBarButton); }
			}
			/// <summary>
			/// The button must already have a Parent ToolBar when this runs, or a
			/// NullReferenceException follows. Every bind on the same toolbar receives every button
			/// click.
			/// </summary>
			protected override void Bind() {
				this.ToolBarButton.Parent.ButtonClick += new ToolBarButtonClickEventHandler(this.Parent_ButtonClick);
			}
			/// <summary>
			/// Filters the shared toolbar event down to this bind's own button by reference.
			/// </summary>
			private void Parent_ButtonClick( object sender, ToolBarButtonClickEventArgs e ) {
				if ( (this.ToolBarButton == e.Button) && (this.Action != null) ) {
					this.Action.ExecuteAction();
				}
			}
			protected override void Unbind() {
				this.ToolBarButton.Parent.ButtonClick -= new ToolBarButtonClickEventHandler(this.Parent_ButtonClick);
			}
			/// <summary>
			/// Checked is shown as the button's Pushed state. Unlike the menu bind, this has no
			/// exception guard.
			/// </summary>
			public override void Update() {
				if ( this.Action == null )
					return;
				ToolBarButton toolBarButton = this.ToolBarButton;
				toolBarButton.Pushed = this.Action.Checked;
				toolBarButton.Visible = this.Action.Visible;
				toolBarButton.Enabled = this.Action.Enabled;
				toolBarButton.ToolTipText = this.Action.ToolTip;
				// The button text is overwritten only when ShowTextInToolBar is set; otherwise
				// whatever text the button already has is kept.
				if ( this.Action.ShowTextInToolBar ) {
					toolBarButton.Text = this.Action.Text;
				}
				toolBarButton.ToolTipText = this.Action.ToolTip;
				// Appends the shortcut to the tooltip, e.g. tooltip Save with shortcut text Ctrl+S
				// becomes "Save Ctrl+S".
				if ( this.Action.Shortcut != Shortcut.None ) {
					toolBarButton.ToolTipText = toolBarButton.ToolTipText + " " + this.Action.ShortcutText(this.Action.Shortcut);
				}
			}
		}

		/// <summary>
		/// Signature of Executing handlers, which receive ExecutingEventArgs so they can set
		/// Handled.
		/// </summary>
		public delegate void ExecutingEventHandler( object sender, ExecutingEventArgs e );
	}
}
