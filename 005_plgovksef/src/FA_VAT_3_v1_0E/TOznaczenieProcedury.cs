namespace pl.gov.ksef.FA_VAT_3_v1_0E {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(Namespace="http://briletec.gov.pl/wzor/2025/06/25/13775/")]
    public enum TOznaczenieProcedury {
        
        WSTO_EE,
        
        IED,
        
        TT_D,
        
        I_42,
        
        I_63,
        
        B_SPV,
        
        B_SPV_DOSTAWA,
        
        B_MPV_PROWIZJA,
    }
}
