namespace pl.gov.xml.schematy.instytucja {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/instytucja/2009/11/16/")]
    public class InstytucjaTyp {
        
        private IdInstytucjiTyp idInstytucjiField;
        
        private string nazwaInstytucjiField;
        
        private pl.gov.xml.schematy.adres.AdresTyp adresField;
        
        private pl.gov.xml.schematy.adres.KontaktTyp kontaktField;
        
        private JednostkaTyp jednostkaField;
        
        private PracownikTyp pracownikField;
        
        public IdInstytucjiTyp IdInstytucji {
            get {
                return this.idInstytucjiField;
            }
            set {
                this.idInstytucjiField = value;
            }
        }
        
        public string NazwaInstytucji {
            get {
                return this.nazwaInstytucjiField;
            }
            set {
                this.nazwaInstytucjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
        public pl.gov.xml.schematy.adres.AdresTyp Adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
        public pl.gov.xml.schematy.adres.KontaktTyp Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
            }
        }
        
        public JednostkaTyp Jednostka {
            get {
                return this.jednostkaField;
            }
            set {
                this.jednostkaField = value;
            }
        }
        
        public PracownikTyp Pracownik {
            get {
                return this.pracownikField;
            }
            set {
                this.pracownikField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/instytucja/2009/11/16/")]
    public class IdInstytucjiTyp {
        
        private string kRSField;
        
        private string nIPField;
        
        private string rEGONField;
        
        private InnyIdentyfikatorTyp[] innyIdentyfikatorField;
        
        public string KRS {
            get {
                return this.kRSField;
            }
            set {
                this.kRSField = value;
            }
        }
        
        public string NIP {
            get {
                return this.nIPField;
            }
            set {
                this.nIPField = value;
            }
        }
        
        public string REGON {
            get {
                return this.rEGONField;
            }
            set {
                this.rEGONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InnyIdentyfikator")]
        public InnyIdentyfikatorTyp[] InnyIdentyfikator {
            get {
                return this.innyIdentyfikatorField;
            }
            set {
                this.innyIdentyfikatorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/instytucja/2009/11/16/")]
    public class JednostkaTyp {
        
        private string nazwaInstytucjiField;
        
        private pl.gov.xml.schematy.adres.AdresTyp adresField;
        
        private pl.gov.xml.schematy.adres.KontaktTyp kontaktField;
        
        private string poziomField;
        
        private JednostkaTyp jednostkaField;
        
        private PracownikTyp pracownikField;
        
        public string NazwaInstytucji {
            get {
                return this.nazwaInstytucjiField;
            }
            set {
                this.nazwaInstytucjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
        public pl.gov.xml.schematy.adres.AdresTyp Adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
        public pl.gov.xml.schematy.adres.KontaktTyp Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
            }
        }
        
        public string Poziom {
            get {
                return this.poziomField;
            }
            set {
                this.poziomField = value;
            }
        }
        
        public JednostkaTyp Jednostka {
            get {
                return this.jednostkaField;
            }
            set {
                this.jednostkaField = value;
            }
        }
        
        public PracownikTyp Pracownik {
            get {
                return this.pracownikField;
            }
            set {
                this.pracownikField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/instytucja/2009/11/16/")]
    public class PracownikTyp {
        
        private pl.gov.xml.schematy.osoba.IdOsobyTyp idOsobyField;
        
        private string imieField;
        
        private pl.gov.xml.schematy.osoba.NazwiskoTyp[] nazwiskoField;
        
        private pl.gov.xml.schematy.adres.KontaktTyp kontaktField;
        
        private string funkcjaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/osoba/2009/11/16/")]
        public pl.gov.xml.schematy.osoba.IdOsobyTyp IdOsoby {
            get {
                return this.idOsobyField;
            }
            set {
                this.idOsobyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/osoba/2009/11/16/")]
        public string Imie {
            get {
                return this.imieField;
            }
            set {
                this.imieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Nazwisko", Namespace="http://briletec.gov.pl/xml/schematy/osoba/2009/11/16/")]
        public pl.gov.xml.schematy.osoba.NazwiskoTyp[] Nazwisko {
            get {
                return this.nazwiskoField;
            }
            set {
                this.nazwiskoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
        public pl.gov.xml.schematy.adres.KontaktTyp Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
            }
        }
        
        public string Funkcja {
            get {
                return this.funkcjaField;
            }
            set {
                this.funkcjaField = value;
            }
        }
    }
}
