/*
 * Declares a COM interface that adds, deletes and clears typed discounts and can search them by
 * type.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("61C3397F-E2DE-429E-AE58-999DAF96FD81"), ComVisible(true), TypeLibType((short) 0x1040)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRDiscounts
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        bool Add([In] int DiscountType, [In, MarshalAs(UnmanagedType.Currency)] decimal Value, [In, MarshalAs(UnmanagedType.BStr)] string Info);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        bool Clear();
        /// <summary>
        /// FindFirst takes the discount type but FindNext takes nothing, so the COM object must
        /// hold the search state between the two calls. Each result comes back as an interface
        /// pointer wrapped as OICECRDiscount.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OICECRDiscount FindFirst([In] int DiscountType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OICECRDiscount FindNext();
    }
}
