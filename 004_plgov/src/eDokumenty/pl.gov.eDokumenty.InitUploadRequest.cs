/*
 * Object graph of the InitUpload request for XmlSerializer, with an embedded XSD check of the XML
 * that results. Nested classes give the exact element and attribute names, and their property
 * initializers supply the fixed attribute values. Validate passes the given XML text and this
 * object to DocXmlValidator. As IDocXmlValidationObject, the object supplies a one-entry schema
 * list and names nodes by their local name.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using pl.gov.briletec;

namespace pl.gov.eDokumenty
{
    /// <summary>
    /// InitUpload request of the e-Dokumenty gateway: the document sent (form, name, length,
    /// SHA-256), its AES key encrypted with the gateway's RSA key, and the encrypted zip parts.
    /// The attributes of fixed value are set by the constructors.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
    [XmlRoot("InitUpload", Namespace = NAMESPACE, IsNullable = false)]
    public class InitUploadRequest : IDocXmlValidationObject
    {
        public const string NAMESPACE = "http://e-dokumenty.mf.gov.pl";

        /// <summary>
        /// Created once for the type, so every request reports the same schema info.
        /// </summary>
        private static ShemaNamespaceInfo _XSD = new ShemaNamespaceInfo(NAMESPACE, "pl.gov.eDokumenty.initupload.xsd");

        public InitUploadTypeDocumentType DocumentType { get; set; }
        /// <summary>
        /// Fixed by the initializer. A deserialized request overwrites it with the value in the
        /// XML.
        /// </summary>
        public string Version { get; set; } = "01.02.01.20160617";
        public InitUploadTypeEncryptionKey EncryptionKey { get; set; }
        public ArrayOfDocumentType DocumentList { get; set; }

        [XmlIgnore]
        public List<ShemaNamespaceInfo> XmlShemaNamespaces { get { return new List<ShemaNamespaceInfo> { _XSD }; } }

        public string GetXmlNodeIdentifier(XmlNode node)
        {
            // Local name only, with no prefix or namespace. For example, an element written as
            // ns0:FileName yields FileName.
            return node.LocalName;
        }

        /// <summary>
        /// Sprawdza żądanie ze schematem XSD; przy błędach rzuca wyjątek
        /// </summary>
        public void Validate(string xml)
        {
            // Checks the text passed in, not this object's current state. The request must be
            // serialized first and the result passed here.
            new DocXmlValidator(this).Validate(xml);
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public enum InitUploadTypeDocumentType
        {
            /// <summary>
            /// Enum values are serialized by member name, so a rename changes the XML value.
            /// </summary>
            ORYGINAL,
            KOREKTA,
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class InitUploadTypeEncryptionKey
        {
            [XmlAttribute] public string algorithm { get; set; } = "RSA";
            [XmlAttribute] public string mode { get; set; } = "ECB";
            [XmlAttribute] public string padding { get; set; } = "PKCS#1";
            [XmlAttribute] public string encoding { get; set; } = "Base64";
            [XmlText] public string Value { get; set; }
        }

        [XmlType(Namespace = NAMESPACE)]
        public class ArrayOfDocumentType
        {
            /// <summary>
            /// A single Document element. The request carries exactly one document entry.
            /// </summary>
            public ArrayOfDocumentTypeDocument Document { get; set; }
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class ArrayOfDocumentTypeDocument
        {
            public DocumentTypeFormCode FormCode { get; set; }
            public string FileName { get; set; }
            /// <summary>
            /// Length is a long, so files over 2 GB keep an exact value. It is always written, as 0
            /// when unset.
            /// </summary>
            public long ContentLength { get; set; }
            public HashValueSHAType HashValue { get; set; }
            public DocumentTypeFileSignatureList FileSignatureList { get; set; }
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class DocumentTypeFormCode
        {
            [XmlAttribute] public string systemCode { get; set; }
            [XmlAttribute] public string schemaVersion { get; set; }
            [XmlText] public string Value { get; set; }
        }

        [XmlType(Namespace = NAMESPACE)]
        public class HashValueSHAType
        {
            /// <summary>
            /// The whole document is hashed with SHA-256, while each part below uses MD5.
            /// </summary>
            [XmlAttribute] public string algorithm { get; set; } = "SHA-256";
            [XmlAttribute] public string encoding { get; set; } = "Base64";
            [XmlText] public string Value { get; set; }
        }

        [XmlType(Namespace = NAMESPACE)]
        public class HashValueMD5Type
        {
            [XmlAttribute] public string algorithm { get; set; } = "MD5";
            [XmlAttribute] public string encoding { get; set; } = "Base64";
            [XmlText] public string Value { get; set; }
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class DocumentTypeFileSignatureList
        {
            public ArrayOfFileSignatureTypePackaging Packaging { get; set; }
            public ArrayOfFileSignatureTypeEncryption Encryption { get; set; }
            /// <summary>
            /// Flat list of FileSignature elements, one per part.
            /// </summary>
            [XmlElement("FileSignature")]
            public FileSignatureType[] FileSignature { get; set; }
            /// <summary>
            /// Not computed from FileSignature: it stays 0 unless it is set to the number of parts.
            /// </summary>
            [XmlAttribute] public int filesNumber { get; set; }
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class ArrayOfFileSignatureTypePackaging
        {
            /// <summary>
            /// The property is named Item, but XmlElement writes it as SplitZip.
            /// </summary>
            [XmlElement("SplitZip")]
            public ArrayOfFileSignatureTypePackagingSplitZip Item { get; set; }
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class ArrayOfFileSignatureTypePackagingSplitZip
        {
            [XmlAttribute] public string type { get; set; } = "split";
            [XmlAttribute] public string mode { get; set; } = "zip";
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class ArrayOfFileSignatureTypeEncryption
        {
            [XmlElement("AES")]
            public ArrayOfFileSignatureTypeEncryptionAES Item { get; set; }
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class ArrayOfFileSignatureTypeEncryptionAES
        {
            public ArrayOfFileSignatureTypeEncryptionAESIV IV { get; set; }
            /// <summary>
            /// The key size and block length are kept as strings and written unchanged.
            /// </summary>
            [XmlAttribute] public string size { get; set; } = "256";
            [XmlAttribute] public string block { get; set; } = "16";
            [XmlAttribute] public string mode { get; set; } = "CBC";
            [XmlAttribute] public string padding { get; set; } = "PKCS#7";
        }

        [XmlType(AnonymousType = true, Namespace = NAMESPACE)]
        public class ArrayOfFileSignatureTypeEncryptionAESIV
        {
            [XmlAttribute] public string bytes { get; set; } = "16";
            [XmlAttribute] public string encoding { get; set; } = "Base64";
            /// <summary>
            /// Base64 text of the IV, which the bytes attribute declares as 16 bytes.
            /// </summary>
            [XmlText] public string Value { get; set; }
        }

        [XmlType(Namespace = NAMESPACE)]
        public class FileSignatureType
        {
            /// <summary>
            /// Position of the part among the split files. Nothing here checks that the positions
            /// form a sequence.
            /// </summary>
            public int OrdinalNumber { get; set; }
            public string FileName { get; set; }
            public long ContentLength { get; set; }
            public HashValueMD5Type HashValue { get; set; }
        }
    }
}
