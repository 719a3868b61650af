/*
 * Runs the SysRodo stored procedures on the connection and transaction the caller passes in. The
 * writes go through Procedura.Wykonaj, which fills the caller's blad and info. The list goes
 * through Procedura.Lista and returns a DataTable. Each write disposes the SqlCommand it gets
 * back; pSysRodo first reads the record id from that command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Sys
{
    /// <summary>
    /// The stored procedures of SysRodo that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class SysRodo
    {
        public static void pSysRodo(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long rodo_id,
            long pracownik_id, long kontrahent_id, long kontakt_id, object cel_id, DateTime data_od,
            DateTime? data_do, string usr_ins, ref short blad, ref string info)
        {
            // @rodo_id goes in through Procedura.WeWy and is read back from the command's
            // parameters inside the using block, so whatever value the procedure leaves there
            // replaces the caller's rodo_id.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pSysRodo", ref blad, ref info,
                Procedura.WeWy("@rodo_id", rodo_id), "@pracownik_id", pracownik_id,
                "@kontrahent_id", kontrahent_id, "@kontakt_id", kontakt_id, "@cel_id", cel_id, "@data_od", data_od,
                "@data_do", data_do, "@usr_ins", usr_ins))
            {
                // If the parameter comes back as DBNull, Convert.ToInt64 throws
                // InvalidCastException and the caller's rodo_id keeps its earlier value.
                rodo_id = Convert.ToInt64(cmd.Parameters["@rodo_id"].Value);
            }
        }

        /// <summary>
        /// Sends only the record id, the nullable date and the user, and reads nothing back, unlike
        /// pSysRodo.
        /// </summary>
        public static void pSysRodoUndo(RalberiaSQLConnection connection, SqlTransaction transakcja, long rodo_id,
            DateTime? data, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pSysRodoUndo", ref blad, ref info, "@rodo_id", rodo_id,
                "@data", data, "@usr_ins", usr_ins).Dispose();
        }

        public static void pSysRodo_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long rodo_id,
            string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pSysRodo_del", ref blad, ref info, "@rodo_id", rodo_id,
                "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pSysRodo_lst_cel(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long rodo_id, long pracownik_id, long kontrahent_id, long kontakt_id)
        {
            // All four ids are sent together; a list call gets no blad or info, so it reports no
            // status through them.
            return Procedura.Lista(connection, transakcja, "pSysRodo_lst_cel", "@rodo_id", rodo_id, "@pracownik_id", pracownik_id,
                "@kontrahent_id", kontrahent_id, "@kontakt_id", kontakt_id);
        }
    }
}
