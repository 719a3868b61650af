/*
 * Builds two DataSets for purchase printouts. ds_dokzak creates a header table with the gross
 * amount and the amount in words, and a filters table with one column per filter; AddfiltryRow
 * fills a row in the constructor's column order. ds_nota creates two empty tables, nota and
 * dokumenty, whose columns are left to whoever loads them. The typed accessors look tables up by
 * name, so those names must match the constructors.
 */
using System;
using System.Data;

namespace SytaVo.DokZak
{
    /// <summary>
    /// Dane wydruków zakupu: nagłówek dokumentu (kwota słownie z kwoty brutto) i filtry
    /// zestawienia. Pozostałe tabele dokumentu dodaje SQL przy wczytaniu.
    /// </summary>
    public class ds_dokzak : DataSet
    {
        /// <summary>
        /// The cast holds only while the table added in the constructor is the one stored under
        /// that name.
        /// </summary>
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }
        public filtryDataTable filtry { get { return (filtryDataTable)Tables["filtry"]; } }

        public ds_dokzak()
        {
            DataSetName = "ds_dokzak";
            Tables.Add(new naglowekDataTable());
            Tables.Add(new filtryDataTable());
        }

        public class naglowekDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// The arguments alternate column name and column type.
            /// </summary>
            public naglowekDataTable() : base("naglowek", "n_brutto", typeof(decimal), "zaplata_slownie", typeof(string)) { }
            public DataColumn n_bruttoColumn { get { return Columns["n_brutto"]; } }
            public DataColumn zaplata_slownieColumn { get { return Columns["zaplata_slownie"]; } }
        }

        public class filtryDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// There are 21 columns: three texts, six short flags, four texts, then eight dates in
            /// from/to pairs.
            /// </summary>
            public filtryDataTable()
                : base("filtry", "rodzaj", typeof(string), "okres_pod_doch", typeof(string), "okres_pod_vat", typeof(string),
                       "paragon", typeof(short), "korekta", typeof(short), "zaliczka", typeof(short), "faktura", typeof(short),
                       "skorygowany", typeof(short), "zafiskalizowany", typeof(short), "towar", typeof(string), "magazyn", typeof(string),
                       "typ_vat", typeof(string), "rejestr_vat", typeof(string),
                       "data_sp_od", typeof(DateTime), "data_sp_do", typeof(DateTime), "data_ks_od", typeof(DateTime), "data_ks_do", typeof(DateTime),
                       "data_wys_od", typeof(DateTime), "data_wys_do", typeof(DateTime), "data_pl_od", typeof(DateTime), "data_pl_do", typeof(DateTime))
            {
            }

            public DataRow AddfiltryRow(string rodzaj, string okres_pod_doch, string okres_pod_vat, short paragon, short korekta, short zaliczka,
                short faktura, short skorygowany, short zafiskalizowany, string towar, string magazyn, string typ_vat, string rejestr_vat,
                DateTime data_sp_od, DateTime data_sp_do, DateTime data_ks_od, DateTime data_ks_do, DateTime data_wys_od, DateTime data_wys_do,
                DateTime data_pl_od, DateTime data_pl_do)
            {
                // The values are positional and must follow the constructor's column order;
                // swapping two arguments, such as data_sp_od and data_sp_do, silently fills the
                // wrong columns.
                return AddRow(rodzaj, okres_pod_doch, okres_pod_vat, paragon, korekta, zaliczka, faktura, skorygowany, zafiskalizowany, towar,
                    magazyn, typ_vat, rejestr_vat, data_sp_od, data_sp_do, data_ks_od, data_ks_do, data_wys_od, data_wys_do, data_pl_od, data_pl_do);
            }
        }
    }

    /// <summary>
    /// Dane wydruku noty: nota i jej dokumenty, w kolumnach, które wczyta SQL.
    /// </summary>
    public class ds_nota : DataSet
    {
        public DataTable nota { get { return Tables["nota"]; } }
        public DataTable dokumenty { get { return Tables["dokumenty"]; } }

        public ds_nota()
        {
            DataSetName = "ds_nota";
            // Tables.Add with only a name creates a table without columns.
            Tables.Add("nota");
            Tables.Add("dokumenty");
        }
    }
}
