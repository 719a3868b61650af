/*
 * Parses the close-session payload: a 2-digit result code, a 6-digit STAN, two 16-digit amounts
 * and a 16-character description, 56 characters in all. Unlike the other parsers here, it keeps
 * the amounts as raw integers and does not divide them by 100.
 */
using System;

namespace POS.Ingenico
{
    public class ISelfServiceOperationData
    {
        public int ResultCode { get; private set; }
        public int STAN { get; private set; }
        public int LocalAmount { get; private set; }
        public int BankAmount { get; private set; }
        public string Description { get; private set; }

        public static ISelfServiceOperationData Parse(string data)
        {
            var result = new ISelfServiceOperationData();
            result.ResultCode = byte.Parse(data.Substring(0, 2));
            result.STAN = Int32.Parse(data.Substring(2, 6));
            result.LocalAmount = int.Parse(data.Substring(8, 16));
            result.BankAmount = int.Parse(data.Substring(24, 16));
            result.Description = data.Substring(40, 16);
            return result;
        }
    }
}
