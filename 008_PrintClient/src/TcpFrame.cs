/*
 * A frame sent over TCP that holds a type, a message, string parameters and an optional Dokument.
 * XmlSerializer turns it into bytes and back, and ToString gives a one-line summary for logs.
 */
using PrintClient.Receipt;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;


namespace PrintClient
{
    public class TcpFrame
    {
        private TcpFrameTyp m_typ;
        private Dokument m_dokument;
        public TcpFrameTyp Typ { get { return m_typ; } set { m_typ = value; } }
        private string m_msg = string.Empty;
        public string Msg { get { return m_msg; } set { m_msg = value; } }
        private List<string> m_functionParam = new List<string>();
        public List<string> FunctionParam { get { return m_functionParam; } set { m_functionParam = value; } }
        public Dokument Dokument { get { return m_dokument; } set { m_dokument = value; } }

        /// <summary>
        /// MemoryStream.GetBuffer returns the stream's whole internal array, so the returned bytes
        /// can run past the end of the XML.
        /// </summary>
        public byte[] SerializeToXML()
        {
            XmlSerializer xs = new XmlSerializer(typeof(TcpFrame));
            MemoryStream stream = new MemoryStream();
            xs.Serialize(stream, this);
            return stream.GetBuffer();
        }

        public static TcpFrame DeserializeFromXML(byte[] bufor)
        {
            XmlSerializer xs = new XmlSerializer(typeof(TcpFrame));
            // The zero bytes that pad a frame (SerializeToXML, the reply buffer) are left out.
            int length = bufor.Length;
            while (length > 0 && bufor[length - 1] == 0) length--;
            MemoryStream stream = new MemoryStream(bufor, 0, length);
            // DTDs are refused and no resolver is set, so a frame with a DOCTYPE fails with an
            // XmlException and no external resource is loaded.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                return (TcpFrame)xs.Deserialize(reader);
            }
        }

        public override string ToString()
        {
            var txt = base.ToString();

            txt += "{ TYP - " + m_typ + "";
            if (!string.IsNullOrEmpty(m_msg)) txt += ", Msg - " + m_msg;

            if (m_functionParam != null && m_functionParam.Count > 0)
            {
                txt += ", Params {";
                foreach (var param in m_functionParam)
                {
                    txt += param + ", ";
                }
                // Cuts the ", " after the last parameter; for example, parameters "a" and "b" give
                // ", Params {a, b}".
                txt = txt.Substring(0, txt.Length - 2) + "}";
            }

            if (m_dokument != null) txt += ", Dokument - " + m_dokument + "";

            txt += "}";

            return txt;
        }
    }
}
