using System.Xml.Serialization;

namespace pl.gov.briletec.PIT.PIT_11v29_4_0 {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://briletec.gov.pl/wzor/2024/10/15/13535/")]
public partial class DeklaracjaZalaczniki {
    
    private PIT_Rv22_Z.Zalacznik_PITR zalacznik_PITRField;
    
    private pl.gov.briletec.ZAL.ORDZUv3_11_0.Zalacznik_ORDZU zalacznik_ORDZUField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Zalacznik_PIT-R", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/10/08/eD/PITR/")]
    public PIT_Rv22_Z.Zalacznik_PITR Zalacznik_PITR {
        get {
            return this.zalacznik_PITRField;
        }
        set {
            this.zalacznik_PITRField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Zalacznik_ORD-ZU", Namespace="http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/07/08/eD/ORDZU/")]
    public pl.gov.briletec.ZAL.ORDZUv3_11_0.Zalacznik_ORDZU Zalacznik_ORDZU {
        get {
            return this.zalacznik_ORDZUField;
        }
        set {
            this.zalacznik_ORDZUField = value;
        }
    }
}
}
