/*
 * Builds and parses frames delimited by control characters: a header (UP0 or UP1), a task ID, an
 * operation type and a parameter list. Parse cuts a received string into segments on FS and ETX
 * and breaks the tag segment into DF-prefixed entries. ToString writes a frame back as STX,
 * header, two-digit codes, FS-separated parameters, ETX and a one-byte XOR checksum. RequestFrame
 * and ResponseFrame wrap the result of Parse.
 */
using System;
using System.Linq;

namespace POS.PEP
{
    public class FrameBase
    {
        internal const char STX = '\u0002';
        internal const char ETX = '\u0003';
        internal const char EOT = '\u0004';
        internal const char ACK = '\u0006';
        internal const char DLE = '\u0010';
        internal const char NAK = '\u0015';
        internal const char FS = '\u001C';

        private TaskID _iD;
        public TaskID ID { get { return _iD; } }

        private OperationTypes _operationType;
        public OperationTypes operationType { get { return _operationType; } }

        private string _header;
        public string header { get { return _header; } }

        protected string[] _parametry;
        public string[] Parametry { get { return _parametry; } }

        /// <summary>
        /// Starting point for Parse: the UP0 header and TrStatus ID remain whenever the received
        /// data does not overwrite them.
        /// </summary>
        private FrameBase()
        {
            _iD = TaskID.TrStatus;
            _header = MessageType.UP0;
            _parametry = new string[0];
        }

        public FrameBase(TaskID id,OperationTypes operationType, string type, params string[] parametry)
        {
            _iD = id;
            _header = type;
            _parametry = parametry;
            _operationType = operationType;
        }

        /// <summary>
        /// Expects at least four segments separated by FS or ETX, otherwise indexing throws
        /// IndexOutOfRangeException. The segments are a code segment (UP0 or UP1, then a two-digit
        /// task ID and a two-digit operation type), a parameter, a DF tag segment and a trailing
        /// segment. A lone "?" throws, and any text before the first "UP" is discarded.
        /// </summary>
        public static FrameBase Parse(string ramka)
        {
            FrameBase returnFrame = new FrameBase();
            string prefix = "UP";
            var index=ramka.IndexOf(prefix);
            if (ramka == "?") throw new Exception("terminal nie odpowiedzał wymagane ponowne połączenie");
            if (index != -1)
                ramka = ramka.Substring(index);

            if (ramka.StartsWith("\x1C"))
                ramka = ramka.Substring(1);

            if (ramka.EndsWith("\x1C"))
                ramka = ramka.Substring(0, ramka.Length - 1);

            // Splitting on ETX as well as FS means the text after ETX becomes a segment of its
            // own.
            string[] tmp = ramka.Split('\x1C','\x3');
            if (tmp.Length > 0)
            {
                if (tmp[0].StartsWith(MessageType.UP0))
                    returnFrame._header = MessageType.UP0;
                if (tmp[0].StartsWith(MessageType.UP1))
                    returnFrame._header = MessageType.UP1;
                // Characters 3 and 4 of the code segment are the task ID, and characters 5 and 6
                // are the operation type. For example, "UP00501" gives ID 5 and operation 1.
                returnFrame._iD = (TaskID)int.Parse(tmp[0].Substring(3, 2));
                // Splitting on "DF" removes the prefix, so the loop puts it back on each piece:
                // "DF0102xxDF0206yy" becomes "DF0102xx" and "DF0206yy".
                string[] param = tmp[2].Split(new string[]{"DF"}, StringSplitOptions.RemoveEmptyEntries);
                int i = 0;
                foreach (string s in param)
                    param[i++] = "DF" + s;
                // The result holds the code segment, the second segment, one entry per tag and
                // then the fourth segment. Two tags therefore give five entries.
                String[] pars = new string[2 + param.Length + 1];
                pars[0] = tmp[0];
                pars[1] = tmp[1];
                i = 2;
                foreach (string s in param)
                    pars[i++] = s;
                pars[i] = tmp[3];
                returnFrame._parametry = new string[pars.Length];
                i = 0;
                while (i < returnFrame._parametry.Length)
                {
                    returnFrame._parametry[i] = pars[i];
                    i++;
                }
                // Entry 0 is replaced by the two-digit operation code, which ToString writes
                // between the two FS characters.
                returnFrame._parametry[0] = tmp[0].Substring(5,2);
                returnFrame._operationType = (OperationTypes)Enum.ToObject(typeof(OperationTypes), int.Parse(returnFrame._parametry[0]));
            }
            return returnFrame;
        }

        /// <summary>
        /// XORs every character from start_index through end_index inclusive and keeps the low
        /// byte. For example, 'A' (0x41) and 'B' (0x42) give 0x03.
        /// </summary>
        private byte CRC(string message, int start_index, int end_index)
        {
            byte result = 0x00;

            // suma kontrolna
            // suma strumienia bajtów za wyjątkiem bajtu STX
            // operacja na pojedynczym bajcie: XOR.
            for (; start_index <= end_index; start_index++)
            {
                result ^= (byte)(message[start_index]);
            }
            return result;
        }

        public override string ToString()
        {
            // Needs at least one parameter, because entry 0 is always indexed. The parameters
            // after entry 0 are joined with no separator.
            string ret = STX +
                this._header +
                ((int)_iD).ToString("D2") +
                ((int)_operationType).ToString("D2") +
                FS + this._parametry[0] + FS +
                
                string.Join("", this._parametry, 1, this._parametry.Length - 1) +
                ETX;
            // The checksum covers everything after STX up to and including ETX, and it is appended
            // as a single character.
            ret += (char)CRC(ret, 1, ret.Length - 1);
            return ret;
        }

    }
}
