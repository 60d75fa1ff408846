/*
 * Exercises the scanner's template designer and mark finder through the same calls a user's mouse,
 * menu and dialog answers would make. Sheet writes a fresh PNG page to disk. Designer opens one
 * template page per image. Draw and Answering drive mouse input and modal message boxes. Each test
 * then checks the designer's selection, undo stack, clipboard, saved XML or page list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using McScanner;
using SelvaRa.Common;
using SelvaRa.Scanner;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;
using Xunit;

namespace McMix.Tests
{
    public class ScannerTests
    {
        // A white sheet with the three registration marks (40 px squares centred at 80,80 / W-80,80 / 80,H-80) and a row of bubbles.
        static string Sheet(bool marks = true)
        {
            // A new Guid in every name keeps each call's file apart, so tests that load several
            // sheets never share an image.
            string file = Path.Combine(Path.GetTempPath(), "sheet-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap b = new Bitmap(1240, 1754))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                // Each square's centre is its corner plus 20: (60,60) gives (80,80), (1140,60)
                // gives (1160,80), and (60,1654) gives (80,1674). The mark tests expect exactly
                // these points.
                if (marks)
                    foreach (Point p in new[] { new Point(60, 60), new Point(1140, 60), new Point(60, 1654) })
                        g.FillRectangle(Brushes.Black, p.X, p.Y, 40, 40);
                // Four 20 px circles at x = 210, 250, 290 and 330 on the row at y = 770.
                for (int i = 0; i < 4; i++) g.DrawEllipse(Pens.Black, 210 + i * 40, 770, 20, 20);
                b.Save(file);
            }
            return file;
        }

        static McDesigner Designer(params string[] images)
        {
            McTemplate t = new McTemplate { Name = "Template" };
            // Count is read before Add, so the first image becomes "mcPage1" with PageOrder 0, and
            // the second becomes "mcPage2" with order 1.
            foreach (string i in images) t.Pages.Add(new McPage(i) { Name = "mcPage" + (t.Pages.Count + 1), PageOrder = t.Pages.Count });
            McDesigner d = new McDesigner { Size = new Size(800, 1000) };
            d.OpenTemplate(t);
            return d;
        }

        // Draws a field the way the tool box does: Add mode, press, drag, release.
        static McField Draw(McDesigner d, int x0, int y0, int x1, int y1)
        {
            d.MouseMode = new AddMouseMode(typeof(McField));
            d.MouseMode.MouseDown(new MouseModeArgs(new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0), Keys.None));
            d.MouseMode.MouseUp(new MouseModeArgs(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0), Keys.None));
            // The tests rely on a newly drawn field becoming the selection's main object.
            return (McField)d.Selection.Main;
        }

        // Answers the modal message boxes the designer shows while f runs.
        static void Answering(DialogResult answer, System.Action f)
        {
            // A Windows Forms timer ticks through the message loop, which a modal dialog keeps
            // running. Every 100 ms it closes each open modal form with the given answer, so f can
            // finish. If f shows no dialog, the ticks do nothing.
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToArray()) m.DialogResult = answer; };
                t.Start();
                f();
            }
        }

        [Fact]
        public void DrawnFieldsGetTheDefaultsOfTheirOrder()
        {
            McDesigner d = Designer(Sheet());
            // The order of drawing decides the defaults. The first field is SBD, the second Made
            // and the third Traloi, as the three asserts below show.
            McField sbd = Draw(d, 100, 100, 200, 250), made = Draw(d, 250, 100, 300, 250), answers = Draw(d, 100, 300, 160, 500);
            Assert.Equal(new object[] { FieldNames.SBD, 6, 10, FieldDirection.Ngang, TypeAnswer.Chuso }, new object[] { sbd.FieldType, sbd.Number, sbd.Options, sbd.Direction, sbd.Type });
            Assert.Equal(new object[] { FieldNames.Made, 3, 0 }, new object[] { made.FieldType, made.Number, sbd.FieldNum });
            Assert.Equal(new object[] { FieldNames.Traloi, 4, 2, FieldDirection.Doc }, new object[] { answers.FieldType, answers.Options, answers.Index, answers.Direction });
            // The answers field was dragged 60 px wide and 200 px tall, so it must come out taller
            // than wide.
            Assert.True(answers.Bounds.Width > 0 && answers.Bounds.Height > answers.Bounds.Width);
            d.Selection.AddRange(new McControl[] { sbd, made });
            d.Selection.Main = sbd;
            Assert.Same(sbd, d.Selection.Main);
            // Select replaces the two-field selection with answers alone, so the delete removes
            // only that field.
            d.Selection.Select(answers);
            d.DeleteSelectedObjects();
            Assert.Equal(2, d.CurrentPage.Controls.Count);
            d.Undo();
            Assert.Equal(3, d.CurrentPage.Controls.Count);
        }

        [Fact]
        public void ArrowKeyBeforeATemplateIsOpenDoesNothing()
        {
            McDesigner d = new McDesigner { Size = new Size(800, 1000) };
            // The key handler is private, so reflection calls it with a null sender. The test
            // passes as long as no exception occurs and no document is opened.
            typeof(McDesigner).GetMethod("paintBox_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(d, new object[] { null, new KeyEventArgs(Keys.Left) });
            Assert.Null(d.Document);
        }

        [Fact]
        public void PropertyChangeIsUndoneAndRedone()
        {
            McDesigner d = Designer(Sheet());
            McField f = Draw(d, 100, 300, 160, 500);
            // The value is set first. The designer is then told both the old value (1) and the new
            // one (20), so undo and redo have both values to restore.
            f.Number = 20;
            ((IMcMainService)d).ObjectPropertyChanged(f, "Number", 1, 20);
            d.UpdateView();
            d.Undo();
            Assert.Equal(1, f.Number);
            d.Redo();
            Assert.Equal(20, f.Number);
            Assert.True(d.IsModified);
        }

        [Fact]
        public void CopiedFieldsArePastedThroughTheClipboardXml()
        {
            McDesigner d = Designer(Sheet());
            Draw(d, 100, 100, 200, 250);
            McField f = Draw(d, 100, 300, 160, 500);
            f.Number = 20;
            // Copy acts on the current selection, which is f, the field drawn last.
            d.Actions["CopyObjects"].ExecuteAction();
            Assert.Contains("McClipboard", Clipboard.GetText());
            d.Actions["PasteObjects"].ExecuteAction();
            McField copy = (McField)d.Selection.Main;
            Assert.NotSame(f, copy);
            Assert.Equal(3, d.CurrentPage.Controls.Count);
            // The pasted copy keeps f's Number and Location. It gets the next index (2) and the
            // name "mcField3", because it is the third field on the page.
            Assert.Equal(new object[] { 20, f.Location, 2, "mcField3" }, new object[] { copy.Number, copy.Location, copy.Index, copy.Name });
        }

        [Fact]
        public void SavedTemplateOpensWithItsPagesFieldsAndMarks()
        {
            McDesigner d = Designer(Sheet(), Sheet());
            McField f = Draw(d, 100, 100, 200, 250);
            // MarkType 3 asks for all three marks on page one. MarkType 1 gives page two only the
            // left mark, so its right mark stays Point.Empty.
            d.Document.Pages[0].MarkType = 3;
            d.Document.Pages[1].MarkType = 1;
            string file = Path.Combine(PublicVars.CurDir, "Data", "Templates", Guid.NewGuid().ToString("N") + ".tpl");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            d.AttachDocument(file, d.Document);
            // Saving raises message boxes, and each one is answered OK.
            Answering(DialogResult.OK, d.SaveDocument);

            McTemplate t = (McTemplate)new XmlSerializationManager().DeSerialize(file);
            Assert.Equal(2, t.Pages.Count);
            Assert.Equal(new[] { new Point(80, 80), new Point(1160, 80), new Point(80, 1674) }, new[] { t.Pages[0].LeftMark, t.Pages[0].RightMark, t.Pages[0].BottMark });
            Assert.Equal(new object[] { 1, new Point(80, 80), Point.Empty }, new object[] { t.Pages[1].MarkType, t.Pages[1].LeftMark, t.Pages[1].RightMark });
            // The second page's image is saved beside the template as its file name plus ".1.png".
            Assert.Equal(Path.GetFileName(file) + ".1.png", Path.GetFileName(t.Pages[1].ImageFile));
            McField g = (McField)t.Pages[0].Controls[0];
            Assert.Equal(new object[] { FieldNames.SBD, 6, 10, f.Location, f.Size, "mcField1" }, new object[] { g.FieldType, g.Number, g.Options, g.Location, g.Size, g.Name });
            // StdDark is expected to stay low because the field lies on white paper.
            Assert.InRange(g.StdDark, 0f, 0.2f);
            Assert.False(d.IsModified);
        }

        [Fact]
        public void SaveIsRefusedWhenAPageImageIsUnreadable()
        {
            string bad = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // The file has a .png extension but holds text, so it cannot be loaded as an image.
            File.WriteAllText(bad, "not an image");
            McDesigner d = Designer(Sheet());
            d.Document.Pages[0].ImageFile = bad;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tpl");
            d.AttachDocument(file, d.Document);
            Answering(DialogResult.OK, d.SaveDocument);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void OverlappingFieldsAreSavedOnlyWhenTheUserAgrees()
        {
            McDesigner d = Designer(Sheet());
            Draw(d, 100, 100, 200, 250);
            // This rectangle overlaps the first one from (150,150) to (200,250), which makes save
            // ask before going on.
            Draw(d, 150, 150, 250, 300);
            string file = Path.Combine(PublicVars.CurDir, "Data", "Templates", Guid.NewGuid().ToString("N") + ".tpl");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            d.AttachDocument(file, d.Document);
            // Answering No leaves no file. Answering Yes on the second save writes it.
            Answering(DialogResult.No, d.SaveDocument);
            Assert.False(File.Exists(file));
            Answering(DialogResult.Yes, d.SaveDocument);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void MarksAreFoundOnlyWhereASolidSquareIs()
        {
            LockBitmap b = new LockBitmap(Sheet());
            // Mark 2 is the top-right square. For mark 3, a hint point near the bottom-left square
            // leads to its centre, and a sheet without marks yields Point.Empty.
            Assert.Equal(new Point(1160, 80), Helper.IdentifyMark(b, 2));
            Assert.Equal(new Point(80, 1674), Helper.IdentifyMark(b, 3, new Point(90, 1660)));
            Assert.Equal(Point.Empty, Helper.IdentifyMark(new LockBitmap(Sheet(false)), 1));
        }

        [Fact]
        public void DeletedPageComesBackOnUndo()
        {
            McDesigner d = Designer(Sheet(), Sheet());
            McPage second = d.Document.Pages[1];
            d.PageNumber = 0;
            // Deleting page 0 renumbers the remaining page to order 0. Undo puts the same page
            // object back at index 1.
            d.DeletePage();
            Assert.Single(d.Document.Pages);
            Assert.Equal(0, second.PageOrder);
            d.Undo();
            Assert.Equal(2, d.Document.Pages.Count);
            Assert.Same(second, d.Document.Pages[1]);
        }
    }
}
