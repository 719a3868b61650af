/*
 * Declares the data set of the settlement printouts. It has a firma table with five text columns,
 * two tables with no columns that take whatever columns the filling code adds, and kompensata with
 * two decimal amounts.
 */
using System.Data;

namespace SytaVo.RozDok
{
    /// <summary>
    /// Dane wydruków rozliczeń: firma, lista rozliczeń, lista dokumentów i kompensata
    /// (kwota pozostała i zapłacona). Tabele bez kolumn przyjmują to, co do nich trafi.
    /// </summary>
    public class ds_lista_rozl : DataSet
    {
        /// <summary>
        /// Casts the table stored under firma, which the constructor adds as a firmaDataTable.
        /// </summary>
        public firmaDataTable firma { get { return (firmaDataTable)Tables["firma"]; } }
        public DataTable lista { get { return Tables["lista"]; } }
        public DataTable lista_dokumentow { get { return Tables["lista_dokumentow"]; } }
        public DataTable kompensata { get { return Tables["kompensata"]; } }

        public ds_lista_rozl()
        {
            DataSetName = "ds_lista_rozl";
            Tables.Add(new firmaDataTable());
            Tables.Add("lista");
            Tables.Add("lista_dokumentow");
            Tables.Add("kompensata");
            // The columns are added after the table is registered, through the getter that looks
            // it up by name.
            kompensata.Columns.Add("kwota", typeof(decimal));
            kompensata.Columns.Add("kwota_zap", typeof(decimal));
        }

        public class firmaDataTable : DsTable<DataRow>
        {
            public firmaDataTable()
                : base("firma", "adres", typeof(string), "nazwa", typeof(string), "nip", typeof(string), "miejscowosc", typeof(string), "konto", typeof(string))
            {
            }

            public DataRow AddfirmaRow(string adres, string nazwa, string nip, string miejscowosc, string konto)
            {
                // Arguments go in column order, address first and name second; swapping them
                // stores the address as the company name.
                return AddRow(adres, nazwa, nip, miejscowosc, konto);
            }
        }
    }
}
