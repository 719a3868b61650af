/*
 * Frames SiXml messages for a ComunicationStream and unframes the replies. WriteMessage serializes
 * a request to XML and writes it in one call, preceded by a fixed header, a two-byte length and an
 * SOH byte. Read keeps received bytes in a buffer across calls, cuts out one frame and keeps any
 * extra bytes for the next call. It then deserializes the payload as a Notification or a Response.
 * Listeners on the two events see the traffic in each direction.
 */
using POS.BaseClasses;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using POS.DataExchange;

namespace POS.WorldLine.SiXml
{
    public class SiXmlWriter
    {
        /// <summary>
        /// Searched for in incoming bytes and written at the start of every outgoing frame. Its
        /// length must equal PROTOCOL_HEADER_LEN, because the offset arithmetic uses that constant
        /// rather than the array's Length.
        /// </summary>
        private static readonly byte[] PROTOCOL_HEADER = { 0x53, 0x49, 0x58, 0x6D, 0x6C, 0x02 };
        private const int PROTOCOL_HEADER_LEN = 6;
        private const byte SOH = 0x01;

        public const string WORDLINE_NAMESPACE = "http://www.worldline.com/";
        public const string SIXPAYMENT_NAMESPACE = "www.six-payment-services.com/";

        public event TerminalReadWriteEventHandler WriteEvent;
        public event TerminalReadWriteEventHandler ReadEvent;
        /// <summary>
        /// Holds received bytes across Read calls, and only the first _dataLen bytes are valid.
        /// FillBuffer may grow the buffer, and nothing here shrinks it.
        /// </summary>
        private byte[] _buffer = new byte[4096];
        private int _dataLen = 0;

        public bool DataInBuffer
        {
            get { return _dataLen > 0; }
        }

        public SiXmlWriter()
        {
        }

        /// <summary>
        /// The length field counts the payload plus the SOH byte and is written big-endian. A
        /// 100-byte payload gives 101, written as 0x00 0x65, and a frame of 6 + 2 + 101 = 109
        /// bytes. The two length bytes hold at most 65535.
        /// </summary>
        public void WriteMessage(ComunicationStream stream, SiXmlMessageBase request)
        {

            var serializer = new XmlSerializer(request.GetType());
            byte[] message = null;

            var sett = new XmlWriterSettings();
            sett.Encoding = Encoding.UTF8;

            var ns = new XmlSerializerNamespaces();
            ns.Add("sixml", WORDLINE_NAMESPACE);

            var sb = new StringBuilder();

            using (var writer = XmlWriter.Create(sb, sett))
            {
                serializer.Serialize(writer, request, ns);
            }

            byte[] data = Encoding.Default.GetBytes(sb.ToString());

            int dataLen = data.Length + 1;
            message = new byte[dataLen + PROTOCOL_HEADER_LEN + 2];

            int i = 0;

            foreach (var b in PROTOCOL_HEADER)
            {
                message[i++] = b;
            }


            message[i++] = (byte)((dataLen >> 8) & 0xFF);
            message[i++] = (byte)(dataLen & 0xFF);
            message[i++] = SOH;

            foreach (var b in data)
            {
                message[i++] = b;
            }

            // The event receives the whole frame, header and length bytes included, decoded back
            // to text, before the stream write.
            if (WriteEvent != null)
                WriteEvent(this, new TerminalReadWriteEventArgs(System.Text.Encoding.Default.GetString(message)));

            stream.Write(message, 0, message.Length);

            stream.Flush();
        }

        /// <summary>
        /// Returns null when no header is found, when a frame is cut short, or when the XML holds
        /// neither a Notification nor a Response start element in SIXPAYMENT_NAMESPACE. That
        /// namespace differs from the one WriteMessage binds.
        /// </summary>
        public SiXmlMessageBase Read(ComunicationStream stream)
        {
            int len = 0;
            var buff = new byte[10];

            string data = "";

            // The stream is read only when nothing is buffered, so a call that finds a complete
            // frame in leftover bytes never blocks on the stream.
            if (_dataLen == 0)
                _dataLen = stream.Read(_buffer, 0, _buffer.Length);

            if (_dataLen > 0)
            {
                int headerIndex = SearchBytes(_buffer, PROTOCOL_HEADER);

                if (headerIndex < 0 || headerIndex + PROTOCOL_HEADER_LEN > _dataLen)
                {
                    _dataLen = 0;
                    return null;
                }

                // If the two length bytes are not yet in the buffer, more data is read from the
                // stream to complete them.
                if (headerIndex + PROTOCOL_HEADER_LEN + 2 > _dataLen && !FillBuffer(stream, headerIndex + PROTOCOL_HEADER_LEN + 2))
                    return null;

                // The length covers the SOH byte plus the payload, and start is the first byte
                // after the frame. With the header at 0 and len 101, the payload is bytes 9 to 108
                // and start is 109.
                len = (_buffer[headerIndex + PROTOCOL_HEADER_LEN] << 8) + _buffer[headerIndex + PROTOCOL_HEADER_LEN + 1];

                int start = headerIndex + len + PROTOCOL_HEADER_LEN + 2;

                // A zero length discards the whole buffer; a frame running past the buffered
                // bytes is completed from the stream.
                if (len < 1 || (start > _dataLen && !FillBuffer(stream, start)))
                {
                    _dataLen = 0;
                    return null;
                }

                data = Encoding.UTF8.GetString(_buffer, headerIndex + PROTOCOL_HEADER_LEN + 3, len - 1);

                // Bytes after the frame are moved to the front of the buffer, so the next Read
                // parses them first.
                _dataLen -= start;

                if (_dataLen > 0)
                {
                    for (int i = 0; i < _dataLen; i++)
                    {
                        _buffer[i] = _buffer[i + start];
                    }
                }

                // Listeners get only the payload text, before any leading characters are stripped.
                if (ReadEvent != null)
                    ReadEvent(this, new TerminalReadWriteEventArgs(data));
            }

            // Strips any leading characters before the first '<' so the XML reader starts at
            // markup; data without a '<' gives null.
            while (data.Length > 0 && data[0] != '<')
            {
                data = data.Remove(0, 1);
            }

            if (data.Length == 0)
                return null;

            var reader = XmlReader.Create(new StringReader(data));

            // Walks the nodes until the first Notification or Response start element and
            // deserializes from there. Anything before that element is skipped.
            while (reader.Read())
            {
                if (reader.IsStartElement("Notification", SIXPAYMENT_NAMESPACE))
                {
                    var serializer = new XmlSerializer(typeof(SiXmlNotification));

                    return (SiXmlNotification)serializer.Deserialize(reader);
                }
                else if (reader.IsStartElement("Response", SIXPAYMENT_NAMESPACE))
                {
                    return SiXmlResponseBase.Deserialize(reader);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first index where the whole needle matches, or -1. If the needle is longer
        /// than the haystack, limit is negative and the loop never runs.
        /// </summary>
        private static int SearchBytes(byte[] haystack, byte[] needle)
        {
            int len = needle.Length;
            int limit = haystack.Length - len;

            for (int i = 0; i <= limit; i++)
            {
                int k = 0;
                for (; k < len; k++)
                {
                    if (needle[k] != haystack[i + k]) break;
                }
                if (k == len) return i;
            }
            return -1;
        }

        /// <summary>
        /// Reads until at least needed bytes are buffered, first growing the buffer if it is too
        /// small. Array.Resize keeps the bytes already there. A read that returns zero or less
        /// drops all buffered bytes and returns false.
        /// </summary>
        private bool FillBuffer(ComunicationStream stream, int needed)
        {
            if (_buffer.Length < needed)
                System.Array.Resize(ref _buffer, needed);

            while (_dataLen < needed)
            {
                int n;
                // A read that fails, e.g. on the read timeout, drops the partial frame too, so
                // the next call does not wait on it again.
                try { n = stream.Read(_buffer, _dataLen, needed - _dataLen); }
                catch { _dataLen = 0; throw; }
                if (n <= 0)
                {
                    _dataLen = 0;
                    return false;
                }
                _dataLen += n;
            }
            return true;
        }
    }
}
