// Typy schematu adres, których pliki struktur używają, a które nie były w żadnym pliku: bez pól, bo nic ich nie odczytuje.
namespace pl.gov.xml.schematy.adres
{
    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
    public class UlicaTyp { }

    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/adres/2009/11/09/")]
    public class KontaktTyp { }
}
