/*
 * Declares the default interfaces of the library's classes and the record types that its
 * interfaces hand out. A type with an I-named base adds nothing to it, so a value of that type
 * converts implicitly to its base, and every call goes through the base's members. A type with no
 * base exposes only object's members, so callers can hold, compare and pass it on, but must cast
 * it to some other type to reach any data.
 */
namespace OICECRLib
{
    // The library's coclass interfaces (each one the default interface of its class) and the
    // record objects that the interfaces hand to the driver; written from their callers in this
    // folder, which only pass them on, so they carry no members of their own.
    public interface OICECR : IOICECR { }
    /// <summary>
    /// OICECRAlert and every later empty interface with no base type cannot be called on directly;
    /// the driver code only carries them between the interfaces that produce and consume them.
    /// </summary>
    public interface OICECRAlert { }
    /// <summary>
    /// Inherits all of IOICECRAmounts' members, so an OICECRAmounts reference can be passed
    /// wherever an IOICECRAmounts is expected without a cast.
    /// </summary>
    public interface OICECRAmounts : IOICECRAmounts { }
    public interface OICECRBusLine { }
    public interface OICECRBusLinePriceList { }
    public interface OICECRBusLineStop { }
    public interface OICECRBusPriceList { }
    public interface OICECRBusService { }
    public interface OICECRBusServiceReport { }
    public interface OICECRBusStop { }
    public interface OICECRBusStopPriceList { }
    public interface OICECRCashReport { }
    public interface OICECRCashier { }
    public interface OICECRCashierRoleRec { }
    public interface OICECRCashierSaleRec { }
    public interface OICECRClerk { }
    public interface OICECRClerkSaleRec { }
    public interface OICECRCounters : IOICECRCounters { }
    public interface OICECRCurrencyChange { }
    public interface OICECRCurrencyChangeDeclarationRec { }
    public interface OICECRCurrencyChangeRec { }
    public interface OICECRDescription { }
    public interface OICECRDiscount : IOICECRDiscount { }
    public interface OICECRDiscountCard : IOICECRDiscountCard { }
    public interface OICECRDiscounts : IOICECRDiscounts { }
    public interface OICECRECopyEventRec { }
    public interface OICECRECopyOperationRec { }
    public interface OICECRECopyRec { }
    public interface OICECRFTPManagerOptions { }
    public interface OICECRFTPManagerSettings { }
    public interface OICECRFiscalMemoryInfo { }
    public interface OICECRHALO : IOICECRHALO { }
    public interface OICECRHeaderChangeRec { }
    public interface OICECRHourlyReportRec { }
    public interface OICECRInitialCurrencyRec { }
    public interface OICECRLinkedCodeRec { }
    public interface OICECRNetworkServices { }
    public interface OICECRNetworkSettings { }
    public interface OICECRNonFiscalPrintoutHeader { }
    public interface OICECRNonFiscalPrintoutLine { }
    /// <summary>
    /// The plural type gets the members of its I-named base, while the single-line type above it
    /// has none, so any line data must be reached through the collection's interface.
    /// </summary>
    public interface OICECRNonFiscalPrintoutLines : IOICECRNonFiscalPrintoutLines { }
    public interface OICECROption { }
    public interface OICECROrderHeaderRec { }
    public interface OICECROrderItemRec { }
    public interface OICECRPLU { }
    public interface OICECRPLUListRec { }
    public interface OICECRPLUSaleRec { }
    public interface OICECRPLUShortcutRec { }
    public interface OICECRPaymentFormRec { }
    public interface OICECRReceiptDiscountCard { }
    public interface OICECRReceiptItem { }
    public interface OICECRReceiptSummary { }
    public interface OICECRResetRec { }
    public interface OICECRSale : IOICECRSale { }
    public interface OICECRSaleRec { }
    public interface OICECRShortMessage { }
    public interface OICECRStatus { }
    public interface OICECRStocktakingReportHeaderRec { }
    public interface OICECRStocktakingReportItemRec { }
    public interface OICECRTaxChangeRec { }
    public interface OICECRTaxRates : IOICECRTaxRates { }
    public interface OICECRTimeService { }
    public interface OICECRTimeServiceItem { }
    public interface OICECRVariantList : IOICECRVariantList { }
    public interface OICECRVersion { }
    /// <summary>
    /// These three follow the same pattern as OICECR: each wraps its own I-named base, and code
    /// chooses one by the interface it needs.
    /// </summary>
    public interface OICELLECR : IOICELLECR { }
    public interface OICHUNECR : IOICHUNECR { }
    public interface OICROMECR : IOICROMECR { }
}
