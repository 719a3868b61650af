namespace pl.gov.xml.schematy.osoba {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/osoba/2009/11/16/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IdOsobyTyp {
    
        private string pESELField;
    
        private string nIPField;
    
        private InnyIdentyfikatorTyp1[] innyIdentyfikatorField;

        /// <remarks/>
        public string PESEL {
            get {
                return this.pESELField;
            }
            set {
                this.pESELField = value;
            }
        }
    
        /// <remarks/>
        public string NIP {
            get {
                return this.nIPField;
            }
            set {
                this.nIPField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InnyIdentyfikator")]
        public InnyIdentyfikatorTyp1[] InnyIdentyfikator {
            get {
                return this.innyIdentyfikatorField;
            }
            set {
                this.innyIdentyfikatorField = value;
            }
        }
    }
}
