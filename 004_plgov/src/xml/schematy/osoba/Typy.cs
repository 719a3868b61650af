// Typy schematu osoba, których pliki struktur używają, a które nie były w żadnym pliku: bez pól, bo nic ich nie odczytuje.
namespace pl.gov.xml.schematy.osoba
{
    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/osoba/2009/11/16/")]
    public class NazwiskoTyp { }

    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/osoba/2009/11/16/")]
    public class InnyIdentyfikatorTyp1 { }
}
