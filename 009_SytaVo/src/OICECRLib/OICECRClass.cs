/*
 * Wraps a native COM component so .NET code can call it. Constructing the class asks COM to create
 * the object registered under the class GUID. Every method is an extern stub with no managed body:
 * the runtime routes each call to the COM object and marshals each parameter as its attributes
 * say. The class has no fields, so all state between calls lives in the native object. The managed
 * side checks no call order, and a required sequence such as a begin call before its matching
 * reads is not enforced here. Most methods take a caller-created data object or simple values and
 * report their outcome as a bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OICECRLib;

/// <summary>
/// Because of ComImport and the Guid, `new OICECRClass()` becomes a COM creation request for that
/// class ID, and it throws a COMException if no such class is registered. ClassInterfaceType.None
/// means no class interface is generated, so COM clients see the object only through IOICECR and
/// OICECR. The type library flags mark it as creatable and as a control.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
[Guid("B4F82C16-873D-4120-9731-227DB4A13B0F")]
[ComConversionLoss]
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class OICECRClass : IOICECR, OICECR
{
	/// <summary>
	/// RangeBeg and RangeEnd are marshaled as VARIANTs. An int 5 travels as a 4-byte integer
	/// variant, a string as a BSTR variant, and null as an empty variant. The native side therefore
	/// sees the value's type as well as its value. DataType, RangeType and ReadMode go across as
	/// plain 32-bit integers whose meaning is defined only by the native component.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(10)]
	public virtual extern bool BeginRead([In] int DataType, [In][MarshalAs(UnmanagedType.Struct)] object RangeBeg, [In][MarshalAs(UnmanagedType.Struct)] object RangeEnd, [In] int RangeType, [In] int ReadMode);

	/// <summary>
	/// These methods lack PreserveSig, so there are two ways to fail. A failing HRESULT from the
	/// COM call is thrown as a COMException, while a successful call returns whatever bool the
	/// native side produced. A false result therefore does not raise an exception, and the caller
	/// must test it.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(20)]
	public virtual extern bool ConfirmRead();

	/// <summary>
	/// The bool crosses as a COM VARIANT_BOOL and is turned back into a managed bool. A false
	/// return or a thrown COMException are both possible outcomes, and each needs handling.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	public virtual extern bool Connect();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	public virtual extern bool Disconnect();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	public virtual extern bool ResetCommunication();

	/// <summary>
	/// The same DataType integer convention as BeginRead applies, and the value is passed through
	/// unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(45)]
	public virtual extern bool BeginWrite([In] int DataType);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(46)]
	public virtual extern bool EndWrite();

	/// <summary>
	/// Because this is an [In][Out] ref int, the caller's current value is sent to the native side
	/// and the value it leaves is copied back into the same variable. C# requires the variable to
	/// be assigned before the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(19)]
	public virtual extern bool ReadNextRecordType([In][Out] ref int NextRecordType);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(38)]
	public virtual extern bool ReadFlags();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(44)]
	public virtual extern bool WriteFlags();

	/// <summary>
	/// Text is in/out as a BSTR. The caller's string, or null, is converted on the way in, and a
	/// fresh managed string is built from the BSTR the native side returns. The variable may
	/// therefore hold a different string instance afterwards even if the content is unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(51)]
	public virtual extern bool ReadText([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Text);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(58)]
	public virtual extern bool WriteText([In][MarshalAs(UnmanagedType.BStr)] string Text);

	/// <summary>
	/// Identifier is an in/out VARIANT. After the call the object holds whatever boxed type the
	/// native side stored, such as an int or a string, so callers must check its runtime type
	/// before casting.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(61)]
	public virtual extern bool ReadIdentifier([In][Out][MarshalAs(UnmanagedType.Struct)] ref object Identifier);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(62)]
	public virtual extern bool WriteIdentifier([In][MarshalAs(UnmanagedType.Struct)] object Identifier);

	/// <summary>
	/// The cashier object is passed as a COM interface pointer to the caller's own instance, not as
	/// a copy. Any properties the native side sets through that interface are visible on the same
	/// object after the call, which is how a read can return data through an [In] parameter. The
	/// record parameters throughout the class follow the same pattern.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(13)]
	public virtual extern bool ReadCashier([In][MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(15)]
	public virtual extern bool WriteCashier([In][MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(17)]
	public virtual extern bool ReadDiscounts([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(18)]
	public virtual extern bool WriteDiscounts([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(25)]
	public virtual extern bool ReadTaxRates([In][MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(26)]
	public virtual extern bool WriteTaxRates([In][MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(28)]
	public virtual extern bool ReadHALO([In][MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(29)]
	public virtual extern bool WriteHALO([In][MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	public virtual extern bool ReadPLU([In][MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU);

	/// <summary>
	/// WriteMode is an extra plain int alongside the record. Its allowed values are not defined in
	/// managed code, and the native side interprets it. The other Write methods that take a
	/// WriteMode use the same shape.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(37)]
	public virtual extern bool WritePLU([In][MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU, [In] int WriteMode);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(39)]
	public virtual extern bool ReadPLUShortcutRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(41)]
	public virtual extern bool WritePLUShortcutRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);

	/// <summary>
	/// DateTime is marshaled as an OLE Automation DATE, a double-based value, in both directions.
	/// The ref value is converted on the way in and converted back after the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(42)]
	public virtual extern bool ReadDateTime([In][Out] ref DateTime DateTime);

	/// <summary>
	/// The conversion to an OLE Automation DATE keeps only the clock value and not DateTime.Kind. A
	/// UTC and a local DateTime with the same ticks therefore arrive identically, and the caller
	/// must decide which clock the device expects.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(43)]
	public virtual extern bool WriteDateTime([In] DateTime DateTime);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	public virtual extern bool ReadCashReport([In][MarshalAs(UnmanagedType.Interface)] OICECRCashReport CashReport);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	public virtual extern bool ReadCashierSaleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCashierSaleRec SaleRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(16)]
	public virtual extern bool ReadPLUSaleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPLUSaleRec SaleRec);

	/// <summary>
	/// ReadSaleRec, ReadSaleSummaryRec and ReadSummaryReport all take the same OICECRSaleRec
	/// interface type. One object type can be reused across the three, and each call writes into
	/// the instance it is given.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	public virtual extern bool ReadSaleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(12)]
	public virtual extern bool ReadResetRec([In][MarshalAs(UnmanagedType.Interface)] OICECRResetRec ResetRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(14)]
	public virtual extern bool ReadTaxChangeRec([In][MarshalAs(UnmanagedType.Interface)] OICECRTaxChangeRec TaxChangeRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(24)]
	public virtual extern bool ReadSaleSummaryRec([In][MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(27)]
	public virtual extern bool ReadSummaryReport([In][MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

	/// <summary>
	/// Only a plain int is sent. Whatever current-receipt state it sets lives in the native object
	/// and would affect later receipt reads on that same instance, not on other instances.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(50)]
	public virtual extern bool SetCurrentReceipt([In] int ReceiptNumber);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(22)]
	public virtual extern bool ReadReceiptItem([In][MarshalAs(UnmanagedType.Interface)] OICECRReceiptItem ReceiptItem);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(32)]
	public virtual extern bool ReadReceiptSummary([In][MarshalAs(UnmanagedType.Interface)] OICECRReceiptSummary ReceiptSummary);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(34)]
	public virtual extern bool ReadReceiptDiscountCard([In][MarshalAs(UnmanagedType.Interface)] OICECRReceiptDiscountCard ReceiptDiscountCard);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(36)]
	public virtual extern bool ReadHourlyReportRec([In][MarshalAs(UnmanagedType.Interface)] OICECRHourlyReportRec HourlyReportRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(40)]
	public virtual extern bool ReadLinkedCodeRec([In][MarshalAs(UnmanagedType.Interface)] OICECRLinkedCodeRec LinkedCodeRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(47)]
	public virtual extern bool WriteLinkedCodeRec([In][MarshalAs(UnmanagedType.Interface)] OICECRLinkedCodeRec LinkedCodeRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(49)]
	public virtual extern bool WriteDiscountCard([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscountCard DiscountCard, [In] int WriteMode);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(48)]
	public virtual extern bool ReadDiscountCard([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscountCard DiscountCard);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(52)]
	public virtual extern bool Refresh();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(9)]
	public virtual extern bool ReadVersion([In][MarshalAs(UnmanagedType.Interface)] OICECRVersion Version);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(57)]
	public virtual extern bool ReadStatus([In][MarshalAs(UnmanagedType.Interface)] OICECRStatus Status);

	/// <summary>
	/// All four parameters are in/out, and the three strings travel as BSTRs. Each variable is sent
	/// with its current value and overwritten with what the native side returns, so each must be
	/// initialized, possibly to null, before the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(21)]
	public virtual extern bool ReadError([In][Out] ref int TransmissionType, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ErrorCode, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string RangeBeg, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string RangeEnd);

	/// <summary>
	/// DeviceType is a plain int interpreted by the native component. Any device state it changes
	/// is held inside the COM object.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(31)]
	public virtual extern bool ChangeDevice([In] int DeviceType);

	/// <summary>
	/// -552 is the standard dispatch ID reserved for an ActiveX control's About box. This is the
	/// only void member, so failure can surface only as a COMException.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(-552)]
	public virtual extern void AboutBox();

	/// <summary>
	/// This method takes no arguments and returns only the bool outcome.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(60)]
	public virtual extern bool EditPacketLibraryFile();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(202)]
	public virtual extern bool ReadAlert([In][MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(203)]
	public virtual extern bool WriteAlert([In][MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert, [In] int WriteMode);

	/// <summary>
	/// MenuID is in/out, so the caller's ID goes in and may be replaced. MenuItems is an interface
	/// to a caller-owned list object that the native side can work on in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(217)]
	public virtual extern bool ReadMenu([In][Out] ref int MenuID, [In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList MenuItems);

	/// <summary>
	/// This takes the same pair as ReadMenu, but MenuID is passed by value, so the native side
	/// cannot change the caller's variable.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(205)]
	public virtual extern bool WriteMenu([In] int MenuID, [In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList MenuItems);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(206)]
	public virtual extern bool DeleteCashier([In][MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(207)]
	public virtual extern bool LogCashier([In][MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(208)]
	public virtual extern bool ReadCashierRoleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(209)]
	public virtual extern bool WriteCashierRoleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role, [In] int WriteMode);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(211)]
	public virtual extern bool ReadDiscount([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(212)]
	public virtual extern bool WriteDiscount([In][MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);

	/// <summary>
	/// Both parameters are in/out, an int index and a BSTR name. The same pattern is used by
	/// ReadPLUUnit, while the matching Write methods pass both by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(213)]
	public virtual extern bool ReadPLUList([In][Out] ref int ListIndex, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string ListName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(214)]
	public virtual extern bool WritePLUList([In] int ListIndex, [In][MarshalAs(UnmanagedType.BStr)] string ListName, [In] int WriteMode);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(204)]
	public virtual extern bool ReadPLUUnit([In][Out] ref int Index, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string Name);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(210)]
	public virtual extern bool WritePLUUnit([In] int Index, [In][MarshalAs(UnmanagedType.BStr)] string Name);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(215)]
	public virtual extern bool ReadPLUListRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPLUListRec PLUListRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(216)]
	public virtual extern bool WritePLUListRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPLUListRec PLUListRec, [In] int WriteMode);

	/// <summary>
	/// Two separate list objects are passed, one for lines and one for attributes. The native side
	/// receives both interface pointers and can work on each independently.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(218)]
	public virtual extern bool ReadHeaderEx([In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(219)]
	public virtual extern bool WriteHeaderEx([In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In][MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);

	/// <summary>
	/// The rate is an in/out 8-byte double copied without conversion, so precision is that of a C#
	/// double on both sides.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(220)]
	public virtual extern bool ReadEURExchangeRate([In][Out] ref double EURExchangeRate);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(221)]
	public virtual extern bool WriteEURExchangeRate([In] double EURExchangeRate);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(222)]
	public virtual extern bool ReadNetworkSettings([In][MarshalAs(UnmanagedType.Interface)] OICECRNetworkSettings Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(223)]
	public virtual extern bool WriteNetworkSettings([In][MarshalAs(UnmanagedType.Interface)] OICECRNetworkSettings Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(224)]
	public virtual extern bool ReadNetworkServices([In][MarshalAs(UnmanagedType.Interface)] OICECRNetworkServices Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(225)]
	public virtual extern bool WriteNetworkServices([In][MarshalAs(UnmanagedType.Interface)] OICECRNetworkServices Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(226)]
	public virtual extern bool ReadFTPManagerSettings([In][MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerSettings Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(227)]
	public virtual extern bool WriteFTPManagerSettings([In][MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerSettings Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(228)]
	public virtual extern bool ReadFTPManagerOptions([In][MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerOptions Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(229)]
	public virtual extern bool WriteFTPManagerOptions([In][MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerOptions Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(230)]
	public virtual extern bool ReadShortMessage([In][MarshalAs(UnmanagedType.Interface)] OICECRShortMessage Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(231)]
	public virtual extern bool WriteShortMessage([In][MarshalAs(UnmanagedType.Interface)] OICECRShortMessage Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(232)]
	public virtual extern bool ReadClerk([In][MarshalAs(UnmanagedType.Interface)] OICECRClerk Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(233)]
	public virtual extern bool WriteClerk([In][MarshalAs(UnmanagedType.Interface)] OICECRClerk Data, [In] int WriteMode);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(234)]
	public virtual extern bool ReadPaymentFormRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(235)]
	public virtual extern bool WritePaymentFormRec([In][MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data, [In] int WriteMode);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(236)]
	public virtual extern bool ReadOrderHeaderRec([In][MarshalAs(UnmanagedType.Interface)] OICECROrderHeaderRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(237)]
	public virtual extern bool ReadOrderItemRec([In][MarshalAs(UnmanagedType.Interface)] OICECROrderItemRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(238)]
	public virtual extern bool ReadClerkSaleRec([In][MarshalAs(UnmanagedType.Interface)] OICECRClerkSaleRec SaleRec);

	/// <summary>
	/// ResetToPerform is a plain int. The code gives no mapping of values to resets, so valid
	/// values come only from the native component.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(239)]
	public virtual extern bool PerformReset([In] int ResetToPerform);

	/// <summary>
	/// Buffer goes in as a BSTR and is not returned. The bool reports the outcome, and the string
	/// cannot carry anything back.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(240)]
	public virtual extern bool Write([In][MarshalAs(UnmanagedType.BStr)] string Buffer);

	/// <summary>
	/// Buffer is in/out as a BSTR and receives the native side's text. CharCount and Terminator are
	/// passed in by value, and their effect on how much text comes back is decided natively.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(241)]
	public virtual extern bool Read([In][Out][MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] int CharCount, [In][MarshalAs(UnmanagedType.BStr)] string Terminator);

	/// <summary>
	/// TestNumber is an in/out int, and TestResult is an in/out bool marshaled as a VARIANT_BOOL.
	/// Both are sent with their current values and both may be replaced.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(242)]
	public virtual extern bool ReadTestResult([In][Out] ref int TestNumber, [In][Out] ref bool TestResult);

	/// <summary>
	/// BuildPacket and ExtractDataFromPacket are the only two members that return a string instead
	/// of a bool. The returned BSTR is copied into a managed string and then freed by the
	/// marshaler, and errors can arrive only as a COMException.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(243)]
	[return: MarshalAs(UnmanagedType.BStr)]
	public virtual extern string BuildPacket([In][MarshalAs(UnmanagedType.BStr)] string Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(244)]
	[return: MarshalAs(UnmanagedType.BStr)]
	public virtual extern string ExtractDataFromPacket([In][MarshalAs(UnmanagedType.BStr)] string Packet);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(245)]
	public virtual extern bool ReadCurrencyChange([In][MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChange Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(246)]
	public virtual extern bool WriteCurrencyChange([In][MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChange Data);

	/// <summary>
	/// The two parameters are pure out ints, so nothing is sent in and the marshaler only copies
	/// the native values back. Unlike the other int pairs they carry no [In], so they need not be
	/// initialized.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(247)]
	public virtual extern bool ReadCurrencyChangePrintMode(out int PrintMode, out int PaymentIndex);

	/// <summary>
	/// This sends the same two ints that ReadCurrencyChangePrintMode returns, passed by value.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(248)]
	public virtual extern bool WriteCurrencyChangePrintMode([In] int PrintMode, [In] int PaymentIndex);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(249)]
	public virtual extern bool ReadCurrencyChangeRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(250)]
	public virtual extern bool ReadCurrencyChangeDeclarationRec([In][MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeDeclarationRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(251)]
	public virtual extern bool ReadInitialCurrencyRec([In][MarshalAs(UnmanagedType.Interface)] OICECRInitialCurrencyRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(252)]
	public virtual extern bool ReadStocktakingReportHeaderRec([In][MarshalAs(UnmanagedType.Interface)] OICECRStocktakingReportHeaderRec StocktakingReportHeaderRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(253)]
	public virtual extern bool ReadStocktakingReportItemRec([In][MarshalAs(UnmanagedType.Interface)] OICECRStocktakingReportItemRec StocktakingReportItemRec);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(254)]
	public virtual extern bool ReadECopyOperationRec([In][MarshalAs(UnmanagedType.Interface)] OICECRECopyOperationRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(255)]
	public virtual extern bool ReadECopyEventRec([In][MarshalAs(UnmanagedType.Interface)] OICECRECopyEventRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(256)]
	public virtual extern bool ReadECopyRec([In][MarshalAs(UnmanagedType.Interface)] OICECRECopyRec Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(257)]
	public virtual extern bool ReadOption([In][MarshalAs(UnmanagedType.Interface)] OICECROption Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(258)]
	public virtual extern bool WriteOption([In][MarshalAs(UnmanagedType.Interface)] OICECROption Data);

	/// <summary>
	/// PLU and payout descriptions all use the same OICECRDescription type for read, write and
	/// delete. One object type serves all six methods, and which record is meant is decided by the
	/// method called.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(259)]
	public virtual extern bool ReadPLUDescription([In][MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(260)]
	public virtual extern bool WritePLUDescription([In][MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(261)]
	public virtual extern bool DeletePLUDescription([In][MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(262)]
	public virtual extern bool ReadPayoutDescription([In][MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(263)]
	public virtual extern bool WritePayoutDescription([In][MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(264)]
	public virtual extern bool DeletePayoutDescription([In][MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(265)]
	public virtual extern bool ReadTimeService([In][MarshalAs(UnmanagedType.Interface)] OICECRTimeService Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(266)]
	public virtual extern bool WriteTimeService([In][MarshalAs(UnmanagedType.Interface)] OICECRTimeService Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(267)]
	public virtual extern bool ReadTimeServiceItem([In][MarshalAs(UnmanagedType.Interface)] OICECRTimeServiceItem Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(268)]
	public virtual extern bool WriteTimeServiceItem([In][MarshalAs(UnmanagedType.Interface)] OICECRTimeServiceItem Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(269)]
	public virtual extern bool ReadBusService([In][MarshalAs(UnmanagedType.Interface)] OICECRBusService Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(270)]
	public virtual extern bool WriteBusService([In][MarshalAs(UnmanagedType.Interface)] OICECRBusService Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(271)]
	public virtual extern bool ReadBusStop([In][MarshalAs(UnmanagedType.Interface)] OICECRBusStop Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(272)]
	public virtual extern bool WriteBusStop([In][MarshalAs(UnmanagedType.Interface)] OICECRBusStop Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(273)]
	public virtual extern bool ReadBusPriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusPriceList Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(274)]
	public virtual extern bool WriteBusPriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusPriceList Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(275)]
	public virtual extern bool ReadBusStopPriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusStopPriceList Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(276)]
	public virtual extern bool WriteBusStopPriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusStopPriceList Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(277)]
	public virtual extern bool ReadNonFiscalPrintoutHeader([In][MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutHeader Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(278)]
	public virtual extern bool WriteNonFiscalPrintoutHeader([In][MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutHeader Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(279)]
	public virtual extern bool ReadNonFiscalPrintoutLine([In][MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(280)]
	public virtual extern bool WriteNonFiscalPrintoutLine([In][MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(283)]
	public virtual extern bool DeleteNonFiscalPrintoutLine([In][MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

	/// <summary>
	/// Only a file name string is passed as a BSTR, not image data. The native side opens the
	/// bitmap itself, so the path must be meaningful to the process hosting the COM object.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(281)]
	public virtual extern bool WriteHeaderGr([In][MarshalAs(UnmanagedType.BStr)] string BitmapFileName);

	/// <summary>
	/// BitmapFileName is [In] only, so the native side cannot return a different name through it.
	/// Any output goes to the named file or to native state.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(282)]
	public virtual extern bool ReadHeaderGr([In][MarshalAs(UnmanagedType.BStr)] string BitmapFileName);

	/// <summary>
	/// This call has no parameters, and its outcome is reported only through the returned bool or a
	/// thrown exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(284)]
	public virtual extern bool DeleteHeaderGr();

	/// <summary>
	/// This method and every method after it carry PreserveSig, so the native return value is taken
	/// as the bool directly. A failing HRESULT is not checked and converted into a COMException for
	/// these calls as it is for the methods above.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(286)]
	public virtual extern bool ReadFiscalMemoryInfo([In][MarshalAs(UnmanagedType.Interface)] OICECRFiscalMemoryInfo Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(287)]
	public virtual extern bool DeleteBusStop([In][MarshalAs(UnmanagedType.Interface)] OICECRBusStop Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(288)]
	public virtual extern bool DeleteBusService([In][MarshalAs(UnmanagedType.Interface)] OICECRBusService Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(289)]
	public virtual extern bool DeleteBusPriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusPriceList Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(290)]
	public virtual extern bool DeleteBusStopPriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusStopPriceList Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(291)]
	public virtual extern bool DeleteTimeService([In][MarshalAs(UnmanagedType.Interface)] OICECRTimeService Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(292)]
	public virtual extern bool DeleteTimeServiceItem([In][MarshalAs(UnmanagedType.Interface)] OICECRTimeServiceItem Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(293)]
	public virtual extern bool ReadBusLine([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLine Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(294)]
	public virtual extern bool WriteBusLine([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLine Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(295)]
	public virtual extern bool DeleteBusLine([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLine Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(296)]
	public virtual extern bool ReadBusLineStop([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLineStop Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(297)]
	public virtual extern bool WriteBusLineStop([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLineStop Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(298)]
	public virtual extern bool DeleteBusLineStop([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLineStop Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(299)]
	public virtual extern bool ReadBusLinePriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLinePriceList Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(300)]
	public virtual extern bool WriteBusLinePriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLinePriceList Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(301)]
	public virtual extern bool DeleteBusLinePriceList([In][MarshalAs(UnmanagedType.Interface)] OICECRBusLinePriceList Data);

	/// <summary>
	/// The parameter is marked [Out] rather than [In] like its neighbours. It is still a by-value
	/// interface, so the caller must create and pass in the object.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(302)]
	public virtual extern bool ReadBusServiceReport([Out][MarshalAs(UnmanagedType.Interface)] OICECRBusServiceReport Data);

	/// <summary>
	/// IsOn is a pure out bool marshaled as a VARIANT_BOOL, so the caller's value is not sent and
	/// the variable is always assigned by the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(303)]
	public virtual extern bool ReadDHCPClientState(out bool IsOn);

	/// <summary>
	/// The state is passed by value as a VARIANT_BOOL, and the returned bool reports the outcome.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(304)]
	public virtual extern bool WriteDHCPClientState([In] bool IsOn);

	/// <summary>
	/// Data is a raw pointer passed with no marshaling or lifetime handling. The caller must
	/// allocate memory with the layout the native side expects and keep it valid for the whole
	/// call. The same applies to WriteEMailConfiguration.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(305)]
	public virtual extern bool ReadEMailConfiguration([In] IntPtr Data);

	[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
	[DispId(306)]
	public virtual extern bool WriteEMailConfiguration([In] IntPtr Data);
}
