/*
 * Byte-sized message codes and language codes.
 */
namespace POS.Ingenico
{
    public enum ISelfMessageID : byte
    {

        Fail = 70,
        End = 69,
        Payment = 80,
        Reversal = 83,
        Activate = 97,
        Deactivate = 100,
        Status = 115,
        Restart = 122,
        /// <summary>
        /// 43 + 24 evaluates to 67, and the DLL entry's 43 + 25 to 68, so neither clashes with
        /// another member.
        /// </summary>
        CloseSession = 43 + 24,
        CancelTransaction = 88, //completion
        FirstDll = 76,
        Confirm = 73, 
        GetAcquirerTotalAmounts = 108,
        DLL = 43 + 25,
        LastPaymentResult = 72,
        /// <summary>
        /// Text shown by the terminal, sent unasked during an operation ('M').
        /// </summary>
        Message = 77,
        /// <summary>
        /// Unknow is 0 and therefore the enum's default value.
        /// </summary>
        Unknow = 0
    }

    public enum ISelfLanguage : byte
    {
        /// <summary>
        /// Later members count up from 48, so Polish is 55.
        /// </summary>
        Default = 48,
        Italian,
        German,
        Spanish,
        Portuguese,
        French,
        English,
        Polish
    }
}
