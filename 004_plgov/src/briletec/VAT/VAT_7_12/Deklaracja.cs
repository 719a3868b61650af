/*
 * Defines the VAT-7 (12) form on DeklaracjaVAT. Its constructor sets the print template, VAT
 * number and schema namespace, and KodSystemowy always returns the constant below.
 */
using System.Xml.Serialization;
using System.Data;
using pl.gov.briletec.StrukturyDanych_v3;

namespace pl.gov.briletec.VAT.VAT_7_12
{
    public class Deklaracja : DeklaracjaVAT
    {
        public const string KOD_SYSTEMOWY = "VAT-7 (12)";
        public override string KodSystemowy
        {
            get { return KOD_SYSTEMOWY; }
        }

        public Deklaracja()
            : base()
        {
            // The report resource is the shared reports namespace followed by this form's own
            // .rdlc file.
            _reportName = DeklaracjaVAT.DefaultReportsNamespace + ".rap_VAT-7(12).rdlc";
            _vatNumer = DeklaracjaVAT_Numer.VAT_7;
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v3_0E);
        }

        public override bool LoadData(DataTable dt)
        {
            return false;
        }

        public override DataRow Wydruk(DataSet dataSet)
        {
            // NewRow copies the first table's schema into a new row but leaves the table's Rows
            // unchanged.
            return dataSet.Tables[0].NewRow();
        }
    }
}
