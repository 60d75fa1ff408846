/*
 * Loads custom mouse cursors for the zoom, pan and pen tools from resources embedded in the
 * assembly, and exposes each one as a shared static property. The static constructor fills every
 * field through LoadCursor before any property is read. All callers therefore get the same Cursor
 * instances for the life of the process.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// Has only static members; the private constructor prevents instances from being created.
    /// </summary>
    internal class McCursors
    {
        /// <summary>
        /// Each field stays null if its resource was not found.
        /// </summary>
        private static readonly Cursor dynamicZoom;

        private static readonly Cursor pan;

        private static readonly Cursor panPressed;

        private static readonly Cursor pen;

        private static readonly Cursor windowZoom;

        private static readonly Cursor zoom;

        private static readonly Cursor zoomIn;

        private static readonly Cursor zoomOut;

        /// <summary>
        ///   Prevents a default instance of the <see cref="McCursors"/> class from being created.
        /// </summary>
        private McCursors()
        {
        }

        /// <summary>
        ///   Initializes the <see cref="McCursors"/> class.
        /// </summary>
        static McCursors()
        {
            // Each name is looked up relative to this class's namespace, so every .cur file must
            // be embedded under that namespace.
            zoom = LoadCursor("Zoom.cur");
            pan = LoadCursor("Pan.cur");
            panPressed = LoadCursor("Pan_Pressed.cur");
            pen = LoadCursor("Pen.cur");
            zoomIn = LoadCursor("ZoomPlus.cur");
            zoomOut = LoadCursor("ZoomMinus.cur");
            dynamicZoom = LoadCursor("DynamicZoom.cur");
            windowZoom = LoadCursor("WindowZoom.cur");
        }

        /// <summary>
        /// Gets dynamicZoom.
        /// </summary>
        /// <value>DynamicZoom.</value>
        public static Cursor DynamicZoom
        {
            // Each getter returns the same shared instance every time, or null if its resource was
            // missing.
            get
            {
                return dynamicZoom;
            }
        }

        /// <summary>
        /// Gets pan.
        /// </summary>
        /// <value>Pan.</value>
        public static Cursor Pan
        {
            get
            {
                return pan;
            }
        }

        /// <summary>
        /// Gets panPressed.
        /// </summary>
        /// <value>PanPressed.</value>
        public static Cursor PanPressed
        {
            get
            {
                return panPressed;
            }
        }

        /// <summary>
        /// Gets pen.
        /// </summary>
        /// <value>Pen.</value>
        public static Cursor Pen
        {
            get
            {
                return pen;
            }
        }

        /// <summary>
        /// Gets windowZoom.
        /// </summary>
        /// <value>WindowZoom.</value>
        public static Cursor WindowZoom
        {
            get
            {
                return windowZoom;
            }
        }

        /// <summary>
        /// Gets zoom.
        /// </summary>
        /// <value>Zoom.</value>
        public static Cursor Zoom
        {
            get
            {
                return zoom;
            }
        }

        /// <summary>
        /// Gets zoomIn.
        /// </summary>
        /// <value>ZoomIn.</value>
        public static Cursor ZoomIn
        {
            get
            {
                return zoomIn;
            }
        }

        /// <summary>
        /// Gets zoomOut.
        /// </summary>
        /// <value>ZoomOut.</value>
        public static Cursor ZoomOut
        {
            get
            {
                return zoomOut;
            }
        }

        private static Cursor LoadCursor(string cursorName)
        {
            // The Type overload of GetManifestResourceStream prefixes the name with the namespace
            // of McCursors. It returns null when no such resource exists.
            Stream stream = typeof(McCursors).Assembly.GetManifestResourceStream(typeof(McCursors), cursorName);
            Cursor cursor = null;
            // A missing resource leaves the cursor null instead of throwing.
            if (stream != null)
            {
                cursor = new Cursor(stream);
                // The stream is closed once the cursor has been created from it.
                stream.Close();
            }

            return cursor;
        }
    }
}
