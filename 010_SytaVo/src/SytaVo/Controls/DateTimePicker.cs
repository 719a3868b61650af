/*
 * A date picker that moves to the next date part by itself after an unmodified digit key is typed.
 * OnKeyDown records whether the key was a top-row or keypad digit and clears the completion flag.
 * WndProc sets that flag when the native control reports a date change. OnKeyUp acts only if both
 * flags are set, which relies on the key down, notification and key up order. It sends a synthetic
 * key pair, resets the flags and raises ValueChanged if the value differs.
 */
using System;
using System.Windows.Forms;

namespace SytaVo.Controls
{
  public class DateTimePicker : System.Windows.Forms.DateTimePicker
  {
    private bool selectionComplete;
    private bool numberKeyPressed;

    protected override void OnKeyDown(KeyEventArgs e)
    {

      numberKeyPressed = (e.Modifiers == Keys.None) &&
          ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode != Keys.Back && e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9));
      selectionComplete = false;

      base.OnKeyDown(e);
    }

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      if (m.HWnd == Handle)
      {
        const int WM_NOTIFY = 0x204E;
        const int DTN_DATETIMECHANGE = -759;
        if (m.Msg == WM_NOTIFY && NativeMethods.NMHDR.FromMessage(m).Code == DTN_DATETIMECHANGE)
        {
          selectionComplete = true;
        }
      }
      base.WndProc(ref m);
    }

    protected override void OnKeyUp(KeyEventArgs e)
    {
      // The value is captured before base handling so it can be compared after the synthetic move.
      DateTime beforeKeyUp = Value;
      base.OnKeyUp(e);

      if (numberKeyPressed && selectionComplete && e.Modifiers == Keys.None)
      {
        if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
            (e.KeyCode != Keys.Back && e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
        {
          // Move to next date part
          Message m = new Message();
          m.HWnd = Handle;
          m.LParam = IntPtr.Zero;
          m.WParam = new IntPtr(39);
          m.Msg = 0x0100;
          // Both messages go to base.WndProc, which bypasses this class's override so the flags
          // are left untouched.
          base.WndProc(ref m);
          m.Msg = 0x0101;
          base.WndProc(ref m);
          numberKeyPressed = false;
          selectionComplete = false;

          if (beforeKeyUp != this.Value)
            this.OnValueChanged(new EventArgs());
        }
      }
    }

  }
}
