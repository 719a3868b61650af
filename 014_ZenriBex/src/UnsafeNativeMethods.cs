/*
 * Declares user32 imports: two SendMessage overloads, with bool/int and IntPtr/string parameters,
 * and GetWindow. SuppressUnmanagedCodeSecurity skips the per-call unmanaged-code permission stack
 * walk.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
namespace ZenriBex
{
    [SuppressUnmanagedCodeSecurity]
    internal static class UnsafeNativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, bool wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetWindow(HandleRef hWnd, int uCmd);
    }
}
