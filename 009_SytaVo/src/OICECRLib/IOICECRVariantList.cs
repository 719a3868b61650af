/*
 * Declares a COM interface for a list of arbitrary items, with add, delete-by-index and clear
 * calls.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C6EE9ACD-9E6E-4E14-B3CE-75D0A569F52C"), ComVisible(true), TypeLibType((short) 0x1040)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRVariantList
    {
        /// <summary>
        /// MarshalAs Struct passes Item as a VARIANT whose type tag comes from the object's runtime
        /// type, such as VT_I4 for an int or VT_BSTR for a string.
        /// </summary>
        [DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall)]
        bool Add([In, MarshalAs(UnmanagedType.Struct)] object Item);
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        bool Clear();
    }
}
