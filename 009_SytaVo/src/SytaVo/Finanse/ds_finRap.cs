/*
 * Holds the DataSet of the financial statement and settlement printouts. The constructor adds one
 * typed detail table, szczegoly, with its own row class, and four filter and header tables that
 * share one Tabela class, each given its name and its name and type column pairs. Properties fetch
 * each table by name and cast it. Tabela carries the Add…Row method of every table, so the caller
 * must use the method whose arguments match the table it calls it on.
 */
using System;
using System.Data;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Typed DataSet of the financial statement and settlement printouts (WdrFinRap, WdrFinKontoR,
    /// WdrFinRoz_lst, WdrFinRozRoz_lst, WdrFinRoz_lst_dzien) in its plainest working form: the
    /// header and filter rows that the code adds; the queries fill their own tables.
    /// </summary>
    public class ds_finRap : DataSet
    {
        /// <summary>
        /// Each cast relies on the constructor having added that exact table class under that name.
        /// </summary>
        public szczegolyDataTable szczegoly { get { return (szczegolyDataTable)Tables["szczegoly"]; } }
        public Tabela KontoR_naglowek { get { return (Tabela)Tables["KontoR_naglowek"]; } }
        public Tabela FinRoz_lst_filtry { get { return (Tabela)Tables["FinRoz_lst_filtry"]; } }
        public Tabela FinRozRoz_lst_filtry { get { return (Tabela)Tables["FinRozRoz_lst_filtry"]; } }
        public Tabela FinRoz_lst_dzien_filtry { get { return (Tabela)Tables["FinRoz_lst_dzien_filtry"]; } }

        public ds_finRap()
        {
            DataSetName = "ds_finRap";
            // The detail table's rows are szczegolyRow objects, which read and write the columns
            // through typed properties instead of string indexers.
            Tables.Add(new szczegolyDataTable());
            Tables.Add(new Tabela("KontoR_naglowek", "plan_kont", typeof(string)));
            // In this filter table every date bound is a string, whereas FinRozRoz_lst_filtry and
            // FinRoz_lst_dzien_filtry below store real DateTime values.
            Tables.Add(new Tabela("FinRoz_lst_filtry", "czy_robocze", typeof(string), "czy_rozliczone", typeof(string), "data_ksi_od", typeof(string), "data_ksi_do", typeof(string),
                "data_dok_od", typeof(string), "data_dok_do", typeof(string), "data_pla_od", typeof(string), "data_pla_do", typeof(string), "plan_kont", typeof(string), "konto", typeof(string)));
            Tables.Add(new Tabela("FinRozRoz_lst_filtry", "data_roz_od", typeof(DateTime), "data_roz_do", typeof(DateTime), "data_ins_od", typeof(DateTime), "data_ins_do", typeof(DateTime),
                "konto_od", typeof(string), "konto_do", typeof(string), "czy_rkurs", typeof(string)));
            Tables.Add(new Tabela("FinRoz_lst_dzien_filtry", "data", typeof(DateTime), "konto_od", typeof(string), "konto_do", typeof(string)));
        }

        /// <summary>
        /// One class serves all four filter and header tables, so each of them exposes all four
        /// Add…Row methods. Each method passes its values in order and fits only the table whose
        /// columns it mirrors; for example, AddFinRoz_lst_dzien_filtryRow gives three values and
        /// belongs on FinRoz_lst_dzien_filtry, not on the one-column KontoR_naglowek.
        /// </summary>
        public class Tabela : DsTable<DataRow>
        {
            /// <summary>
            /// The params array is passed straight to DsTable as the alternating column name and
            /// type list.
            /// </summary>
            public Tabela(string nazwa, params object[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AddKontoR_naglowekRow(string plan_kont) { return AddRow(plan_kont); }
            public DataRow AddFinRoz_lst_filtryRow(string czy_robocze, string czy_rozliczone, string data_ksi_od, string data_ksi_do, string data_dok_od, string data_dok_do,
                string data_pla_od, string data_pla_do, string plan_kont, string konto)
            {
                // The ten values follow FinRoz_lst_filtry's column order, from czy_robocze to
                // konto.
                return AddRow(czy_robocze, czy_rozliczone, data_ksi_od, data_ksi_do, data_dok_od, data_dok_do, data_pla_od, data_pla_do, plan_kont, konto);
            }
            public DataRow AddFinRozRoz_lst_filtryRow(DateTime data_roz_od, DateTime data_roz_do, DateTime data_ins_od, DateTime data_ins_do, string konto_od, string konto_do, string czy_rkurs)
            {
                return AddRow(data_roz_od, data_roz_do, data_ins_od, data_ins_do, konto_od, konto_do, czy_rkurs);
            }
            public DataRow AddFinRoz_lst_dzien_filtryRow(DateTime data, string konto_od, string konto_do) { return AddRow(data, konto_od, konto_do); }
        }

        /// <summary>
        /// The columns are the print date, firm name and address, report name, the value and
        /// opening-balance column headings, and a bool flag.
        /// </summary>
        public class szczegolyDataTable : DsTable<szczegolyRow>
        {
            public szczegolyDataTable() : base("szczegoly", "data", typeof(DateTime), "firma_nazwa", typeof(string), "firma_adres", typeof(string), "nazwa_finrap", typeof(string),
                "kol_wartosc", typeof(string), "kol_wartosc_BO", typeof(string), "czy_wartosc_zero", typeof(bool)) { }
        }

        public class szczegolyRow : DsRow
        {
            /// <summary>
            /// The constructor is internal and takes the DataRowBuilder, which is how DataTable
            /// creates rows of a derived row type.
            /// </summary>
            internal szczegolyRow(DataRowBuilder builder) : base(builder) { }
            public DateTime data { get { return Get<DateTime>("data"); } set { Set("data", value); } }
            /// <summary>
            /// Writes null into "data" through Set, as the DateTime property cannot express a
            /// missing date.
            /// </summary>
            public void SetdataNull() { Set("data", null); }
            public string firma_nazwa { get { return Get<string>("firma_nazwa"); } set { Set("firma_nazwa", value); } }
            public string firma_adres { get { return Get<string>("firma_adres"); } set { Set("firma_adres", value); } }
            public string nazwa_finrap { get { return Get<string>("nazwa_finrap"); } set { Set("nazwa_finrap", value); } }
            public string kol_wartosc { get { return Get<string>("kol_wartosc"); } set { Set("kol_wartosc", value); } }
            public string kol_wartosc_BO { get { return Get<string>("kol_wartosc_BO"); } set { Set("kol_wartosc_BO", value); } }
            /// <summary>
            /// The only bool column of the table; it is read and written like the others through
            /// Get and Set.
            /// </summary>
            public bool czy_wartosc_zero { get { return Get<bool>("czy_wartosc_zero"); } set { Set("czy_wartosc_zero", value); } }
        }
    }
}
