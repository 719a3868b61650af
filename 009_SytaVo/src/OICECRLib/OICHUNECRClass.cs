/*
 * Wraps a COM class so that managed code can call its operations. Because of ComImport and the
 * GUID, creating an instance goes through the COM runtime, and each extern method is a stub that
 * the runtime forwards to the COM object. All but three methods return a bool, and none declares
 * PreserveSig, so a failing HRESULT from the server is raised as an exception rather than showing
 * up as false. Data moves in two ways: through ref/out parameters, or through record objects
 * passed in as COM interfaces that the server reads or fills. The class declares no fields, so
 * anything that a sequence of calls depends on is kept by the COM object, not here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OICECRLib
{
	/// <summary>
	/// Because of ComImport, `new OICHUNECRClass()` creates the COM object registered under this
	/// GUID instead of a managed object, and FCanCreate marks it as creatable.
	/// ClassInterfaceType.None means no extra class interface is generated. Late-bound callers find
	/// members through the two implemented interfaces and the DispId values. Those ids, not the
	/// order of declaration, identify each member.
	/// </summary>
	[ComImport]
	[Guid("64743598-90CA-4CED-A482-FE1FCD4B2384")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class OICHUNECRClass : IOICHUNECR, OICHUNECR
	{
		/// <summary>
		/// RangeBeg and RangeEnd are marshalled as VARIANTs, so a number, a string or another
		/// automation-compatible value can be passed. DataType, RangeType and ReadMode are plain
		/// 32-bit ints with no enum constraining them here. Any int value reaches the server
		/// unchecked.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern bool BeginRead([In] int DataType, [In] [MarshalAs(UnmanagedType.Struct)] object RangeBeg, [In] [MarshalAs(UnmanagedType.Struct)] object RangeEnd, [In] int RangeType, [In] int ReadMode);

		/// <summary>
		/// Takes no arguments and returns only a bool. Whatever read it acts on has to be state
		/// kept by the COM object from earlier calls, because this class stores nothing between
		/// calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		public virtual extern bool ConfirmRead();

		/// <summary>
		/// Connect, Disconnect and ResetCommunication take no parameters. Any connection settings
		/// they use come from the COM object's own state, not from the call.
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
		/// Unlike BeginRead, this takes only a DataType int, with no range bounds, range type or
		/// mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(45)]
		public virtual extern bool BeginWrite([In] int DataType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern bool EndWrite();

		/// <summary>
		/// As a ref int, the caller's current value is sent in and the server's value is written
		/// back when the call returns. C# requires the variable to be assigned before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		public virtual extern bool ReadNextRecordType([In] [Out] ref int NextRecordType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		public virtual extern bool ReadFlags();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(44)]
		public virtual extern bool WriteFlags();

		/// <summary>
		/// An in/out BSTR by ref: the managed string is converted to a BSTR on the way in. The BSTR
		/// that comes back is converted into a new managed string, so the caller's variable is
		/// replaced, not edited in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(51)]
		public virtual extern bool ReadText([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Text);

		/// <summary>
		/// Passed in only, so the server cannot hand a changed string back through this argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(58)]
		public virtual extern bool WriteText([In] [MarshalAs(UnmanagedType.BStr)] string Text);

		/// <summary>
		/// Identifier crosses as a VARIANT in both directions. After the call, the object can hold
		/// a different runtime type from the one passed in, so callers should check its type before
		/// casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61)]
		public virtual extern bool ReadIdentifier([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object Identifier);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(62)]
		public virtual extern bool WriteIdentifier([In] [MarshalAs(UnmanagedType.Struct)] object Identifier);

		/// <summary>
		/// Record reads take the record as an [In] interface pointer. The reference itself is never
		/// replaced, but the server can set the object's properties through the interface, and that
		/// is how data returns. The caller must therefore pass an existing object, because [In]
		/// gives no way to return a new one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		public virtual extern bool ReadCashier([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

		/// <summary>
		/// Uses the same OICECRCashier type as ReadCashier. A record filled by a read can be
		/// changed and passed straight back to be written.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		public virtual extern bool WriteCashier([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern bool ReadDiscounts([In] [MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		public virtual extern bool WriteDiscounts([In] [MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		public virtual extern bool ReadTaxRates([In] [MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		public virtual extern bool WriteTaxRates([In] [MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern bool ReadHALO([In] [MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		public virtual extern bool WriteHALO([In] [MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern bool ReadPLU([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU);

		/// <summary>
		/// WritePLU takes an extra WriteMode int that ReadPLU lacks. The same extra argument
		/// appears on WriteDiscountCard, WriteAlert, WriteCashierRoleRec, WritePLUList,
		/// WritePLUListRec, WriteClerk and WritePaymentFormRec, but not on the other write methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		public virtual extern bool WritePLU([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU, [In] int WriteMode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		public virtual extern bool ReadPLUShortcutRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		public virtual extern bool WritePLUShortcutRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);

		/// <summary>
		/// By default, COM interop marshals System.DateTime as an OLE Automation DATE, a double
		/// counting days. The value is converted on the way in and converted back on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(42)]
		public virtual extern bool ReadDateTime([In] [Out] ref DateTime DateTime);

		/// <summary>
		/// The same DATE conversion applies, passed by value, so nothing is returned through the
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(43)]
		public virtual extern bool WriteDateTime([In] DateTime DateTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern bool ReadCashReport([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashReport CashReport);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern bool ReadCashierSaleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashierSaleRec SaleRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		public virtual extern bool ReadPLUSaleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLUSaleRec SaleRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern bool ReadSaleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern bool ReadResetRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRResetRec ResetRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern bool ReadTaxChangeRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRTaxChangeRec TaxChangeRec);

		/// <summary>
		/// ReadSaleSummaryRec and ReadSummaryReport take the same OICECRSaleRec type as
		/// ReadSaleRec. One record object of that type can serve all three calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern bool ReadSaleSummaryRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		public virtual extern bool ReadSummaryReport([In] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);

		/// <summary>
		/// Takes only a receipt number and returns only a bool. ReadReceiptItem, ReadReceiptSummary
		/// and ReadReceiptDiscountCard take no receipt number of their own. Any selection they
		/// depend on is held by the COM object, since this class keeps no field for it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern bool SetCurrentReceipt([In] int ReceiptNumber);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		public virtual extern bool ReadReceiptItem([In] [MarshalAs(UnmanagedType.Interface)] OICECRReceiptItem ReceiptItem);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		public virtual extern bool ReadReceiptSummary([In] [MarshalAs(UnmanagedType.Interface)] OICECRReceiptSummary ReceiptSummary);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		public virtual extern bool ReadReceiptDiscountCard([In] [MarshalAs(UnmanagedType.Interface)] OICECRReceiptDiscountCard ReceiptDiscountCard);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		public virtual extern bool ReadHourlyReportRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRHourlyReportRec HourlyReportRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		public virtual extern bool ReadLinkedCodeRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRLinkedCodeRec LinkedCodeRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(47)]
		public virtual extern bool WriteLinkedCodeRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRLinkedCodeRec LinkedCodeRec);

		/// <summary>
		/// Declared before ReadDiscountCard although its dispatch id is higher (49 against 48).
		/// Dispatch ids are not assigned in the order members appear here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(49)]
		public virtual extern bool WriteDiscountCard([In] [MarshalAs(UnmanagedType.Interface)] OICECRDiscountCard DiscountCard, [In] int WriteMode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(48)]
		public virtual extern bool ReadDiscountCard([In] [MarshalAs(UnmanagedType.Interface)] OICECRDiscountCard DiscountCard);

		/// <summary>
		/// No arguments and only a success flag, so any effect shows up only through later calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(52)]
		public virtual extern bool Refresh();

		/// <summary>
		/// ReadVersion and ReadStatus fill the record objects passed in, just like the other record
		/// reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern bool ReadVersion([In] [MarshalAs(UnmanagedType.Interface)] OICECRVersion Version);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(57)]
		public virtual extern bool ReadStatus([In] [MarshalAs(UnmanagedType.Interface)] OICECRStatus Status);

		/// <summary>
		/// Four values come back through ref parameters: one int and three BSTRs, each sent in and
		/// replaced on return. Here RangeBeg and RangeEnd are typed as strings, while BeginRead
		/// takes its range bounds as VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern bool ReadError([In] [Out] ref int TransmissionType, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string ErrorCode, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string RangeBeg, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string RangeEnd);

		/// <summary>
		/// DeviceType is a plain int with no enum restricting it, so any value is passed straight
		/// to the server.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern bool ChangeDevice([In] int DeviceType);

		/// <summary>
		/// The only method returning void, so it reports nothing to the caller except through an
		/// exception. Its dispatch id is negative, which falls in the range COM reserves for
		/// standard dispatch ids, unlike every other id in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-552)]
		public virtual extern void AboutBox();

		/// <summary>
		/// Takes no arguments, so which file it works on is decided by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(60)]
		public virtual extern bool EditPacketLibraryFile();

		/// <summary>
		/// From here on, most dispatch ids fall in the 200s.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		public virtual extern bool ReadAlert([In] [MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		public virtual extern bool WriteAlert([In] [MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert, [In] int WriteMode);

		/// <summary>
		/// MenuID goes in and can come back changed. The items arrive by the server filling the
		/// OICECRVariantList passed in. WriteMenu takes the id by value, because nothing needs to
		/// come back through it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(217)]
		public virtual extern bool ReadMenu([In] [Out] ref int MenuID, [In] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList MenuItems);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(205)]
		public virtual extern bool WriteMenu([In] int MenuID, [In] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList MenuItems);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		public virtual extern bool DeleteCashier([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		public virtual extern bool LogCashier([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(208)]
		public virtual extern bool ReadCashierRoleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(209)]
		public virtual extern bool WriteCashierRoleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role, [In] int WriteMode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(211)]
		public virtual extern bool ReadDiscount([In] [MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(212)]
		public virtual extern bool WriteDiscount([In] [MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);

		/// <summary>
		/// Both the list index and the name are in/out, so the caller sends a pair and gets a pair
		/// back. The matching WritePLUList takes both by value and adds a WriteMode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(213)]
		public virtual extern bool ReadPLUList([In] [Out] ref int ListIndex, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string ListName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(214)]
		public virtual extern bool WritePLUList([In] int ListIndex, [In] [MarshalAs(UnmanagedType.BStr)] string ListName, [In] int WriteMode);

		/// <summary>
		/// Same in/out index-and-name shape as ReadPLUList. Unlike WritePLUList, WritePLUUnit takes
		/// no WriteMode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(204)]
		public virtual extern bool ReadPLUUnit([In] [Out] ref int Index, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(210)]
		public virtual extern bool WritePLUUnit([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(215)]
		public virtual extern bool ReadPLUListRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLUListRec PLUListRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(216)]
		public virtual extern bool WritePLUListRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLUListRec PLUListRec, [In] int WriteMode);

		/// <summary>
		/// Takes two separate OICECRVariantList objects, one for lines and one for attributes. The
		/// caller must supply both before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(218)]
		public virtual extern bool ReadHeaderEx([In] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(219)]
		public virtual extern bool WriteHeaderEx([In] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In] [MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);

		/// <summary>
		/// A double passed by ref, so the caller's value is sent in and overwritten with the
		/// server's on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(220)]
		public virtual extern bool ReadEURExchangeRate([In] [Out] ref double EURExchangeRate);

		/// <summary>
		/// Passed by value: the rate is only sent, never read back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(221)]
		public virtual extern bool WriteEURExchangeRate([In] double EURExchangeRate);

		/// <summary>
		/// The network and FTP manager settings and options follow the same pattern: each read
		/// fills a record object, and each write sends the same type back with no WriteMode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(222)]
		public virtual extern bool ReadNetworkSettings([In] [MarshalAs(UnmanagedType.Interface)] OICECRNetworkSettings Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(223)]
		public virtual extern bool WriteNetworkSettings([In] [MarshalAs(UnmanagedType.Interface)] OICECRNetworkSettings Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(224)]
		public virtual extern bool ReadNetworkServices([In] [MarshalAs(UnmanagedType.Interface)] OICECRNetworkServices Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(225)]
		public virtual extern bool WriteNetworkServices([In] [MarshalAs(UnmanagedType.Interface)] OICECRNetworkServices Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(226)]
		public virtual extern bool ReadFTPManagerSettings([In] [MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerSettings Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(227)]
		public virtual extern bool WriteFTPManagerSettings([In] [MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerSettings Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(228)]
		public virtual extern bool ReadFTPManagerOptions([In] [MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerOptions Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(229)]
		public virtual extern bool WriteFTPManagerOptions([In] [MarshalAs(UnmanagedType.Interface)] OICECRFTPManagerOptions Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(230)]
		public virtual extern bool ReadShortMessage([In] [MarshalAs(UnmanagedType.Interface)] OICECRShortMessage Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(231)]
		public virtual extern bool WriteShortMessage([In] [MarshalAs(UnmanagedType.Interface)] OICECRShortMessage Data);

		/// <summary>
		/// WriteClerk takes a WriteMode, while WriteCashier does not. The two record types are
		/// separate.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(232)]
		public virtual extern bool ReadClerk([In] [MarshalAs(UnmanagedType.Interface)] OICECRClerk Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(233)]
		public virtual extern bool WriteClerk([In] [MarshalAs(UnmanagedType.Interface)] OICECRClerk Data, [In] int WriteMode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(234)]
		public virtual extern bool ReadPaymentFormRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(235)]
		public virtual extern bool WritePaymentFormRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data, [In] int WriteMode);

		/// <summary>
		/// Order headers and order items have their own record types and are only read; no write
		/// method exists for either in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(236)]
		public virtual extern bool ReadOrderHeaderRec([In] [MarshalAs(UnmanagedType.Interface)] OICECROrderHeaderRec Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(237)]
		public virtual extern bool ReadOrderItemRec([In] [MarshalAs(UnmanagedType.Interface)] OICECROrderItemRec Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(238)]
		public virtual extern bool ReadClerkSaleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRClerkSaleRec SaleRec);

		/// <summary>
		/// One int chooses the reset to perform; no enum constrains it here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(239)]
		public virtual extern bool PerformReset([In] int ResetToPerform);

		/// <summary>
		/// Write and Read move a raw string buffer instead of a typed record, so any framing is
		/// left to the caller. BuildPacket and ExtractDataFromPacket are the members here that deal
		/// with packets.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(240)]
		public virtual extern bool Write([In] [MarshalAs(UnmanagedType.BStr)] string Buffer);

		/// <summary>
		/// Buffer is in/out, while CharCount and Terminator are input only. Every call sends both a
		/// count and a terminator string, and the server decides how they bound the read.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(241)]
		public virtual extern bool Read([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] int CharCount, [In] [MarshalAs(UnmanagedType.BStr)] string Terminator);

		/// <summary>
		/// Both arguments are in/out. In COM interop a bool parameter marshals by default as
		/// VARIANT_BOOL, where true travels as -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(242)]
		public virtual extern bool ReadTestResult([In] [Out] ref int TestNumber, [In] [Out] ref bool TestResult);

		/// <summary>
		/// Returns the packet as a BSTR instead of a success bool. Failure can only show up as an
		/// exception from a failing HRESULT or as whatever string the server returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(243)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string BuildPacket([In] [MarshalAs(UnmanagedType.BStr)] string Data);

		/// <summary>
		/// The reverse shape of BuildPacket: a packet string goes in and the extracted data string
		/// comes out. There is no separate success flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(244)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string ExtractDataFromPacket([In] [MarshalAs(UnmanagedType.BStr)] string Packet);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(245)]
		public virtual extern bool ReadCurrencyChange([In] [MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChange Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(246)]
		public virtual extern bool WriteCurrencyChange([In] [MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChange Data);

		/// <summary>
		/// The only out parameters in the class. Nothing is sent in, so the caller's variables need
		/// no initial value. Both values are written back when the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(247)]
		public virtual extern bool ReadCurrencyChangePrintMode(out int PrintMode, out int PaymentIndex);

		/// <summary>
		/// The same two values as ReadCurrencyChangePrintMode, passed by value to set them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(248)]
		public virtual extern bool WriteCurrencyChangePrintMode([In] int PrintMode, [In] int PaymentIndex);

		/// <summary>
		/// Currency change records, declarations and initial currency records are read-only here:
		/// none has a write method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(249)]
		public virtual extern bool ReadCurrencyChangeRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeRec Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(250)]
		public virtual extern bool ReadCurrencyChangeDeclarationRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeDeclarationRec Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(251)]
		public virtual extern bool ReadInitialCurrencyRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRInitialCurrencyRec Data);

		/// <summary>
		/// Stocktaking reports are read as a header record followed by item records, each through
		/// its own type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(252)]
		public virtual extern bool ReadStocktakingReportHeaderRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRStocktakingReportHeaderRec StocktakingReportHeaderRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(253)]
		public virtual extern bool ReadStocktakingReportItemRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRStocktakingReportItemRec StocktakingReportItemRec);

		/// <summary>
		/// The ECopy operation, event and record types are each read through a separate method, and
		/// there is no write counterpart for any of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(254)]
		public virtual extern bool ReadECopyOperationRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRECopyOperationRec Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(255)]
		public virtual extern bool ReadECopyEventRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRECopyEventRec Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(256)]
		public virtual extern bool ReadECopyRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRECopyRec Data);

		/// <summary>
		/// ReadOption and WriteOption share OICECROption, so an option read can be edited and
		/// written back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(257)]
		public virtual extern bool ReadOption([In] [MarshalAs(UnmanagedType.Interface)] OICECROption Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(258)]
		public virtual extern bool WriteOption([In] [MarshalAs(UnmanagedType.Interface)] OICECROption Data);

		/// <summary>
		/// PLU and payout descriptions both use OICECRDescription, and each has read, write and
		/// delete. Delete receives the whole record as its only input, so the caller identifies the
		/// description to remove through the fields set on that object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(259)]
		public virtual extern bool ReadPLUDescription([In] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(260)]
		public virtual extern bool WritePLUDescription([In] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(261)]
		public virtual extern bool DeletePLUDescription([In] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(262)]
		public virtual extern bool ReadPayoutDescription([In] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(263)]
		public virtual extern bool WritePayoutDescription([In] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(264)]
		public virtual extern bool DeletePayoutDescription([In] [MarshalAs(UnmanagedType.Interface)] OICECRDescription Data);

		/// <summary>
		/// Time services and their items are separate record types, each with a read and a write,
		/// and no WriteMode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(265)]
		public virtual extern bool ReadTimeService([In] [MarshalAs(UnmanagedType.Interface)] OICECRTimeService Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(266)]
		public virtual extern bool WriteTimeService([In] [MarshalAs(UnmanagedType.Interface)] OICECRTimeService Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(267)]
		public virtual extern bool ReadTimeServiceItem([In] [MarshalAs(UnmanagedType.Interface)] OICECRTimeServiceItem Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(268)]
		public virtual extern bool WriteTimeServiceItem([In] [MarshalAs(UnmanagedType.Interface)] OICECRTimeServiceItem Data);

		/// <summary>
		/// Bus services, stops and the two price-list types each have a read and a write. A price
		/// list and a stop price list use different record types.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(269)]
		public virtual extern bool ReadBusService([In] [MarshalAs(UnmanagedType.Interface)] OICECRBusService Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(270)]
		public virtual extern bool WriteBusService([In] [MarshalAs(UnmanagedType.Interface)] OICECRBusService Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(271)]
		public virtual extern bool ReadBusStop([In] [MarshalAs(UnmanagedType.Interface)] OICECRBusStop Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(272)]
		public virtual extern bool WriteBusStop([In] [MarshalAs(UnmanagedType.Interface)] OICECRBusStop Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(273)]
		public virtual extern bool ReadBusPriceList([In] [MarshalAs(UnmanagedType.Interface)] OICECRBusPriceList Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(274)]
		public virtual extern bool WriteBusPriceList([In] [MarshalAs(UnmanagedType.Interface)] OICECRBusPriceList Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(275)]
		public virtual extern bool ReadBusStopPriceList([In] [MarshalAs(UnmanagedType.Interface)] OICECRBusStopPriceList Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(276)]
		public virtual extern bool WriteBusStopPriceList([In] [MarshalAs(UnmanagedType.Interface)] OICECRBusStopPriceList Data);

		/// <summary>
		/// Non-fiscal printout headers are read and written. Lines additionally have a delete.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(277)]
		public virtual extern bool ReadNonFiscalPrintoutHeader([In] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutHeader Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(278)]
		public virtual extern bool WriteNonFiscalPrintoutHeader([In] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutHeader Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(279)]
		public virtual extern bool ReadNonFiscalPrintoutLine([In] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(280)]
		public virtual extern bool WriteNonFiscalPrintoutLine([In] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

		/// <summary>
		/// Declared before WriteHeaderGr and ReadHeaderGr but has a higher dispatch id (283) than
		/// either (281 and 282).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(283)]
		public virtual extern bool DeleteNonFiscalPrintoutLine([In] [MarshalAs(UnmanagedType.Interface)] OICECRNonFiscalPrintoutLine Data);

		/// <summary>
		/// Takes a bitmap file name, not image data. The server opens the file, so the path has to
		/// be valid from the COM object's point of view.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(281)]
		public virtual extern bool WriteHeaderGr([In] [MarshalAs(UnmanagedType.BStr)] string BitmapFileName);

		/// <summary>
		/// The file name is passed in only, so whatever this reads cannot come back through this
		/// argument; only the bool result returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(282)]
		public virtual extern bool ReadHeaderGr([In] [MarshalAs(UnmanagedType.BStr)] string BitmapFileName);

		/// <summary>
		/// Takes no arguments, so it acts on whatever header graphic the COM object currently
		/// holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(284)]
		public virtual extern bool DeleteHeaderGr();
	}
}
