namespace pl.gov.briletec.VAT.VAT_7Kv10 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2016/01/18/3119/")]
    public partial class DeklaracjaZalaczniki {
        
        private pl.gov.briletec.ZAL.VAT_ZZ_v5_1_0 wniosek_VATZZField;
        
        private pl.gov.briletec.ZAL.VAT_ZT_v5_1 wniosek_VATZTField;
        
        private pl.gov.briletec.ZAL.VAT_ZD_1_v1 wniosek_VATZDField;
        
        private pl.gov.briletec.ZAL.ORDZUv2_2_0.Zalacznik_ORDZU zalacznik_ORDZUField;
        
        [System.Xml.Serialization.XmlElementAttribute("Wniosek_VAT-ZZ", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2012/08/28/eD/VATZZ/")]
        public pl.gov.briletec.ZAL.VAT_ZZ_v5_1_0 Wniosek_VATZZ {
            get {
                return this.wniosek_VATZZField;
            }
            set {
                this.wniosek_VATZZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Wniosek_VAT-ZT", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2012/08/28/eD/VATZT/")]
        public pl.gov.briletec.ZAL.VAT_ZT_v5_1 Wniosek_VATZT {
            get {
                return this.wniosek_VATZTField;
            }
            set {
                this.wniosek_VATZTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Wniosek_VAT-ZD", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/01/10/eD/VATZD/")]
        public pl.gov.briletec.ZAL.VAT_ZD_1_v1 Wniosek_VATZD {
            get {
                return this.wniosek_VATZDField;
            }
            set {
                this.wniosek_VATZDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_ORD-ZU", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/10/07/eD/ORDZU/")]
        public pl.gov.briletec.ZAL.ORDZUv2_2_0.Zalacznik_ORDZU Zalacznik_ORDZU {
            get {
                return this.zalacznik_ORDZUField;
            }
            set {
                this.zalacznik_ORDZUField = value;
            }
        }
    }
}
