/*
 * A dialog that edits one header or footer row of table HFFT in the main database: a name and its
 * Word document content. Load fills the fields when HfftID matches a row. OK saves the Word
 * document to a temporary file and stores its bytes in Content. It inserts a new row when HfftID
 * is Guid.Empty and updates the existing row otherwise. IsHeader and HfftID are read at load time,
 * so they must be set before the form is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using SelvaRa.Common;
using SelvaRa.WordApp;

namespace SelvaRa.Lists
{
    /// <summary>Thêm/Sửa đầu trang (IsHeader) hoặc chân trang: tên và nội dung (RTF, bảng HFFT của CSDL chính)</summary>
    public class HfftEditor : FormBase
    {
        public Guid HfftID = Guid.Empty;
        public bool IsHeader;
        MirenoTextBox txtDescr = new MirenoTextBox { Location = new Point(109, 45), Size = new Size(320, 20), MaxLength = 100 };
        WordControl wcContent = new WordControl(null) { Location = new Point(109, 75), Size = new Size(320, 150), BorderStyle = BorderStyle.Fixed3D };

        public HfftEditor()
        {
            AllowSizing = false;
            ClientSize = new Size(460, 300);
            LineLabel.Location = new Point(-8, 238);
            bnOK1.Location = new Point(290, 250);
            bnExit1.Location = new Point(368, 250);
            Controls.Add(new MirenoLabel { Text = "Tên", Location = new Point(30, 48), AutoSize = true });
            Controls.Add(new MirenoLabel { Text = "Nội dung", Location = new Point(30, 78), AutoSize = true });
            Controls.AddRange(new Control[] { txtDescr, wcContent });
            bnOK1.Click += (s, e) => RunCmdDefault();
            bnExit1.Click += (s, e) => Close();
            Load += HfftEditor_Load;
        }

        void HfftEditor_Load(object sender, EventArgs e)
        {
            SetTitle("Thêm/Sửa " + (IsHeader ? "Header" : "Footer"));
            wcContent.Navigate("");
            DataTable tb = DbConnect.Select("Select * From HFFT Where HFFTID=@0", DbConnect.CnMain, HfftID);
            // When no row matches, as for a new entry, the name and content stay empty.
            if (tb.Rows.Count == 0) return;
            txtDescr.Text = tb.Rows[0]["Descr"].AsString();
            wcContent.oWordDoc.Content.ToWord(tb.Rows[0]["Content"]);
        }

        protected override void RunCmdDefault()
        {
            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên " + (IsHeader ? "header" : "footer") + " không được để trống!");
                txtDescr.Focus();
                return;
            }
            // The document is written to a temporary file only to get its bytes; the file is
            // deleted right after it is read.
            string file = Path.GetTempFileName();
            wcContent.oWordDoc.SaveAs2(file);
            byte[] content = File.ReadAllBytes(file);
            File.Delete(file);
            if (HfftID == Guid.Empty)
            {
                // The new Guid is kept in HfftID, so after a Yes result the caller can read the ID
                // of the inserted row.
                HfftID = Guid.NewGuid();
                DbConnect.ExecSql("Insert Into HFFT(HFFTID,Descr,Content,headerYN) Values(@0,@1,@2,@3)", DbConnect.CnMain, HfftID, txtDescr.Text.Trim(), content, IsHeader);
            }
            else
                DbConnect.ExecSql("Update HFFT Set Descr=@1,Content=@2 Where HFFTID=@0", DbConnect.CnMain, HfftID, txtDescr.Text.Trim(), content);
            DialogResult = DialogResult.Yes;
            Close();
        }
    }
}
