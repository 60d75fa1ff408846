/*
 * A ListBox subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoListBox : ListBox
    {
    }
}
