/*
 * Defines the VAT-7 (13) form as a DeklaracjaVAT subclass. The constructor chooses its report
 * template, VAT number and schema namespace, and the system code is a constant.
 */
using System.Xml.Serialization;
using System.Data;
using pl.gov.briletec.StrukturyDanych_v3;

namespace pl.gov.briletec.VAT.VAT_7_13
{
    public class Deklaracja : DeklaracjaVAT
    {
        public const string KOD_SYSTEMOWY = "VAT-7 (13)";
        public override string KodSystemowy
        {
            get { return KOD_SYSTEMOWY; }
        }

        public Deklaracja()
            : base()
        {
            // The report name is formed from DefaultReportsNamespace and ".rap_VAT-7(13).rdlc".
            _reportName = DeklaracjaVAT.DefaultReportsNamespace + ".rap_VAT-7(13).rdlc";
            _vatNumer = DeklaracjaVAT_Numer.VAT_7;
            XmlShemaNamespaces.Add(ShemaNamespaceInfo.StrukturyDanych_v3_0E);
        }

        public override bool LoadData(DataTable dt)
        {
            return false;
        }

        public override DataRow Wydruk(DataSet dataSet)
        {
            // The new row has the first table's columns and is not yet part of its Rows
            // collection.
            return dataSet.Tables[0].NewRow();
        }
    }
}
