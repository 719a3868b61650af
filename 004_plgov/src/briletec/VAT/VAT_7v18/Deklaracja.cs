using System.Xml.Serialization;

namespace pl.gov.briletec.VAT.VAT_7v18
{
    // Przestrzeń nazw wzoru tego wariantu nie występuje w źródłach: nadana tu, ta sama przy zapisie i odczycie.
    [XmlRoot("Deklaracja", Namespace = "http://briletec.gov.pl/wzor/VAT-7(18)/", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/VAT-7(18)/")]
    public class Deklaracja : DeklaracjaVAT7<PozycjeSzczegolowe, DeklaracjaZalaczniki>
    {
        public const string KOD_SYSTEMOWY = "VAT-7 (18)";

        public Deklaracja()
            : base(KOD_SYSTEMOWY)
        {
        }
    }

    /// <summary>
    /// Pozycje deklaracji: program ich nie odczytuje (wydruk bierze je z bazy)
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/VAT-7(18)/")]
    public class PozycjeSzczegolowe
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/VAT-7(18)/")]
    public class DeklaracjaZalaczniki
    {
        [XmlElement("Zalacznik_ORD-ZU", Namespace = "http://briletec.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/ORDZU/")]
        public pl.gov.briletec.ZAL.ORDZUv3_1_0.Zalacznik_ORDZU Zalacznik_ORDZU { get; set; }
    }
}
