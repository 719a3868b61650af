namespace OICECRLib {
    /// <summary>
    /// Types of cash register counters. Are used in the Add method of the Counters object.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("564D653C-A5E3-4158-ADDC-DA646056B641")]
    public enum OICECRCounterType {
        
        /// <summary>
        /// Values are passed to Counters.Add as the CounterType int.
        /// </summary>
        ecrctReceipts = 0,
        
        ecrctCancelledReceipts = 1,
        
        ecrctDiscountedReceipts = 2,
        
        ecrctLastReceipt = 3,
        
        ecrctReceiptItems = 4,
        
        ecrctStornoItems = 5,
        
        ecrctDiscountedItems = 6,
        
        ecrctPrintouts = 7,
        
        ecrctLastPrintout = 8,
        
        ecrctRAMResets = 9,
        
        ecrctFiscalBaseResets = 10,
        
        ecrctPLUResets = 11,
        
        ecrctPLUChanges = 12,
        
        ecrctPTUChanges = 13,
        
        ecrctHeaderChanges = 14,
        
        ecrctPrinterDisconnections = 15,
        
        ecrctDrawerOpenCount = 16,
        
        ecrctMarkUpItems = 17,
        
        ecrctMarkUpReceipts = 18,
        
        ecrctPackingSaleItems = 19,
        
        ecrctPackingReturnItems = 20,
    }
    /// <summary>
    /// The manager of cash register counters. The Add method allows to increment the counter defined by value of the CounterType type by the Value of value. The Delete method allows to remove the counter defined by value of the index i from the list. The Clear method rempves all counters from the list.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("08ACB5C5-3D78-438C-BA9E-537C129874D6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OICECRCountersClass : OICECRLib.IOICECRCounters, OICECRLib.OICECRCounters {
        /// <summary>
        /// CounterType is a plain int, so cast an OICECRCounterType member to int; the compiler
        /// does not check the range 0 to 20. Info is passed as a BSTR. A false result means the
        /// call failed, and the library's ErrorCode then holds a value from OICECRErrorCode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.InAttribute()] int CounterType, [System.Runtime.InteropServices.InAttribute()] int Value, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Info);

        /// <summary>
        /// The DispIds here (3, 4, 5) must match the COM type library; calls through IDispatch use
        /// these numbers, so renumbering or reordering breaks them silently. i is an index into the
        /// list of counters added so far.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([System.Runtime.InteropServices.InAttribute()] int i);

        /// <summary>
        /// Removes every counter added with Add; a false result means the call failed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();
    }
    /// <summary>
    /// Types of data received from the cash register. See also the DataType, DataFlags, and DataLength properties.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("37961EBC-9DBD-41F4-887A-8B03DDE20EE5")]
    public enum OICECRDataType {
        
        /// <summary>
        /// The data structure contains flags to be set in the corresponding Flags of a method.
        /// </summary>
        ecrdtFlags = 0,
        
        /// <summary>
        /// The data structure contains flags `to be set in the corresponding FlagsEx of a method.
        /// </summary>
        ecrdtFlagsEx = 1,
        
        /// <summary>
        /// The data structure contains receipt header attributes. See also the IOICECRHeaderLine interface (legacy only).
        /// </summary>
        ecrdtHeader = 2,
        
        /// <summary>
        /// The data structure contains receipt footer attributes. See also the IOICECRHeaderLine interface (legacy only).
        /// </summary>
        ecrdtFooter = 3,
        
        /// <summary>
        /// The data structure contains cashier attributes. See also the IOICECRCashier interface (legacy only).
        /// </summary>
        ecrdtCashier = 4,
        
        /// <summary>
        /// The data structure contains HALOs. See also the IOICECRHALO interface (legacy only).
        /// </summary>
        ecrdtHALO = 5,
        
        /// <summary>
        /// The data structure contains discounts. See also the IOICECRDiscounts interface (legacy only).
        /// </summary>
        ecrdtDiscounts = 6,
        
        /// <summary>
        /// The data structure contains department attributes. See also the IOICECRDepartment interface (legacy only).
        /// </summary>
        ecrdtDepartment = 7,
        
        /// <summary>
        /// The data structure contains PLU attributes. See also the IOICECRPLU interface (legacy only).
        /// </summary>
        ecrdtPLU = 8,
        
        /// <summary>
        /// The data structure contains PLUShortcuts. These are department and PLU attibutes mapped to the computer keyboard keys. See also the IOICECRPLUShortcut interface
        /// </summary>
        ecrdtPLUShortcuts = 9,
        
        /// <summary>
        /// The data structure contains the status of the tax rates module. See TaxRatesStatus property.
        /// </summary>
        ecrdtTaxRates = 10,
        
        /// <summary>
        /// The data structure contains the date and time result by the GetStatus method.
        /// </summary>
        ecrdtDateTime = 11,
        
        /// <summary>
        /// The data structure contains the UniqueID string by the GetStatus method.
        /// </summary>
        ecrdtUniqueID = 12,
        
        /// <summary>
        /// The data structure contains the Tax Payer ID string by the GetStatus method.
        /// </summary>
        ecrdtTaxPayerID = 13,
        
        /// <summary>
        /// The data structure contains the Cash Register name and the product version by the GetStatus method.
        /// </summary>
        ecrdtECRNumber = 14,
        
        /// <summary>
        /// The data structure contains cashier printouts by the GetStatus method. See also the IOICECRCashReport interface.
        /// </summary>
        ecrdtCashReport = 15,
        
        /// <summary>
        /// The data structure contains extended cashier printouts by the GetStatus method. See also the IOICECRCashReportEx interface.
        /// </summary>
        ecrdtCashReportEx = 16,
        
        /// <summary>
        /// The data structure contains extended cashier printouts by the GetStatus method. See also the IOICECRCashReportExEx interface.
        /// </summary>
        ecrdtCashReportExEx = 17,
        
        /// <summary>
        /// The data structure contains cashier sales by the GetStatus method. See also the IOICECRCashierSale interface.
        /// </summary>
        ecrdtCashierSale = 18,
        
        /// <summary>
        /// The data structure contains extended cashier sales by the GetStatus method. See also the IOICECRCashierSaleEx interface.
        /// </summary>
        ecrdtCashierSaleEx = 19,
        
        /// <summary>
        /// The data structure contains extended cashier sales by the GetStatus method. See also the IOICECRCashierSaleExEx interface.
        /// </summary>
        ecrdtCashierSaleExEx = 20,
        
        /// <summary>
        /// The data structure contains department sales by the GetStatus method. See also the IOICECRDepartmentSale interface.
        /// </summary>
        ecrdtDepartmentSale = 21,
        
        /// <summary>
        /// The data structure contains PLU sales by the GetStatus method. See also the IOICECRPLUSale interface.
        /// </summary>
        ecrdtPLUSale = 22,
        
        /// <summary>
        /// The data structure contains daily report by the GetStatus method. See also the IOICECRDailyReport interface.
        /// </summary>
        ecrdtDailyReport = 23,
        
        /// <summary>
        /// The data structure contains the last fiscal report by the GetStatus method. See also the IOICECRLastFiscalReport interface.
        /// </summary>
        ecrdtLastFiscalReport = 24,
        
        /// <summary>
        /// The data structure contains periodic report by the GetStatus method. See also the IOICECRPeriodicalReport interface.
        /// </summary>
        ecrdtPeriodicalReport = 25,
        
        /// <summary>
        /// The data structure contains periodic summary report by the GetStatus method. See also the IOICECRPeriodicalSummaryReport interface.
        /// </summary>
        ecrdtPeriodicalSummaryReport = 26,
        
        /// <summary>
        /// The data structure contains packing report by the GetStatus method. See also the IOICECRPackingReport interface.
        /// </summary>
        ecrdtPackingReport = 27,
        
        /// <summary>
        /// The data structure contains the version by the GetStatus method. See the Version property.
        /// </summary>
        ecrdtVersion = 28,
        
        /// <summary>
        /// The data structure contains receipt report by the GetStatus method. See also the IOICECRReceiptReport interface.
        /// </summary>
        ecrdtReceiptReport = 29,
        
        /// <summary>
        /// The data structure contains extended receipt report by the GetStatus method. See also the IOICECRReceiptReportEx interface.
        /// </summary>
        ecrdtReceiptReportEx = 30,
        
        /// <summary>
        /// The data structure contains hourly report by the GetStatus method. See also the IOICECRHourlyReport interface.
        /// </summary>
        ecrdtHourlyReport = 31,
        
        /// <summary>
        /// The data structure contains status contents by the GetStatus method. See also the IOICECRStatus interface.
        /// </summary>
        ecrdtStatus = 32,
        
        /// <summary>
        /// The data structure contains linked codes by the GetStatus method. See also the IOICECRLinkedCodes interface.
        /// </summary>
        ecrdtLinkedCodes = 33,
        
        /// <summary>
        /// The data structure contains the last used discount card by the GetStatus method.
        /// </summary>
        ecrdtDiscountCard = 34,
        
        /// <summary>
        /// The data structure contains the last fiscal receipt number.
        /// </summary>
        ecrdtReceiptNumber = 35,
        
        /// <summary>
        /// The data structure contains the PLU changes by the GetStatus method. See also the IOICECRPLUChange interface.
        /// </summary>
        ecrdtPLUChange = 36,
        
        /// <summary>
        /// The data structure contains extended daily report by the GetStatus method. See also the IOICECRDailyReportEx interface.
        /// </summary>
        ecrdtDailyReportEx = 37,
        
        /// <summary>
        /// The data structure contains extended periodic report by the GetStatus method. See also the IOICECRPeriodicalReportEx interface.
        /// </summary>
        ecrdtPeriodicalReportEx = 38,
        
        /// <summary>
        /// The data structure contains extended periodic summary report by the GetStatus method. See also the IOICECRPeriodicalSummaryReportEx interface.
        /// </summary>
        ecrdtPeriodicalSummaryReportEx = 39,
        
        /// <summary>
        /// The data structure contains extended tax rates contents by the GetStatus method. See also the IOICECRTaxRatesEx interface.
        /// </summary>
        ecrdtTaxRatesEx = 40,
        
        /// <summary>
        /// The data structure contains extended UniqueID by the GetStatus method. See also the IOICECRUniqueIDEx interface.
        /// </summary>
        ecrdtUniqueIDEx = 41,
        
        /// <summary>
        /// The data structure contains new flags to be set in the corresponding FlagsNew of a method.
        /// </summary>
        ecrdtFlagsNew = 42,
        
        /// <summary>
        /// The data structure contains the alerts by the GetStatus method.
        /// </summary>
        ecrdtAlerts = 43,
        
        /// <summary>
        /// The data structure contains service menu by the GetStatus method.
        /// </summary>
        ecrdtMenu = 44,
        
        /// <summary>
        /// The data structure contains extended cashier attributes. See also the IOICECRCashierEx interface.
        /// </summary>
        ecrdtCashierEx = 45,
        
        /// <summary>
        /// The data structure contains cashier role attributes. See also the IOICECRCashierRole interface.
        /// </summary>
        ecrdtCashierRole = 46,
        
        /// <summary>
        /// The data structure contains discounts. See also the IOICECRDiscount interface.
        /// </summary>
        ecrdtDiscount = 47,
        
        /// <summary>
        /// The data structure contains PLU list by the GetStatus and PLUProgramming methods. See also the IOICECRPLUList interface.
        /// </summary>
        ecrdtPLUList = 48,
        
        /// <summary>
        /// The data structure contains extended PLU attributes by the GetStatus and PLUProgramming methods. See also the IOICECRPLUEx interface.
        /// </summary>
        ecrdtPLUEx = 49,
        
        /// <summary>
        /// The data structure contains unit name by the GetStatus method. See also the IOICECRPLUUnit interface.
        /// </summary>
        ecrdtPLUUnit = 50,
        
        /// <summary>
        /// The data structure contains packed PLU by the GetStatus and PLUProgramming methods. See also the IOICECRPLUListItem interface.
        /// </summary>
        ecrdtPLUListItem = 51,
        
        /// <summary>
        /// The data structure contains extended PLU shortcuts by the GetStatus and PLUProgramming methods. See also the IOICECRPLUShortcutEx interface.
        /// </summary>
        ecrdtPLUShortcutsEx = 52,
        
        /// <summary>
        /// The data structure contains cashier printouts by the GetStatus method. See also the IOICECRCashReportNew interface.
        /// </summary>
        ecrdtCashReportNew = 53,
        
        /// <summary>
        /// The data structure contains extended receipt header attributes. See also the IOICECRHeaderLineEx interface (legacy only).
        /// </summary>
        ecrdtHeaderEx = 54,
        
        /// <summary>
        /// The data structure contains cashier sales by the GetStatus method. See also the IOICECRCashierSaleNew interface.
        /// </summary>
        ecrdtCashierSaleNew = 55,
        
        /// <summary>
        /// The data structure contains EUR Exchange Rate. See also the IOICECREURExchangeRate interface.
        /// </summary>
        ecrdtEURExchangeRate = 56,
        
        /// <summary>
        /// The data structure contains settings of the Network Services. See also the IOICECRNetworkSettings interface.
        /// </summary>
        ecrdtNetworkSettings = 57,
        
        /// <summary>
        /// The data structure contains settings of the Network Services. See also the IOICECRNetworkServices interface.
        /// </summary>
        ecrdtNetworkServices = 58,
        
        /// <summary>
        /// The data structure contains receipt report by the GetStatus method. See also the IOICECRReceiptReportNew interface.
        /// </summary>
        ecrdtReceiptReportNew = 59,
        
        /// <summary>
        /// The data structure contains settings of the FTP Mnager. See also the IOICECRFTPManagerSettings interface.
        /// </summary>
        ecrdtFTPManagerSettings = 60,
        
        /// <summary>
        /// The data structure contains settings of the FTP Manager. See also the IOICECRFTPManagerSettings interface.
        /// </summary>
        ecrdtFTPManagerOptions = 61,
        
        /// <summary>
        /// The data structure contains read short message. See also the IOICECRShortMessages interface.
        /// </summary>
        ecrdtShortMessages = 62,
        
        /// <summary>
        /// The data structure contains cashier role attributes. See also the IOICECRCashierRoleEx interface.
        /// </summary>
        ecrdtCashierRoleEx = 63,
        
        /// <summary>
        /// The data structure contains receipt report by the GetStatus method. See also the IOICECRReceiptReportNew2 interface.
        /// </summary>
        ecrdtReceiptReportNew2 = 64,
        
        /// <summary>
        /// The data structure contains cashier sales by the GetStatus method. See also the IOICECRCashierSaleNew2 interface.
        /// </summary>
        ecrdtCashierSaleNew2 = 65,
        
        /// <summary>
        /// The data structure contains cashier printouts by the GetStatus method. See also the IOICECRCashReportNew2 interface.
        /// </summary>
        ecrdtCashReportNew2 = 66,
        
        /// <summary>
        /// The data structure contains clerk attributes. See also the IOICECRClerk interface.
        /// </summary>
        ecrdtClerk = 67,
        
        /// <summary>
        /// The data structure contains clerk sales by the GetStatus method. See also the IOICECRClerkSale interface.
        /// </summary>
        ecrdtClerkSale = 68,
        
        /// <summary>
        /// The data structure contains payment forms. See also the IOICECRPaymentForms interface.
        /// </summary>
        ecrdtPaymentForms = 69,
        
        /// <summary>
        /// The data structure contains order status attributes. This structure is returned by the second version of the GetStatus method. See also the IOICECROrder interface.
        /// </summary>
        ecrdtOrder = 70,
        
        /// <summary>
        /// These two values have no documented data structure here.
        /// </summary>
        ecrdtReset = 71,
        
        ecrdtTest = 72,
        
        /// <summary>
        /// The data structure contains extended order status attributes. This structure is returned by the second version of the GetStatus method. See also the IOICECROrderEx interface.
        /// </summary>
        ecrdtOrderEx = 73,
        
        /// <summary>
        /// Follows ecrdtFlagsNew (42) as a later flags set.
        /// </summary>
        ecrdtFlagsNewEx = 74,
        
        /// <summary>
        /// The data structure contains currency change attributes. This structure is returned by the first version of the GetStatus method. See also the IOICECRCurrencyChange interface.
        /// </summary>
        ecrdtCurrencyChange = 75,
        
        /// <summary>
        /// The data structure contains currency change flags. This structure is returned by the first version of the GetStatus method.
        /// </summary>
        ecrdtCurrencyChangePrintMode = 76,
        
        /// <summary>
        /// The data structure contains payment forms. See also the IOICECRPaymentFormsEx interface.
        /// </summary>
        ecrdtPaymentFormsEx = 77,
        
        /// <summary>
        /// The data structure contains stocktaking report by the GetStatus method. See also the IOICECRStocktakingReport interface.
        /// </summary>
        ecrdtStocktakingReport = 78,
        
        /// <summary>
        /// The data structure contains periodic report by the GetStatus method. See also the IOICECRPeriodicalReportEC interface.
        /// </summary>
        ecrdtPeriodicalReportEC = 79,
        
        /// <summary>
        /// The data structure contains electronic copy by date. See also the IOICECREcopyByDate interface.
        /// </summary>
        ecrdtECopyByDate = 80,
        
        /// <summary>
        /// The data structure contains electronic copy by document number contents. See also the IOICECREcopyByNumber interface.
        /// </summary>
        ecrdtECopyByNumber = 81,
        
        /// <summary>
        /// The data structure contains electronic copy by file name contents. See also the IOICECREcopyByFileName interface.
        /// </summary>
        ecrdtECopyByFileName = 82,
        
        /// <summary>
        /// The data structure containing the option and its value. See also the IOICECROption interface (3.11.0).
        /// </summary>
        ecrdtOption = 83,
        
        /// <summary>
        /// The data structure containing the PLU description. See also the IOICECRPLUDescription interface (3.11.0).
        /// </summary>
        ecrdtPLUDescription = 84,
        
        /// <summary>
        /// The data structure containing the payout description. See also the IOICECRPayoutDescription interface (3.14.0).
        /// </summary>
        ecrdtPayoutDescription = 85,
        
        /// <summary>
        /// The data structure containing the time service hours. See also the IOICECRTimeService interface (3.21.0).
        /// </summary>
        ecrdtTimeService = 86,
        
        /// <summary>
        /// The data structure containing the time service hour. See also the IOICECRTimeServiceItem interface (3.21.0).
        /// </summary>
        ecrdtTimeServiceItem = 87,
        
        /// <summary>
        /// The deprecated data structure containing the bus service hours. See also the IOICECRBusService interface (3.21.0).
        /// </summary>
        ecrdtBusService = 88,
        
        /// <summary>
        /// The deprecated data structure containing the bus stops. See also the IOICECRBusStop interface (3.21.0).
        /// </summary>
        ecrdtBusStop = 89,
        
        /// <summary>
        /// The data structure containing the bus service hours. See also the IOICECRBusService interface (3.21.0).
        /// </summary>
        ecrdtBusPriceList = 90,
        
        /// <summary>
        /// The deprecated data structure containing the bus stop price list. See also the IOICECRBusStopPriceList interface (3.21.0).
        /// </summary>
        ecrdtBusStopPriceList = 91,
        
        /// <summary>
        /// The data structure contains receipt report by the GetStatus method. See also the IOICECRReceiptReportNew3 interface.
        /// </summary>
        ecrdtReceiptReportNew3 = 92,
        
        /// <summary>
        /// The data structure contains EU taxes. See also the IOICECRPLUEx2 interface.
        /// </summary>
        ecrdtPLUEx2 = 93,
        
        /// <summary>
        /// The data structure contains ANAL flag. See also the IOICECRPLUEx3 interface.
        /// </summary>
        ecrdtPLUEx3 = 94,
        
        /// <summary>
        /// The data structure contains amount and number of discounts/markups. See also the IOICECRDiscountEx interface.
        /// </summary>
        ecrdtDiscountEx = 95,
        
        /// <summary>
        /// The data structure contains PLU shortcuts. See also the IOICECRPLUShortcutNew interface.
        /// </summary>
        ecrdtPLUShortcutsNew = 96,
        
        /// <summary>
        /// The data structure contains Linked Codes. See also the IOICECRLinkedCodesEx interface.
        /// </summary>
        ecrdtLinkedCodesEx = 97,
        
        /// <summary>
        /// The data structure contains a non fiscal printout header. See also the IOICECRNonFiscalPrintoutHeader interface.
        /// </summary>
        ecrdtNonFiscalPrintoutHeader = 98,
        
        /// <summary>
        /// The data structure contains a non fiscal printout line. See also the IOICECRNonFiscalPrintoutLine interface.
        /// </summary>
        ecrdtNonFiscalPrintoutLine = 99,
        
        /// <summary>
        /// The data structure contains cashier printouts by the GetStatus method. See also the IOICECRCashReportNew3 interface.
        /// </summary>
        ecrdtCashReportNew3 = 100,
        
        /// <summary>
        /// The data structure contains cashier sales by the GetStatus method. See also the IOICECRCashierSaleNew3 interface.
        /// </summary>
        ecrdtCashierSaleNew3 = 101,
        
        /// <summary>
        /// The data structure contains a receipt or on-line receipt header. See also the IOICECRReceipt interface.
        /// </summary>
        ecrdtReceipt = 102,
        
        /// <summary>
        /// The data structure contains department header attributes. See also the IOICECRDepartment interface (legacy only).
        /// </summary>
        ecrdtHeaderGr = 103,
        
        /// <summary>
        /// The data structure contains the last fiscal report by the GetStatus method. See also the IOICECRLastFiscalReportEx interface.
        /// </summary>
        ecrdtLastFiscalReportEx = 104,
        
        /// <summary>
        /// The data structure contains electronic copy by period number contents. See also the IOICECREcopyByReportNumber interface.
        /// </summary>
        ecrdtECopyByReportNumber = 105,
        
        /// <summary>
        /// The data structure contains the Fiscal Memory Info by the GetStatus method. See also the IOICECRFiscalMemoryInfo interface.
        /// </summary>
        ecrdtFiscalMemoryInfo = 106,
        
        /// <summary>
        /// The data structure contains periodic report by the GetStatus method. See also the IOICECRPeriodicalReportEC1 interface.
        /// </summary>
        ecrdtPeriodicalReportEC1 = 107,
        
        /// <summary>
        /// The data structure containing the PLU description. See also the IOICECRPLUDescription interface (3.12.0).
        /// </summary>
        ecrdtPLUDescriptionEx = 108,
        
        /// <summary>
        /// The data structure containing the bus stops. See also the IOICECRBusStopEx interface (3.25.0).
        /// </summary>
        ecrdtBusStopEx = 109,
        
        /// <summary>
        /// The data structure containing the bus line. See also the IOICECRBusLine interface (3.25.0).
        /// </summary>
        ecrdtBusLine = 110,
        
        /// <summary>
        /// The data structure containing the bus line stop. See also the IOICECRBusLineStop interface (3.25.0).
        /// </summary>
        ecrdtBusLineStop = 111,
        
        /// <summary>
        /// The data structure containing the bus line price list. See also the IOICECRBusLinePriceList interface (3.25.0).
        /// </summary>
        ecrdtBusLinePriceList = 112,
        
        /// <summary>
        /// The data structure contains VAT deinition changes. See also the IOICECRBusServiceReport interface.
        /// </summary>
        ecrdtBusServiceReport = 113,
        
        /// <summary>
        /// The data structure contains Linked Codes. See also the IOICECRLinkedCodesEx interface.
        /// </summary>
        ecrdtLinkedCodesEx2 = 114,
        
        /// <summary>
        /// The data structure contains the Fiscal Memory Info by the GetStatus method. See also the IOICECRFiscalMemoryInfoEx interface.
        /// </summary>
        ecrdtFiscalMemoryInfoEx = 115,
        
        /// <summary>
        /// The data structure containing the time service hour. See also the IOICECRTimeServiceItemEx interface.
        /// </summary>
        ecrdtTimeServiceItemEx = 116,
        
        /// <summary>
        /// The data structure contains extended UniqueID by the GetStatus method. See also the IOICECRUniqueIDEx2 interface.
        /// </summary>
        ecrdtUniqueIDEx2 = 117,
        
        /// <summary>
        /// The data structure containing the DHCPClient. See also the IOICECRDHCPClient interface.
        /// </summary>
        ecrdtDHCPClient = 118,
        
        /// <summary>
        /// The data structure containing the EMailConfiguration. See also the IOICECREMailConfiguration interface.
        /// </summary>
        ecrdtEMailConfiguration = 119,
        
        /// <summary>
        /// The data structure contains extended status flags. See also the IOICECRStatusEx interface.
        /// </summary>
        ecrdtStatusEx = 120,
        
        /// <summary>
        /// The data structure contains payment forms. See also the IOICECRPaymentFormsEx2 interface.
        /// </summary>
        ecrdtPaymentFormsEx2 = 121,
    }
    /// <summary>
    /// Types of cash registers possible to access via OICECRLib API.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("BD851D19-27FF-42A4-B760-F5702E932BB6")]
    public enum OICECRDeviceType {
        
        /// <summary>
        /// The ecrdt prefix is also used by OICECRDataType and OICECRDiscountType, so always
        /// qualify these names with the enum type.
        /// </summary>
        ecrdtCommDevice = 0,
        
        ecrdtTAPIDevice = 1,
        
        ecrdtOICCommHubDevice = 2,
        
        ecrdtTCPDevice = 3,
        
        ecrdtUDPDevice = 4,
    }
    /// <summary>
    /// The discount card manager. The AddDiscount method allows to add a discount to the list. The Discount variable allows to specify the discount is a percentage discount (if Discount &gt; 0; this value is a percentage with an accuracy up to 2 decimal places), or - amount discount (if Discount &lt; 0; this value is an amount with an accuracy up to 2 decimal places). The DeleteDiscount method allows to delete the discount defined by value of the i index from the list. The ClearDiscounts method removes all discounts from the list.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9E296175-C0DA-491B-9411-464DEB7592B7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OICECRDiscountCardClass : OICECRLib.IOICECRDiscountCard, OICECRLib.OICECRDiscountCard {
        /// <summary>
        /// The sign of Discount picks the kind: 12.5 means a 12.50 percent discount and -5 means an
        /// amount discount of 5.00. Both are meant to carry at most two decimal places, while the
        /// CURRENCY marshalling keeps four, so round to two before calling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool AddDiscount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal Discount);

        /// <summary>
        /// i is an index into the list built by AddDiscount.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteDiscount([System.Runtime.InteropServices.InAttribute()] int i);

        /// <summary>
        /// Empties the list built by AddDiscount; a false result means the call failed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ClearDiscounts();
    }
    /// <summary>
    /// The discount manager. The Reset method allows to reset the discount data.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F02604B8-01C2-4EF1-A47B-75A2FAA66424")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OICECRDiscountClass : OICECRLib.IOICECRDiscount, OICECRLib.OICECRDiscount {
        /// <summary>
        /// DispId 213 is far from the numbering of the other classes; it must stay as the type
        /// library defines it, because late-bound callers find the method by this number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
    }
    /// <summary>
    /// Disocunt type affects several of discount and markup properties and its state changes when certain discount and markup property values are modified.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("450D4E77-EABE-4B38-90B5-936F3F809307")]
    public enum OICECRDiscountType {
        
        ecrdtStdPercentageDiscount = 0,
        
        ecrdtMaxPercentageDiscount = 1,
        
        ecrdtStdPercentageMarkUp = 2,
        
        ecrdtMaxPercentageMarkUp = 3,
        
        ecrdtStdAmountDiscount = 4,
        
        ecrdtMaxAmountDiscount = 5,
        
        ecrdtStdAmountMarkUp = 6,
        
        ecrdtMaxAmountMarkUp = 7,
        
        ecrdtPercentage = 8,
        
        ecrdtAmount = 9,
        
        /// <summary>
        /// From here the values restart at 0. ecrdtUnused through ecrdtTotalAmountMarkUp reuse the
        /// numbers 0 to 12 of the names above, so a stored value cannot tell which of the two sets
        /// it came from.
        /// </summary>
        ecrdtUnused = 0,
        
        ecrdtPercentageDiscount = 1,
        
        ecrdtAmountDiscount = 2,
        
        ecrdtPercentageMarkUp = 3,
        
        ecrdtAmountMarkUp = 4,
        
        ecrdtItemPercentageDiscount = 5,
        
        ecrdtTotalPercentageDiscount = 6,
        
        ecrdtItemAmountDiscount = 7,
        
        ecrdtTotalAmountDiscount = 8,
        
        ecrdtItemPercentageMarkUp = 9,
        
        ecrdtTotalPercentageMarkUp = 10,
        
        ecrdtItemAmountMarkUp = 11,
        
        ecrdtTotalAmountMarkUp = 12,
    }
    /// <summary>
    /// The manager of cash register discounts. The Add method allows to add a discount or a markup of DiscountType to the list. Value allows to specify a discount amount or percentage, and Info - an additional information. The Delete method allows to delete a discount defined by value of the index i from the list. The Clear method removes all discounts from the list. The FindFirst method allows to find a discount or a markup of DiscountType in the list. In case of a valid discount (markup) is found, the FindFirst method returns the pointer to the discount (markup), otherwise it returns 0. When FindFirst is called, the list of discounts and markups is scanned from the first one. The FindNext method continues scanning from where it was stopped. The method returns the pointer as is the case of FindFirst, except from scanning continues from the current position, and not from the start.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1ACFA5AB-29F1-4809-92BF-C3B56ACA861B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OICECRDiscountsClass : OICECRLib.IOICECRDiscounts, OICECRLib.OICECRDiscounts {
        /// <summary>
        /// DiscountType is a plain int, so the compiler does not check it against
        /// OICECRDiscountType; cast the enum member to int. Value is marshalled as a COM CURRENCY,
        /// which holds four decimal places, so 12.34567 reaches the register rounded to four places
        /// and values outside the CURRENCY range fail on conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.InAttribute()] int DiscountType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal Value, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Info);

        /// <summary>
        /// i is an index into the list built by Add.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([System.Runtime.InteropServices.InAttribute()] int i);

        /// <summary>
        /// Removes every entry added with Add; a scan begun with FindFirst should be restarted
        /// afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();

        /// <summary>
        /// When no discount or markup of DiscountType is in the list, FindFirst returns 0, which
        /// arrives here as a null reference, so check for null before using the result. Each call
        /// restarts the scan from the first entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern OICECRLib.OICECRDiscount FindFirst([System.Runtime.InteropServices.InAttribute()] int DiscountType);

        /// <summary>
        /// Continues from the position left by the last FindFirst or FindNext and returns null in
        /// the same way when nothing more matches. Looping until null visits each match once,
        /// provided the list is not changed in between.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern OICECRLib.OICECRDiscount FindNext();
    }
    /// <summary>
    /// Types of displays possible to access via OICECRLib API.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("CB295183-CB3C-40FC-80B9-F7CD9967DAA1")]
    public enum OICECRDisplayFlags {
        
        /// <summary>
        /// Single bits; 3 means both displays.
        /// </summary>
        ecrdfClientDisplay2x16 = 1,
        
        ecrdfServiceDisplay2x16Or4x22 = 2,
    }
    /// <summary>
    /// Types of copy operation are possible when retrieving an electronic journal via OICECRLib API.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("CA629651-1201-4B7B-A2C4-8AE927A6BA4B")]
    public enum OICECRECopyOperation {
        
        /// <summary>
        /// ecrecoOpen and ecrecoClose mark the two ends of an electronic copy operation.
        /// </summary>
        ecrecoOpen = 0,
        
        ecrecoClose = 1,
    }
    /// <summary>
    /// Codes of errors that can occur in the OICECRLib. The ErrorCode property sets to one of those values after a method returned false (for LastError of CRError type). This property allows to define the reason of an error.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("A06289B4-D054-4B23-97D3-FE55354FB928")]
    public enum OICECRErrorCode {
        
        /// <summary>
        /// Library error codes start at 10000 so they are kept apart from small codes; the
        /// ErrorCode property holds one of these after a method returns false.
        /// </summary>
        ecrecUnknownDataType = 10000,
        
        ecrecConnectFailed = 10001,
        
        ecrecDisconnectFailed = 10002,
        
        ecrecCreatePacketFailed = 10003,
        
        ecrecModeSwitchFailed = 10004,
        
        ecrecUnknownRecordType = 10005,
        
        ecrecNotSupported = 10006,
        
        ecrecUnknownDeviceType = 10007,
        
        ecrecInvalidResetToPerform = 10008,
        
        ecrecErrorLoadingPacketDefinitionsFile = 10009,
        
        ecrecErrorLoadingHeaderBitmap = 10010,
        
        ecrecHeaderBitmapIsEmpty = 10011,
        
        ecrecInvalidHeaderBitmapData = 10012,
    }
    /// <summary>
    /// Types of flow controls. Are used when establishing communication connections between a computer and a cash register.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("7DA3CC50-83C9-463A-B567-1278E4AB8316")]
    public enum OICECRFlowControl {
        
        /// <summary>
        /// Set to the same flow control as the register's port; the two ends must agree for data to
        /// pass.
        /// </summary>
        ecrfcNone = 0,
        
        ecrfcXON_XOFF = 1,
        
        ecrfcRTS_CTS = 2,
    }
    /// <summary>
    /// The HALO manager. The Add method allows to increment the HALO by Value. The Delete method allows to delete the HALO defined by value of the index i from the list. The Clear method removes all HALOs from the list.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4AB4D287-C340-40A8-822D-1F4C7874C263")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OICECRHALOClass : OICECRLib.IOICECRHALO, OICECRLib.OICECRHALO {
        /// <summary>
        /// Value is marshalled as a COM CURRENCY with four decimal places; a false result means the
        /// call failed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal Value);

        /// <summary>
        /// i is an index into the list built by Add.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([System.Runtime.InteropServices.InAttribute()] int i);

        /// <summary>
        /// DispId 2 comes before Add and Delete here, unlike the other managers; keep the numbers
        /// as the type library defines them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();
    }
    /// <summary>
    /// Receipt or fiscal report header attributes. Are used in the Add method of the HeaderEx object.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("EB60EB09-7C16-4486-8763-755DA60C424C")]
    public enum OICECRHeaderLineAttr {
        
        /// <summary>
        /// Single bits; ecrhlCentered | ecrhlDoubleWidth gives 3 for a centred double-width line.
        /// </summary>
        ecrhlCentered = 1,
        
        ecrhlDoubleWidth = 2,
    }
    /// <summary>
    /// Some attributes of cash registers. Can be returned by the GetStatus method, <b>KeyboardFlags</b> property of the Header object, and the <b>SetKeyboardFlags</b> method. <b>Tip:</b> To call the SetKeyboardFlags method, use <b>OICECRKeyboardFlags.</b>
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("E88FF05D-BF2D-4815-8209-CF0DA1EE398B")]
    public enum OICECRKeyboardFlags {
        
        /// <summary>
        /// These are single bits meant to be combined with bitwise OR, for example
        /// ecrkfCodeKeysOnly | ecrkfNeedsKeyTOTAL gives 5.
        /// </summary>
        ecrkfCodeKeysOnly = 1,
        
        ecrkfDepartmentKeysOnly = 2,
        
        ecrkfNeedsKeyTOTAL = 4,
        
        ecrkfPLUChangesLocked = 8,
    }
    /// <summary>
    /// Types of Linked Codes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("889D4EEF-7B34-4A09-A08C-F2ACC71BCD6D")]
    public enum OICECRLinkType {
        
        /// <summary>
        /// 0 and 1 are the only link types defined.
        /// </summary>
        ecrltExternal = 0,
        
        ecrltInternal = 1,
    }
    /// <summary>
    /// Some attributes of cash registers. Can be returned by the <b>KeyboardFlags</b> property of <b>Header</b> object.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("02308297-7444-43FD-9152-382E41ABA79E")]
    public enum OICECRMapFlags {
        
        /// <summary>
        /// Single bits; 3 means both.
        /// </summary>
        ecrmfPCOnUSB = 1,
        
        ecrmfPC2OnUSB = 2,
    }
    /// <summary>
    /// Some miscellaneous attributes of cash registers. Can be returned by the <b>FlagsNew</b> property of the <b>Status</b> object. <b>Tip:</b> To call the SetFlagsNew method, use <b>OICECRMiscFlags.</b>
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("D07C9BDA-81EF-49CC-96D2-2E922BFA59DB")]
    public enum OICECRMiscFlags {
        
        /// <summary>
        /// Each value is a single bit, so several options combine with bitwise OR, for example
        /// ecrftCheckDrawer | ecrftOnline gives 5. The enum has no Flags attribute, so ToString of
        /// a combination prints the number rather than the names.
        /// </summary>
        ecrftCheckDrawer = 1,
        
        ecrftTestEANCodes = 2,
        
        ecrftOnline = 4,
        
        ecrftEFTService = 8,
        
        ecrftPCBeforeDailyReport = 16,
        
        ecrftNoPLUTurnoverControl = 32,
        
        ecrftOnlineBufferOverwrite = 64,
        
        ecrftNoTurnoverOverflowControl = 128,
        
        ecrftNoDiscountsFromCard = 256,
        
        ecrftChiefKey = 512,
        
        ecrftOtherKeys = 1024,
        
        ecrftPaswords = 2048,
        
        ecrftModemPasword = 4096,
        
        ecrftPCPasword = 8192,
        
        ecrftPLUFromPC = 16384,
        
        ecrftPLUSaleToPC = 32768,
        
        ecrftCheckQuantities = 65536,
        
        ecrftCheckSaleAmount = 131072,
        
        ecrftCheckSaleLimit = 262144,
        
        ecrftCheckOnLineBufferLimit = 524288,
        
        ecrftTwoPLUCodes = 1048576,
        
        ecrftCashierShiftReports = 2097152,
        
        ecrftFTPProgrammingOnly = 4194304,
        
        ecrftDailyReportControl = 8388608,
        
        /// <summary>
        /// The highest bit used here is 1 shl 24.
        /// </summary>
        ecrftReceiptsDatabase = 16777216,
    }
    /// <summary>
    /// The type of the next data record. Is returned by the GetStatus method (legacy only). In reality a value of this type is returned by the <b>NextRec</b> property, which is changed after a call to the GetStatus or the <b>OpenPreviousRec</b> method and returns a type of the next data record. Assume the pointer is at a boundary between two data records, and then user opens the next record. The <b>NextRec</b> property shows the type of the record, which is currently under the pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("0D791E7B-09DD-4DBF-9651-25E8B2836BE5")]
    public enum OICECRNextRecordType {
        
        /// <summary>
        /// After GetStatus or OpenPreviousRec the NextRec property holds one of these values,
        /// naming the record now under the pointer.
        /// </summary>
        ecrnrSaleRec = 0,
        
        ecrnrResetRec = 1,
        
        ecrnrTaxChangeRec = 2,
        
        ecrnrSaleSummaryRec = 3,
        
        ecrnrReceiptItem = 4,
        
        ecrnrReceiptSummary = 5,
        
        ecrnrReceiptDiscountCard = 6,
        
        ecrnrHeaderChangeRec = 7,
        
        ecrnrCurrencyChangeDeclarationRec = 8,
        
        ecrnrCurrencyChangeRec = 9,
        
        ecrnrOrderHeaderRec = 10,
        
        ecrnrOrderItemRec = 11,
        
        ecrnrInitialCurrencyRec = 12,
        
        ecrnrStocktakingHeaderRec = 13,
        
        ecrnrStocktakingItemRec = 14,
        
        ecrnrECopyClose = 15,
        
        ecrnrECopyOpen = 16,
        
        ecrnrECopyEvent = 17,
        
        ecrnrECopyRec = 18,
    }
    /// <summary>
    /// Non fiscal printout lines. The Add method allows to add a non fiscal printout line into the list.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("76D2E453-52A9-48E0-A32D-790476530640")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OICECRNonFiscalPrintoutLinesClass : OICECRLib.IOICECRNonFiscalPrintoutLines, OICECRLib.OICECRNonFiscalPrintoutLines {
        /// <summary>
        /// Each of the four text parameters is paired with its own flags int, in that order, and
        /// all nine arguments are positional, so swapping a text and its flags still compiles but
        /// sends wrong data. Strings go as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.InAttribute()] int LineId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Parameter1, [System.Runtime.InteropServices.InAttribute()] int Parameter1Flags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Parameter2, [System.Runtime.InteropServices.InAttribute()] int Parameter2Flags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Parameter3, [System.Runtime.InteropServices.InAttribute()] int Parameter3Flags, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Parameter4, [System.Runtime.InteropServices.InAttribute()] int Parameter4Flags);

        /// <summary>
        /// i is an index into the lines added with Add.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Delete([System.Runtime.InteropServices.InAttribute()] int i);

        /// <summary>
        /// DispId 6 skips 5; keep it as the type library defines it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Clear();
    }
    /// <summary>
    /// Attributes of a PLU.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("A615CCBE-8618-42FC-B4FD-255EB40C60E0")]
    public enum OICECRPLUAttributes {
        
        /// <summary>
        /// Indicates the PLU has variable price different from zero.
        /// </summary>
        ecrpaPriceOpen = 1,
        
        /// <summary>
        /// Indicates the PLU has fixed price different from zero.
        /// </summary>
        ecrpaPriceFixed = 2,
        
        /// <summary>
        /// With ecrpaPriceOpen and ecrpaPriceFixed these are single bits combined with bitwise OR.
        /// </summary>
        ecrpaAutoRepeat = 4,
        
        ecrpaSingleSale = 8,
    }
    /// <summary>
    /// Types of PLU (register goods).
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("A5F7E1EF-703A-4C92-93CB-FC3E365596C6")]
    public enum OICECRPLUType {
        
        /// <summary>
        /// The ecrpt prefix is also used by OICECRParity; qualify with the enum type.
        /// </summary>
        ecrptPLU = 0,
        
        ecrptDepartment = 1,
        
        ecrptPacking = 2,
    }
    /// <summary>
    /// The PPP connection methods. <b>0</b> means <b>OICECRLib</b> should connect using the links, but it should not take into account the remote peer capabilities. In this case it is necessary for the remote peer to be aware either the link is of PPP type or not. <b>1</b> means that a PPP link should be opened to make a connection and the remote peer capabilities should then be evaluated.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("07A83CEE-C922-45B3-9644-7D34B2AA628C")]
    public enum OICECRPPPConnectFlags {
        
        /// <summary>
        /// 0 connects without checking the remote peer, so the peer must already know whether the
        /// link is PPP; 1 opens a PPP link and then evaluates the peer's capabilities.
        /// </summary>
        ecrcoUsePPPConnection = 0,
        
        ecrcoUsePPPNegotiation2 = 1,
    }
    /// <summary>
    /// Types of parity. Are used when establishing communication connection between a computer with cash registers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("E98F4832-6455-4C22-A3ED-D58E2ECF4B21")]
    public enum OICECRParity {
        
        /// <summary>
        /// The ecrpt prefix is also used by OICECRPLUType, where 0 means ecrptPLU, so qualify with
        /// the enum type.
        /// </summary>
        ecrptNone = 0,
        
        ecrptOdd = 1,
        
        ecrptEven = 2,
    }
    /// <summary>
    /// Power flags set in dependence on the PowerFlags property value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("E28149A8-7094-4E43-91B4-B890DC4CAD0B")]
    public enum OICECRPowerFlags {
        
        /// <summary>
        /// The only bit defined so far; test it with a bitwise AND against the PowerFlags value.
        /// </summary>
        ecrpfBatteryIllumination = 1,
    }
    /// <summary>
    /// Some attributes of cash registers. Can be returned by the GetStatus method, by the <b>Flags</b> property of the <b>Header</b> object, and by the <b>SetPrintModeFlags</b> method. <b>Tip:</b> To call the SetPrintModeFlags method, use <b>OICECRPrintFlags.</b>
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("49188473-3E81-416C-9D42-88EC05F6B372")]
    public enum OICECRPrintFlags {
        
        /// <summary>
        /// Each value is a single bit and they combine with bitwise OR, for example ecrpfPrintTOTAL
        /// | ecrpfPrintPLUCode gives 9. Without a Flags attribute ToString prints a combination as
        /// a number.
        /// </summary>
        ecrpfPrintTOTAL = 1,
        
        ecrpfPrintDepartmentShare = 2,
        
        ecrpfPrintPLUShare = 4,
        
        ecrpfPrintPLUCode = 8,
        
        ecrpfPrintPLUDepartment = 16,
        
        ecrpfPrintPLUAveragePrice = 32,
        
        ecrpfPrintCashierIndex = 64,
        
        ecrpfPrintUnusedCode = 128,
        
        ecrpfPrintUnusedDepartment = 256,
        
        ecrpfPrintInaccessibleDirectly = 512,
        
        ecrpfReportNeedsPassword = 1024,
        
        ecrpfPLUSaleReportPermitted = 2048,
        
        ecrpfEconomyPrint = 4096,
        
        ecrpfSubtotalUnderline = 8192,
        
        ecrpfOtherUnderlines = 16384,
        
        ecrpfGraphicUnderlines = 32768,
        
        ecrpfUnitsOnReceipt = 65536,
        
        ecrpfEANOnReceipt = 131072,
        
        ecrpfDiscountNameOnReceipt = 262144,
        
        ecrpfDiscountCardOnReceipt = 524288,
        
        ecrpfPLUSaleInReportSet = 1048576,
        
        ecrpfPackingSaleInReportSet = 2097152,
        
        ecrpfDepartmentSaleInReportSet = 4194304,
        
        ecrpfCashierSaleInReportSet = 8388608,
        
        ecrpfCashReportInReportSet = 16777216,
        
        ecrpfHourlyReportInReportSet = 33554432,
        
        ecrpfDailyReportInReportSet = 67108864,
        
        ecrpfPLUChangePrintAfter = 134217728,
        
        ecrpfPLUChangeVATCodes = 268435456,
        
        ecrpfPLUChangeOnCopyOnly = 536870912,
        
        /// <summary>
        /// This is 1 shl 30, the highest bit below the sign bit of a 32-bit int; one more flag
        /// would need bit 31 and turn the value negative.
        /// </summary>
        ecrpfClerkSaleInReportSet = 1073741824,
    }
    /// <summary>
    /// Used to choose how a read is bounded: no range, by codes, by numbers or by dates.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("09636739-47B1-437B-89DA-BBFD80CB9BD8")]
    public enum OICECRRangeType {
        
        /// <summary>
        /// The ecrrt prefix is shared with OICECRResetToPerform and OICECRResetType, and the same
        /// number means different things in each, so always qualify with the enum type.
        /// </summary>
        ecrrtNone = 0,
        
        ecrrtCodes = 1,
        
        ecrrtNumbers = 2,
        
        ecrrtDates = 3,
    }
    /// <summary>
    /// Read mode. Is used by the GetStatus method when obtaining the data about cash register.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("9D01AF15-2602-4ED1-AF63-5A5418D14E36")]
    public enum OICECRReadMode {
        
        /// <summary>
        /// Passed to GetStatus; the register's values depend on which mode is chosen.
        /// </summary>
        ecrrmNotResetting = 0,
        
        ecrrmResetting = 1,
    }
    /// <summary>
    /// Item kinds as read back from receipt records.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("5290DBCB-0A42-48CD-B822-789EBC515A9E")]
    public enum OICECRReceiptItemType {
        
        /// <summary>
        /// 0 to 3 give the kind of sale behind a receipt item.
        /// </summary>
        ecritDepartmentSale = 0,
        
        ecritPLUSale = 1,
        
        ecritPackingSale = 2,
        
        ecritPackingReturn = 3,
    }
    /// <summary>
    /// Possible reasons for resetting the cash register, which are set by the processor, and the values of which are used in the GetStatus method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("93E25D12-E553-4A83-B4B3-7D5B537C6FAA")]
    public enum OICECRResetReason {
        
        /// <summary>
        /// Reported through GetStatus as the reason the register was reset.
        /// </summary>
        ecrrrError = 0,
        
        ecrrrForced = 1,
    }
    /// <summary>
    /// Possible types of forced resets cash register. These constants are used as values in the ResetToPerform property of the Reset interface and allow detailed specification of what exactly should be reset.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("E0DD344E-96ED-4D28-8BFA-73496CB914A5")]
    public enum OICECRResetToPerform {
        
        /// <summary>
        /// The ecrrt prefix is shared with OICECRRangeType and OICECRResetType; values 0 to 6
        /// overlap those enums, so qualify with the enum type.
        /// </summary>
        ecrrtPLUSaleConditional = 0,
        
        ecrrtPLUSaleUnconditional = 1,
        
        ecrrtReceipts = 2,
        
        ecrrtKeys = 3,
        
        ecrrtPLULists = 4,
        
        ecrrtLinkedCodes = 5,
        
        ecrrtPLUs = 6,
    }
    /// <summary>
    /// Possible types of a cash register resets. Are used in <b>Add</b> method (legacy only) when issuing reset commands for a cash register.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("77494B55-FE6B-46D1-AA00-AA4F975ACC14")]
    public enum OICECRResetType {
        
        /// <summary>
        /// The ecrrt prefix is shared with OICECRRangeType and OICECRResetToPerform; qualify with
        /// the enum type, because ecrrtRAMReset and ecrrtNone are both 0.
        /// </summary>
        ecrrtRAMReset = 0,
        
        ecrrtPLUReset = 1,
        
        ecrrtRAMAndPLUReset = 2,
        
        ecrrtFiscalRAMReset = 3,
        
        ecrrtFiscalDatabaseReset = 4,
        
        ecrrtCacheMemoryReset = 5,
        
        ecrrtFiscalRAMWithoutPLUReset = 6,
        
        ecrrtAllDataReset = 7,
    }
}
