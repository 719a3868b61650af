/*
 * Defines the VAT-7K (7) form on DeklaracjaVAT. The constructor fixes its report template, VAT
 * number and schema namespace, and the system code is a constant.
 */
using System.Xml.Serialization;
using System.Data;
using pl.gov.briletec.StrukturyDanych_v3;

namespace pl.gov.briletec.VAT.VAT_7K_7
{
    public class Deklaracja : DeklaracjaVAT
    {
        public const string KOD_SYSTEMOWY = "VAT-7K (7)";
        public override string KodSystemowy
        {
            get { return KOD_SYSTEMOWY; }
        }

        public Deklaracja()
            : base()
        {
            // The report name is the base reports namespace plus ".rap_VAT-7K(7).rdlc".
            _reportName = DeklaracjaVAT.DefaultReportsNamespace + ".rap_VAT-7K(7).rdlc";
            _vatNumer = DeklaracjaVAT_Numer.VAT_7;
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v3_0E);
        }

        public override bool LoadData(DataTable dt)
        {
            return false;
        }

        public override DataRow Wydruk(DataSet dataSet)
        {
            // The returned row is detached. The caller has to add it to Tables[0], and a DataSet
            // with no tables makes this index throw.
            return dataSet.Tables[0].NewRow();
        }
    }
}
