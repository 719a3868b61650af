using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// The program's list grid.
    /// </summary>
    public class RalberiaGrid : DataGridView
    {
    }
}
