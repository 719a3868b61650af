/*
 * Reads licence parameters from the first row of a DataTable into a ParametryLic. Parse first maps
 * each known column name to its ordinal using the table's schema, then reads the first row through
 * those ordinals, so columns may appear in any order or be absent. An absent column or a NULL
 * value gives an empty string, DateTime.MinValue, false or zero; a value of another type makes the
 * cast throw.
 */
using System;
using System.Data;

namespace eu.miroTra.SQL
{
    public class ParametryLic
    {
        /// <summary>
        /// Only Parse sets these; with a row present they are never null, but without a row they
        /// stay null.
        /// </summary>
        public string nip { get; private set; }
        public string klucz { get; private set; }

        public bool czy_sprzedaz { get; protected set; }
        public bool czy_zakupy { get; protected set; }
        public bool czy_zamowienia { get; protected set; }
        public bool czy_magazyn { get; protected set; }
        public bool czy_ksiegowosc { get; protected set; }
        public bool czy_finanse { get; protected set; }
        public bool czy_majatek { get; protected set; }
        public bool czy_personel { get; protected set; }
        public bool czy_ezla { get; protected set; }
        public bool czy_task { get; protected set; }
        public bool czy_produkcja { get; protected set; }
        public bool czy_jpk { get; protected set; }
        /// <summary>
        /// Unlike the other czy_ flags this is a short, and the column must hold an Int16 exactly
        /// for the unboxing cast to succeed.
        /// </summary>
        public short czy_xls { get; protected set; }
        public bool czy_samkarta { get; protected set; }
        public bool czy_gastronomia { get; protected set; }
        public bool czy_rezerwacje { get; protected set; }
        public bool czy_bilety { get; protected set; }
        public bool czy_hotel { get; protected set; }
        public bool czy_arena { get; protected set; }
        public bool czy_sklep { get; protected set; }
        
        /// <summary>
        /// DateTime.MinValue when the column is missing or NULL, and also when no row exists.
        /// </summary>
        public DateTime data_abn { get; protected set; }

        /// <summary>
        /// The schema lookup runs before any row is read, so an empty table still parses without
        /// error.
        /// </summary>
        public static ParametryLic Parse(DataTable datatable)
        {
            ParametryLic zwrot = new ParametryLic();
            // -1 marks a column not found in the schema; each assignment below tests idx >= 0
            // before touching the row.
            int idx_nip = -1;
            int idx_klucz = -1;

            int idx_data_abn = -1;

            int idx_czy_sprzedaz = -1;
            int idx_czy_zakupy = -1;
            int idx_czy_zamowienia = -1;

            int idx_czy_magazyn = -1;
            int idx_czy_ksiegowosc = -1;
            int idx_czy_finanse = -1;
            int idx_czy_majatek = -1;

            int idx_czy_personel = -1;
            int idx_czy_ezla = -1;
            int idx_czy_task = -1;
            int idx_czy_produkcja = -1;

            int idx_czy_jpk = -1;
            int idx_czy_xls = -1;
            int idx_czy_samkarta = -1;
            int idx_czy_gastronomia = -1;

            int idx_czy_rezerwacje = -1;
            int idx_czy_bilety = -1;
            int idx_czy_hotel = -1;
            int idx_czy_arena = -1;

            int idx_czy_sklep = -1;

            // GetSchemaTable returns one row per column whose first two fields are ColumnName and
            // ColumnOrdinal, which is why row[0] is matched as a name and row[1] unboxed as an int
            // index. Columns with other names are ignored.
            foreach (DataRow row in datatable.CreateDataReader().GetSchemaTable().Rows)
            {
                switch (row[0].ToString())
                {
                    case "nip": idx_nip = (int)row[1]; break;
                    case "klucz": idx_klucz = (int)row[1]; break;
                    case "data_abn": idx_data_abn = (int)row[1]; break;
                    case "czy_sprzedaz": idx_czy_sprzedaz = (int)row[1]; break;
                    case "czy_zakupy": idx_czy_zakupy = (int)row[1]; break;
                    case "czy_zamowienia": idx_czy_zamowienia = (int)row[1]; break;
                    case "czy_magazyn": idx_czy_magazyn = (int)row[1]; break;
                    case "czy_ksiegowosc": idx_czy_ksiegowosc = (int)row[1]; break;
                    case "czy_finanse": idx_czy_finanse = (int)row[1]; break;
                    case "czy_majatek": idx_czy_majatek = (int)row[1]; break;
                    case "czy_personel": idx_czy_personel = (int)row[1]; break;
                    case "czy_ezla": idx_czy_ezla = (int)row[1]; break;
                    case "czy_task": idx_czy_task = (int)row[1]; break;
                    case "czy_produkcja": idx_czy_produkcja = (int)row[1]; break;
                    case "czy_jpk": idx_czy_jpk = (int)row[1]; break;
                    case "czy_xls": idx_czy_xls = (int)row[1]; break;
                    case "czy_samkarta": idx_czy_samkarta = (int)row[1]; break;
                    case "czy_gastronomia": idx_czy_gastronomia = (int)row[1]; break;
                    case "czy_rezerwacje": idx_czy_rezerwacje = (int)row[1]; break;
                    case "czy_bilety": idx_czy_bilety = (int)row[1]; break;
                    case "czy_hotel": idx_czy_hotel = (int)row[1]; break;
                    case "czy_arena": idx_czy_arena = (int)row[1]; break;
                    case "czy_sklep": idx_czy_sklep = (int)row[1]; break;
                }
            }

            // With zero rows nothing is read: nip and klucz stay null and every flag stays false
            // or zero, unlike the empty strings given when a row is present.
            if (datatable.Rows.Count > 0)
            {
                // Only the first row counts; any further rows are ignored.
                DataRow row = datatable.Rows[0];
                // Each field needs a found ordinal and a non-NULL value; e.g. a table without a
                // nip column gives nip "", and a NULL data_abn gives DateTime.MinValue.
                zwrot.nip = idx_nip >= 0 && !row.IsNull(idx_nip) ? (String)row[idx_nip] : "";
                zwrot.klucz = idx_klucz >= 0 && !row.IsNull(idx_klucz) ? (String)row[idx_klucz] : "";
                zwrot.data_abn = idx_data_abn >= 0 && !row.IsNull(idx_data_abn) ? (DateTime)row[idx_data_abn] : DateTime.MinValue;

                // Flags use a direct unboxing cast, so a bit column maps to bool while an int or
                // string value throws InvalidCastException.
                zwrot.czy_sprzedaz = idx_czy_sprzedaz >= 0 && !row.IsNull(idx_czy_sprzedaz) ? (bool)row[idx_czy_sprzedaz] : false;
                zwrot.czy_zakupy = idx_czy_zakupy >= 0 && !row.IsNull(idx_czy_zakupy) ? (bool)row[idx_czy_zakupy] : false;
                zwrot.czy_zamowienia = idx_czy_zamowienia >= 0 && !row.IsNull(idx_czy_zamowienia) ? (bool)row[idx_czy_zamowienia] : false;

                zwrot.czy_magazyn = idx_czy_magazyn >= 0 && !row.IsNull(idx_czy_magazyn) ? (bool)row[idx_czy_magazyn] : false;
                zwrot.czy_ksiegowosc = idx_czy_ksiegowosc >= 0 && !row.IsNull(idx_czy_ksiegowosc) ? (bool)row[idx_czy_ksiegowosc] : false;
                zwrot.czy_finanse = idx_czy_finanse >= 0 && !row.IsNull(idx_czy_finanse) ? (bool)row[idx_czy_finanse] : false;
                zwrot.czy_majatek = idx_czy_majatek >= 0 && !row.IsNull(idx_czy_majatek) ? (bool)row[idx_czy_majatek] : false;

                zwrot.czy_personel = idx_czy_personel >= 0 && !row.IsNull(idx_czy_personel) ? (bool)row[idx_czy_personel] : false;
                zwrot.czy_ezla = idx_czy_ezla >= 0 && !row.IsNull(idx_czy_ezla) ? (bool)row[idx_czy_ezla] : false;
                zwrot.czy_task = idx_czy_task >= 0 && !row.IsNull(idx_czy_task) ? (bool)row[idx_czy_task] : false;
                zwrot.czy_produkcja = idx_czy_produkcja >= 0 && !row.IsNull(idx_czy_produkcja) ? (bool)row[idx_czy_produkcja] : false;

                zwrot.czy_jpk = idx_czy_jpk >= 0 && !row.IsNull(idx_czy_jpk) ? (bool)row[idx_czy_jpk] : false;
                // A smallint value arrives as Int16 and unboxes here; a NULL or missing column
                // yields 0.
                zwrot.czy_xls = idx_czy_xls >= 0 && !row.IsNull(idx_czy_xls) ? (short)row[idx_czy_xls] : (short)0;
                zwrot.czy_samkarta = idx_czy_samkarta >= 0 && !row.IsNull(idx_czy_samkarta) ? (bool)row[idx_czy_samkarta] : false;
                zwrot.czy_gastronomia = idx_czy_gastronomia >= 0 && !row.IsNull(idx_czy_gastronomia) ? (bool)row[idx_czy_gastronomia] : false;

                zwrot.czy_rezerwacje = idx_czy_rezerwacje >= 0 && !row.IsNull(idx_czy_rezerwacje) ? (bool)row[idx_czy_rezerwacje] : false;
                zwrot.czy_bilety = idx_czy_bilety >= 0 && !row.IsNull(idx_czy_bilety) ? (bool)row[idx_czy_bilety] : false;
                zwrot.czy_hotel = idx_czy_hotel >= 0 && !row.IsNull(idx_czy_hotel) ? (bool)row[idx_czy_hotel] : false;
                zwrot.czy_arena = idx_czy_arena >= 0 && !row.IsNull(idx_czy_arena) ? (bool)row[idx_czy_arena] : false;

                zwrot.czy_sklep = idx_czy_sklep >= 0 && !row.IsNull(idx_czy_sklep) ? (bool)row[idx_czy_sklep] : false;
            }

            // Returned even for an empty table, so callers get an object rather than null.
            return zwrot;
        }
    }
}
