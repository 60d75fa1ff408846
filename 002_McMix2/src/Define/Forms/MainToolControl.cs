/*
 * Base control for designer tool panels. Assigning Designer registers the control in that
 * designer's Tools list and lets a subclass bind its own controls to named designer actions.
 * Subclasses override BindControls and UnbindControls and call BindControl. BindControl records
 * each action and control pair so it can be unbound when the designer changes or the control is
 * disposed.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Define.Forms
{
    [ToolboxItem(false)]
    public class MainToolControl : UserControl, IMainTool
    {
        private Container components;

        /// <summary>
        /// Each entry is an object[2] holding the action name and the bound control.
        /// </summary>
        private ArrayList controls;

        private McDesigner designer;

        /// <summary>
        ///   Initializes a new instance of the <see cref="MainToolControl"/> class.
        /// </summary>
        public MainToolControl()
        {
            components = null;

            controls = new ArrayList();
            InitializeComponent();
        }

        #region IMainTool Members

        /// <summary>
        /// Gets or sets designer.
        /// </summary>
        /// <value>Designer.</value>
        [DefaultValue(null)]
        public virtual McDesigner Designer
        {
            get
            {
                return designer;
            }

            set
            {
                if (value != designer)
                {
                    // The old designer is detached and unbound before the field changes, because
                    // unbinding looks up actions through Designer.
                    if (designer != null)
                    {
                        designer.Tools.Remove(this);
                    }

                    if (designer != null)
                    {
                        InternalUnbindControls();
                    }

                    designer = value;

                    // The new designer is bound only after the field is set, because BindControl
                    // does nothing while Designer is null.
                    if (designer != null)
                    {
                        designer.Tools.Add(this);
                    }

                    if (designer != null)
                    {
                        InternalBindControls();
                    }
                }
            }
        }

        public virtual void SetStatusText(string text)
        {
        }

        public virtual void UpdateTool(MainToolArgs args)
        {
        }

        #endregion

        protected void BindControl(string actionName, object control)
        {
            // Without a designer the call is skipped, and nothing is recorded.
            if (Designer == null)
            {
                return;
            }

            var data = new object[2];
            data[0] = actionName;
            data[1] = control;
            // The pair is recorded before binding, so InternalUnbindControls can later find it by
            // action name.
            int i = controls.Add(data);
            Designer.Actions[actionName].BindControl(control);
        }

        protected virtual void BindControls()
        {
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="MainToolControl"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Setting Designer to null removes the control from the designer's Tools list and
                // unbinds all recorded controls.
                Designer = null;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        protected void InternalBindControls()
        {
            // Old records are cleared, so only pairs bound to the current designer remain.
            controls.Clear();
            BindControls();
        }

        protected void InternalUnbindControls()
        {
            if (Designer == null) return;

            // Each recorded control is unbound from the action it was bound to. The subclass hook
            // runs afterwards.
            foreach (object[] data in controls)
            {
                var action = (string)data[0];
                Designer.Actions[action].UnbindControl(data[1]);
                controls.Remove(0);
            }

            UnbindControls();
        }

        protected virtual void UnbindControls()
        {
        }
    }
}
