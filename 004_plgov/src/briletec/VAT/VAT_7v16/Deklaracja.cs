/*
 * Binds VAT-7 (16) to its root namespace. From KOD_SYSTEMOWY the base derives
 * pl.gov.Reports.rap_VAT-7(16).rdlc, and Generuj uses that field to find this class.
 */
using System.Xml.Serialization;

namespace pl.gov.briletec.VAT.VAT_7v16
{
    [XmlRoot("Deklaracja", Namespace = "http://briletec.gov.pl/wzor/2016/01/18/3120/", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2016/01/18/3120/")]
    public class Deklaracja : DeklaracjaVAT7<PozycjeSzczegolowe, DeklaracjaZalaczniki>
    {
        public const string KOD_SYSTEMOWY = "VAT-7 (16)";

        public Deklaracja()
            : base(KOD_SYSTEMOWY)
        {
        }
    }
}
