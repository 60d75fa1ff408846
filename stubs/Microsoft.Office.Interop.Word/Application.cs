// Stand-in for the Word application (Microsoft.Office.Interop.Word): documents, selection, windows; the window shows
// its document in a RichTextBox so that a user can type in it (see Document.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        Selection selection;
        public Application() { Documents = new Documents(this); }
        public Documents Documents { get; }
        public Document ActiveDocument => Documents.list.LastOrDefault() ?? Documents.Add();
        public Selection Selection => selection ?? (selection = new Selection(ActiveDocument));
        public Window ActiveWindow => ActiveDocument.ActiveWindow;
        public string Version => "16.0";
        bool visible;
        /// <summary>A visible host shows each of its documents in a window of its own.</summary>
        public bool Visible { get => visible; set { visible = value; if (value) foreach (Document d in Documents) Show(d); } }
        internal void Show(Document d)
        {
            if (!visible || d.ActiveWindow.form != null) return;
            var f = d.ActiveWindow.form = new Form { Text = Path.GetFileName(d.FullName) + " - Word", Width = 800, Height = 600 };
            string text = d.Content.Text;
            f.Controls.Add(d.ActiveWindow.View);
            f.FormClosing += (s, e) =>
            {
                if (d.Content.Text == text || d.FullName == "") return;
                var r = MessageBox.Show("Lưu thay đổi vào " + d.FullName + "?", f.Text, MessageBoxButtons.YesNoCancel);
                if (r == DialogResult.Yes) d.Save();
                e.Cancel = r == DialogResult.Cancel;
            };
            f.Show();
        }
        public Dialogs Dialogs { get; } = new Dialogs();
        public void Activate() { }
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => Documents.list.Clear();
        public float PointsToInches(float Points) => Points / 72f;
        public float CentimetersToPoints(float Centimeters) => Centimeters * 72f / 2.54f;
    }
    public class ApplicationClass : Application { }

    public class Documents : IEnumerable
    {
        readonly Application app;
        internal readonly List<Document> list = new List<Document>();
        internal Documents(Application a) { app = a; }
        public int Count => list.Count;
        public IEnumerator GetEnumerator() => list.GetEnumerator();
        internal void Remove(Document d) => list.Remove(d);
        public Document Add() { var d = new Document(app); list.Add(d); app.Show(d); return d; }
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            var d = new Document(app).Load(FileName.ToString());
            list.Add(d);
            app.Show(d);
            return d;
        }
        public Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format)
        {
            object m = null;
            return Open(ref FileName, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m);
        }
    }

    public class Dialogs
    {
        public Dialog this[WdWordDialog Index] => new Dialog();
    }
    public class Dialog
    {
        public int Show(ref object TimeOut)
        {
            using (var f = new FontDialog()) return f.ShowDialog() == DialogResult.OK ? -1 : 0;
        }
    }

    public class Window
    {
        readonly Document doc;
        RichTextBox view;
        internal Form form;
        bool syncing;
        string shown = "";
        internal Window(Document d) { doc = d; doc.Changed += Refresh; }
        public void Activate() { }

        static readonly Dictionary<TextFmt, System.Drawing.Font> fonts = new Dictionary<TextFmt, System.Drawing.Font>();
        /// <summary>Size in pixels of the text [s, e): the widest line, and the lines' heights added up.</summary>
        internal static Size Measure(Range r, int s, int e)
        {
            int w = 0, h = 0, lw = 0, lh = 0;
            for (int i = s; i < e;)
            {
                var f = r.D.F[i];
                int j = i;
                while (j < e && r.D.F[j].Equals(f) && r.D.T[j] != '\r' && r.D.T[j] != '\v') j++;
                System.Drawing.Font font;
                lock (fonts)
                    if (!fonts.TryGetValue(f, out font))
                        fonts[f] = font = new System.Drawing.Font(f.Name, f.Size, (f.B ? FontStyle.Bold : 0) | (f.I ? FontStyle.Italic : 0));
                var sz = TextRenderer.MeasureText(j > i ? r.D.T.ToString(i, j - i) : " ", font, Size.Empty, TextFormatFlags.NoPadding);
                if (j > i) lw += sz.Width;
                lh = Math.Max(lh, sz.Height);
                if (j < e && j == i) { w = Math.Max(w, lw); h += lh; lw = lh = 0; j++; }
                i = j;
            }
            return new Size(Math.Max(w, lw), h + lh);
        }

        public void GetPoint(out int ScreenPixelsLeft, out int ScreenPixelsTop, out int ScreenPixelsWidth, out int ScreenPixelsHeight, object obj)
        {
            var r = (Range)obj;
            int lines = 0;
            for (int i = 0; i < r.Start; i++) if (r.D.T[i] == '\r' || r.D.T[i] == '\v') lines++;
            ScreenPixelsLeft = Measure(r, r.LineStart(r.Start), r.Start).Width;
            ScreenPixelsTop = lines * Measure(r, r.Start, r.Start + 1).Height;
            var size = Measure(r, r.Start, r.End);
            ScreenPixelsWidth = size.Width;
            ScreenPixelsHeight = size.Height;
        }

        /// <summary>The stand-in's window: the document shown in a RichTextBox that the user types in.</summary>
        public Control View
        {
            get
            {
                if (view != null) return view;
                view = new RichTextBox { Dock = DockStyle.Fill, HideSelection = false, AcceptsTab = true, Font = new System.Drawing.Font(TextFmt.Default.Name, TextFmt.Default.Size) };
                view.TextChanged += Typed;
                Refresh();
                return view;
            }
        }

        bool pending;
        void Refresh()
        {
            if (view == null || syncing || view.IsDisposed || pending) return;
            if (view.IsHandleCreated) { pending = true; view.BeginInvoke(new Action(Show)); } else Show();
        }
        void Show()
        {
            pending = false;
            syncing = true;
            view.Rtf = RtfText.Write(doc.Items(0, doc.T.Length), null, true);
            shown = view.Text;
            syncing = false;
        }

        void Typed(object sender, EventArgs e)
        {
            if (syncing) return;
            string now = view.Text, old = shown;
            int p = 0;
            while (p < now.Length && p < old.Length && now[p] == old[p]) p++;
            int q = 0;
            while (q < now.Length - p && q < old.Length - p && now[now.Length - 1 - q] == old[old.Length - 1 - q]) q++;
            var items = new List<RtfItem>();
            int ss = view.SelectionStart, sl = view.SelectionLength;
            syncing = true;
            for (int i = p; i < now.Length - q; i++)
            {
                view.Select(i, 1);
                var f = view.SelectionFont ?? view.Font;
                var c = view.SelectionColor;
                items.Add(now[i] == '\n' ? new RtfItem(RtfKind.Par) : new RtfItem(RtfKind.Text, now[i].ToString(), new TextFmt
                { B = f.Bold, I = f.Italic, U = f.Underline ? 1 : 0, Size = f.Size, Name = f.Name, C = c.ToArgb() == Color.Black.ToArgb() || c.IsSystemColor ? Color.Empty : c }));
            }
            view.Select(ss, sl);
            int e0 = Math.Min(old.Length - q, doc.T.Length);
            doc.Insert(Math.Min(p, e0), e0, items);
            shown = now;
            syncing = false;
        }
    }
}
