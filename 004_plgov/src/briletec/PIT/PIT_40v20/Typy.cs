/*
 * Defines the PIT-R form code, which XmlEnum writes as "PIT-R" instead of the member name. It also
 * defines a memberless PIT-R positions type, whose child elements XmlSerializer skips when
 * reading.
 */
namespace pl.gov.briletec.PIT.PIT_40v20
{
    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/09/18/eD/PITR/")]
    public enum TKodFormularza
    {
        [System.Xml.Serialization.XmlEnum("PIT-R")]
        PITR,
    }

    /// <summary>
    /// Pozycje załącznika PIT-R (pola nie są odczytywane)
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/09/18/eD/PITR/", AnonymousType = true)]
    public class Zalacznik_PITRPozycjeSzczegolowe
    {
    }
}
