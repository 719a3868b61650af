/*
 * Numeric codes for function return codes, transaction states, message identifiers and transaction
 * types. Each member's number is its value when cast to int, so renumbering a member changes
 * whatever is read or written through these enums.
 */
namespace POS.EService
{
    /// <summary>
    /// Values 4 to 6 have no member, so casting one of them gives an unnamed value.
    /// </summary>
    public enum FunctionReturnCode{
        OK = 0,
        GenericError= 1,
        UnknownFunction= 2,
        WrongArgument= 3,
        WrongOrder = 7,
        DataNotAvalible= 8,
        NotEnoughMemory = 9,
    }

    public enum TransactionStatus
    {
        Idle = 0,
        WaitCard = 1,
        WaitPIN = 2,
        WaitEMVApp = 3,
        WaitHost = 4,
        WaitSign = 5,
        WaitTrEnd = 6,
        WaitAction = 12,
        BatchCompleted = 13,
        TransactionAccepted = 18,
        ApplicationErrorState = 128,
        ReconciliationNeeded = 129
    }

    public enum MessageID
    {
        /// <summary>
        /// Hex and decimal are mixed here: 0x14 is 20, so the IDs run from 20 to 35, with 28 (0x1c)
        /// absent.
        /// </summary>
        TrStatus = 0x14,
        TrBegin = 21,
        TrEnd = 22,
        TrData = 0x17,
        TrReconData = 24,
        TrReconInfo = 0x19,
        TermInfo = 0x1a,
        TrLast = 0x1b,
        SetStandby = 0x1d,
        TrRepGen = 30,
        TrRepGetCardset = 0x1f,
        TrRepGetTotal = 0x20,
        AnlRapGen = 0x21,
        AnlGetDetail = 0x22,
        AnlGetTotal = 0x23,
    }


    /// <summary>
    /// 0x1f is 31, 0x21 is 33, and 0x52, 0x55 and 0x56 are 82, 85 and 86. This type is distinct
    /// from POS.PEP.TransactionType, so the name must be qualified when both namespaces are
    /// imported.
    /// </summary>
    public enum TransactionType
    {
        Purchase = 1,
        Preautorization = 4,
        Completion = 5,
        Refund = 6,
        Reversal = 10,
        Reconciliation = 0x1f,
        ConnectionTest = 0x21,
        ConnectionToTMS = 40,
        GiftCardActivation = 0x2a,
        GiftCardBalanceCheck = 0x2b,
        GiftCardTopup = 0x2c,
        PreautorizationCancel = 0x52,
        ExecuteFunction = 0x55,
        AutorizationIncremental = 0x56
    }
}
