/*
 * Shows customText instead of the picker's own date text. The base CustomFormat is a single space
 * while customText is empty, and the kept format otherwise. Setting Value, a change of value and
 * closing the drop-down all rewrite customText from the date; Delete and Back empty it; Text reads
 * it back.
 */
using System;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    // a date picker that can hold no date: CustomText "" shows a blank box
    public class MirenoCustomPicker : DateTimePicker
    {
        private string format = "dd/MM/yyyy";
        private string customText = "";

        public MirenoCustomPicker()
        {
            Format = DateTimePickerFormat.Custom;
            // A lone space as the format draws an empty box, so a new picker starts blank.
            base.CustomFormat = " ";
        }

        public string CustomText
        {
            get { return customText; }
            set
            {
                customText = value ?? "";
                base.CustomFormat = customText == "" ? " " : format;
            }
        }

        public new string CustomFormat
        {
            get { return format; }
            // Reassigning CustomText applies the new format at once, unless the box is blank.
            set { format = value; CustomText = customText; }
        }

        public new DateTime Value
        {
            get { return base.Value; }
            // CustomText is also set here because the base raises no value change when the same
            // date is set again; without this, setting an unchanged date would leave a blank box
            // blank.
            set { base.Value = value; CustomText = value.ToString(format); }
        }

        public override string Text
        {
            get { return customText; }
            // A null or empty Text blanks the box; any other text is handed to the base.
            set { if (string.IsNullOrEmpty(value)) CustomText = ""; else base.Text = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            CustomText = base.Value.ToString(format);
            base.OnValueChanged(e);
        }

        protected override void OnCloseUp(EventArgs e)
        {
            CustomText = base.Value.ToString(format);
            base.OnCloseUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) CustomText = "";
            base.OnKeyDown(e);
        }
    }
}
