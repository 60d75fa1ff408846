/*
 * Lets the user pick one record from a list and returns its id and description. IsHeader must be
 * set before the form is shown. On Load, 2 lists print templates, 1 lists header rows, and any
 * other value lists rows whose headerYN is false. Closing with Yes copies the selected row into
 * HFFTID and Descr; with no selection the result turns to Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelvaRa.Common;

namespace SelvaRa
{
    /// <summary>Chọn đầu trang (IsHeader=1), chân trang (0) hoặc mẫu trang in (2)</summary>
    public class HFFTSelect : Form
    {
        public int IsHeader;
        public Guid HFFTID;
        public string Descr;
        ListBox lst = new ListBox { Dock = DockStyle.Fill };

        public HFFTSelect()
        {
            Text = "Chọn Mẫu In";
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "Chọn", Dock = DockStyle.Bottom, DialogResult = DialogResult.Yes };
            Controls.Add(lst);
            Controls.Add(ok);
            AcceptButton = ok;
            lst.DoubleClick += (s, e) => ok.PerformClick();
            Load += (s, e) =>
            {
                lst.DataSource = IsHeader == 2
                    ? DbConnect.Select("Select TemplateID as ID, Descr From PrintTemplate Order By Descr", DbConnect.CnMain)
                    : DbConnect.Select("Select HFFTID as ID, Descr From HFFT Where headerYN=@0 Order By Descr", DbConnect.CnMain, IsHeader == 1);
                lst.DisplayMember = "Descr";
            };
            FormClosing += (s, e) =>
            {
                DataRowView r = lst.SelectedItem as DataRowView;
                if (DialogResult != DialogResult.Yes) return;
                // Setting DialogResult inside FormClosing changes what ShowDialog returns to the
                // caller.
                if (r == null) DialogResult = DialogResult.Cancel;
                else
                {
                    HFFTID = (Guid)r["ID"];
                    Descr = r["Descr"].AsString();
                }
            };
        }
    }
}
