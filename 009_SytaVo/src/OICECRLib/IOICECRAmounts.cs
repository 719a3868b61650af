/*
 * Declares the COM interface for adding, deleting and clearing typed amounts on a COM object. Its
 * methods have no managed body: each call is routed to the COM object's implementation of the
 * interface identified by the GUID.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("358E792B-1765-4A5F-916B-8F1C6C46D209"), ComVisible(true), TypeLibType((short) 0x1040)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRAmounts
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool Add([In] int AmountType, [In, MarshalAs(UnmanagedType.Currency)] decimal Value, [MarshalAs(UnmanagedType.BStr)] string Name = "", [MarshalAs(UnmanagedType.BStr)] string Info = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool Clear();
        /// <summary>
        /// Value crosses as CURRENCY, a 64-bit integer scaled by 10,000, so 1.25 travels as 12500.
        /// Initial, Income and Expenditure cross as 8-byte doubles instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc9)]
        bool AddEx([In] int AmountType, [In, MarshalAs(UnmanagedType.Currency)] decimal Value, [In] double Initial, [In] double Income, [In] double Expenditure, [MarshalAs(UnmanagedType.BStr)] string Name = "", [MarshalAs(UnmanagedType.BStr)] string Info = "");
    }
}
