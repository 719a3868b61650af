/*
 * Datasets for printed reports, built in code. The bulk tables start empty and without columns;
 * the loading code fills them. The small period, filter, company and header tables get fixed
 * columns through DsTable, whose constructor takes the table name followed by name/type pairs.
 * Their Add…Row methods pass values in the same column order. Each typed property casts the table
 * it finds under its name, so it expects the instance the constructor added.
 */
using System;
using System.Data;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// Dane wydruków ewidencji VAT, KPiR i podsumowań księgi (WdrEwdSpr, WdrEwdZak, WdrKPiR,
    /// WdrKPiRRok, Ksi.WdrKsiPod): tabele wczytywane z SQL, okres z filtrami, filtry rejestrów
    /// i dane firmy.
    /// </summary>
    public class DS : DataSet
    {
        /// <summary>
        /// Returns the empty table added in the constructor until data is loaded into it.
        /// </summary>
        public DataTable ewdspr { get { return Tables["ewdspr"]; } }
        public DataTable rEwdZak { get { return Tables["rEwdZak"]; } }
        public DataTable kpir { get { return Tables["kpir"]; } }
        public DataTable KPiR_rok { get { return Tables["KPiR_rok"]; } }
        public DataTable KsiPod { get { return Tables["KsiPod"]; } }
        public okres_rozlDataTable okres_rozl { get { return (okres_rozlDataTable)Tables["okres_rozl"]; } }
        public filtry_sprDataTable filtry_spr { get { return (filtry_sprDataTable)Tables["filtry_spr"]; } }
        public firmaDataTable firma { get { return (firmaDataTable)Tables["firma"]; } }

        public DS()
        {
            DataSetName = "DS";
            // These tables get no columns here; whatever is loaded into them defines their shape.
            foreach (string t in new[] { "ewdspr", "rEwdZak", "kpir", "KPiR_rok", "KsiPod" })
                Tables.Add(t);
            Tables.Add(new okres_rozlDataTable());
            Tables.Add(new filtry_sprDataTable());
            Tables.Add(new firmaDataTable());
        }

        public class okres_rozlDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// Two text columns: the period and a description of the filters used.
            /// </summary>
            public okres_rozlDataTable() : base("okres_rozl", "okres", typeof(string), "filtry", typeof(string)) { }
            /// <summary>
            /// The arguments go into the columns in constructor order: okres, then filtry.
            /// </summary>
            public DataRow Addokres_rozlRow(string okres, string filtry) { return AddRow(okres, filtry); }
        }

        public class firmaDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// Two text columns holding the company's name and address for the report heading.
            /// </summary>
            public firmaDataTable() : base("firma", "nazwa", typeof(string), "adres", typeof(string)) { }
            public DataRow AddfirmaRow(string nazwa, string adres) { return AddRow(nazwa, adres); }
        }

        /// <summary>
        /// Thirteen columns, with six yes/no flags that may also stay NULL.
        /// </summary>
        public class filtry_sprDataTable : DsTable<filtry_sprRow>
        {
            public filtry_sprDataTable()
                : base("filtry_spr", "okres", typeof(string), "typ", typeof(string), "typ_ksi", typeof(string), "typ_rej", typeof(string),
                       "typ_vat", typeof(string), "opis", typeof(string), "czy_vat_korekta", typeof(bool), "czy_vat_wsp_pre", typeof(bool),
                       "czy_vat_wsp", typeof(bool), "odn", typeof(string), "czy_vat_marza", typeof(bool), "czy_mpp", typeof(bool), "czy_imp", typeof(bool))
            {
            }

            /// <summary>
            /// The values must follow the column order of the constructor, because they are passed
            /// on positionally.
            /// </summary>
            public filtry_sprRow Addfiltry_sprRow(string okres, string typ, string typ_ksi, string typ_rej, string typ_vat, string opis,
                bool czy_vat_korekta, bool czy_vat_wsp_pre, bool czy_vat_wsp, string odn, bool czy_vat_marza, bool czy_mpp, bool czy_imp)
            {
                return AddRow(okres, typ, typ_ksi, typ_rej, typ_vat, opis, czy_vat_korekta, czy_vat_wsp_pre, czy_vat_wsp, odn, czy_vat_marza, czy_mpp, czy_imp);
            }
        }

        /// <summary>Wiersz filtrów; pusta (NULL) flaga to brak filtru.</summary>
        public class filtry_sprRow : DataRow
        {
            /// <summary>
            /// DataRow has no public constructor; a DataTable passes the builder when it creates a
            /// row.
            /// </summary>
            protected internal filtry_sprRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// A flag left NULL cannot be read through these properties, because casting DBNull to
            /// bool throws InvalidCastException.
            /// </summary>
            public bool czy_vat_korekta { get { return (bool)this["czy_vat_korekta"]; } set { this["czy_vat_korekta"] = value; } }
            public bool czy_vat_wsp_pre { get { return (bool)this["czy_vat_wsp_pre"]; } set { this["czy_vat_wsp_pre"] = value; } }
            public bool czy_vat_wsp { get { return (bool)this["czy_vat_wsp"]; } set { this["czy_vat_wsp"] = value; } }
            public bool czy_vat_marza { get { return (bool)this["czy_vat_marza"]; } set { this["czy_vat_marza"] = value; } }
            public bool czy_mpp { get { return (bool)this["czy_mpp"]; } set { this["czy_mpp"] = value; } }
            public bool czy_imp { get { return (bool)this["czy_imp"]; } set { this["czy_imp"] = value; } }

            /// <summary>
            /// Each Set…Null stores DBNull, which the summary above defines as no filter on that
            /// flag.
            /// </summary>
            public void Setczy_vat_korektaNull() { this["czy_vat_korekta"] = DBNull.Value; }
            public void Setczy_vat_wsp_preNull() { this["czy_vat_wsp_pre"] = DBNull.Value; }
            public void Setczy_vat_wspNull() { this["czy_vat_wsp"] = DBNull.Value; }
            public void Setczy_vat_marzaNull() { this["czy_vat_marza"] = DBNull.Value; }
            public void Setczy_mppNull() { this["czy_mpp"] = DBNull.Value; }
            public void Setczy_impNull() { this["czy_imp"] = DBNull.Value; }
        }
    }

    /// <summary>Dane wydruku dokumentu rejestru VAT (WdrEwdSprNag, WdrEwdZakNag): tabele, które wczyta SQL.</summary>
    public class ds_ewd : DataSet
    {
        /// <summary>
        /// The dataset gets no tables here; they come from the data loaded into it.
        /// </summary>
        public ds_ewd()
        {
            DataSetName = "ds_ewd";
        }
    }

    /// <summary>Dane wydruku ewidencji przebiegu pojazdu (WdrSamPrzejazdy): tabele z SQL i okres.</summary>
    public class ds_pojazdy : DataSet
    {
        public filtryDataTable filtry { get { return (filtryDataTable)Tables["filtry"]; } }

        public ds_pojazdy()
        {
            DataSetName = "ds_pojazdy";
            Tables.Add(new filtryDataTable());
        }

        public class filtryDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// A single text column holding the report's period.
            /// </summary>
            public filtryDataTable() : base("filtry", "okres", typeof(string)) { }
            public DataRow AddfiltryRow(string okres) { return AddRow(okres); }
        }
    }

    /// <summary>Dane wydruku dokumentu wewnętrznego (WdrDokWew): pozycje z SQL i nagłówek dokumentu.</summary>
    public class ds_DokWew : DataSet
    {
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }

        public ds_DokWew()
        {
            DataSetName = "ds_DokWew";
            Tables.Add(new naglowekDataTable());
        }

        public class naglowekDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// Ten header columns, three of them dates, in the order AddnaglowekRow uses.
            /// </summary>
            public naglowekDataTable()
                : base("naglowek", "symbol", typeof(string), "platnosc_typ", typeof(string), "data_pla", typeof(DateTime), "data_wys", typeof(DateTime),
                       "data_prz", typeof(DateTime), "kontrahent_nazwa", typeof(string), "kontrahent_adres", typeof(string), "kontrahent_nip", typeof(string),
                       "kontrahent_pesel", typeof(string), "dokument", typeof(string))
            {
            }

            /// <summary>
            /// The values are stored positionally, so each one lands in the column at the same
            /// place in the constructor.
            /// </summary>
            public DataRow AddnaglowekRow(string symbol, string platnosc_typ, DateTime data_pla, DateTime data_wys, DateTime data_prz,
                string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, string dokument)
            {
                return AddRow(symbol, platnosc_typ, data_pla, data_wys, data_prz, kontrahent_nazwa, kontrahent_adres, kontrahent_nip, kontrahent_pesel, dokument);
            }
        }
    }
}
