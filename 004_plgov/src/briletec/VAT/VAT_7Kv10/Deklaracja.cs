/*
 * Binds VAT-7K (10) to its root namespace. The base derives the report name
 * pl.gov.Reports.rap_VAT-7K(10).rdlc, and Generuj finds this class through KOD_SYSTEMOWY.
 */
using System.Xml.Serialization;

namespace pl.gov.briletec.VAT.VAT_7Kv10
{
    [XmlRoot("Deklaracja", Namespace = "http://briletec.gov.pl/wzor/2016/01/18/3119/", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2016/01/18/3119/")]
    public class Deklaracja : DeklaracjaVAT7<PozycjeSzczegolowe, DeklaracjaZalaczniki>
    {
        public const string KOD_SYSTEMOWY = "VAT-7K (10)";

        public Deklaracja()
            : base(KOD_SYSTEMOWY)
        {
        }
    }
}
