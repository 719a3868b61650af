/*
 * Thin static wrappers over the KasyFis_dok stored procedures, each one delegating to Procedura.
 * Calls that change data go through Procedura.Wykonaj and receive blad and info by ref. Their
 * returned command is disposed straight away, except in pKasyFisDok, which first reads the
 * document id back from it. List calls go through Procedura.Lista and return a DataTable. Every
 * call runs on the caller's connection and transaction, so committing or rolling back stays with
 * the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of KasyFis_dok that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class KasyFis_dok
    {
        public static void pKasyFisDok(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long kasyfis_dok_id, bool czy_import, long kasyfis_def_id, string usr_ins, dKasyFisPoz DokPoz, ref short blad,
            ref string info)
        {
            // WeWy wraps @kasyfis_dok_id so that its value after the call can be read back from
            // the command's parameters. This is how a newly assigned document id reaches the
            // caller.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pKasyFisDok", ref blad, ref info,
                Procedura.WeWy("@kasyfis_dok_id", kasyfis_dok_id), "@czy_import", czy_import, "@kasyfis_def_id", kasyfis_def_id,
                "@usr_ins", usr_ins, "@DokPoz", DokPoz))
            {
                // Convert.ToInt64 accepts any numeric type returned for the id but throws if the
                // value is DBNull.
                kasyfis_dok_id = Convert.ToInt64(cmd.Parameters["@kasyfis_dok_id"].Value);
            }
        }

        public static void pKasyFisDokPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long kasyfis_dok_poz_id, string towar, string usr_ins, ref short blad, ref string info)
        {
            // The command is needed only for blad and info, which Wykonaj has already written
            // back, so it is disposed at once.
            Procedura.Wykonaj(connection, transakcja, "pKasyFisDokPoz_del", ref blad, ref info,
                "@tryb", tryb, "@kasyfis_dok_poz_id", kasyfis_dok_poz_id, "@towar", towar,
                "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pKasyFisDokPoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kasyfis_dok_id, long kasyfis_dok_poz_id, long towar_id)
        {
            // Runs under the caller's transaction, so rows changed earlier in that same
            // transaction show up in the list.
            return Procedura.Lista(connection, transakcja, "pKasyFisDokPoz_lst", "@kasyfis_dok_id", kasyfis_dok_id,
                "@kasyfis_dok_poz_id", kasyfis_dok_poz_id, "@towar_id", towar_id);
        }

        public static void pKasyFisDok_close(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long kasyfis_dok_id, long kasyfis_def_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKasyFisDok_close", ref blad, ref info, "@tryb", tryb,
                "@kasyfis_dok_id", kasyfis_dok_id, "@kasyfis_def_id", kasyfis_def_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pKasyFisDok_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            short tryb, long kasyfis_dok_id, string kasa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKasyFisDok_del", ref blad, ref info, "@tryb", tryb,
                "@kasyfis_dok_id", kasyfis_dok_id, "@kasa", kasa, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pKasyFisDok_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kasyfis_dok_id, long towar_id, string towar)
        {
            return Procedura.Lista(connection, transakcja, "pKasyFisDok_lst", "@kasyfis_dok_id", kasyfis_dok_id,
                "@towar_id", towar_id, "@towar", towar);
        }
    }
}
