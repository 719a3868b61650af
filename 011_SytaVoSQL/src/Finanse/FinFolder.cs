/*
 * Wrappers for the folder procedures: assigning users, deleting, and listing. Changes report
 * through blad and info and dispose their command at once. Reads pass null as the transaction, so
 * they never join one the caller holds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinFolder that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinFolder
    {
        /// <summary>
        /// Sends the whole DDane user set for one folder in a single call.
        /// </summary>
        public static void pFinFolderUsr(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long folder_id, DDane dUsr, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinFolderUsr", ref blad, ref info,
                "@folder_id", folder_id, "@dUsr", dUsr).Dispose();
        }

        /// <summary>
        /// Zestaw keeps every result set of the procedure as a separate table in the returned
        /// DataSet.
        /// </summary>
        public static DataSet pFinFolderUsr_lst_Usr(RalberiaSQLConnection connection, long folder_id)
        {
            return Procedura.Zestaw(connection, null, "pFinFolderUsr_lst_Usr", "@folder_id", folder_id);
        }

        /// <summary>
        /// tryb, nazwa and the user fields go through unchanged, and only blad and info report the
        /// outcome.
        /// </summary>
        public static void pFinFolder_del(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            long folder_id, string nazwa, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinFolder_del", ref blad, ref info, "@tryb", tryb,
                "@folder_id", folder_id, "@nazwa", nazwa, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// A plain read, run outside any transaction.
        /// </summary>
        public static DataTable pFinFolder_lst(RalberiaSQLConnection connection, long folder_id)
        {
            return Procedura.Lista(connection, null, "pFinFolder_lst", "@folder_id", folder_id);
        }
    }
}
