/*
 * Declares the IFT-1/IFT-1R (14) form as the XML root "Deklaracja" in its own namespace. The
 * constructor builds the report name pl.gov.Reports.rap_IFT-1(14).rdlc and registers the
 * StrukturyDanych v5 schema. LoadData ignores the table and always returns false.
 */
using System.Data;

namespace pl.gov.briletec.PIT.IFT_1v14
{
    /// <summary>
    /// Informacja IFT-1/IFT-1R (14); okno główne tworzy ją przy starcie programu.
    /// </summary>
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = NAMESPACE)]
    [System.Xml.Serialization.XmlRoot("Deklaracja", Namespace = NAMESPACE, IsNullable = false)]
    public class Deklaracja : DeklaracjaPIT
    {
        public const string NAMESPACE = "http://briletec.gov.pl/wzor/2018/12/10/6354/";
        public const string KOD_SYSTEMOWY = "IFT-1/IFT-1R (14)";

        public override string KodSystemowy { get { return KOD_SYSTEMOWY; } }

        public PozycjeSzczegolowe PozycjeSzczegolowe { get; set; }

        public Deklaracja()
            : base()
        {
            _reportName = DefaultReportsNamespace + ".rap_IFT-1(14).rdlc";
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v5_0E);
        }

        public override bool LoadData(DataTable dt)
        {
            return false;
        }
    }
}
