/*
 * Declares managed bindings for a set of registered COM classes and their enumerations, so .NET
 * code can call them through COM interop. Every class is marked ComImport and has extern
 * InternalCall members with no bodies. Constructing one makes the runtime create the COM object
 * whose CLSID is in its Guid attribute, and each call is forwarded to that object. The MarshalAs
 * attributes decide how decimals, strings and objects cross over: as CY, as BSTR and as VARIANT or
 * interface values. The sale, tax-rate and variant-list classes expose indexed getters plus Add,
 * Delete and Clear, while OICELLECRClass has Read and Write methods over caller-supplied objects,
 * nearly all returning bool. The enums are COM-visible integer sets, some of them combinable bit
 * flags and some plain sequential choices.
 */
namespace OICECRLib
{
 using System;
 using System.Runtime.CompilerServices;
 using System.Runtime.InteropServices;
 
 
 /// COM Class:
 ///  CLSID        : {87D843CC-ABDE-475F-BC05-3BE6C848B35D}
 [ClassInterface(ClassInterfaceType.None)]
 [Guid("87D843CC-ABDE-475F-BC05-3BE6C848B35D")]
 [TypeLibType(TypeLibTypeFlags.FCanCreate)]
 [ComImport()]
 [ComVisible(true)]
 public class OICECRSaleClass : IOICECRSale, OICECRSale
 {
  
  // Methods:
  [DispId(9)]
  [return: MarshalAs(UnmanagedType.Currency)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  public virtual extern decimal get_Netts([In] int i);
  
  /// <summary>
  /// Like get_Netts, the result arrives as an OLE CY, a 64-bit integer scaled by 10,000, and is
  /// widened to decimal, so a raw CY of 123400 comes back as 12.34. The index i is passed to the
  /// COM object unchecked, so its valid range and what happens outside it are decided on the COM
  /// side.
  /// </summary>
  [DispId(10)]
  [return: MarshalAs(UnmanagedType.Currency)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  public virtual extern decimal get_Taxes([In] int i);
  
  /// <summary>
  /// SpecialName with the get_ prefix marks this as the getter of an indexed property reached
  /// through DispId 3, and the BSTR result is converted to a .NET string.
  /// </summary>
  [DispId(3)]
  // string Infos(VT_I4)
  [return: MarshalAs(UnmanagedType.BStr)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  public virtual extern string get_Infos([In] int i);
  
  /// <summary>
  /// All three amounts are converted to CY before the call, so each keeps at most four decimal
  /// places and must fit the CY range of about plus or minus 922 trillion; 1.23456 cannot be
  /// carried exactly. The managed signature does not relate Gross, Nett and Tax to one another.
  /// </summary>
  [DispId(11)]
  // bool Add(VT_CY, VT_CY, VT_CY, [String] BSTR)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Add([In] [MarshalAs(UnmanagedType.Currency)] decimal Gross, [In] [MarshalAs(UnmanagedType.Currency)] decimal Nett, [In] [MarshalAs(UnmanagedType.Currency)] decimal Tax, [In] [MarshalAs(UnmanagedType.BStr)] string Info);
  
  /// <summary>
  /// The int index is passed straight through, and the COM object's bool is handed back unchanged.
  /// </summary>
  [DispId(12)]
  // bool Delete(VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Delete([In] int i);
  
  [DispId(13)]
  // bool Clear()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Clear();
}

 /// Enum OICECRSaleFlags
 [Guid("AEA3E93A-4A61-4408-BD00-7FCE3A93BC93")]
 [ComVisible(true)]
 public enum OICECRSaleFlags
 {
  // Constants:
  ecrsfPriceInPennies = 1,
  
  /// <summary>
  /// Each constant in this enum is a distinct power of two, so several can share one int; for
  /// example ecrsfPriceInPennies, ecrsfTotalNeeded and ecrsfPaymentNeeded combine as 1 + 8 + 32 =
  /// 41, and (value &amp; 8) != 0 tests ecrsfTotalNeeded alone.
  /// </summary>
  ecrsfDepartment41WithoutDiscount = 2,
  
  ecrsfDepartment42WithoutDiscount = 4,
  
  ecrsfTotalNeeded = 8,
  
  ecrsfPrintTotal = 16,
  
  ecrsfPaymentNeeded = 32,
  
  ecrsfManualDiscount = 64,
  
  ecrsfDiscountFromList = 128,
  
  ecrsfFastCancel = 256,
  
  ecrsfFastReturn = 512,
  
  ecrsfCodeAsRepeat = 1024,
  
  ecrsfVoucherWithoutRest = 2048,
  
  ecrsfEURRestInPLN = 4096,
  
  ecrsfEURRestEdit = 8192,
  
  ecrsfEURWithoutPrint = 16384,
  
  ecrsfCheckQuantity = 32768,
  
  ecrsfEFTConfirmation = 65536,
  
  ecrsfDiscountCardNeeded = 131072,
  
  /// <summary>
  /// This is 2 to the 18th, the highest of the nineteen bits, so all of them set together give
  /// 524287, well inside an int.
  /// </summary>
  ecrsfCancelledDiscount = 262144,
}

 /// Enum OICECRSaleRecAttributes
 [Guid("C98A13F9-E141-43DB-81FC-4F863D2B88D1")]
 [ComVisible(true)]
 public enum OICECRSaleRecAttributes
 {
  // Constants:
  ecratResetOccured = 1,
  
  ecratPLUResetOccured = 2,
  
  /// <summary>
  /// These three bits combine the same way, so 3 means the first two attributes are set and 7 means
  /// all three are set.
  /// </summary>
  ecratPLUChangeOccured = 4,
}

 /// Enum OICECRScalesFlags
 [Guid("838E1E08-D145-4343-B0B9-A383AA7D1740")]
 [ComVisible(true)]
 public enum OICECRScalesFlags
 {
  // Constants:
  ecrsfScalesConnected = 1,
  
  /// <summary>
  /// With both bits set the value is 3, and a test such as (value &amp; 2) != 0 checks the second
  /// entry on its own.
  /// </summary>
  ecrsfScales2Connected = 2,
}

 /// Enum OICECRServiceFlags
 [Guid("4AEF0F2F-9EDD-4DF3-B163-F3CE23045072")]
 [ComVisible(true)]
 public enum OICECRServiceFlags
 {
  // Constants:
  ecrsvKeyPressSound = 1,
  
  ecrsvConfirmationSound = 2,
  
  ecrsvErrorSound = 4,
  
  ecrsvKeyOrTotalChangesMenu = 8,
  
  ecrsvFastSaleAvailable = 16,
  
  ecrsvSingleSaleAvailable = 32,
  
  /// <summary>
  /// The seven service bits run from 1 to 64, so any mix of them lies between 0 and 127.
  /// </summary>
  ecrsvDifferntKeySounds = 64,
}

 /// Enum OICECRShortcutType
 [Guid("EFA9A9D4-E72C-4494-B472-F017F7F35653")]
 [ComVisible(true)]
 public enum OICECRShortcutType
 {
  // Constants:
  ecrstPLU = 0,
  
  /// <summary>
  /// These values are sequential choices, not bits, and an unassigned field of this enum type
  /// defaults to 0, which is ecrstPLU.
  /// </summary>
  ecrstFunction = 1,
}

 /// COM Class:
 ///  CLSID        : {C8D2F86B-6ED7-48E0-B46F-910CD79D727F}
 [ClassInterface(ClassInterfaceType.None)]
 [Guid("C8D2F86B-6ED7-48E0-B46F-910CD79D727F")]
 [TypeLibType(TypeLibTypeFlags.FCanCreate)]
 [ComImport()]
 [ComVisible(true)]
 public class OICECRTaxRatesClass : IOICECRTaxRates, OICECRTaxRates
 {
  
  // Methods:
  [DispId(3)]
  // string Names(VT_I4)
  [return: MarshalAs(UnmanagedType.BStr)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  public virtual extern string get_Names([In] int i);
  /// <summary>
  /// set_Names shares DispId 3 with get_Names, the way a COM property get and put share one
  /// dispatch id, so together they form a single read-write indexed property; Value is sent as a
  /// BSTR.
  /// </summary>
  [DispId(3)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [SpecialName]
  public virtual extern void set_Names([In] int i, [In] [MarshalAs(UnmanagedType.BStr)] string Value);
  
  /// <summary>
  /// The rate Value travels as CY, so a rate of 23 is sent as the raw integer 230000; unlike
  /// OICECRSaleClass.Add, each entry carries one amount and one name.
  /// </summary>
  [DispId(4)]
  // bool Add(VT_CY, [String] BSTR)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Add([In] [MarshalAs(UnmanagedType.Currency)] decimal Value, [In] [MarshalAs(UnmanagedType.BStr)] string Name);
  [DispId(5)]
  // bool Delete(VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Delete([In] int i);
  
  [DispId(6)]
  // bool Clear()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Clear();
}

 /// Enum OICECRTransmissionType
 [Guid("CC3F8AE7-33CB-4BEC-A4E8-851150F67E15")]
 [ComVisible(true)]
 public enum OICECRTransmissionType
 {
  // Constants:
  ecrttReading = 0,
  
  ecrttWriting = 1,
  
  /// <summary>
  /// These values are sequential, and default(OICECRTransmissionType) is 0, ecrttReading.
  /// </summary>
  ecrttReadingResettingReport = 2,
}

 /// COM Class:
 ///  CLSID        : {CE994A70-7A40-4255-AC35-0DF223EFCC09}
 [ClassInterface(ClassInterfaceType.None)]
 [Guid("CE994A70-7A40-4255-AC35-0DF223EFCC09")]
 [TypeLibType(TypeLibTypeFlags.FCanCreate)]
 [ComImport()]
 [ComVisible(true)]
 public class OICECRVariantListClass : IOICECRVariantList, OICECRVariantList
 {
  
  // Methods:
  [DispId(203)]
  // bool Add([Object] VARIANT)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Add([In] [MarshalAs(UnmanagedType.Struct)] object Item);
  
  /// <summary>
  /// Add above marshals its argument as a VARIANT, so a boxed int, string or DateTime each crosses
  /// with its own type tag, while Delete takes an int Index rather than a value.
  /// </summary>
  [DispId(204)]
  // bool Delete(VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Delete([In] int Index);
  
  [DispId(205)]
  // bool Clear()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Clear();
}

 /// Enum OICECRWriteMode
 [Guid("97B2F2B5-225B-4B11-A44E-5C304E7E4528")]
 [ComVisible(true)]
 public enum OICECRWriteMode
 {
  // Constants:
  ecrwmInsertOrUpdate = 0,
  
  ecrwmInsert = 1,
  
  ecrwmUpdate = 2,
  
  ecrwmDelete = 3,
  
  /// <summary>
  /// These modes are sequential, not bits: OR-ing ecrwmInsert (1) with ecrwmUpdate (2) gives 3,
  /// which is ecrwmDelete, so modes must not be combined.
  /// </summary>
  ecrwmInsertOrUpdateWithReset = 4,
}

 /// COM Class:
 ///  CLSID        : {F9F01E65-46BC-4783-B2A3-8188F41C4F8E}
 [ClassInterface(ClassInterfaceType.None)]
 [Guid("F9F01E65-46BC-4783-B2A3-8188F41C4F8E")]
 [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
 [ComImport()]
 [ComVisible(true)]
 public class OICELLECRClass : IOICELLECR, OICELLECR
 {
  
  // Methods:
  [DispId(10)]
  // bool BeginRead(VT_I4, [Any] VARIANT, [Any] VARIANT, VT_I4, VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool BeginRead([In] int DataType, [In] [MarshalAs(UnmanagedType.Struct)] object RangeBeg, [In] [MarshalAs(UnmanagedType.Struct)] object RangeEnd, [In] int RangeType, [In] int ReadMode);
  
  /// <summary>
  /// ConfirmRead has no parameters, so it can act only on state the COM object keeps between calls.
  /// BeginRead above takes its range bounds as VARIANTs, so numbers, strings or dates can be passed
  /// there, while DataType, RangeType and ReadMode are plain ints.
  /// </summary>
  [DispId(20)]
  // bool ConfirmRead()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ConfirmRead();
  
  [DispId(2)]
  // bool Connect()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Connect();
  [DispId(4)]
  // bool Disconnect()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Disconnect();
  
  [DispId(7)]
  // bool ResetCommunication()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ResetCommunication();
  
  /// <summary>
  /// BeginWrite takes only a DataType int and EndWrite takes nothing, so whatever links them to the
  /// Write calls made in between is held in the COM object.
  /// </summary>
  [DispId(45)]
  // bool BeginWrite(VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool BeginWrite([In] int DataType);
  [DispId(46)]
  // bool EndWrite()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool EndWrite();
  
  /// <summary>
  /// NextRecordType is passed by reference in both directions: the caller's int is sent in and then
  /// overwritten with whatever the COM method writes back, so it should be initialised before the
  /// call.
  /// </summary>
  [DispId(19)]
  // bool ReadNextRecordType(VT_BYREF|VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadNextRecordType([In] [Out] ref int NextRecordType);
  
  /// <summary>
  /// ReadFlags and WriteFlags have no parameters, so the values they move are held in the COM
  /// object rather than passed here.
  /// </summary>
  [DispId(38)]
  // bool ReadFlags()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadFlags();
  [DispId(44)]
  // bool WriteFlags()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WriteFlags();
  
  /// <summary>
  /// The string is marshalled as a BSTR both ways: a null goes in as a null BSTR, and the caller's
  /// variable is replaced by the string that comes back.
  /// </summary>
  [DispId(51)]
  // bool ReadText(VT_BYREF|VT_BSTR)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadText([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Text);
  
  [DispId(58)]
  // bool WriteText([String] BSTR)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WriteText([In] [MarshalAs(UnmanagedType.BStr)] string Text);
  
  /// <summary>
  /// Identifier is a VARIANT by reference, so the runtime type of the returned object follows the
  /// variant type the COM side writes; a VT_I4 arrives as a boxed int and a VT_BSTR as a string.
  /// </summary>
  [DispId(61)]
  // bool ReadIdentifier(VT_BYREF|VT_VARIANT)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadIdentifier([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object Identifier);
  
  /// <summary>
  /// The variant type is chosen from the boxed value, so an int goes as VT_I4 and a long as VT_I8,
  /// which the COM side may treat differently.
  /// </summary>
  [DispId(62)]
  // bool WriteIdentifier([Any] VARIANT)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WriteIdentifier([In] [MarshalAs(UnmanagedType.Struct)] object Identifier);
  
  /// <summary>
  /// The cashier object is passed by interface and marked In only, so the caller's reference is
  /// never replaced; any data the call produces can reach the caller only through that object's own
  /// members or the bool result. The other Read methods that take objects below work the same way.
  /// </summary>
  [DispId(13)]
  // bool ReadCashier([Object] OICECRCashier)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadCashier([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);
  [DispId(15)]
  // bool WriteCashier([Object] OICECRCashier)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WriteCashier([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);
  
  [DispId(17)]
  // bool ReadDiscounts([Object] OICECRDiscounts)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadDiscounts([In] [MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);
  [DispId(18)]
  // bool WriteDiscounts([Object] OICECRDiscounts)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WriteDiscounts([In] [MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);
  
  [DispId(25)]
  // bool ReadTaxRates([Object] OICECRTaxRates)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadTaxRates([In] [MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);
  [DispId(26)]
  // bool WriteTaxRates([Object] OICECRTaxRates)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WriteTaxRates([In] [MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);
  
  [DispId(28)]
  // bool ReadHALO([Object] OICECRHALO)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadHALO([In] [MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);
  [DispId(29)]
  // bool WriteHALO([Object] OICECRHALO)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WriteHALO([In] [MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);
  
  [DispId(8)]
  // bool ReadPLU([Object] OICECRPLU)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadPLU([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU);
  /// <summary>
  /// WriteMode is a plain int, so an OICECRWriteMode member needs an explicit cast, as
  /// (int)OICECRWriteMode.ecrwmUpdate for 2, and the managed signature accepts any int.
  /// </summary>
  [DispId(37)]
  // bool WritePLU([Object] OICECRPLU, VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WritePLU([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU, [In] int WriteMode);
  
  [DispId(39)]
  // bool ReadPLUShortcutRec([Object] OICECRPLUShortcutRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadPLUShortcutRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);
  [DispId(41)]
  // bool WritePLUShortcutRec([Object] OICECRPLUShortcutRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WritePLUShortcutRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLUShortcutRec PLUShortcut);
  
  /// <summary>
  /// DateTime crosses as a VT_DATE, an OLE Automation date stored as a double count of days, so
  /// sub-millisecond parts are not carried and the value read back has DateTimeKind.Unspecified.
  /// </summary>
  [DispId(42)]
  // bool ReadDateTime(VT_BYREF|VT_DATE)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadDateTime([In] [Out] ref DateTime DateTime);
  [DispId(43)]
  // bool WriteDateTime(VT_DATE)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool WriteDateTime([In] DateTime DateTime);
  
  [DispId(1)]
  // bool ReadCashReport([Object] OICECRCashReport)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadCashReport([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashReport CashReport);
  [DispId(3)]
  // bool ReadCashierSaleRec([Object] OICECRCashierSaleRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadCashierSaleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRCashierSaleRec SaleRec);
  [DispId(16)]
  // bool ReadPLUSaleRec([Object] OICECRPLUSaleRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadPLUSaleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRPLUSaleRec SaleRec);
  [DispId(11)]
  // bool ReadSaleRec([Object] OICECRSaleRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadSaleRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);
  [DispId(12)]
  // bool ReadResetRec([Object] OICECRResetRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadResetRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRResetRec ResetRec);
  [DispId(14)]
  // bool ReadTaxChangeRec([Object] OICECRTaxChangeRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadTaxChangeRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRTaxChangeRec TaxChangeRec);
  
  [DispId(202)]
  // bool ReadHeaderChangeRec([Object] OICECRHeaderChangeRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadHeaderChangeRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRHeaderChangeRec HeaderChangeRec);
  /// <summary>
  /// Both arguments are by reference, so the caller's DateTime and int are sent in and then
  /// replaced with what the COM method writes back.
  /// </summary>
  [DispId(203)]
  // bool ReadPrinterDisconnectionRec(VT_BYREF|VT_DATE, VT_BYREF|VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadPrinterDisconnectionRec([In] [Out] ref DateTime DateTime, [In] [Out] ref int Number);
  /// <summary>
  /// As with ReadPrinterDisconnectionRec, both the DateTime and the BSTR are sent in and then
  /// overwritten, so the caller's incoming values are not kept.
  /// </summary>
  [DispId(204)]
  // bool ReadCurrencyChangeRec([Out] VT_BYREF|VT_DATE, [Out] VT_BYREF|VT_BSTR)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadCurrencyChangeRec([In] [Out] ref DateTime DateTime, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string Text);
  
  /// <summary>
  /// ReadSaleSummaryRec and ReadSummaryReport take the same OICECRSaleRec interface as ReadSaleRec,
  /// so one record object type serves all three calls.
  /// </summary>
  [DispId(24)]
  // bool ReadSaleSummaryRec([Object] OICECRSaleRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadSaleSummaryRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);
  [DispId(27)]
  // bool ReadSummaryReport([Object] OICECRSaleRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadSummaryReport([In] [MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);
  
  [DispId(36)]
  // bool ReadHourlyReportRec([Object] OICECRHourlyReportRec)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadHourlyReportRec([In] [MarshalAs(UnmanagedType.Interface)] OICECRHourlyReportRec HourlyReportRec);
  
  [DispId(52)]
  // bool Refresh()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool Refresh();
  
  [DispId(9)]
  // bool ReadVersion([Object] OICECRVersion)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadVersion([In] [MarshalAs(UnmanagedType.Interface)] OICECRVersion Version);
  
  [DispId(57)]
  // bool ReadStatus([Object] OICECRStatus)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadStatus([In] [MarshalAs(UnmanagedType.Interface)] OICECRStatus Status);
  /// <summary>
  /// All four arguments are by reference. TransmissionType comes back as a plain int, so casting it
  /// to OICECRTransmissionType reads 2 as ecrttReadingResettingReport. RangeBeg and RangeEnd return
  /// here as strings, whereas BeginRead takes its range bounds as VARIANTs.
  /// </summary>
  [DispId(21)]
  // bool ReadError(VT_BYREF|VT_I4, VT_BYREF|VT_BSTR, VT_BYREF|VT_BSTR, VT_BYREF|VT_BSTR)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ReadError([In] [Out] ref int TransmissionType, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string ErrorCode, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string RangeBeg, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string RangeEnd);
  
  [DispId(31)]
  // bool ChangeDevice(VT_I4)
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool ChangeDevice([In] int DeviceType);
  
  /// <summary>
  /// DispId -552 is the standard DISPID_ABOUTBOX used by ActiveX control containers for an About
  /// command, which matches the FControl flag on this class; unlike every other method of the
  /// class, it returns void.
  /// </summary>
  [DispId(-552)]
  // void AboutBox()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern void AboutBox();
  
  [DispId(60)]
  // bool EditPacketLibraryFile()
  [MethodImpl(MethodImplOptions.InternalCall)]
  public virtual extern bool EditPacketLibraryFile();
}
}
