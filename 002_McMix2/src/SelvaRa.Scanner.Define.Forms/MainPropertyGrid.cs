/*
 * Shows the designer's selected objects in a PropertyGrid that uses McPropertyTab. For template
 * documents it also offers a drop-down list for picking objects. UpdateTool drives the refresh. On
 * Init or DocumentChanged it rebuilds the flat object list and re-syncs the grid and combo box
 * with Designer.Selection. It then snapshots every browsable property of each selected object.
 * When the user edits a property, the snapshot supplies each object's old value to
 * IMcMainService.ObjectPropertyChanged. The updateFlag field stops combo box events raised by
 * programmatic updates from being written back into the selection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.Scanner.Tools;
using SelvaRa.Scanner.Define.Objects;
using IContainerControl = SelvaRa.Scanner.Define.Objects.IContainerControl;

namespace SelvaRa.Scanner.Define.Forms
{
	[ToolboxItem(true), ToolboxBitmap(typeof(MainPropertyGrid))]
	public class MainPropertyGrid : MainToolControl
	{
		private ControlLocalizer cl;
		private ComboBox comboBox;
		private IContainer components;
		/// <summary>
		/// Flat list of pickable objects; when the document is a template, its order matches the
		/// combo box items index for index.
		/// </summary>
		private ArrayList objects;
		private McComponent[] objectsArray;
		private PropertyGrid propertyGrid;
		/// <summary>
		/// Set while this control changes the combo box itself, so comboBox_SelectedIndexChanged
		/// ignores those events.
		/// </summary>
		private bool updateFlag;
		/// <summary>
		/// One table per entry of propertyGrid.SelectedObjects, mapping property name to the value
		/// recorded by UpdateTool's last snapshot.
		/// </summary>
		private Hashtable[] values = new Hashtable[0];

		public MainPropertyGrid()
		{
			updateFlag = false;
			objects = new ArrayList();
			objectsArray = null;
			InitializeComponent();
			// Must follow InitializeComponent, because Init reads the grid's tabs.
			Init();
		}

		public override McDesigner Designer
		{
			get
			{
				return base.Designer;
			}
			set
			{
				base.Designer = value;
			}
		}

		private SelectionGroup Selection
		{
			get
			{
				return Designer.Selection;
			}
		}
		/// <summary>
		/// Depth-first walk: each container is added before its children, and nested containers
		/// recurse instead of being added here.
		/// </summary>
		private void BuildList(IContainerControl container)
		{
			// The exact-type check skips only McTemplate itself, not types derived from it.
			if (container.GetType() != typeof(McTemplate)) objects.Add(container);
			var controls = System.Linq.Enumerable.ToArray(container.Controls.Cast<McControl>());
			if (container is McPage) {
				// Page children are listed in McField.Index order rather than collection order.
				controls = controls.OrderBy(r => (r as McField).Index).ToArray();
			}
			foreach (McComponent component in controls) {
				if (component is IContainerControl) {
					BuildList(component as IContainerControl);
				} else {
					objects.Add(component);
				}
			}
		}

		private void cl_Localize(object sender, EventArgs e)
		{
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!updateFlag)
			{
				updateFlag = true;
				Designer.Selection.SelectedObject = objects[comboBox.SelectedIndex];
				updateFlag = false;
			}
		}

		private void DesignerPropertyGrid_VisibleChanged(object sender, EventArgs e)
		{
			// UpdateTool does nothing while hidden, so becoming visible forces a full rebuild to
			// catch up.
			if (Visible && Designer != null)
			{
				MainToolArgs args = new MainToolArgs();
				args.Init = true;
				args.SelectionChange = true;
				UpdateTool(args);
			}
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void Init()
		{
			// Swaps the grid's default tab type for McPropertyTab.
			propertyGrid.PropertyTabs.RemoveTabType(propertyGrid.SelectedTab.GetType());
			propertyGrid.PropertyTabs.AddTabType(typeof(McPropertyTab), PropertyTabScope.Static);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.cl = new SelvaRa.Scanner.Tools.ControlLocalizer(this.components);
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Location = new System.Drawing.Point(2, 23);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(188, 223);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // comboBox
            // 
            this.comboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.Location = new System.Drawing.Point(2, 2);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(188, 21);
            this.comboBox.TabIndex = 1;
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // cl
            // 
            this.cl.Control = this;
            this.cl.Section = "DesignerPropertyGrid";
            this.cl.Localize += new System.EventHandler(this.cl_Localize);
            // 
            // MainPropertyGrid
            // 
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.comboBox);
            this.Name = "MainPropertyGrid";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(192, 248);
            this.VisibleChanged += new System.EventHandler(this.DesignerPropertyGrid_VisibleChanged);
            this.ResumeLayout(false);

        }

        private void localizeMenuItem_Click(object sender, EventArgs e)
		{
			LocalizationManager.LocalizePropertyGrid = !LocalizationManager.LocalizePropertyGrid;
			LocalizationManager.LoadLastLocalization();
		}

		private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			object[] sel = propertyGrid.SelectedObjects;
			string name = e.ChangedItem.PropertyDescriptor.Name;
			// Old value comes from the snapshot when one exists for index i, else e.OldValue; the
			// new value is read fresh from each object.
			for (int i = 0; i < sel.Length; i++) ((IMcMainService)Designer).ObjectPropertyChanged(sel[i], name, i < values.Length ? values[i][name] : e.OldValue, TypeDescriptor.GetProperties(sel[i])[name].GetValue(sel[i]));
			Designer.UpdateView();
		}

		private void UpdateComboBox()
		{
			// Only templates get items; each item is appended in objectsArray order, so the combo
			// index equals the index in objects.
			if (Designer.Document.IsTemplate)
			{
				updateFlag = true;
				comboBox.BeginUpdate();
				comboBox.Items.Clear();
				foreach (McComponent component in objectsArray) {
					if (component.GetType() == typeof(McPage)) comboBox.Items.Add("Trang  " + component.Name.Substring(6));
					else if (component.GetType() == typeof(McField)) comboBox.Items.Add("Vùng:  " + ((McField)component).Text);
					else comboBox.Items.Add("+Gốc");
				}
				comboBox.EndUpdate();
				updateFlag = false;
			}
		}

		private void UpdateControlList()
		{
			objects.Clear();
			if (Designer.Document != null)
			{
				// The document itself is always entry 0.
				objects.Add(Designer.Document);
				if (Designer.Document.IsTemplate)
				{
					foreach (McComponent component in Designer.NameList.Values)
					{
						objects.Add(component);
					}
				}
				else
				{
					foreach (McPage page in Designer.Document.Pages)
					{
						BuildList(page);
					}
				}
				// The round trip casts every entry to McComponent and leaves objects and
				// objectsArray in the same order.
				objectsArray = (McComponent[])objects.ToArray(typeof(McComponent));
				objects.Clear();
				objects.AddRange(objectsArray);
			}
			UpdateComboBox();
		}

		private void UpdateSelectedObject()
		{
			updateFlag = true;
			propertyGrid.SelectedObjects = Designer.Selection.SelectedObjects;
			if (comboBox.Visible)
			{
				// IndexOf gives -1 when the primary selection is not listed, which clears the
				// combo box.
				int sel = objects.IndexOf(propertyGrid.SelectedObject);
				comboBox.SelectedIndex = sel;
			}
			updateFlag = false;
		}

		private void UpdateTabVisible()
		{
		}

		public override void UpdateTool(MainToolArgs args)
		{
			if (Visible)
			{
				UpdateTabVisible();
				if ((Designer != null) && (Designer.Document != null))
				{
					comboBox.Visible = Designer.Document.IsTemplate;
					if (args.Init || args.DocumentChanged)
					{
						// With Init set, both blocks run, so UpdateSelectedObject is called twice.
						UpdateControlList();
						UpdateSelectedObject();
					}
					if (args.Init || args.SelectionChange)
					{
						UpdateSelectedObject();
					}
					// Taken after the selection update so that values[i] lines up with
					// SelectedObjects[i].
					values = Array.ConvertAll(propertyGrid.SelectedObjects, o => { Hashtable h = new Hashtable(); foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(o, new Attribute[] { BrowsableAttribute.Yes })) h[p.Name] = p.GetValue(o); return h; });
				}
			}
		}
	}
}
