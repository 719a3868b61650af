using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Numeric field, base of the program's nullable and unlimited numeric fields.
    /// </summary>
    public class RalberiaNumUpDown : NumericUpDown
    {
    }
}
