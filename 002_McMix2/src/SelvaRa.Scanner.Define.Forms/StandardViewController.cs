using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;
using System;
using System.Drawing;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// Класс, управляющий представлением документа в дизайнере. Все координаты в представлении задаются
    /// в экранных мировых координатах. Может управлять также представлением страницы как одной, так и
    /// нескольких, положенных в "стопку".
    /// </summary>
    internal abstract class StandardViewController : ViewController
    {
        #region Instance fields
        private System.Drawing.Size clientSize;
        private Vector origin;
        private ZoomMode zoomMode;
        private float zoomScale;
        #endregion

        #region Construction and destruction
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="document"> Документ, представление которого задается классом.</param>
        public StandardViewController(SelvaRa.Scanner.Define.Objects.McTemplate document)
            : base(document)
        {
            this.zoomMode = ZoomMode.PageWidth;
            this.zoomScale = 1;
            // (4, 4) is the same 4-pixel margin that scrolling and alignment return to.
            origin = new Vector(4, 4);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Размер видимой области в мировых координатах.
        /// </summary>
        protected abstract Vector VisibleAreaSize { get; }

        /// <summary>
        /// Размер видимой области в экранных координатах.
        /// </summary>
        protected abstract Vector VisibleAreaSizeToScreen { get; }

        /// <summary>
        /// Размер области просмотра в экранных координатах.
        /// </summary>
        public override System.Drawing.Size ClientSize
        {
            get
            {
                return this.clientSize;
            } 
            set
            {
                // Only an actual change triggers recalculation.
                if (this.clientSize != value)
                {
                    this.clientSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Текущая страница.
        /// </summary>
        protected SelvaRa.Scanner.Define.Objects.McPage CurrentPage
        {
            get
            {
                return this.Document.Pages[this.PageNumber];
            }
        }

        /// <summary>
        /// Если истина - горизонтальная полоса прокрутки используется.
        /// </summary>
        public override bool HScrollBarActive
        {
            get
            {
                // The scroll bar is hidden when the content fits with a 4-pixel margin or the
                // client has zero width.
                if (ClientSize.Width - 4 >= VisibleAreaSizeToScreen.X)
                {
                    return false;
                }
                else
                {
                    return ClientSize.Width > 0;
                }
            }
        }

        /// <summary>
        /// Расстояние смещения для постраничной прокрутки горизонтальной полосы прокрутки.
        /// </summary>
        public override float HScrollBarLarge
        {
            get
            {
                return ClientSize.Width * GetHScrollK();
            }
        }

        /// <summary>
        /// Максимальное значение положения горизонтальной полосы прокрутки.
        /// </summary>
        public override float HScrollBarMaximum
        {
            get
            {
                if (!HScrollBarActive)
                {
                    return 0;
                }
                else
                {
                    return ClientSize.Width;
                }
            }
        }
        /// <summary>
        /// Положение горизонтальной полосы прокрутки.
        /// </summary>
        public override float HScrollBarPosition
        {
            get
            {
                if (!HScrollBarActive)
                {
                    return 0;
                }
                else
                {
                    return (4 - this.origin.X) * GetHScrollK();
                }
            }
            set
            {
                if (HScrollBarActive)
                {
                    if (value < 0)
                    {
                        value = 0;
                    }
                    if (value > HScrollBarMaximum)
                    {
                        value = HScrollBarMaximum;
                    }
                    // This is the inverse of the getter, so position 0 puts the left edge of the
                    // content 4 pixels from the client edge.
                    Origin = new Vector(4 - value / GetHScrollK(), Origin.Y);
                }
            }
        }

        /// <summary>
        /// Расстояние смещения для построчной прокрутки горизонтальной полосы прокрутки.
        /// </summary>
        public override float HScrollBarSmall
        {
            get
            {
                return GetHScrollK();
            }
        }

        /// <summary>
        /// Максимальный размер страницы в экранных единицах(задается порожденными классами).
        /// </summary>
        protected virtual Vector MaxPageSize
        {
            get
            {
                return this.CurrentPage.Size;
            }
        }

        /// <summary>
        /// Начало координат в экранной системе.
        /// </summary>
        public Vector Origin
        {
            get
            {
                return this.origin;
            }
            set
            {
                if (origin != value)
                {
                    origin = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Режим и масштаб(если режим ZoomMode.Scale) просмотра.
        /// </summary>
        public override Zoom Zoom
        {
            get
            {
                return new Zoom(zoomMode, zoomScale);
            }
            set
            {
                // In WholePage and PageWidth modes value.Scale is ignored, because CalculateZoom
                // recomputes the scale.
                if ((this.zoomMode != value.Mode) || ((value.Mode == ZoomMode.Scale) && (this.zoomScale != value.Scale)))
                {
                    this.zoomMode = value.Mode;
                    if (value.Mode == ZoomMode.Scale)
                    {
                        ChangeZoomScale(value.Scale);
                    }
                    Invalidate();
                }
            }
        }
        #endregion

        #region Instance methods

        private void CalculateOrigin()
        {
            // When the content fits with a 4-pixel margin, it is centered. Otherwise the origin is
            // clamped so that the content edges never leave more than 4 pixels of empty space: for
            // a client 500 wide and content 800 wide, origin.X stays within [-304, 4].
            if (ClientSize.Width - 4 > VisibleAreaSizeToScreen.X)
            {
                origin.X = ClientSize.Width / 2 - VisibleAreaSizeToScreen.X / 2;
            }
            else
            {
                origin.X = Math.Min(4, Origin.X);
                origin.X = Math.Max(ClientSize.Width - 4 - VisibleAreaSizeToScreen.X, Origin.X);
            }

            if (ClientSize.Height - 4 > VisibleAreaSizeToScreen.Y)
            {
                origin.Y = ClientSize.Height / 2 - VisibleAreaSizeToScreen.Y / 2;
            }
            else
            {
                origin.Y = Math.Min(4, Origin.Y);
                origin.Y = Math.Max(ClientSize.Height - 4 - VisibleAreaSizeToScreen.Y, Origin.Y);
            }
        }
        private void CalculateZoom()
        {
            switch (zoomMode)
            {
                case ZoomMode.WholePage:
                    {
                        // The page is fitted into the client area with 4 pixels on each side, 8 in
                        // total. In Scale mode neither case applies and the user's scale is kept.
                        float zoomX = (ClientSize.Width - 8) / MaxPageSize.Width / ScaleFactor;
                        float zoomY = (ClientSize.Height - 8) / MaxPageSize.Height / ScaleFactor;
                        ChangeZoomScale(Math.Min(zoomX, zoomY));
                        break;
                    }
                case ZoomMode.PageWidth:
                    {
                        ChangeZoomScale((ClientSize.Width - 8) / VisibleAreaSize.Width / ScaleFactor);
                        break; 
                    }
            }
            // The clamp changes zoomScale without moving the origin. CalculateOrigin runs next and
            // corrects the origin.
            if (zoomScale < MinZoom)
            {
                zoomScale = MinZoom;
            }
            if (zoomScale > 100)
            {
                zoomScale = 100;
            }
        }

        /// <summary>
        /// Изменение коэффициента масштабирования с центром в заданной точке.
        /// </summary>
        /// <param name="center">Центр изменения масштаба.</param>
        /// <param name="scale">Новый коэффициент масштабирования</param>
        public override void ChangeZoom(System.Drawing.Point center, float scale)
        {
            // Switching to Scale mode stops CalculateZoom from overwriting the chosen scale.
            zoomMode = ZoomMode.Scale;
            ChangeZoomScale(center, scale);
            Invalidate();
        }

        /// <summary>
        /// Изменение коэффициента масштабирования с использованием текущей точки (4, 4) для определения центра изменения масштаба.
        /// </summary>
        /// <param name="newZoomScale">Новый коэффициент масштабирования</param>
        protected void ChangeZoomScale(float newZoomScale)
        {
            try
            {
                ChangeZoomScale(new System.Drawing.Point(4, 4), newZoomScale);
            }
            catch (Exception) { /* Для однопрограммных подсистем это исключение не актуально,
                                    для многопрограммных исключение может возникнуть при запуске
                                    приложения. */ }
        }

        protected virtual void ChangeZoomScale(System.Drawing.Point center, float newZoomScale)
        {
            // The gap is added before rescaling and removed after, so the ratio is applied to the
            // origin shifted by the gap.
            int gapHeight = GapHeight(center);
            origin.Y += gapHeight;
            // Zoom.Scale still returns the old scale here, so this line must run before zoomScale
            // is assigned. The screen point center stays fixed: with center (100, 100), origin (4,
            // 4) and the scale going from 1 to 2, the origin becomes 100 - 96 * 2 = -92, and the
            // point under center is still at 100.
            origin = (Vector)center - (new Vector(center) - Origin) * (newZoomScale / Zoom.Scale);
            zoomScale = newZoomScale;
            origin.Y -= gapHeight;
        }

        /// <summary>
        /// Расстояние между страницами по вертикали. По умолчанию равно 0.
        /// </summary>
        protected virtual int GapHeight(System.Drawing.Point center)
        {
            return 0;
        }

        /// <summary>
        /// Коэффициент смещения при сдвиге полосы прокрутки.
        /// </summary>
        private float GetHScrollK()
        {
            // This maps the scroll range 0..ClientSize.Width onto origin.X from 4 down to
            // ClientSize.Width - 4 - visible width. For a client 500 wide and a visible area 800
            // wide, K = 500 / 308, and position 500 gives origin.X = 4 - 308 = -304. Max keeps K
            // at 0 or above when the content is narrower than the client.
            return Math.Max(ClientSize.Width / (VisibleAreaSizeToScreen.Width - ClientSize.Width + 8), 0);
        }

        /// <summary>
        /// Перемещает представление так, чтобы объект control находился в области видимости. Если параметр alignTop истинен -
        /// объект выравнивается по верхней границе области видимости.
        /// </summary>
        /// <param name="control">Объект, который необходимо сделать видимым.</param>
        /// <param name="alignTop">Признак выравнивания.</param>
        protected void MakeVisible(SelvaRa.Scanner.Define.Objects.McControl control, bool alignTop)
        {
            Vector oldOrigin = Origin;
            // Чтобы избежать промежуточного перерисовывания.
            BeginUpdate();
            try
            {
                VectorRect bounds = ObjectBounds2Screen(control);

                VectorRect clientRect = new VectorRect(new Vector(0, 0), (Vector)ClientSize);
                // Bottom and right are corrected first and top and left last. For a control larger
                // than the client area, its top-left corner therefore wins.
                if (bounds.Bottom > clientRect.Bottom)
                {
                    oldOrigin.Y -= bounds.Bottom - clientRect.Bottom;
                }
                if (bounds.Right > clientRect.Right)
                {
                    oldOrigin.X -= bounds.Right - clientRect.Right;
                }
                if (bounds.Top < clientRect.Top)
                {
                    oldOrigin.Y -= bounds.Top - clientRect.Top;
                }
                if (bounds.Left < clientRect.Left)
                {
                    oldOrigin.X -= bounds.Left - clientRect.Left;
                }
                Origin = oldOrigin;
                // The screen bounds change with the origin, so they are taken again before top
                // alignment.
                bounds = ObjectBounds2Screen(control);
                if (alignTop)
                {
                    // Alignment puts the top of the control 4 pixels below the client edge and
                    // resets the horizontal scroll to its start.
                    oldOrigin.Y -= bounds.Top - 4;
                    oldOrigin.X = 4;
                }
                Origin = oldOrigin;
            }
            finally
            {
                // This is paired with BeginUpdate even when an exception is thrown, so updating is
                // never left suspended.
                EndUpdate();
            }
        }

        /// <summary>
        /// Реакция на пересчет системы координат.
        /// </summary>
        protected override void OnNeedInvalidate()
        {
            // The zoom is settled first so that centering and clamping of the origin see the final
            // scale. The base call comes last and sees both.
            CalculateZoom();
            CalculateOrigin();
            base.OnNeedInvalidate();
        }

        /// <summary>
        /// Панорамирование.
        /// </summary>
        /// <param name="dx">Смещение по горизонтали</param>
        /// <param name="dy">Смещение по вертикали</param>
        public override void PanView(float dx, float dy)
        {
            origin += new Vector(dx, dy);
            Invalidate();
        }

        /// <summary>
        /// Перевод размера в экранную систему координат.
        /// </summary>
        /// <param name="size">Размер в мировых координатах</param>
        /// <returns>Размер в экранных координатах.</returns>
        public Vector Size2Screen(Vector size)
        {
            return size * ScaleFactor * Zoom.Scale;
        }

        /// <summary>
        /// Увеличение масштаба с центром в заданной точке.
        /// </summary>
        /// <param name="center">Точка, в которой находится центр изменения масштаба.</param>
        public override void ZoomIn(System.Drawing.Point center)
        {
            // Steps of 1.1 and 0.9 are not inverse: one step in and one step out leaves 0.99 of
            // the scale.
            ChangeZoom(center, Zoom.Scale * 1.1f);
        }

        /// <summary>
        /// Уменьшение масштаба с центром в заданной точке.
        /// </summary>
        /// <param name="center">Точка, в которой находится центр изменения масштаба.</param>
        public override void ZoomOut(System.Drawing.Point center)
        {
            ChangeZoom(center, Zoom.Scale * 0.9f);
        }

        /// <summary>
        /// Показывает заданный прямоугольник так, чтобы он поместился в область видимости.
        /// </summary>
        /// <param name="rect">Прямоугольник, который нужно сделать видимым.</param>
        public override void ZoomWindow(System.Drawing.Rectangle rect)
        {
            int gapHeight = GapHeight((System.Drawing.Point)new VectorRect(rect).Center);
            // zoom is the ratio of the rectangle to the client area, and the new scale is the old
            // one divided by it. A 200x100 rectangle in a 400x400 client gives max(0.5, 0.25) =
            // 0.5, which doubles the scale.
            float zoom = Math.Max((float)rect.Width / (float)ClientSize.Width, (float)rect.Height / (float)ClientSize.Height);
            // This caps the resulting scale at 100. An empty rectangle gives zoom 0 and an
            // infinite ratio, so it also ends at scale 100.
            if (this.Zoom.Scale / zoom > 100)
            {
                zoom = this.Zoom.Scale / 100;
            }
            origin.Y += gapHeight;
            // This origin puts the rectangle in the middle of the client area. Its top-left corner
            // lands at ClientSize / 2 - rect.Size / 2 / zoom.
            origin = (origin - new Vector(rect.Location)) / zoom + new Vector(ClientSize) / 2 - new Vector(rect.Size) / 2 / zoom;
            origin.Y -= gapHeight;
            zoomMode = ZoomMode.Scale;
            zoomScale = this.Zoom.Scale / zoom;
            Invalidate();
        }
        #endregion
    }
}
