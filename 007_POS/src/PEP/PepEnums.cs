/*
 * Operation, transaction-type and task codes, each a plain int enum whose numbers are the values
 * produced by casting.
 */
namespace POS.PEP
{
    /// <summary>
    /// No member is 0, so a default OperationTypes holds an unnamed value.
    /// </summary>
    public enum OperationTypes
    {
        STARTAPP = 1,
        STARTCRYPTO = 5,
        READMIFARE = 10,
        BREAKMIFARE = 11,
        ENDTRANSACTION = 51,
        STATUS = 52,
        ADDITIONALDATA = 54,
        RAPORTHEADER = 55,
        DATARECORD = 56,
        PRINTPART = 57,
        DIALOG = 70,
        DIALOGREZULT = 71,
        PRINTLASTPART = 80,
        BREAKTRANSACTION = 90,
        CONNECTIONTEST = 99
    }

    /// <summary>
    /// Values 4 and 7 are unused, and no member is 0.
    /// </summary>
    public enum TransactionType
    {
        Sales = 1,
        Reversal = 2,
        Refund = 3,
        Preautorization = 5,
        ComplementingPreAuth = 6,
        SalesWithCashPayment = 8,
        SalesBlik = 9,
        SalesWithCashPaymentBlik = 10,
        CardDataRead = 60,
        DayCLosingReport = 70,
        TransactionReport = 71,
        CloseDay = 72,
        LastTransactionReport = 73,
    }

    public enum TaskID
    {
        /// <summary>
        /// TrStatus is 0 and therefore the default TaskID.
        /// </summary>
        TrStatus = 0,
        TrPayment = 1,
        TrFleet = 2,
        TrCharge = 4,
        TriLoyality = 7,
        TrRecipes = 8,
        TrCoupons = 9,
        TrGiftCard = 10,
        TrAdditionalPayment = 22,
        TrDMT = 30
    }
}
