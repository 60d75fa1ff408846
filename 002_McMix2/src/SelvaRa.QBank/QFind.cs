/*
 * Asks for a question number. Tìm sets DialogResult.Yes and closes only when the trimmed text is
 * not empty, so a caller reads txtQNbr after a Yes result. Enter triggers the same check through
 * AcceptButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;

namespace SelvaRa.QBank
{
    /// <summary>Tìm câu hỏi theo mã câu hỏi</summary>
    public class QFind : FormBase
    {
        public MirenoTextBox txtQNbr;

        public QFind()
        {
            txtQNbr = new MirenoTextBox { Name = "txtQNbr", Font = new Font("Tahoma", 9F), ForeColor = Color.Navy, Location = new Point(130, 50), Size = new Size(150, 22) };
            Controls.Add(txtQNbr);
            Controls.Add(new MirenoLabel { Text = "Mã câu hỏi", AutoSize = true, ForeColor = Color.Navy, Location = new Point(40, 54) });
            ClientSize = new Size(330, 140);
            SetTitle("Tìm Câu Hỏi");
            LineLabel.Location = new Point(-1, 90);
            bnOK1.Text = "Tìm";
            bnOK1.Location = new Point(170, 100);
            bnExit1.Location = new Point(250, 100);
            // An empty or all-space entry leaves the dialog open with no message.
            bnOK1.Click += (s, e) => { if (!txtQNbr.Text.Trim().Equals("")) { DialogResult = DialogResult.Yes; Close(); } };
            bnExit1.Click += bnExitClick;
            AcceptButton = bnOK1;
        }
    }
}
