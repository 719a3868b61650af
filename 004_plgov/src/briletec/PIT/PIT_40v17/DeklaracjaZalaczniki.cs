using System.Xml.Serialization;
namespace pl.gov.briletec.PIT.PIT_40v17{
    using Zalacznik_PITR = pl.gov.briletec.PIT.PIT_Rv16.Zalacznik_PITR;
    using Zalacznik_ORDZU = pl.gov.briletec.ZAL.ORDZUv2_2_0.Zalacznik_ORDZU;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2011/12/12/729/")]
    public class DeklaracjaZalaczniki
    {
        
        private Zalacznik_PITR zalacznik_PITRField;
        
        private Zalacznik_ORDZU zalacznik_ORDZUField;
        
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT-R", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/12/08/eD/PITR/")]
        public Zalacznik_PITR Zalacznik_PITR {
            get {
                return this.zalacznik_PITRField;
            }
            set {
                this.zalacznik_PITRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_ORD-ZU", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/10/07/eD/ORDZU/")]
        public Zalacznik_ORDZU Zalacznik_ORDZU {
            get {
                return this.zalacznik_ORDZUField;
            }
            set {
                this.zalacznik_ORDZUField = value;
            }
        }
    }
}
