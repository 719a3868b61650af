/*
 * Generic base for VAT-7/VAT-7K variants. Each variant passes its system code to the constructor,
 * which stores it for KodSystemowy, derives the report name and marks the declaration as VAT_7.
 * The positions and attachments types come from the type arguments. LoadData always returns false.
 * Wydruk returns a new row that is not added to the first table, and it needs at least one table
 * in the set.
 */
using System.Data;

namespace pl.gov.briletec.VAT
{
    /// <summary>
    /// Deklaracja VAT-7 / VAT-7K jednego wariantu: pozycje szczegółowe i załączniki typów tego wariantu
    /// </summary>
    public abstract class DeklaracjaVAT7<TPozycje, TZalaczniki> : DeklaracjaVAT
    {
        private readonly string _kodSystemowy;

        public override string KodSystemowy
        {
            get { return _kodSystemowy; }
        }

        protected DeklaracjaVAT7(string kodSystemowy)
            : base()
        {
            _kodSystemowy = kodSystemowy;
            // np. "VAT-7K (14)" -> rap_VAT-7K(14).rdlc
            _reportName = DeklaracjaVAT.DefaultReportsNamespace + ".rap_" + kodSystemowy.Replace(" ", "") + ".rdlc";
            _vatNumer = DeklaracjaVAT_Numer.VAT_7;
        }

        public TPozycje PozycjeSzczegolowe { get; set; }
        public TZalaczniki Zalaczniki { get; set; }

        public override bool LoadData(DataTable dt)
        {
            return false;
        }

        public override DataRow Wydruk(DataSet dataSet)
        {
            return dataSet.Tables[0].NewRow();
        }
    }
}
