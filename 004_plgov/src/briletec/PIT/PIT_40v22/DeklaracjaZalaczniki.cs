namespace pl.gov.briletec.PIT.PIT_40v22 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2016/01/07/3063/")]
    public partial class DeklaracjaZalaczniki
    {
        private pl.gov.briletec.PIT.PIT_Rv18.Zalacznik_PITR zalacznik_PITRField;

        private pl.gov.briletec.ZAL.ORDZUv2_2_0.Zalacznik_ORDZU zalacznik_ORDZUField;

        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT-R", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2015/12/31/eD/PITR/")]
        public pl.gov.briletec.PIT.PIT_Rv18.Zalacznik_PITR Zalacznik_PITR {
            get {
                return this.zalacznik_PITRField;
            }
            set {
                this.zalacznik_PITRField = value;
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
