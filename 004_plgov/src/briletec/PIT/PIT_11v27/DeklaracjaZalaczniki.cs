namespace pl.gov.briletec.PIT.PIT_11v27 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2021/03/04/10477/")]
    public class DeklaracjaZalaczniki {
        
        private PIT_Rv20_Z_2_0.Zalacznik_PITR zalacznik_PITRField;
        
        private pl.gov.briletec.ZAL.ORDZUv3_4_0.Zalacznik_ORDZU zalacznik_ORDZUField;
        
        /// <summary>
        /// Załącznik PIT-R
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT-R", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/PITR/")]
        public PIT_Rv20_Z_2_0.Zalacznik_PITR Zalacznik_PITR {
            get {
                return this.zalacznik_PITRField;
            }
            set {
                this.zalacznik_PITRField = value;
            }
        }
        
        /// <summary>
        /// Załącznik: ORD-ZU
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Zalacznik_ORD-ZU", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/ORDZU/")]
        public pl.gov.briletec.ZAL.ORDZUv3_4_0.Zalacznik_ORDZU Zalacznik_ORDZU {
            get {
                return this.zalacznik_ORDZUField;
            }
            set {
                this.zalacznik_ORDZUField = value;
            }
        }
    }
}
