// Stand-in for the Word application (Microsoft.Office.Interop.Word): documents, selection, windows; the window shows
// its document in a RichTextBox so that a user can type in it (see Document.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        Selection selection;
        public Application() { Documents = new Documents(this); }
        public Documents Documents { get; }
        /// <summary>
        /// With no document open, one is created here instead of the error Word raises. The active
        /// document is the one added or opened last, not the one that has focus.
        /// </summary>
        public Document ActiveDocument => Documents.list.LastOrDefault() ?? Documents.Add();
        /// <summary>
        /// Made once for the document that is active at first use and kept after that, whereas
        /// Word's selection follows the active window.
        /// </summary>
        public Selection Selection => selection ?? (selection = new Selection(ActiveDocument));
        public Window ActiveWindow => ActiveDocument.ActiveWindow;
        /// <summary>
        /// A fixed value, not the version of any installed Word.
        /// </summary>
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
        /// <summary>
        /// Does nothing, while Word brings its window to the front.
        /// </summary>
        public void Activate() { }
        /// <summary>
        /// The arguments are ignored: nothing is saved, and the document list is only emptied,
        /// while Word quits and saves or discards changes as SaveChanges asks.
        /// </summary>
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
        /// <summary>
        /// Only FileName is used. Read-only, password, format, encoding and visibility arguments
        /// have no effect here, while Word honours them.
        /// </summary>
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
        /// <summary>
        /// The index is ignored, so every dialog shown is a font dialog, unlike Word, which shows
        /// the named built-in dialog.
        /// </summary>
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
        TypedBox view;
        internal Form form;
        bool syncing;
        string shown = "";
        internal Window(Document d) { doc = d; doc.Changed += Refresh; }
        /// <summary>
        /// Does nothing, unlike Word, which gives this window the focus.
        /// </summary>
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

        /// <summary>
        /// Gives pixel offsets measured from the start of the document's text, not the screen
        /// coordinates Word returns, and takes no account of scrolling or of where the window sits
        /// on screen.
        /// </summary>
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
                view = new TypedBox { w = this, Dock = DockStyle.Fill, HideSelection = false, AcceptsTab = true, Font = new System.Drawing.Font(TextFmt.Default.Name, TextFmt.Default.Size) };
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
            int ss = view.SelectionStart, sl = view.SelectionLength;
            view.Rtf = RtfText.Write(doc.Items(0, doc.T.Length), null, true);
            view.Select(ss, sl);
            shown = view.Text;
            syncing = false;
        }

        TextFmt next;
        int nextAt = -1;
        /// <summary>Ctrl+B/I/U as in Word: the selection's characters, or those typed next at the caret.</summary>
        internal void Toggle(FontStyle st)
        {
            int ss = view.SelectionStart, sl = view.SelectionLength;
            if (sl == 0)
            {
                next = (nextAt == ss ? next : doc.FmtAt(Math.Max(0, ss - 1))).With(x => { x.B ^= st == FontStyle.Bold; x.I ^= st == FontStyle.Italic; x.U = st != FontStyle.Underline ? x.U : x.U == 0 ? 1 : 0; });
                nextAt = ss;
                return;
            }
            var font = new Range(doc, ss, ss + sl).Font;
            if (st == FontStyle.Bold) font.Bold = font.Bold == -1 ? 0 : -1;
            else if (st == FontStyle.Italic) font.Italic = font.Italic == -1 ? 0 : -1;
            else font.Underline = font.Underline == WdUnderline.wdUnderlineSingle ? WdUnderline.wdUnderlineNone : WdUnderline.wdUnderlineSingle;
        }

        class TypedBox : RichTextBox
        {
            internal Window w;
            // Mono's X11 keyboard: its input method may fail to open (it tests a pointer as a bool), and it drops the characters of
            // keys outside its layout (ă, ơ, đ...) but holds the text it read from the key event: type that text here
            static readonly object kb = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms")?.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            static object Kb(string name, bool call = false) => call ? kb.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(kb, null)
                : kb.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(kb);
            protected override void OnHandleCreated(EventArgs e)
            {
                base.OnHandleCreated(e);
                if (kb == null) return;
                Kb("EnsureLayoutInitialized", true);
                for (int i = 0; i < 4 && (IntPtr)Kb("xim") == IntPtr.Zero; i++) Kb("SetupXIM", true);
            }
            protected override bool ProcessCmdKey(ref Message m, Keys k)
            {
                if (kb != null && (k == Keys.NoName || k == Keys.None))
                {
                    string typed = Kb("lookup_buffer")?.ToString();
                    if (!string.IsNullOrEmpty(typed)) SelectedText = typed;
                    return true;
                }
                if (k == (Keys.Control | Keys.A)) { SelectAll(); return true; }
                var st = k == (Keys.Control | Keys.B) ? FontStyle.Bold : k == (Keys.Control | Keys.I) ? FontStyle.Italic : k == (Keys.Control | Keys.U) ? FontStyle.Underline : FontStyle.Regular;
                if (st == FontStyle.Regular) return base.ProcessCmdKey(ref m, k);
                w.Toggle(st);
                return true;
            }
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
            bool key = now.Length - q - p == 1, redraw = false; // a key typed takes the formatting before it (or Ctrl+B/I/U's), as in Word
            syncing = true;
            for (int i = p; i < now.Length - q; i++)
            {
                view.Select(i, 1);
                var f = view.SelectionFont ?? view.Font;
                var c = view.SelectionColor;
                var vf = new TextFmt { B = f.Bold, I = f.Italic, U = f.Underline ? 1 : 0, Size = f.Size, Name = f.OriginalFontName ?? f.Name, C = c.ToArgb() == Color.Black.ToArgb() || c.IsSystemColor ? Color.Empty : c };
                var tf = p == nextAt ? next : key && doc.T.Length > 0 ? doc.FmtAt(p - 1) : vf;
                redraw |= tf.B != vf.B || tf.I != vf.I || (tf.U != 0) != (vf.U != 0);
                items.Add(now[i] == '\n' ? new RtfItem(RtfKind.Par) : new RtfItem(RtfKind.Text, now[i].ToString(), tf));
            }
            view.Select(ss, sl);
            int e0 = Math.Min(old.Length - q, doc.T.Length);
            doc.Insert(Math.Min(p, e0), e0, items);
            shown = now;
            syncing = false;
            if (items.Count > 0) nextAt = -1;
            if (redraw) Refresh();
        }
    }
}
