/*
 * Shows question-entry warnings in a read-only, vertically scrolling text box that the caller
 * fills through txtWarning. Only the exit button is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;

namespace SelvaRa.Question
{
    /// <summary>Các cảnh báo khi nhập câu hỏi (câu không có lựa chọn, thiếu lựa chọn, ...)</summary>
    public class WarningForm : FormBase
    {
        public MirenoTextBox txtWarning;

        public WarningForm()
        {
            // Multiline with a vertical scroll bar, so a long list of warnings stays inside the
            // fixed 499×200 box.
            txtWarning = new MirenoTextBox { Name = "txtWarning", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical,
                ForeColor = Color.Navy, Font = new Font("Tahoma", 9F), Location = new Point(8, 30), Size = new Size(499, 200) };
            Controls.Add(txtWarning);
            ClientSize = new Size(515, 300);
            SetTitle("Cảnh Báo Khi Nhập Câu Hỏi");
            LineLabel.Location = new Point(-1, 236);
            bnOK1.Visible = false;
            bnExit1.Location = new Point(435, 245);
            bnExit1.Click += bnExitClick;
        }
    }
}
