using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of Korespondencja that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class Korespondencja
    {
        public static DataTable rKontrahentKoperta(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDane dKontrahent, bool czy_faktura)
        {
            return Procedura.Lista(connection, transakcja, "rKontrahentKoperta", "@dKontrahent", dKontrahent,
                "@czy_faktura", czy_faktura);
        }

        public static DataTable pKorespondencja_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long korespondencja_id, long okres_id)
        {
            return Procedura.Lista(connection, transakcja, "pKorespondencja_lst", "@korespondencja_id", korespondencja_id,
                "@okres_id", okres_id);
        }

        /// <summary>Deletes a letter (pKorespondencja_del: no file names it; guessed after pKorespondencjaRodzaj_del).</summary>
        public static void pKorespondencja_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long korespondencja_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKorespondencja_del", ref blad, ref info,
                "@korespondencja_id", korespondencja_id, "@usr_ins", usr_ins).Dispose();
        }
    }
}
