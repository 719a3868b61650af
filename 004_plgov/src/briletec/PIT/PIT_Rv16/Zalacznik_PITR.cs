/*
 * Holds the PIT-R (16) attachment's header, two subject parts and detailed positions as
 * properties, which XmlSerializer maps to child elements of the same names in this variant's PITR
 * namespace.
 */
namespace pl.gov.briletec.PIT.PIT_Rv16
{
    /// <summary>
    /// Załącznik PIT-R (16): nagłówek, podmioty i pozycje tego wariantu
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/12/08/eD/PITR/")]
    public class Zalacznik_PITR
    {
        public TNaglowek_PITR Naglowek { get; set; }
        public Zalacznik_PITRPodmiot1 Podmiot1 { get; set; }
        public Zalacznik_PITRPodmiot2 Podmiot2 { get; set; }
        public Zalacznik_PITRPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }
}
