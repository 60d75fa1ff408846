/*
 * Base class for items placed on a template. Each item keeps bounds in the internal unit and a
 * Parent link, and it walks up that chain to find its McPage and McTemplate. It also offers
 * virtual hooks for hit testing, name lookup, parent search and painting. Location and Size are
 * views over Bounds. Setting Location clamps the position to be non-negative and, when the direct
 * parent is an McPage, to fit inside the page. PageLocation adds up locations along the chain of
 * McControl parents. A static ControlTypes list collects registered control types, and Register
 * adds McField to it once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using SelvaRa.Scanner.Tools;
using GraphicTools = SelvaRa.Scanner.Tools.GraphicTools;
using System.Collections;

namespace SelvaRa.Scanner.Define.Objects
{
    [NeedRegister]
    public class McControl : McComponent
    {
        /// <summary>
        /// Backing store for Bounds. Every read passes it through ReCalculateBounds and stores the
        /// result back, so subclasses can adjust it lazily.
        /// </summary>
        GraphicTools.VectorRect bounds;

        /// <summary>
        /// Type registry shared by all controls. Register locks on it.
        /// </summary>
        public static readonly ArrayList ControlTypes;

        static bool isRegistered;

        static McControl()
        {
            ControlTypes = new ArrayList();
            isRegistered = false;
        }

        private McComponent parent;
        private string tag;


        public McControl() : base()
        {
            tag = string.Empty;
        }

        [Browsable(false)]
        public virtual GraphicTools.VectorRect Bounds
        {
            get
            {
                bounds = ReCalculateBounds(bounds);
                return bounds;
            }
            // The change event is raised only when the rectangle actually differs.
            set { if (bounds != value) { bounds = value; RaisePropertyChanged("Bounds"); } }
        }

        [Browsable(false)]
        public McTemplate Document
        {
            // Climbs the Parent chain through McControl links until it reaches an McTemplate. It
            // returns null at a null parent or at any non-control component that is not a
            // template.
            get
            {
                if (parent == null) return null;
                if (parent is McTemplate)
                    return parent as McTemplate;
                if (!(parent is McControl))
                    return null;
                return (parent as McControl).Document;
            }
        }

        [Stored(StoredModes.Value)]
        [Category("Vị trí")]
        [DisplayName("Vị trí trên ảnh")]
        public GraphicTools.Vector Location
        {
            get
            {
                return Bounds.Location;
            }
            set
            {
                GraphicTools.VectorRect temp = Bounds;
                if (value != temp.Location)
                {
                    GraphicTools.Vector newlocation = value;
                    // Negative coordinates are clamped to zero before the page check.
                    if (value.X < 0) newlocation.X = 0;
                    if (value.Y < 0) newlocation.Y = 0;

                    try
                    {
                        // If the parent is a component other than McPage, the cast throws and the
                        // empty catch skips page clamping. This includes a child nested in a
                        // container. A null parent makes the lifted comparisons false, so no
                        // clamping happens. Example: page width 100, control width 20, requested X
                        // 90 gives X = 80.
                        McPage page = (McPage)(parent);
                        if (newlocation.X + this.Size.X > page?.Size.X)
                            newlocation.X = (float)(page?.Size.X) - this.Size.X;
                        if (newlocation.Y + this.Size.Y > page?.Size.Y)
                            newlocation.Y = (float)(page?.Size.Y) - this.Size.Y;
                    }
                    catch (Exception) { }

                    // Bounds raises "Bounds" if the rectangle changed, and "Location" is raised in
                    // addition.
                    Bounds = new GraphicTools.VectorRect(newlocation, this.Size);
                    RaisePropertyChanged("Location");

                }
            }
        }

        [Browsable(false)]
        public McPage Page
        {
            get
            {
                if (parent == null) return null;
                if (parent is McPage)
                    return parent as McPage;
                if (!(parent is McControl))
                    return null;
                return (parent as McControl).Page;
            }
        }

        [Browsable(false)]
        public GraphicTools.VectorRect PageBounds
        {
            get { return new GraphicTools.VectorRect(PageLocation, Size); }
            // Location is assigned before Size, so its page clamping uses the size held before
            // this assignment.
            set { PageLocation = value.Location; Size = value.Size; }
        }

        [Browsable(false)]
        public GraphicTools.Vector PageLocation
        {
            // Parent is walked only through McControl links. A page or template parent contributes
            // no offset, which makes the page itself the origin.
            get
            {
                if (Parent == null)
                    return Location;

                if (Parent is McControl)
                    return Location + (Parent as McControl).PageLocation;

                return Location;
            }

            // PageLocation minus Location is the parent's page offset, and subtracting it from the
            // target gives the local location. Example: parent at page (10,10) with target (30,40)
            // gives Location (20,30).
            set { this.Location = -(this.PageLocation - Location) + value; }
        }

        [Browsable(false)]
        public McComponent Parent
        {
            get { return parent; }
            set { parent = value; }
        }


        [Category("Kích thước")]
        [DisplayName("Kích cỡ trường dữ liệu")]
        [Stored(StoredModes.Value)]
        public GraphicTools.Vector Size
        {
            get { return Bounds.Size; }
            set
            {
                GraphicTools.VectorRect temp = Bounds;
                // Keeps the current Location and goes through the Bounds setter, so only "Bounds"
                // is raised and no page clamping applies.
                if (value != temp.Size)
                    Bounds = (GraphicTools.VectorRect)new RectangleF(Location, value);
            }
        }

        [Stored(StoredModes.Value)]
        [DefaultValue("")]
        [Browsable(false)]
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }



        public virtual McControl ControlAt(PointF point)
        {
            // The point is in the parent's coordinate space, the same space Bounds uses.
            if (!Bounds.Contains(new GraphicTools.Vector(point)))
                return null;

            return this;
        }

        public virtual McControl ControlByName(string controlName)
        {
            if (this.Name != controlName)
                return null;

            return this;
        }

        /// <summary>
        /// Tries, in order: return the value unchanged if its type already is or derives from the
        /// target, then its TypeConverter, then Convert.ChangeType for IConvertible values. It
        /// returns null when no route yields the exact or a derived type. A null value throws on
        /// GetType, and ChangeType can throw for unsupported pairs.
        /// </summary>
        private object ConvertType(object value, System.Type destinationType)
        {
            //tra nguyen gia tri neu no duoc dan xuat tu kieu du lieu can convert
            //System.Drawing.Color la vi du:
            if (value.GetType().IsSubclassOf(destinationType))
                return value;
            //Tra nguyen gia tri khi  kieu du lieu bang kieu du lieu de convert
            if (value.GetType() == destinationType)
                return value;

            TypeConverter tc = TypeDescriptor.GetConverter(value.GetType());
            if (tc != null && tc.CanConvertTo(destinationType))
            {
                return tc.ConvertTo(value, destinationType);
            }

            if (!(value is IConvertible))
            {
                return null;
            }

            object result = System.Convert.ChangeType(value, destinationType);
            if (result.GetType().IsSubclassOf(destinationType))
            {
                return result;
            }

            if (result.GetType() != destinationType)
                return null;

            return result;
        }

        public virtual IContainerControl FindParent(McControl c)
        {
            // Leaf controls never act as parents; McContainer overrides this.
            return null;
        }

        public virtual void InitNew()
        {

        }

        public virtual bool IsValidParent(McControl c)
        {
            return true;
        }

        protected virtual void OnPaint(PaintArguments args)
        {
        }

        /// <summary>
        /// The graphics state is saved before the document's rendering settings are applied and
        /// restored in finally. As a result, those settings and any transforms made by OnPaint do
        /// not leak to siblings, even when painting throws.
        /// </summary>
        public void Paint(PaintArguments args)
        {
            GraphicsState state = args.Graphics.Save();

            try
            {
                PrepareGraphics(args.Graphics);

                OnPaint(args);

                if (args.ShowBounds)
                    PaintBounds(args.Graphics);
            }
            finally
            {
                args.Graphics.Restore(state);
            }
        }

        /// <summary>
        /// Draws only corner marks, not a full rectangle, starting at (0,0). It relies on the
        /// caller having translated the graphics to this control's location, as McContainer does.
        /// </summary>
        private void PaintBounds(Graphics g)
        {
            //draw the four corners
            GraphicTools.VectorRect drawRect = new SelvaRa.Scanner.Tools.GraphicTools.VectorRect(0, 0, Bounds.Width, Bounds.Height);
            GraphicTools.Vector cornerVVector, cornerHVector;
            Pen pen = Pens.Gray;

            // Each corner tick is a third of the side, capped at 20. Example: a height of 30 gives
            // a vertical tick of 10, and a height of 90 gives 20.
            cornerVVector = new GraphicTools.Vector(0, Math.Min(20f, drawRect.Height / 3));
            cornerHVector = new GraphicTools.Vector(Math.Min(20f, drawRect.Width / 3), 0);

            g.DrawLine(pen, drawRect.TopLeft, drawRect.TopLeft + cornerHVector);
            g.DrawLine(pen, drawRect.TopLeft, drawRect.TopLeft + cornerVVector);

            g.DrawLine(pen, drawRect.BottomLeft, drawRect.BottomLeft + cornerHVector);
            g.DrawLine(pen, drawRect.BottomLeft, drawRect.BottomLeft - cornerVVector);//bottom-left

            g.DrawLine(pen, drawRect.TopRight, drawRect.TopRight - cornerHVector);
            g.DrawLine(pen, drawRect.TopRight, drawRect.TopRight + cornerVVector);

            g.DrawLine(pen, drawRect.BottomRight, drawRect.BottomRight - cornerHVector);
            g.DrawLine(pen, drawRect.BottomRight, drawRect.BottomRight - cornerVVector);//bottom-right
        }

        protected virtual void PopulateProperties(McControl production)
        {
            // Copies the shared settings onto another control. Subclasses call this base first and
            // then add their own properties.
            production.Name = this.Name;

            production.Tag = this.Tag;
        }

        private void PrepareGraphics(Graphics g)
        {
            // Without a document or its settings, the Graphics keeps whatever quality modes the
            // caller set.
            if (this.Document == null || this.Document.GraphicsSettings == null)
                return;
            g.CompositingQuality = this.Document.GraphicsSettings.CompositingQuality;
            g.InterpolationMode = this.Document.GraphicsSettings.InterpolationMode;
            g.SmoothingMode = this.Document.GraphicsSettings.SmoothingMode;
            g.TextRenderingHint = this.Document.GraphicsSettings.TextRenderingHint;
        }

        protected virtual GraphicTools.VectorRect ReCalculateBounds(GraphicTools.VectorRect currentBounds)
        {
            return currentBounds;
        }

        public static void Register()
        {
            lock (ControlTypes)
            {
                // The flag is checked and set under the lock, so McField is added only once
                // however many threads call Register.
                if (!isRegistered)
                {
                    isRegistered = true;
                    RegisterControlType(typeof(McField));
                }
            }
        }

        public static void RegisterControlType(Type ControlType)
        {
            // No duplicate check is made, so calling this directly twice adds the same type twice.
            int x = ControlTypes.Add(ControlType);
        }


    }
}
