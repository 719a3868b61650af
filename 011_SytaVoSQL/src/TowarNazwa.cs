/*
 * Saves, deletes and lists the symbol, name and description of a towar_id for a jezyk_id, on the
 * caller's connection and transaction. The two writes report their status in blad and info and
 * dispose the returned command at once, since nothing is read back. pTowar_lst_nazwa returns a
 * DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarNazwa that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarNazwa
    {
        /// <summary>
        /// Sends jezyk_id_old beside jezyk_id, so one call carries both the earlier and the current
        /// language id.
        /// </summary>
        public static void pTowarNazwa(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id,
            long jezyk_id_old, long jezyk_id, string symbol, string nazwa, string opis, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pTowarNazwa", ref blad, ref info, "@towar_id", towar_id,
                "@jezyk_id_old", jezyk_id_old, "@jezyk_id", jezyk_id, "@symbol", symbol, "@nazwa", nazwa,
                "@opis", opis).Dispose();
        }

        /// <summary>
        /// The row is given by towar_id, jezyk_id and symbol together; unlike pTowarNazwa, this
        /// call also sends usr_ins.
        /// </summary>
        public static void pTowarNazwa_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long towar_id, long jezyk_id, string symbol, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pTowarNazwa_del", ref blad, ref info, "@towar_id", towar_id,
                "@jezyk_id", jezyk_id, "@symbol", symbol, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pTowar_lst_nazwa(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long towar_id, long jezyk_id)
        {
            return Procedura.Lista(connection, transakcja, "pTowar_lst_nazwa", "@towar_id", towar_id,
                "@jezyk_id", jezyk_id);
        }
    }
}
