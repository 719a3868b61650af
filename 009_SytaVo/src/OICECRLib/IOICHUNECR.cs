/*
 * Declares a managed binding to a COM interface. It covers connecting, ranged reads, record reads
 * and writes, raw buffer I/O and packet building. Every member is a runtime-implemented stub with
 * no managed body, so each call goes through COM interop to the object the caller cast to this
 * interface. Record methods pass in an object of one of the OICECR interfaces: the COM side either
 * reads its properties or changes them. Simple values travel as BSTRs, 4-byte integers, VARIANTs,
 * doubles or Automation dates. Each call returns a bool or a string, and a failing HRESULT
 * surfaces as an exception rather than as a return value.
 */
namespace OICECRLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID that QueryInterface receives when a runtime callable wrapper is
    /// cast to this type. If it differs from the ID the COM object exposes, the cast throws
    /// InvalidCastException. ComImport marks the interface as defined outside .NET. With no
    /// InterfaceType attribute it is treated as dual, so the order of the declarations below fixes
    /// each method's vtable slot. The type library flags are passed as a short because that
    /// attribute constructor takes a short.
    /// </summary>
    [Guid("3B2A3D79-C8B6-452F-AD6E-96BF0BC895DA")]
    [TypeLibType(((short)(4160)))]
    [ComImport()]
    [ComVisible(true)]
    public interface IOICHUNECR {
        
        /// <summary>
        /// Early-bound calls use the vtable slot, not the DispId. A dual interface has three
        /// IUnknown and four IDispatch slots first, so this first declaration is slot 7
        /// (zero-based) even though its DispId is 10. Reordering or inserting members would shift
        /// every later slot. RangeBeg and RangeEnd marshal as VARIANTs, so an int, string or date
        /// can be passed and the COM side sees its VARIANT type. The three ints go as 4-byte
        /// values.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool BeginRead([In()] [MarshalAs(UnmanagedType.I4)] int DataType, [In()] [MarshalAs(UnmanagedType.Struct)] object RangeBeg, [In()] [MarshalAs(UnmanagedType.Struct)] object RangeEnd, [In()] [MarshalAs(UnmanagedType.I4)] int RangeType, [In()] [MarshalAs(UnmanagedType.I4)] int ReadMode);

        /// <summary>
        /// Takes no arguments, so anything it confirms has to be state the COM object kept from
        /// earlier calls on the same instance.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ConfirmRead();

        /// <summary>
        /// Connect, Disconnect and ResetCommunication carry no parameters. Any connection settings
        /// they use must already be held by the COM object rather than being passed here.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Connect();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Disconnect();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ResetCommunication();

        /// <summary>
        /// DataType uses the same 4-byte marshaling as the DataType argument of BeginRead.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool BeginWrite([In()] [MarshalAs(UnmanagedType.I4)] int DataType);

        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool EndWrite();

        /// <summary>
        /// The ref parameter is in/out: the caller's current value is sent, and the variable holds
        /// whatever the COM side writes back. C# requires the variable to be assigned before the
        /// call.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadNextRecordType([In()] [Out()] [MarshalAs(UnmanagedType.I4)] ref int NextRecordType);

        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadFlags();

        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteFlags();

        /// <summary>
        /// The BSTR is in/out, so the string passed in is handed over and replaced by the returned
        /// one. A null C# string goes out as a null BSTR.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadText([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string Text);

        /// <summary>
        /// In-only BSTR: the text is copied to the COM side and nothing comes back through it.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteText([In()] [MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// Identifier is a VARIANT in both directions. The runtime type of the returned object
        /// follows the VARIANT type the COM side sets: VT_I4 arrives as int and VT_BSTR as string.
        /// Callers should check the type before casting.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadIdentifier([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Identifier);

        /// <summary>
        /// Accepts any Automation-compatible value as a VARIANT, mirroring ReadIdentifier.
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteIdentifier([In()] [MarshalAs(UnmanagedType.Struct)] object Identifier);

        /// <summary>
        /// The parameter is [In] and passes an interface pointer, so the COM side cannot hand back
        /// a different object. A read can only deliver data by changing the properties of the
        /// instance the caller created. Passing null sends a null pointer.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadCashier([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

        /// <summary>
        /// Same object type as ReadCashier, so a record read by one call can be passed to the other
        /// unchanged.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteCashier([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

        /// <summary>
        /// The collection object follows the same pattern: the caller supplies it, and the read
        /// fills it in place.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadDiscounts([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteDiscounts([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadTaxRates([In()] [MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteTaxRates([In()] [MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);

        /// <summary>
        /// ReadHALO and WriteHALO take the same OICECRHALO type, matching the other read/write
        /// pairs.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadHALO([In()] [MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);

        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteHALO([In()] [MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);

        /// <summary>
        /// Filled in place like the other record reads. WritePLU below takes the same type plus a
        /// WriteMode.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPLU([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU);

        /// <summary>
        /// WriteMode is an extra 4-byte integer found on only some writes: WritePLU,
        /// WriteDiscountCard, WriteAlert, WriteCashierRoleRec, WritePLUList, WritePLUListRec,
        /// WriteClerk and WritePaymentFormRec. The other writes send just the record.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WritePLU([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU, [In()] [MarshalAs(UnmanagedType.I4)] int WriteMode);

        /// <summary>
        /// The shortcut record goes by interface pointer, and this call updates that object in
        /// place.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPLUShortcutRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);

        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WritePLUShortcutRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);

        /// <summary>
        /// With no MarshalAs, a DateTime in a COM interface marshals as an Automation DATE. That is
        /// a double counting days, with the fraction as time of day, so 0.5 after a day's whole
        /// number is noon. Precision finer than DATE can hold may be lost on the round trip.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadDateTime([In()] [Out()] ref System.DateTime DateTime);

        /// <summary>
        /// In-only DATE: the DateTime is converted to a double before the call.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteDateTime([In()] System.DateTime DateTime);

        /// <summary>
        /// Report objects are supplied by the caller and filled through their own properties, as
        /// with the configuration reads.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadCashReport([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCashReport CashReport);

        /// <summary>
        /// ReadCashierSaleRec, ReadPLUSaleRec and ReadClerkSaleRec each take their own record type,
        /// while ReadSaleRec takes the general OICECRSaleRec.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadCashierSaleRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCashierSaleRec SaleRec);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPLUSaleRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPLUSaleRec SaleRec);

        /// <summary>
        /// OICECRSaleRec is shared by ReadSaleRec, ReadSaleSummaryRec and ReadSummaryReport, so one
        /// object type receives all three kinds of data.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadSaleRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

        /// <summary>
        /// Reset records arrive in the caller's OICECRResetRec object, which is changed in place.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadResetRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRResetRec ResetRec);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadTaxChangeRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRTaxChangeRec TaxChangeRec);

        /// <summary>
        /// Takes the same OICECRSaleRec type as ReadSaleRec. Which data lands in the object depends
        /// on the method called, not on the parameter type.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadSaleSummaryRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadSummaryReport([In()] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

        /// <summary>
        /// ReadReceiptItem, ReadReceiptSummary and ReadReceiptDiscountCard take no receipt number.
        /// Any receipt selection they honor must therefore be state set on the COM object, and this
        /// is the only member here that passes one.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetCurrentReceipt([In()] [MarshalAs(UnmanagedType.I4)] int ReceiptNumber);

        /// <summary>
        /// The receipt item object is caller-created and updated in place.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadReceiptItem([In()] [MarshalAs(UnmanagedType.Interface)] OICECRReceiptItem ReceiptItem);

        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadReceiptSummary([In()] [MarshalAs(UnmanagedType.Interface)] OICECRReceiptSummary ReceiptSummary);

        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadReceiptDiscountCard([In()] [MarshalAs(UnmanagedType.Interface)] OICECRReceiptDiscountCard ReceiptDiscountCard);

        /// <summary>
        /// Hourly and linked-code records follow the same caller-supplied, fill-in-place pattern.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadHourlyReportRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRHourlyReportRec HourlyReportRec);

        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadLinkedCodeRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRLinkedCodeRec LinkedCodeRec);

        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteLinkedCodeRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRLinkedCodeRec LinkedCodeRec);

        /// <summary>
        /// The argument order differs from ReadDiscountCard: the record comes first, then
        /// WriteMode.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteDiscountCard([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDiscountCard DiscountCard, [In()] [MarshalAs(UnmanagedType.I4)] int WriteMode);

        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadDiscountCard([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDiscountCard DiscountCard);

        /// <summary>
        /// Takes no arguments and returns only a bool, so its effect is confined to state inside
        /// the COM object.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Refresh();

        /// <summary>
        /// Version and status data come back through properties of the passed objects, not through
        /// the return value.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadVersion([In()] [MarshalAs(UnmanagedType.Interface)] OICECRVersion Version);

        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadStatus([In()] [MarshalAs(UnmanagedType.Interface)] OICECRStatus Status);

        /// <summary>
        /// All four parameters are in/out, so initialize them before the call. The range comes back
        /// as two BSTRs here, while BeginRead sends its range as VARIANTs. TransmissionType is a
        /// 4-byte integer.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadError([In()] [Out()] [MarshalAs(UnmanagedType.I4)] ref int TransmissionType, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string ErrorCode, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string RangeBeg, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string RangeEnd);

        /// <summary>
        /// DeviceType is an in-only 4-byte integer.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ChangeDevice([In()] [MarshalAs(UnmanagedType.I4)] int DeviceType);

        /// <summary>
        /// DispId -552 is the standard Automation dispatch ID for an AboutBox method. The void
        /// return means this call reports nothing; only an exception signals failure.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();

        /// <summary>
        /// Parameterless, with a bool result, like Refresh.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool EditPacketLibraryFile();

        /// <summary>
        /// ReadAlert fills the object in place. WriteAlert sends the same type plus a WriteMode.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadAlert([In()] [MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert);

        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteAlert([In()] [MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert, [In()] [MarshalAs(UnmanagedType.I4)] int WriteMode);

        /// <summary>
        /// MenuID is in/out, so the caller's value is sent and may be replaced. MenuItems is an
        /// [In] list object, so items can only arrive by the COM side changing that list.
        /// </summary>
        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadMenu([In()] [Out()] [MarshalAs(UnmanagedType.I4)] ref int MenuID, [In()] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList MenuItems);

        /// <summary>
        /// Both values are in-only. The list's current contents are read by the COM side through
        /// its interface.
        /// </summary>
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteMenu([In()] [MarshalAs(UnmanagedType.I4)] int MenuID, [In()] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList MenuItems);

        /// <summary>
        /// DeleteCashier and LogCashier reuse OICECRCashier, so one object can be read, written,
        /// deleted and logged by passing it to different methods.
        /// </summary>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteCashier([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool LogCashier([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

        /// <summary>
        /// The role record is filled in place. The matching write below adds a WriteMode.
        /// </summary>
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadCashierRoleRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role);

        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteCashierRoleRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role, [In()] [MarshalAs(UnmanagedType.I4)] int WriteMode);

        /// <summary>
        /// Singular counterpart to ReadDiscounts, with its own OICECRDiscount type.
        /// </summary>
        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadDiscount([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);

        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteDiscount([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);

        /// <summary>
        /// Both values are in/out. ListIndex and ListName must hold values before the call, and
        /// either may be overwritten.
        /// </summary>
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPLUList([In()] [Out()] [MarshalAs(UnmanagedType.I4)] ref int ListIndex, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string ListName);

        [DispId(214)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WritePLUList([In()] [MarshalAs(UnmanagedType.I4)] int ListIndex, [In()] [MarshalAs(UnmanagedType.BStr)] string ListName, [In()] [MarshalAs(UnmanagedType.I4)] int WriteMode);

        /// <summary>
        /// Same in/out pair as ReadPLUList, but WritePLUUnit takes no WriteMode while WritePLUList
        /// does.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPLUUnit([In()] [Out()] [MarshalAs(UnmanagedType.I4)] ref int Index, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string Name);

        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WritePLUUnit([In()] [MarshalAs(UnmanagedType.I4)] int Index, [In()] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// The list record is passed by interface pointer and updated in place.
        /// </summary>
        [DispId(215)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPLUListRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPLUListRec PLUListRec);

        [DispId(216)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WritePLUListRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPLUListRec PLUListRec, [In()] [MarshalAs(UnmanagedType.I4)] int WriteMode);

        /// <summary>
        /// Both lists are [In] interface pointers, so the caller must create both. Lines and
        /// attributes arrive as changes to those list objects.
        /// </summary>
        [DispId(218)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadHeaderEx([In()] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In()] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);

        /// <summary>
        /// Both lists are in-only and read by the COM side through their interfaces.
        /// </summary>
        [DispId(219)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteHeaderEx([In()] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In()] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);

        /// <summary>
        /// A double needs no MarshalAs; it crosses as an 8-byte float, in and out.
        /// </summary>
        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadEURExchangeRate([In()] [Out()] ref double EURExchangeRate);

        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteEURExchangeRate([In()] double EURExchangeRate);

        /// <summary>
        /// Network, service, FTP and message settings all use a parameter named Data. The object
        /// type alone says which record is meant.
        /// </summary>
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadNetworkSettings([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNetworkSettings Data);

        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteNetworkSettings([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNetworkSettings Data);

        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadNetworkServices([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNetworkServices Data);

        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteNetworkServices([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNetworkServices Data);

        /// <summary>
        /// The FTP settings and options objects are caller-created, like the other Data records.
        /// </summary>
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadFTPManagerSettings([In()] [MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerSettings Data);

        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteFTPManagerSettings([In()] [MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerSettings Data);

        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadFTPManagerOptions([In()] [MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerOptions Data);

        [DispId(229)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteFTPManagerOptions([In()] [MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerOptions Data);

        /// <summary>
        /// The short message object is filled in place on read and sent by pointer on write.
        /// </summary>
        [DispId(230)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadShortMessage([In()] [MarshalAs(UnmanagedType.Interface)] OICECRShortMessage Data);

        [DispId(231)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteShortMessage([In()] [MarshalAs(UnmanagedType.Interface)] OICECRShortMessage Data);

        /// <summary>
        /// The clerk read fills the object in place. WriteClerk adds a WriteMode, as does
        /// WritePaymentFormRec.
        /// </summary>
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadClerk([In()] [MarshalAs(UnmanagedType.Interface)] OICECRClerk Data);

        [DispId(233)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteClerk([In()] [MarshalAs(UnmanagedType.Interface)] OICECRClerk Data, [In()] [MarshalAs(UnmanagedType.I4)] int WriteMode);

        [DispId(234)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPaymentFormRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data);

        [DispId(235)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WritePaymentFormRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data, [In()] [MarshalAs(UnmanagedType.I4)] int WriteMode);

        /// <summary>
        /// Order header and item records are read-only through this interface; no write methods
        /// take their types.
        /// </summary>
        [DispId(236)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadOrderHeaderRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECROrderHeaderRec Data);

        [DispId(237)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadOrderItemRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECROrderItemRec Data);

        /// <summary>
        /// Uses its own OICECRClerkSaleRec type, not the OICECRSaleRec shared by the general sale
        /// reads.
        /// </summary>
        [DispId(238)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadClerkSaleRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRClerkSaleRec SaleRec);

        /// <summary>
        /// ResetToPerform is an in-only 4-byte integer.
        /// </summary>
        [DispId(239)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PerformReset([In()] [MarshalAs(UnmanagedType.I4)] int ResetToPerform);

        /// <summary>
        /// Sends a raw BSTR. The method itself adds no framing; BuildPacket is a separate call.
        /// </summary>
        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Write([In()] [MarshalAs(UnmanagedType.BStr)] string Buffer);

        /// <summary>
        /// Buffer is in/out and receives the text read. CharCount and Terminator are in-only, and
        /// how the COM side combines them to end a read is not set by this signature.
        /// </summary>
        [DispId(241)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Read([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In()] [MarshalAs(UnmanagedType.I4)] int CharCount, [In()] [MarshalAs(UnmanagedType.BStr)] string Terminator);

        /// <summary>
        /// TestNumber is in/out. With no MarshalAs, the ref bool TestResult marshals as a
        /// VARIANT_BOOL, where -1 is true and 0 is false.
        /// </summary>
        [DispId(242)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadTestResult([In()] [Out()] [MarshalAs(UnmanagedType.I4)] ref int TestNumber, [In()] [Out()] ref bool TestResult);

        /// <summary>
        /// Returns the result string directly instead of a bool. The returned BSTR is converted to
        /// a .NET string and freed by the marshaler, and a failing HRESULT throws.
        /// </summary>
        [DispId(243)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string BuildPacket([In()] [MarshalAs(UnmanagedType.BStr)] string Data);

        /// <summary>
        /// Same shape as BuildPacket: one in-only BSTR in, one BSTR result out.
        /// </summary>
        [DispId(244)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExtractDataFromPacket([In()] [MarshalAs(UnmanagedType.BStr)] string Packet);

        /// <summary>
        /// ReadCurrencyChange and WriteCurrencyChange share OICECRCurrencyChange, like the other
        /// read/write pairs.
        /// </summary>
        [DispId(245)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadCurrencyChange([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChange Data);

        [DispId(246)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteCurrencyChange([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChange Data);

        /// <summary>
        /// These are out-only: the caller's values are never sent, and both ints are set from the
        /// COM side. ReadPLUList, by contrast, uses ref in/out.
        /// </summary>
        [DispId(247)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadCurrencyChangePrintMode(out int PrintMode, out int PaymentIndex);

        /// <summary>
        /// Plain ints with no MarshalAs still cross as 4-byte integers, the same as the
        /// I4-annotated parameters elsewhere.
        /// </summary>
        [DispId(248)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteCurrencyChangePrintMode([In()] int PrintMode, [In()] int PaymentIndex);

        /// <summary>
        /// Currency change, declaration and initial currency records are read-only here and filled
        /// in place.
        /// </summary>
        [DispId(249)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadCurrencyChangeRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeRec Data);

        [DispId(250)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadCurrencyChangeDeclarationRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeDeclarationRec Data);

        [DispId(251)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadInitialCurrencyRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRInitialCurrencyRec Data);

        /// <summary>
        /// Stocktaking header and item records have separate types, and each is filled through its
        /// own call.
        /// </summary>
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadStocktakingReportHeaderRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRStocktakingReportHeaderRec StocktakingReportHeaderRec);

        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadStocktakingReportItemRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRStocktakingReportItemRec StocktakingReportItemRec);

        /// <summary>
        /// The three ECopy reads each take a distinct record type that is filled in place.
        /// </summary>
        [DispId(254)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadECopyOperationRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRECopyOperationRec Data);

        [DispId(255)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadECopyEventRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRECopyEventRec Data);

        [DispId(256)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadECopyRec([In()] [MarshalAs(UnmanagedType.Interface)] OICECRECopyRec Data);

        /// <summary>
        /// ReadOption fills the object, and WriteOption sends the same type back.
        /// </summary>
        [DispId(257)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadOption([In()] [MarshalAs(UnmanagedType.Interface)] OICECROption Data);

        [DispId(258)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteOption([In()] [MarshalAs(UnmanagedType.Interface)] OICECROption Data);

        /// <summary>
        /// OICECRDescription is shared by six methods, three for PLU and three for payout
        /// descriptions. The method called, not the object, decides which set is affected.
        /// </summary>
        [DispId(259)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPLUDescription([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

        [DispId(260)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WritePLUDescription([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

        [DispId(261)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeletePLUDescription([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

        /// <summary>
        /// Same object type as the PLU description methods, so one instance can be passed to either
        /// family.
        /// </summary>
        [DispId(262)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadPayoutDescription([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

        [DispId(263)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WritePayoutDescription([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

        [DispId(264)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeletePayoutDescription([In()] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

        /// <summary>
        /// Time service and time service item each have their own read/write pair and type.
        /// </summary>
        [DispId(265)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadTimeService([In()] [MarshalAs(UnmanagedType.Interface)] OICECRTimeService Data);

        [DispId(266)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteTimeService([In()] [MarshalAs(UnmanagedType.Interface)] OICECRTimeService Data);

        [DispId(267)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadTimeServiceItem([In()] [MarshalAs(UnmanagedType.Interface)] OICECRTimeServiceItem Data);

        [DispId(268)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteTimeServiceItem([In()] [MarshalAs(UnmanagedType.Interface)] OICECRTimeServiceItem Data);

        /// <summary>
        /// The bus service, stop, price list and stop price list members all follow the Data
        /// read/write pattern.
        /// </summary>
        [DispId(269)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadBusService([In()] [MarshalAs(UnmanagedType.Interface)] OICECRBusService Data);

        [DispId(270)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteBusService([In()] [MarshalAs(UnmanagedType.Interface)] OICECRBusService Data);

        [DispId(271)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadBusStop([In()] [MarshalAs(UnmanagedType.Interface)] OICECRBusStop Data);

        [DispId(272)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteBusStop([In()] [MarshalAs(UnmanagedType.Interface)] OICECRBusStop Data);

        /// <summary>
        /// The price list objects are passed by pointer and filled or read in place.
        /// </summary>
        [DispId(273)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadBusPriceList([In()] [MarshalAs(UnmanagedType.Interface)] OICECRBusPriceList Data);

        [DispId(274)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteBusPriceList([In()] [MarshalAs(UnmanagedType.Interface)] OICECRBusPriceList Data);

        [DispId(275)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadBusStopPriceList([In()] [MarshalAs(UnmanagedType.Interface)] OICECRBusStopPriceList Data);

        [DispId(276)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteBusStopPriceList([In()] [MarshalAs(UnmanagedType.Interface)] OICECRBusStopPriceList Data);

        /// <summary>
        /// Header and line of the non-fiscal printout have separate types. Only the line has a
        /// delete method.
        /// </summary>
        [DispId(277)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadNonFiscalPrintoutHeader([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutHeader Data);

        [DispId(278)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteNonFiscalPrintoutHeader([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutHeader Data);

        [DispId(279)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadNonFiscalPrintoutLine([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

        [DispId(280)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteNonFiscalPrintoutLine([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

        /// <summary>
        /// DispId 283 appears before 281 and 282. The vtable slot comes from this declaration
        /// position, so moving this member would change early-bound slots even though its DispId
        /// stays the same.
        /// </summary>
        [DispId(283)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteNonFiscalPrintoutLine([In()] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

        /// <summary>
        /// Only the file name crosses as a BSTR, not bitmap data. The file must therefore be
        /// reachable by name from wherever the COM object runs.
        /// </summary>
        [DispId(281)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool WriteHeaderGr([In()] [MarshalAs(UnmanagedType.BStr)] string BitmapFileName);

        /// <summary>
        /// Also takes the name as in-only, and no bitmap comes back through the signature. Any
        /// output has to reach the named file or the object's own state.
        /// </summary>
        [DispId(282)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReadHeaderGr([In()] [MarshalAs(UnmanagedType.BStr)] string BitmapFileName);

        /// <summary>
        /// Parameterless, like Refresh and EditPacketLibraryFile.
        /// </summary>
        [DispId(284)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteHeaderGr();
    }
}
