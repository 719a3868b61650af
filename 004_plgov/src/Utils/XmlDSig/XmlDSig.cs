/*
 * Maps XAdES signed properties and ds:Signature to classes that XmlSerializer can write and read.
 * QualifyingPropertiesType is the root, and its SignedProperties hold two parts.
 * SignedSignatureProperties holds the signing time, certificate references and implied policy.
 * SignedDataObjectProperties holds the format of each signed object. DigestMethod, DigestValue and
 * X509IssuerSerial sit inside XAdES elements but are written in the XML-DSig namespace.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace pl.gov.Utils.XmlDSig
{
    // XmlSerializer classes of the XAdES 1.3.2 QualifyingProperties and the XML-DSig elements that
    // Xades and XadesBES fill in or read back, and of ds:Signature as carried by a KEDU document.

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    [XmlRoot("QualifyingProperties", Namespace = "http://uri.etsi.org/01903/v1.3.2#", IsNullable = false)]
    public class QualifyingPropertiesType
    {
        public SignedPropertiesType SignedProperties { get; set; }

        /// <summary>
        /// In XAdES this is a reference to the ds:Signature that these properties belong to.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")]
        public string Target { get; set; }
    }

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    public class SignedPropertiesType
    {
        public SignedSignaturePropertiesType SignedSignatureProperties { get; set; }

        public SignedDataObjectPropertiesType SignedDataObjectProperties { get; set; }

        /// <summary>
        /// An xs:ID, so a reference elsewhere in the signature can point at this element as "#"
        /// followed by this value.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }
    }

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    public class SignedSignaturePropertiesType
    {
        public DateTime SigningTime { get; set; }

        /// <summary>
        /// This follows the XmlSerializer ...Specified pattern: SigningTime is written only when
        /// this is true, and it is set to true when a SigningTime is read.
        /// </summary>
        [XmlIgnore]
        public bool SigningTimeSpecified { get; set; }

        /// <summary>
        /// Written as a SigningCertificate wrapper with one Cert child per array item.
        /// </summary>
        [XmlArrayItem("Cert", IsNullable = false)]
        public CertIDType[] SigningCertificate { get; set; }

        public SignaturePolicyIdentifierType SignaturePolicyIdentifier { get; set; }
    }

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    public class CertIDType
    {
        public DigestAlgAndValueType CertDigest { get; set; }

        public X509IssuerSerial IssuerSerial { get; set; }
    }

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    public class DigestAlgAndValueType
    {
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public DigestMethod DigestMethod { get; set; }

        /// <summary>
        /// Serialized as Base64 text of the raw digest bytes.
        /// </summary>
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#", DataType = "base64Binary")]
        public byte[] DigestValue { get; set; }
    }

    [XmlType("DigestMethodType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class DigestMethod
    {
        [XmlAttribute(DataType = "anyURI")]
        public string Algorithm { get; set; }
    }

    [XmlType("X509IssuerSerialType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class X509IssuerSerial
    {
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string X509IssuerName { get; set; }

        /// <summary>
        /// Kept as a string typed xs:integer, so a serial number longer than any .NET integer type
        /// passes through unchanged.
        /// </summary>
        [XmlElement(Namespace = "http://www.w3.org/2000/09/xmldsig#", DataType = "integer")]
        public string X509SerialNumber { get; set; }
    }

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    public class SignaturePolicyIdentifierType
    {
        /// <summary>
        /// Only SignaturePolicyImplied is mapped, so Item is either null or an instance of it,
        /// written as an empty element.
        /// </summary>
        [XmlElement("SignaturePolicyImplied", typeof(SignaturePolicyImplied))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    public class SignaturePolicyImplied
    {
    }

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    public class SignedDataObjectPropertiesType
    {
        /// <summary>
        /// Each item becomes a DataObjectFormat element directly under its parent, with no wrapper
        /// element.
        /// </summary>
        [XmlElement("DataObjectFormat")]
        public DataObjectFormatType[] DataObjectFormat { get; set; }
    }

    [XmlType(Namespace = "http://uri.etsi.org/01903/v1.3.2#")]
    public class DataObjectFormatType
    {
        public string MimeType { get; set; }

        /// <summary>
        /// In XAdES this points at the reference whose object this format describes, as "#"
        /// followed by its Id.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")]
        public string ObjectReference { get; set; }
    }

    /// <summary>
    /// ds:Signature of a document read or written with XmlSerializer: its content is kept as it
    /// stands, so a signature survives a round trip unchanged.
    /// </summary>
    [XmlType("SignatureType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    [XmlRoot("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#", IsNullable = false)]
    public class Signature
    {
        /// <summary>
        /// The class declares no named members, so every child element of ds:Signature is captured
        /// here and its attributes go to AnyAttr.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }
}
