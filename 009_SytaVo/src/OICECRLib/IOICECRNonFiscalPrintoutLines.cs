/*
 * Declares a COM interface that builds non-fiscal printout lines from a line id and four text
 * parameters.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4065096A-2EA2-4830-BE38-C9B43A05B23B"), ComVisible(true), TypeLibType((short) 0x1040)]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICECRNonFiscalPrintoutLines
    {
        /// <summary>
        /// Each BSTR parameter is directly followed by its own int flags, so the arguments must
        /// stay in string-then-flags pairs.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool Add([In] int LineId, [MarshalAs(UnmanagedType.BStr), In] string Parameter1, [In] int Parameter1Flags, [MarshalAs(UnmanagedType.BStr), In] string Parameter2, [In] int Parameter2Flags, [MarshalAs(UnmanagedType.BStr), In] string Parameter3, [In] int Parameter3Flags, [MarshalAs(UnmanagedType.BStr), In] string Parameter4, [In] int Parameter4Flags);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool Delete([In] int i);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        bool Clear();
    }
}
