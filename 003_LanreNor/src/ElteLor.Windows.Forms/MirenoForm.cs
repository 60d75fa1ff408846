using System.Drawing;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    // the maker's form: a title strip on top (panelHeader holding lblTitle) and a status bar below (stInfo)
    public class MirenoForm : Form
    {
        public Panel panelHeader;
        public MirenoLabel lblTitle;
        public StatusBar stInfo;
        public StatusBarPanel statusBarPanel1;
        public StatusBarPanel statusBarPanel2;

        public MirenoForm()
        {
            panelHeader = new Panel { Dock = DockStyle.Top, Height = 20, Name = "panelHeader" };
            lblTitle = new MirenoLabel { Location = new Point(0, 0), Name = "lblTitle", TextAlign = ContentAlignment.MiddleLeft };
            statusBarPanel1 = new StatusBarPanel { AutoSize = StatusBarPanelAutoSize.Contents };
            statusBarPanel2 = new StatusBarPanel { Width = 100 };
            stInfo = new StatusBar { Dock = DockStyle.Bottom, Name = "stInfo", ShowPanels = true };
            stInfo.Panels.AddRange(new[] { statusBarPanel1, statusBarPanel2 });
            panelHeader.Controls.Add(lblTitle);
            Controls.Add(panelHeader);
            Controls.Add(stInfo);
            // Mono: a closed dialog left to the finalizer (Dispose(false)) resets its owner off the UI thread and ends the program
            System.GC.SuppressFinalize(this);
        }
    }
}
