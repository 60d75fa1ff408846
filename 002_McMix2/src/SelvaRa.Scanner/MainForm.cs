/*
 * Main window of the exam-scanning tool. It hosts an McDesigner for editing templates, and
 * InitializeComponent hands that same designer to the toolbox, property grid, template tree,
 * status bar and toolbar. The constructor builds the controls first and then binds menu items to
 * the designer's named actions. Closing the form and pressing Escape both check for unsaved
 * template changes. On load the form sets its title from the current exam and paper and makes sure
 * a Data/Templates folder exists. The scanner menu opens the Progress and PaperScan dialogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ElteLor.Windows.Forms;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Solution;
using SelvaRa.Scanner.Tools;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Common;

namespace SelvaRa.Scanner
{
	public class MainForm : System.Windows.Forms.Form, IMainTool
	{
		#region ItemMenu
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem newMenuItem;
		private System.Windows.Forms.MenuItem openMenuItem;
		private System.Windows.Forms.MenuItem saveMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.MenuItem mnuPaging;
		private System.Windows.Forms.MenuItem addPageMenuItem;
		private System.Windows.Forms.MenuItem deletePageMenuItem;
		private System.Windows.Forms.MenuItem menuItem4;
		#endregion

		#region Panel
		public DesignerToolBox designerToolBox;
		private McDesigner reportDesigner;
		private System.Windows.Forms.Panel toolWindowPanel;
		private System.Windows.Forms.TabControl toolWindowTabControl;
		private System.Windows.Forms.TabPage propertiesTabPage;
		private System.Windows.Forms.TabPage documentTreeTabPage;
		private MainPropertyGrid objectsPropertyGrid;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter errrorListSplitter;
		#endregion

		#region MenuItem
		private System.Collections.ArrayList reportControls;
		private MainStatusBar designerStatusBar;

		private MainToolBar designerToolBarControl1;
		private TemplateTree designerDocumentTree1;
		private System.Windows.Forms.Splitter toolWindowSplitter;
		private System.Windows.Forms.MenuItem mnuScanner;
		private System.Windows.Forms.MenuItem mnuDoScan;
		public ControlLocalizer cl;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuUndo;
		private System.Windows.Forms.MenuItem mnuRedo;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mnuCopy;
		private System.Windows.Forms.MenuItem mnuPaste;
		private System.Windows.Forms.MenuItem mnuDelete;
		private System.Windows.Forms.MenuItem mnuScanFromPaper;
		private System.Windows.Forms.MenuItem saveAsMenuItem;
		#endregion
		/// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
		/*== BAT DAU CUA MAIN FORM ==*/
		public MainForm()
		{
			// Created before InitializeComponent; insertReportControl reads it by the index of the
			// clicked menu item.
			reportControls = new System.Collections.ArrayList();

			InitializeComponent();

			// Must follow InitializeComponent, because Designer returns reportDesigner, which is
			// null until InitializeComponent creates it; the null check in InitActions would then
			// skip every binding.
			InitActions();
		}

		public McDesigner Designer
		{
			get
			{
				return reportDesigner;
			}
		}

        public bool ShowToolWindow
        {
            get
            {
                return toolWindowPanel.Visible;
            }

            // The panel and its splitter are shown or hidden together, so the splitter never
            // appears next to an empty gap.
            set
            {
                toolWindowPanel.Visible = value;
                toolWindowSplitter.Visible = value;
            }
        }

        private void cl_Localize(object sender, System.EventArgs e)
		{
            // Each caption is looked up by a key in the "MainForm" section, and the control's
            // current text is passed along with that key.
            exitMenuItem.Text = cl.GetString("ExitDesigner", exitMenuItem.Text, true);
            fileMenuItem.Text = cl.GetString("fileMenuItem", fileMenuItem.Text, true);
            mnuPaging.Text = cl.GetString("reportMenuItem", mnuPaging.Text, true);
            propertiesTabPage.Text = cl.GetString("Properties", propertiesTabPage.Text);
            documentTreeTabPage.Text = cl.GetString("DocumentTree", documentTreeTabPage.Text);
		}

		private void Designer_Load(object sender, System.EventArgs e)
		{
		}

		private void DesignerForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing goes ahead only when CheckSaveDocument returns true; otherwise the form
			// stays open with the document untouched.
			e.Cancel = !Designer.CheckSaveDocument();
		}
    
		private void DesignerForm_DocumentProperties_Execute(object sender, System.EventArgs e)
		{
			toolWindowTabControl.SelectedTab = propertiesTabPage;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void InitActions()
		{
			if (Designer != null)
			{
				// Registers this form in the designer's tool list as an IMainTool.
				IMainTool mainTool = Designer.Tools.Add(this);

				// Each name given to Actions must match an action the designer defines;
				// BindControl attaches the menu item to that action.
				Designer.Actions["NewDocument"].BindControl(newMenuItem);
                Designer.Actions["Open"].BindControl(openMenuItem);
				Designer.Actions["Save"].BindControl(saveMenuItem);
                Designer.Actions["SaveAs"].BindControl(saveAsMenuItem);

				Designer.Actions["AddPage"].BindControl(addPageMenuItem);
				Designer.Actions["DeletePage"].BindControl(deletePageMenuItem);

				Designer.Actions["NewDocument"].Execute += new System.EventHandler(Designer_Load);
				Designer.Actions["Save"].Execute += new System.EventHandler(Designer_Load);
				Designer.Actions["Open"].Execute += new System.EventHandler(Designer_Load);

				Designer.Actions["CopyObjects"].BindControl(mnuCopy);
				Designer.Actions["PasteObjects"].BindControl(mnuPaste);
				Designer.Actions["Undo"].BindControl(mnuUndo);
				Designer.Actions["Redo"].BindControl(mnuRedo);
				Designer.Actions["DeleteObjects"].BindControl(mnuDelete);

				Designer.Load += new System.EventHandler(Designer_Load);
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.newMenuItem = new System.Windows.Forms.MenuItem();
			this.openMenuItem = new System.Windows.Forms.MenuItem();
			this.saveMenuItem = new System.Windows.Forms.MenuItem();
			this.saveAsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuPaging = new System.Windows.Forms.MenuItem();
			this.addPageMenuItem = new System.Windows.Forms.MenuItem();
			this.deletePageMenuItem = new System.Windows.Forms.MenuItem();
			this.mnuScanner = new System.Windows.Forms.MenuItem();
			this.mnuScanFromPaper = new System.Windows.Forms.MenuItem();
			this.mnuDoScan = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuUndo = new System.Windows.Forms.MenuItem();
			this.mnuRedo = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuCopy = new System.Windows.Forms.MenuItem();
			this.mnuPaste = new System.Windows.Forms.MenuItem();
			this.mnuDelete = new System.Windows.Forms.MenuItem();
			this.errrorListSplitter = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.reportDesigner = new SelvaRa.Scanner.Define.Forms.McDesigner();
			this.toolWindowSplitter = new System.Windows.Forms.Splitter();
			this.designerToolBox = new SelvaRa.Scanner.Define.Forms.DesignerToolBox();
			this.toolWindowPanel = new System.Windows.Forms.Panel();
			this.toolWindowTabControl = new System.Windows.Forms.TabControl();
			this.propertiesTabPage = new System.Windows.Forms.TabPage();
			this.objectsPropertyGrid = new SelvaRa.Scanner.Define.Forms.MainPropertyGrid();
			this.documentTreeTabPage = new System.Windows.Forms.TabPage();
			this.designerDocumentTree1 = new SelvaRa.Scanner.Define.Forms.TemplateTree();
			this.designerStatusBar = new SelvaRa.Scanner.Define.Forms.MainStatusBar();
			this.designerToolBarControl1 = new SelvaRa.Scanner.Define.Forms.MainToolBar();
			this.cl = new SelvaRa.Scanner.Tools.ControlLocalizer(this.components);
			this.panel1.SuspendLayout();
			this.toolWindowPanel.SuspendLayout();
			this.toolWindowTabControl.SuspendLayout();
			this.propertiesTabPage.SuspendLayout();
			this.documentTreeTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.fileMenuItem,
																					  this.mnuPaging,
																					  this.mnuScanner,
																					  this.menuItem1});
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.newMenuItem,
																						  this.openMenuItem,
																						  this.saveMenuItem,
																						  this.saveAsMenuItem,
																						  this.menuItem2,
																						  this.exitMenuItem,
																						  this.menuItem4});
			this.fileMenuItem.Text = "Định Nghĩa";
			// 
			// newMenuItem
			// 
			this.newMenuItem.Index = 0;
            this.newMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.newMenuItem.Text = "Tạo Mẫu";
			// 
			// openMenuItem
			// 
			this.openMenuItem.Index = 1;
            this.openMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.openMenuItem.Text = "Mở Mẫu";
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.Index = 2;
            this.saveMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.saveMenuItem.Text = "Lưu Mẫu";
			// 
			// saveAsMenuItem
			// 
			this.saveAsMenuItem.Index = 3;
			this.saveAsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
			this.saveAsMenuItem.Text = "Lưu Tên Khác...";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 4;
			this.menuItem2.Text = "-";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Index = 5;
            this.exitMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.exitMenuItem.Text = "Thoát";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 6;
			this.menuItem4.Shortcut = System.Windows.Forms.Shortcut.CtrlF1;
			this.menuItem4.Text = "Test";
			this.menuItem4.Visible = false;
			// 
			// mnuPaging
			// 
			this.mnuPaging.Index = 1;
			this.mnuPaging.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.addPageMenuItem,
																					  this.deletePageMenuItem});
			this.mnuPaging.Text = "Phân Trang";
			// 
			// addPageMenuItem
			// 
			this.addPageMenuItem.Index = 0;
			this.addPageMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.addPageMenuItem.Text = "Thêm Trang";
			// 
			// deletePageMenuItem
			// 
			this.deletePageMenuItem.Index = 1;
			this.deletePageMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			this.deletePageMenuItem.Text = "Xóa Trang";
			// 
			// mnuScanner
			// 
			this.mnuScanner.Index = 2;
			this.mnuScanner.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mnuScanFromPaper,
																					   this.mnuDoScan});
			this.mnuScanner.Text = "Nhận Dạng";
			// 
			// mnuScanFromPaper
			// 
			this.mnuScanFromPaper.Index = 0;
			this.mnuScanFromPaper.Shortcut = System.Windows.Forms.Shortcut.F9;
			this.mnuScanFromPaper.Text = "Quét bài thi từ máy scan";
			this.mnuScanFromPaper.Click += new System.EventHandler(this.mnuScanFromPaper_Click);
			// 
			// mnuDoScan
			// 
			this.mnuDoScan.Index = 1;
			this.mnuDoScan.Shortcut = System.Windows.Forms.Shortcut.F10;
			this.mnuDoScan.Text = "Quét nhận dạng";
			this.mnuDoScan.Click += new System.EventHandler(this.mnuDoScan_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuUndo,
																					  this.mnuRedo,
																					  this.menuItem6,
																					  this.mnuCopy,
																					  this.mnuPaste,
																					  this.mnuDelete});
			this.menuItem1.Text = "Tiện Ích";
			this.menuItem1.Visible = false;
			// 
			// mnuUndo
			// 
			this.mnuUndo.Index = 0;
			this.mnuUndo.Text = "Phục Hồi";
			// 
			// mnuRedo
			// 
			this.mnuRedo.Index = 1;
			this.mnuRedo.Text = "Xóa Phục Hồi";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.Text = "-";
			// 
			// mnuCopy
			// 
			this.mnuCopy.Index = 3;
			this.mnuCopy.Text = "Chép Vùng Vào Bộ Đệm";
			// 
			// mnuPaste
			// 
			this.mnuPaste.Index = 4;
			this.mnuPaste.Text = "Dán Vùng Từ Bộ Đệm";
			// 
			// mnuDelete
			// 
			this.mnuDelete.Index = 5;
			this.mnuDelete.Text = "Xóa Vùng Đang Chọn";
			// 
			// errrorListSplitter
			// 
			this.errrorListSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.errrorListSplitter.Location = new System.Drawing.Point(0, 268);
			this.errrorListSplitter.MinExtra = 100;
			this.errrorListSplitter.MinSize = 100;
			this.errrorListSplitter.Name = "errrorListSplitter";
			this.errrorListSplitter.Size = new System.Drawing.Size(592, 3);
			this.errrorListSplitter.TabIndex = 9;
			this.errrorListSplitter.TabStop = false;
			this.errrorListSplitter.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.reportDesigner);
			this.panel1.Controls.Add(this.toolWindowSplitter);
			this.panel1.Controls.Add(this.designerToolBox);
			this.panel1.Controls.Add(this.toolWindowPanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 242);
			this.panel1.TabIndex = 11;
			// 
			// reportDesigner
			// 
			this.reportDesigner.Document = null;
			this.reportDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportDesigner.Location = new System.Drawing.Point(24, 0);
			this.reportDesigner.Name = "reportDesigner";
			this.reportDesigner.PageNumber = 0;
			this.reportDesigner.ShowRulers = false;
			this.reportDesigner.Size = new System.Drawing.Size(286, 242);
			this.reportDesigner.TabIndex = 13;
			// 
			// toolWindowSplitter
			// 
			this.toolWindowSplitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolWindowSplitter.Location = new System.Drawing.Point(310, 0);
			this.toolWindowSplitter.MinSize = 100;
			this.toolWindowSplitter.Name = "toolWindowSplitter";
			this.toolWindowSplitter.Size = new System.Drawing.Size(4, 242);
			this.toolWindowSplitter.TabIndex = 14;
			this.toolWindowSplitter.TabStop = false;
			// 
			// designerToolBox
			// 
			this.designerToolBox.Designer = this.reportDesigner;
			this.designerToolBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.designerToolBox.Location = new System.Drawing.Point(0, 0);
			this.designerToolBox.Name = "designerToolBox";
			this.designerToolBox.Size = new System.Drawing.Size(24, 242);
			this.designerToolBox.TabIndex = 11;
			// 
			// toolWindowPanel
			// 
			this.toolWindowPanel.Controls.Add(this.toolWindowTabControl);
			this.toolWindowPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolWindowPanel.Location = new System.Drawing.Point(314, 0);
			this.toolWindowPanel.Name = "toolWindowPanel";
			this.toolWindowPanel.Padding = new System.Windows.Forms.Padding(2);
			this.toolWindowPanel.Size = new System.Drawing.Size(278, 242);
			this.toolWindowPanel.TabIndex = 12;
			// 
			// toolWindowTabControl
			// 
			this.toolWindowTabControl.Controls.Add(this.propertiesTabPage);
			this.toolWindowTabControl.Controls.Add(this.documentTreeTabPage);
			this.toolWindowTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolWindowTabControl.ItemSize = new System.Drawing.Size(58, 18);
			this.toolWindowTabControl.Location = new System.Drawing.Point(2, 2);
			this.toolWindowTabControl.Name = "toolWindowTabControl";
			this.toolWindowTabControl.SelectedIndex = 0;
			this.toolWindowTabControl.Size = new System.Drawing.Size(274, 238);
			this.toolWindowTabControl.TabIndex = 7;
			// 
			// propertiesTabPage
			// 
			this.propertiesTabPage.Controls.Add(this.objectsPropertyGrid);
			this.propertiesTabPage.Location = new System.Drawing.Point(4, 22);
			this.propertiesTabPage.Name = "propertiesTabPage";
			this.propertiesTabPage.Size = new System.Drawing.Size(266, 212);
			this.propertiesTabPage.TabIndex = 0;
			this.propertiesTabPage.Text = "Properties";
			this.propertiesTabPage.UseVisualStyleBackColor = true;
			// 
			// objectsPropertyGrid
			// 
			this.objectsPropertyGrid.Designer = this.reportDesigner;
			this.objectsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objectsPropertyGrid.Location = new System.Drawing.Point(0, 0);
			this.objectsPropertyGrid.Name = "objectsPropertyGrid";
			this.objectsPropertyGrid.Padding = new System.Windows.Forms.Padding(2);
			this.objectsPropertyGrid.Size = new System.Drawing.Size(266, 212);
			this.objectsPropertyGrid.TabIndex = 4;
			// 
			// documentTreeTabPage
			// 
			this.documentTreeTabPage.Controls.Add(this.designerDocumentTree1);
			this.documentTreeTabPage.Location = new System.Drawing.Point(4, 22);
			this.documentTreeTabPage.Name = "documentTreeTabPage";
			this.documentTreeTabPage.Size = new System.Drawing.Size(266, 215);
			this.documentTreeTabPage.TabIndex = 3;
			this.documentTreeTabPage.Text = "Document Tree";
			this.documentTreeTabPage.UseVisualStyleBackColor = true;
			this.documentTreeTabPage.Visible = false;
			// 
			// designerDocumentTree1
			// 
			this.designerDocumentTree1.Caption = "Cây Cấu Trúc Mẫu";
			this.designerDocumentTree1.Designer = this.reportDesigner;
			this.designerDocumentTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.designerDocumentTree1.Location = new System.Drawing.Point(0, 0);
			this.designerDocumentTree1.Name = "designerDocumentTree1";
			this.designerDocumentTree1.Size = new System.Drawing.Size(266, 215);
			this.designerDocumentTree1.TabIndex = 6;
			// 
			// designerStatusBar
			// 
			this.designerStatusBar.Designer = this.reportDesigner;
			this.designerStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.designerStatusBar.Location = new System.Drawing.Point(0, 271);
			this.designerStatusBar.Name = "designerStatusBar";
			this.designerStatusBar.Size = new System.Drawing.Size(592, 28);
			this.designerStatusBar.TabIndex = 2;
			// 
			// designerToolBarControl1
			// 
			this.designerToolBarControl1.Designer = this.reportDesigner;
			this.designerToolBarControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.designerToolBarControl1.Location = new System.Drawing.Point(0, 0);
			this.designerToolBarControl1.Name = "designerToolBarControl1";
			this.designerToolBarControl1.Size = new System.Drawing.Size(592, 26);
			this.designerToolBarControl1.TabIndex = 3;
			// 
			// cl
			// 
			this.cl.Section = "MainForm";
			this.cl.Control = this;
			this.cl.Localize += new System.EventHandler(this.cl_Localize);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(592, 299);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.errrorListSplitter);
			this.Controls.Add(this.designerStatusBar);
			this.Controls.Add(this.designerToolBarControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(480, 346);
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.Text = "Nhận Dạng Bài Thi";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DesignerForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
			this.panel1.ResumeLayout(false);
			this.toolWindowPanel.ResumeLayout(false);
			this.toolWindowTabControl.ResumeLayout(false);
			this.propertiesTabPage.ResumeLayout(false);
			this.documentTreeTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void insertReportControl(object sender, System.EventArgs e)
		{
			// The menu item's Index is used as the position in reportControls, so menu order must
			// match the order in which Types were added; an index at or past Count makes ArrayList
			// throw ArgumentOutOfRangeException.
			Designer.InsertControl((Type)reportControls[((MenuItem)sender).Index]);
		}

		void  IMainTool.SetStatusText(string text)
		{
		}

		private void PrepareActions()
		{
		}


		private void toolWindow_Click(object sender, System.EventArgs e)
		{
			ShowToolWindow = !ShowToolWindow;
		}

		public virtual void UpdateTool(MainToolArgs arg)
		{
			// Only initialisation notifications refresh the tool window; any other argument is
			// ignored.
			if (arg.Init)
			{
				UpdateToolWindowVisible();
			}
		}


		private void UpdateToolWindowVisible()
		{
			// With no document, the whole tool window is disabled; with a document, it is enabled.
			if (this.Designer.Document != null)
			{
				toolWindowPanel.Enabled = true;
                // The document tree tab is shown only for template documents; for any other
                // document it is removed from the tab control.
                if (!Designer.Document.IsTemplate)
                {
                    toolWindowTabControl.TabPages.Remove(documentTreeTabPage);
                }
			}
			else
			{
				toolWindowPanel.Enabled = false;
			}
		}


		#region ***New Code****
		private void MainForm_Load(object sender, System.EventArgs e) {
            string randString = Config.RandString();
			// The title combines the current exam description and paper description, run through
			// FormatText just like the two scanner menu captions below.
			this.Text = PubFuncs.FormatText(
                "Nhận Dạng Bài Thi " +
                "(Kỳ Thi: " + PublicVars.CurExamDescr + " - Môn Thi: " + PublicVars.CurPaperInfo.Descr + ")");
			mnuScanner.Text = PubFuncs.FormatText(mnuScanner.Text);
			mnuDoScan.Text = PubFuncs.FormatText(mnuDoScan.Text);

			MirenoGraphicMenu mnu = new MirenoGraphicMenu();
			// The menu font is replaced only when the code table, lowercased, equals "abc".
			if (StringFunctions.LowerCase(PubVars.CodeTable) == "abc") 
				mnu.Font = new Font("_tahoma", 8);
			// MainPun image toolbar
				MainToolBar mnuBar = new MainToolBar();
			// Icon numbers are indexes into the image list of a newly created MainToolBar.
			mnu.Init (this.mainMenu, mnuBar.images);
			mnu.AddIcon (newMenuItem, 10);
			mnu.AddIcon (openMenuItem, 9);
			mnu.AddIcon (saveMenuItem, 12);
			mnu.AddIcon (addPageMenuItem, 23);
			mnu.AddIcon (deletePageMenuItem, 27);

			// Creates CurDir\Data\Templates when missing; an exception during creation is
			// swallowed, so loading still finishes.
			if (!Directory.Exists(Path.Combine(PublicVars.CurDir, "Data", "Templates")))
				try {
					Directory.CreateDirectory(Path.Combine(PublicVars.CurDir, "Data", "Templates"));
				}
				catch {}
		}

		/*===========*/
		private void DoScanning(object s, System.EventArgs e) {
			Progress frmResult;
			// A new Progress dialog is shown on each pass, and another pass starts for as long as
			// the closed dialog reports Continued as true.
			do {
				frmResult = new Progress ();
				frmResult.ShowDialog ();
			} while (frmResult.Continued == true);

			return;
		}

		private void DoViewing(object s, EventArgs e) {
			// Lets the user pick a .txt result file, then opens Progress on that file; if the user
			// cancels the picker, nothing happens.
			OpenFileDialog fileResult = new OpenFileDialog ();
			fileResult.Filter = "Text File|*.txt";
			
			if (fileResult.ShowDialog() == DialogResult.OK) {
				Progress frmResult = new Progress(fileResult.FileName);
				frmResult.ShowDialog ();
			}
		} 
			
		private void MainForm_KeyUp(object sender, KeyEventArgs e) {
			// This handler is attached to KeyDown, and KeyPreview lets the form see Escape before
			// its child controls. With a modified document, Yes saves the document and stops if it
			// is still modified afterwards, Cancel stops, and No goes on; the document is then
			// cleared. With no document open, Escape closes the form, which runs the Closing
			// check.
			if (e.KeyData == Keys.Escape) {
				if (this.Designer.Document != null) {
					if (this.Designer.IsModified) {
						DialogResult dr;
						dr = MsgBox.Show("Mẫu chưa lưu, có lưu lại?", PubVars.ProNameBrief, MsgBoxButton.YesNoCancel, MsgBoxIcon.Question);
						if (dr == DialogResult.Yes) {
							this.Designer.SaveDocument();
							if (this.Designer.IsModified) return;
						} else if (dr == DialogResult.Cancel) return;
					}
					this.Designer.Document = null;
				}
				else Close();
			}
		}

		private void showRulersMenuItem_Click(object sender, EventArgs e) {
		}

		private void mnuAnalyse_Click(object sender, System.EventArgs e)
		{
			DoScanFile frmDoScanFile = new DoScanFile();
			// Shown modally with this form as owner.
			frmDoScanFile.ShowDialog(this);
		}

		private void mnuDoScan_Click(object sender, System.EventArgs e)
		{
			Progress frmProgress = new Progress();
			frmProgress.ShowDialog(this);
		}

		private void mnuScanFromPaper_Click(object sender, System.EventArgs e)
		{
			// Unlike the Progress dialog, PaperScan is shown modally without an owner.
			PaperScan frmScan = new PaperScan();
			frmScan.ShowDialog();
		}
		#endregion


	}

}
