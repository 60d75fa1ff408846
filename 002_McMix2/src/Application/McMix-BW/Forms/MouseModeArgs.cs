/*
 * Wraps a mouse event together with the modifier keys held at that moment, copying button, clicks,
 * position and wheel delta from the source event.
 */
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
    class MouseModeArgs: MouseEventArgs
    {
        private Keys keys;

        public MouseModeArgs(MouseEventArgs e, Keys keys)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            this.keys = keys;
        }

        public Keys Keys
        {
            get { return keys; }
            set { keys = value; }
        }

    }
}
