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

        // the control of that name in this one; a band (groupHeader.., groupFooter..) or a text box is made if none is there
        public ReportControl ControlByName(string name)
        {
            ReportControl c = Find(name);
            if (c != null) return c;
            c = name.StartsWith("groupHeader") ? new GroupHeader() : name.StartsWith("groupFooter") ? new GroupFooter() : (ReportControl)new TextBox();
            c.Name = name;
            Controls.Add(c);
            return c;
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
