/*
 * Builds the 11-byte last-payment-result request: an 8-character zero-padded terminal ID, a '0',
 * the LastPaymentResult ID byte and a fixed trailing '1'.
 */
using System;
using System.Text;

namespace POS.Ingenico
{
    public class ISelfRequestLastPayoutResult : ISelfRequest
    {
        public ISelfRequestLastPayoutResult(string tid)
            : base(tid, ISelfMessageID.LastPaymentResult)
        {
            
        }
 
        public override int Write(byte[] bufer, int start_index)
        {
            Encoding.ASCII.GetBytes(TID.PadLeft(8, '0'), 0, 8, bufer, start_index);
            bufer[start_index + 8] = (byte)'0';
            bufer[start_index + 9] = (byte) ID;
            bufer[start_index + 10] = (byte) '1';

            // The return value is the number of bytes placed in bufer from start_index onward.
            return 11;
        }
 
        public override string ToString()
        {
            return "{" + Enum.Format(typeof(ISelfMessageID), ID, "D") + "}";
        }
    }
}
