using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Panel holding a form's buttons (OK, Anuluj...), usually docked at the bottom.
    /// </summary>
    public class RalberiaPanel : Panel
    {
    }
}
