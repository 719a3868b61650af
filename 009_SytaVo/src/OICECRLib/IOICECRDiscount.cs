/*
 * Declares a one-method COM interface whose Reset returns nothing, so the caller gets no success
 * flag back.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("ED2B588A-95A0-45C2-9358-8EB702E9D1C4"), TypeLibType((short) 0x1040), ComVisible(true)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRDiscount
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd5)]
        void Reset();
    }
}
