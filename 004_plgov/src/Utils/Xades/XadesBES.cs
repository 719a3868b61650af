/*
 * Builds and reads XAdES-BES enveloped XML signatures by extending SignedXml. The constructor, or
 * LoadXml, stores the target document and prepares empty qualifying properties. ComputeSignature
 * adds a whole-document reference and fills the signed properties: signing time, certificate
 * digest and serial, and data format. It serializes them into a ds:Object and adds a second
 * reference to them, then digests and signs SignedInfo. GetSignedDocument returns a copy of the
 * stored document with the signature element appended. GetIdElement lets the second reference
 * resolve against the serialized properties before they exist in any document.
 */
namespace pl.gov.Utils.Xades
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Security.Cryptography.Xml;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml;
    using System.Xml.Serialization;
    using pl.gov.Utils.XmlDSig;
    using Signature = System.Security.Cryptography.Xml.Signature;

    public class XadesBES : SignedXml
    {
        /// <summary>
        /// Namespace for XAdES elements and attributes.
        /// </summary>
        public const string XmlXadesUrl = "http://uri.etsi.org/01903/v1.3.2#";
        /// <summary>
        /// Becomes the SignedInfo signature method in ComputeSignature when none was set.
        /// </summary>
        public const string XmlDsigRSASHA256Url = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

        /// <summary>
        /// Document being signed or read; the constructor and LoadXml set it, and GetAllSignatures
        /// and GetSignedDocument use it.
        /// </summary>
        private XmlDocument _context;
        private QualifyingPropertiesType _qualifingProperties;
        private X509Certificate2 _signingCertificate;

        /// <summary>
        /// Root of the serialized QualifyingProperties, set by ComputeSignature; GetIdElement
        /// searches it for Id values that the signed document lacks.
        /// </summary>
        public XmlNode QualifyingPropertiesNode { get; set; }
        public QualifyingPropertiesType QualifingProperties
        {
            get { return _qualifingProperties; }
            set { _qualifingProperties = value; }
        }

        public X509Certificate2 SigningCertificate
        {
            get { return _signingCertificate; }
            // The setter takes the signing key from the certificate and replaces KeyInfo with one
            // X509Data clause holding it. If the certificate has no private key, SigningKey is
            // null and ComputeSignature throws.
            set
            {
                _signingCertificate = value;
                this.SigningKey = _signingCertificate.PrivateKey;
                this.KeyInfo = new KeyInfo();
                this.KeyInfo.AddClause(new KeyInfoX509Data(_signingCertificate));
            }
        }

        /// <summary>
        /// Returns a list of all attached signatures
        /// </summary>
        public List<Signature> GetAllSignatures()
        {
            var result = new List<Signature>();
            // Every ds:Signature anywhere in the stored document is parsed into its own Signature
            // object; an unsigned document gives an empty list.
            foreach (XmlElement node in _context.GetElementsByTagName("Signature", XmlDsigNamespaceUrl)) {
                Signature sgn = new Signature();
                sgn.LoadXml(node);
                result.Add(sgn);
            }
            return result;
        }

        /// <summary>
        /// Initializes a new instance of the XadesBES class from the specified xml document
        /// </summary>
        /// <param name="doc">The xml document</param>
        public XadesBES(XmlDocument doc) : base(doc)
        {
            this._context = doc;

            // A GUID-based Id lets ComputeSignature point the qualifying properties' Target at
            // this signature.
            this.Signature.Id = "Sgn_" + Guid.NewGuid();

            this.Signature.SignedInfo.CanonicalizationMethod = XmlDsigExcC14NTransformUrl;

            // Only the signed-properties path is created here; ComputeSignature fills its members,
            // so it must exist beforehand.
            this._qualifingProperties = new QualifyingPropertiesType();
            this._qualifingProperties.SignedProperties = new SignedPropertiesType();
            this._qualifingProperties.SignedProperties.SignedSignatureProperties = new SignedSignaturePropertiesType();
        }

        /// <summary>
        /// Loads an XadesBES signature from an XmlDocument.
        /// </summary>
        /// <param name="doc">The XmlDocument containing the XML signature to load.</param>
        public void LoadXml(XmlDocument doc)
        {
            this._context = doc;
            // Each matching Signature element is loaded in turn into this.Signature, so with
            // several signatures the last one found is what remains loaded. Likewise, the last
            // QualifyingProperties found replaces the earlier ones. With no signatures, only
            // _context changes.
            XmlNodeList nodeList = _context.GetElementsByTagName("Signature", XmlDsigNamespaceUrl);
            if (nodeList != null && nodeList.Count > 0)
                foreach (XmlElement sgnElement in nodeList)
                {
                    this.Signature.LoadXml(sgnElement);

                    foreach (XmlElement objElement in sgnElement.GetElementsByTagName("Object", XmlDsigNamespaceUrl))
                    {
                        foreach (XmlElement qpElement in objElement.GetElementsByTagName("QualifyingProperties", XmlXadesUrl))
                        {
                            XmlSerializer s1 = new XmlSerializer(typeof(QualifyingPropertiesType));
                            using (StringReader stream = new StringReader(qpElement.OuterXml))
                            {
                                _qualifingProperties = (QualifyingPropertiesType) s1.Deserialize(stream);
                            }
                        }
                    }
                }
        }

        public QualifyingPropertiesType GetPropertiesFromSignature(Signature signature)
        {
            // Returns the first XAdES QualifyingProperties element in the given signature's
            // objects, deserialized, or null when none of its objects has one.
            foreach (DataObject dataObj in signature.ObjectList)
                foreach (XmlNode node in dataObj.Data)
                    if (node is XmlElement && (node as XmlElement).LocalName == "QualifyingProperties" && (node as XmlElement).NamespaceURI == XmlXadesUrl)
                    {
                        XmlSerializer s1 = new XmlSerializer(typeof(QualifyingPropertiesType));
                        using (StringReader stream = new StringReader(node.OuterXml))
                        {
                            return (QualifyingPropertiesType) s1.Deserialize(stream);
                        }
                    }

            return null;
        }

        public override XmlElement GetIdElement(XmlDocument document, string idValue)
        {
            // The SignedProperties reference uses "#SgnProp_..." and points into the DataObject
            // built by ComputeSignature, which is not yet part of the document. When the normal
            // lookup fails, the stored properties node is copied into a new document and searched
            // there.
            XmlElement idEl = base.GetIdElement(document, idValue);

            if (idEl == null)
            {
                if (this.QualifyingPropertiesNode != null)
                {
                    XmlDocument doc=new XmlDocument();
                    doc.AppendChild(doc.ImportNode(this.QualifyingPropertiesNode, true));
                    idEl = base.GetIdElement(doc, idValue);
                }
            }

            return idEl;
        }

        /// <summary>
        /// Computes signature.
        /// </summary>
        public void ComputeSignature()
        {
            // Main reference: an empty Uri covers the whole document, and the XPath transform
            // leaves out any ds:Signature element and its contents, so appending the signature
            // later does not change this digest.
            Reference reference = new Reference();
            reference.Uri = "";
            reference.Id = "MainRef_" + Guid.NewGuid();
            reference.Type = "";
            reference.DigestMethod = XmlDsigSHA256Url;
            reference.AddTransform(CreateXPathTransform("not(ancestor-or-self::ds:Signature)"));
            reference.AddTransform(new XmlDsigExcC14NTransform());
            this.AddReference(reference);

            if (this._qualifingProperties != null)
            {
                // Target ties the properties to the signature Id that the constructor assigned.
                if (!string.IsNullOrEmpty(this.Signature.Id))
                    this._qualifingProperties.Target = "#" + this.Signature.Id;

                this._qualifingProperties.SignedProperties.Id = "SgnProp_" + Guid.NewGuid();
                this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningTime = System.DateTime.UtcNow;
                this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningTimeSpecified = true;

                if (_signingCertificate != null)
                {
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate = new CertIDType[1];
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0] = new CertIDType();
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].CertDigest =
                        new DigestAlgAndValueType();
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].CertDigest.DigestMethod =
                        new pl.gov.Utils.XmlDSig.DigestMethod();
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].CertDigest.DigestMethod.Algorithm = XmlDsigSHA1Url;
                    // The certificate digest is declared as SHA-1, and GetCertHash gives the
                    // certificate's SHA-1 hash, so the two agree.
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].CertDigest.DigestValue = _signingCertificate.GetCertHash();
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].IssuerSerial =
                        new pl.gov.Utils.XmlDSig.X509IssuerSerial();
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].IssuerSerial.X509IssuerName = _signingCertificate.Issuer;
                    // The serial is stored in decimal, converted from the certificate's hex serial
                    // string by HexToDecimal.
                    this._qualifingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate[0].IssuerSerial.X509SerialNumber =
                        HexToDecimal(this._signingCertificate.GetSerialNumberString());
                }

                this._qualifingProperties.SignedProperties.SignedDataObjectProperties = new SignedDataObjectPropertiesType();
                this._qualifingProperties.SignedProperties.SignedDataObjectProperties.DataObjectFormat = new DataObjectFormatType[1];
                this._qualifingProperties.SignedProperties.SignedDataObjectProperties.DataObjectFormat[0] = new DataObjectFormatType();
                // Links the data format entry to the main reference's Id, so the MIME type
                // describes the whole-document content.
                this._qualifingProperties.SignedProperties.SignedDataObjectProperties.DataObjectFormat[0].ObjectReference = "#" + reference.Id;
                this._qualifingProperties.SignedProperties.SignedDataObjectProperties.DataObjectFormat[0].MimeType = "text/xml";

                DataObject dataObject = new DataObject();
                // Fixed ds and xades prefixes are declared for the serialized properties.
                XmlSerializerNamespaces ns=new XmlSerializerNamespaces();
                ns.Add("ds", XmlDsigNamespaceUrl);
                ns.Add("xades", XmlXadesUrl);
                XmlSerializer s1 = new XmlSerializer(this._qualifingProperties.GetType());
                using (var ms = new MemoryStream())
                {
                    s1.Serialize(ms, this._qualifingProperties,ns);
                    ms.Position = 0;
                    XmlDocument doc=new XmlDocument();
                    doc.Load(ms);

                    // The XML declaration is removed so the data object holds only the properties
                    // element.
                    if(doc.FirstChild is XmlDeclaration)
                        doc.RemoveChild(doc.FirstChild);

                    // First the QualifyingProperties root, then its first child, which is treated
                    // as SignedProperties. If it has no Id in the ds namespace, one is added with
                    // the SignedProperties Id so that "#" + Id can be located by GetIdElement.
                    XmlNode root = doc.ChildNodes[0];
                    root = root.ChildNodes[0];
                    if (root.Attributes.GetNamedItem("Id", XmlDsigNamespaceUrl)==null)
                    {
                        XmlAttribute attr=  doc.CreateAttribute("ds", "Id", XmlDsigNamespaceUrl);
                        attr.Value = this._qualifingProperties.SignedProperties.Id;
                        root.Attributes.Append(attr);
                    }

                    dataObject.Data = doc.ChildNodes;
                    this.QualifyingPropertiesNode = doc.ChildNodes[0];
                }

             
                // The object must be added before the digests are built, so that its content goes
                // out with the signature.
                this.AddObject(dataObject);

                Reference referenceXades = new Reference();
                referenceXades.Id = "SigRef_" + Guid.NewGuid();
                referenceXades.Uri = "#" + this._qualifingProperties.SignedProperties.Id;
                // This Type value marks the reference as pointing to XAdES signed properties.
                referenceXades.Type = "http://uri.etsi.org/01903#SignedProperties";
                // The XmlDsigExcC14NTransform class is used, so the exclusive C14N URL is what goes
                // into the Reference and matches the canonicalization applied to the digest.
                XmlDsigExcC14NTransform xmlDsigC14NTransform = new XmlDsigExcC14NTransform();
                xmlDsigC14NTransform.Algorithm = XmlDsigExcC14NTransformUrl;
                referenceXades.AddTransform(xmlDsigC14NTransform);
                referenceXades.DigestMethod = XmlDsigSHA256Url;
                this.AddReference(referenceXades);
            }

            // Calls SignedXml's non-public BuildDigestedReferences through reflection. This
            // computes the digest of each added reference, including the SignedProperties one
            // resolved through GetIdElement. It must run before SignedInfo is digested below.
            BuildDigestedReferences();

            var key = this.SigningKey;
            if (key == null)
                throw new CryptographicException("Cryptography_Xml_LoadKeyFailed");

            // A signature method set by the caller is kept; otherwise RSA-SHA256 is used whenever
            // the key is DSA or RSA, and any other key type throws.
            if (this.SignedInfo.SignatureMethod == null)
            {
                if (!(key is DSA) && !(key is RSA))
                    throw new CryptographicException("Cryptography_Xml_CreatedKeyFailed");

                this.SignedInfo.SignatureMethod = XmlDsigRSASHA256Url;
            }

            var signatureDescription = CryptoConfig.CreateFromName(
                this.SignedInfo.SignatureMethod) as SignatureDescription;
            if (signatureDescription == null)
                throw new CryptographicException("Cryptography_Xml_SignatureDescriptionNotCreated");

            var hashAlgorithm = signatureDescription.CreateDigest();
            if (hashAlgorithm == null)
                throw new CryptographicException("Cryptography_Xml_CreateHashAlgorithmFailed");

            // The return value is not used; the digest stays in hashAlgorithm, and CreateSignature
            // signs it.
            GetC14NDigest(hashAlgorithm, "ds");

            m_signature.SignatureValue = signatureDescription.CreateFormatter(key).CreateSignature(hashAlgorithm);
            
        }

        /// <summary>
        /// Gets the signed document.
        /// </summary>
        /// <returns>Signed XML document</returns>
        public XmlDocument GetSignedDocument()
        {
            // Works on a deep copy, so the stored document is left unsigned. The signature, with
            // ds prefixes, is appended as the last child of the root element. Call this only after
            // ComputeSignature.
            XmlDocument document = (XmlDocument) this._context.CloneNode(true);
            XmlElement xmlDigitalSignature = GetXml("ds");
            document.DocumentElement.AppendChild(document.ImportNode(xmlDigitalSignature, true));
            return document;
        }

        private static XmlDsigXPathTransform CreateXPathTransform(String XPathString)
        {
            // The XPath element declares the ds namespace so that the ds: prefix in the expression
            // resolves when the transform is evaluated.
            XmlDocument doc = new XmlDocument();
            XmlElement nd = doc.CreateElement("XPath");
            XmlAttribute attrib = doc.CreateAttribute("xmlns:ds");
            attrib.Value = XmlDsigNamespaceUrl;
            nd.Attributes.Append(attrib);
            nd.InnerText = XPathString;
            var myXmlDsigXPathTransform = new XmlDsigXPathTransform();
            myXmlDsigXPathTransform.LoadInnerXml(nd.SelectNodes("."));
            return myXmlDsigXPathTransform;
        }

        /// <summary>
        /// Converts a hex string to decimal of any length by keeping decimal digits, least
        /// significant first, in a list. For each hex digit, the list is multiplied by 16, the
        /// digit is added, and carries are pushed into new places. For "1F": after '1' the list is
        /// [1]; after 'F', 1*16+15=31 gives [1,3], which reversed reads "31". An empty string gives
        /// "0". A character that is not hex makes Convert.ToInt32 throw.
        /// </summary>
        string HexToDecimal(string hex)
        {
            var magnitudes = new List<int> {0};
            foreach (var c in hex)
            {
                int carry = System.Convert.ToInt32(c.ToString(), 16);
                for (int i = 0; i < magnitudes.Count; ++i)
                {
                    int x = magnitudes[i] * 16 + carry;
                    magnitudes[i] = x % 10;
                    carry = x / 10;
                }
                while (carry > 0)
                {
                    magnitudes.Add(carry % 10);
                    carry = carry / 10;
                }
            }

            var query = from digit in magnitudes select (char) ('0' + digit);
            var result = query.Reverse().ToArray();
           
            return new string(result);
        }

        /// <summary>
        /// Gets the XML Signature linked to this signature.
        /// </summary>
        /// <param name="prefix">The ds prefix.</param>
        /// <returns>
        /// The XML Signature linked to this signature.
        /// </returns>
        public XmlElement GetXml(string prefix)
        {
            // The base GetXml builds the element, and SetPrefix then sets the given prefix on
            // every node in the dsig namespace.
            XmlElement xmlDigitalSignature = this.GetXml();
            SetPrefix(prefix, xmlDigitalSignature);
            return xmlDigitalSignature;
        }

        private void BuildDigestedReferences()
        {
            Type T = typeof(SignedXml);

            MethodInfo M = T.GetMethod("BuildDigestedReferences", BindingFlags.Instance|BindingFlags.NonPublic );
            M.Invoke(this, new object[]{});
        }

        /// <summary>
        /// SignedInfo is canonicalized with the same prefix that GetSignedDocument writes, because
        /// prefixes change the canonical bytes. A signature over unprefixed SignedInfo would then
        /// not match the output document.
        /// </summary>
        private byte[] GetC14NDigest(HashAlgorithm hash, string prefix)
        {
            XmlDocument document = new XmlDocument();
            // Whitespace is kept so the canonical input matches the SignedInfo XML exactly.
            document.PreserveWhitespace = true;

            XmlElement signedInfo = this.SignedInfo.GetXml();

            document.AppendChild(document.ImportNode(signedInfo, true));

            Transform c14nMethodTransform = this.SignedInfo.CanonicalizationMethodObject;
            SetPrefix(prefix, document.DocumentElement);
            c14nMethodTransform.LoadInput(document);

            return c14nMethodTransform.GetDigestedOutput(hash);
        }

        //ustawia prefix wszystkim wezlom typu XmlDsigNamespaceUrl
        private void SetPrefix(String prefix, XmlNode node)
        {
            // Recurses through every descendant; nodes in other namespaces keep their prefixes,
            // but their children are still visited.
            if (node.NamespaceURI == XmlDsigNamespaceUrl)
                node.Prefix = prefix;

            foreach (XmlNode child in node.ChildNodes) SetPrefix(prefix, child);
        }

        private RSACryptoServiceProvider UpgradeCsp(RSACryptoServiceProvider currentKey)
        {
            // Builds CSP parameters that open the same existing key container, with the same key
            // number and machine-store setting as the current key. The provider name is copied
            // only when the current provider type matches the requested one.
            var otherParams = currentKey.CspKeyContainerInfo;

            var newCsp = new CspParameters(24)
            {
                KeyContainerName = otherParams.KeyContainerName,
                KeyNumber = (int)otherParams.KeyNumber,
                Flags = CspProviderFlags.UseExistingKey
            };

            if (otherParams.MachineKeyStore)
            {
                newCsp.Flags |= CspProviderFlags.UseMachineKeyStore;
            }

            if (otherParams.ProviderType == 24)
            {
                newCsp.ProviderName = otherParams.ProviderName;
            }

            return new RSACryptoServiceProvider(newCsp);
        }
    }
}
