/*
 * Main ToolBar for file, clipboard, undo, view-mode, zoom, grid and page commands. BindControls
 * links each button to a named command through the base class's BindControl. The host control
 * tracks the ToolBar's size so that wrapped rows stay visible. Dispose clears Designer only on the
 * managed path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	[ToolboxItem(true), ToolboxBitmap(typeof(MainToolBar))]
	public class MainToolBar : MainToolControl
	{
		private ToolBarButton actualSizeButton;
		private ToolBarButton addPageButton;
		private IContainer components;
		private ToolBarButton copyObjectsButton;
		private ToolBarButton deleteObjectButton;
		private ToolBarButton deletePageButton;
		public ImageList images;
		private ToolBarButton newDocumentButton;
		private ToolBarButton openDocumentButton;
		private ToolBarButton pageWidthButton;
		private ToolBarButton panModeButton;
		private ToolBarButton pasteObjectsButton;
		private ToolBarButton redoButton;
		private ToolBarButton saveDocumentButton;
		private ToolBarButton selectModeButton;
		private ToolBarButton sep6Button;
		private ToolBarButton sep8Button;
		private ToolBarButton sepButton1;
		private ToolBarButton sepButton2;
		private ToolBarButton sepButton3;
		private ToolBarButton sepButton4;
		private ToolBarButton showGridButton;
		private ToolBarButton showRulersButton;
		private ToolBarButton snapGridButton;
		private ToolBar toolBar;
		private ToolBarButton undoButton;
		private ToolBarButton wholePageButton;
		private ToolBarButton zoomInButton;
		private ToolBarButton zoomOutButton;

		public MainToolBar()
		{
			InitializeComponent();
		}

		protected override void BindControls()
		{
			// Separator buttons are not bound to any command.
			BindControl("SelectMode", selectModeButton);
			BindControl("PanMode", panModeButton);
			BindControl("ZoomInMode", zoomInButton);
			BindControl("ZoomOutMode", zoomOutButton);
			BindControl("Open", openDocumentButton);
			BindControl("Save", saveDocumentButton);
			BindControl("Undo", undoButton);
			BindControl("Redo", redoButton);
			BindControl("NewDocument", newDocumentButton);
			BindControl("AddPage", addPageButton);
			BindControl("DeletePage", deletePageButton);
			BindControl("DeleteObjects", deleteObjectButton);
			BindControl("CopyObjects", copyObjectsButton);
			BindControl("PasteObjects", pasteObjectsButton);
			BindControl("ShowGrid", showGridButton);
			BindControl("SnapToGrid", snapGridButton);
			BindControl("PageWidth", pageWidthButton);
			BindControl("WholePage", wholePageButton);
			BindControl("ActualSize", actualSizeButton);
			BindControl("ShowRulers", showRulersButton);
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Runs only when disposing is true, so the finalizer path leaves Designer as it
				// is.
				Designer = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Button order in AddRange is the on-screen order; each ImageIndex picks an image from the
		/// list loaded out of the resource stream.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainToolBar));
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.newDocumentButton = new System.Windows.Forms.ToolBarButton();
            this.openDocumentButton = new System.Windows.Forms.ToolBarButton();
            this.saveDocumentButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton1 = new System.Windows.Forms.ToolBarButton();
            this.copyObjectsButton = new System.Windows.Forms.ToolBarButton();
            this.pasteObjectsButton = new System.Windows.Forms.ToolBarButton();
            this.deleteObjectButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton2 = new System.Windows.Forms.ToolBarButton();
            this.undoButton = new System.Windows.Forms.ToolBarButton();
            this.redoButton = new System.Windows.Forms.ToolBarButton();
            this.sep8Button = new System.Windows.Forms.ToolBarButton();
            this.selectModeButton = new System.Windows.Forms.ToolBarButton();
            this.panModeButton = new System.Windows.Forms.ToolBarButton();
            this.zoomInButton = new System.Windows.Forms.ToolBarButton();
            this.zoomOutButton = new System.Windows.Forms.ToolBarButton();
            this.sep6Button = new System.Windows.Forms.ToolBarButton();
            this.pageWidthButton = new System.Windows.Forms.ToolBarButton();
            this.wholePageButton = new System.Windows.Forms.ToolBarButton();
            this.actualSizeButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton3 = new System.Windows.Forms.ToolBarButton();
            this.showGridButton = new System.Windows.Forms.ToolBarButton();
            this.snapGridButton = new System.Windows.Forms.ToolBarButton();
            this.showRulersButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton4 = new System.Windows.Forms.ToolBarButton();
            this.addPageButton = new System.Windows.Forms.ToolBarButton();
            this.deletePageButton = new System.Windows.Forms.ToolBarButton();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.newDocumentButton,
            this.openDocumentButton,
            this.saveDocumentButton,
            this.sepButton1,
            this.copyObjectsButton,
            this.pasteObjectsButton,
            this.deleteObjectButton,
            this.sepButton2,
            this.undoButton,
            this.redoButton,
            this.sep8Button,
            this.selectModeButton,
            this.panModeButton,
            this.zoomInButton,
            this.zoomOutButton,
            this.sep6Button,
            this.pageWidthButton,
            this.wholePageButton,
            this.actualSizeButton,
            this.sepButton3,
            this.showGridButton,
            this.snapGridButton,
            this.showRulersButton,
            this.sepButton4,
            this.addPageButton,
            this.deletePageButton});
            this.toolBar.ButtonSize = new System.Drawing.Size(26, 24);
            this.toolBar.Divider = false;
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.images;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(392, 70);
            this.toolBar.TabIndex = 12;
            this.toolBar.SizeChanged += new System.EventHandler(this.toolBar_SizeChanged);
            // 
            // newDocumentButton
            // 
            this.newDocumentButton.ImageIndex = 10;
            this.newDocumentButton.Name = "newDocumentButton";
            this.newDocumentButton.Tag = "";
            this.newDocumentButton.ToolTipText = "New Report Template";
            // 
            // openDocumentButton
            // 
            this.openDocumentButton.ImageIndex = 9;
            this.openDocumentButton.Name = "openDocumentButton";
            this.openDocumentButton.Tag = "";
            this.openDocumentButton.ToolTipText = "Open Report Template";
            // 
            // saveDocumentButton
            // 
            this.saveDocumentButton.ImageIndex = 12;
            this.saveDocumentButton.Name = "saveDocumentButton";
            this.saveDocumentButton.Tag = "";
            this.saveDocumentButton.ToolTipText = "Save Report Template";
            // 
            // sepButton1
            // 
            this.sepButton1.Name = "sepButton1";
            this.sepButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // copyObjectsButton
            // 
            this.copyObjectsButton.ImageIndex = 25;
            this.copyObjectsButton.Name = "copyObjectsButton";
            this.copyObjectsButton.Tag = "";
            this.copyObjectsButton.ToolTipText = "Copy selected objects to clipboard";
            // 
            // pasteObjectsButton
            // 
            this.pasteObjectsButton.ImageIndex = 11;
            this.pasteObjectsButton.Name = "pasteObjectsButton";
            this.pasteObjectsButton.Tag = "";
            this.pasteObjectsButton.ToolTipText = "Paste objects from clipbord";
            // 
            // deleteObjectButton
            // 
            this.deleteObjectButton.ImageIndex = 1;
            this.deleteObjectButton.Name = "deleteObjectButton";
            // 
            // sepButton2
            // 
            this.sepButton2.Name = "sepButton2";
            this.sepButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // undoButton
            // 
            this.undoButton.ImageIndex = 2;
            this.undoButton.Name = "undoButton";
            // 
            // redoButton
            // 
            this.redoButton.ImageIndex = 3;
            this.redoButton.Name = "redoButton";
            // 
            // sep8Button
            // 
            this.sep8Button.Name = "sep8Button";
            this.sep8Button.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // selectModeButton
            // 
            this.selectModeButton.ImageIndex = 31;
            this.selectModeButton.Name = "selectModeButton";
            this.selectModeButton.Tag = "Select";
            this.selectModeButton.ToolTipText = "Select Mode";
            // 
            // panModeButton
            // 
            this.panModeButton.ImageIndex = 21;
            this.panModeButton.Name = "panModeButton";
            this.panModeButton.Tag = "Pan";
            this.panModeButton.ToolTipText = "Pan Mode";
            // 
            // zoomInButton
            // 
            this.zoomInButton.ImageIndex = 15;
            this.zoomInButton.Name = "zoomInButton";
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.ImageIndex = 16;
            this.zoomOutButton.Name = "zoomOutButton";
            // 
            // sep6Button
            // 
            this.sep6Button.Name = "sep6Button";
            this.sep6Button.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // pageWidthButton
            // 
            this.pageWidthButton.ImageIndex = 19;
            this.pageWidthButton.Name = "pageWidthButton";
            // 
            // wholePageButton
            // 
            this.wholePageButton.ImageIndex = 20;
            this.wholePageButton.Name = "wholePageButton";
            // 
            // actualSizeButton
            // 
            this.actualSizeButton.ImageIndex = 22;
            this.actualSizeButton.Name = "actualSizeButton";
            // 
            // sepButton3
            // 
            this.sepButton3.Name = "sepButton3";
            this.sepButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // showGridButton
            // 
            this.showGridButton.ImageIndex = 29;
            this.showGridButton.Name = "showGridButton";
            this.showGridButton.Tag = "ShowGrid";
            this.showGridButton.ToolTipText = "Show Grid";
            // 
            // snapGridButton
            // 
            this.snapGridButton.ImageIndex = 32;
            this.snapGridButton.Name = "snapGridButton";
            this.snapGridButton.Tag = "SnapGrid";
            this.snapGridButton.ToolTipText = "Snap to Grid";
            // 
            // showRulersButton
            // 
            this.showRulersButton.ImageIndex = 33;
            this.showRulersButton.Name = "showRulersButton";
            // 
            // sepButton4
            // 
            this.sepButton4.Name = "sepButton4";
            this.sepButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.sepButton4.Visible = false;
            // 
            // addPageButton
            // 
            this.addPageButton.ImageIndex = 23;
            this.addPageButton.Name = "addPageButton";
            this.addPageButton.Tag = "AddPage";
            this.addPageButton.ToolTipText = "Add new Page";
            // 
            // deletePageButton
            // 
            this.deletePageButton.ImageIndex = 27;
            this.deletePageButton.Name = "deletePageButton";
            this.deletePageButton.Tag = "DeletePage";
            this.deletePageButton.ToolTipText = "Delete current page";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Magenta;
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            this.images.Images.SetKeyName(4, "");
            this.images.Images.SetKeyName(5, "");
            this.images.Images.SetKeyName(6, "");
            this.images.Images.SetKeyName(7, "");
            this.images.Images.SetKeyName(8, "");
            this.images.Images.SetKeyName(9, "");
            this.images.Images.SetKeyName(10, "");
            this.images.Images.SetKeyName(11, "");
            this.images.Images.SetKeyName(12, "");
            this.images.Images.SetKeyName(13, "");
            this.images.Images.SetKeyName(14, "");
            this.images.Images.SetKeyName(15, "");
            this.images.Images.SetKeyName(16, "");
            this.images.Images.SetKeyName(17, "");
            this.images.Images.SetKeyName(18, "");
            this.images.Images.SetKeyName(19, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(21, "");
            this.images.Images.SetKeyName(22, "");
            this.images.Images.SetKeyName(23, "");
            this.images.Images.SetKeyName(24, "");
            this.images.Images.SetKeyName(25, "");
            this.images.Images.SetKeyName(26, "");
            this.images.Images.SetKeyName(27, "");
            this.images.Images.SetKeyName(28, "");
            this.images.Images.SetKeyName(29, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(31, "");
            this.images.Images.SetKeyName(32, "");
            this.images.Images.SetKeyName(33, "");
            this.images.Images.SetKeyName(34, "");
            // 
            // MainToolBar
            // 
            this.Controls.Add(this.toolBar);
            this.Name = "MainToolBar";
            this.Size = new System.Drawing.Size(392, 80);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void toolBar_SizeChanged(object sender, EventArgs e)
		{
			// Copies the ToolBar's size to this control, which keeps every row visible when the
			// buttons wrap onto more rows.
			Size = toolBar.Size;
		}
	}
}
