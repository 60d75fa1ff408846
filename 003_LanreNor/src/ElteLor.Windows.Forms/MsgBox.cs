/*
 * Wraps MessageBox.Show behind its own button and icon enums. Every overload ends in the
 * four-argument Show, which maps both enums, falls back to csTitle when the title is null or
 * empty, and rewrites the answer.
 */
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    // the program's message box; the OK of an OKCancel box answers DialogResult.Yes, as every caller tests Yes
    public static class MsgBox
    {
        /// <summary>
        /// The shared default caption, also the title of WaitForm; changing it affects every box
        /// shown afterwards.
        /// </summary>
        public static string csTitle = "Thông báo";

        public static DialogResult Show(string text) { return Show(text, csTitle, MsgBoxButton.OK, MsgBoxIcon.None); }

        /// <summary>
        /// A call with one extra string binds to the (text, title) overload, not this one.
        /// Formatting happens only when args are given, so text containing braces is shown
        /// unchanged without args.
        /// </summary>
        public static DialogResult Show(string text, params string[] args) { return Show(args.Length == 0 ? text : string.Format(text, args)); }

        public static DialogResult Show(string text, string title) { return Show(text, title, MsgBoxButton.OK, MsgBoxIcon.None); }

        public static DialogResult Show(string text, MsgBoxButton button) { return Show(text, csTitle, button, MsgBoxIcon.None); }

        public static DialogResult Show(string text, string title, MsgBoxButton button) { return Show(text, title, button, MsgBoxIcon.None); }

        public static DialogResult Show(string text, string title, MsgBoxIcon icon) { return Show(text, title, MsgBoxButton.OK, icon); }

        public static DialogResult Show(string text, string title, MsgBoxButton button, MsgBoxIcon icon)
        {
            // Any button value not listed falls back to plain OK.
            MessageBoxButtons b = button == MsgBoxButton.OKCancel ? MessageBoxButtons.OKCancel
                : button == MsgBoxButton.YesNo ? MessageBoxButtons.YesNo
                : button == MsgBoxButton.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OK;
            // None, and any value not listed, shows the Information icon.
            MessageBoxIcon i = icon == MsgBoxIcon.Question ? MessageBoxIcon.Question
                : icon == MsgBoxIcon.Warning ? MessageBoxIcon.Warning
                : icon == MsgBoxIcon.Exclamation ? MessageBoxIcon.Exclamation
                : icon == MsgBoxIcon.Error ? MessageBoxIcon.Error : MessageBoxIcon.Information;
            DialogResult r = MessageBox.Show(text, string.IsNullOrEmpty(title) ? csTitle : title, b, i);
            return button == MsgBoxButton.OKCancel && r == DialogResult.OK ? DialogResult.Yes : r;
        }
    }
}
