/*
 * Holds the DataSet of the ledger printouts. The constructor adds five untyped tables by name with
 * no columns, so the query results supply their schema. It then adds three typed filter tables
 * declared as name and type column pairs. Properties fetch each table by name, and the three
 * filter properties cast to their own classes. Filter rows are added either through the Add…Row
 * methods, which pass values in column order, or, for FinDekretDefCopy_filtry, through a typed row
 * with named properties.
 */
using System;
using System.Data;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Typed DataSet of the ledger printouts (WdrFinDok, WdrFinDziennik, WdrFinObroty,
    /// WdrFinDokBOTest, WdrFinDekrefDefCopy, Wdr_zest_wyn_dok) in its plainest working form: the
    /// filter rows that the code adds; the queries' columns come in by their Merge, Fill or Load.
    /// </summary>
    public class ds_finanse : DataSet
    {
        public DataTable finDok_naglowek { get { return Tables["finDok_naglowek"]; } }
        public DataTable FinDokBOTest { get { return Tables["FinDokBOTest"]; } }
        public DataTable FinDekretDefCopy { get { return Tables["FinDekretDefCopy"]; } }
        public FinDekretDefCopy_filtryDataTable FinDekretDefCopy_filtry { get { return (FinDekretDefCopy_filtryDataTable)Tables["FinDekretDefCopy_filtry"]; } }
        public DataTable dziennik2 { get { return Tables["dziennik2"]; } }
        public dziennik_filtryDataTable dziennik_filtry { get { return (dziennik_filtryDataTable)Tables["dziennik_filtry"]; } }
        public DataTable fin_obroty { get { return Tables["fin_obroty"]; } }
        public fin_obroty_filtryDataTable fin_obroty_filtry { get { return (fin_obroty_filtryDataTable)Tables["fin_obroty_filtry"]; } }

        public ds_finanse()
        {
            DataSetName = "ds_finanse";
            // These tables start empty of columns; code that reads them by column name must run
            // after they have been filled.
            foreach (string tabela in new[] { "finDok_naglowek", "FinDokBOTest", "FinDekretDefCopy", "dziennik2", "fin_obroty" })
                Tables.Add(tabela);
            // Each filter table is added as its own class so that the casting properties above
            // succeed.
            Tables.Add(new FinDekretDefCopy_filtryDataTable());
            Tables.Add(new dziennik_filtryDataTable());
            Tables.Add(new fin_obroty_filtryDataTable());
        }

        public class dziennik_filtryDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// A date range and the chart name for the journal printout.
            /// </summary>
            public dziennik_filtryDataTable() : base("dziennik_filtry", "data_od", typeof(DateTime), "data_do", typeof(DateTime), "plan_kont", typeof(string)) { }
            public DataRow Adddziennik_filtryRow(DateTime data_od, DateTime data_do, string plan_kont) { return AddRow(data_od, data_do, plan_kont); }
        }

        public class fin_obroty_filtryDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// Here poziom is a short, the period bounds are strings and the eight display options
            /// are bools.
            /// </summary>
            public fin_obroty_filtryDataTable() : base("fin_obroty_filtry", "plan", typeof(string), "poziom", typeof(short), "okres_od", typeof(string), "okres_do", typeof(string),
                "czy_bo_in_suma", typeof(bool), "czy_pomin_obnar_zero", typeof(bool), "czy_pomin_saldo_zero", typeof(bool), "czy_wdr_waluta", typeof(bool),
                "czy_wdr_bo", typeof(bool), "czy_wdr_bz", typeof(bool), "czy_suma_psald", typeof(bool), "czy_saldo_nierozrach", typeof(bool)) { }

            public DataRow Addfin_obroty_filtryRow(string plan, short poziom, string okres_od, string okres_do, bool czy_bo_in_suma, bool czy_pomin_obnar_zero,
                bool czy_pomin_saldo_zero, bool czy_wdr_waluta, bool czy_wdr_bo, bool czy_wdr_bz, bool czy_suma_psald, bool czy_saldo_nierozrach)
            {
                // The twelve values go in the order of the constructor's column list, so a change
                // to one must be mirrored in the other.
                return AddRow(plan, poziom, okres_od, okres_do, czy_bo_in_suma, czy_pomin_obnar_zero, czy_pomin_saldo_zero, czy_wdr_waluta, czy_wdr_bo, czy_wdr_bz, czy_suma_psald, czy_saldo_nierozrach);
            }
        }

        public class FinDekretDefCopy_filtryDataTable : DsTable<FinDekretDefCopy_filtryRow>
        {
            public FinDekretDefCopy_filtryDataTable() : base("FinDekretDefCopy_filtry", "plan_id", typeof(long), "plan", typeof(string)) { }
            /// <summary>
            /// NewRow only creates a detached row of this table's schema; the caller sets plan_id
            /// and plan and must still add the row to Rows.
            /// </summary>
            public FinDekretDefCopy_filtryRow NewFinDekretDefCopy_filtryRow() { return (FinDekretDefCopy_filtryRow)NewRow(); }
        }

        public class FinDekretDefCopy_filtryRow : DsRow
        {
            internal FinDekretDefCopy_filtryRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The typed properties wrap Get and Set on the named column, so a column renamed in
            /// the constructor must be renamed here too.
            /// </summary>
            public long plan_id { get { return Get<long>("plan_id"); } set { Set("plan_id", value); } }
            public string plan { get { return Get<string>("plan"); } set { Set("plan", value); } }
        }
    }
}
