/*
 * A ComboBox that can throw away typed text missing from its list (LimitToList), and that raises
 * TagChanged when its Tag is set to a different value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoComboBox : ComboBox
    {
        public bool LimitToList { get; set; }

        public event EventHandler TagChanged;

        public new object Tag
        {
            get { return base.Tag; }
            set
            {
                // The comparison uses Equals, so assigning the same or an equal object leaves Tag
                // unchanged and raises no event.
                if (Equals(base.Tag, value)) return;
                base.Tag = value;
                if (TagChanged != null) TagChanged(this, EventArgs.Empty);
            }
        }

        // a typed text that is not in the list is not kept
        protected override void OnValidating(CancelEventArgs e)
        {
            if (LimitToList && DropDownStyle != ComboBoxStyle.DropDownList && Text != "" && FindStringExact(Text) < 0)
            {
                SelectedIndex = -1;
                Text = "";
            }
            base.OnValidating(e);
        }
    }
}
