namespace pl.gov.Intrastat.XML {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/xsd/Intrastat/IST.xsd")]
    public class TowarType {
        private int pozIdField;
        private string opisTowaruField;
        private string krajPrzeznaczeniaWysylkiField;
        private string warunkiDostawyField;
        private string rodzajTransakcjiField;
        private string kodTowarowyField;
        private string rodzajTransportuField;
        private string krajPochodzeniaField;
        private string idKontrahentaField;
        private long masaNettoField;
        private bool masaNettoFieldSpecified;
        private long iloscUzupelniajacaJmField;
        private bool iloscUzupelniajacaJmFieldSpecified;
        private long wartoscFakturyField;
        private bool wartoscFakturyFieldSpecified;
        private long wartoscStatystycznaField;
        private bool wartoscStatystycznaFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PozId {
            get {
                return this.pozIdField;
            }
            set {
                this.pozIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OpisTowaru {
            get {
                return this.opisTowaruField;
            }
            set {
                this.opisTowaruField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KrajPrzeznaczeniaWysylki {
            get {
                return this.krajPrzeznaczeniaWysylkiField;
            }
            set {
                this.krajPrzeznaczeniaWysylkiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarunkiDostawy {
            get {
                return this.warunkiDostawyField;
            }
            set {
                this.warunkiDostawyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RodzajTransakcji {
            get {
                return this.rodzajTransakcjiField;
            }
            set {
                this.rodzajTransakcjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KodTowarowy {
            get {
                return this.kodTowarowyField;
            }
            set {
                this.kodTowarowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RodzajTransportu {
            get {
                return this.rodzajTransportuField;
            }
            set {
                this.rodzajTransportuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KrajPochodzenia {
            get {
                return this.krajPochodzeniaField;
            }
            set {
                this.krajPochodzeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IdKontrahenta {
            get {
                return this.idKontrahentaField;
            }
            set {
                this.idKontrahentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long MasaNetto {
            get {
                return this.masaNettoField;
            }
            set {
                this.masaNettoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MasaNettoSpecified {
            get {
                return this.masaNettoFieldSpecified;
            }
            set {
                this.masaNettoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long IloscUzupelniajacaJm {
            get {
                return this.iloscUzupelniajacaJmField;
            }
            set {
                this.iloscUzupelniajacaJmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IloscUzupelniajacaJmSpecified {
            get {
                return this.iloscUzupelniajacaJmFieldSpecified;
            }
            set {
                this.iloscUzupelniajacaJmFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long WartoscFaktury {
            get {
                return this.wartoscFakturyField;
            }
            set {
                this.wartoscFakturyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WartoscFakturySpecified {
            get {
                return this.wartoscFakturyFieldSpecified;
            }
            set {
                this.wartoscFakturyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long WartoscStatystyczna {
            get {
                return this.wartoscStatystycznaField;
            }
            set {
                this.wartoscStatystycznaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WartoscStatystycznaSpecified {
            get {
                return this.wartoscStatystycznaFieldSpecified;
            }
            set {
                this.wartoscStatystycznaFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.mf.gov.pl/xsd/Intrastat/IST.xsd")]
    public class ZglaszajacyType {
        private string nazwaField;
        private string ulicaNumerField;
        private string kodPocztowyField;
        private string miejscowoscField;
        private string nipField;
        private string regonField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nazwa {
            get {
                return this.nazwaField;
            }
            set {
                this.nazwaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UlicaNumer {
            get {
                return this.ulicaNumerField;
            }
            set {
                this.ulicaNumerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KodPocztowy {
            get {
                return this.kodPocztowyField;
            }
            set {
                this.kodPocztowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Miejscowosc {
            get {
                return this.miejscowoscField;
            }
            set {
                this.miejscowoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Nip {
            get {
                return this.nipField;
            }
            set {
                this.nipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Regon {
            get {
                return this.regonField;
            }
            set {
                this.regonField = value;
            }
        }
    }
}
#pragma warning restore 1591
