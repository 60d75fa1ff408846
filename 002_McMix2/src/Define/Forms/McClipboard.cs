using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// Holds copied controls. Controls has no setter; the collection is created once and only its
    /// contents change.
    /// </summary>
    public class McClipboard : Atom
    {
        private readonly McControlCollection controls;

        /// <summary>
        ///   Initializes a new instance of the <see cref="McClipboard"/> class.
        /// </summary>
        public McClipboard()
        {
            controls = new McControlCollection();
        }

        /// <summary>
        /// Gets controls.
        /// </summary>
        /// <value>Controls.</value>
        [Stored(StoredModes.Entity)]
        public McControlCollection Controls
        {
            get
            {
                return controls;
            }
        }
    }
}
