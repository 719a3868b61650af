/*
 * Wraps a TouchedKeyboardBase as a ToolStrip item so a drop-down can show it, and leaves key
 * handling to the base host.
 */
using System.Windows.Forms;


namespace SytaVo.Controls.TouchedControls
{
    public class TouchedKeyboardHost : ToolStripControlHost
    {
        private TouchedKeyboardBase _keyboard;

        public TouchedKeyboardHost(TouchedKeyboardBase c)
            : base(c)
        {
            _keyboard = c;
        }

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            return base.ProcessCmdKey(ref m, keyData);
        }

    }
}
