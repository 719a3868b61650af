/*
 * Licence reply shape for XML serialization; the key travels base64-encoded in a Klucz element
 * while the Klucz property exposes it as plain UTF-8 text.
 */
using System.Xml.Serialization;
using System.Text;
using System;

namespace eu.miroTra.XML
{
    public class Licencja
    {
        public string Klucz_uid { get; set; }

        /// <summary>
        /// Null or empty passes through unchanged; otherwise set encodes UTF-8 to base64, e.g. "ab"
        /// becomes "YWI=", and get throws FormatException on invalid base64.
        /// </summary>
        [XmlIgnore]
        public string Klucz
        {
            get
            {
                if (String.IsNullOrEmpty(KluczBase64))
                {
                    return KluczBase64;
                }
                else
                {
                    return Encoding.UTF8.GetString(Convert.FromBase64String(KluczBase64));
                }
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    KluczBase64 = value;
                }
                else
                {
                    KluczBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                }
            }
        }

        [XmlElement("Klucz")]
        public string KluczBase64 { get; set; }

        public int Blad { get; set; }

        public string Info { get; set; }
    }
}
