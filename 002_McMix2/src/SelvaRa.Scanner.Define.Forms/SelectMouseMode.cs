/*
 * Handles the designer's default mouse interaction: selecting controls, dragging them, resizing
 * them by their handles and lasso selection over the current page. MouseDown chooses one gesture
 * (handle resize, lasso or move) and records its start in the instance fields. MouseMove either
 * applies the gesture step by step or, when nothing is held, updates the cursor and status text.
 * MouseUp ends the lasso or records the finished resize or move as commands between
 * Designer.BeginCommand and EndCommand. OnPaint draws the lasso frame and the drag overlay from
 * the same shared fields.
 */
using SelvaRa.Scanner.Commands;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// Режим работы в дизайнере по умолчанию
    /// </summary>
    internal class SelectMouseMode : MainMouseMode
    {
        #region Instance fields
        /// <summary>
        /// Lasso rectangle in screen pixels; SelectObjects sets it before GetControlList tests each
        /// control against it.
        /// </summary>
        private RectangleF boundRect;
        /// <summary>
        /// Buffer filled by GetControlList during one lasso selection and cleared after its
        /// contents are handed to Selection.
        /// </summary>
        private ArrayList controlList;
        private Type controlType;
        internal bool drag;
        internal DragMode dragMode;
        /// <summary>
        /// Mouse position of the previous step, in pixels; it is reset on each processed move so
        /// every delta is incremental rather than measured from the press.
        /// </summary>
        internal int dragStartX;
        internal int dragStartY;
        /// <summary>
        /// Location of Selection.Main when the move started; MouseUp subtracts it from the final
        /// point to get the total offset.
        /// </summary>
        private Vector firstLocation;
        private PointF fromSelection;
        private bool lassoMode;
        /// <summary>
        /// Unsnapped running location of Selection.Main during a move, so small mouse steps below
        /// one grid step still add up.
        /// </summary>
        private Vector movePoint;
        /// <summary>
        /// Unsnapped bounds being resized, changed by each mouse delta; only a normalized and
        /// possibly snapped copy is written to the control.
        /// </summary>
        internal VectorRect resizeRect;
        /// <summary>
        /// Bounds of the main control at MouseDown, compared with the final bounds in MouseUp to
        /// decide whether a command is recorded.
        /// </summary>
        internal VectorRect resizeRectOld;
        private PointF toSelection;
        #endregion

        #region Construction and destruction
        /// <summary>
        /// Конструктор
        /// </summary>
        public SelectMouseMode()
        {
            this.controlType = null;
            this.drag = false;
            this.dragMode = DragMode.None;
            this.lassoMode = false;
            this.controlList = new ArrayList();
            this.boundRect = RectangleF.Empty;
            // Plain selection mode shows the arrow; the other constructor shows the pen cursor.
            this.cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="controlType">Тип создаваемого компонента.</param>
        public SelectMouseMode(Type controlType)
        {
            this.controlType = null;
            this.drag = false;
            this.dragMode = DragMode.None;
            this.lassoMode = false;
            this.controlList = new ArrayList();
            this.boundRect = RectangleF.Empty;
            // Same initial state as the parameterless constructor except for the pen cursor and
            // the stored controlType.
            this.cursor = McCursors.Pen;
            this.controlType = controlType;
        }
        #endregion

        #region Instance methods
        /// <summary>
        /// Создает копию обработчика событий мыши. Вызывается также, как только изменяется
        /// текущая страница.
        /// </summary>
        /// <returns>Копия обработчика событий мыши.</returns>
        public override MainMouseMode Clone()
        {
            // Only Designer and controlType are carried over, so the clone starts with no drag or
            // lasso in progress.
            SelectMouseMode result = new SelectMouseMode
            {
                Designer = Designer,
                controlType = this.controlType
            };
            return result;
        }

        /// <summary>
        /// Appends to controlList every control under rr whose screen bounds lie entirely inside
        /// boundRect, so boundRect must be set first.
        /// </summary>
        private void GetControlList(SelvaRa.Scanner.Define.Objects.McContainer rr)
        {
            foreach (SelvaRa.Scanner.Define.Objects.McControl control in rr.Controls)
            {
                // RectangleF.Contains with a rectangle needs full containment; a control only
                // partly inside the lasso is not picked.
                if (boundRect.Contains((RectangleF)ViewController.ObjectBounds2Screen(control)))
                {
                    int index = this.controlList.Add(control);
                }
                if (control is McContainer)
                {
                    // Recursion runs for every container whether or not it was itself captured, so
                    // nested controls can be picked alone.
                    this.GetControlList(control as McContainer);
                }
            }
        }

        /// <summary>
        /// Обрабатывает событие MouseDown. Должен быть переопределен в подклассах.
        /// </summary>
        /// <param name="e">Параметры события.</param>
        public override void MouseDown(MouseModeArgs e)
        {
            // Only the left button starts a gesture; right and middle presses leave all state
            // unchanged.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            bool shift = ((e.Keys & Keys.Shift) != Keys.None);
            bool ctrl = ((e.Keys & Keys.Control) != Keys.None);
            SelvaRa.Scanner.Define.Objects.McControl objAt = ViewController.GetObjectAt(new Point(e.X, e.Y));
            SelvaRa.Scanner.Define.Objects.McControl main = null;
            DragMode mode;
            Vector screenToPage = ViewController.ScreenToPage(new Vector(e.X, e.Y));

            // The handle tolerance is four screen pixels turned into page units; for example
            // ScaleFactor 2 and zoom 0.5 give 4 / 2 / 0.5 = 4 units.
            if (Selection.IsControllerPoint(screenToPage, out main, out mode,
                4f / ViewController.ScaleFactor / ViewController.Zoom.Scale))
            {
                Selection.Main = main;
                this.dragMode = mode;
                this.resizeRectOld = main.Bounds;
                this.resizeRect = main.Bounds;
                this.drag = true;
                this.dragStartX = e.X;
                this.dragStartY = e.Y;
                UpdateStatusBar();
            }
            else if (ctrl || (objAt is SelvaRa.Scanner.Define.Objects.McPage))
            {
                // Lasso corners stay in screen pixels; both start at the press point so a click
                // without movement yields an empty rectangle.
                this.fromSelection = new PointF((float)e.X, (float)e.Y);
                this.toSelection = new PointF((float) e.X, (float) e.Y);
                this.lassoMode = true;
            }
            else if (objAt != null)
            {
                // A press on an unselected control replaces the selection when the page is the
                // main object, otherwise passes the Shift state to Select.
                if (!Selection.Selection.Contains(objAt))
                {
                    if (!(Selection.Main is McPage))
                    {
                        Selection.Select(objAt, shift);
                    }
                    else
                    {
                        Selection.Select(objAt);
                    }
                }
                else if (!ReferenceEquals(Selection.Main, objAt))
                {
                    // Without Shift a press on a selected non-main control only promotes it to
                    // main, keeping the group for a move.
                    if (!shift)
                    {
                        Selection.Main = objAt;
                    }
                    else
                    {
                        Selection.Select(objAt, shift);
                    }
                }
                else if (shift)
                {
                    // Shift on the main object: with one or no selected objects the page becomes
                    // the selection, else Select receives the Shift state.
                    if (Selection.Selection.Count <= 1)
                    {
                        Selection.Select((SelvaRa.Scanner.Define.Objects.McControl)Designer.Document.Pages[Designer.PageNumber]);
                    }
                    else
                    {
                        Selection.Select(objAt, shift);
                    }
                }
                // A move starts only if something is still selected after the selection logic
                // above.
                if (Selection.Selection.Count > 0)
                {
                    this.drag = true;
                    // Both the start and the running point begin at the main control's location;
                    // MouseMove advances movePoint from there.
                    this.firstLocation = Selection.Main.Location;
                    this.movePoint = Selection.Main.Location;
                    this.dragMode = DragMode.Move;
                    this.dragStartX = e.X;
                    this.dragStartY = e.Y;
                    UpdateStatusBar();
                    Designer.UpdateView();
                }
            }
        }

        /// <summary>
        /// Обрабатывает событие MouseMove. Должен быть переопределен в подклассах.
        /// </summary>
        /// <param name="e">Параметры события.</param>
        public override void MouseMove(MouseModeArgs e)
        {
            SelvaRa.Scanner.Define.Objects.McControl objAt;
            if (this.drag)
            {
                if (this.dragMode != DragMode.Move)
                {
                    if (this.dragMode == DragMode.Copy) { return; };
                    // Pixel delta turned into page units; for example 6 pixels at ScaleFactor 2
                    // and zoom 1.5 give 6 / 2 / 1.5 = 2 units.
                    float deltaX = ((e.X - this.dragStartX) / ViewController.ScaleFactor / this.ViewController.Zoom.Scale);
                    float deltaY = ((e.Y - this.dragStartY) / ViewController.ScaleFactor / this.ViewController.Zoom.Scale);
                    // Right-side handles widen; left-side handles move X and shrink width by the
                    // same amount so the right edge stays put.
                    if ((dragMode == DragMode.ReSizeR) || (dragMode == DragMode.ReSizeTR) || (dragMode == DragMode.ReSizeBR))
                    {
                        resizeRect.Width += deltaX;
                    }
                    if ((dragMode == DragMode.ReSizeL) || (dragMode == DragMode.ReSizeTL) || (dragMode == DragMode.ReSizeBL))
                    {
                        resizeRect.X += deltaX;
                        resizeRect.Width -= deltaX;
                    }
                    if ((dragMode == DragMode.ReSizeB) || (dragMode == DragMode.ReSizeBL) || (dragMode == DragMode.ReSizeBR))
                    {
                        resizeRect.Height += deltaY;
                    }
                    // Top handles shift Y and reduce height equally, keeping the bottom edge
                    // fixed; bottom handles only grow the height.
                    if ((dragMode == DragMode.ReSizeT) || (dragMode == DragMode.ReSizeTR) || (dragMode == DragMode.ReSizeTL))
                    {
                        resizeRect.Y += deltaY;
                        resizeRect.Height -= deltaY;
                    }

                    // resizeRect itself is kept unnormalized so later deltas continue from the raw
                    // dragged edges.
                    VectorRect rect = resizeRect.PositiveRectangle();
                    if (!Designer.GridEnabled)
                    {
                        Selection.Main.Bounds = rect;
                    }
                    else
                    {
                        // Snapping on X is applied only for handles that change a horizontal edge,
                        // and on Y only for handles that change a vertical one.
                        if ((dragMode == DragMode.ReSizeR) || (dragMode == DragMode.ReSizeL) || (dragMode == DragMode.ReSizeBL) ||
                            (dragMode == DragMode.ReSizeBR) || (dragMode == DragMode.ReSizeTL) || (dragMode == DragMode.ReSizeTR))
                        {
                            rect = rect.QuantX(Designer.GridStep);
                        }

                        if ((dragMode == DragMode.ReSizeT) || (dragMode == DragMode.ReSizeB) || (dragMode == DragMode.ReSizeBL) ||
                            (dragMode == DragMode.ReSizeBR) || (dragMode == DragMode.ReSizeTL) || (dragMode == DragMode.ReSizeTR))
                        {
                            rect = rect.QuantY(Designer.GridStep);
                        }

                        Selection.Main.Bounds = rect;
                    }
                    // Reset after each step, since the deltas above are added to resizeRect rather
                    // than measured from the press.
                    this.dragStartX = e.X;
                    this.dragStartY = e.Y;

                    UpdateStatusBar();
                    Designer.UpdateView();
                }
                else
                {
                    // Same pixel-to-page conversion as for resizing; a move with zero delta skips
                    // the update and keeps dragStart unchanged.
                    float xx = ((e.X - this.dragStartX) / ViewController.ScaleFactor / this.ViewController.Zoom.Scale);
                    float yy = ((e.Y - this.dragStartY) / ViewController.ScaleFactor / this.ViewController.Zoom.Scale);
                    if ((xx != 0f) || (yy != 0f))
                    {
                        // Удерживаем, для квантования
                        this.movePoint += new Vector(xx, yy);

                        SelvaRa.Scanner.Define.Objects.McPage page = Designer.Document.Pages[Designer.PageNumber];
                        if (Designer.GridEnabled)
                        {
                            // The selection is moved to the snapped point while movePoint keeps
                            // the exact sum, so small moves accumulate until they reach a grid
                            // step.
                            Selection.Move(movePoint.Quant(Designer.GridStep, Designer.GridStep));
                        }
                        else
                        {
                            Selection.Move(this.movePoint);
                        }
                        this.dragStartX = e.X;
                        this.dragStartY = e.Y;

                        UpdateStatusBar();
                        Designer.UpdateView();
                    }
                }
                // During a drag the hover cursor and status-text logic below is skipped.
                return;
            }
            else
            {
                Vector screenToPage = ViewController.ScreenToPage(new Vector(e.X, e.Y));
                SelvaRa.Scanner.Define.Objects.McControl control;
                DragMode mode;

                // Hovering over a resize handle picks a cursor from its direction and returns
                // before the lasso and status-text updates.
                if (Selection.IsControllerPoint(screenToPage, out control, out mode, 4f / ViewController.ScaleFactor / this.ViewController.Zoom.Scale))
                {
                    switch (mode)
                    {
                        case DragMode.ReSizeT:
                            this.cursor = Cursors.SizeNS;
                            return;

                        case DragMode.ReSizeL:
                            this.cursor = Cursors.SizeWE;
                            return;

                        case DragMode.ReSizeR:
                            this.cursor = Cursors.SizeWE;
                            return;

                        case DragMode.ReSizeB:
                            this.cursor = Cursors.SizeNS;
                            return;

                        case DragMode.ReSizeTL:
                            this.cursor = Cursors.SizeNWSE;
                            return;

                        case DragMode.ReSizeTR:
                            this.cursor = Cursors.SizeNESW;
                            return;

                        case DragMode.ReSizeBL:
                            this.cursor = Cursors.SizeNESW;
                            return;

                        case DragMode.ReSizeBR:
                            this.cursor = Cursors.SizeNWSE;
                            return;

                        default:
                            return;
                    }
                }
                // Only the screen corner is stored here; InvalidateView makes OnPaint draw the new
                // frame.
                if (this.lassoMode)
                {
                    this.toSelection = new PointF((float)e.X, (float)e.Y);
                    Designer.InvalidateView();
                }
                objAt = ViewController.GetObjectAt(new Point(e.X, e.Y));
                // The move cursor appears only over a selected control other than the page.
                if ((objAt is SelvaRa.Scanner.Define.Objects.McPage) || (!Selection.Selection.Contains(objAt)))
                {
                    cursor = Cursors.Arrow;
                }
                else
                {
                    cursor = Cursors.SizeAll;
                }
            }

            // Status text shows the name of the object under the pointer, or is cleared when there
            // is none.
            if (objAt != null)
            {
                Designer.SetStatusText(objAt.Name);
            }
            else
            {
                Designer.SetStatusText("");
            }
        }

        /// <summary>
        /// Обрабатывает событие MouseUp. Должен быть переопределен в подклассах.
        /// </summary>
        /// <param name="e">Параметры события.</param>
        public override void MouseUp(MouseModeArgs e)
        {
            SelvaRa.Scanner.Define.Objects.McControl objAt;
            // Every command added below goes into one Begin/EndCommand pair, so a multi-control
            // move is grouped together.
            Designer.BeginCommand();

            if (this.lassoMode)
            {
                PointF pointf = new PointF((float)e.X, (float)e.Y);
                this.toSelection = (PointF) new Point(e.X, e.Y);
                // A release at the press point counts as a click; on the page it selects the page
                // instead of running a lasso.
                if (((double)pointf.X) - ((double)this.fromSelection.X) == 0.0 && ((double)this.toSelection.Y) - ((double)this.fromSelection.Y) == 0.0)
                {
                    objAt = ViewController.GetObjectAt(new Point(e.X, e.Y));
                    if (objAt is SelvaRa.Scanner.Define.Objects.McPage)
                    {
                        Selection.Select(objAt);
                    }
                }
                else
                {
                    this.toSelection = new PointF((float) e.X, (float) e.Y);
                    // Without Shift the lasso result replaces the selection; with Shift it is
                    // added to it.
                    this.SelectObjects((e.Keys & Keys.Shift) == Keys.None);
                }
                this.lassoMode = false;
            }

            if (this.drag)
            {
                if (this.dragMode != DragMode.Move)
                {
                    // A resize that ends on the original bounds records no command.
                    if (this.resizeRectOld != Selection.Main.Bounds)
                    {
                        Designer.AddCommand(new ChangePropertyCommand(Selection.Main, "Bounds", Selection.Main.Bounds, this.resizeRectOld));
                    }
                }
                else
                {
                    Vector vector;
                    if (Designer.GridEnabled)
                    {
                        // The total offset uses the same snapped point that MouseMove applied; for
                        // example a start at (10, 10) and a final point of (13, 10) give (3, 0).
                        vector = this.movePoint.Quant(Designer.GridStep, Designer.GridStep) - this.firstLocation;
                    }
                    else
                    {
                        vector = this.movePoint - this.firstLocation;
                    }
                    if (!vector.IsEmpty)
                    {
                        foreach (SelvaRa.Scanner.Define.Objects.McControl control in Selection.Selection)
                        {
                            // Each control has already been moved, so its current location is
                            // recorded with the location before the drag, current minus the
                            // offset.
                            Designer.AddCommand(new ChangePropertyCommand(control, "Location", control.Location, control.Location - vector));
                        }
                    }
                }
                this.drag = false;
            }
            // Closed even when no gesture was active, matching the unconditional BeginCommand
            // above.
            Designer.EndCommand();
            Designer.UpdateView();
        }

        /// <summary>
        /// Обрабатывает событие OnPaint. Должен быть переопределен в подклассах.
        /// </summary>
        /// <param name="e">Параметры события.</param>
        public override void OnPaint(PaintEventArgs e)
        {
            if (this.lassoMode)
            {
                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;

                    // The two corners are normalized; for example from (50, 40) to (20, 70) gives
                    // x 20, y 40, width 30, height 30.
                    var xx = Math.Min((float)this.fromSelection.X, (float)this.toSelection.X);
                    var yy = Math.Min((float)this.fromSelection.Y, (float)this.toSelection.Y);
                    var ww = Math.Abs((float)this.toSelection.X - (float)this.fromSelection.X);
                    var hh = Math.Abs((float)this.toSelection.Y - (float)this.fromSelection.Y);
                    e.Graphics.DrawRectangle(pen, xx, yy, ww, hh);
                }
            }
            if (this.drag)
            {
                // Each selected control except the page gets a translucent hatch and red guide
                // lines across the whole client area at its four edges.
                foreach (SelvaRa.Scanner.Define.Objects.McControl control in Selection.Selection)
                {
                    if (control is SelvaRa.Scanner.Define.Objects.McPage)
                    {
                        continue;
                    }
                    VectorRect rect = this.ViewController.ObjectBounds2Screen(control);
                    using (HatchBrush brush = new HatchBrush(HatchStyle.Percent25, Color.FromArgb(128, Color.Black), Color.FromArgb(128, Color.White)))
                    {
                        e.Graphics.FillRectangle(brush, (RectangleF)rect);
                    }
                    e.Graphics.DrawLine(Pens.Red, rect.Left+0f, 0f, rect.Left+0f, this.ViewController.ClientSize.Height);
                    e.Graphics.DrawLine(Pens.Red, rect.Right+0f, 0f, rect.Right+0f, this.ViewController.ClientSize.Height);
                    e.Graphics.DrawLine(Pens.Red, 0f, rect.Top + 0f, this.ViewController.ClientSize.Width, rect.Top);
                    e.Graphics.DrawLine(Pens.Red, 0f, rect.Bottom + 0f, this.ViewController.ClientSize.Width, rect.Bottom);
                }
            }
        }

        private void SelectObjects(bool clearSelection)
        {
            SelvaRa.Scanner.Define.Objects.McPage rootContainer = null;
            // Same corner normalization as in OnPaint, so the selected area matches the drawn
            // frame.
            float xx = Math.Min(this.fromSelection.X, this.toSelection.X);
            float yy = Math.Min(this.fromSelection.Y, this.toSelection.Y);
            float ww = Math.Abs((float)(((double)this.toSelection.X) - ((double)this.fromSelection.X)));
            float hh = Math.Abs((float)(((double)this.toSelection.Y) - ((double)this.fromSelection.Y)));
            rootContainer = this.ViewController.Document.Pages[this.ViewController.PageNumber];
            this.boundRect = new RectangleF(xx, yy, ww, hh);
            // Collection starts at the root of the current page and walks all nested containers.
            this.GetControlList(rootContainer);
            // The buffer is cleared only after a hit; when nothing was captured it is already
            // empty.
            if (this.controlList.Count > 0)
            {
                if (clearSelection)
                {
                    Selection.Select((SelvaRa.Scanner.Define.Objects.McControl[])this.controlList.ToArray(typeof(SelvaRa.Scanner.Define.Objects.McControl)));
                }
                else
                {
                    Selection.AddRange((SelvaRa.Scanner.Define.Objects.McControl[])this.controlList.ToArray(typeof(SelvaRa.Scanner.Define.Objects.McControl)));
                }
                this.controlList.Clear();
            }
            else if (Selection.IsEmpty || clearSelection)
            {
                // An empty lasso falls back to selecting the current page when replacing, or when
                // nothing was selected before.
                Selection.Select((SelvaRa.Scanner.Define.Objects.McControl)Designer.CurrentPage);
            }
        }

        private void UpdateStatusBar()
        {
            if (Selection.IsEmpty)
            {
                Designer.SetStatusText("");
            }
            else
            {
                // Bounds are converted from internal units to the document's metric unit before
                // being shown.
                VectorRect rect = Selection.SelectionBounds.ConvertUnits(Unit.InternalUnit, Designer.Document.MetricUnit);
                // Localized number format with a fallback; for example 12.5 formatted with
                // "#####0.000" becomes "12.500".
                string fmt = LocalizationManager.GetString("McDesigner", "NumFormat", "#####0.000");
                object[] args = new object[] { rect.X.ToString(fmt), rect.Y.ToString(fmt), rect.Width.ToString(fmt), rect.Height.ToString(fmt) };
                Designer.SetStatusText(string.Format(LocalizationManager.GetString("McDesigner", "LocationSizePattern", "Location ({0}; {1}) Size ({2}; {3})"), args));
            }
        }
        #endregion
    }
}
