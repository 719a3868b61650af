/*
 * Manages stored descriptions, each with the czy_zak and czy_spr flags and an account. A save
 * returns the id, a delete reports only status, and a list filters by id and by the two flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of EwdOpis that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class EwdOpis
    {
        public static void pEwdOpis(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long opis_id,
            bool czy_zak, bool czy_spr, string opis, string konto, ref short blad, ref string info)
        {
            // opis_id goes in through Procedura.WeWy and is read back after the procedure has run,
            // so the caller's variable ends up with the value the procedure wrote.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pEwdOpis", ref blad, ref info,
                Procedura.WeWy("@opis_id", opis_id), "@czy_zak", czy_zak, "@czy_spr", czy_spr, "@opis", opis,
                "@konto", konto))
            {
                opis_id = Convert.ToInt64(cmd.Parameters["@opis_id"].Value);
            }
        }

        public static void pEwdOpis_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long opis_id, string opis, string usr_ins, ref short blad, ref string info)
        {
            // The delete also sends the description text and the user name. Its command is
            // disposed at once, since nothing is read from it.
            Procedura.Wykonaj(connection, transakcja, "pEwdOpis_del", ref blad, ref info,
                "@opis_id", opis_id, "@opis", opis, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pEwdOpis_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long opis_id, bool czy_zak, bool czy_spr)
        {
            // All three filters go to the procedure together, and the rows come back as one table.
            return Procedura.Lista(connection, transakcja, "pEwdOpis_lst", "@opis_id", opis_id, "@czy_zak", czy_zak, "@czy_spr", czy_spr);
        }
    }
}
