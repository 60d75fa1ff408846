/*
 * Tracks selected controls in a list whose last element is the main one, plus a fallback
 * non-control object used when the list is empty. Each effective change raises Changed; AddRange
 * sets a flag so Add stays silent and a single event fires at the end. MainSelection keeps only
 * controls sharing the main control's parent; SelectedObjects and Move use it. IsControllerPoint
 * hit-tests the resize handles of the selected controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools.GraphicTools;

namespace SelvaRa.Scanner.Define.Forms
{
    public class SelectionGroup
    {
        /// <summary>
        /// True only while AddRange runs, so Add suppresses its per-item Changed event.
        /// </summary>
        private bool addRange;
        /// <summary>
        /// Non-control object shown as selected while the list is empty; Add and a non-empty Clear
        /// reset it.
        /// </summary>
        private object selectedObject;
        private McControlCollection selectedObjects;

        public event EventHandler Changed;

        public SelectionGroup()
        {
            selectedObjects = new McControlCollection();
            selectedObject = null;
            addRange = false;
        }

        public bool IsEmpty
        {
            get
            {
                return (selectedObjects.Count == 0);
            }
        }

        public bool IsSingle
        {
            get
            {
                return (selectedObjects.Count == 1);
            }
        }

        /// <summary>
        /// The main control is always the last list element; null when the list is empty.
        /// </summary>
        public McControl Main
        {
            get
            {
                if (selectedObjects.Count == 0)
                {
                    return null;
                }
                return selectedObjects[selectedObjects.Count - 1];
            }
            set
            {
                // An existing control is moved to the end (Insert at Count appends): [A,B,C] with
                // Main=A gives [B,C,A].
                if (selectedObjects.Contains(value))
                {
                    selectedObjects.Remove(value);
                    selectedObjects.Insert(selectedObjects.Count, value);
                }
                else
                {
                    Add(value);
                }
                RaiseSelectedChanged();
            }
        }

        /// <summary>
        /// Built anew on each read; the main control is always included because its own parent
        /// matches.
        /// </summary>
        public McControlCollection MainSelection
        {
            get
            {
                McControlCollection retval = new McControlCollection();
                McControl main = Main;
                if (main != null)
                {
                    foreach (McControl selctControl in selectedObjects)
                    {
                        if (main.Parent == selctControl.Parent)
                        {
                            retval.Add(selctControl);
                        }
                    }
                }
                return retval;
            }
        }

        public object SelectedObject
        {
            get
            {
                if (Main == null)
                {
                    return selectedObject;
                }
                return Main;
            }
            // A control becomes the sole selection; any other value, null included, clears the
            // list and is stored as the fallback. If the list is already empty, Clear raises no
            // Changed event.
            set
            {
                if (value is McControl)
                {
                    Select(value as McControl);
                }
                else
                {
                    Clear();
                    selectedObject = value;
                }
            }
        }

        public object[] SelectedObjects
        {
            get
            {
                // Controls under a different parent from the main one are left out of the result.
                if (MainSelection.Count > 0)
                {
                    object[] ret = new object[MainSelection.Count];
                    int t = 0;
                    foreach (McControl selectControl in MainSelection)
                    {
                        ret[t++] = selectControl;
                    }
                    return ret;
                }
                else if (SelectedObject == null)
                {
                    return new object[0];
                }
                else
                {
                    return new object[] { SelectedObject };
                }
            }
        }

        public McControlCollection Selection
        {
            get
            {
                return selectedObjects;
            }
        }

        public VectorRect SelectionBounds
        {
            get
            {
                if (Selection.Count <= 0) return new VectorRect(0, 0, 0, 0);
                // Starts from the main control's bounds and unions every selected control's
                // bounds, including those under other parents.
                VectorRect retval = Main.PageBounds;
                foreach (McControl control in Selection)
                {
                    retval |= control.PageBounds;
                }
                return retval;
            }
        }
        public McControl Single
        {
            get
            {
                if (selectedObjects.Count == 1)
                {
                    return selectedObjects[0];
                }
                return null;
            }
        }

        public void Add(McControl control)
        {
            // Duplicates are ignored and raise no event.
            if (!selectedObjects.Contains(control))
            {
                selectedObjects.Add(control);
                selectedObject = null;
                if (!addRange)
                {
                    RaiseSelectedChanged();
                }
            }
        }

        public void AddRange(McControl[] controls)
        {
            addRange = true;
            foreach (McControl control in controls)
            {
                Add(control);
            }
            addRange = false;
            // Raised once even if every control was already selected.
            RaiseSelectedChanged();
        }

        public void Clear()
        {
            // An empty list keeps its fallback object and raises nothing.
            if (!IsEmpty)
            {
                selectedObjects.Clear();
                selectedObject = null;
                RaiseSelectedChanged();
            }
        }

        /// <summary>
        /// For each non-page control in list order, the eight handles are tested in the order BR,
        /// B, BL, R, L, TR, T, TL; the first hit wins, so earlier controls take priority where
        /// handles overlap.
        /// </summary>
        internal bool IsControllerPoint(Vector dest, out McControl c, out DragMode t, float rad)
        {
            foreach (McControl control in selectedObjects)
            {
                if (control is McPage) continue;
                VectorRect r = control.PageBounds;
                Vector v = r.BottomRight;
                if (TestControllerPoint(v, dest, rad))
				{
					c = control;
					t = DragMode.ReSizeBR;
					return true;
				}

				v = r.BottomCenter;
				if (TestControllerPoint(v, dest, rad))
				{
					c = control;
					t = DragMode.ReSizeB;
					return true;
				}

                v = r.BottomLeft;
                if (TestControllerPoint(v, dest, rad))
				{
					c = control;
					t = DragMode.ReSizeBL;
					return true;
				}

				v = r.RightCenter;
				if (TestControllerPoint(v, dest, rad))
				{
					c = control;
					t = DragMode.ReSizeR;
					return true;
				}

				v = r.LeftCenter;
				if (TestControllerPoint(v, dest, rad))
				{
					c = control;
					t = DragMode.ReSizeL;
					return true;
				}

                v = r.TopRight;
                if (TestControllerPoint(v, dest, rad))
				{
					c = control;
					t = DragMode.ReSizeTR;
					return true;
				}

				v = r.TopCenter;
				if (TestControllerPoint(v, dest, rad))
				{
					c = control;
					t = DragMode.ReSizeT;
					return true;
				}

                v = r.TopLeft;
                if (TestControllerPoint(v, dest, rad))
				{
					c = control;
					t = DragMode.ReSizeTL;
					return true;
				}
            }

			t = DragMode.None;
			c = null;
            return false;
        }

        public void Move(Vector mainPosition)
        {
            // Main must be non-null. Main at (10,10) moved to (15,20) gives v=(5,10), so a sibling
            // at (30,40) goes to (35,50).
            Vector v = mainPosition - Main.Location;
            foreach (McControl c in MainSelection)
            {
                c.Location += v;
            }
        }

        internal void Next()
        {
            if (Selection.Count > 0)
            {
                // Moves the first control to the end through the Main setter: [A,B,C] becomes
                // [B,C,A], with A as main.
                Main = Selection[0];
            }
        }

        internal void Prev()
        {
            if (Selection.Count <= 0) return;

            // Moves the main control to the front: [A,B,C] becomes [C,A,B], making B the main one.
            McControl control = Main;
            selectedObjects.RemoveAt(Selection.Count - 1);
            selectedObjects.Insert(0, control);
            RaiseSelectedChanged();
        }

        protected void RaiseSelectedChanged()
        {
            if (Changed != null)
            {
                Changed(this, new EventArgs());
            }
        }

        public void Remove(McControl control)
        {
            if (selectedObjects.Contains(control))
            {
                selectedObjects.Remove(control);
                RaiseSelectedChanged();
            }
        }

        public void Select(McControl[] controls)
        {
            // Replaces the list without Add's duplicate check, keeps the fallback object, and
            // always raises Changed.
            selectedObjects.Clear();
            selectedObjects.AddRange(controls);
            RaiseSelectedChanged();
        }

        public void Select(McControl control)
        {
            // No event when the control is already the sole selection; null clears the list.
            if (Single != control)
            {
                selectedObjects.Clear();
                if (control != null)
                {
                    selectedObjects.Add(control);
                }
                RaiseSelectedChanged();
            }
        }

        public void Select(McControl control, bool xormode)
        {
            if (!xormode)
            {
                Select(control);
                return;
            }

            // In xor mode a null control changes nothing and raises no event.
            if (control != null)
            {
                if (selectedObjects.Contains(control))
                {
                    selectedObjects.Remove(control);
                }
                else
                {
                    selectedObjects.Add(control);
                }
                RaiseSelectedChanged();
            }
        } 

        /// <summary>
        /// Square hit test with strict bounds: with rad 4 and handle (100,50), point (103,46) hits
        /// but (104,50) misses.
        /// </summary>
        private bool TestControllerPoint(Vector v1, Vector v2, float rad)
        {
            if (Math.Abs(v1.X - v2.X) >= rad) return false;
            if (Math.Abs(v1.Y - v2.Y) >= rad) return false;
            return true;
        }
    }
}
