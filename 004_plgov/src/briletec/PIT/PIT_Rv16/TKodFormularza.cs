/*
 * PIT-R (16) form code, where XmlEnum maps the PITR member to the text "PIT-R".
 */
namespace pl.gov.briletec.PIT.PIT_Rv16
{
    [System.Xml.Serialization.XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2011/12/08/eD/PITR/")]
    public enum TKodFormularza
    {
        [System.Xml.Serialization.XmlEnum("PIT-R")]
        PITR,
    }
}
