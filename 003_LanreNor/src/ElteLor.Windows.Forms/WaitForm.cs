/*
 * Keeps at most one wait window, in the static current field. StartWait closes any open window,
 * then builds a new one and shows it modeless, painted at once. StopWait closes it and restores
 * the default cursor; with no window open, it only resets the cursor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    // a small "please wait" window shown over the owner while a long job runs on the UI thread
    public class WaitForm : Form
    {
        private static WaitForm current;

        private WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 50);
            Text = MsgBox.csTitle;
            Controls.Add(new Label { Text = "Đang xử lý, xin vui lòng chờ...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Navy });
        }

        public static void StartWait(Form owner)
        {
            StopWait();
            current = new WaitForm();
            if (owner != null)
            {
                current.Owner = owner;
                current.StartPosition = FormStartPosition.Manual;
                // Positioned by hand on the owner's center, because CenterParent is honoured only
                // by ShowDialog and not by Show.
                current.Location = new Point(owner.Left + (owner.Width - current.Width) / 2, owner.Top + (owner.Height - current.Height) / 2);
            }
            current.Show();
            // Refresh paints the window now: the job that follows keeps the UI thread busy, so no
            // paint message would be handled.
            current.Refresh();
            // The wait cursor lasts only while the thread is not processing messages.
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void StopWait()
        {
            Cursor.Current = Cursors.Default;
            if (current == null) return;
            current.Close();
            current = null;
        }
    }
}
