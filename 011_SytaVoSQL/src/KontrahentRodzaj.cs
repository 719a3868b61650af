/*
 * Wraps the procedures for contractor kinds: save, delete and list. The save returns its id
 * through a WeWy parameter, the delete reports its status in blad and info, and the list comes
 * back as a DataTable. The list uses no transaction; it passes null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of KontrahentRodzaj that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class KontrahentRodzaj
    {
        /// <summary>
        /// rodzaj_id is in and out. rodzaj_id_tmp, czy_podrzedny, konto, konto_anl_od and
        /// konto_anl_do go in as plain parameters.
        /// </summary>
        public static void pKontrahentRodzaj(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long rodzaj_id, long rodzaj_id_tmp, bool czy_podrzedny, string nazwa, string konto, int konto_anl_od,
            int konto_anl_do, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pKontrahentRodzaj", ref blad,
                ref info, Procedura.WeWy("@rodzaj_id", rodzaj_id), "@rodzaj_id_tmp", rodzaj_id_tmp, "@czy_podrzedny", czy_podrzedny,
                "@nazwa", nazwa, "@konto", konto, "@konto_anl_od", konto_anl_od, "@konto_anl_do", konto_anl_do))
            {
                // The id is read from the command's parameter before the using block disposes the
                // command.
                rodzaj_id = Convert.ToInt64(cmd.Parameters["@rodzaj_id"].Value);
            }
        }

        /// <summary>
        /// Sends nazwa and usr_ins along with rodzaj_id. The command is disposed at once because
        /// only blad and info matter.
        /// </summary>
        public static void pKontrahentRodzaj_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodzaj_id, string nazwa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pKontrahentRodzaj_del", ref blad, ref info,
                "@rodzaj_id", rodzaj_id, "@nazwa", nazwa, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Passes null as the transaction, so this list can't join a caller's transaction.
        /// </summary>
        public static DataTable pKontrahentRodzaj_lst(RalberiaSQLConnection connection, long rodzaj_id)
        {
            return Procedura.Lista(connection, null, "pKontrahentRodzaj_lst", "@rodzaj_id", rodzaj_id);
        }
    }
}
