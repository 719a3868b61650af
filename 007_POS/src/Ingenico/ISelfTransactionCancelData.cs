/*
 * Parses the cancel-transaction payload, whose only field is a single-digit error code in its
 * first character.
 */
namespace POS.Ingenico
{
    public class ISelfTransactionCancelData
    {
        public byte Error { get; private set; }


        public static ISelfTransactionCancelData Parse(string data)
        {
            var result = new ISelfTransactionCancelData();
            result.Error = byte.Parse(data.Substring(0, 1));
            return result;
        }
    }
}
