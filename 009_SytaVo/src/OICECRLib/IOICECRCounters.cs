/*
 * Declares a COM interface for adding, deleting and clearing counter entries. Add passes the value
 * as a plain 32-bit integer, not as currency.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("544C60F8-6D49-41E7-854B-9494AEBCA69A"), TypeLibType((short) 0x1040), ComVisible(true)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRCounters
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool Add([In] int CounterType, [In] int Value, [In, MarshalAs(UnmanagedType.BStr)] string Info);
        /// <summary>
        /// Declaration order fixes the vtable slots, so reordering these methods breaks early-bound
        /// calls even when the DispIds stay the same.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        bool Clear();
    }
}
