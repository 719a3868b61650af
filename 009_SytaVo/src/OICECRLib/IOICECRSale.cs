/*
 * Declares a COM interface for sale entries. Each entry is added as gross, nett and tax CURRENCY
 * amounts plus an info string, and is read back by index through indexed property accessors.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("3BA07BEF-75DF-425F-89BC-1E6626FB0BE1"), ComVisible(true), TypeLibType((short) 0x1040)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRSale
    {
        /// <summary>
        /// The SpecialName get_ methods are accessors of indexed COM properties, so C# callers
        /// invoke them as plain methods, for example get_Netts(i), rather than with property
        /// syntax.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_Netts([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), SpecialName]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_Taxes([In] int i);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Infos([In] int i);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        bool Add([In, MarshalAs(UnmanagedType.Currency)] decimal Gross, [In, MarshalAs(UnmanagedType.Currency)] decimal Nett, [In, MarshalAs(UnmanagedType.Currency)] decimal Tax, [In, MarshalAs(UnmanagedType.BStr)] string Info);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        bool Delete([In] int i);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        bool Clear();
    }
}
