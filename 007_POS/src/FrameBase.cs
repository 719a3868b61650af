/*
 * Builds and parses the control-character frames exchanged with the terminal. ToString puts a
 * numeric message ID and its parameters, separated by FS, between STX and ETX and appends an XOR
 * checksum. Parse reads an already unwrapped body back into an ID and a parameter array.
 */
namespace POS
{
    namespace EService
    {
        using System;

        public class FrameBase
        {
            internal const Char STX = '\u0002';
            internal const Char ETX = '\u0003';
            internal const Char EOT = '\u0004';
            internal const Char ACK = '\u0006';
            internal const Char DLE = '\u0010';
            internal const Char NAK = '\u0015';
            internal const Char FS = '\u001C';
            private MessageID _iD;
            protected String[] _parametry;

            public MessageID ID { get { return this._iD; } }
            public String[] Parametry { get { return this._parametry; } }

            private FrameBase()
            {
                this._iD = 0;
                this._parametry = new String[] { };
            }

            public FrameBase(MessageID id, params String[] parametry)
            {
                this._iD = id;
                this._parametry = parametry;
            }

            /// <summary>
            /// Parse expects the body without STX, ETX and checksum. One leading and one trailing
            /// FS are dropped, then the text is split on FS, so '7&lt;FS&gt;a&lt;FS&gt;b' gives ID
            /// 7 and parameters a and b. Split always yields at least one piece, so an empty string
            /// reaches int.Parse and throws FormatException, as does a non-numeric first piece.
            /// </summary>
            public static FrameBase Parse(String ramka)
            {
                var frame = new FrameBase();

                if (ramka.StartsWith(FS.ToString()))
                    ramka = ramka.Substring(1);

                if (ramka.EndsWith(FS.ToString()))
                    ramka = ramka.Substring(0, ramka.Length - 1);

                var strings = ramka.Split(FS);

                if (strings.Length > 0)
                {
                    frame._iD = (MessageID)int.Parse(strings[0]);

                    frame._parametry = new string[strings.Length - 1];

                    for (int i = 0; i < frame._parametry.Length; i++)
                    {
                        frame._parametry[i] = strings[i + 1];
                    }
                }

                return frame;
            }

            /// <summary>
            /// XORs the chars from start_index to end_index inclusive, each truncated to its low
            /// byte.
            /// </summary>
            private byte CRC(String message, int start_index, int end_index)
            {
                byte result = 0;

                for (int i = start_index; i <= end_index; i++)
                {
                    result = (byte)(result ^ (byte)message[i]);
                }

                return result;
            }

            public override string ToString()
            {
                var result = FrameBase.STX + Enum.Format(typeof(MessageID), _iD, "D") + FrameBase.FS + String.Join(FrameBase.FS.ToString(), _parametry) + FrameBase.ETX;
                // The checksum skips STX at index 0 and includes ETX. For ID 1 and one parameter
                // 'a' it is 0x31^0x1C^0x61^0x03 = 0x4F, appended as a char.
                return result + ((char)CRC(result, 1, result.Length - 1)).ToString();
            }
        }
    }
}
