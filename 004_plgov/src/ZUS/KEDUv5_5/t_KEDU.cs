using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace pl.gov.ZUS.KEDUv5_5
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using pl.gov.briletec;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("KEDU", Namespace = "http://www.zus.pl/2022/KEDU_5_5", IsNullable = false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.zus.pl/2022/KEDU_5_5")]
    public class t_KEDU
    {
        /// <summary>
        /// Default ns for current xml document.
        /// </summary>
        public const string XML_NAMESPACE = "http://www.zus.pl/2022/KEDU_5_5";
        private List<ShemaNamespaceInfo> _xmlShemaNamespaces;

        private t_naglowek_KEDU naglowekKEDUField;

        private t_cecha[] cechyKEDUField;

        private object[] itemsField;

        private ItemsChoiceType4[] itemsElementNameField;

        private t_blad[] stopkaKEDUField;

        private pl.gov.Utils.XmlDSig.Signature[] signatureField;

        private string wersja_schematuField;

        /// <summary>
        /// Lista schematów odwzorowujących namespace na plik w zasobach
        /// </summary>
        [XmlIgnore()]
        public List<ShemaNamespaceInfo> XmlShemaNamespaces
        {
            get { return _xmlShemaNamespaces; }
        }

        public t_KEDU()
        {
            _xmlShemaNamespaces = new List<ShemaNamespaceInfo> ();
            _xmlShemaNamespaces.Add( new ShemaNamespaceInfo("http://www.w3.org/2000/09/xmldsig#","ds","pl.gov.ZUS.XSD.xmldsig-core-schema.xsd") );
            _xmlShemaNamespaces.Add( new ShemaNamespaceInfo(XML_NAMESPACE,"pl.gov.ZUS.XSD.kedu_5_5.xsd") );

            // wersja schematu
            this.wersja_schematuField = "1";
        }

        /// <summary>
        /// Metoda wykonuje sprawdzenie wygenerowanego XML względem schematu
        /// </summary>
        /// <param name="xml">wygenerowany XML</param>
        public void Validate(string xml)
        {
            string validating_info = "";
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            settings.DtdProcessing = DtdProcessing.Ignore;

            SchemaXmlResolver resolver = new SchemaXmlResolver(XmlShemaNamespaces);
            resolver.PreferLocal = true;

            settings.XmlResolver = resolver;
            settings.Schemas.XmlResolver = resolver;

            foreach (ShemaNamespaceInfo info in _xmlShemaNamespaces)
                if (!settings.Schemas.Contains(info.Namespaces))
                using (Stream schemaData = Assembly.GetAssembly(typeof(t_KEDU)).GetManifestResourceStream(info.Resources))
                {
                    if (schemaData == null)
                        throw new Exception("Nie znaleziono danych '" + info.Resources + "'");
                    using (XmlReader reader = XmlReader.Create(schemaData, settings))
                    {
                        settings.Schemas.Add(info.Namespaces, reader);
                    }
                }

            settings.ValidationEventHandler += new ValidationEventHandler(delegate (object sender, ValidationEventArgs err)
            {
                if (!string.IsNullOrEmpty(validating_info))
                    validating_info += Environment.NewLine;
                validating_info += err.Message;
                if (err.Exception != null)
                    validating_info += Environment.NewLine + "Linia:" + err.Exception.LineNumber + "," + err.Exception.LinePosition;
            });


            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(Encoding.UTF8.GetBytes(xml), 0, UTF8Encoding.UTF8.GetByteCount(xml));
                stream.Seek(0, SeekOrigin.Begin);

                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    while (reader.Read()) { }
                }
            }

            if (!string.IsNullOrEmpty(validating_info))
                throw new Exception(validating_info);
        }

        /// <summary>
        /// Metoda zapisuje dane do pliku
        /// </summary>
        /// <param name="filename">ścieżka pliku</param>
        public void Write(string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(t_KEDU), new Type[] { typeof(pl.gov.Utils.XmlDSig.Signature) });
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(filename, settings))
                serializer.Serialize(writer, this, ns);
        }
        public static t_KEDU Read(string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(t_KEDU));
            using (Stream stream = File.OpenRead(filename))
                return (t_KEDU)serializer.Deserialize(stream);
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("naglowek.KEDU")]
        public ZUS.KEDUv5_5.t_naglowek_KEDU naglowekKEDU {
            get {
                return this.naglowekKEDUField;
            }
            set {
                this.naglowekKEDUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("cechy.KEDU")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cecha", IsNullable=false)]
        public ZUS.KEDUv5_5.t_cecha[] cechyKEDU {
            get {
                return this.cechyKEDUField;
            }
            set {
                this.cechyKEDUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZUSDRA", typeof(ZUS.KEDUv5_5.t_DRA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSDRA2", typeof(ZUS.KEDUv5_5.t_DRR2))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSIWA", typeof(ZUS.KEDUv5_5.t_IWA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSOSW", typeof(ZUS.KEDUv5_5.t_OSW))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRCA", typeof(ZUS.KEDUv5_5.t_RCA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRCA2", typeof(ZUS.KEDUv5_5.t_DRR2))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRIA", typeof(ZUS.KEDUv5_5.t_RIA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRPA", typeof(ZUS.KEDUv5_5.t_RPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSRSA", typeof(ZUS.KEDUv5_5.t_RSA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZAA", typeof(ZUS.KEDUv5_5.t_ZAA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZBA", typeof(ZUS.KEDUv5_5.t_ZBA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZCNA", typeof(ZUS.KEDUv5_5.t_ZCNA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZFA", typeof(ZUS.KEDUv5_5.t_ZFA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZIPA", typeof(ZUS.KEDUv5_5.t_ZIPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZIUA", typeof(ZUS.KEDUv5_5.t_ZIUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZPA", typeof(ZUS.KEDUv5_5.t_ZPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZSWA", typeof(ZUS.KEDUv5_5.t_ZSWA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZUA", typeof(ZUS.KEDUv5_5.t_ZUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZWPA", typeof(ZUS.KEDUv5_5.t_ZWPA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZWUA", typeof(ZUS.KEDUv5_5.t_ZWUA))]
        [System.Xml.Serialization.XmlElementAttribute("ZUSZZA", typeof(ZUS.KEDUv5_5.t_ZZA))]
        [System.Xml.Serialization.XmlElementAttribute("zestaw", typeof(ZUS.KEDUv5_5.t_zestaw))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType4[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("stopka.KEDU")]
        [System.Xml.Serialization.XmlArrayItemAttribute("blad", IsNullable=false)]
        public ZUS.KEDUv5_5.t_blad[] stopkaKEDU {
            get {
                return this.stopkaKEDUField;
            }
            set {
                this.stopkaKEDUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public pl.gov.Utils.XmlDSig.Signature[] Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersja_schematu {
            get {
                return this.wersja_schematuField;
            }
            set {
                this.wersja_schematuField = value;
            }
        }
    }
}
