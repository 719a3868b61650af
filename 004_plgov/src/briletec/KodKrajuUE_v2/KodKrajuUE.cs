/*
 * EU member-state codes carry no XmlEnum attributes, so XmlSerializer writes and reads each member
 * name verbatim in the KodyUE namespace, and a code not listed fails deserialization.
 */
using System.Xml.Serialization;

namespace pl.gov.briletec.KodKrajuUE_v2
{
    /// <summary>
    /// Kody państw członkowskich UE
    /// </summary>
    [XmlType(Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyUE/")]
    public enum TKodKrajuUE
    {
        AT,
        BE,
        BG,
        CY,
        CZ,
        DK,
        EE,
        FI,
        FR,
        DE,
        EL,
        HR,
        HU,
        IE,
        IT,
        LV,
        LT,
        LU,
        MT,
        NL,
        PT,
        RO,
        SK,
        SI,
        ES,
        SE,
        GB,
    }
}
