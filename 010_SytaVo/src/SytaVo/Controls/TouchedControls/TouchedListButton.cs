using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls
{
    /// <summary>
    /// The touch-screen list: ActivMember names the active flag beside the display and value
    /// members that App.ComboLoad sets.
    /// </summary>
    public class TouchedListButton : ListBox
    {
        public string ActivMember { get; set; }
    }
}
