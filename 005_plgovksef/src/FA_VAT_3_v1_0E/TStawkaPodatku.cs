namespace pl.gov.ksef.FA_VAT_3_v1_0E {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlType(Namespace="http://briletec.gov.pl/wzor/2025/06/25/13775/")]
    public enum TStawkaPodatku {
        
        [System.Xml.Serialization.XmlEnumAttribute("23")]
        Item23,
        
        [System.Xml.Serialization.XmlEnumAttribute("22")]
        Item22,
        
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("0 KR")]
        Item0KR,
        
        [System.Xml.Serialization.XmlEnumAttribute("0 WDT")]
        Item0WDT,
        
        [System.Xml.Serialization.XmlEnumAttribute("0 EX")]
        Item0EX,
        
        zw,
        
        oo,
        
        [System.Xml.Serialization.XmlEnumAttribute("np I")]
        npI,
        
        [System.Xml.Serialization.XmlEnumAttribute("np II")]
        npII,
    }
}
