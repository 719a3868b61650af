/*
 * Creates and reads XAdES enveloping signatures by extending SignedXml. Sign wraps the root
 * element of Dokument in a ds:Object and references it. It then builds QualifyingProperties for
 * the signing certificate, serializes them into a second ds:Object, and computes the signature.
 * GetXML then swaps the Signature element in as the document's root. LoadXml does the reverse,
 * taking the QualifyingProperties and the signed content back out of the Object elements.
 * GetIdElement lets reference resolution find the SignedProperties Id, and one per-instance
 * counter supplies every Id suffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;

using pl.gov.Utils.XmlDSig; 

namespace pl.gov.Utils.Xades
{
    public class Xades : SignedXml
    {
        /// <summary>
        /// Typed form of the XAdES properties, built by Sign or deserialized by LoadXml;
        /// GetIdElement compares its SignedProperties Id.
        /// </summary>
        private QualifyingPropertiesType _qualifingProperties;
        /// <summary>
        /// XML form of the same properties, kept so GetIdElement can return a node that lives in a
        /// document.
        /// </summary>
        private XmlElement _qualifingPropertiesElement;
        /// <summary>
        /// Content to sign; Sign reads its root element, and GetXML and LoadXml replace it.
        /// </summary>
        private XmlDocument _dokument;

        public QualifyingPropertiesType QualifingProperties
        {
            get { return _qualifingProperties; }
            set { _qualifingProperties = value; }
        }

        public XmlDocument Dokument
        {
            get { return _dokument; }
            set { _dokument = value; }
        }

        /// <summary>
        /// Starts at 0 and only grows, so each Id made by one instance gets a distinct suffix.
        /// </summary>
        private int _autoIncrementId = 0;

        public Xades()
        {

        }

        /// <summary>
        /// The document must be set here or through Dokument before Sign, which dereferences it.
        /// </summary>
        public Xades(XmlDocument doc)
        {
            _dokument = doc;
        }

        public void LoadXml(XmlElement element)
        {
            base.LoadXml(element);
            // GetElementsByTagName searches all descendants, so nested ds:Object elements are
            // visited too.
            foreach (XmlNode node in element.GetElementsByTagName("Object", XmlDsigNamespaceUrl))
            {
                DataObject dataObject = new DataObject();
                dataObject.LoadXml(node as XmlElement);
                foreach (XmlNode objectChild in dataObject.Data)
                {
                    // Only the XAdES 1.3.2 namespace is recognised; QualifyingProperties in any
                    // other namespace falls to the else branch.
                    if (objectChild.LocalName == "QualifyingProperties" &&
                        objectChild.NamespaceURI == "http://uri.etsi.org/01903/v1.3.2#")
                    {
                        _qualifingPropertiesElement = objectChild as XmlElement;
                        decodeQualifingProperties();
                    }
                    else
                    {
                        // Every other child replaces the document, so when an Object holds several
                        // content children, only the last one is kept.
                        _dokument = new XmlDocument();
                        _dokument.LoadXml(objectChild.OuterXml);
                    }
                }
            }
        }

        private void decodeQualifingProperties()
        {
            XmlSerializer xs = new XmlSerializer(typeof(QualifyingPropertiesType));
            // Round-trips the element through UTF-8 text because XmlSerializer reads from a
            // stream, not from an XmlElement.
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(_qualifingPropertiesElement.OuterXml)))
            {
                _qualifingProperties = (QualifyingPropertiesType)xs.Deserialize(stream);
            }
        }

        public XmlDocument GetXML(bool removeXmlDeclaration)
        {
            // Stays null when no document is set.
            XmlDocument returnXml = null;
            if (_dokument != null)
            {
                // No copy is made: _dokument itself is changed, and its root is afterwards the
                // Signature element.
                returnXml = _dokument;
                if (returnXml.FirstChild is XmlDeclaration)
                    returnXml.RemoveChild(returnXml.FirstChild);

                // ImportNode is needed because GetXml builds the Signature element in a different
                // XmlDocument, and ReplaceChild only accepts nodes owned by this one.
                returnXml.ReplaceChild(returnXml.ImportNode(GetXml(), true), returnXml.DocumentElement);

                if (removeXmlDeclaration)
                {
                    if (returnXml.FirstChild is XmlDeclaration)
                        returnXml.RemoveChild(returnXml.FirstChild);
                }
                else
                {
                    if (!(returnXml.FirstChild is XmlDeclaration))
                        returnXml.InsertBefore(returnXml.CreateXmlDeclaration("1.0", "UTF-8", null), returnXml.ChildNodes[0]);
                }
            }
            return returnXml;
        }

        public void Sign(X509Certificate2 key)
        {
            // Thrown before any state changes, so a null key leaves the instance untouched.
            if (key == null)
                throw new ArgumentNullException("Key");

            // On a fresh instance the four Ids come out as Sgn_0, Obj_1, Ref_2 and SgnProp_3, in
            // call order.
            Signature.Id = "Sgn_" + getNewId();

            Signature.SignedInfo.SignatureMethod = XmlDsigRSASHA256Url;
            // The certificate must carry a private key that casts to RSACryptoServiceProvider, or
            // this cast throws.
            SigningKey = (RSACryptoServiceProvider)key.PrivateKey;

            DataObject dataObject = new DataObject();
            // Selecting "." yields a node list holding just the root element, so the Object wraps
            // the whole document content.
            dataObject.Data = _dokument.DocumentElement.SelectNodes(".");
            dataObject.Id = "Obj_" + getNewId();
            dataObject.MimeType = "text/xml";
            AddObject(dataObject);
            // The "#Obj_n" URI is resolved through GetIdElement when ComputeSignature digests the
            // reference, after the C14N transform.
            Reference r = addReference("Ref_" + getNewId(), "#" + dataObject.Id, null, new XmlDsigC14NTransform());
            r.DigestMethod = XmlDsigSHA256Url;

            KeyInfo = new KeyInfo();
            KeyInfoX509Data keyInfoData = new KeyInfoX509Data(key);
            // The issuer name and serial number are copied again into SigningCertificate below, so
            // KeyInfo and the XAdES properties name the same certificate.
            keyInfoData.AddIssuerSerial(key.IssuerName.Decode(X500DistinguishedNameFlags.None), key.SerialNumber);
            KeyInfo.AddClause(keyInfoData);

            _qualifingProperties = new QualifyingPropertiesType();
            _qualifingProperties.Target = "#" + Signature.Id;
            _qualifingProperties.SignedProperties = new SignedPropertiesType();
            _qualifingProperties.SignedProperties.SignedSignatureProperties = new SignedSignaturePropertiesType();

            _qualifingProperties.SignedProperties.Id = "SgnProp_" + getNewId();
            // UTC time is taken when Sign runs, not when the document was made.
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningTime = DateTime.UtcNow;
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningTimeSpecified = true;

            //sig cert info 
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate = new CertIDType[1];
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0] = new CertIDType();
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].CertDigest = new DigestAlgAndValueType();
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].CertDigest.DigestMethod = new pl.gov.Utils.XmlDSig.DigestMethod();
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].CertDigest.DigestMethod.Algorithm = XmlDsigSHA1Url;
            // The certificate digest is SHA-1 over the DER bytes of the certificate, matching the
            // SHA-1 algorithm URL set just above, while the signature itself uses SHA-256.
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].CertDigest.DigestValue = (new SHA1CryptoServiceProvider()).ComputeHash(key.RawData);

            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].IssuerSerial = new pl.gov.Utils.XmlDSig.X509IssuerSerial();
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].IssuerSerial.X509IssuerName = ((System.Security.Cryptography.Xml.X509IssuerSerial)keyInfoData.IssuerSerials[0]).IssuerName;
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].IssuerSerial.X509SerialNumber = ((System.Security.Cryptography.Xml.X509IssuerSerial)keyInfoData.IssuerSerials[0]).SerialNumber;

            _qualifingProperties.SignedProperties.SignedSignatureProperties.SignaturePolicyIdentifier = new SignaturePolicyIdentifierType();
            _qualifingProperties.SignedProperties.SignedSignatureProperties.SignaturePolicyIdentifier.Item = new SignaturePolicyImplied();

            DataObject qualifingPropertiesObject = new DataObject();

            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Fixed prefixes make the serialized properties use ds: and xades: instead of
            // generated ones.
            ns.Add("ds", XmlDsigNamespaceUrl);
            ns.Add("xades", "http://uri.etsi.org/01903/v1.3.2#");

            XmlSerializer serializer = new XmlSerializer(typeof(QualifyingPropertiesType));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, _qualifingProperties, ns);
                stream.Position = 0;
                XmlDocument qualifingDoc = new XmlDocument();
                qualifingDoc.Load(stream);

                // The serializer writes an XML declaration, and a declaration is not allowed
                // inside a ds:Object, so it is dropped before the nodes become Object data.
                if (qualifingDoc.FirstChild is XmlDeclaration)
                    qualifingDoc.RemoveChild(qualifingDoc.FirstChild);

                qualifingPropertiesObject.Data = qualifingDoc.ChildNodes;
                _qualifingPropertiesElement = qualifingDoc.DocumentElement;
            }
            AddObject(qualifingPropertiesObject);

            // Must run last, after both Objects and the reference are added, so the reference can
            // be resolved and both Objects appear in the output signature.
            ComputeSignature();
        }


        /// <summary>Convert a hex to decimal</summary>
        /// <param name="hex">the hex to convert to decimal</param>
        /// <returns>the converted string</returns>
        /// <remarks>No input validation, garbage in garbage out</remarks>
        private static string HexToDecimal(string hex)
        {
            // Decimal digits are held least significant first, starting with a single zero.
            List<int> list = new List<int>() { 0 };

            foreach (var c in hex)
            {
                // Each hex character multiplies the whole number by 16 and adds its value,
                // carrying through the digit list.
                int remainder = Convert.ToInt32(c.ToString(), 16);
                for (int i = 0; i < list.Count; i++)
                {
                    // For "1F": after '1' the list is [1]; for 'F', 1*16+15 = 31 leaves digit 1
                    // with a carry of 3.
                    int result = list[i] * 16 + remainder;
                    list[i] = result % 10;
                    remainder = result / 10;
                }

                // A carry left over after the last digit becomes new high digits, so in the
                // example the list becomes [1,3].
                while (remainder > 0)
                {
                    list.Add(remainder % 10);
                    remainder /= 10;
                }
            }

            // Adding 48 turns 0 to 9 into '0' to '9', and reversing puts the most significant
            // digit first, giving "31".
            var decimalDigits = list.Select(x => (char)(x + 48));
            var reversedDigits = decimalDigits.Reverse().ToArray();
            return new string(reversedDigits);
        }

        private Reference addReference(string id, string uri, string type, Transform transform)
        {
            Reference reference = new Reference();
            reference.Id = id;
            reference.Uri = uri;
            reference.Type = type;
            // A null transform adds a reference with no transforms.
            if (transform != null)
                reference.AddTransform(transform);
            AddReference(reference);
            return reference;
        }

        //nie mozna ladować ta metode do klasy bazowej, ponieważ
        //trzeba mieć dostęp do qualifingProperties
        public override XmlElement GetIdElement(XmlDocument document, string idValue)
        {
            // The base lookup is tried first, so standard Id attributes in the signature and its
            // Objects keep their usual handling.
            XmlElement elem = base.GetIdElement(document, idValue);
            if (elem != null) { return elem; }

            // XmlDocument.GetElementById finds only attributes declared as ID type, which is why
            // it is a fallback here.
            if (document != null)
                elem = document.GetElementById(idValue);

            if (elem != null) { return elem; }

            // The SignedProperties Id resolves to the first child node of the stored
            // QualifyingProperties element, even when that element is not attached to the searched
            // document.
            if (_qualifingProperties != null && idValue == _qualifingProperties.SignedProperties.Id)
                return _qualifingPropertiesElement.ChildNodes.Item(0) as XmlElement;
            return null;
        }

        private int getNewId()
        {
            return _autoIncrementId++;
        }
    }
}
