namespace pl.gov.xml.schematy.struktura {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://briletec.gov.pl/xml/schematy/struktura/2009/11/16/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NaglowekTyp {
    
        private string nazwaDokumentuField;
    
        private pl.gov.xml.schematy.meta.IdentyfikatorTyp[] identyfikatorField;

        /// <remarks/>
        public string NazwaDokumentu {
            get {
                return this.nazwaDokumentuField;
            }
            set {
                this.nazwaDokumentuField = value;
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
    }
}
