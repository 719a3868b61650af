using System;
using System.Runtime.InteropServices;

namespace SytaVo.Items
{
    /// <summary>The user32 window calls that GridFiltrComboBox makes, with the constants of Win32Constant.</summary>
    public class Win32 : Win32Constant
    {
        [DllImport(ExternDll.User32)]
        public static extern IntPtr GetWindow(HandleRef hWnd, int uCmd);

        [DllImport(ExternDll.User32, CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, string lParam);
    }
}
