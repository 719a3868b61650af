/*
 * Declares a COM interface of currency values. Add passes a single CURRENCY amount with no type or
 * text, Delete takes an integer index, and each bool result is marshalled from a COM VARIANT_BOOL.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0A1F8C24-0FF4-4E90-AC77-BFD03810691F"), ComVisible(true), TypeLibType((short) 0x1040)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRHALO
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool Add([In, MarshalAs(UnmanagedType.Currency)] decimal Value);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool Clear();
    }
}
