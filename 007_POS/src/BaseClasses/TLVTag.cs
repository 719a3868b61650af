/*
 * Represents one tag-length-value item in three forms: raw bytes, a hex string received from a
 * terminal, and a hex string for sending. Parse turns a received hex string into a list of tags.
 * Write serializes one tag into a byte buffer, and ConcatToString serializes several tags into one
 * hex string. ValueString gives hex digits for four IDs and code page 1250 text for all others;
 * DoPaymentResult reads this form.
 */
using System.Collections.Generic;
using System.Text;

namespace POS.BaseClasses
{
    public class TLVTag
    {        
        #region Properties
        public int TagID { get; protected set; }
        /// <summary>
        /// Uppercase hex without padding: for example, 0x9F21 gives "9F21" and 0x9A gives "9A".
        /// </summary>
        public string TagIdString { get { return TagID.ToString("X"); } }
        public int Length { get; protected set; }
        public byte[] Value { get; protected set; }
        public string ValueString { get { return formatStringValue(); } }
        #endregion

        public TLVTag() { }

        public TLVTag(int id, int lenght, byte[] value)
        {
            this.TagID = id;
            this.Length = lenght;
            this.Value = value;
        }

        public TLVTag(TLVTagID id, string value)
        {
            this.TagID = (ushort)id;
            // Length counts the encoded bytes, which is one byte per character in code page 1250.
            Value = System.Text.Encoding.GetEncoding(1250).GetBytes(value);
            Length = Value.Length;
        }

        /// <summary>
        /// Writes four bytes of TagID and four of Length in BitConverter's machine order, then the
        /// value, and returns the count. The buffer needs room for 8 + Value.Length bytes from
        /// start_index, or an index exception is thrown.
        /// </summary>
        public int Write(byte[] bufer, int start_index)
        {
            int i = start_index;

            foreach (byte b in System.BitConverter.GetBytes(TagID)) bufer[i++] = b;

            foreach (byte b in System.BitConverter.GetBytes(Length)) bufer[i++] = b;

            foreach (byte b in Value) bufer[i++] = b;

            return i - start_index;
        }

        public static List<TLVTag> Parse(string dane)
        {
            byte[] d = convertByteStringToByteArray(dane);
            List<TLVTag> tags = new List<TLVTag>();

            TLVTag tag = null;

            for (int i = 0; i < d.Length; i++)
            {
                if (tag == null) tag = new TLVTag();

                if (i + 1 >= d.Length) break;

                // A one-byte ID is used when the next byte has its top bit set or the byte is one
                // of the listed IDs. The length is then the next byte's low seven bits: for
                // example, 50 85 gives ID 0x50 with length 5.
                if ((d[i + 1] & 0x80) == 0x80
                    || d[i] == 0x9A || d[i] == 0x4F || d[i] == 0x50 || d[i] == 0x8A || d[i] == 0x9C || d[i] == 0x84)
                {
                    tag.TagID = d[i];
                    tag.Length = (d[i + 1] & 0x7F);
                    i += 2;
                }
                else
                {
                    // Otherwise the two bytes form the ID, any zero bytes after them are skipped,
                    // and the next byte is the length: for example, 1A 04 00 05 gives ID 0x1A04
                    // with length 5. If the data ends before the length byte, that partial tag is
                    // dropped.
                    tag.TagID = (((int)d[i]) << 8) + d[i + 1];
                    i += 2;
                    while (i < d.Length && d[i] == 0x00) i++;
                    if (i >= d.Length) break;
                    tag.Length = d[i];
                    i++;
                }

                if (tag.Length > 0)
                {
                    tag.Value = new byte[tag.Length];
                    // A value that runs past the end of the data is copied only up to the end.
                    // Value keeps the declared length, so the missing bytes stay zero.
                    System.Array.Copy(d, i, tag.Value, 0, ((i + tag.Length) > d.Length) ? d.Length - i : tag.Length);
                    // Subtracting one lets the loop's i++ land on the first byte of the next tag;
                    // the i-- for a zero length does the same.
                    i += tag.Length - 1;
                }
                else
                {
                    tag.Value = new byte[0];
                    i--;
                }

                tags.Add(tag);

                tag = null;
            }

            return tags;
        }

        public static string ConcatToString(params TLVTag[] tags)
        {
            int capacity = 0;
            foreach (var tag in tags)
            {
                capacity += tag.Length + 2 * 4;//TagID & Length
            }
            StringBuilder sb = new StringBuilder(capacity);
            
            foreach (var tag in tags)
            {
                // Each tag becomes its ID in unpadded hex, its length as four hex digits and each
                // value byte as two hex digits. For example, ID 0x9A with value 01 02 gives
                // "9A00020102".
                sb.Append(tag.TagIdString + tag.Length.ToString("X4").PadLeft(4, '0') + string.Join("", System.Array.ConvertAll(tag.Value, p => p.ToString("X2"))));
            }

            return sb.ToString();
        }

        #region private methods
        private static byte[] convertByteStringToByteArray(string bytesString)
        {
            byte[] result = new byte[bytesString.Length / 2];

            // Each pair of characters becomes one byte. A trailing odd character is ignored, and a
            // non-hex pair makes Int32.Parse throw FormatException.
            for (int i = 0; i + 1 < bytesString.Length; i += 2) result[i / 2] = (byte)System.Int32.Parse(bytesString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);

            return result;
        }

        private string convertBytesToString(string bytesString)
        {
            byte[] bytes = convertByteStringToByteArray(bytesString);

            return Encoding.GetEncoding(1250).GetString(bytes);
        }

        private string formatStringValue()
        {
            // For these IDs the bytes are shown as hex digits, so the bytes 14 30 05 give
            // "143005".
            if (TagID == 0x9A || TagID == 0x9C || TagID == 0x9F02 || TagID == 0x9F21)
            {
                StringBuilder sb = new StringBuilder(Value.Length * 2);
                foreach (byte b in Value) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
            else return Encoding.GetEncoding(1250).GetString(Value);
        }
        #endregion

        public override string ToString()
        {
            return this.TagIdString + " -> \"" + this.ValueString + "\"";
        }
    }
}
