/*
 * Status strip for the designer's document, with panels for page position, zoom and measurement
 * unit. Its text comes from ControlLocalizer patterns in section "DesignerStatusBar". UpdateTool
 * fills the panels when UpdateView is set and blanks them otherwise. Clicking the zoom panel opens
 * the designer's zoom menu at the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner.Define.Forms
{
	[ToolboxItem(true), ToolboxBitmap(typeof(MainStatusBar))]
	public class MainStatusBar : MainToolControl
	{
		private ControlLocalizer cl;
		private IContainer components;
		private StatusBarPanel pagesStatusPanel;
		private StatusBar statusBar;
		private StatusBarPanel textStatusPanel;
		private StatusBarPanel unitStatusPanel;
		private StatusBarPanel zoomStatusPanel;

		public MainStatusBar()
		{
			InitializeComponent();
			Init();
		}

		private void DesignerStatusBar_Resize(object sender, EventArgs e)
		{
			Form parent = ParentForm;
			if(parent != null)
			{
				// The sizing grip shows only while the parent form is not maximized.
				statusBar.SizingGrip = (parent.WindowState != FormWindowState.Maximized);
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
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.pagesStatusPanel = new System.Windows.Forms.StatusBarPanel();
            this.zoomStatusPanel = new System.Windows.Forms.StatusBarPanel();
            this.textStatusPanel = new System.Windows.Forms.StatusBarPanel();
            this.unitStatusPanel = new System.Windows.Forms.StatusBarPanel();
            this.cl = new SelvaRa.Scanner.Tools.ControlLocalizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pagesStatusPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomStatusPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStatusPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitStatusPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusBar.Location = new System.Drawing.Point(0, 0);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.pagesStatusPanel,
            this.zoomStatusPanel,
            this.textStatusPanel,
            this.unitStatusPanel});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(392, 24);
            this.statusBar.TabIndex = 0;
            this.statusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar_PanelClick);
            // 
            // pagesStatusPanel
            // 
            this.pagesStatusPanel.MinWidth = 100;
            // 
            // textStatusPanel
            // 
            this.textStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.textStatusPanel.Width = 66;
            // 
            // unitStatusPanel
            // 
            this.unitStatusPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.unitStatusPanel.MinWidth = 110;
            this.unitStatusPanel.Width = 110;
            // 
            // cl
            // 
            this.cl.Control = this;
            this.cl.Section = "DesignerStatusBar";
            // 
            // DesignerStatusBar
            // 
            this.Controls.Add(this.statusBar);
            this.Name = "DesignerStatusBar";
            this.Size = new System.Drawing.Size(392, 24);
            this.Resize += new System.EventHandler(this.DesignerStatusBar_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pagesStatusPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomStatusPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textStatusPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitStatusPanel)).EndInit();
            this.ResumeLayout(false);

        }

		public override void SetStatusText(string text)
		{
		}

		private void statusBar_PanelClick(object sender, StatusBarPanelClickEventArgs e)
		{
			if ((Designer != null) && (Designer.Document != null))
			{
				if (e.StatusBarPanel == pagesStatusPanel)
				{
				}
				else if (e.StatusBarPanel == zoomStatusPanel)
				{
					// MousePosition is in screen coordinates and is converted to this control's
					// client coordinates.
					Designer.ShowZoomMenu(this, PointToClient(Control.MousePosition));
				}
			}
		}

		public override void UpdateTool(MainToolArgs args)
		{
			if ((Designer != null) && (Designer.Document != null))
			{
				if (args.UpdateView)
				{
					// PageNumber is zero-based: page 0 of 3 is shown as 1 / 3.
					pagesStatusPanel.Text = string.Format(cl.GetString("PageNumPattern", "Trang {0} / {1}"),
						((int)(Designer.PageNumber + 1)).AsString(), Designer.Document.Pages.Count.AsString());
					// Scale is a factor: 1.25 becomes 125.
					zoomStatusPanel.Text = string.Format(cl.GetString("ZoomPattern", "Hiển thị: {0}%"), Math.Round(Designer.Zoom.Scale * 100).AsString());
					// The unit's string serves both as the lookup key and as the fallback text.
					unitStatusPanel.Text = "Đơn vị: " + cl.GetString(Designer.Document.MetricUnit.AsString(), Designer.Document.MetricUnit.AsString());
				}
				else
				{
					pagesStatusPanel.Text = "";
					zoomStatusPanel.Text = "";
					unitStatusPanel.Text = "";
				}
			}
		}
	}
}
