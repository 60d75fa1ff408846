using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoNumericUpDown : NumericUpDown
    {
    }
}
