/*
 * Imports the shell preview-handler COM interface by its GUID. Methods bind in declaration order
 * through IUnknown, so they must not be reordered.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("8895b1c6-b41f-4c1c-a562-0d564250836f")]
    internal interface IPreviewHandler
    {
        void SetWindow(IntPtr hwnd, ref Rectangle rect);

        void SetRect(ref Rectangle rect);

        void DoPreview();

        void Unload();

        void SetFocus();

        void QueryFocus(out IntPtr phwnd);

        /// <summary>
        /// PreserveSig returns the raw HRESULT instead of throwing, so callers can test it
        /// themselves.
        /// </summary>
        [PreserveSig]
        uint TranslateAccelerator(ref Message pmsg);
    }
}
