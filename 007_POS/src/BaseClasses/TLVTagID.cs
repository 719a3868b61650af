using System;

namespace POS.BaseClasses
{
    /// <summary>
    /// Underlying type is ushort, so every tag must fit in two bytes; the largest here, 0x9F36
    /// (40758), fits below 65535.
    /// </summary>
    public enum TLVTagID : ushort
    {
        /// <summary>
        /// UnpredictableNumber
        /// </summary>
        _9F21 = 40737,
        /// <summary>
        /// TransactionDate
        /// </summary>
        _9A = 0x009a,
        /// <summary>
        /// TransactionDateTime
        /// </summary>
        _1A04 = 0x1a04,
        /// <summary>
        /// TransactionAuthorizedAmount
        /// </summary>
        _1A05 = 0x1a05,
        /// <summary>
        /// TransactionTimeZone
        /// </summary>
        _5F34 = 24372,
        /// <summary>
        /// TerminalID
        /// </summary>
        _1A07 = 0x1a07,
        /// <summary>
        /// MerchantID
        /// </summary>
        _1A08 = 0x1a08,
        /// <summary>
        /// MerchantName
        /// </summary>
        _1B19 = 0x1b19,
        /// <summary>
        /// AuthorizedAmount
        /// </summary>
        _9F03 = 40707,
        /// <summary>
        /// ProductCode (KIE Credit Card: 1000, Discover: 1006)
        /// </summary>
        _1A1B = 0x1a1b,
        /// <summary>
        /// ZIP-Code
        /// </summary>
        _1A0A = 0x1a0a,
        /// <summary>
        /// Phone-Numer
        /// </summary>
        _1A0B = 0x1a0b,
        /// <summary>
        /// Terminal Country Code
        /// </summary>
        _1A0C = 0x1a0c,
        /// <summary>
        /// ApplicationID
        /// </summary>
        _4F = 79,
        /// <summary>
        /// ApplicationID (terminal)
        /// </summary>
        _9F06 = 0x9f06,
        /// <summary>
        /// TerminalVerificationResult
        /// </summary>
        _95 = 0x95,
        /// <summary>
        /// ApplCryptogramm
        /// </summary>
        _9F26 = 40742,
        /// <summary>
        /// ApplicationLabel
        /// </summary>
        _9F12 = 40722,
        /// <summary>
        /// TerminalCountryCode
        /// </summary>
        _9F1A = 40730,
        /// <summary>
        /// Currency Code
        /// </summary>
        _50 = 80,
        /// <summary>
        /// Amount - Authorized (numeric)
        /// </summary>
        _9F02 = 40706,
        /// <summary>
        /// Authorization Response Code
        /// </summary>
        _8A = 138,
        /// <summary>
        /// Transaction Type: 0.-.Sale 1.-.Cash 2.-.Refund 3.-.Authorization 4.-.Reserved 5.-.Reserved
        /// </summary>
        _9C = 156,
        /// <summary>
        /// AuthorizationCode
        /// </summary>
        _1A06 = 0x1a06,
        /// <summary>
        /// TerminalCapabilities
        /// </summary>
        _1A0D = 0x1a0d,
        /// <summary>
        /// AutoRefLength
        /// </summary>
        _1A0E = 0x1a0e,
        /// <summary>
        /// AutoRefLengthAfterRead
        /// </summary>
        _1A0F = 0x1a0f,
        /// <summary>
        /// FormatCode
        /// </summary>
        _1A10 = 0x1a10,
        /// <summary>
        /// LRC
        /// </summary>
        _1A11 = 0x1a11,
        /// <summary>
        /// ManualRefDataV4xOrAbove
        /// </summary>
        _1A12 = 0x1a12,
        /// <summary>
        /// ManualRefDataV4xAndBelow
        /// </summary>
        _1A13 = 0x1a13,
        /// <summary>
        /// OptionalData_BCD
        /// </summary>
        _1A14 = 0x1a14,
        /// <summary>
        /// ATC - Application Transaction Counter
        /// </summary>
        _9F36 = 40758,
        /// <summary>
        /// PreviousPOSEntryMode
        /// </summary>
        _1A15 = 0x1a15,
        /// <summary>
        /// POSEntryMode
        /// </summary>
        _1A16 = 0x1a16,
        /// <summary>
        /// DeviceType
        /// </summary>
        _1A17 = 0x1a17,
        /// <summary>
        /// DeviceType_Expected
        /// </summary>
        _1A18 = 0x1a18,
        /// <summary>
        /// BatchNumber
        /// </summary>
        _1A19 = 0x1a19,
        /// <summary>
        /// CardReaderOversoftError
        /// </summary>
        _1A1A = 0x1a1a,
        /// <summary>
        /// CreditAcqRefNumber
        /// </summary>
        _1A1C = 0x1a1c,
        /// <summary>
        /// Clerk Number
        /// </summary>
        _1A1D = 0x1a1d,
        /// <summary>
        /// Clerk Data
        /// </summary>
        _1A1E = 0x1a1e,
        /// <summary>
        /// Customer ID
        /// </summary>
        _1A1F = 0x1a1f,
        /// <summary>
        /// Customer Data
        /// </summary>
        _1A20 = 0x1a20,
        /// <summary>
        /// TacDefault (MasterCard InterSwitch Debit)
        /// </summary>
        _84 = 132,
        /// <summary>
        /// ApplVersionNumber
        /// </summary>
        _1B01 = 0x1b01,
        /// <summary>
        /// TacDenial
        /// </summary>
        _1B02 = 0x1b02,
        /// <summary>
        /// TacOnline
        /// </summary>
        _1B03 = 0x1b03,
        /// <summary>
        /// CustumerExcluded
        /// </summary>
        _1B04 = 0x1b04,
        /// <summary>
        /// IssuerCountryCode
        /// </summary>
        _1B08 = 0x1b08,
        /// <summary>
        /// Transaction/Procceding Type
        /// </summary>
        _9F27 = 40743,
        /// <summary>
        /// HolderVerificationResult
        /// </summary>
        _1B05 = 0x1b05,
        /// <summary>
        /// TerminalCapabilities_ATR
        /// </summary>
        _1B06 = 0x1b06,
        /// <summary>
        /// POSEntryMode_ATR
        /// </summary>
        _1B07 = 0x1b07,
        /// <summary>
        /// TransactionResult
        /// </summary>
        _1B09 = 0x1b09,
        /// <summary>
        /// ServiceProblem
        /// </summary>
        _1B10 = 0x1b10,
        /// <summary>
        /// ServiceProblemResult
        /// </summary>
        _1B11 = 0x1b11,
        /// <summary>
        /// PSAM_SW1SW2_Status
        /// </summary>
        _1B12 = 0x1b12,
        /// <summary>
        /// KeySetID
        /// </summary>
        _1B1A = 0x1b1a,
        /// <summary>
        /// ResponseCode (DummyParameter)
        /// </summary>
        _1B1B = 0x1b1b,
        /// <summary>
        /// CompletionTransactionCheckData
        /// </summary>
        _1C10 = 0x1c10,
        /// <summary>
        /// CompletionRequestedAmount
        /// </summary>
        _1C11 = 0x1c11,
        /// <summary>
        /// CompletionRequestedAmountCurrency
        /// </summary>
        _1C12 = 0x1c12,
        /// <summary>
        /// InterskyOffErr
        /// </summary>
        _1C19 = 0x1c19
    }
}
