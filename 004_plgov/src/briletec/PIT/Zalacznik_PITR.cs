// Załączniki PIT-R wariantów, których struktury nie ma w żadnym pliku: bez pól, bo nic ich nie odczytuje.

namespace pl.gov.briletec.PIT.PIT_Rv18
{
    /// <summary>
    /// These memberless types differ only in their XmlType namespace, which ties each one to a
    /// single PIT-R variant. With nothing to map, XmlSerializer writes an empty element and skips
    /// every child element it reads.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2015/12/31/eD/PITR/")]
    public class Zalacznik_PITR
    {
    }
}

namespace pl.gov.briletec.PIT.PIT_Rv20_Z_2_0
{
    /// <summary>
    /// This has the same empty shape, bound to its own PIT-R namespace rather than to another
    /// variant's.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2020/07/06/eD/PITR/")]
    public class Zalacznik_PITR
    {
    }
}

namespace pl.gov.briletec.PIT.PIT_Rv21_Z
{
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2022/03/15/eD/PITR/")]
    public class Zalacznik_PITR
    {
    }
}

namespace pl.gov.briletec.PIT.PIT_Rv22_Z
{
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2024/10/08/eD/PITR/")]
    public class Zalacznik_PITR
    {
    }
}
