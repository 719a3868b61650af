/*
 * Sign builds a SignedXml over the whole document, puts the XAdES signed properties in an object
 * inside the signature, references them by Id, computes the signature and appends it under the
 * document root. The nested XadesSignedXml lets the properties reference resolve while they exist
 * only in that object. The static constructor registers the ECDSA description so that SignedXml
 * can use the ECDSA method URI.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace pl.gov.ksef
{
    /// <summary>
    /// Signs a KSeF XML document with an enveloped XAdES-BES signature (RSA-SHA256 or
    /// ECDSA-SHA256), and reads private keys that the program keeps as text.
    /// </summary>
    public class SignatureService
    {
        private const string XadesNamespace = "http://uri.etsi.org/01903/v1.3.2#";
        private const string RsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        private const string EcdsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha256";
        private const string Sha256 = "http://www.w3.org/2001/04/xmlenc#sha256";

        static SignatureService()
        {
            // Without this registration SignedXml could not map the ECDSA method URI to a
            // signature description, and signing with an ECDsa key would fail.
            CryptoConfig.AddAlgorithm(typeof(ECDsaSha256SignatureDescription), EcdsaSha256);
        }

        /// <summary>
        /// A key saved by KSeFServiceClient.CredentialsCertRequest (RSA key XML).
        /// </summary>
        public static AsymmetricAlgorithm GetPrivateKeyFromString(string privateKey)
        {
            // Reads only the RSA key XML format; the returned key is meant to be passed to Sign as
            // privateKey.
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(privateKey);
            return rsa;
        }

        /// <summary>
        /// Appends the signature to the root of the document and returns the document.
        /// </summary>
        public XmlDocument Sign(XmlDocument document, X509Certificate2 cert, AsymmetricAlgorithm privateKey)
        {
            if (privateKey == null) throw new CryptographicException("Brak klucza prywatnego certyfikatu");

            // This random Id links the parts: the QualifyingProperties Target points at it, and
            // the properties reference uses it with the "-SignedProperties" suffix.
            string id = "Signature-" + Guid.NewGuid().ToString("N");
            var signedXml = new XadesSignedXml(document) { SigningKey = privateKey };
            signedXml.Signature.Id = id;
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            // The method follows the key type: an ECDsa key gets ECDSA-SHA256, any other key
            // RSA-SHA256.
            signedXml.SignedInfo.SignatureMethod = privateKey is ECDsa ? EcdsaSha256 : RsaSha256;

            // The empty URI digests the whole document; the enveloped transform leaves the
            // signature element out of that digest, so appending it afterwards keeps the digest
            // valid.
            var document_ref = new Reference("") { DigestMethod = Sha256 };
            document_ref.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            document_ref.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(document_ref);

            var properties = SignedProperties(cert, id);
            // The holder's only child is the QualifyingProperties element, so the object carries
            // that element itself rather than its children.
            signedXml.AddObject(new DataObject { Data = properties.ChildNodes });
            var properties_ref = new Reference("#" + id + "-SignedProperties") { DigestMethod = Sha256, Type = "http://uri.etsi.org/01903#SignedProperties" };
            properties_ref.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(properties_ref);

            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(cert));
            // Both digests and the signature value are computed here, so all references and the
            // properties object must be added before this call.
            signedXml.ComputeSignature();
            document.DocumentElement.AppendChild(document.ImportNode(signedXml.GetXml(), true));
            return document;
        }

        /// <summary>
        /// xades:QualifyingProperties with the signing time and the certificate's digest and
        /// issuer/serial.
        /// </summary>
        private static XmlDocument SignedProperties(X509Certificate2 cert, string id)
        {
            byte[] certDigest;
            using (var sha = SHA256.Create())
                certDigest = sha.ComputeHash(cert.RawData);
            byte[] serial = cert.GetSerialNumber();
            // The extra zero byte stops BigInteger from reading a set top bit as a sign: serial
            // bytes {0x80} alone give -128, with the added byte they give 128.
            Array.Resize(ref serial, serial.Length + 1); // little-endian, made positive
            string xml =
                "<xades:QualifyingProperties xmlns:xades='" + XadesNamespace + "' xmlns:ds='" + SignedXml.XmlDsigNamespaceUrl + "' Target='#" + id + "'>" +
                "<xades:SignedProperties Id='" + id + "-SignedProperties'><xades:SignedSignatureProperties>" +
                "<xades:SigningTime>" + DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) + "</xades:SigningTime>" +
                "<xades:SigningCertificate><xades:Cert><xades:CertDigest>" +
                "<ds:DigestMethod Algorithm='" + Sha256 + "'/><ds:DigestValue>" + Convert.ToBase64String(certDigest) + "</ds:DigestValue>" +
                "</xades:CertDigest><xades:IssuerSerial><ds:X509IssuerName></ds:X509IssuerName>" +
                "<ds:X509SerialNumber>" + new System.Numerics.BigInteger(serial).ToString(CultureInfo.InvariantCulture) + "</ds:X509SerialNumber>" +
                "</xades:IssuerSerial></xades:Cert></xades:SigningCertificate>" +
                "</xades:SignedSignatureProperties></xades:SignedProperties></xades:QualifyingProperties>";
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(xml);
            // The issuer is set as text after loading instead of joined into the markup, so any
            // characters in it that are special in XML get escaped.
            doc.GetElementsByTagName("X509IssuerName", SignedXml.XmlDsigNamespaceUrl)[0].InnerText = cert.Issuer;
            var holder = new XmlDocument();
            holder.AppendChild(holder.CreateElement("holder")).AppendChild(holder.ImportNode(doc.DocumentElement, true));
            return holder;
        }

        /// <summary>
        /// Finds the SignedProperties inside the signature's own object as well as in the document.
        /// </summary>
        private class XadesSignedXml : SignedXml
        {
            public XadesSignedXml(XmlDocument document) : base(document) { }

            public override XmlElement GetIdElement(XmlDocument document, string idValue)
            {
                // The base lookup finds only elements already in the document; at signing time the
                // SignedProperties exist only in the signature's object list, which is searched
                // next.
                XmlElement element = base.GetIdElement(document, idValue);
                if (element != null) return element;
                foreach (DataObject o in Signature.ObjectList)
                    foreach (XmlNode node in o.Data)
                        if (node is XmlElement)
                            foreach (XmlElement e in ((XmlElement)node).GetElementsByTagName("*"))
                                if (e.GetAttribute("Id") == idValue) return e;
                return null;
            }
        }

        /// <summary>
        /// ECDSA-SHA256 for SignedXml, through ECDsaSignatureFormatter and its deformatter.
        /// </summary>
        public class ECDsaSha256SignatureDescription : SignatureDescription
        {
            public ECDsaSha256SignatureDescription()
            {
                KeyAlgorithm = typeof(ECDsa).AssemblyQualifiedName;
                DigestAlgorithm = typeof(SHA256Managed).AssemblyQualifiedName;
            }

            public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
            {
                // Reading the key as ECDsa relies on Sign choosing this method only for ECDsa
                // keys.
                return new ECDsaSignatureFormatter(key as ECDsa);
            }

            public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
            {
                return new ECDsaSignatureDeformatter(key as ECDsa);
            }
        }
    }
}
