/*
 * A typed DataSet that holds the data for sales printouts. The constructor registers fifteen
 * tables. Five of them use typed classes whose columns are declared up front: naglowek, rZesSpr01,
 * rZesSpr02, filtry and dane_naglowka. The other ten are empty named tables that get their columns
 * from whatever is loaded into them. Each typed table passes its name and then alternating column
 * names and CLR types to DsTable. The matching row classes reach each column through DsRow's Get
 * and Set, using the column's name as a string. The accessors look tables up by name, so every
 * name in the constructor must match the string used in its property.
 */
using System;
using System.Data;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// Dane wydruków sprzedaży: dokument (naglowek … zamowienia), zestawienia rZesSpr*,
    /// filtry i dane nagłówka zestawień. Tabele bez kolumn przyjmują to, co do nich wczyta SQL.
    /// </summary>
    public class ds_dokspr : DataSet
    {
        /// <summary>
        /// Typed accessors cast the table found under the name. If a plain DataTable with the same
        /// name ever replaced the typed one, the cast would throw InvalidCastException.
        /// </summary>
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }
        /// <summary>
        /// Untyped accessors return the empty table the constructor created. Until something fills
        /// it, it has no columns, so reading a row by column name fails.
        /// </summary>
        public DataTable odbiorca { get { return Tables["odbiorca"]; } }
        public DataTable korekta_naglowka { get { return Tables["korekta_naglowka"]; } }
        public DataTable pozycje { get { return Tables["pozycje"]; } }
        public DataTable podsumowanie { get { return Tables["podsumowanie"]; } }
        public DataTable platnosc { get { return Tables["platnosc"]; } }
        public DataTable zamowienia { get { return Tables["zamowienia"]; } }
        /// <summary>
        /// rZesSpr01 and rZesSpr02 are two separate instances of one table class, told apart only
        /// by the name given to the constructor.
        /// </summary>
        public rZesSprDataTable rZesSpr01 { get { return (rZesSprDataTable)Tables["rZesSpr01"]; } }
        public rZesSprDataTable rZesSpr02 { get { return (rZesSprDataTable)Tables["rZesSpr02"]; } }
        public DataTable rZesSpr06 { get { return Tables["rZesSpr06"]; } }
        public DataTable rZesSpr06_podsumowanie { get { return Tables["rZesSpr06_podsumowanie"]; } }
        public DataTable rZesSpr07 { get { return Tables["rZesSpr07"]; } }
        public DataTable rZesSpr08 { get { return Tables["rZesSpr08"]; } }
        public filtryDataTable filtry { get { return (filtryDataTable)Tables["filtry"]; } }
        public dane_naglowkaDataTable dane_naglowka { get { return (dane_naglowkaDataTable)Tables["dane_naglowka"]; } }

        /// <summary>
        /// Builds the full set of tables in a fixed order. DataTableCollection rejects a second
        /// table with an existing name, so each name may appear only once here.
        /// </summary>
        public ds_dokspr()
        {
            DataSetName = "ds_dokspr";
            Tables.Add(new naglowekDataTable());
            // Tables.Add(string) creates an empty DataTable with that name and no schema.
            foreach (string name in new[] { "odbiorca", "korekta_naglowka", "pozycje", "podsumowanie", "platnosc", "zamowienia" })
                Tables.Add(name);
            // The named constructor is needed here. The parameterless one would give both tables
            // the name rZesSpr and make the second Add fail.
            Tables.Add(new rZesSprDataTable("rZesSpr01"));
            Tables.Add(new rZesSprDataTable("rZesSpr02"));
            foreach (string name in new[] { "rZesSpr06", "rZesSpr06_podsumowanie", "rZesSpr07", "rZesSpr08" })
                Tables.Add(name);
            Tables.Add(new filtryDataTable());
            Tables.Add(new dane_naglowkaDataTable());
        }

        /// <summary>
        /// The document header table has sixteen columns: the print prefix, the gross total, the
        /// issue date, the seller tax number, the amount in words in three variants, and a group of
        /// ksef fields. Two of those ksef fields are binary (byte[]).
        /// </summary>
        public class naglowekDataTable : DsTable<naglowekRow>
        {
            public naglowekDataTable()
                : base("naglowek", "prefiks", typeof(string), "n_brutto", typeof(decimal), "data_wys", typeof(DateTime), "firma_nip", typeof(string),
                       "zaplata_slownie", typeof(string), "zaplata_slownie_DE", typeof(string), "zaplata_slownie_EN", typeof(string),
                       "ksefhash", typeof(string), "kseftryb", typeof(int), "ksefnr", typeof(string), "ksefqr", typeof(byte[]), "ksefqropis", typeof(string),
                       "ksefqrlink", typeof(string), "ksefqroffline", typeof(byte[]), "ksefqrofflinelink", typeof(string), "ksefqrofflineopis", typeof(string))
            {
            }
        }

        /// <summary>
        /// The header row type. Each property reads or writes the column of the same name, with the
        /// column's type given as the generic argument.
        /// </summary>
        public class naglowekRow : DsRow
        {
            /// <summary>
            /// The DataRowBuilder parameter means this row is made by the table's row factory, not
            /// directly by callers. Being internal keeps construction inside this assembly.
            /// </summary>
            internal naglowekRow(DataRowBuilder builder) : base(builder) { }
            public string prefiks { get { return Get<string>("prefiks"); } set { Set("prefiks", value); } }
            public decimal n_brutto { get { return Get<decimal>("n_brutto"); } set { Set("n_brutto", value); } }
            public DateTime data_wys { get { return Get<DateTime>("data_wys"); } set { Set("data_wys", value); } }
            public string firma_nip { get { return Get<string>("firma_nip"); } set { Set("firma_nip", value); } }
            public string zaplata_slownie { get { return Get<string>("zaplata_slownie"); } set { Set("zaplata_slownie", value); } }
            public string zaplata_slownie_DE { get { return Get<string>("zaplata_slownie_DE"); } set { Set("zaplata_slownie_DE", value); } }
            public string zaplata_slownie_EN { get { return Get<string>("zaplata_slownie_EN"); } set { Set("zaplata_slownie_EN", value); } }
            public string ksefhash { get { return Get<string>("ksefhash"); } set { Set("ksefhash", value); } }
            public int kseftryb { get { return Get<int>("kseftryb"); } set { Set("kseftryb", value); } }
            public string ksefnr { get { return Get<string>("ksefnr"); } set { Set("ksefnr", value); } }
            /// <summary>
            /// ksefqr and ksefqroffline are byte[] properties over binary columns.
            /// </summary>
            public byte[] ksefqr { get { return Get<byte[]>("ksefqr"); } set { Set("ksefqr", value); } }
            public string ksefqropis { get { return Get<string>("ksefqropis"); } set { Set("ksefqropis", value); } }
            public string ksefqrlink { get { return Get<string>("ksefqrlink"); } set { Set("ksefqrlink", value); } }
            public byte[] ksefqroffline { get { return Get<byte[]>("ksefqroffline"); } set { Set("ksefqroffline", value); } }
            public string ksefqrofflinelink { get { return Get<string>("ksefqrofflinelink"); } set { Set("ksefqrofflinelink", value); } }
            public string ksefqrofflineopis { get { return Get<string>("ksefqrofflineopis"); } set { Set("ksefqrofflineopis", value); } }
            /// <summary>
            /// This null check and the null setter below are the only null helpers on the row. Both
            /// work on the offline ksef fields, which can be absent on a header.
            /// </summary>
            public bool IsksefqrofflineNull() { return IsNull("ksefqroffline"); }
            /// <summary>
            /// This writes DBNull.Value through the row indexer directly, not through Set.
            /// </summary>
            public void SetksefqrofflinelinkNull() { this["ksefqrofflinelink"] = DBNull.Value; }
        }

        /// <summary>
        /// Zestawienie wg asortymentu; czy_sort_symbol wybiera sortowanie po symbolu indeksu.
        /// </summary>
        public class rZesSprDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// The default name rZesSpr is used only when the table is built on its own, outside
            /// this DataSet.
            /// </summary>
            public rZesSprDataTable() : this("rZesSpr") { }
            /// <summary>
            /// Only the czy_sort_symbol flag column is declared. The other columns of the summary
            /// come in with the loaded data.
            /// </summary>
            public rZesSprDataTable(string name) : base(name, "czy_sort_symbol", typeof(bool)) { }
            public DataColumn czy_sort_symbolColumn { get { return Columns["czy_sort_symbol"]; } }
        }

        /// <summary>
        /// The filters printed on a sales summary: twenty-five columns of text, short flags and
        /// date ranges, declared in the order that AddfiltryRow fills them.
        /// </summary>
        public class filtryDataTable : DsTable<filtryRow>
        {
            public filtryDataTable()
                : base("filtry", "rodzaj", typeof(string), "okres_pod_doch", typeof(string), "okres_pod_vat", typeof(string),
                       "paragon", typeof(short), "korekta", typeof(short), "zaliczka", typeof(short), "faktura", typeof(short),
                       "skorygowany", typeof(short), "zafiskalizowany", typeof(short), "towar", typeof(string), "towar_rodzaj", typeof(string),
                       "handlowiec", typeof(string), "magazyn", typeof(string), "typ_vat", typeof(string), "rejestr_vat", typeof(string),
                       "data_sp_od", typeof(DateTime), "data_sp_do", typeof(DateTime), "data_ks_od", typeof(DateTime), "data_ks_do", typeof(DateTime),
                       "data_wys_od", typeof(DateTime), "data_wys_do", typeof(DateTime), "data_pl_od", typeof(DateTime), "data_pl_do", typeof(DateTime),
                       "zmiana", typeof(string), "czy_pow", typeof(string))
            {
            }

            /// <summary>
            /// Casts the row returned by NewRow to filtryRow. The row is detached until it is added
            /// to the table.
            /// </summary>
            public filtryRow NewfiltryRow() { return (filtryRow)NewRow(); }

            /// <summary>
            /// The arguments are positional and map one to one onto the twenty-five columns in
            /// declaration order. For example, paragon is the fourth argument and fills the fourth
            /// column, paragon. Reordering the columns or the parameters would put values into the
            /// wrong column.
            /// </summary>
            public filtryRow AddfiltryRow(string rodzaj, string okres_pod_doch, string okres_pod_vat, short paragon, short korekta, short zaliczka,
                short faktura, short skorygowany, short zafiskalizowany, string towar, string towar_rodzaj, string handlowiec, string magazyn,
                string typ_vat, string rejestr_vat, DateTime data_sp_od, DateTime data_sp_do, DateTime data_ks_od, DateTime data_ks_do,
                DateTime data_wys_od, DateTime data_wys_do, DateTime data_pl_od, DateTime data_pl_do, string zmiana, string czy_pow)
            {
                // The values are passed to DsTable's AddRow in exactly the constructor's column
                // order.
                return AddRow(rodzaj, okres_pod_doch, okres_pod_vat, paragon, korekta, zaliczka, faktura, skorygowany, zafiskalizowany, towar,
                    towar_rodzaj, handlowiec, magazyn, typ_vat, rejestr_vat, data_sp_od, data_sp_do, data_ks_od, data_ks_do, data_wys_od,
                    data_wys_do, data_pl_od, data_pl_do, zmiana, czy_pow);
            }
        }

        /// <summary>
        /// Covers twenty-three of the twenty-five filter columns. zmiana and czy_pow have no
        /// property and are reached only by column name.
        /// </summary>
        public class filtryRow : DsRow
        {
            internal filtryRow(DataRowBuilder builder) : base(builder) { }
            public string rodzaj { get { return Get<string>("rodzaj"); } set { Set("rodzaj", value); } }
            public string okres_pod_doch { get { return Get<string>("okres_pod_doch"); } set { Set("okres_pod_doch", value); } }
            public string okres_pod_vat { get { return Get<string>("okres_pod_vat"); } set { Set("okres_pod_vat", value); } }
            public short paragon { get { return Get<short>("paragon"); } set { Set("paragon", value); } }
            public short korekta { get { return Get<short>("korekta"); } set { Set("korekta", value); } }
            public short zaliczka { get { return Get<short>("zaliczka"); } set { Set("zaliczka", value); } }
            public short faktura { get { return Get<short>("faktura"); } set { Set("faktura", value); } }
            public short skorygowany { get { return Get<short>("skorygowany"); } set { Set("skorygowany", value); } }
            public short zafiskalizowany { get { return Get<short>("zafiskalizowany"); } set { Set("zafiskalizowany", value); } }
            public string towar { get { return Get<string>("towar"); } set { Set("towar", value); } }
            public string towar_rodzaj { get { return Get<string>("towar_rodzaj"); } set { Set("towar_rodzaj", value); } }
            public string handlowiec { get { return Get<string>("handlowiec"); } set { Set("handlowiec", value); } }
            public string magazyn { get { return Get<string>("magazyn"); } set { Set("magazyn", value); } }
            public string typ_vat { get { return Get<string>("typ_vat"); } set { Set("typ_vat", value); } }
            public string rejestr_vat { get { return Get<string>("rejestr_vat"); } set { Set("rejestr_vat", value); } }
            public DateTime data_sp_od { get { return Get<DateTime>("data_sp_od"); } set { Set("data_sp_od", value); } }
            public DateTime data_sp_do { get { return Get<DateTime>("data_sp_do"); } set { Set("data_sp_do", value); } }
            public DateTime data_ks_od { get { return Get<DateTime>("data_ks_od"); } set { Set("data_ks_od", value); } }
            public DateTime data_ks_do { get { return Get<DateTime>("data_ks_do"); } set { Set("data_ks_do", value); } }
            public DateTime data_wys_od { get { return Get<DateTime>("data_wys_od"); } set { Set("data_wys_od", value); } }
            public DateTime data_wys_do { get { return Get<DateTime>("data_wys_do"); } set { Set("data_wys_do", value); } }
            public DateTime data_pl_od { get { return Get<DateTime>("data_pl_od"); } set { Set("data_pl_od", value); } }
            public DateTime data_pl_do { get { return Get<DateTime>("data_pl_do"); } set { Set("data_pl_do", value); } }
        }

        /// <summary>
        /// The report header block: the firm name and the user name, both strings.
        /// </summary>
        public class dane_naglowkaDataTable : DsTable<DataRow>
        {
            public dane_naglowkaDataTable() : base("dane_naglowka", "firma", typeof(string), "uzytkownik", typeof(string)) { }
            /// <summary>
            /// The two values fill firma and uzytkownik in that order.
            /// </summary>
            public DataRow Adddane_naglowkaRow(string firma, string uzytkownik) { return AddRow(firma, uzytkownik); }
        }
    }
}
