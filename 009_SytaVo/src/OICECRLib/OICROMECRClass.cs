/*
 * Wraps a COM object: the runtime creates it from the Guid and forwards every call to native code,
 * so no method has a managed body. Every method except AboutBox, BuildPacket and
 * ExtractDataFromPacket returns a bool as its success signal. Results come back either through ref
 * and out parameters or as changes the native side makes to interface objects the caller creates
 * and passes in. Write methods take the same kinds of objects or plain values as input. Strings
 * travel as BSTR, object parameters as VARIANT and DateTime as OLE DATE.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OICECRLib;

/// <summary>
/// ComImport with a Guid makes new OICROMECRClass() create the registered COM class, not a managed
/// object. ClassInterfaceType.None means no class interface is generated, so each member is routed
/// through the interface that declares it. The TypeLib flags mark the class as creatable and as a
/// control.
/// </summary>
[ComImport]
[Guid("CA9E08C3-973E-47F6-BE4B-4DEBDD3EBEC4")]
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
public class OICROMECRClass : IOICROMECR, OICROMECR
{
    /// <summary>
    /// RangeBeg and RangeEnd are marshaled as VARIANTs, so they accept any boxed value a VARIANT
    /// can hold, such as an int or a string. Late-bound callers reach each member by its DispId, so
    /// changing a DispId breaks calls made through IDispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(214)]
    public virtual extern bool BeginRead([In] int DataType, [In][MarshalAs(UnmanagedType.Struct)] object RangeBeg, [In][MarshalAs(UnmanagedType.Struct)] object RangeEnd, [In] int RangeType, [In] int ReadMode);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(215)]
    public virtual extern bool ConfirmRead();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(216)]
    public virtual extern bool Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(217)]
    public virtual extern bool Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(218)]
    public virtual extern bool ResetCommunication();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(219)]
    public virtual extern bool BeginWrite([In] int DataType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(220)]
    public virtual extern bool EndWrite();

    /// <summary>
    /// NextRecordType is [In][Out]: the caller's value is sent, and whatever the native side writes
    /// back replaces it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(221)]
    public virtual extern bool ReadNextRecordType([In][Out] ref int NextRecordType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(222)]
    public virtual extern bool ReadFlags();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(223)]
    public virtual extern bool WriteFlags();

    /// <summary>
    /// Text is a BSTR in both directions. The string passed in is sent, and the string the native
    /// side returns replaces the caller's variable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(224)]
    public virtual extern bool ReadText([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Text);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(225)]
    public virtual extern bool WriteText([In][MarshalAs(UnmanagedType.BStr)] string Text);

    /// <summary>
    /// Identifier is a VARIANT passed by reference, so after the call its type is whatever the
    /// native side stored, not necessarily the type passed in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(226)]
    public virtual extern bool ReadIdentifier([In][Out][MarshalAs(UnmanagedType.Struct)] ref object Identifier);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(227)]
    public virtual extern bool WriteIdentifier([In][MarshalAs(UnmanagedType.Struct)] object Identifier);

    /// <summary>
    /// Interface parameters on Read methods are [In] only, so the reference itself is never
    /// replaced. The caller must create the object beforehand and receives results only as changes
    /// the native side makes to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(228)]
    public virtual extern bool ReadCashier([In][MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(229)]
    public virtual extern bool WriteCashier([In][MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(230)]
    public virtual extern bool ReadDiscounts([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(231)]
    public virtual extern bool WriteDiscounts([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(232)]
    public virtual extern bool ReadTaxRates([In][MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(233)]
    public virtual extern bool WriteTaxRates([In][MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(234)]
    public virtual extern bool ReadHALO([In][MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(235)]
    public virtual extern bool WriteHALO([In][MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(236)]
    public virtual extern bool ReadPLU([In][MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU);

    /// <summary>
    /// WriteMode is a plain integer passed straight through. Among the methods that write records,
    /// only WritePLU, WriteAlert, WriteCashierRoleRec and WritePaymentFormRec take this extra
    /// parameter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(237)]
    public virtual extern bool WritePLU([In][MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU, [In] int WriteMode);

    /// <summary>
    /// DateTime marshals as an OLE DATE, which is a double, so parts below a millisecond are lost
    /// in transit.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(240)]
    public virtual extern bool ReadDateTime([In][Out] ref DateTime DateTime);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(241)]
    public virtual extern bool WriteDateTime([In] DateTime DateTime);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(242)]
    public virtual extern bool ReadCashReport([In][MarshalAs(UnmanagedType.Interface)] OICECRCashReport CashReport);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(243)]
    public virtual extern bool ReadCashierSaleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCashierSaleRec SaleRec);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(244)]
    public virtual extern bool ReadPLUSaleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPLUSaleRec SaleRec);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(245)]
    public virtual extern bool ReadSaleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(246)]
    public virtual extern bool ReadResetRec([In][MarshalAs(UnmanagedType.Interface)] OICECRResetRec ResetRec);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(247)]
    public virtual extern bool ReadTaxChangeRec([In][MarshalAs(UnmanagedType.Interface)] OICECRTaxChangeRec TaxChangeRec);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(248)]
    public virtual extern bool ReadSaleSummaryRec([In][MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

    /// <summary>
    /// ReadSaleRec, ReadSaleSummaryRec and ReadSummaryReport all fill the same OICECRSaleRec type,
    /// so one object type receives three different reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(249)]
    public virtual extern bool ReadSummaryReport([In][MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(254)]
    public virtual extern bool ReadHourlyReportRec([In][MarshalAs(UnmanagedType.Interface)] OICECRHourlyReportRec HourlyReportRec);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(259)]
    public virtual extern bool Refresh();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(260)]
    public virtual extern bool ReadVersion([In][MarshalAs(UnmanagedType.Interface)] OICECRVersion Version);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(261)]
    public virtual extern bool ReadStatus([In][MarshalAs(UnmanagedType.Interface)] OICECRStatus Status);

    /// <summary>
    /// All four values are [In][Out]. The three strings are BSTRs, so the native side can replace
    /// each one with a new string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(262)]
    public virtual extern bool ReadError([In][Out] ref int TransmissionType, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ErrorCode, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string RangeBeg, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string RangeEnd);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(263)]
    public virtual extern bool ChangeDevice([In] int DeviceType);

    /// <summary>
    /// AboutBox is the only member with no return value, so there is no success flag to check.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(264)]
    public virtual extern void AboutBox();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(265)]
    public virtual extern bool EditPacketLibraryFile();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(266)]
    public virtual extern bool ReadAlert([In][MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(267)]
    public virtual extern bool WriteAlert([In][MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert, [In] int WriteMode);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(270)]
    public virtual extern bool DeleteCashier([In][MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(271)]
    public virtual extern bool LogCashier([In][MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(272)]
    public virtual extern bool ReadCashierRoleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(273)]
    public virtual extern bool WriteCashierRoleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role, [In] int WriteMode);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(274)]
    public virtual extern bool ReadDiscount([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(275)]
    public virtual extern bool WriteDiscount([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);

    /// <summary>
    /// Index and Name are both in/out, so the call can replace the Index passed in along with the
    /// Name. WritePLUUnit takes the same pair by value only.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(278)]
    public virtual extern bool ReadPLUUnit([In][Out] ref int Index, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Name);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(279)]
    public virtual extern bool WritePLUUnit([In] int Index, [In][MarshalAs(UnmanagedType.BStr)] string Name);

    /// <summary>
    /// Both lists are caller-created objects passed as interface pointers. ReadHeaderEx delivers
    /// its results only as changes to them, and WriteHeaderEx takes the same two types as input.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(282)]
    public virtual extern bool ReadHeaderEx([In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(283)]
    public virtual extern bool WriteHeaderEx([In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(284)]
    public virtual extern bool ReadEURExchangeRate([In][Out] ref double EURExchangeRate);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(285)]
    public virtual extern bool WriteEURExchangeRate([In] double EURExchangeRate);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(298)]
    public virtual extern bool ReadPaymentFormRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(299)]
    public virtual extern bool WritePaymentFormRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data, [In] int WriteMode);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(303)]
    public virtual extern bool PerformReset([In] int ResetToPerform);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(304)]
    public virtual extern bool Write([In][MarshalAs(UnmanagedType.BStr)] string Buffer);

    /// <summary>
    /// Unlike Write, this method passes Buffer by reference, so the text returned replaces the
    /// caller's string. CharCount and Terminator are input only.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(305)]
    public virtual extern bool Read([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] int CharCount, [In][MarshalAs(UnmanagedType.BStr)] string Terminator);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(306)]
    public virtual extern bool ReadTestResult([In][Out] ref int TestNumber, [In][Out] ref bool TestResult);

    /// <summary>
    /// BuildPacket and ExtractDataFromPacket return their result string directly, not a bool
    /// success flag. Each takes its input as a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(307)]
    public virtual extern string BuildPacket([In][MarshalAs(UnmanagedType.BStr)] string Data);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(308)]
    public virtual extern string ExtractDataFromPacket([In][MarshalAs(UnmanagedType.BStr)] string Packet);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(313)]
    public virtual extern bool ReadCurrencyChangeRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeRec Data);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(314)]
    public virtual extern bool ReadCurrencyChangeDeclarationRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeDeclarationRec Data);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(315)]
    public virtual extern bool ReadInitialCurrencyRec([In][MarshalAs(UnmanagedType.Interface)] OICECRInitialCurrencyRec Data);

    /// <summary>
    /// These members are declared after higher DispIds but carry 238, 239 and 250–253. Calls are
    /// dispatched through the interface and by DispId, not by position in this class, so reordering
    /// members here has no effect.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(238)]
    public virtual extern bool WriteReceiptItem([In] int Action, [In][MarshalAs(UnmanagedType.BStr)] string NameOrCode, [In][MarshalAs(UnmanagedType.BStr)] string TaxRateName, [In] double Price, [In] double Quantity, [In] double Amount);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(239)]
    public virtual extern bool CancelReceipt();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(250)]
    public virtual extern bool CloseReceipt([In][MarshalAs(UnmanagedType.Interface)] OICECRAmounts Amounts);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(251)]
    public virtual extern bool WriteReceiptDiscount([In] int DiscountType, [In] double DiscountValue);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(252)]
    public virtual extern bool WriteReceiptDescription([In][MarshalAs(UnmanagedType.BStr)] string Text);

    /// <summary>
    /// This method uses out, not ref, so nothing is sent in. OpenStatus, TotalAmount and ItemsCount
    /// are only written back.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(253)]
    public virtual extern bool ReadReceiptStatus(out int OpenStatus, out double TotalAmount, out int ItemsCount);
}
