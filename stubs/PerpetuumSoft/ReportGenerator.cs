// Stands for PerpetuumSoft Reporting (SharpShooter Reports), a report renderer: there is no layout engine here. A report
// keeps its data sources and the named controls of its template (an .rst here is plain XML: pages, bands and text
// boxes by name, a text box's fixed Text), and PreviewForm shows the text boxes and the data.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Linq;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Components
{
    public class ReportGenerator
    {
        public Document Template;
        public ObjectPointerCollection DataSources = new ObjectPointerCollection(new string[0], new object[0]);

        public void LoadTemplate(string file)
        {
            XElement root = XDocument.Load(file).Root;
            Template = new Document(Path.GetFileName(file));
            Template.Pages.Clear();
            foreach (XElement p in root.Elements()) Template.Pages.Add((Page)Read(p));
        }

        private static ReportControl Read(XElement e)
        {
            string kind = e.Name.LocalName;
            ReportControl c = kind == "Page" ? new ReportPage() : kind == "GroupHeader" ? new GroupHeader() : kind == "GroupFooter" ? new GroupFooter()
                : (ReportControl)new TextBox { Text = (string)e.Attribute("Text") ?? "" };
            c.Name = (string)e.Attribute("Name");
            foreach (XElement x in e.Elements()) c.Controls.Add(Read(x));
            return c;
        }

        // the template designer is a program of its own: not here
        public void DesignTemplate() { }
        public void DesignTemplate(string file) { }

        public void Prepare() { }
    }

    public class ObjectPointerCollection : List<KeyValuePair<string, object>>
    {
        public ObjectPointerCollection(string[] names, object[] values)
        {
            for (int i = 0; i < names.Length; i++) Add(names[i], values[i]);
        }

        public void Add(string name, object value) { Add(new KeyValuePair<string, object>(name, value)); }
    }

    public class ReportManager : Component
    {
        public ObjectPointerCollection DataSources;
        public List<ReportSlot> Reports = new List<ReportSlot>();

        public ReportManager(IContainer container) { container.Add(this); }
    }

    public class ReportSlot : Component
    {
    }

    public class FileReportSlot : ReportSlot
    {
        public string FilePath, ReportName;
        public object StyleSheet;

        public FileReportSlot(IContainer container) { container.Add(this); }
    }
}

namespace PerpetuumSoft.Reporting.Chart.Win
{
    // the chart controls of the reports: none are used
    internal static class Charts { }
}
