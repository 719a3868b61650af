/*
 * Parses the status payload shared by Activate and Status responses: terminal status, card status
 * and command result, one digit each from characters 0, 1 and 2; a non-digit makes byte.Parse
 * throw.
 */
namespace POS.Ingenico
{
    public class ISelfStatusData
    {
        public byte TerminalStatus { get; private set; }
        public byte CardStatus { get; private set; }
        public byte CommandResult { get; private set; }

        public static ISelfStatusData Parse(string data)
        {
            var result = new ISelfStatusData();
            result.TerminalStatus = byte.Parse(data.Substring(0, 1));
            result.CardStatus = byte.Parse(data.Substring(1, 1));
            result.CommandResult = byte.Parse(data.Substring(2, 1));
            return result;
        }
    }
}
