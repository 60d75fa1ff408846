/*
 * Edits five report-print fields. Each key pairs by index with a caption, a text box and a
 * PublicVars value, so keys, captions and values must stay in the same order. Saving writes every
 * box through Config.WriteSetting, rereads CustInfo, copies the boxes back into PublicVars and
 * closes with Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa
{
    /// <summary>Chỉnh sửa thông tin in báo biểu: đơn vị chủ quản, đơn vị, ký tên và hai dòng thông tin</summary>
    public class RegEdit : FormBase
    {
        static readonly string[] keys = { "RegCoName1", "RegCoName2", "Kyten", "RegInfoLine1", "RegInfoLine2" };
        static readonly string[] captions = { "Đơn vị chủ quản", "Đơn vị", "Ký tên", "Dòng thông tin 1", "Dòng thông tin 2" };
        readonly MirenoTextBox[] boxes = new MirenoTextBox[keys.Length];

        public RegEdit()
        {
            SetTitle("Thông Tin In Báo Biểu");
            string[] values = { PublicVars.RegCoName1, PublicVars.RegCoName2, PublicVars.Kyten, PublicVars.RegInfoLine1, PublicVars.RegInfoLine2 };
            for (int i = 0; i < keys.Length; i++)
            {
                // Rows are 28 pixels apart; the third row (i = 2) has its label at y 101 and its
                // box at y 98.
                Controls.Add(new MirenoLabel { Text = captions[i], Location = new Point(15, 45 + 28 * i), Size = new Size(110, 20) });
                Controls.Add(boxes[i] = new MirenoTextBox { Text = values[i], Location = new Point(130, 42 + 28 * i), Size = new Size(365, 20) });
            }
            bnOK1.Click += (s, e) => RunCmdDefault();
            bnExit1.Click += (s, e) => Close();
        }

        protected override void RunCmdDefault()
        {
            for (int i = 0; i < keys.Length; i++) Config.WriteSetting(keys[i], boxes[i].Text);
            PublicVars.CustomerInfo = CustInfo.Read();
            // The indexes here follow the order of keys: 0 and 1 are the unit names, 2 the
            // signature, and 3 and 4 the info lines.
            PublicVars.RegCoName1 = boxes[0].Text;
            PublicVars.RegCoName2 = boxes[1].Text;
            PublicVars.Kyten = boxes[2].Text;
            PublicVars.RegInfoLine1 = boxes[3].Text;
            PublicVars.RegInfoLine2 = boxes[4].Text;
            DialogResult = DialogResult.Yes;
        }

        protected override void RunCmdExit()
        {
            Close();
        }
    }
}
