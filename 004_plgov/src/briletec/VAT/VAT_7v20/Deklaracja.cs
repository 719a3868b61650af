/*
 * Declares the VAT-7 (20) declaration model for XML serialization, passing its system code to the
 * shared VAT-7 base and binding the root element to this variant's own namespace.
 */
using System.Xml.Serialization;

namespace pl.gov.briletec.VAT.VAT_7v20
{
    [XmlRoot("Deklaracja", Namespace = "http://briletec.gov.pl/wzor/2019/11/08/8836/", IsNullable = false)]
    [XmlType(AnonymousType = true, Namespace = "http://briletec.gov.pl/wzor/2019/11/08/8836/")]
    public class Deklaracja : DeklaracjaVAT7<PozycjeSzczegolowe, DeklaracjaZalaczniki>
    {
        public const string KOD_SYSTEMOWY = "VAT-7 (20)";

        public Deklaracja()
            : base(KOD_SYSTEMOWY)
        {
        }
    }
}
