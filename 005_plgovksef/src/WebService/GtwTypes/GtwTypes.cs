namespace pl.gov.ksef.WebService.GtwTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.16256")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        IBAN,
        
        NRB,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.16256")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001", IsNullable=false)]
    public enum AuthorisationTypeType {
        
        SerialNumber,
        
        Fingerprint,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.16256")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001", IsNullable=false)]
    public enum ServiceType {
        
        KSeF,
    }
}
