/*
 * Lets the user draw a new field on the current page. A left press stores the start point,
 * dragging repaints a dashed preview, and release turns the rectangle into page units and snaps it
 * to the grid. It then creates or reuses the control, adds it to the page, records an AddCommand,
 * selects the control and returns to Select mode.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelvaRa.Scanner.Commands;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// Draws a new field on the current page: press, drag the rectangle, release; then back to select mode.
	/// </summary>
	internal class AddMouseMode : SelectMouseMode
	{
		private readonly Type controlType;
		private readonly McControl control;
		private Point start, end;
		private bool down;

		public AddMouseMode(Type controlType) : base(controlType)
		{
			this.controlType = controlType;
		}

		public AddMouseMode(McControl control) : this(control.GetType())
		{
			this.control = control;
		}

		public override MainMouseMode Clone()
		{
			// The clone keeps either the given control instance or just the type, so the copy
			// creates the field the same way.
			AddMouseMode m = control != null ? new AddMouseMode(control) : new AddMouseMode(controlType);
			m.Designer = Designer;
			return m;
		}

		public override void MouseDown(MouseModeArgs e)
		{
			// Only the left button starts a rectangle, and only when a document is open.
			if (e.Button != MouseButtons.Left || Designer.Document == null) return;
			start = end = e.Location;
			down = true;
		}

		public override void MouseMove(MouseModeArgs e)
		{
			if (!down) return;
			end = e.Location;
			Designer.InvalidateView();
		}

		public override void MouseUp(MouseModeArgs e)
		{
			if (!down) return;
			down = false;
			end = e.Location;
			Vector a = ViewController.ScreenToPage(start), b = ViewController.ScreenToPage(end);
			// PositiveRectangle normalises a drag made up or to the left, where b - a has negative
			// width or height.
			VectorRect r = new VectorRect(a, b - a).PositiveRectangle();
			if (Designer.GridEnabled) r = r.QuantX(Designer.GridStep).QuantY(Designer.GridStep);
			// Forces a size of at least one grid step, so a click without dragging still makes a
			// visible field.
			r.Width = Math.Max(r.Width, Designer.GridStep);
			r.Height = Math.Max(r.Height, Designer.GridStep);

			// A given control is reused; otherwise a new instance of controlType is made with its
			// parameterless constructor.
			McControl c = control ?? (McControl)Activator.CreateInstance(controlType);
			c.InitNew();
			int count = 0;
			// Counts controls on all pages, not only the current one, for SetFieldDefault.
			foreach (McPage p in Designer.Document.Pages) count += p.Controls.Count;
			if (c is McField) Designer.SetFieldDefault(count, (McField)c);
			c.Name = Designer.GetNewName(c.GetType().Name);
			c.Bounds = r;
			McPage page = Designer.CurrentPage;
			page.Controls.Add(c);
			// The control is added before the command is made, matching commands that are recorded
			// after their change; the index comes from the control's place in the collection.
			Designer.AddCommand(new AddCommand(c, page.Controls, page.Controls.IndexOf(c)));
			Selection.Select(c);
			Designer.MouseMode = Select;
			Designer.UpdateView();
		}

		public override void OnPaint(PaintEventArgs e)
		{
			if (!down) return;
			using (Pen pen = new Pen(Color.Blue) { DashStyle = DashStyle.Dash })
				e.Graphics.DrawRectangle(pen, Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Abs(end.X - start.X), Math.Abs(end.Y - start.Y));
		}
	}
}
