using System.Drawing;

namespace miroTra.Tools.Properties
{
    /// <summary>
    /// Placeholder: the wizard's banner images are not in these files; blank bitmaps of the
    /// banner's size stand in for them.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap tools_tlo_demo
        {
            get { return new Bitmap(994, 105); }
        }

        internal static Bitmap tools_tlo_upgrade
        {
            get { return new Bitmap(994, 105); }
        }
    }
}
