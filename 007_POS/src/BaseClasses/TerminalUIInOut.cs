/*
 * Key codes and user-prompt kinds used for terminal user interaction.
 */
namespace POS.BaseClasses
{
    public enum TerminalMainKey
    {
        /// <summary>
        /// Key values are distinct bits: 1, 2 and 4.
        /// </summary>
        OK = 0x01,
        Cancel = 0x02,
        BACK = 0x04
    }

    public enum TerminalUserMessageType
    {
        None = 0x00,
        Info = 0x01,
        YesNo = 0x02,
        Amount = 0x03,
        CommercialCode = 0x04,
        AutorizationCode = 0x05,
        ChoseOption = 0x06,
        ChoseProfile = 0x07
    }

}
