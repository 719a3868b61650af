/*
 * Defines the VAT-7K (6) form as a DeklaracjaVAT subclass. The constructor sets its report
 * template, VAT number and schema namespace, and KodSystemowy returns a fixed constant.
 */
using System.Xml.Serialization;
using System.Data;
using pl.gov.briletec.StrukturyDanych_v3;

namespace pl.gov.briletec.VAT.VAT_7K_6
{
    public class Deklaracja : DeklaracjaVAT
    {
        public const string KOD_SYSTEMOWY = "VAT-7K (6)";
        public override string KodSystemowy
        {
            get { return KOD_SYSTEMOWY; }
        }

        public Deklaracja()
            : base()
        {
            // The report resource name is the shared reports namespace followed by this form's
            // .rdlc file name.
            _reportName = DeklaracjaVAT.DefaultReportsNamespace + ".rap_VAT-7K(6).rdlc";
            _vatNumer = DeklaracjaVAT_Numer.VAT_7;
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v3_0E);
        }

        public override bool LoadData(DataTable dt)
        {
            return false;
        }

        public override DataRow Wydruk(DataSet dataSet)
        {
            // NewRow builds a row with the first table's columns but does not add it to that
            // table.
            return dataSet.Tables[0].NewRow();
        }
    }
}
