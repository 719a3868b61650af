namespace pl.gov.xml.schematy.osoba {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/osoba/2009/11/16/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OsobaTyp {
    
        private IdOsobyTyp idOsobyField;
    
        private string imieField;
    
        private string imieDrugieField;
    
        private NazwiskoTyp[] nazwiskoField;
    
        private pl.gov.xml.schematy.adres.AdresTyp adresField;
    
        private pl.gov.xml.schematy.adres.KontaktTyp kontaktField;

        /// <remarks/>
        public IdOsobyTyp IdOsoby {
            get {
                return this.idOsobyField;
            }
            set {
                this.idOsobyField = value;
            }
        }
    
        /// <remarks/>
        public string Imie {
            get {
                return this.imieField;
            }
            set {
                this.imieField = value;
            }
        }
    
        /// <remarks/>
        public string ImieDrugie {
            get {
                return this.imieDrugieField;
            }
            set {
                this.imieDrugieField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Nazwisko")]
        public NazwiskoTyp[] Nazwisko {
            get {
                return this.nazwiskoField;
            }
            set {
                this.nazwiskoField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
        public pl.gov.xml.schematy.adres.AdresTyp Adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
        public pl.gov.xml.schematy.adres.KontaktTyp Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
            }
        }
    }
}
