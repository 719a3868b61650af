namespace pl.gov.xml.schematy.meta {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class PodmiotTyp {
        
        private object itemField;
        
        private string typPodmiotuField;
        
        [System.Xml.Serialization.XmlElementAttribute("Instytucja", typeof(pl.gov.xml.schematy.instytucja.InstytucjaTyp), Namespace="http://briletec.gov.pl/xml/schematy/instytucja/2009/11/16/")]
        [System.Xml.Serialization.XmlElementAttribute("Osoba", typeof(pl.gov.xml.schematy.osoba.OsobaTyp), Namespace="http://briletec.gov.pl/xml/schematy/osoba/2009/11/16/")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typPodmiotu {
            get {
                return this.typPodmiotuField;
            }
            set {
                this.typPodmiotuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class IdentyfikatorTyp {
        
        private string wartoscField;
        
        private PodmiotTyp podmiotField;
        
        private string typIdentyfikatoraField;
        
        public string Wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
            }
        }
        
        public PodmiotTyp Podmiot {
            get {
                return this.podmiotField;
            }
            set {
                this.podmiotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typIdentyfikatora {
            get {
                return this.typIdentyfikatoraField;
            }
            set {
                this.typIdentyfikatoraField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class KwalifikacjaTyp {
        
        private string kategoriaArchiwalnaField;
        
        private System.DateTime dataNadaniaField;
        
        private PodmiotTyp podmiotField;
        
        public string KategoriaArchiwalna {
            get {
                return this.kategoriaArchiwalnaField;
            }
            set {
                this.kategoriaArchiwalnaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataNadania {
            get {
                return this.dataNadaniaField;
            }
            set {
                this.dataNadaniaField = value;
            }
        }
        
        public PodmiotTyp Podmiot {
            get {
                return this.podmiotField;
            }
            set {
                this.podmiotField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class RelacjaTyp {
        
        private IdentyfikatorTyp identyfikatorField;
        
        private RodzajRelacjiTyp rodzajRelacjiField;
        
        private string typInnejRelacjiField;
        
        public IdentyfikatorTyp Identyfikator {
            get {
                return this.identyfikatorField;
            }
            set {
                this.identyfikatorField = value;
            }
        }
        
        public RodzajRelacjiTyp RodzajRelacji {
            get {
                return this.rodzajRelacjiField;
            }
            set {
                this.rodzajRelacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typInnejRelacji {
            get {
                return this.typInnejRelacjiField;
            }
            set {
                this.typInnejRelacjiField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class GrupowanieTyp {
        
        private string kodGrupowaniaField;
        
        private string opisKoduGrupowaniaField;
        
        private string typGrupowaniaField;
        
        public string KodGrupowania {
            get {
                return this.kodGrupowaniaField;
            }
            set {
                this.kodGrupowaniaField = value;
            }
        }
        
        public string OpisKoduGrupowania {
            get {
                return this.opisKoduGrupowaniaField;
            }
            set {
                this.opisKoduGrupowaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string typGrupowania {
            get {
                return this.typGrupowaniaField;
            }
            set {
                this.typGrupowaniaField = value;
            }
        }
    }
}
