/*
 * Declares the managed view of a COM object that connects to a device, opens read and write
 * sessions, moves many kinds of records in both directions, sends and receives raw text, and wraps
 * or unwraps packets. No member has a managed body: the runtime routes every call to the native
 * object, and almost every call returns a bool success flag. Data mostly travels through record
 * objects that the caller creates and passes in, which the native side reads from or fills. A few
 * calls instead use ref or out scalars, BSTR strings, VARIANTs or a raw pointer. The interface
 * holds no state, so any session state and any required call order live in the native object.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Security;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace OICECRLib
{
    /// <summary>
    /// ComImport with this Guid means a native COM object is cast to this interface and the runtime
    /// asks that object for the interface by this Guid; nothing implements it in managed code. No
    /// InterfaceType attribute is given, so the default dual layout applies, and early-bound calls
    /// use vtable slots in declaration order, not the DispId values. Moving, inserting or removing
    /// a member shifts every later slot and sends calls to the wrong native method, even though
    /// late-bound callers that look up DispIds would still work.
    /// </summary>
    [ComVisible(true), ComConversionLoss, Guid("58E4AA82-A409-4591-BAE7-DF9FE476F4BD"), TypeLibType(4160), ComImport]
    public interface IOICECR
    {
        /// <summary>
        /// RangeBeg and RangeEnd are marshaled as VARIANTs, so a boxed int, string or other
        /// Automation-compatible value can be passed, and the native side decides how to read it
        /// together with RangeType. Like every member declared before ReadFiscalMemoryInfo, this
        /// call has no PreserveSig. The runtime therefore expects a native HRESULT plus a retval
        /// value: a failing HRESULT is thrown as an exception, and the bool is only the success
        /// flag the native side reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        bool BeginRead(int DataType, [MarshalAs(UnmanagedType.Struct), In] object RangeBeg, [MarshalAs(UnmanagedType.Struct), In] object RangeEnd, int RangeType, int ReadMode);
        /// <summary>
        /// Takes no arguments, so whatever it confirms is identified by state held in the native
        /// object, not by anything passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        bool ConfirmRead();
        /// <summary>
        /// Connect, Disconnect and ResetCommunication carry no parameters, so no connection details
        /// pass through them. ChangeDevice is the only member that selects a device, by an int
        /// whose values are not defined in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool Connect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        bool Disconnect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        bool ResetCommunication();
        /// <summary>
        /// Takes only DataType, and EndWrite takes no arguments at all. Any link between
        /// BeginWrite, the Write calls that follow and EndWrite is therefore kept by the native
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
        bool BeginWrite(int DataType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(46)]
        bool EndWrite();
        /// <summary>
        /// The [In, Out] ref int sends the caller's current value and then overwrites the variable
        /// with the value the native side hands back. The meaning of each returned number is
        /// defined by the native object, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        bool ReadNextRecordType([In, Out] ref int NextRecordType);
        /// <summary>
        /// ReadFlags and WriteFlags take no arguments, so no flag value passes through the
        /// parameters of either call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
        bool ReadFlags();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(44)]
        bool WriteFlags();
        /// <summary>
        /// The string goes out as a BSTR, and the caller's variable is replaced by the BSTR that
        /// comes back. C# requires the variable to be assigned before the call, and the text read
        /// is found in that variable afterwards, not in a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        bool ReadText([MarshalAs(UnmanagedType.BStr), In, Out] ref string Text);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3a)]
        bool WriteText([MarshalAs(UnmanagedType.BStr), In] string Text);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT in both directions.
        /// The identifier that comes back can be whatever boxed type the native side chose, so
        /// check its runtime type before casting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3d)]
        bool ReadIdentifier([MarshalAs(UnmanagedType.Struct), In, Out] ref object Identifier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e)]
        bool WriteIdentifier([MarshalAs(UnmanagedType.Struct), In] object Identifier);
        /// <summary>
        /// Record objects are passed [In] as interface pointers by value, and the reference itself
        /// is never copied back. A Read call can therefore deliver data only by setting members on
        /// the object the caller created beforehand.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        bool ReadCashier([MarshalAs(UnmanagedType.Interface), In] OICECRCashier Cashier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        bool WriteCashier([MarshalAs(UnmanagedType.Interface), In] OICECRCashier Cashier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        bool ReadDiscounts([MarshalAs(UnmanagedType.Interface), In] OICECRDiscounts Discounts);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        bool WriteDiscounts([MarshalAs(UnmanagedType.Interface), In] OICECRDiscounts Discounts);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        bool ReadTaxRates([MarshalAs(UnmanagedType.Interface), In] OICECRTaxRates TaxRates);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        bool WriteTaxRates([MarshalAs(UnmanagedType.Interface), In] OICECRTaxRates TaxRates);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        bool ReadHALO([MarshalAs(UnmanagedType.Interface), In] OICECRHALO HALO);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        bool WriteHALO([MarshalAs(UnmanagedType.Interface), In] OICECRHALO HALO);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        bool ReadPLU([MarshalAs(UnmanagedType.Interface), In] OICECRPLU PLU);
        /// <summary>
        /// WriteMode is a plain int with no named constants here. WritePLU, WriteDiscountCard,
        /// WriteAlert, WriteCashierRoleRec, WritePLUList, WritePLUListRec, WriteClerk and
        /// WritePaymentFormRec take it; the other Write methods do not.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        bool WritePLU([MarshalAs(UnmanagedType.Interface), In] OICECRPLU PLU, int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        bool ReadPLUShortcutRec([MarshalAs(UnmanagedType.Interface), In] OICECRPLUShortcutRec PLUShortcut);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        bool WritePLUShortcutRec([MarshalAs(UnmanagedType.Interface), In] OICECRPLUShortcutRec PLUShortcut);
        /// <summary>
        /// DateTime crosses COM as an OLE Automation DATE, which carries no time-zone information.
        /// The Kind of the value passed in is lost, and the value read back has an unspecified
        /// Kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        bool ReadDateTime([In, Out] ref DateTime DateTime);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        bool WriteDateTime(DateTime DateTime);
        /// <summary>
        /// DispIds are not in declaration order: this one is 1, while its neighbours are 0x2b and
        /// 3. They matter only to late-bound IDispatch callers, who look members up by these
        /// numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool ReadCashReport([MarshalAs(UnmanagedType.Interface), In] OICECRCashReport CashReport);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        bool ReadCashierSaleRec([MarshalAs(UnmanagedType.Interface), In] OICECRCashierSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        bool ReadPLUSaleRec([MarshalAs(UnmanagedType.Interface), In] OICECRPLUSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        bool ReadSaleRec([MarshalAs(UnmanagedType.Interface), In] OICECRSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        bool ReadResetRec([MarshalAs(UnmanagedType.Interface), In] OICECRResetRec ResetRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        bool ReadTaxChangeRec([MarshalAs(UnmanagedType.Interface), In] OICECRTaxChangeRec TaxChangeRec);
        /// <summary>
        /// ReadSaleSummaryRec and ReadSummaryReport fill the same OICECRSaleRec type that
        /// ReadSaleRec uses. One record class therefore carries three kinds of data, and code
        /// consuming it has to know which call filled it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        bool ReadSaleSummaryRec([MarshalAs(UnmanagedType.Interface), In] OICECRSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        bool ReadSummaryReport([MarshalAs(UnmanagedType.Interface), In] OICECRSaleRec SaleRec);
        /// <summary>
        /// Takes only a receipt number and returns no data through its argument. ReadReceiptItem,
        /// ReadReceiptSummary and ReadReceiptDiscountCard take no receipt number, so which receipt
        /// they read depends on state kept by the native object rather than on an argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        bool SetCurrentReceipt(int ReceiptNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        bool ReadReceiptItem([MarshalAs(UnmanagedType.Interface), In] OICECRReceiptItem ReceiptItem);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        bool ReadReceiptSummary([MarshalAs(UnmanagedType.Interface), In] OICECRReceiptSummary ReceiptSummary);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        bool ReadReceiptDiscountCard([MarshalAs(UnmanagedType.Interface), In] OICECRReceiptDiscountCard ReceiptDiscountCard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        bool ReadHourlyReportRec([MarshalAs(UnmanagedType.Interface), In] OICECRHourlyReportRec HourlyReportRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        bool ReadLinkedCodeRec([MarshalAs(UnmanagedType.Interface), In] OICECRLinkedCodeRec LinkedCodeRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        bool WriteLinkedCodeRec([MarshalAs(UnmanagedType.Interface), In] OICECRLinkedCodeRec LinkedCodeRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
        bool WriteDiscountCard([MarshalAs(UnmanagedType.Interface), In] OICECRDiscountCard DiscountCard, int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        bool ReadDiscountCard([MarshalAs(UnmanagedType.Interface), In] OICECRDiscountCard DiscountCard);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        bool Refresh();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        bool ReadVersion([MarshalAs(UnmanagedType.Interface), In] OICECRVersion Version);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)]
        bool ReadStatus([MarshalAs(UnmanagedType.Interface), In] OICECRStatus Status);
        /// <summary>
        /// All four arguments are copied in and back out. TransmissionType returns as an int, while
        /// ErrorCode, RangeBeg and RangeEnd return as BSTR strings, so unlike BeginRead's VARIANT
        /// ranges, the range reported here is always text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        bool ReadError([In, Out] ref int TransmissionType, [MarshalAs(UnmanagedType.BStr), In, Out] ref string ErrorCode, [MarshalAs(UnmanagedType.BStr), In, Out] ref string RangeBeg, [MarshalAs(UnmanagedType.BStr), In, Out] ref string RangeEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        bool ChangeDevice(int DeviceType);
        /// <summary>
        /// -552 is the standard OLE dispatch ID for an about box, which lets hosts invoke it
        /// without knowing this interface. It is the only member returning void, so it reports no
        /// success flag, and a failure shows up only as an exception from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        bool EditPacketLibraryFile();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xca)]
        bool ReadAlert([MarshalAs(UnmanagedType.Interface), In] OICECRAlert Alert);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb)]
        bool WriteAlert([MarshalAs(UnmanagedType.Interface), In] OICECRAlert Alert, int WriteMode);
        /// <summary>
        /// MenuID is sent in and copied back through ref, while MenuItems is a caller-created list
        /// that can only be filled through calls on that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd9)]
        bool ReadMenu([In, Out] ref int MenuID, [MarshalAs(UnmanagedType.Interface), In] OICECRVariantList MenuItems);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        bool WriteMenu(int MenuID, [MarshalAs(UnmanagedType.Interface), In] OICECRVariantList MenuItems);
        /// <summary>
        /// DeleteCashier and LogCashier take the same OICECRCashier type as ReadCashier and
        /// WriteCashier, so one record class serves all four calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)]
        bool DeleteCashier([MarshalAs(UnmanagedType.Interface), In] OICECRCashier Cashier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcf)]
        bool LogCashier([MarshalAs(UnmanagedType.Interface), In] OICECRCashier Cashier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd0)]
        bool ReadCashierRoleRec([MarshalAs(UnmanagedType.Interface), In] OICECRCashierRoleRec Role);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd1)]
        bool WriteCashierRoleRec([MarshalAs(UnmanagedType.Interface), In] OICECRCashierRoleRec Role, int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)]
        bool ReadDiscount([MarshalAs(UnmanagedType.Interface), In] OICECRDiscount Discount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd4)]
        bool WriteDiscount([MarshalAs(UnmanagedType.Interface), In] OICECRDiscount Discount);
        /// <summary>
        /// Unlike most Read calls, the list index and name come back through ref arguments rather
        /// than a record object, the same pattern ReadPLUUnit uses. Both values are also sent in
        /// before being overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd5)]
        bool ReadPLUList([In, Out] ref int ListIndex, [MarshalAs(UnmanagedType.BStr), In, Out] ref string ListName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd6)]
        bool WritePLUList(int ListIndex, [MarshalAs(UnmanagedType.BStr), In] string ListName, int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc)]
        bool ReadPLUUnit([In, Out] ref int Index, [MarshalAs(UnmanagedType.BStr), In, Out] ref string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
        bool WritePLUUnit(int Index, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd7)]
        bool ReadPLUListRec([MarshalAs(UnmanagedType.Interface), In] OICECRPLUListRec PLUListRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd8)]
        bool WritePLUListRec([MarshalAs(UnmanagedType.Interface), In] OICECRPLUListRec PLUListRec, int WriteMode);
        /// <summary>
        /// Lines and Attributes go in only as references, so both lists must already exist before
        /// the call and are filled through calls on them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xda)]
        bool ReadHeaderEx([MarshalAs(UnmanagedType.Interface), In] OICECRVariantList Lines, [MarshalAs(UnmanagedType.Interface), In] OICECRVariantList Attributes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdb)]
        bool WriteHeaderEx([MarshalAs(UnmanagedType.Interface), In] OICECRVariantList Lines, [MarshalAs(UnmanagedType.Interface), In] OICECRVariantList Attributes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(220)]
        bool ReadEURExchangeRate([In, Out] ref double EURExchangeRate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd)]
        bool WriteEURExchangeRate(double EURExchangeRate);
        /// <summary>
        /// The network, FTP manager, short message, clerk and payment form calls all pair a Read
        /// with a Write on one record object named Data. Among them, only WriteClerk and
        /// WritePaymentFormRec also take a WriteMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xde)]
        bool ReadNetworkSettings([MarshalAs(UnmanagedType.Interface), In] OICECRNetworkSettings Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdf)]
        bool WriteNetworkSettings([MarshalAs(UnmanagedType.Interface), In] OICECRNetworkSettings Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe0)]
        bool ReadNetworkServices([MarshalAs(UnmanagedType.Interface), In] OICECRNetworkServices Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe1)]
        bool WriteNetworkServices([MarshalAs(UnmanagedType.Interface), In] OICECRNetworkServices Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe2)]
        bool ReadFTPManagerSettings([MarshalAs(UnmanagedType.Interface), In] OICECRFTPManagerSettings Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe3)]
        bool WriteFTPManagerSettings([MarshalAs(UnmanagedType.Interface), In] OICECRFTPManagerSettings Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe4)]
        bool ReadFTPManagerOptions([MarshalAs(UnmanagedType.Interface), In] OICECRFTPManagerOptions Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe5)]
        bool WriteFTPManagerOptions([MarshalAs(UnmanagedType.Interface), In] OICECRFTPManagerOptions Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(230)]
        bool ReadShortMessage([MarshalAs(UnmanagedType.Interface), In] OICECRShortMessage Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe7)]
        bool WriteShortMessage([MarshalAs(UnmanagedType.Interface), In] OICECRShortMessage Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe8)]
        bool ReadClerk([MarshalAs(UnmanagedType.Interface), In] OICECRClerk Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe9)]
        bool WriteClerk([MarshalAs(UnmanagedType.Interface), In] OICECRClerk Data, int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xea)]
        bool ReadPaymentFormRec([MarshalAs(UnmanagedType.Interface), In] OICECRPaymentFormRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeb)]
        bool WritePaymentFormRec([MarshalAs(UnmanagedType.Interface), In] OICECRPaymentFormRec Data, int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xec)]
        bool ReadOrderHeaderRec([MarshalAs(UnmanagedType.Interface), In] OICECROrderHeaderRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xed)]
        bool ReadOrderItemRec([MarshalAs(UnmanagedType.Interface), In] OICECROrderItemRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xee)]
        bool ReadClerkSaleRec([MarshalAs(UnmanagedType.Interface), In] OICECRClerkSaleRec SaleRec);
        /// <summary>
        /// ResetToPerform is a bare int with no named values in this interface; the native side
        /// decides which codes it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xef)]
        bool PerformReset(int ResetToPerform);
        /// <summary>
        /// Write, Read, BuildPacket and ExtractDataFromPacket work on raw text instead of record
        /// objects. Buffer is sent as a single BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(240)]
        bool Write([MarshalAs(UnmanagedType.BStr), In] string Buffer);
        /// <summary>
        /// Buffer is replaced by the text the native side returns. CharCount and Terminator are
        /// handed over unchanged, and how they limit the read is decided natively, not in managed
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf1)]
        bool Read([MarshalAs(UnmanagedType.BStr), In, Out] ref string Buffer, int CharCount, [MarshalAs(UnmanagedType.BStr), In] string Terminator);
        /// <summary>
        /// Both arguments are copied back after the call, so TestNumber afterwards holds what the
        /// native side returned, which need not match what was sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf2)]
        bool ReadTestResult([In, Out] ref int TestNumber, [In, Out] ref bool TestResult);
        /// <summary>
        /// BuildPacket and ExtractDataFromPacket are the only members that return a string instead
        /// of a success flag. A failure can show up only as an exception from a failing HRESULT, or
        /// through the content of the returned string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string BuildPacket([MarshalAs(UnmanagedType.BStr), In] string Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExtractDataFromPacket([MarshalAs(UnmanagedType.BStr), In] string Packet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf5)]
        bool ReadCurrencyChange([MarshalAs(UnmanagedType.Interface), In] OICECRCurrencyChange Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf6)]
        bool WriteCurrencyChange([MarshalAs(UnmanagedType.Interface), In] OICECRCurrencyChange Data);
        /// <summary>
        /// Uses out instead of ref, so nothing is sent in and both ints are only written back. It
        /// and ReadDHCPClientState are the only members that declare out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf7)]
        bool ReadCurrencyChangePrintMode(out int PrintMode, out int PaymentIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf8)]
        bool WriteCurrencyChangePrintMode(int PrintMode, int PaymentIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf9)]
        bool ReadCurrencyChangeRec([MarshalAs(UnmanagedType.Interface), In] OICECRCurrencyChangeRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(250)]
        bool ReadCurrencyChangeDeclarationRec([MarshalAs(UnmanagedType.Interface), In] OICECRCurrencyChangeDeclarationRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfb)]
        bool ReadInitialCurrencyRec([MarshalAs(UnmanagedType.Interface), In] OICECRInitialCurrencyRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfc)]
        bool ReadStocktakingReportHeaderRec([MarshalAs(UnmanagedType.Interface), In] OICECRStocktakingReportHeaderRec StocktakingReportHeaderRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfd)]
        bool ReadStocktakingReportItemRec([MarshalAs(UnmanagedType.Interface), In] OICECRStocktakingReportItemRec StocktakingReportItemRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfe)]
        bool ReadECopyOperationRec([MarshalAs(UnmanagedType.Interface), In] OICECRECopyOperationRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xff)]
        bool ReadECopyEventRec([MarshalAs(UnmanagedType.Interface), In] OICECRECopyEventRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x100)]
        bool ReadECopyRec([MarshalAs(UnmanagedType.Interface), In] OICECRECopyRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x101)]
        bool ReadOption([MarshalAs(UnmanagedType.Interface), In] OICECROption Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x102)]
        bool WriteOption([MarshalAs(UnmanagedType.Interface), In] OICECROption Data);
        /// <summary>
        /// PLU and payout descriptions share the OICECRDescription type across their read, write
        /// and delete calls, so one record class serves six calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x103)]
        bool ReadPLUDescription([MarshalAs(UnmanagedType.Interface), In] OICECRDescription Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(260)]
        bool WritePLUDescription([MarshalAs(UnmanagedType.Interface), In] OICECRDescription Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x105)]
        bool DeletePLUDescription([MarshalAs(UnmanagedType.Interface), In] OICECRDescription Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x106)]
        bool ReadPayoutDescription([MarshalAs(UnmanagedType.Interface), In] OICECRDescription Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x107)]
        bool WritePayoutDescription([MarshalAs(UnmanagedType.Interface), In] OICECRDescription Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x108)]
        bool DeletePayoutDescription([MarshalAs(UnmanagedType.Interface), In] OICECRDescription Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x109)]
        bool ReadTimeService([MarshalAs(UnmanagedType.Interface), In] OICECRTimeService Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10a)]
        bool WriteTimeService([MarshalAs(UnmanagedType.Interface), In] OICECRTimeService Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10b)]
        bool ReadTimeServiceItem([MarshalAs(UnmanagedType.Interface), In] OICECRTimeServiceItem Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10c)]
        bool WriteTimeServiceItem([MarshalAs(UnmanagedType.Interface), In] OICECRTimeServiceItem Data);
        /// <summary>
        /// ReadBusService and WriteBusService throw on a failing HRESULT. DeleteBusService,
        /// declared later with PreserveSig, does not, so error handling differs within the same
        /// record family. The same split applies to bus stops, price lists and time services.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10d)]
        bool ReadBusService([MarshalAs(UnmanagedType.Interface), In] OICECRBusService Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
        bool WriteBusService([MarshalAs(UnmanagedType.Interface), In] OICECRBusService Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10f)]
        bool ReadBusStop([MarshalAs(UnmanagedType.Interface), In] OICECRBusStop Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x110)]
        bool WriteBusStop([MarshalAs(UnmanagedType.Interface), In] OICECRBusStop Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x111)]
        bool ReadBusPriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusPriceList Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x112)]
        bool WriteBusPriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusPriceList Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x113)]
        bool ReadBusStopPriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusStopPriceList Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x114)]
        bool WriteBusStopPriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusStopPriceList Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x115)]
        bool ReadNonFiscalPrintoutHeader([MarshalAs(UnmanagedType.Interface), In] OICECRNonFiscalPrintoutHeader Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x116)]
        bool WriteNonFiscalPrintoutHeader([MarshalAs(UnmanagedType.Interface), In] OICECRNonFiscalPrintoutHeader Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x117)]
        bool ReadNonFiscalPrintoutLine([MarshalAs(UnmanagedType.Interface), In] OICECRNonFiscalPrintoutLine Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(280)]
        bool WriteNonFiscalPrintoutLine([MarshalAs(UnmanagedType.Interface), In] OICECRNonFiscalPrintoutLine Data);
        /// <summary>
        /// This member carries DispId 0x11b yet is declared ahead of WriteHeaderGr (0x119) and
        /// ReadHeaderGr (0x11a). Its early-bound vtable slot comes from this position, so it has to
        /// stay between WriteNonFiscalPrintoutLine and WriteHeaderGr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11b)]
        bool DeleteNonFiscalPrintoutLine([MarshalAs(UnmanagedType.Interface), In] OICECRNonFiscalPrintoutLine Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x119)]
        bool WriteHeaderGr([MarshalAs(UnmanagedType.BStr), In] string BitmapFileName);
        /// <summary>
        /// ReadHeaderGr's file name is input only, exactly like WriteHeaderGr's, so no bitmap data
        /// returns through its argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11a)]
        bool ReadHeaderGr([In, MarshalAs(UnmanagedType.BStr)] string BitmapFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11c)]
        bool DeleteHeaderGr();
        /// <summary>
        /// From here to the end, every member adds PreserveSig, so the runtime performs no HRESULT
        /// translation. The native method's return value is read directly as the bool, and a native
        /// failure code is not turned into an exception. Callers must check the returned value, and
        /// the native methods must return that value directly rather than an HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11e)]
        bool ReadFiscalMemoryInfo([MarshalAs(UnmanagedType.Interface), In] OICECRFiscalMemoryInfo Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11f)]
        bool DeleteBusStop([MarshalAs(UnmanagedType.Interface), In] OICECRBusStop Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x120)]
        bool DeleteBusService([MarshalAs(UnmanagedType.Interface), In] OICECRBusService Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x121)]
        bool DeleteBusPriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusPriceList Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x122)]
        bool DeleteBusStopPriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusStopPriceList Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x123)]
        bool DeleteTimeService([MarshalAs(UnmanagedType.Interface), In] OICECRTimeService Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x124)]
        bool DeleteTimeServiceItem([MarshalAs(UnmanagedType.Interface), In] OICECRTimeServiceItem Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x125)]
        bool ReadBusLine([MarshalAs(UnmanagedType.Interface), In] OICECRBusLine Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x126)]
        bool WriteBusLine([MarshalAs(UnmanagedType.Interface), In] OICECRBusLine Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x127)]
        bool DeleteBusLine([MarshalAs(UnmanagedType.Interface), In] OICECRBusLine Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x128)]
        bool ReadBusLineStop([MarshalAs(UnmanagedType.Interface), In] OICECRBusLineStop Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x129)]
        bool WriteBusLineStop([MarshalAs(UnmanagedType.Interface), In] OICECRBusLineStop Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12a)]
        bool DeleteBusLineStop([MarshalAs(UnmanagedType.Interface), In] OICECRBusLineStop Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12b)]
        bool ReadBusLinePriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusLinePriceList Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(300)]
        bool WriteBusLinePriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusLinePriceList Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12d)]
        bool DeleteBusLinePriceList([MarshalAs(UnmanagedType.Interface), In] OICECRBusLinePriceList Data);
        /// <summary>
        /// Unlike the other record parameters, this one is marked [Out] rather than [In]. It is
        /// still passed by value, so the caller's variable keeps referring to the same object after
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12e)]
        bool ReadBusServiceReport([MarshalAs(UnmanagedType.Interface), Out] OICECRBusServiceReport Data);
        /// <summary>
        /// Two bools come back from this call: IsOn through the out parameter, and the call's own
        /// return value. Callers need to keep the two apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12f)]
        bool ReadDHCPClientState(out bool IsOn);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x130)]
        bool WriteDHCPClientState(bool IsOn);
        /// <summary>
        /// Data is a bare IntPtr, so nothing is marshaled. The caller must supply memory in the
        /// layout the native side expects and keep it valid for the whole call, and the runtime
        /// does not detect a wrong size or layout. This signature does not express who owns that
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x131)]
        bool ReadEMailConfiguration(IntPtr Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x132)]
        bool WriteEMailConfiguration(IntPtr Data);
    }
}
