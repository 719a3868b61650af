/*
 * Shows a TouchedKeyboardBase as a drop-down by wrapping it in a TouchedKeyboardHost and sizing
 * the drop-down to the keyboard. Keys that neither the drop-down nor the keyboard handles go back
 * to the source control.
 */
using System;
using System.Windows.Forms;


namespace SytaVo.Controls.TouchedControls
{
    public class TouchedKeyboardDropDown : ToolStripDropDown
    {
        Control _source;
        TouchedKeyboardBase _keyboard;
        TouchedKeyboardHost _host;

        public Control Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public TouchedKeyboardDropDown(TouchedKeyboardBase keyboard, Control source)
        {
            _keyboard = keyboard;
            _source = source;

            _host = new TouchedKeyboardHost(_keyboard);

            Items.Add(_host);
            Width = _keyboard.Width;
            Height = _keyboard.Height;
        }

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            bool processKeyboard = base.ProcessCmdKey(ref m, keyData);

            if (!processKeyboard)
            {
                processKeyboard = _keyboard.PerformKey(keyData);
            }

            // Modifier flags sit above the low 16 bits and are dropped by the char cast. So Enter
            // (13) or Escape (27) counts as a control character, while A (65) does not.
            if (!processKeyboard && Char.IsControl((char)keyData))
            {
                return _source.PreProcessMessage(ref m);
            }

            return processKeyboard;
        }
    }
}
