#pragma warning disable 1591

namespace pl.gov.briletec.PIT.IFT_1v14 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2018/12/10/6354/")]
    public partial class DeklaracjaPodmiot2OsobaFizZagrKodKrajuWydania {
        
        private string pozField;
        
        private pl.gov.briletec.StrukturyDanych_v5.TKodKraju valueField;
        
        public DeklaracjaPodmiot2OsobaFizZagrKodKrajuWydania() {
            this.pozField = "P_28A";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string poz {
            get {
                return this.pozField;
            }
            set {
                this.pozField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public pl.gov.briletec.StrukturyDanych_v5.TKodKraju Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}

#pragma warning restore 1591
