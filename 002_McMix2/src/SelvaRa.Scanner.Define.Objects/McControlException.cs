/*
 * An exception that carries the McControl it concerns next to the message and inner exception,
 * readable through Control.
 */
using System;

namespace SelvaRa.Scanner.Define.Objects
{
    public class McControlException : Exception
    {
        private McControl control;

        public McControlException(McControl control, string message, Exception innerException)
            : base(message, innerException)
        {
            this.control = control;
        }

        public McControl Control
        {
            get { return control; }
        }
    }
}
