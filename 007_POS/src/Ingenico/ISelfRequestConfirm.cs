/*
 * Builds and reads the confirm message. Write lays out 40 bytes in this order: an 8-character
 * zero-padded terminal ID, a '0', the ID byte, eight '0' characters for the authorization code,
 * the 6-digit ticket number, and sixteen '0' characters for the receipt row. Parse reads only the
 * header of a received frame, after dropping any framing characters.
 */
using System;
using System.Text;

namespace POS.Ingenico
{
	public class ISelfRequestConfirm : ISelfRequest
	{
		/// <summary>
		/// Holds the ticket number as given to the public constructor; Write calls ToString on it,
		/// so it must not be null when a request is written.
		/// </summary>
		private string _ticketNumber;

		/// <summary>
		/// Used by Parse, so that a frame too short to carry a header still yields an object with
		/// the Confirm ID.
		/// </summary>
		private ISelfRequestConfirm() : base()
        {
 			ID = ISelfMessageID.Confirm;
        }
 
        public ISelfRequestConfirm( string tid, string ticketNumber) : 
							base(tid, ISelfMessageID.Confirm)
        {
	        _ticketNumber = ticketNumber;
        }
 
        public override int Write(byte[] bufer, int start_index)
        {
            Encoding.ASCII.GetBytes(TID.PadLeft(8, '0'), 0, 8, bufer, start_index);
		    bufer[start_index + 8] = (byte)'0';
            bufer[start_index + 9] = (byte)ID;

		    //ISF_CONFIRM_AIC      (9, 0)    /* AN8 - Authorization Identification code */
		    bufer[start_index + 10] = (byte)'0';
		    bufer[start_index + 11] = (byte)'0';
		    bufer[start_index + 12] = (byte)'0';
		    bufer[start_index + 13] = (byte)'0';
		    bufer[start_index + 14] = (byte)'0';
		    bufer[start_index + 15] = (byte)'0';
		    bufer[start_index + 16] = (byte)'0';
		    bufer[start_index + 17] = (byte)'0';
 
		    // Fills offsets 18–23, so "42" is sent as "000042"; only the first 6 characters of a
		    // longer value are copied.
		    Encoding.ASCII.GetBytes(_ticketNumber.ToString().PadLeft(6, '0'), 0, 6, 
		                            bufer, start_index + 18);
 
		    //ISF_CONFIRM_RIGA     (33, 0)   /* AN15 - Receipt's row */
		    bufer[start_index + 24] = (byte)'0';
		    bufer[start_index + 25] = (byte)'0';
		    bufer[start_index + 26] = (byte)'0';
		    bufer[start_index + 27] = (byte)'0';
		    bufer[start_index + 28] = (byte)'0';
		    bufer[start_index + 29] = (byte)'0';
		    bufer[start_index + 30] = (byte)'0';
		    bufer[start_index + 31] = (byte)'0';
		    bufer[start_index + 32] = (byte)'0';
		    bufer[start_index + 33] = (byte)'0';
		    bufer[start_index + 34] = (byte)'0';
		    bufer[start_index + 35] = (byte)'0';
		    bufer[start_index + 36] = (byte)'0';
		    bufer[start_index + 37] = (byte)'0';
		    bufer[start_index + 38] = (byte)'0';
		    bufer[start_index + 39] = (byte)'0';
     
		    // 10 header bytes + 8 + 6 + 16 = 40 bytes written from start_index.
		    return 40;
        }
 
        public override string ToString()
        {
            return "{" + Enum.Format(typeof(ISelfMessageID), ID, "D") + "}";
        }
 
        public static ISelfRequestConfirm Parse(string ramka)
        {
            ISelfRequestConfirm msg = new ISelfRequestConfirm();
            // Character 2 (STX) and character 3 (ETX) are removed only when they sit at the very
            // start and the very end of the frame.
            if (ramka.StartsWith(((char)2).ToString())) ramka = ramka.Substring(1);
            if (ramka.EndsWith(((char)3).ToString())) ramka = ramka.Substring(0, ramka.Length - 1);
            if (ramka.Length > 8)
            {
                msg.TID = ramka.Substring(0, 8);
                // The character at index 9 is the message ID; the one at index 8 is not read.
                msg.ID = (ISelfMessageID) (byte) ramka[9];
            }
 
            return msg;
        }
	}
}
