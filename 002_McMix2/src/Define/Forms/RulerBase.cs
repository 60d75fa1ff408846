/*
 * Base for ruler controls. It keeps layout and selection values whose setters request a repaint
 * only when the value actually changes. BeginUpdate/EndUpdate batch those requests into one
 * deferred invalidate. Painting is delegated to an overridable Draw, whose exceptions are
 * discarded.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
	[ToolboxItem(false)]
	class RulerBase : Control
	{
		protected const int BorderWidth = 0;

		/// <summary>
		/// Set when a repaint was requested while updates were suspended, so EndUpdate can perform
		/// it.
		/// </summary>
		bool delayedInvalidate;

		int divisions;

		float farMargin;

		int freeSpace;

		float nearMargin;

		float pageLenght;

		float selectionEnd;

		float selectionStart;

		bool selectionVisible;

		float startPage;

		float step;

		float unitSize;

		/// <summary>
		/// Nesting depth of BeginUpdate calls; repaints are deferred while it is above zero.
		/// </summary>
		int updateCount;

		public RulerBase()
		{
			freeSpace = 0;
			selectionVisible = false;

			updateCount = 0;
			delayedInvalidate = false;

			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
		}




		[Category("Appearance")]
		public int Divisions
		{
			get
			{
				return divisions;
			}
			set
			{
				if (value != divisions)
				{
					divisions = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		public float FarMargin
		{
			get
			{
				return farMargin;
			}
			set
			{
				if (value != farMargin)
				{
					farMargin = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		[DefaultValue(0)]
		public int FreeSpace
		{
			get
			{
				return freeSpace;
			}
			set
			{
				if (value != freeSpace)
				{
					freeSpace = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		public float NearMargin
		{
			get
			{
				return nearMargin;
			}
			set
			{
				if (value != nearMargin)
				{
					nearMargin = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		public float PageLenght
		{
			get
			{
				return pageLenght;
			}
			set
			{
				if (value != pageLenght)
				{
					pageLenght = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		public float SelectionEnd
		{
			get
			{
				return selectionEnd;
			}
			set
			{
				if (value != selectionEnd)
				{
					selectionEnd = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		public float SelectionStart
		{
			get
			{
				return selectionStart;
			}
			set
			{
				if (value != selectionStart)
				{
					selectionStart = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		[DefaultValue(false)]
		public bool SelectionVisible
		{
			get
			{
				return selectionVisible;
			}
			set
			{
				if (value != selectionVisible)
				{
					selectionVisible = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		public float StartPage
		{
			get
			{
				return startPage;
			}
			set
			{
				if (value != startPage)
				{
					startPage = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		public float Step
		{
			get
			{
				return step;
			}
			set
			{
				if (value != step)
				{
					step = value;
					InternalInvalidate();
				}
			}
		}




		[Category("Appearance")]
		public float UnitSize
		{
			get
			{
				return unitSize;
			}
			set
			{
				if (value != unitSize)
				{
					unitSize = value;
					InternalInvalidate();
				}
			}
		}




		public void BeginUpdate()
		{
			updateCount++;
		}




		protected virtual void Draw(PaintEventArgs e)
		{
		}




		/// <summary>
		/// Must pair with BeginUpdate. With Begin, Begin, set Step, End, the depth is still 1, so
		/// the flag stays set; the second End reaches 0 and invalidates once.
		/// </summary>
		public void EndUpdate()
		{
			updateCount--;
			if (delayedInvalidate)
			{
				InternalInvalidate();
			}
		}




		/// <summary>
		/// Invalidates at depth zero and clears the pending flag; otherwise it only marks the
		/// repaint as pending.
		/// </summary>
		protected void InternalInvalidate()
		{
			if (updateCount == 0)
			{
				Invalidate();
				delayedInvalidate = false;
			}
			else
			{
				delayedInvalidate = true;
			}
		}




		protected override void OnPaint(PaintEventArgs e)
		{
			// An exception in Draw is swallowed, so a failed draw leaves partial output but
			// base.OnPaint still runs and Paint subscribers are raised.
			try
			{
				Draw(e);
			}
			catch
			{
			}

			base.OnPaint(e);
		}
	}
}
