using System.Windows.Forms;

namespace SytaVo
{
    /// <summary>
    /// The program's message window for messages that the database hands out (start-up and fix
    /// messages): the text under its heading, with the buttons and icon given.
    /// </summary>
    public static class frm_messagebox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
