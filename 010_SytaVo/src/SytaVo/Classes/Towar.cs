/*
 * Extends the SQL Towar record with warehouse, purchase-type, group and discount-flag fields, plus
 * a list of Partia objects. Parse builds the base objects from the table's reader, then reads the
 * extra columns by ordinal from the same table, pairing list index with row index. A missing
 * column or a NULL cell gives 0, an empty string or false.
 */
using System.Collections.Generic;
using System.Data;

namespace SytaVo.Classes
{
    public class Towar : SytaVo.SQL.Towar, IiD
    {
        protected long _magazyn_id;
        protected string _magazyn;

        private long _typ_id_zak;
        private string _typ_zak;

        public long Magazyn_id { get { return _magazyn_id; } set { _magazyn_id = value; } }

        public string Magazyn { get { return _magazyn; } set { _magazyn = value; } }

        public long Typ_id_zak { get { return _typ_id_zak; } set { _typ_id_zak = value; } }

        public string Typ_zak { get { return _typ_zak; } set { _typ_zak = value; } }
        
        public long Grupa_id { get; set; }

        /// <summary>
        /// The list is created with the object and returned by reference, so callers can add to it
        /// directly or through AddPartia.
        /// </summary>
        private List<Partia> _partie = new List<Partia>();

        public List<Partia> Partie
        {
            get { return _partie; }
        }

        public bool Czy_rabat_brak { get; private set; }

        public Towar() : base() { }

        /// <summary>
        /// Copies every base field from an existing record; the extra fields keep their defaults
        /// until Parse sets them.
        /// </summary>
        public Towar(SytaVo.SQL.Towar towar) : base(
            towar.Towar_id, towar.Aktywny, towar.Czy_komplet, towar.Rodzaj_id, towar.Czy_towar, towar.Cennik_id, towar.Jm_id, towar.Vat_id, 
            towar.Symbol, towar.Nazwa, towar.Kodprod, towar.Jm, towar.Cennik, towar.Cenaz, towar.Cenan, towar.Cenab, towar.Vat_kod, towar.Vat_prc, 
            towar.Stan, towar.Opis, towar.Ean, towar.Pkwiu, 
            towar.Stan_min, towar.Stan_max, towar.Konto, 
            towar.Masa, towar.Masab, towar.Gwarancja_id, towar.Gwarancja, 
            towar.Gatunek, towar.Czy_waga, 
            towar.Dostawca_id, towar.Producent_id, 
            towar.Kodplu, towar.Kodcn, 
            towar.Typ_id, towar.Typ, towar.Typ_rej_id, towar.Typ_rej, towar.Typ_ksi_id, towar.Typ_ksi, towar.Typ_vat_id, towar.Typ_vat, towar.Typ_vat_poz_id, 
            towar.Czy_rezskl_dokzao, 
            towar.Dieta_jm_id, towar.Dieta_jm_wrt, towar.Dieta_ubytek, 
            towar.Wymiar_dl, towar.Wymiar_sz, towar.Wymiar_gr, towar.Wymiar_sr, towar.Paczka_ilosc, 
            towar.Czas, towar.Grupa_mater, 
            towar.Atest_rodzaj, towar.Atest_norma, 
            towar.Partia_cecha, towar.Czy_partia_cecha, towar.Partia_data, towar.Czy_partia_data, 
            towar.Czy_split_payment, 
            towar.Gtu_id, 
            towar.Odp)
        {
        }

        public void AddPartia(Partia partia)
        {
            _partie.Add(partia);
        }

        public static List<Towar> Parse(DataTable table)
        {
            var towars = new List<Towar>();
            // Assumes the base parser yields exactly one item per row, in table order, because row
            // r is later paired with towars[r].
            foreach (var t in SytaVo.SQL.Towar.Parse(table.CreateDataReader()))
            {
                towars.Add(new Towar(t));
            }

            // -1 marks a column that is absent from the table.
            int magazyn_id = -1, magazyn = -1, typ_id_zak = -1, typ_zak = -1, grupa_id = -1, czy_rabat_brak = -1;
            foreach (DataColumn col in table.Columns)
            {
                if (col.ColumnName == "magazyn_id") magazyn_id = col.Ordinal;
                else if (col.ColumnName == "magazyn") magazyn = col.Ordinal;
                // This if starts a new chain, so magazyn_id and magazyn are tested apart from the
                // rest, yet each name still matches at most one branch.
                if (col.ColumnName == "typ_id_zak") typ_id_zak = col.Ordinal;
                else if (col.ColumnName == "typ_zak") typ_zak = col.Ordinal;
                else if (col.ColumnName == "grupa_id") grupa_id = col.Ordinal;
                else if (col.ColumnName == "czy_rabat_brak") czy_rabat_brak = col.Ordinal;
            }

            for (int r = 0; r < towars.Count; r++)
            {
                // The casts assume bigint, string and bit column types; any other type throws
                // InvalidCastException.
                towars[r]._magazyn_id = (magazyn_id >= 0 && !table.Rows[r].IsNull(magazyn_id)) ? (long)table.Rows[r][magazyn_id] : 0;
                towars[r]._magazyn = (magazyn >= 0 && !table.Rows[r].IsNull(magazyn)) ? (string)table.Rows[r][magazyn] : "";
                towars[r]._typ_id_zak = (typ_id_zak >= 0 && !table.Rows[r].IsNull(typ_id_zak)) ? (long)table.Rows[r][typ_id_zak] : 0;
                towars[r]._typ_zak = (typ_zak >= 0 && !table.Rows[r].IsNull(typ_zak)) ? (string)table.Rows[r][typ_zak] : "";
                towars[r].Grupa_id = (grupa_id >= 0 && !table.Rows[r].IsNull(grupa_id)) ? (long)table.Rows[r][grupa_id] : 0;
                towars[r].Czy_rabat_brak = (czy_rabat_brak >= 0 && !table.Rows[r].IsNull(czy_rabat_brak)) ? (bool)table.Rows[r][czy_rabat_brak] : false;
            }
            return towars;
        }

        /// <summary>
        /// Maps ID onto the base _towar_id field for IiD.
        /// </summary>
        public long ID
        {
            get
            {
                return this._towar_id;
            }
            set
            {
                this._towar_id = value;
            }
        }
    }
}
