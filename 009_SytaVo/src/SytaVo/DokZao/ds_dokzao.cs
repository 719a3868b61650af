/*
 * Holds the typed data set behind the customer-order printouts. The constructor adds seven tables:
 * four typed tables whose columns are fixed through DsTable, and three (pozycje, podsumowanie,
 * platnosc) with no columns, whose layout comes from whatever fills them. The properties look
 * tables up by name and cast them, so a table of another type under the same name makes the cast
 * fail at run time. Row classes read and write cells by column name through DsRow's Get and Set.
 */
using System;
using System.Data;

namespace SytaVo.DokZao
{
    /// <summary>
    /// Dane wydruków zamówień odbiorców: dokument (naglowek … platnosc), etykieta wysyłki,
    /// pozycje zamówienia na dokumentach magazynowych i braki magazynowe. Tabele bez kolumn
    /// oraz tabele, których tu nie ma, przyjmują to, co do nich wczyta SQL.
    /// </summary>
    public class ds_dokzao : DataSet
    {
        /// <summary>
        /// Returns the table added in the constructor; if that table has been removed from Tables,
        /// the cast of the missing entry gives null.
        /// </summary>
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }
        /// <summary>
        /// These three are plain tables, so callers address their columns by name.
        /// </summary>
        public DataTable pozycje { get { return Tables["pozycje"]; } }
        public DataTable podsumowanie { get { return Tables["podsumowanie"]; } }
        public DataTable platnosc { get { return Tables["platnosc"]; } }
        public EtykietaDataTable Etykieta { get { return (EtykietaDataTable)Tables["Etykieta"]; } }
        public DokMagNaglowekDataTable DokMagNaglowek { get { return (DokMagNaglowekDataTable)Tables["DokMagNaglowek"]; } }
        public DokZaoMagBrak_filtryDataTable DokZaoMagBrak_filtry { get { return (DokZaoMagBrak_filtryDataTable)Tables["DokZaoMagBrak_filtry"]; } }

        public ds_dokzao()
        {
            DataSetName = "ds_dokzao";
            Tables.Add(new naglowekDataTable());
            // These tables start with no columns, so their layout follows whatever loads data into
            // them.
            foreach (string name in new[] { "pozycje", "podsumowanie", "platnosc" })
                Tables.Add(name);
            Tables.Add(new EtykietaDataTable());
            Tables.Add(new DokMagNaglowekDataTable());
            Tables.Add(new DokZaoMagBrak_filtryDataTable());
        }

        public class naglowekDataTable : DsTable<naglowekRow>
        {
            /// <summary>
            /// After the table name the arguments alternate a column name and its type, so this
            /// table has five columns.
            /// </summary>
            public naglowekDataTable()
                : base("naglowek", "prefiks", typeof(string), "n_brutto", typeof(decimal),
                       "zaplata_slownie", typeof(string), "zaplata_slownie_DE", typeof(string), "zaplata_slownie_EN", typeof(string))
            {
            }
            /// <summary>
            /// Four of the five columns have accessors here; prefiks is reached through the row
            /// property or by name.
            /// </summary>
            public DataColumn n_bruttoColumn { get { return Columns["n_brutto"]; } }
            public DataColumn zaplata_slownieColumn { get { return Columns["zaplata_slownie"]; } }
            public DataColumn zaplata_slownie_DEColumn { get { return Columns["zaplata_slownie_DE"]; } }
            public DataColumn zaplata_slownie_ENColumn { get { return Columns["zaplata_slownie_EN"]; } }
        }

        public class naglowekRow : DsRow
        {
            internal naglowekRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The row exposes only prefiks and n_brutto; the zaplata_slownie columns are reached
            /// through the column accessors or by name.
            /// </summary>
            public string prefiks { get { return Get<string>("prefiks"); } set { Set("prefiks", value); } }
            public decimal n_brutto { get { return Get<decimal>("n_brutto"); } set { Set("n_brutto", value); } }
        }

        public class EtykietaDataTable : DsTable<EtykietaRow>
        {
            public EtykietaDataTable()
                : base("Etykieta", "data", typeof(DateTime), "nrpoz", typeof(string), "symbol_zew", typeof(string), "symbol", typeof(string),
                       "ilosc", typeof(decimal), "towar_nazwa", typeof(string), "towar_symbol", typeof(string), "kontrahent_adres", typeof(string),
                       "kontrahent_nazwa", typeof(string), "firma_linia1", typeof(string), "firma_linia2", typeof(string), "firma_linia3", typeof(string),
                       "firma_nip", typeof(string), "firma_adres", typeof(string), "opis", typeof(string), "firma_nazwa", typeof(string))
            {
            }

            /// <summary>
            /// The sixteen arguments follow the column order of the constructor one for one; a
            /// column added, dropped or moved there must be matched here.
            /// </summary>
            public EtykietaRow AddEtykietaRow(DateTime data, string nrpoz, string symbol_zew, string symbol, decimal ilosc, string towar_nazwa,
                string towar_symbol, string kontrahent_adres, string kontrahent_nazwa, string firma_linia1, string firma_linia2, string firma_linia3,
                string firma_nip, string firma_adres, string opis, string firma_nazwa)
            {
                return AddRow(data, nrpoz, symbol_zew, symbol, ilosc, towar_nazwa, towar_symbol, kontrahent_adres, kontrahent_nazwa,
                    firma_linia1, firma_linia2, firma_linia3, firma_nip, firma_adres, opis, firma_nazwa);
            }
        }

        public class EtykietaRow : DsRow
        {
            internal EtykietaRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Ten of the sixteen columns have row properties; the six firma_ columns are reached
            /// by name.
            /// </summary>
            public DateTime data { get { return Get<DateTime>("data"); } set { Set("data", value); } }
            public string nrpoz { get { return Get<string>("nrpoz"); } set { Set("nrpoz", value); } }
            public string symbol_zew { get { return Get<string>("symbol_zew"); } set { Set("symbol_zew", value); } }
            public string symbol { get { return Get<string>("symbol"); } set { Set("symbol", value); } }
            public decimal ilosc { get { return Get<decimal>("ilosc"); } set { Set("ilosc", value); } }
            public string towar_nazwa { get { return Get<string>("towar_nazwa"); } set { Set("towar_nazwa", value); } }
            public string towar_symbol { get { return Get<string>("towar_symbol"); } set { Set("towar_symbol", value); } }
            public string kontrahent_adres { get { return Get<string>("kontrahent_adres"); } set { Set("kontrahent_adres", value); } }
            public string kontrahent_nazwa { get { return Get<string>("kontrahent_nazwa"); } set { Set("kontrahent_nazwa", value); } }
            public string opis { get { return Get<string>("opis"); } set { Set("opis", value); } }
        }

        /// <summary>
        /// Only the columns are typed; the rows stay plain DataRow, so values are read by column
        /// name.
        /// </summary>
        public class DokMagNaglowekDataTable : DsTable<DataRow>
        {
            public DokMagNaglowekDataTable()
                : base("DokMagNaglowek", "status", typeof(string), "czy_plik", typeof(bool), "symbol", typeof(string), "kontrahent_nazwa", typeof(string),
                       "kontrahent_nip", typeof(string), "data", typeof(DateTime), "data_kon", typeof(DateTime), "data_zak", typeof(DateTime),
                       "data_pla", typeof(DateTime), "netto", typeof(decimal), "vat", typeof(decimal), "brutto", typeof(decimal),
                       "rezerwacja_kod", typeof(string), "dokspr", typeof(string))
            {
            }

            /// <summary>
            /// The fourteen arguments match the fourteen columns in order. The DateTime and bool
            /// parameters cannot be null, so an empty date has to be set on the row directly rather
            /// than through this method.
            /// </summary>
            public DataRow AddDokMagNaglowekRow(string status, bool czy_plik, string symbol, string kontrahent_nazwa, string kontrahent_nip,
                DateTime data, DateTime data_kon, DateTime data_zak, DateTime data_pla, decimal netto, decimal vat, decimal brutto,
                string rezerwacja_kod, string dokspr)
            {
                return AddRow(status, czy_plik, symbol, kontrahent_nazwa, kontrahent_nip, data, data_kon, data_zak, data_pla, netto, vat, brutto,
                    rezerwacja_kod, dokspr);
            }
        }

        public class DokZaoMagBrak_filtryDataTable : DsTable<DataRow>
        {
            public DokZaoMagBrak_filtryDataTable()
                : base("DokZaoMagBrak_filtry", "symbol", typeof(string), "kontrahent_nazwa", typeof(string), "kontrahent_nip", typeof(string),
                       "kontrahent_adres", typeof(string), "data_dok", typeof(DateTime), "data_kon", typeof(DateTime), "data_zak", typeof(DateTime))
            {
            }

            /// <summary>
            /// Seven columns and seven arguments, in the same order.
            /// </summary>
            public DataRow AddDokZaoMagBrak_filtryRow(string symbol, string kontrahent_nazwa, string kontrahent_nip, string kontrahent_adres,
                DateTime data_dok, DateTime data_kon, DateTime data_zak)
            {
                return AddRow(symbol, kontrahent_nazwa, kontrahent_nip, kontrahent_adres, data_dok, data_kon, data_zak);
            }
        }
    }
}
