/*
 * Declares a contract whose implementers raise a Key event carrying KeyEventArgs.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SytaVo.Controls.TouchedControls
{
    interface ITouchedKeyboard
    {
        event KeyEventHandler Key;
    }
}
