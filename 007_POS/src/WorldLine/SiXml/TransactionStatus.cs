/*
 * Lists the transaction states used in this namespace, each with a fixed explicit integer value.
 */
namespace POS.WorldLine.SiXml
{
    public enum TransactionStatus
    {
        /// <summary>
        /// Unknown is zero, so a default or uninitialized value of this enum reads as Unknown.
        /// </summary>
        Unknown = 0,
        Busy = 1,
        Idle = 2,
        WaitForCard = 3,
        ReadingCard = 4,
        ApplicationSelection = 5,
        WaitForProceed = 6,
        DccSelection = 7,
        EnterTip = 8,
        PinEntry = 9,
        SignatureCapture = 10,
        Processing = 11,
        WaitForCommit = 12,
        AccountSelection = 13
    }
}
