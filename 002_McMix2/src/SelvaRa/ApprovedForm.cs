/*
 * Asks whether to approve the selected papers. "Duyệt" closes with DialogResult.Yes and "Trở về"
 * with Cancel, and Enter and Escape press these two buttons.
 */
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>Xác nhận duyệt đề thi: Yes = duyệt</summary>
    public class ApprovedForm : Form
    {
        public ApprovedForm()
        {
            Text = "Duyệt Đề Thi";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 90);
            Controls.Add(new Label { Text = "Duyệt các đề thi đang chọn?", Dock = DockStyle.Top, Height = 40 });
            Button ok = new Button { Text = "Duyệt", DialogResult = DialogResult.Yes, Left = 120, Top = 50 };
            Button no = new Button { Text = "Trở về", DialogResult = DialogResult.Cancel, Left = 205, Top = 50 };
            Controls.Add(ok);
            Controls.Add(no);
            AcceptButton = ok;
            CancelButton = no;
        }
    }
}
