/*
 * Draws one page of a template in the designer and maps between screen pixels and page coordinates
 * under the current Origin and Zoom. Paint sets a graphics transform from Origin, ScaleFactor and
 * Zoom.Scale, then draws the page bitmap, grid, margins, outlines and the page's controls.
 * PointToScreen, ScreenToPage, Point2Page and ObjectBounds2Screen apply the same transform to
 * points and controls. The vertical scroll bar properties, PageUp, PageDown, PageHome, PageEnd and
 * MouseWheel all move Origin.Y within a range that leaves a 4-pixel gap above the page top and
 * below its bottom. The page bitmap is cached in the base image field, together with the page it
 * came from.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
    internal class MainViewController : StandardViewController
    {
        /// <summary>
        /// Index of the shown page. EnsureVisible writes it directly, and in that case Paint's
        /// imagePage check is what reloads the bitmap.
        /// </summary>
        private int pageNumber;

        private bool showObjectBounds;
        /// <summary>
        /// Page the cached image was taken from. Paint reloads the image when CurrentPage differs
        /// from it.
        /// </summary>
        private McPage imagePage;

        /// <summary>
        ///   Initializes a new instance of the <see cref="MainViewController"/> class.
        /// </summary>
        /// <param name="document">Document.</param>
        public MainViewController(McTemplate document)
            : base(document)
        {
            showObjectBounds = false;
            pageNumber = 0;
        }

        /// <summary>
        /// Gets or sets pageNumber.
        /// </summary>
        /// <value>PageNumber.</value>
        public override int PageNumber
        {
            get
            {
                return pageNumber;
            }

            set
            {
                // Assigning the same page number does nothing. A new number reloads the page
                // bitmap and repaints.
                if (pageNumber != value)
                {
                    pageNumber = value;
                    image = CurrentPage.GetBitmap(true);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether showObjectBounds.
        /// </summary>
        /// <value><c>true</c> if show object bounds; otherwise, <c>false</c>.</value>
        public bool ShowObjectBounds
        {
            get
            {
                return showObjectBounds;
            }

            set
            {
                // A change repaints, because Paint passes this flag to the page's controls.
                if (showObjectBounds != value)
                {
                    showObjectBounds = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets visibleAreaSize.
        /// </summary>
        /// <value>VisibleAreaSize.</value>
        protected override Vector VisibleAreaSize
        {
            get
            {
                // The scrollable extent is the template size of the shown page, not the size of
                // its bitmap.
                return CurrentPage.TemplateSize;
            }
        }

        /// <summary>
        /// Gets visibleAreaSizeToScreen.
        /// </summary>
        /// <value>VisibleAreaSizeToScreen.</value>
        protected override Vector VisibleAreaSizeToScreen
        {
            get
            {
                return Size2Screen(VisibleAreaSize);
            }
        }

        /// <summary>
        /// Gets a value indicating whether vScrollBarActive.
        /// </summary>
        /// <value><c>true</c> if [V scroll bar active]; otherwise, <c>false</c>.</value>
        public override bool VScrollBarActive
        {
            get
            {
                // Active when the page on screen is taller than the client height minus the
                // 4-pixel gap. It is also active when the client has no height.
                return ClientSize.Height - 4 < VisibleAreaSizeToScreen.Height || ClientSize.Height <= 0;
            }
        }

        /// <summary>
        /// Gets vScrollBarLarge.
        /// </summary>
        /// <value>VScrollBarLarge.</value>
        public override float VScrollBarLarge
        {
            get
            {
                if (!VScrollBarActive)
                {
                    return 1;
                }

                // One page step equals the client height, expressed in scroll units.
                return ClientSize.Height * GetVScrollK();
            }
        }

        /// <summary>
        /// Gets vScrollBarMaximum.
        /// </summary>
        /// <value>VScrollBarMaximum.</value>
        public override float VScrollBarMaximum
        {
            get
            {
                if (!VScrollBarActive)
                {
                    return 0;
                }

                // The scroll range runs from 0 to the client height. GetVScrollK scales that range
                // to the page's actual travel.
                return ClientSize.Height;
            }
        }

        /// <summary>
        /// Gets or sets vScrollBarPosition.
        /// </summary>
        /// <value>VScrollBarPosition.</value>
        public override float VScrollBarPosition
        {
            get
            {
                if (!VScrollBarActive)
                {
                    return 0;
                }

                // Origin.Y of 4 (page at home) gives position 0. Lower origins give larger
                // positions, and the clamp makes any origin above 4 read as 0.
                return System.Math.Max((4f - Origin.Y) * GetVScrollK(), 0f);
            }

            set
            {
                if (VScrollBarActive)
                {
                    if (value < 0)
                    {
                        value = 0;
                    }

                    if (value > VScrollBarMaximum)
                    {
                        value = VScrollBarMaximum;
                    }

                    // Inverse of the getter: position 0 puts Origin.Y at 4, and the maximum puts
                    // the page bottom 4 pixels above the client bottom.
                    Origin = new Vector(Origin.X, 4 - value / GetVScrollK());
                }
            }
        }

        /// <summary>
        /// Gets vScrollBarSmall.
        /// </summary>
        /// <value>VScrollBarSmall.</value>
        public override float VScrollBarSmall
        {
            get
            {
                if (!VScrollBarActive)
                {
                    return 1;
                }

                // A small step of k scroll units moves the page by one screen pixel.
                return GetVScrollK();
            }
        }

        public override ViewController Clone()
        {
            // The clone shares the same Document. Setting PageNumber in the initializer reloads
            // the bitmap whenever the page number is not 0.
            var clone = new MainViewController(Document)
            {
                ClientSize = ClientSize,
                PageNumber = PageNumber,
                Zoom = Zoom,
                Origin = Origin
            };

            return clone;
        }

        private void DrawGrid(Graphics g)
        {
            // GridStep must be positive, or the loops never advance. Lines start one step in from
            // the page edge and use page units, because Paint has already set the transform.
            float lenghtInUnits = Document.GridStep;
            using (var pen = new Pen(Color.Lavender, 1 / g.DpiX))
            {
                for (float x = lenghtInUnits; x < CurrentPage.TemplateSize.Width; x += lenghtInUnits)
                {
                    g.DrawLine(pen, x, 0, x, CurrentPage.TemplateSize.Height);
                }

                for (float y = lenghtInUnits; y < CurrentPage.TemplateSize.Height; y += lenghtInUnits)
                {
                    g.DrawLine(pen, 0, y, CurrentPage.TemplateSize.Width, y);
                }
            }
        }

        private void DrawMargins(Graphics g)
        {
            using (var pen = new Pen(Color.Pink, 1 / g.DpiX))
            {
                // The left and top margin lines span the template size. The right and bottom lines
                // are placed and sized from the page Size.
                g.DrawLine(pen, CurrentPage.Margins.Left, 0, CurrentPage.Margins.Left, CurrentPage.TemplateSize.Height);
                g.DrawLine(
                    pen,
                    CurrentPage.Size.Width - CurrentPage.Margins.Right,
                    0,
                    CurrentPage.Size.Width - CurrentPage.Margins.Right,
                    CurrentPage.Size.Height);
                g.DrawLine(pen, 0, CurrentPage.Margins.Top, CurrentPage.TemplateSize.Width, CurrentPage.Margins.Top);
                g.DrawLine(
                    pen,
                    0,
                    CurrentPage.Size.Height - CurrentPage.Margins.Bottom,
                    CurrentPage.Size.Width,
                    CurrentPage.Size.Height - CurrentPage.Margins.Bottom);
            }
        }

        public override void EnsureVisible(McControl control, bool alignTop)
        {
            // Changing the field skips the bitmap reload and repaint done by the PageNumber
            // setter. Paint picks up the new page through its imagePage check.
            if (control.Page != CurrentPage)
            {
                pageNumber = Document.Pages.IndexOf(control.Page);
            }

            MakeVisible(control, alignTop);
        }

        public override bool Equals(object o)
        {
            // Two views are equal when zoom scale and mode, origin, page number and document
            // reference all match.
            if (!(o is MainViewController))
            {
                return false;
            }

            var view = o as MainViewController;
            if (view.Zoom.Scale != Zoom.Scale)
            {
                return false;
            }

            if (view.Zoom.Mode != Zoom.Mode)
            {
                return false;
            }

            if (view.Origin != Origin)
            {
                return false;
            }

            if (view.PageNumber != PageNumber)
            {
                return false;
            }

            return view.Document == Document;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps views that Equals treats as equal hashing alike.
            return 0;
        }

        public override McControl GetObjectAt(Point point)
        {
            // The screen point is converted to page coordinates first, then hit-tested on the
            // shown page.
            return CurrentPage.ControlAt((PointF)Point2Page((Vector)point));
        }

        private float GetVScrollK()
        {
            // The 8 covers the two 4-pixel gaps, and Max keeps k from going negative. Example:
            // client height 600 and on-screen page height 892 give k = 600 / (892 - 600 + 8) = 2.
            // Scroll position 600 (the maximum) then sets Origin.Y to 4 - 600 / 2 = -296. The page
            // bottom lands at -296 + 892 = 596, which is 4 pixels above the client bottom.
            return System.Math.Max(ClientSize.Height / (VisibleAreaSizeToScreen.Height - ClientSize.Height + 8), 0);
        }

        public override bool IsVisible(McControl control)
        {
            if (control.Page != CurrentPage)
            {
                return false;
            }

            // A control on another page is never visible. Otherwise, any overlap between its
            // screen bounds and the client rectangle counts as visible.
            var rect1 = ObjectBounds2Screen(control);
            var rect2 = new VectorRect(new Vector(0, 0), (Vector)ClientSize);
            return !(rect2 & rect1).IsEmpty;
        }

        public override void MouseWheel(bool upDownFlag)
        {
            // Each wheel notch scrolls by one eighth of the client height.
            PageScroll(upDownFlag, 8);
        }

        /// <summary>
        /// ObjectBounds2Screen.
        /// </summary>
        /// <param name="control">Control.</param>
        /// <returns>VectorRect.</returns>
        public override VectorRect ObjectBounds2Screen(McControl control)
        {
            if (control == null)
            {
                new System.ArgumentException("Control can't be null", "control");
            }

            if (control is McPage && control != CurrentPage)
            {
                new System.ArgumentException("Can't find bounds of invisible control", "control");
            }

            if (!(control is McPage) && control.Page != CurrentPage)
            {
                new System.ArgumentException("Can't find bounds of invisible control", "control");
            }

            // ReSharper disable PossibleNullReferenceException
            VectorRect bounds = control.PageBounds;
            // ReSharper restore PossibleNullReferenceException
            bounds.Location *= ViewController.ScaleFactor * Zoom.Scale;
            bounds.Size *= ViewController.ScaleFactor * Zoom.Scale;
            // Only the location is offset by Origin. Together with the scaling above, this matches
            // PointToScreen, so the bounds come out in client pixels.
            bounds.Location += Origin;
            return bounds;
        }

        /// <summary>
        /// PageDown.
        /// </summary>
        public override void PageDown()
        {
            PageScroll(false, 1);
        }

        /// <summary>
        /// PageEnd.
        /// </summary>
        public override void PageEnd()
        {
            // Places the page bottom 4 pixels above the client bottom. With the example numbers,
            // Origin.Y becomes 600 - 4 - 892 = -296, the same as the scroll maximum.
            Origin = new Vector(Origin.X, ClientSize.Height - 4 - VisibleAreaSizeToScreen.Height);
        }

        /// <summary>
        /// PageHome.
        /// </summary>
        public override void PageHome()
        {
            // Leaves a 4-pixel gap above the page top, which the scroll getter reads as position
            // 0.
            Origin = new Vector(Origin.X, 4);
        }

        private void PageScroll(bool flag, int step)
        {
            // BeginUpdate and EndUpdate bracket the origin change, and the finally block keeps
            // them paired even if a step throws.
            BeginUpdate();
            try
            {
                if (flag)
                {
                    // Scrolling up moves the page down by clientHeight / step while its top is
                    // above the home position. Once the top is at or below home, the origin snaps
                    // to home.
                    if (Origin.Y < 4)
                    {
                        Origin = Origin + new Vector(0, ClientSize.Height / step);
                    }
                    else
                    {
                        PageHome();
                    }
                }
                else
                {
                    // The condition is equivalent to Origin.Y being above the PageEnd position.
                    // Until then, the page moves up by clientHeight / step, and after that it
                    // snaps to PageEnd. A step of 1 moves a full client height, and the wheel uses
                    // 8.
                    if (Origin.Y + 4 > ClientSize.Height - VisibleAreaSizeToScreen.Height)
                    {
                        Origin = Origin - new Vector(0, ClientSize.Height / step);
                    }
                    else
                    {
                        PageEnd();
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// PageUp.
        /// </summary>
        public override void PageUp()
        {
            PageScroll(true, 1);
        }

        /// <summary>
        /// Paint.
        /// </summary>
        /// <param name="g">G.</param>
        public override void Paint(Graphics g)
        {
            McPage controlPage = CurrentPage;
            if (controlPage == null)
            {
                return;
            }

            // Saves the graphics state. EndContainer restores it, so the transforms below do not
            // leak to the caller.
            GraphicsContainer state = g.BeginContainer();

            g.PageUnit = GraphicsUnit.Document;
            var rectP = new RectangleF();
            // Translating by Origin / ScaleFactor and then scaling by Zoom.Scale mirrors
            // PointToScreen, where a page point is multiplied by ScaleFactor and Zoom.Scale and
            // then offset by Origin.
            g.TranslateTransform(Origin.X / ViewController.ScaleFactor, Origin.Y / ViewController.ScaleFactor);
            g.ScaleTransform(Zoom.Scale, Zoom.Scale);
            using (var pen = new Pen(Color.Black, 1 / g.DpiX))
            {
                rectP = (RectangleF)new VectorRect(controlPage.Location, controlPage.TemplateSize);

                Bitmap image = this.image;
                // The cached bitmap is reused only while it exists, belongs to the current page,
                // and no ViewedBitmap is set. A ViewedBitmap always replaces it.
                if (image == null || ViewedBitmap != null || imagePage != controlPage)
                {
                    image = ViewedBitmap == null ? controlPage.GetBitmap(true) : ViewedBitmap;
                    this.image = image;
                    imagePage = controlPage;
                }

                // The image's pixel width and height are converted as points into the internal
                // unit, so the drawn size follows the bitmap rather than the template.
                rectP = new RectangleF(controlPage.Location.X, controlPage.Location.Y,
                                       Unit.Convert(image.Size.Width, Unit.Point, Unit.InternalUnit),
                                       Unit.Convert(image.Size.Height, Unit.Point, Unit.InternalUnit));

                try
                {
                    g.DrawImage(image, 0, 0, rectP.Width, rectP.Height);
                }
                catch
                {
                    // If drawing the cached image fails, a freshly loaded page bitmap is drawn
                    // instead.
                    g.DrawImage(controlPage.GetBitmap(true), 0, 0, rectP.Width, rectP.Height);
                }

                if (Document.ShowGrid == Bool.Yes)
                {
                    DrawGrid(g);
                }

                DrawMargins(g);

                VectorRect rect = CurrentPage.Bounds;

                // Draws two outlines, the page bounds and the bitmap extent, which can differ.
                g.DrawRectangle(pen, 0, 0, rect.Width, rect.Height);
                g.DrawRectangle(pen, 0, 0, rectP.Width, rectP.Height);
                // The page then paints its controls on top, with ShowObjectBounds passed through
                // to them.
                controlPage.Paint(new PaintArguments(g, (VectorRect)Rectangle.Empty, ShowObjectBounds));
            }

            g.EndContainer(state);
        }

        /// <summary>
        /// Point2Page.
        /// </summary>
        /// <param name="point">Point.</param>
        /// <returns>Vector.</returns>
        public Vector Point2Page(Vector point)
        {
            // Gives the same result as ScreenToPage, written as two divisions.
            return (point - Origin) / ViewController.ScaleFactor / Zoom.Scale;
        }

        /// <summary>
        /// PointToScreen.
        /// </summary>
        /// <param name="point">Point.</param>
        /// <returns>Vector.</returns>
        public override Vector PointToScreen(Vector point)
        {
            Vector result = point;
            result *= ViewController.ScaleFactor * Zoom.Scale;
            // Scales by ScaleFactor and zoom, then shifts by Origin. ScreenToPage undoes these
            // steps in reverse order.
            return result + Origin;
        }

        /// <summary>
        /// ScreenToPage.
        /// </summary>
        /// <param name="point">Point.</param>
        /// <returns>Vector.</returns>
        public override Vector ScreenToPage(Vector point)
        {
            Vector result = point;
            result -= Origin;
            return result / (ViewController.ScaleFactor * Zoom.Scale);
        }
    }
}
