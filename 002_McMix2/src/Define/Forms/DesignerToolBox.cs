/*
 * Builds a narrow toolbar from which the user picks the field tool in the designer, and reflects
 * the designer's state back into its buttons. InitControlList fills the toolbar. UpdateTool is the
 * entry point the designer calls. UpdateView enables the buttons and decides which one is pressed,
 * using controlType and the designer's mouse mode. A button click puts the designer into
 * AddMouseMode for McField. Placeholder buttons carry an int Tag and real buttons carry a Type
 * Tag, and the loops tell them apart by that Tag's type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner.Define.Forms
{
    [ToolboxBitmap(typeof(DesignerToolBox))]
    [ToolboxItem(true)]
    public class DesignerToolBox : MainToolControl
    {
        private IContainer components;

        private ImageList controlsImageList;

        /// <summary>
        /// Type chosen by the last button click. UpdateView presses the button whose Tag equals it,
        /// and clears it once the designer leaves AddMouseMode.
        /// </summary>
        private Type controlType;

        private ToolBar objectsToolBar;

        /// <summary>
        /// Follows the document's IsTemplate flag. While it is false, the rebuilt toolbar gets no
        /// buttons at all. It starts as true, so the constructor builds the field button.
        /// </summary>
        private bool sectionIncluded;

        /// <summary>
        ///   Initializes a new instance of the <see cref="DesignerToolBox"/> class.
        /// </summary>
        public DesignerToolBox()
        {
            controlType = null;
            sectionIncluded = true;

            // InitializeComponent must run first, because Init works on the toolbar and image list
            // that it creates.
            InitializeComponent();
            Init();
        }

        private void DesignerToolBox_DockChanged(object sender, EventArgs e)
        {
            objectsToolBar.Dock = Dock;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="DesignerToolBox"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void Init()
        {
            InitControlList();
        }

        private void InitControlList()
        {
            // Replaces the DropDownArrows value that InitializeComponent set.
            objectsToolBar.DropDownArrows = false;
            objectsToolBar.Appearance = ToolBarAppearance.Flat;

            objectsToolBar.Buttons.Clear();

            foreach (Type type in McControl.ControlTypes)
            {
                // Of the registered control types, only McField gets a button.
                if (type != typeof(McField)) continue;

                if (!sectionIncluded)
                    break;

                // Stays 0 when the type has no ToolboxBitmap attribute or no image. The button
                // then shows the first image in the list.
                int imageIndex = 0;
                object[] attrs = type.GetCustomAttributes(typeof(ToolboxBitmapAttribute), true);
                if (attrs.Length != 0)
                {
                    var attr = (ToolboxBitmapAttribute)attrs[0];
                    Image image = attr.GetImage(type);
                    // Fuchsia pixels of the bitmap are treated as transparent when the image is
                    // added.
                    if (image != null)
                        imageIndex = controlsImageList.Images.Add(image, Color.Fuchsia);
                }

                // Before the first real button, four disabled placeholders tagged with the int 0
                // are added. UpdateView skips them because of that tag, so they stay disabled.
                if (objectsToolBar.Buttons.Count == 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        objectsToolBar.Buttons.Add("");
                        objectsToolBar.Buttons[i].Enabled = false;
                        objectsToolBar.Buttons[i].Tag = 0;
                    }
                }

                // Tag holds the Type so that UpdateView can compare it with controlType. The
                // tooltip comes from the localization table, with a fixed fallback text.
                var newButton = new ToolBarButton
                                    {
                                        Style = ToolBarButtonStyle.ToggleButton,
                                        ImageIndex = imageIndex,
                                        Tag = type,
                                        ToolTipText =
                                            LocalizationManager.GetString("Controls", type.Name,
                                                                          "Định Nghĩa Vùng Cần Lấy Dữ Liệu (Field)")
                                    };

                objectsToolBar.Buttons.Add(newButton);
            }

            UpdateView();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.controlsImageList = new ImageList(this.components);
            this.objectsToolBar = new ToolBar();
            this.SuspendLayout();
            //
            // controlsImageList
            //
            this.controlsImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.controlsImageList.ImageSize = new Size(16, 16);
            this.controlsImageList.TransparentColor = Color.Transparent;
            //
            // objectsToolBar
            //
            this.objectsToolBar.Divider = false;
            this.objectsToolBar.Dock = DockStyle.Left;
            this.objectsToolBar.DropDownArrows = true;
            this.objectsToolBar.ImageList = this.controlsImageList;
            this.objectsToolBar.Location = new Point(0, 0);
            this.objectsToolBar.Name = "objectsToolBar";
            this.objectsToolBar.ShowToolTips = true;
            this.objectsToolBar.Size = new Size(39, 104);
            this.objectsToolBar.TabIndex = 0;
            this.objectsToolBar.ButtonClick += this.objectsToolBar_ButtonClick;
            this.objectsToolBar.Resize += new EventHandler(this.objectsToolBar_Resize);
            //
            // DesignerToolBox
            //
            this.Controls.Add(this.objectsToolBar);
            this.Name = "DesignerToolBox";
            this.Size = new Size(40, 104);
            this.DockChanged += this.DesignerToolBox_DockChanged;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void objectsToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Whichever button was clicked, the selected type is McField. Designer must be set
            // before this runs.
            controlType = typeof(McField);
            Designer.MouseMode = new AddMouseMode(controlType);
            Designer.UpdateView();
        }

        public void SetFieldClick()
        {
            // The click handler ignores the button it is passed, so Buttons[0] only serves to
            // build the arguments. The toolbar must hold at least one button.
            ToolBarButtonClickEventArgs e = new ToolBarButtonClickEventArgs(objectsToolBar.Buttons[0]);
            objectsToolBar_ButtonClick(this, e);
        }

        private void objectsToolBar_Resize(object sender, EventArgs e)
        {
            // Keeps this control exactly the size of the toolbar.
            Size = objectsToolBar.Size;
        }

        private void TestUpdateControlList()
        {
            // Rebuilds the buttons only when IsTemplate differs from the stored flag. With no
            // document, nothing changes.
            if (Designer.Document != null && sectionIncluded != Designer.Document.IsTemplate)
            {
                sectionIncluded = Designer.Document.IsTemplate;
                InitControlList();
            }
        }

        public override void UpdateTool(MainToolArgs args)
        {
            if (args.Init)
            {
                TestUpdateControlList();
            }

            if (args.UpdateView)
            {
                UpdateView();
            }
        }

        private void UpdateView()
        {
            // Buttons are enabled only while a designer with a document is attached. Without one,
            // every real button is disabled and the pressed state is left untouched.
            bool enabled = Designer != null && Designer.Document != null;
            foreach (ToolBarButton button in objectsToolBar.Buttons)
            {
                if (button.Tag.GetType() != typeof(int))
                    button.Enabled = enabled;
            }

            if (enabled)
            {
                // Any other mouse mode clears the selection, so no button stays pressed.
                if (Designer.MouseMode.GetType() != typeof(AddMouseMode))
                {
                    controlType = null;
                }

                foreach (ToolBarButton button in objectsToolBar.Buttons)
                {
                    if (button.Tag.GetType() == typeof(int))
                        continue;

                    bool buttonPushed = controlType == (Type)button.Tag;
                    // Pushed is written only when it differs from the wanted state.
                    if (button.Pushed != buttonPushed)
                        button.Pushed = buttonPushed;
                }
            }
        }
    }
}
