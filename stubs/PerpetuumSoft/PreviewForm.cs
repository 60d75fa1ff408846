// Stands for PerpetuumSoft's report preview (see ReportGenerator.cs): the visible text boxes of the template above,
// each data source in a grid below.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using TextBox = PerpetuumSoft.Reporting.DOM.TextBox;

namespace PerpetuumSoft.Reporting.View
{
    public class PreviewForm : Form
    {
        /// <summary>
        /// The library's preview shows the rendered pages of a prepared report. This form renders
        /// nothing and only lists template texts and raw data.
        /// </summary>
        public PreviewForm(ReportGenerator rpt)
        {
            Text = rpt.Template == null ? "" : rpt.Template.Name;
            Width = 800; Height = 600;
            ListView texts = new ListView { Dock = DockStyle.Top, Height = 150, View = System.Windows.Forms.View.Details, FullRowSelect = true };
            texts.Columns.Add("", 120);
            texts.Columns.Add("", 640);
            if (rpt.Template != null)
                foreach (Page p in rpt.Template.Pages) AddTexts(texts, p);
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (KeyValuePair<string, object> ds in rpt.DataSources)
            {
                DataSet set = ds.Value as DataSet;
                if (set == null) AddGrid(tabs, ds.Key, ds.Value);
                else foreach (DataTable t in set.Tables) AddGrid(tabs, t.TableName, t);
            }
            Controls.Add(tabs);
            Controls.Add(texts);
        }

        private static void AddTexts(ListView list, ReportControl c)
        {
            if (!c.Visible) return;
            TextBox t = c as TextBox;
            if (t != null && t.Text != "") list.Items.Add(new ListViewItem(new[] { t.Name, t.Text }));
            foreach (ReportControl child in c.Controls) AddTexts(list, child);
        }

        private static void AddGrid(TabControl tabs, string name, object data)
        {
            TabPage page = new TabPage(name);
            page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = data, ReadOnly = true, AllowUserToAddRows = false });
            tabs.TabPages.Add(page);
        }
    }
}
