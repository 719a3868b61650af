/*
 * Message identifiers for an EFT device link, held as 16-bit values.
 */
namespace POS.Elavon.EFT
{
    public enum EFTMessageID : ushort
    {
        /// <summary>
        /// Every value has a zero low byte.
        /// </summary>
        GetPEDState           = 0x1C00,
        SetPEDDateTime        = 0x1D00,
        DoTransaction         = 0x0200, // Sale - debit, credit, etc. 
        DoSettlement          = 0x0800,
        GetLastTransaction    = 0x0500,
        AbortTransaction      = 0x0600
    }
}
