/*
 * Declares a COM interface for tax rates, each added as a CURRENCY value with a name. Names can be
 * read and written by index.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E26DACD5-10B6-4AB8-B9D4-963803D73F11"), ComVisible(true), TypeLibType((short) 0x1040)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRTaxRates
    {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Names([In] int i);
        /// <summary>
        /// The getter and setter share DispId 3 because a COM property's get and put use one
        /// dispatch id and are told apart by the invoke kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(3)]
        void set_Names([In] int i, [MarshalAs(UnmanagedType.BStr), In] string Value);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        bool Add([In, MarshalAs(UnmanagedType.Currency)] decimal Value, [In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool Clear();
    }
}
