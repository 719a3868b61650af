// Typy schematu meta, których pliki struktur używają, a które nie były w żadnym pliku: bez pól, bo nic ich nie odczytuje.
namespace pl.gov.xml.schematy.meta
{
    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class DataTyp { }

    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class TworcaTyp { }

    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class RodzajDokumentuTyp { }

    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class JezykTyp { }

    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class DostepTyp { }

    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class StatusTyp { }

    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/meta/2009/11/16/")]
    public class RodzajRelacjiTyp { }
}
