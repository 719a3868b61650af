namespace pl.gov.xml.schematy.struktura {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/struktura/2009/11/16/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OpisDokumentuTyp {
    
        private string[] cIDField;
    
        private pl.gov.xml.schematy.meta.DataTyp[] dataField;
    
        private pl.gov.xml.schematy.meta.IdentyfikatorTyp[] identyfikatorField;
    
        private pl.gov.xml.schematy.meta.DostepTyp[] dostepField;
    
        private pl.gov.xml.schematy.meta.GrupowanieTyp[] grupowanieField;
    
        private pl.gov.xml.schematy.meta.StatusTyp[] statusField;
    
        private pl.gov.xml.schematy.meta.RodzajDokumentuTyp[] rodzajDokumentuField;
    
        private pl.gov.xml.schematy.meta.RelacjaTyp[] relacjaField;
    
        private pl.gov.xml.schematy.meta.JezykTyp[] jezykField;
    
        private pl.gov.xml.schematy.meta.KwalifikacjaTyp[] kwalifikacjaField;
    
        private string[] opisDokumentuField;
    
        private string[] uprawnieniaField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CID")]
        public string[] CID {
            get {
                return this.cIDField;
            }
            set {
                this.cIDField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Data", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.DataTyp[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Identyfikator", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.IdentyfikatorTyp[] Identyfikator {
            get {
                return this.identyfikatorField;
            }
            set {
                this.identyfikatorField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dostep", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.DostepTyp[] Dostep {
            get {
                return this.dostepField;
            }
            set {
                this.dostepField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Grupowanie", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.GrupowanieTyp[] Grupowanie {
            get {
                return this.grupowanieField;
            }
            set {
                this.grupowanieField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Status", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.StatusTyp[] Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RodzajDokumentu", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.RodzajDokumentuTyp[] RodzajDokumentu {
            get {
                return this.rodzajDokumentuField;
            }
            set {
                this.rodzajDokumentuField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Relacja", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.RelacjaTyp[] Relacja {
            get {
                return this.relacjaField;
            }
            set {
                this.relacjaField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Jezyk", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.JezykTyp[] Jezyk {
            get {
                return this.jezykField;
            }
            set {
                this.jezykField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Kwalifikacja", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public pl.gov.xml.schematy.meta.KwalifikacjaTyp[] Kwalifikacja {
            get {
                return this.kwalifikacjaField;
            }
            set {
                this.kwalifikacjaField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OpisDokumentu", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public string[] OpisDokumentu {
            get {
                return this.opisDokumentuField;
            }
            set {
                this.opisDokumentuField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Uprawnienia", Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
        public string[] Uprawnienia {
            get {
                return this.uprawnieniaField;
            }
            set {
                this.uprawnieniaField = value;
            }
        }
    }
}
