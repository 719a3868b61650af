/*
 * Parses the failure payload: a 2-digit error code, looked up with
 * ISelfResponse.getErrorDescription, two 16-character display lines at indexes 2–17 and 18–33, and
 * a card-in warning at index 35, so data needs at least 36 characters.
 */
namespace POS.Ingenico
{
    public class ISelfTransactionErrorData
    {
        public byte ErrorCode { get; private set; }
        public string ErrorMessage1Line { get; private set; }
        public string ErrorMessage2Line { get; private set; }
        public string ErrorDescription { get; private set; }
        public bool WarningCardIn { get; private set; }
        
        public static ISelfTransactionErrorData Parse(string data)
        {
            var result = new ISelfTransactionErrorData();
            result.ErrorCode = byte.Parse(data.Substring(0, 2));
            result.ErrorDescription = ISelfResponse.getErrorDescription(result.ErrorCode);
            result.ErrorMessage1Line = data.Substring(2, 16);
            result.ErrorMessage2Line = data.Substring(18, 16);
            // Only the character '1' sets the warning; character 34 is not read.
            result.WarningCardIn = data[35] == '1';
            return result;
        }
    }
}
