/*
 * Builds the 10-byte cancel-transaction request: the terminal ID zero-padded to 8 ASCII
 * characters, a '0' character, then the message ID as a raw byte.
 */
using System;
using System.Text;

namespace POS.Ingenico
{
	public class ISelfRequestCancelTransaction : ISelfRequest
	{
		private ISelfRequestCancelTransaction()
			: base()
        {
 			ID = default(ISelfMessageID);
        }
 
        public ISelfRequestCancelTransaction(string tid) : 
			    base(tid, ISelfMessageID.CancelTransaction)
		{
		}
 
        public override int Write(byte[] bufer, int start_index)
        {
            // Only the first 8 characters are copied, so a longer TID is cut short, and "123" is
            // sent as "00000123".
            Encoding.ASCII.GetBytes(TID.PadLeft(8, '0'), 0, 8, bufer, start_index);
            bufer[start_index + 8] = (byte)'0';
            bufer[start_index + 9] = (byte)ID;

		    return 10;
        }
 
        public override string ToString()
        {
            return "{" + Enum.Format(typeof(ISelfMessageID), ID, "D") + "}";
        }
	}
}
