/*
 * Builds the fixed-layout request bodies sent to the self-service card terminal, and reads one
 * back from text. The base type holds the terminal id and message id and writes no body. The
 * start-operation subtype writes a 38-byte ASCII body at a given offset in the caller's buffer and
 * returns that length, so the caller can put STX before the body and ETX and a check byte after
 * it. Parse reverses the start of that layout and takes the id from the position Write gives it.
 */
using System;
using System.Text;
using POS.BaseClasses;

namespace POS.Ingenico
{
    public class ISelfRequest
    {
        /// <summary>
        /// STX and ETX bracket a frame body; the serial driver reads a reply that begins with ACK
        /// as an acknowledgement.
        /// </summary>
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;

        public string TID { get; protected set; } = "";
        public ISelfMessageID ID { get; protected set; }

        protected ISelfRequest()
        {
            ID = ISelfMessageID.Unknow;
        }

        public ISelfRequest(string tid, ISelfMessageID id)
        {
            TID = tid;
            ID = id;
        }

        /// <summary>
        /// Writes this request's body into bufer from start_index and returns the number of bytes
        /// written. The base writes nothing and returns 0, so its frame holds only the framing
        /// bytes.
        /// </summary>
        public virtual int Write(byte[] bufer, int start_index)
        {
            return 0;
        }

        public override string ToString()
        {

            // Format "D" gives the enum's numeric value, so the text is the id number in braces,
            // not its name.
            return "{" + Enum.Format(typeof(ISelfMessageID), ID, "D") + "}";
        }
    }

    public class ISelfRequestStartOperation : ISelfRequest
    {
        public ISelfLanguage Language { get; private set; } = ISelfLanguage.Default;
        private int _amount = 0;
        private bool AssynchronousMessage { get; set; }

        private ISelfRequestStartOperation()
        {
            ID = ISelfMessageID.Unknow;
        }

        public ISelfRequestStartOperation(string tid, ISelfMessageID id, ISelfLanguage language)
            : base(tid, id)
        {
            Language = language;
        }

        public ISelfRequestStartOperation(string tid, ISelfMessageID id, ISelfLanguage language, bool assynchronousMessage)
            : base(tid, id)
        {
            Language = language;
            AssynchronousMessage = assynchronousMessage;
        }

        public ISelfRequestStartOperation(string tid, ISelfMessageID id, decimal amount, bool assynchronousMessage, ISelfLanguage language)
            : base(tid, id)
        {
            // The amount is kept in hundredths, and the cast drops any further fraction toward
            // zero: for example, 12.345 becomes 1234.
            _amount = (int)(amount * 100);
            AssynchronousMessage = assynchronousMessage;
            Language = language;
        }

        public override int Write(byte[] bufer, int start_index)
        {
            // The id is left-padded with '0' to eight characters and only the first eight are
            // copied, so "1234" is written as 00001234. The padding also makes sure the eight
            // characters GetBytes asks for exist. Characters outside ASCII become '?'.
            UTF8Encoding.ASCII.GetBytes(TID.PadLeft(8, '0'), 0, 8, bufer, start_index + 0);
            // Byte 8 holds the language, byte 9 the message id, and byte 10 '1' or '0' for the
            // asynchronous-message flag. Bytes 11 to 13 are '0'.
            bufer[start_index + 8] = (byte)Language;
            bufer[start_index + 9] = (byte)ID;
            bufer[start_index + 10] = (byte)(AssynchronousMessage ? '1' : '0');
            bufer[start_index + 11] = (byte)(ID == ISelfMessageID.Reversal ? '0' : '0');
            bufer[start_index + 12] = (byte)'0';
            bufer[start_index + 13] = (byte)'0';
            // An amount needing more than 8 digits is cut to its first 8 digits.
            ASCIIEncoding.ASCII.GetBytes(_amount.ToString().PadLeft(8, '0'), 0, 8, bufer, start_index + 14);

            // Bytes 22 to 25 carry the fixed characters 2, 0, 0 and *, and bytes 26 to 37 are
            // twelve '0' characters, so the body ends at offset 38.
            bufer[start_index + 22] = (byte)'2';
            bufer[start_index + 23] = (byte)'0';
            bufer[start_index + 24] = (byte)'0';
            bufer[start_index + 25] = (byte)'*';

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

            // The caller's buffer must have room for start_index + 38 bytes.
            return 38;
        }

        public override string ToString()
        {
            return "{" + Enum.Format(typeof(ISelfMessageID), ID, "D") + "}";
        }

        /// <summary>
        /// Takes a frame as text, with STX and ETX optional, and fills only TID and ID. Language
        /// stays Default and the amount stays 0.
        /// </summary>
        public static ISelfRequestStartOperation Parse(string ramka)
        {
            ISelfRequestStartOperation req = new ISelfRequestStartOperation();
            if (ramka.StartsWith("" + (char)STX))
                ramka = ramka.Substring(1);
            if (ramka.EndsWith("" + (char)ETX))
                ramka = ramka.Substring(0, ramka.Length - 1);
            if (ramka.Length > 8)
            {
                req.TID = ramka.Substring(0, 8);
                // In Write's layout character 8 holds the language, so the id is read from
                // character 9.
                req.ID = (ISelfMessageID)ramka[9];
            }
            return req;
        }
    }
}
