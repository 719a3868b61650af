/*
 * Holds the single row of dbo.ParametryZak, the purchase settings, as a read-only object. Get
 * loads the whole table, requires exactly one row, and passes each column by position to the
 * constructor. Update writes all twelve settings except dane_id back with one UPDATE inside the
 * caller's transaction. Every property has a private setter, so a saved change shows up only in an
 * instance built afterwards, for example by calling Get again.
 */
using ZenriBex;
using System;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    /// <summary>
    /// Obiekt przechowujący parametry systemowe dla zakupu
    /// </summary>
    public class ParametryZak
    {
        public long Dane_id { get; private set; }
        public bool Czy_edit_ceny_tow { get; private set; }
        public bool Czy_ceny_tow_ost { get; private set; }
        public bool Czy_ceny_tow_sre { get; private set; }
        public bool Czy_ceny_tow_cennik { get; private set; }
        public bool Czy_edit_tow_nazwa { get; private set; }
        /// <summary>
        /// Read with a decimal cast, so the column must be a decimal, numeric or money type and
        /// must not be NULL.
        /// </summary>
        public decimal Wsp_fpprs { get; private set; }
        /// <summary>
        /// Filled from the czy_dokwew_gen argument and column; the property name differs from the
        /// column it mirrors.
        /// </summary>
        public bool Czy_dokwew_zak { get; private set; }
        public bool Czy_kontrahent_uwaga_alert { get; private set; }
        public bool Czy_maska_data_wys { get; private set; }
        public bool Czy_pozycja_ujemna { get; private set; }
        public bool Czy_przelew_tylko_raz { get; private set; }
        public bool Czy_przelew_data_plat { get; private set; }
        /// <summary>
        /// Stores the arguments unchanged. Get relies on this exact order, and eleven of the twelve
        /// values after dane_id are bool. Swapping two of them still compiles but silently moves
        /// the values.
        /// </summary>
        public ParametryZak(long dane_id, bool czy_edit_ceny_tow, bool czy_ceny_tow_ost, bool czy_ceny_tow_sre, bool czy_ceny_tow_cennik, bool czy_edit_tow_nazwa, decimal wsp_fpprs, bool czy_dokwew_gen, bool czy_kontrahent_uwaga_alert, bool czy_maska_data_wys, bool czy_pozycja_ujemna, bool czy_przelew_tylko_raz, bool czy_przelew_data_plat)
        {
            this.Dane_id = dane_id;
            this.Czy_edit_ceny_tow = czy_edit_ceny_tow;
            this.Czy_ceny_tow_ost = czy_ceny_tow_ost;
            this.Czy_ceny_tow_sre = czy_ceny_tow_sre;
            this.Czy_ceny_tow_cennik = czy_ceny_tow_cennik;
            this.Czy_edit_tow_nazwa = czy_edit_tow_nazwa;
            this.Wsp_fpprs = wsp_fpprs;
            this.Czy_dokwew_zak = czy_dokwew_gen;
            this.Czy_kontrahent_uwaga_alert = czy_kontrahent_uwaga_alert;
            this.Czy_maska_data_wys = czy_maska_data_wys;
            this.Czy_pozycja_ujemna = czy_pozycja_ujemna;
            this.Czy_przelew_tylko_raz = czy_przelew_tylko_raz;
            this.Czy_przelew_data_plat = czy_przelew_data_plat;
        }
        /// <summary>
        /// Pobranie parametrów systemu
        /// </summary>
        public static ParametryZak Get(RalberiaSQLConnection connection)
        {
            DataTable tbl = new DataTable();
            using (SqlCommand cmm = connection.CreateCommand())
            {
                cmm.CommandText = "SELECT * FROM dbo.ParametryZak";
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmm))
                {
                    adapter.Fill(tbl);
                }
            }
            // Zero rows or several rows both throw, with the count in the message.
            if (tbl.Rows.Count != 1)
                throw new Exception("Pobranie parametrów zakupu zwróciło nieprawidłową liczbę wierszy (" + tbl.Rows.Count + ")");
            DataRow dr = tbl.Rows[0];
            // Unlike ParametrySys.Get, no column is optional here. A missing column throws
            // ArgumentException from the DataRow indexer, and a NULL value throws
            // InvalidCastException.
            return new ParametryZak(
                    (long)dr["dane_id"]
                    , (bool)dr["czy_edit_ceny_tow"]
                    , (bool)dr["czy_ceny_tow_ost"]
                    , (bool)dr["czy_ceny_tow_sre"]
                    , (bool)dr["czy_ceny_tow_cennik"]
                    , (bool)dr["czy_edit_tow_nazwa"]
                    , (decimal)dr["wsp_fpprs"]
                    , (bool)dr["czy_dokwew_gen"]
                    , (bool)dr["czy_kontrahent_uwaga_alert"]
                    , (bool)dr["czy_maska_data_wys"]
                    , (bool)dr["czy_pozycja_ujemna"]
                    , (bool)dr["czy_przelew_tylko_raz"]
                    , (bool)dr["czy_przelew_data_plat"]
                    );
        }
        /// <summary>
        /// Zapisanie parametrów zakupu
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja, bool czy_edit_ceny_tow, bool czy_ceny_tow_ost, bool czy_ceny_tow_sre, bool czy_ceny_tow_cennik, bool czy_edit_tow_nazwa, decimal wsp_fpprs, bool czy_dokwew_gen, bool czy_kontrahent_uwaga_alert, bool czy_maska_data_wys, bool czy_pozycja_ujemna, bool czy_przelew_tylko_raz, bool czy_przelew_data_plat)
        {
            using (SqlCommand cmm = connection.CreateCommand())
            {
                // There is no WHERE clause, so every row is updated, which fits Get's one-row
                // rule; dane_id is left unchanged. With zero rows nothing is written and no error
                // is raised.
                cmm.CommandText = @"
UPDATE dbo.ParametryZak
SET 
    czy_edit_ceny_tow = @czy_edit_ceny_tow,
    czy_ceny_tow_ost = @czy_ceny_tow_ost,
    czy_ceny_tow_sre = @czy_ceny_tow_sre,
    czy_ceny_tow_cennik = @czy_ceny_tow_cennik,
    czy_edit_tow_nazwa = @czy_edit_tow_nazwa,
    wsp_fpprs = @wsp_fpprs,
    czy_dokwew_gen = @czy_dokwew_gen,
    czy_kontrahent_uwaga_alert = @czy_kontrahent_uwaga_alert,
    czy_maska_data_wys = @czy_maska_data_wys,
    czy_pozycja_ujemna = @czy_pozycja_ujemna,
    czy_przelew_tylko_raz = @czy_przelew_tylko_raz,
    czy_przelew_data_plat = @czy_przelew_data_plat";
                // Ties the write to the caller's transaction, so it commits or rolls back with the
                // rest of that transaction's work.
                cmm.Transaction = transakcja;
                cmm.Parameters.AddWithValue("@czy_edit_ceny_tow", czy_edit_ceny_tow);
                cmm.Parameters.AddWithValue("@czy_ceny_tow_ost", czy_ceny_tow_ost);
                cmm.Parameters.AddWithValue("@czy_ceny_tow_sre", czy_ceny_tow_sre);
                cmm.Parameters.AddWithValue("@czy_ceny_tow_cennik", czy_ceny_tow_cennik);
                cmm.Parameters.AddWithValue("@czy_edit_tow_nazwa", czy_edit_tow_nazwa);
                cmm.Parameters.AddWithValue("@wsp_fpprs", wsp_fpprs);
                cmm.Parameters.AddWithValue("@czy_dokwew_gen", czy_dokwew_gen);
                cmm.Parameters.AddWithValue("@czy_kontrahent_uwaga_alert", czy_kontrahent_uwaga_alert);
                cmm.Parameters.AddWithValue("@czy_maska_data_wys", czy_maska_data_wys);
                cmm.Parameters.AddWithValue("@czy_pozycja_ujemna", czy_pozycja_ujemna);
                cmm.Parameters.AddWithValue("@czy_przelew_tylko_raz", czy_przelew_tylko_raz);
                cmm.Parameters.AddWithValue("@czy_przelew_data_plat", czy_przelew_data_plat);
                cmm.ExecuteNonQuery();
            }
        }
    }
}
