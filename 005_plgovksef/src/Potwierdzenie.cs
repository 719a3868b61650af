/*
 * Picks the UPO receipt class whose namespace matches the root element of the receipt, and lets
 * that class deserialize the bytes. Subclasses also give their namespace and the first document's
 * KSeF number, and fill the report dataset.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using pl.gov.briletec;

namespace pl.gov.ksef
{
    public abstract class Potwierdzenie
    {
        public const string RaportName = "pl.gov.ksef.Reports.rap_upo.rdlc";

        public abstract String NamespaceURI { get; }

        public abstract void WriteTo(Reports.ds_upo dsUpo);

        public abstract string FirstDocKsefNr { get; }

        /// <summary>
        /// Deserializacja bajtów UPO na obiekt właściwej wersji
        /// </summary>
        /// <param name="upoBytes">Tablica bajtów UPO</param>
        /// <returns></returns>
        public static Potwierdzenie Deserialize(byte[] upoBytes)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // External resources are not resolved, since the DOM is loaded only to read the root
            // namespace.
            xmlDocument.XmlResolver = null;
            using (MemoryStream ms = new MemoryStream(upoBytes))
                xmlDocument.Load(ms);
            // Each supported version has its own namespace URI. The same byte array, not the DOM,
            // is passed on to that version's parser.
            if (xmlDocument.DocumentElement.NamespaceURI == "http://upo.schematy.mf.gov.pl/KSeF/v1")
                return UPO_v1_0.Potwierdzenie.Deserialize(upoBytes);
            if (xmlDocument.DocumentElement.NamespaceURI == "http://upo.schematy.mf.gov.pl/KSeF/v3")
                return UPO_v3_0.Potwierdzenie.Deserialize(upoBytes);
            if (xmlDocument.DocumentElement.NamespaceURI == "http://upo.schematy.mf.gov.pl/KSeF/v4")
                return UPO_v4_0.Potwierdzenie.Deserialize(upoBytes);
            if (xmlDocument.DocumentElement.NamespaceURI == "http://upo.schematy.mf.gov.pl/KSeF/v4-2")
                return UPO_v4_2.Potwierdzenie.Deserialize(upoBytes);
            if (xmlDocument.DocumentElement.NamespaceURI == "http://upo.schematy.mf.gov.pl/KSeF/v4-3")
                return UPO_v4_3.Potwierdzenie.Deserialize(upoBytes);
            // Any other namespace, including none, ends in NotSupportedException naming the URI
            // found.
            throw new NotSupportedException("Wersja UPO '" + xmlDocument.DocumentElement.NamespaceURI + "' jest nieobsługiwana");
        }
    }
}
