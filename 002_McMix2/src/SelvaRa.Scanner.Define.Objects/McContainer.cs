/*
 * A control that owns a McControlCollection of children and sends hit testing, name lookup, parent
 * search and painting through them. Children's locations are relative to the container. ControlAt
 * and FindParent scan the children from last to first so the topmost child answers first, and fall
 * back to the container itself. OnPaint draws the children in list order, each inside its own
 * graphics container translated to the child's location plus Diff.
 */
using System;
using System.Text;
using System.ComponentModel;
using SelvaRa.Scanner.Tools;
using System.Drawing;
using System.Drawing.Drawing2D;
using GraphicTools = SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Objects
{
    public class McContainer : McControl, IContainerControl
    {
        private McControlCollection controls;
        /// <summary>
        /// Offset in points added to every child's drawing position after conversion to the
        /// internal unit. It moves only the painting, not the hit testing or the bounds.
        /// </summary>
        public Point Diff = Point.Empty;

        public McContainer()
        {
            controls = new McControlCollection(this);
        }

        [Browsable(false)]
        [Stored(StoredModes.Entity)]
        public virtual McControlCollection Controls
        {
            get { return controls; }
        }

        public override McControl ControlAt(PointF point)
        {
            // The point is in the parent's coordinates and is tested against this container's own
            // bounds before any child is asked.
            if (!Bounds.Contains(new GraphicTools.Vector(point)))
                return null;

            // The point is shifted into this container's local space, because the children's
            // locations are stored relative to it.
            PointF childPoint = new PointF(point.X - Location.X, point.Y - Location.Y);

            //su dung ReverseList vi muon nguoi dung tac vu tren Control tren cung
            foreach (McControl c in new jungle.RuntimeHelpers.ListReverser(Controls))
            {
                McControl hitControl = c.ControlAt(childPoint);
                if (hitControl != null)
                    return hitControl;
            }

            return this;
        }

        public override McControl ControlByName(string controlName)
        {
            if (this.Name == controlName)
                return this;

            McControl c;
            foreach (McControl tempC in Controls)
            {
                c = tempC.ControlByName(controlName);
                if (c != null)
                    return c;
            }

            return null;
        }

        public override IContainerControl FindParent(McControl c)
        {
            // Unlike ControlAt, this works in page coordinates, so no point shifting is needed. A
            // control never becomes its own parent. Leaf controls return null from FindParent, so
            // only nested containers can claim c before this container does.
            if (c == this || !PageBounds.Contains(c.PageLocation))
                return null;
            IContainerControl hitControl;

            foreach (McControl tempC in new jungle.RuntimeHelpers.ListReverser(Controls))
            {
                hitControl = tempC.FindParent(c);
                if (hitControl != null)
                    return hitControl;
            }

            return this;
        }

        public virtual bool IsValidChild(McControl c)
        {
            return true;
        }

        protected override void OnPaint(PaintArguments args)
        {
            Graphics g = args.Graphics;

            foreach (McControl c in controls)
            {
                // Each child gets a separate graphics container, so its translation and page unit
                // are undone by EndContainer before the next child is drawn.
                GraphicsContainer container = g.BeginContainer();
                g.PageUnit = GraphicsUnit.Document;
                PointF loc = c.Location;
                loc.X += GraphicTools.Unit.Convert(Diff.X, GraphicTools.Unit.Point, GraphicTools.Unit.InternalUnit);
                loc.Y += GraphicTools.Unit.Convert(Diff.Y, GraphicTools.Unit.Point, GraphicTools.Unit.InternalUnit);

                g.TranslateTransform(loc.X, loc.Y);

                // The clip rectangle is moved by the same offset, so the child sees it in its own
                // local coordinates.
                RectangleF clip = args.Clip;
                clip.X -= loc.X;
                clip.Y -= loc.Y;

                c.Paint(new PaintArguments(g, clip, args.ShowBounds));
                g.EndContainer(container);
            }
        }
    }
}
