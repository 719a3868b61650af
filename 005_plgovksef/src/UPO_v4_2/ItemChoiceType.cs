namespace pl.gov.ksef.UPO_v4_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.16256")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://upo.schematy.mf.gov.pl/KSeF/v4-2", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        IdDostawcyUslugPeppol,
        
        IdWewnetrzny,
        
        IdZlozonyVatUE,
        
        Nip,
    }
}
