/*
 * A Panel subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoPanel : Panel
    {
    }
}
