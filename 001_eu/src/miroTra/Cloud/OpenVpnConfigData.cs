/*
 * Holds the connection parameters and the OpenVPN profile lines carried in one profile text. Parse
 * splits the text into lines, reads the embedded #<configprm …> XML line into the six parameter
 * fields, and keeps every other line as OvpnData. Serialize writes the parameters back as one-line
 * XML. CreateCopy gives a parameters-only copy for sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace miroTra.Cloud
{

    [XmlRoot("configprm")]
    public class OpenVpnConfigData
    {
        [XmlElement("server")]
        public string Server { get; set; }
        [XmlElement("database")]
        public string Database { get; set; }
        [XmlElement("user")]
        public string User { get; set; }
        [XmlElement("pass")]
        public string Password { get; set; }
        [XmlElement("ovpnargs")]
        public string Args { get; set; }
        [XmlElement("uid")]
        public string UID { get; set; }

        /// <summary>
        /// This property has no XmlElement attribute, so XmlSerializer uses the element name
        /// OvpnData. The array is written only when it is non-null.
        /// </summary>
        public string[] OvpnData { get; set; }

        public OpenVpnConfigData CreateCopy()
        {
            return new OpenVpnConfigData()
            {
                 Args = this.Args,
                 Database = this.Database,
                 Password = this.Password,
                 Server = this.Server,
                 UID = this.UID,
                 User = this.User
        };
        }
        public static OpenVpnConfigData Parse(string fileContent)
        {
            OpenVpnConfigData rObj = new OpenVpnConfigData();
            // Splitting on both \n and \r with empty entries removed handles CRLF and LF alike and
            // drops blank lines, so blank lines never reach OvpnData.
            var lines = fileContent.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            List<string> _ovpnLines = new List<string>();
            int lp = 0;
            foreach (var line in lines)
            {
                // The leading # is cut off before deserializing, so
                // "#<configprm><server>s1</server></configprm>" sets Server to s1. The XML must
                // fit on one line, and a later configprm line overwrites the fields of an earlier
                // one.
                if (line.StartsWith("#<configprm"))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(OpenVpnConfigData));
                    using (var ms = new MemoryStream(Encoding.Default.GetBytes(line.Substring(1))))
                    {
                        var tmp = ser.Deserialize(ms) as OpenVpnConfigData;
                        if (tmp != null)
                        {
                            rObj.Server = tmp.Server;
                            rObj.Database = tmp.Database;
                            rObj.User = tmp.User;
                            rObj.Password = tmp.Password;
                            rObj.Args = tmp.Args;
                            rObj.UID = tmp.UID;
                        }
                    }
                }
                else
                {
                    _ovpnLines.Add(line);
                }

                lp++;
            }
            rObj.OvpnData = _ovpnLines.ToArray();
            return rObj;
        }
        /// <summary>
        /// With no indentation and no declaration, the output stays on a single line, which is the
        /// form Parse reads after its leading #.
        /// </summary>
        public string Serialize()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.OmitXmlDeclaration = true;
            settings.Encoding = Encoding.UTF8;
            XmlSerializer serializer = new XmlSerializer(typeof(OpenVpnConfigData));
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            xsn.Add(string.Empty, string.Empty);

            var sb = new System.Text.StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                serializer.Serialize(writer, this, xsn);
            }
            return sb.ToString();
        }
    }

}
