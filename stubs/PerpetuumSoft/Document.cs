// Stands for PerpetuumSoft.Reporting.DOM (see ReportGenerator.cs): a template, its pages, bands and text boxes.
using System.Collections.Generic;
using PerpetuumSoft.Framework.Drawing;

namespace PerpetuumSoft.Reporting.DOM
{
    public class Document
    {
        public string Name;
        public List<Page> Pages = new List<Page> { new ReportPage { Name = "page1" } };

        public Document(string name) { Name = name; }
    }

    public class ReportControl
    {
        public string Name;
        public bool Visible = true;
        public Vector Location, Size;
        public List<ReportControl> Controls = new List<ReportControl>();

        // the control of that name in this one or below it; null if the template has none
        public ReportControl ControlByName(string name)
        {
            return Find(name);
        }

        internal ReportControl Find(string name)
        {
            foreach (ReportControl c in Controls)
            {
                ReportControl f = c.Name == name ? c : c.Find(name);
                if (f != null) return f;
            }
            return null;
        }
    }

    public class Page : ReportControl { }
    public class ReportPage : Page { }
    public class GroupHeader : ReportControl { }
    public class GroupFooter : ReportControl { }

    public class TextBox : ReportControl
    {
        public string Text = "";
    }
}
