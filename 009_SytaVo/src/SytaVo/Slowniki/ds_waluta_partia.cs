/*
 * Builds the data set behind the currency lot printouts. DataTable0 to DataTable4 and
 * waluta_partia_lst are created empty, with no columns, so whatever fills them gives them their
 * shape. waluta_partia_filtry is a typed table with fixed string columns that hold the filters a
 * list was made with. Each property looks up its table by name in Tables, so the names in the
 * constructor must match the names in the getters.
 */
using System.Data;

namespace SytaVo.Slowniki
{
    /// <summary>
    /// Dane wydruków partii walut: karta partii (DataTable0..4) i lista partii z filtrami;
    /// tabele danych wypełnia SQL.
    /// </summary>
    public class ds_waluta_partia : DataSet
    {
        public DataTable DataTable0 { get { return Tables["DataTable0"]; } }
        public DataTable DataTable1 { get { return Tables["DataTable1"]; } }
        public DataTable DataTable2 { get { return Tables["DataTable2"]; } }
        public DataTable DataTable3 { get { return Tables["DataTable3"]; } }
        public DataTable DataTable4 { get { return Tables["DataTable4"]; } }
        public DataTable waluta_partia_lst { get { return Tables["waluta_partia_lst"]; } }
        /// <summary>
        /// The cast holds because the constructor adds a waluta_partia_filtryDataTable under
        /// exactly this name.
        /// </summary>
        public waluta_partia_filtryDataTable waluta_partia_filtry { get { return (waluta_partia_filtryDataTable)Tables["waluta_partia_filtry"]; } }

        public ds_waluta_partia()
        {
            DataSetName = "ds_waluta_partia";
            foreach (string nazwa in new[] { "DataTable0", "DataTable1", "DataTable2", "DataTable3", "DataTable4", "waluta_partia_lst" })
                Tables.Add(nazwa);
            Tables.Add(new waluta_partia_filtryDataTable());
        }

        public class waluta_partia_filtryDataTable : DsTable<DataRow>
        {
            public waluta_partia_filtryDataTable()
                : base("waluta_partia_filtry", "kasa", typeof(string), "bank", typeof(string), "waluta", typeof(string), "czy_rozliczone", typeof(string),
                       "p_data_od", typeof(string), "p_data_do", typeof(string), "r_data_od", typeof(string), "r_data_do", typeof(string))
            {
            }

            public DataRow Addwaluta_partia_filtryRow(string kasa, string bank, string waluta, string czy_rozliczone,
                string p_data_od, string p_data_do, string r_data_od, string r_data_do)
            {
                // AddRow takes the values by position, so their order must follow the column pairs
                // given to the base constructor; the dates are kept as text like the other
                // filters.
                return AddRow(kasa, bank, waluta, czy_rozliczone, p_data_od, p_data_do, r_data_od, r_data_do);
            }
        }
    }
}
