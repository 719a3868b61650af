using System;
using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls
{
    /// <summary>
    /// Base of the touch-screen keyboards: a pressed key is passed on through Key, the value the
    /// keyboard holds through ValueChanged; PerformKey lets a physical key press the keyboard's key.
    /// </summary>
    public class TouchedKeyboardBase : UserControl, ITouchedKeyboard
    {
        protected object _value;

        public event KeyEventHandler Key;
        public event EventHandler ValueChanged;

        public object Value
        {
            get { return _value; }
        }

        public virtual Type ValueType
        {
            get { return typeof(string); }
        }

        public virtual void SetValue(object value)
        {
            _value = value;
            OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Presses the keyboard's key for a physical key; false when the keyboard has no such key.
        /// </summary>
        public virtual bool PerformKey(Keys keyData)
        {
            return false;
        }

        protected virtual void OnKey(KeyEventArgs e)
        {
            if (Key != null)
                Key(this, e);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
