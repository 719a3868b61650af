/*
 * Reads and updates rows of dbo.ParametryLic. Get returns the row with the highest dane_id as a
 * raw DataTable. Update rewrites a fixed set of columns on the one row that matches dane_id.
 * UpdateKluczUid changes only klucz_uid on that row. None of the commands sets a transaction, so
 * each one runs on the connection by itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Has only static methods and holds no state.
    /// </summary>
    public class ParametryLic
    {
        /// <summary>
        /// TOP 1 with ORDER BY dane_id DESC picks the newest row by id. When the table is empty, an
        /// empty DataTable is returned, so callers must check Rows.Count before reading.
        /// </summary>
        public static DataTable Get(RalberiaSQLConnection connection)
        {
            DataTable ret = new DataTable();
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandText = @"
SELECT TOP 1
    *
FROM dbo.ParametryLic
ORDER BY dane_id DESC";
                using (SqlDataAdapter da = new SqlDataAdapter(comm))
                {
                    da.Fill(ret);
                }
            }
            return ret;
        }

        /// <summary>
        /// czy_xls and czy_shandlowiec take short while the other czy_ flags take bool. The
        /// DateTime arguments cannot be null, and AddWithValue maps DateTime to SQL datetime, which
        /// starts in 1753, so DateTime.MinValue is rejected. A null string argument leaves its
        /// parameter unsupplied, and SQL Server refuses the statement.
        /// </summary>
        public static void Update(RalberiaSQLConnection connection
            ,long dane_id
            ,string numer
            ,string nazwa
            ,string adres
            ,string nip
            ,short liczba_stan
            ,short liczba_zak
            ,bool czy_biuro_rach
            ,DateTime data_zak
            ,DateTime data_gwr
            ,DateTime data_abn
            ,DateTime data_end
            ,bool czy_sprzedaz
            ,bool czy_zakupy
            ,bool czy_zamowienia
            ,bool czy_magazyn
            ,bool czy_ksiegowosc
            ,bool czy_finanse
            ,bool czy_esprawozdania
            ,bool czy_majatek
            ,bool czy_wypozyczalnia
            ,bool czy_personel
            ,bool czy_prcmail
            ,bool czy_ezla
            ,bool czy_ppk
            ,bool czy_task
            ,bool czy_produkcja
            ,bool czy_jpk
            ,bool czy_ksef
            ,short czy_xls
            ,bool czy_samkarta
            ,bool czy_gastronomia
            ,bool czy_rezerwacje
            ,bool czy_bilety
            ,bool czy_hotel
            ,bool czy_arena
            ,bool czy_sklep
            ,short czy_shandlowiec
            ,string info)
        {
            using (SqlCommand comm = connection.CreateCommand())
            {
                // The WHERE clause limits the change to one dane_id. If no row matches, nothing
                // changes and no error is raised. klucz_uid is not in the SET list, so this
                // statement keeps it.
                comm.CommandText =
@"UPDATE dbo.ParametryLic 
    SET numer = @numer,
        nazwa = @nazwa, 
        adres = @adres, 
        nip = @nip,
        liczba_stan = @liczba_stan,
        liczba_zak = @liczba_zak,
        czy_biuro_rach = @czy_biuro_rach,
        data_zak = @data_zak,
        data_gwr = @data_gwr,
        data_abn = @data_abn,
        data_end = @data_end,
        czy_sprzedaz = @czy_sprzedaz,
        czy_zakupy = @czy_zakupy,
        czy_zamowienia = @czy_zamowienia,
        czy_magazyn = @czy_magazyn,
        czy_ksiegowosc = @czy_ksiegowosc,
        czy_finanse = @czy_finanse,
        czy_majatek = @czy_majatek,
        czy_personel = @czy_personel,
        czy_produkcja = @czy_produkcja,
        czy_jpk = @czy_jpk,
        czy_ksef = @czy_ksef,
        czy_samkarta = @czy_samkarta,
        czy_gastronomia = @czy_gastronomia,
        czy_rezerwacje = @czy_rezerwacje,
        czy_bilety = @czy_bilety,
        czy_hotel = @czy_hotel,
        czy_task = @czy_task,
        czy_sklep = @czy_sklep,
        czy_arena = @czy_arena,
        czy_xls = @czy_xls,
        czy_ezla = @czy_ezla,
        czy_esprawozdania = @czy_esprawozdania,
        czy_wypozyczalnia = @czy_wypozyczalnia,
        czy_ppk = @czy_ppk,
        czy_prcmail = @czy_prcmail,
        czy_shandlowiec = @czy_shandlowiec,
        info = @info
WHERE dane_id = @dane_id";
                // Parameters bind by name, so the order of these calls does not have to match the
                // order of the SET list.
                comm.Parameters.AddWithValue("@dane_id", dane_id);
                comm.Parameters.AddWithValue("@numer", numer);
                comm.Parameters.AddWithValue("@nazwa", nazwa);
                comm.Parameters.AddWithValue("@adres", adres);
                comm.Parameters.AddWithValue("@nip", nip);
                comm.Parameters.AddWithValue("@liczba_stan", liczba_stan);
                comm.Parameters.AddWithValue("@liczba_zak", liczba_zak);
                comm.Parameters.AddWithValue("@czy_biuro_rach", czy_biuro_rach);
                comm.Parameters.AddWithValue("@data_zak", data_zak);
                comm.Parameters.AddWithValue("@data_gwr", data_gwr);
                comm.Parameters.AddWithValue("@data_abn", data_abn);
                comm.Parameters.AddWithValue("@data_end", data_end);
                comm.Parameters.AddWithValue("@czy_sprzedaz", czy_sprzedaz);
                comm.Parameters.AddWithValue("@czy_zakupy", czy_zakupy);
                comm.Parameters.AddWithValue("@czy_zamowienia", czy_zamowienia);
                comm.Parameters.AddWithValue("@czy_magazyn", czy_magazyn);
                comm.Parameters.AddWithValue("@czy_ksiegowosc", czy_ksiegowosc);
                comm.Parameters.AddWithValue("@czy_finanse", czy_finanse);
                comm.Parameters.AddWithValue("@czy_majatek", czy_majatek);
                comm.Parameters.AddWithValue("@czy_personel", czy_personel);
                comm.Parameters.AddWithValue("@czy_produkcja", czy_produkcja);
                comm.Parameters.AddWithValue("@czy_jpk", czy_jpk);
                comm.Parameters.AddWithValue("@czy_ksef", czy_ksef);
                comm.Parameters.AddWithValue("@czy_samkarta", czy_samkarta);
                comm.Parameters.AddWithValue("@czy_gastronomia", czy_gastronomia);
                comm.Parameters.AddWithValue("@czy_rezerwacje", czy_rezerwacje);
                comm.Parameters.AddWithValue("@czy_bilety", czy_bilety);
                comm.Parameters.AddWithValue("@czy_hotel", czy_hotel);
                comm.Parameters.AddWithValue("@czy_task", czy_task);
                comm.Parameters.AddWithValue("@czy_sklep", czy_sklep);
                comm.Parameters.AddWithValue("@czy_arena", czy_arena);
                comm.Parameters.AddWithValue("@czy_xls", czy_xls);
                comm.Parameters.AddWithValue("@czy_ezla", czy_ezla);
                comm.Parameters.AddWithValue("@czy_esprawozdania", czy_esprawozdania);
                comm.Parameters.AddWithValue("@czy_wypozyczalnia", czy_wypozyczalnia);
                comm.Parameters.AddWithValue("@czy_ppk", czy_ppk);
                comm.Parameters.AddWithValue("@czy_prcmail", czy_prcmail);
                comm.Parameters.AddWithValue("@czy_shandlowiec", czy_shandlowiec);
                comm.Parameters.AddWithValue("@info", info);
                comm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Changes only klucz_uid, which Update leaves alone, on the row with the given dane_id.
        /// </summary>
        public static void UpdateKluczUid(RalberiaSQLConnection connection
            , long dane_id
            , string klucz_uid)
        {
            using (SqlCommand comm = connection.CreateCommand())
            {
                comm.CommandText =
    @"UPDATE dbo.ParametryLic 
    SET klucz_uid = @klucz_uid
WHERE dane_id = @dane_id";
                comm.Parameters.AddWithValue("@dane_id", dane_id);
                comm.Parameters.AddWithValue("@klucz_uid", klucz_uid);
                // The returned row count is ignored, so a dane_id that matches no row passes
                // silently.
                comm.ExecuteNonQuery();
            }
        }
    }
}
