/*
 * A single-byte Encoding in which every character maps to exactly one byte, so counts always equal
 * input lengths. The lookup tables are built once by the static constructor from the paired POLISH
 * string and CODES array.
 */
using System.Collections.Generic;
using System.Text;

namespace PrintClient
{
    /// <summary>
    /// Mazovia code page: one byte a character, ASCII below 0x80 and the Polish letters above it.
    /// A character it lacks is written as '?'.
    /// </summary>
    public class MazoviaEncoding : Encoding
    {
        public static readonly MazoviaEncoding Mazovia = new MazoviaEncoding();

        private const string POLISH = "ąćĄĘęłĆŚŁśŹŻóÓńŃźż";
        /// <summary>
        /// The byte at position i pairs with the character at position i of POLISH (18 each). The
        /// two must keep the same length and order.
        /// </summary>
        private static readonly byte[] CODES = { 0x86, 0x8D, 0x8F, 0x90, 0x91, 0x92, 0x95, 0x98, 0x9C, 0x9E, 0xA0, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0xA7 };
        private static readonly Dictionary<char, byte> _toByte = new Dictionary<char, byte>();
        private static readonly Dictionary<byte, char> _toChar = new Dictionary<byte, char>();

        static MazoviaEncoding()
        {
            for (int i = 0; i < CODES.Length; i++)
            {
                _toByte[POLISH[i]] = CODES[i];
                _toChar[CODES[i]] = POLISH[i];
            }
        }

        /// <summary>
        /// A surrogate pair counts as two characters, and each half becomes '?'.
        /// </summary>
        public override int GetByteCount(char[] chars, int index, int count) { return count; }

        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            for (int i = 0; i < charCount; i++)
            {
                char c = chars[charIndex + i];
                byte b;
                // Characters below 0x80 pass through unchanged; an unmapped character such as 'é'
                // becomes 0x3F ('?').
                bytes[byteIndex + i] = c < 0x80 ? (byte)c : _toByte.TryGetValue(c, out b) ? b : (byte)'?';
            }
            return charCount;
        }

        public override int GetCharCount(byte[] bytes, int index, int count) { return count; }

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            for (int i = 0; i < byteCount; i++)
            {
                byte b = bytes[byteIndex + i];
                char c;
                // Bytes at or above 0x80 that are not in the table decode to '?', so they cannot
                // be recovered on re-encoding.
                chars[charIndex + i] = b < 0x80 ? (char)b : _toChar.TryGetValue(b, out c) ? c : '?';
            }
            return byteCount;
        }

        public override int GetMaxByteCount(int charCount) { return charCount; }

        public override int GetMaxCharCount(int byteCount) { return byteCount; }
    }
}
