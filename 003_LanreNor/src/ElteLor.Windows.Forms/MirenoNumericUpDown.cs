using System;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoNumericUpDown : NumericUpDown
    {
        // Mono draws a right-aligned number outside its box, which shows blank: the number stays left-aligned
        public new HorizontalAlignment TextAlign { get; set; }

        // Mono: a text shown again unchanged leaves its "changing text" flag set, and the next typed key was taken as
        // the program's own edit, so a single typed digit was lost
        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            base.OnTextBoxTextChanged(source, e);
            UserEdit = true;
        }
    }
}
