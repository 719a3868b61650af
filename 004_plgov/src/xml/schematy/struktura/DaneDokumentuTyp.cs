namespace pl.gov.xml.schematy.struktura {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/struktura/2009/11/16/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DaneDokumentuTyp {
    
        private NaglowekTyp naglowekField;
    
        private pl.gov.xml.schematy.meta.DataTyp dataField;
    
        private pl.gov.xml.schematy.meta.PodmiotTyp[] adresaciField;
    
        private pl.gov.xml.schematy.meta.TworcaTyp[] tworcyField;
    
        private pl.gov.xml.schematy.meta.PodmiotTyp[] nadawcyField;

        /// <remarks/>
        public NaglowekTyp Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.DataTyp Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Podmiot", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/", IsNullable=false)]
        public pl.gov.xml.schematy.meta.PodmiotTyp[] Adresaci {
            get {
                return this.adresaciField;
            }
            set {
                this.adresaciField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Tworca", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.TworcaTyp[] Tworcy {
            get {
                return this.tworcyField;
            }
            set {
                this.tworcyField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Podmiot", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/", IsNullable=false)]
        public pl.gov.xml.schematy.meta.PodmiotTyp[] Nadawcy {
            get {
                return this.nadawcyField;
            }
            set {
                this.nadawcyField = value;
            }
        }
    }
}
