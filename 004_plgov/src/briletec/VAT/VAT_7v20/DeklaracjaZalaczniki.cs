namespace pl.gov.briletec.VAT.VAT_7v20 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2019/11/08/8836/")]
    public partial class DeklaracjaZalaczniki {
        
        private pl.gov.briletec.ZAL.VAT_ZD_1_v3 wniosek_VATZDField;
        
        private pl.gov.briletec.ZAL.ORDZUv3_2_0.Zalacznik_ORDZU zalacznik_ORDZUField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Wniosek_VAT-ZD", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2019/02/07/eD/VATZD/")]
        public pl.gov.briletec.ZAL.VAT_ZD_1_v3 Wniosek_VATZD {
            get {
                return this.wniosek_VATZDField;
            }
            set {
                this.wniosek_VATZDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_ORD-ZU", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/ORDZU/")]
        public pl.gov.briletec.ZAL.ORDZUv3_2_0.Zalacznik_ORDZU Zalacznik_ORDZU {
            get {
                return this.zalacznik_ORDZUField;
            }
            set {
                this.zalacznik_ORDZUField = value;
            }
        }
    }
}
