/*
 * Declares, for .NET callers, a COM dual interface and an enum that belong to an external
 * component. No method here has a managed body, so the runtime forwards every call to the
 * underlying COM object. Simple values cross as BSTR strings, VARIANTs, 32-bit ints, doubles and
 * OLE DATE values. Richer records cross as interface objects that the caller supplies and the
 * component fills or reads. Because the interface is imported, its member order must match the
 * native vtable, and each DispId must match the component's dispatch numbering.
 */
namespace OICECRLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with FDual means early-bound calls use vtable slots in declaration order after the
    /// IDispatch methods, while late-bound calls use the DispIds. Moving, inserting or deleting a
    /// member shifts every slot after it and sends calls to the wrong native method, even though
    /// the DispIds stay correct. PreserveSig is not set, so each bool is the retval of an HRESULT
    /// method, marshaled as VARIANT_BOOL. A failing HRESULT surfaces as a COMException rather than
    /// a false return.
    /// </summary>
    [Guid("19086F96-865D-45D2-A959-B27461F8CBDE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, ComVisible(true)]
    public interface IOICROMECR
    {
        /// <summary>
        /// RangeBeg and RangeEnd are marshaled as VARIANTs, so the caller may pass any
        /// automation-compatible value such as an int or a string. The three int arguments go
        /// across as plain 32-bit integers whose meaning is set by the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(214)]
        bool BeginRead([In] int DataType, [In, MarshalAs(UnmanagedType.Struct)] object RangeBeg, [In, MarshalAs(UnmanagedType.Struct)] object RangeEnd, [In] int RangeType, [In] int ReadMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(215)]
        bool ConfirmRead();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(216)]
        bool Connect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(217)]
        bool Disconnect();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(218)]
        bool ResetCommunication();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(219)]
        bool BeginWrite([In] int DataType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(220)]
        bool EndWrite();
        /// <summary>
        /// [In, Out] ref sends the caller's current value and replaces it with the component's
        /// value on return; C# requires the variable to be initialized first, for example to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(221)]
        bool ReadNextRecordType([In, Out] ref int NextRecordType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(222)]
        bool ReadFlags();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(223)]
        bool WriteFlags();
        /// <summary>
        /// Text is sent in as a BSTR, and the returned BSTR is converted into a new managed string
        /// that is assigned back to the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(224)]
        bool ReadText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Text);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(225)]
        bool WriteText([In, MarshalAs(UnmanagedType.BStr)] string Text);
        /// <summary>
        /// Identifier travels as a VARIANT both ways, so on return the object may hold a boxed
        /// value of a different type than the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(226)]
        bool ReadIdentifier([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Identifier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(227)]
        bool WriteIdentifier([In, MarshalAs(UnmanagedType.Struct)] object Identifier);
        /// <summary>
        /// Only the interface reference crosses the boundary, so data read by the component reaches
        /// the caller through members set on the supplied object; the other record-object
        /// parameters below follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(228)]
        bool ReadCashier([In, MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(229)]
        bool WriteCashier([In, MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(230)]
        bool ReadDiscounts([In, MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(231)]
        bool WriteDiscounts([In, MarshalAs(UnmanagedType.Interface)] OICECRDiscounts Discounts);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(232)]
        bool ReadTaxRates([In, MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(233)]
        bool WriteTaxRates([In, MarshalAs(UnmanagedType.Interface)] OICECRTaxRates TaxRates);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(234)]
        bool ReadHALO([In, MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(235)]
        bool WriteHALO([In, MarshalAs(UnmanagedType.Interface)] OICECRHALO HALO);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(236)]
        bool ReadPLU([In, MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU);
        /// <summary>
        /// WritePLU, WriteAlert, WriteCashierRoleRec and WritePaymentFormRec take an extra int
        /// WriteMode whose accepted values are not defined in this document.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(237)]
        bool WritePLU([In, MarshalAs(UnmanagedType.Interface)] OICECRPLU PLU, [In] int WriteMode);
        /// <summary>
        /// DateTime marshals as an OLE Automation DATE, a double day count, so parts finer than a
        /// millisecond and the DateTime Kind are not carried across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(240)]
        bool ReadDateTime([In, Out] ref DateTime DateTime);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(241)]
        bool WriteDateTime([In] DateTime DateTime);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(242)]
        bool ReadCashReport([In, MarshalAs(UnmanagedType.Interface)] OICECRCashReport CashReport);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(243)]
        bool ReadCashierSaleRec([In, MarshalAs(UnmanagedType.Interface)] OICECRCashierSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(244)]
        bool ReadPLUSaleRec([In, MarshalAs(UnmanagedType.Interface)] OICECRPLUSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(245)]
        bool ReadSaleRec([In, MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(246)]
        bool ReadResetRec([In, MarshalAs(UnmanagedType.Interface)] OICECRResetRec ResetRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(247)]
        bool ReadTaxChangeRec([In, MarshalAs(UnmanagedType.Interface)] OICECRTaxChangeRec TaxChangeRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(248)]
        bool ReadSaleSummaryRec([In, MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(249)]
        bool ReadSummaryReport([In, MarshalAs(UnmanagedType.Interface)] OICECRSaleRec SaleRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(254)]
        bool ReadHourlyReportRec([In, MarshalAs(UnmanagedType.Interface)] OICECRHourlyReportRec HourlyReportRec);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(259)]
        bool Refresh();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(260)]
        bool ReadVersion([In, MarshalAs(UnmanagedType.Interface)] OICECRVersion Version);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(261)]
        bool ReadStatus([In, MarshalAs(UnmanagedType.Interface)] OICECRStatus Status);
        /// <summary>
        /// All four results come back through ref parameters, one int and three BSTR strings, so
        /// the caller must declare and initialize a variable for each even when only one is wanted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(262)]
        bool ReadError([In, Out] ref int TransmissionType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ErrorCode, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string RangeBeg, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string RangeEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(263)]
        bool ChangeDevice([In] int DeviceType);
        /// <summary>
        /// The only member here that returns void, so a failure can show only as a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(264)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(265)]
        bool EditPacketLibraryFile();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(266)]
        bool ReadAlert([In, MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(267)]
        bool WriteAlert([In, MarshalAs(UnmanagedType.Interface)] OICECRAlert Alert, [In] int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(270)]
        bool DeleteCashier([In, MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(271)]
        bool LogCashier([In, MarshalAs(UnmanagedType.Interface)] OICECRCashier Cashier);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(272)]
        bool ReadCashierRoleRec([In, MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(273)]
        bool WriteCashierRoleRec([In, MarshalAs(UnmanagedType.Interface)] OICECRCashierRoleRec Role, [In] int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(274)]
        bool ReadDiscount([In, MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(275)]
        bool WriteDiscount([In, MarshalAs(UnmanagedType.Interface)] OICECRDiscount Discount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(278)]
        bool ReadPLUUnit([In, Out] ref int Index, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(279)]
        bool WritePLUUnit([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Both lists are supplied by the caller, and the component works through the two
        /// references handed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(282)]
        bool ReadHeaderEx([In, MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In, MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(283)]
        bool WriteHeaderEx([In, MarshalAs(UnmanagedType.Interface)] OICECRVariantList Lines, [In, MarshalAs(UnmanagedType.Interface)] OICECRVariantList Attributes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(284)]
        bool ReadEURExchangeRate([In, Out] ref double EURExchangeRate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(285)]
        bool WriteEURExchangeRate([In] double EURExchangeRate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(298)]
        bool ReadPaymentFormRec([In, MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(299)]
        bool WritePaymentFormRec([In, MarshalAs(UnmanagedType.Interface)] OICECRPaymentFormRec Data, [In] int WriteMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(303)]
        bool PerformReset([In] int ResetToPerform);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(304)]
        bool Write([In, MarshalAs(UnmanagedType.BStr)] string Buffer);
        /// <summary>
        /// Buffer is [In, Out], so whatever string the caller places there is sent to the component
        /// and is then replaced by the returned string; CharCount and Terminator are passed by
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(305)]
        bool Read([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Buffer, [In] int CharCount, [In, MarshalAs(UnmanagedType.BStr)] string Terminator);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(306)]
        bool ReadTestResult([In, Out] ref int TestNumber, [In, Out] ref bool TestResult);
        /// <summary>
        /// Unlike most members, this returns the data itself rather than a bool, so there is no
        /// false value to signal failure; a failing HRESULT raises a COMException, and the same
        /// holds for ExtractDataFromPacket.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(307)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string BuildPacket([In, MarshalAs(UnmanagedType.BStr)] string Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(308)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExtractDataFromPacket([In, MarshalAs(UnmanagedType.BStr)] string Packet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(313)]
        bool ReadCurrencyChangeRec([In, MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(314)]
        bool ReadCurrencyChangeDeclarationRec([In, MarshalAs(UnmanagedType.Interface)] OICECRCurrencyChangeDeclarationRec Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(315)]
        bool ReadInitialCurrencyRec([In, MarshalAs(UnmanagedType.Interface)] OICECRInitialCurrencyRec Data);
        /// <summary>
        /// These last declarations carry DispIds 238, 239 and 250 to 253, which fill gaps in the
        /// earlier numbering. The vtable follows declaration order, not DispId order, so keeping
        /// them last keeps their slots unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(238)]
        bool WriteReceiptItem([In] int Action, [In, MarshalAs(UnmanagedType.BStr)] string NameOrCode, [In, MarshalAs(UnmanagedType.BStr)] string TaxRateName, [In] double Price, [In] double Quantity, [In] double Amount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(239)]
        bool CancelReceipt();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(250)]
        bool CloseReceipt([In, MarshalAs(UnmanagedType.Interface)] OICECRAmounts Amounts);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(251)]
        bool WriteReceiptDiscount([In] int DiscountType, [In] double DiscountValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(252)]
        bool WriteReceiptDescription([In, MarshalAs(UnmanagedType.BStr)] string Text);
        /// <summary>
        /// Uses out rather than ref, so nothing is sent in and C# does not require the three
        /// variables to be initialized; all three are assigned when the call returns without an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(253)]
        bool ReadReceiptStatus(out int OpenStatus, out double TotalAmount, out int ItemsCount);
    }

    /// <summary>
    /// Exported to COM with its own Guid, its values cross as 32-bit integers. The component sees
    /// only the numbers, so renumbering a member changes its meaning there.
    /// </summary>
    [Guid("D89351B3-9DCD-489B-BF66-C7AB905B1642"), ComVisible(true)]
    public enum OICECRAmountType
    {
        ecratCash = 0,
        ecratVoucher = 1,
        ecratCheque = 2,
        ecratCreditCard = 3,
        ecratCredit = 4,
        ecratSale = 5,
        ecratRest = 6,
        ecratDepositIn = 7,
        ecratDepositOut = 8,
        ecratCashPaidIn = 9,
        ecratCashPaidOut = 10,
        ecratCashLevel = 11,
        ecratTransfer = 12,
        ecratDiscounts = 13,
        ecratReceiptDiscounts = 14,
        ecratItemDiscounts = 15,
        ecratMarkUps = 16,
        ecratItemMarkUps = 17,
        ecratStorno = 18,
        ecratCancelled = 19,
        ecratTotal = 20,
        /// <summary>
        /// Hex and decimal literals are mixed, but the sequence stays contiguous. For example, 0x15
        /// is 21, sitting between ecratTotal = 20 and ecratCashDiscounts = 22, and the list runs
        /// without gaps up to 0x25 = 37.
        /// </summary>
        ecratPackingBalance = 0x15,
        ecratCashDiscounts = 22,
        ecratCashMarkUps = 0x17,
        ecratPercentageDiscounts = 0x18,
        ecratPercentageMarkUps = 0x19,
        ecratReturns = 0x1a,
        ecratCashEUR = 0x1b,
        ecratEURInPLN = 0x1c,
        ecratCashPaidInEUR = 0x1d,
        ecratCashPaidOutEUR = 30,
        ecratChangeEUR = 0x1f,
        ecratCustomerAccount = 0x20,
        ecratPackingSale = 0x21,
        ecratPackingReturns = 0x22,
        ecratCurrency = 0x23,
        ecratCashback = 0x24,
        /// <summary>
        /// Being last, it holds the highest value, 37. Every member has an explicit value, so
        /// inserting a new member anywhere does not shift this one or any other.
        /// </summary>
        ecratUndefined = 0x25
    }
}
