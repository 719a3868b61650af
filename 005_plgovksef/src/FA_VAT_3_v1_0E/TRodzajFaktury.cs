namespace pl.gov.ksef.FA_VAT_3_v1_0E {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(Namespace="http://briletec.gov.pl/wzor/2025/06/25/13775/")]
    public enum TRodzajFaktury {
        
        VAT,
        
        KOR,
        
        ZAL,
        
        ROZ,
        
        UPR,
        
        KOR_ZAL,
        
        KOR_ROZ,
    }
}
