/*
 * Shows a picture and a notice that a trial copy takes at most PublicVars.MaxDemoQuestion
 * questions from the bank for each exam. Only the exit button is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa.Question
{
    /// <summary>Nhắc bản chạy thử (chưa có license) trước khi lấy câu hỏi từ ngân hàng</summary>
    public class Splash : FormBase
    {
        public Splash()
        {
            Controls.Add(new PictureBox { Image = Properties.Resources.McMIXPro_Splash, SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(8, 30), Size = new Size(120, 120) });
            // The limit is read once, in the constructor, so a later change to MaxDemoQuestion
            // does not update an open form.
            Controls.Add(new MirenoLabel { Location = new Point(140, 40), Size = new Size(360, 110), ForeColor = Color.Navy, Font = new Font("Tahoma", 9F),
                Text = "Bạn đang dùng bản chạy thử (chưa có license).\n\nBản chạy thử chỉ lấy từ ngân hàng tối đa " + PublicVars.MaxDemoQuestion
                    + " câu cho mỗi đề thi.\nVui lòng đăng ký bản quyền để dùng đầy đủ chức năng." });
            ClientSize = new Size(515, 200);
            SetTitle("Bản Chạy Thử");
            LineLabel.Location = new Point(-1, 158);
            bnOK1.Visible = false;
            bnExit1.Location = new Point(435, 166);
            bnExit1.Click += bnExitClick;
        }
    }
}
