/*
 * Loads the settings in dbo.ParametrySpr into a read-only ParametrySpr object and writes new
 * settings back. Get fills a DataTable from the whole table, takes its first row and passes each
 * column, looked up by name, into the public constructor. Update writes a full set of values
 * inside the caller's transaction. Every property has a private setter, so settings change in the
 * database only through Update, and a caller sees the new values only by calling Get again.
 */
using System.Data;
using System.Data.SqlClient;

using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Every property is set once, by the constructor, so the object has no state that can change
    /// after Get returns it.
    /// </summary>
    public class ParametrySpr
    {
        /// <summary>
        /// Update never writes this value; it comes only from the dane_id column read in Get, which
        /// unboxes it as long, so the column must be bigint.
        /// </summary>
        public long Dane_id { get; private set; }
        //
        public bool Wdr_oryginal { get; private set; }
        /// <summary>
        /// Get fills each string property with the column's ToString(), so a NULL column gives an
        /// empty string rather than null.
        /// </summary>
        public string Wdr_przed_fv { get; private set; }
        public string Wdr_uwaga_fv { get; private set; }
        public string Wdr_przed_fv_kor { get; private set; }
        public string Wdr_duplikat { get; private set; }
        /// <summary>
        /// Get unboxes this with (short), so the column must be smallint, and a NULL value makes
        /// Get throw InvalidCastException.
        /// </summary>
        public short Wdr_ile_kopii_fv { get; private set; }
        public string Wdr_stopka1_fv { get; private set; }
        public string Wdr_stopka2_fv { get; private set; }
        public string Wdr_stopka1_par { get; private set; }
        public string Wdr_stopka2_par { get; private set; }
        public bool Wdr_bez_rabat { get; private set; }
        public bool Wdr_fv_kor_poz_all { get; private set; }
        public bool Wdr_fv_czy_sumvat_pln { get; private set; }
        public bool Wdr_fv_czy_pkwiu { get; private set; }
        public bool Wdr_fv_czy_kodcn { get; private set; }
        public bool Wdr_fv_czy_gtu { get; private set; }
        public bool Wdr_fv_czy_gtu_opis { get; private set; }
        //
        public bool Czy_blokada_cenzak { get; private set; }
        /// <summary>
        /// Read with the same direct (short) unbox as Wdr_ile_kopii_fv, so the same smallint and
        /// non-NULL rules apply.
        /// </summary>
        public short Min_marza_cenzak { get; private set; }
        public bool Czy_spr_fast { get; private set; }
        public bool Czy_edit_tow_nazwa { get; private set; }
        public bool Czy_fv_fisk { get; private set; }
        public bool Czy_rezerwacja { get; private set; }
        public bool Czy_zaliczka_rodzaj { get; private set; }
        public bool Czy_kontrahent_uwaga_alert { get; private set; }
        public bool Czy_lista_towar_stan { get; private set; }
        //
        public bool Czy_fisk_close { get; private set; }
        public bool Czy_dok_close_all { get; private set; }

        //
        public ParametrySpr(
            long dane_id,
            bool wdr_oryginal, string wdr_przed_fv, string wdr_przed_fv_kor, string wdr_duplikat, short wdr_ile_kopii_fv,
            string wdr_uwaga_fv, string wdr_stopka1_fv, string wdr_stopka2_fv, string wdr_stopka1_par, string wdr_stopka2_par,
            bool wdr_bez_rabat, bool wdr_fv_kor_poz_all, bool wdr_fv_czy_sumvat_pln, bool wdr_fv_czy_pkwiu, bool wdr_fv_czy_kodcn,
            bool wdr_fv_czy_gtu, bool wdr_fv_czy_gtu_opis,
            bool czy_blokada_cenzak, short min_marza_cenzak, bool czy_spr_fast, bool czy_edit_tow_nazwa,
            bool czy_fv_fisk, bool czy_rezerwacja, bool czy_zaliczka_rodzaj, bool czy_kontrahent_uwaga_alert, bool czy_lista_towar_stan,
            bool czy_fisk_close, bool czy_dok_close_all)
        {
            // Here czy_spr_fast comes right after min_marza_cenzak, but Update takes it as its
            // last argument; when passing values from one to the other, match them by name,
            // because swapped bool arguments compile without error.
            Dane_id = dane_id;
            //
            Wdr_oryginal = wdr_oryginal;
            Wdr_przed_fv = wdr_przed_fv;
            Wdr_przed_fv_kor = wdr_przed_fv_kor;
            Wdr_duplikat = wdr_duplikat;
            Wdr_ile_kopii_fv = wdr_ile_kopii_fv;
            Wdr_uwaga_fv = wdr_uwaga_fv;
            Wdr_stopka1_fv = wdr_stopka1_fv;
            Wdr_stopka2_fv = wdr_stopka2_fv;
            Wdr_stopka1_par = wdr_stopka1_par;
            Wdr_stopka2_par = wdr_stopka2_par;
            Wdr_bez_rabat = wdr_bez_rabat;
            Wdr_fv_kor_poz_all = wdr_fv_kor_poz_all;
            Wdr_fv_czy_sumvat_pln = wdr_fv_czy_sumvat_pln;
            Wdr_fv_czy_pkwiu = wdr_fv_czy_pkwiu;
            Wdr_fv_czy_kodcn = wdr_fv_czy_kodcn;
            Wdr_fv_czy_gtu = wdr_fv_czy_gtu;
            Wdr_fv_czy_gtu_opis = wdr_fv_czy_gtu_opis;
            Czy_blokada_cenzak = czy_blokada_cenzak;
            Min_marza_cenzak = min_marza_cenzak;
            Czy_spr_fast = czy_spr_fast;
            Czy_edit_tow_nazwa = czy_edit_tow_nazwa;
            Czy_fv_fisk = czy_fv_fisk;
            Czy_rezerwacja = czy_rezerwacja;
            Czy_zaliczka_rodzaj = czy_zaliczka_rodzaj;
            Czy_kontrahent_uwaga_alert = czy_kontrahent_uwaga_alert;
            Czy_lista_towar_stan = czy_lista_towar_stan;
            Czy_fisk_close = czy_fisk_close;
            Czy_dok_close_all = czy_dok_close_all;
        }//ParametrySpr
        //
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja,
            bool wdr_oryginal, string wdr_przed_fv, string wdr_przed_fv_kor, string wdr_duplikat, short wdr_ile_kopii_fv,
            string wdr_uwaga_fv, string wdr_stopka1_fv, string wdr_stopka2_fv, string wdr_stopka1_par, string wdr_stopka2_par,
            bool wdr_bez_rabat, bool wdr_fv_kor_poz_all, bool wdr_fv_czy_sumvat_pln, bool wdr_fv_czy_pkwiu, bool wdr_fv_czy_kodcn,
            bool wdr_fv_czy_gtu, bool wdr_fv_czy_gtu_opis,
            bool czy_blokada_cenzak, short min_marza_cenzak, bool czy_edit_tow_nazwa,
            bool czy_fv_fisk, bool czy_rezerwacja, bool czy_zaliczka_rodzaj, bool czy_kontrahent_uwaga_alert, bool czy_lista_towar_stan,
            bool czy_fisk_close, bool czy_dok_close_all, bool czy_spr_fast)
        {
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                // No WHERE clause, so every row of dbo.ParametrySpr gets these values; dane_id is
                // not in the SET list and is left unchanged.
                Komenda.CommandText = @"
UPDATE dbo.ParametrySpr
SET 
    wdr_oryginal = @wdr_oryginal,
    wdr_przed_fv = @wdr_przed_fv,
    wdr_przed_fv_kor = @wdr_przed_fv_kor,
    wdr_duplikat = @wdr_duplikat,
    wdr_ile_kopii_fv = @wdr_ile_kopii_fv,
    wdr_uwaga_fv = @wdr_uwaga_fv,
    wdr_stopka1_fv = @wdr_stopka1_fv,
    wdr_stopka2_fv = @wdr_stopka2_fv,
    wdr_stopka1_par = @wdr_stopka1_par,
    wdr_stopka2_par = @wdr_stopka2_par,
    wdr_bez_rabat = @wdr_bez_rabat,
    wdr_fv_kor_poz_all = @wdr_fv_kor_poz_all,
    wdr_fv_czy_sumvat_pln = @wdr_fv_czy_sumvat_pln,
    wdr_fv_czy_pkwiu = @wdr_fv_czy_pkwiu,
    wdr_fv_czy_kodcn = @wdr_fv_czy_kodcn,
    wdr_fv_czy_gtu = @wdr_fv_czy_gtu,
    wdr_fv_czy_gtu_opis = @wdr_fv_czy_gtu_opis,
    czy_blokada_cenzak = @czy_blokada_cenzak,
    min_marza_cenzak = @min_marza_cenzak,
    czy_edit_tow_nazwa = @czy_edit_tow_nazwa,
    czy_fv_fisk = @czy_fv_fisk,
    czy_rezerwacja = @czy_rezerwacja,
    czy_zaliczka_rodzaj = @czy_zaliczka_rodzaj,
    czy_kontrahent_uwaga_alert = @czy_kontrahent_uwaga_alert,
    czy_lista_towar_stan = @czy_lista_towar_stan,
    czy_fisk_close = @czy_fisk_close,
    czy_dok_close_all = @czy_dok_close_all,
    czy_spr_fast = @czy_spr_fast";
                // Runs inside the caller's transaction, so the write commits or rolls back with
                // the caller's other work.
                Komenda.Transaction = transakcja;
                //
                Komenda.Parameters.AddWithValue("@wdr_oryginal", wdr_oryginal);
                // Parameters are bound by name, so the order of these calls does not have to
                // follow the SET list, but each @name used in the SQL needs one matching
                // AddWithValue.
                Komenda.Parameters.AddWithValue("@wdr_przed_fv", wdr_przed_fv);
                Komenda.Parameters.AddWithValue("@wdr_przed_fv_kor", wdr_przed_fv_kor);
                Komenda.Parameters.AddWithValue("@wdr_duplikat", wdr_duplikat);
                Komenda.Parameters.AddWithValue("@wdr_ile_kopii_fv", wdr_ile_kopii_fv);
                Komenda.Parameters.AddWithValue("@wdr_uwaga_fv", wdr_uwaga_fv);
                Komenda.Parameters.AddWithValue("@wdr_stopka1_fv", wdr_stopka1_fv);
                Komenda.Parameters.AddWithValue("@wdr_stopka2_fv", wdr_stopka2_fv);
                Komenda.Parameters.AddWithValue("@wdr_stopka1_par", wdr_stopka1_par);
                Komenda.Parameters.AddWithValue("@wdr_stopka2_par", wdr_stopka2_par);
                Komenda.Parameters.AddWithValue("@wdr_bez_rabat", wdr_bez_rabat);
                Komenda.Parameters.AddWithValue("@wdr_fv_kor_poz_all", wdr_fv_kor_poz_all);
                Komenda.Parameters.AddWithValue("@wdr_fv_czy_sumvat_pln", wdr_fv_czy_sumvat_pln);
                Komenda.Parameters.AddWithValue("@wdr_fv_czy_pkwiu", wdr_fv_czy_pkwiu);
                Komenda.Parameters.AddWithValue("@wdr_fv_czy_kodcn", wdr_fv_czy_kodcn);
                Komenda.Parameters.AddWithValue("@wdr_fv_czy_gtu", wdr_fv_czy_gtu);
                Komenda.Parameters.AddWithValue("@wdr_fv_czy_gtu_opis", wdr_fv_czy_gtu_opis);
                Komenda.Parameters.AddWithValue("@czy_blokada_cenzak", czy_blokada_cenzak);
                Komenda.Parameters.AddWithValue("@min_marza_cenzak", min_marza_cenzak);
                Komenda.Parameters.AddWithValue("@czy_edit_tow_nazwa", czy_edit_tow_nazwa);
                Komenda.Parameters.AddWithValue("@czy_fv_fisk", czy_fv_fisk);
                Komenda.Parameters.AddWithValue("@czy_rezerwacja", czy_rezerwacja);
                Komenda.Parameters.AddWithValue("@czy_zaliczka_rodzaj", czy_zaliczka_rodzaj);
                Komenda.Parameters.AddWithValue("@czy_kontrahent_uwaga_alert", czy_kontrahent_uwaga_alert);
                Komenda.Parameters.AddWithValue("@czy_lista_towar_stan", czy_lista_towar_stan);
                Komenda.Parameters.AddWithValue("@czy_fisk_close", czy_fisk_close);
                Komenda.Parameters.AddWithValue("@czy_dok_close_all", czy_dok_close_all);
                Komenda.Parameters.AddWithValue("@czy_spr_fast", czy_spr_fast);
                //
                Komenda.ExecuteNonQuery();
            }
        }//Update
        //
        public static ParametrySpr Get(RalberiaSQLConnection connection)
        {
            // Attaches no transaction to its command, so it reads outside any transaction the
            // caller holds; SqlClient refuses a command without its Transaction set while a local
            // transaction is open on the same connection.
            DataTable Dane = new DataTable();
            DataRow Wiersz;
            //
            using (SqlCommand Komenda = connection.CreateCommand())
            {
                // Selects every column, and the constructor call below looks each one up by name;
                // a renamed or absent column makes the DataRow indexer throw ArgumentException.
                Komenda.CommandText = "SELECT * FROM dbo.ParametrySpr";
                //
                using (SqlDataAdapter Adapter = new SqlDataAdapter(Komenda))
                {
                    Adapter.Fill(Dane);
                }//using
            }//using
            // Only the first row is used and any others are ignored; an empty table makes this
            // indexer throw.
            Wiersz = Dane.Rows[0];
            // The bool and short columns are unboxed directly, so a NULL in any of them throws
            // InvalidCastException, while the string columns fall back to "" through
            // DBNull.ToString(). Example: a NULL wdr_stopka2_par gives "", but a NULL
            // min_marza_cenzak throws. The arguments follow the constructor's order, not Update's.
            return new ParametrySpr(
                (long)Wiersz["dane_id"],
                (bool)Wiersz["wdr_oryginal"], Wiersz["wdr_przed_fv"].ToString(), Wiersz["wdr_przed_fv_kor"].ToString(), Wiersz["wdr_duplikat"].ToString(), (short)Wiersz["wdr_ile_kopii_fv"],
                Wiersz["wdr_uwaga_fv"].ToString(), Wiersz["wdr_stopka1_fv"].ToString(), Wiersz["wdr_stopka2_fv"].ToString(), Wiersz["wdr_stopka1_par"].ToString(), Wiersz["wdr_stopka2_par"].ToString(),
                (bool)Wiersz["wdr_bez_rabat"], (bool)Wiersz["wdr_fv_kor_poz_all"], (bool)Wiersz["wdr_fv_czy_sumvat_pln"], (bool)Wiersz["wdr_fv_czy_pkwiu"], (bool)Wiersz["wdr_fv_czy_kodcn"],
                (bool)Wiersz["wdr_fv_czy_gtu"], (bool)Wiersz["wdr_fv_czy_gtu_opis"],
                (bool)Wiersz["czy_blokada_cenzak"], (short)Wiersz["min_marza_cenzak"], (bool)Wiersz["czy_spr_fast"], (bool)Wiersz["czy_edit_tow_nazwa"],
                (bool)Wiersz["czy_fv_fisk"], (bool)Wiersz["czy_rezerwacja"], (bool)Wiersz["czy_zaliczka_rodzaj"], (bool)Wiersz["czy_kontrahent_uwaga_alert"], (bool)Wiersz["czy_lista_towar_stan"],
                (bool)Wiersz["czy_fisk_close"], (bool)Wiersz["czy_dok_close_all"]);
        }//Get
        //
    }//ParametrySpr
}//namespace
