/*
 * Declares a COM interface for discounts tied to a card. AddDiscount passes a CURRENCY amount,
 * DeleteDiscount takes an integer index, and each call returns a bool.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("1926EF85-0A37-49EF-8BA9-28AE62428C3B"), TypeLibType((short) 0x1040), ComVisible(true)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRDiscountCard
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool AddDiscount([In, MarshalAs(UnmanagedType.Currency)] decimal Discount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool DeleteDiscount([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool ClearDiscounts();
    }
}
