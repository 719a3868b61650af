/*
 * Declares a COM interface through which managed code drives an external component; none of its
 * members has a managed body, and every call goes through COM interop. All members return a bool
 * except AboutBox, which returns nothing. Data crosses in two ways: as plain ints, strings, dates
 * and VARIANT-marshaled objects passed by value or by ref, and as objects of the OICECR* interface
 * types that the caller creates and hands in for the component to read or fill. Both the order in
 * which members are declared and their DispIds form the contract with the component, so neither
 * can be changed freely.
 */
namespace OICECRLib
{
    /// <summary>
    /// ComImport with this Guid makes the runtime ask the COM object for exactly this interface ID
    /// when a reference is cast to IOICELLECR, so changing the Guid makes the cast fail with
    /// InvalidCastException. No InterfaceType is given, so the default dual layout applies:
    /// early-bound calls use vtable slots assigned in declaration order after the IDispatch
    /// methods. Inserting, removing or reordering members therefore shifts every later slot, and
    /// calls would reach the wrong native method. Because PreserveSig is not set, a failing HRESULT
    /// from any member surfaces as an exception rather than as a false return.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("48BF90FF-AD42-4B2F-945C-CC6B5371FD45")]
    [System.Runtime.InteropServices.ComImport]
    public interface IOICELLECR
    {
        /// <summary>
        /// DataType, RangeType and ReadMode go across as plain 32-bit ints. RangeBeg and RangeEnd
        /// are marshaled as VARIANTs, so the caller can pass any value convertible to one: an int
        /// becomes VT_I4, a string becomes VT_BSTR, and null becomes VT_EMPTY. Which VARIANT types
        /// the component accepts is not fixed by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool BeginRead([System.Runtime.InteropServices.In] int DataType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RangeBeg, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RangeEnd, [System.Runtime.InteropServices.In] int RangeType, [System.Runtime.InteropServices.In] int ReadMode);
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ConfirmRead();
        /// <summary>
        /// DispIds do not follow declaration order; Connect is third in the vtable but has DispId
        /// 2. Late-bound callers go by the DispId and early-bound callers go by the slot, so each
        /// must be kept as it is, independently of the other.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Connect();
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Disconnect();
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ResetCommunication();
        /// <summary>
        /// Only the data type is passed here; the write calls declared below carry the actual
        /// values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(45)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool BeginWrite([System.Runtime.InteropServices.In] int DataType);
        [System.Runtime.InteropServices.DispId(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool EndWrite();
        /// <summary>
        /// The In and Out attributes on a ref int mean the caller's current value is sent to the
        /// component, and whatever the component sets is copied back on return. C# requires the
        /// variable to be assigned before the call, for example to 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadNextRecordType([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int NextRecordType);
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadFlags();
        [System.Runtime.InteropServices.DispId(44)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WriteFlags();
        /// <summary>
        /// The string goes across as a BSTR in both directions; a null string is sent as a null
        /// BSTR. On return, the runtime copies the component's BSTR into a new managed string and
        /// frees the native one, so the caller owns no native memory afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(51)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadText([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Text);
        /// <summary>
        /// This string is In only: it is sent as a BSTR and nothing the component does to that BSTR
        /// comes back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(58)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WriteText([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        /// <summary>
        /// The identifier travels as a VARIANT in both directions. The managed type the caller gets
        /// back depends on the VARIANT type the component sets: VT_I4 arrives as int and VT_BSTR as
        /// string. The caller should check the type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(61)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadIdentifier([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Identifier);
        [System.Runtime.InteropServices.DispId(62)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WriteIdentifier([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Identifier);
        /// <summary>
        /// Interface-typed parameters such as this one are passed In as interface pointers. The
        /// caller must create the object and keeps ownership of it, and the reference itself is
        /// never replaced. Any data read from the component reaches the caller only through the
        /// state of the object that was passed in. The same holds for every Read and Write method
        /// below that takes an OICECR* object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadCashier([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRCashier Cashier);
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WriteCashier([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRCashier Cashier);
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadDiscounts([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRDiscounts Discounts);
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WriteDiscounts([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRDiscounts Discounts);
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadTaxRates([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRTaxRates TaxRates);
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WriteTaxRates([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRTaxRates TaxRates);
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadHALO([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRHALO HALO);
        [System.Runtime.InteropServices.DispId(29)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WriteHALO([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRHALO HALO);
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadPLU([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRPLU PLU);
        /// <summary>
        /// This is the only Write method with a second argument. WriteMode is a plain int sent
        /// alongside the object, and its accepted values are decided by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WritePLU([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRPLU PLU, [System.Runtime.InteropServices.In] int WriteMode);
        [System.Runtime.InteropServices.DispId(39)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadPLUShortcutRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WritePLUShortcutRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);
        /// <summary>
        /// DateTime is marshaled as an OLE Automation DATE, which is a double, in the same way as
        /// DateTime.ToOADate and FromOADate. Very small fractions of a second can therefore be
        /// rounded. Because the parameter is ref In/Out, the caller's initial value is also sent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(42)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadDateTime([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref System.DateTime DateTime);
        /// <summary>
        /// When converted to a DATE, the DateTime Kind is not carried across; only the calendar
        /// date and clock time are sent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(43)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool WriteDateTime([System.Runtime.InteropServices.In] System.DateTime DateTime);
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadCashReport([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRCashReport CashReport);
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadCashierSaleRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRCashierSaleRec SaleRec);
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadPLUSaleRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRPLUSaleRec SaleRec);
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadSaleRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRSaleRec SaleRec);
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadResetRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRResetRec ResetRec);
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadTaxChangeRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRTaxChangeRec TaxChangeRec);
        /// <summary>
        /// This method and the two that follow use DispIds in the 200s, a separate range from the
        /// other members. A late-bound caller can reach them only by these exact numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadHeaderChangeRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRHeaderChangeRec HeaderChangeRec);
        /// <summary>
        /// Both values come back through ref parameters and no record object is used. The DateTime
        /// goes through the same DATE conversion as ReadDateTime, and both variables must be
        /// assigned before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(203)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadPrinterDisconnectionRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref System.DateTime DateTime, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int Number);
        /// <summary>
        /// The date and the text are returned together through ref parameters: the date goes
        /// through the DATE conversion and the text is a BSTR copied into a new managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(204)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadCurrencyChangeRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref System.DateTime DateTime, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Text);
        /// <summary>
        /// ReadSaleSummaryRec and ReadSummaryReport take the same OICECRSaleRec type as
        /// ReadSaleRec. Code that consumes an OICECRSaleRec therefore cannot tell from the type
        /// alone which of the three calls filled it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadSaleSummaryRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRSaleRec SaleRec);
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadSummaryReport([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRSaleRec SaleRec);
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadHourlyReportRec([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRHourlyReportRec HourlyReportRec);
        /// <summary>
        /// Refresh takes no arguments, so only its bool result and any exception reach the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(52)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Refresh();
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadVersion([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRVersion Version);
        [System.Runtime.InteropServices.DispId(57)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadStatus([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OICECRStatus Status);
        /// <summary>
        /// All four values come back through ref parameters, and each must be assigned before the
        /// call. Here RangeBeg and RangeEnd are BSTR strings, whereas BeginRead takes parameters of
        /// the same names as VARIANTs. A string read here and passed into BeginRead would therefore
        /// arrive as a VT_BSTR, not as a number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ReadError([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out] ref int TransmissionType, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ErrorCode, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string RangeBeg, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string RangeEnd);
        /// <summary>
        /// DeviceType is sent as a plain int. Its meaning is decided entirely by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ChangeDevice([System.Runtime.InteropServices.In] int DeviceType);
        /// <summary>
        /// As the only void member, AboutBox gives no success flag; a failure shows up only as a
        /// COM exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-552)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
        /// <summary>
        /// As the last member, this method holds the final vtable slot. New members added after it
        /// leave every existing slot unchanged, while members added anywhere earlier shift this one
        /// and the others.
        /// </summary>
        [System.Runtime.InteropServices.DispId(60)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool EditPacketLibraryFile();
    }
}
