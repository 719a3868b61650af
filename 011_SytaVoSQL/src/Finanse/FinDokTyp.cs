/*
 * Wrappers for the stored procedures that manage document types: assigning users, deleting, and
 * listing. Changes go through Procedura.Wykonaj and report in blad and info, while reads go
 * through Zestaw or Lista. The read calls pass null as the transaction and so run outside any
 * transaction the caller has.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinDokTyp that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinDokTyp
    {
        /// <summary>
        /// Sends a whole DDane user set for one type in a single call; the command is disposed at
        /// once, since no output is read.
        /// </summary>
        public static void pFinDokTypUsr(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long findoktyp_id, DDane dUsr, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDokTypUsr", ref blad, ref info,
                "@findoktyp_id", findoktyp_id, "@dUsr", dUsr).Dispose();
        }

        /// <summary>
        /// Returns a DataSet, so each result set of the procedure becomes its own table.
        /// </summary>
        public static DataSet pFinDokTypUsr_lst_Usr(RalberiaSQLConnection connection, long findoktyp_id)
        {
            return Procedura.Zestaw(connection, null, "pFinDokTypUsr_lst_Usr", "@findoktyp_id", findoktyp_id);
        }

        /// <summary>
        /// tryb, nazwa and the user fields reach the procedure unchanged; only blad and info carry
        /// the result.
        /// </summary>
        public static void pFinDokTyp_del(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb,
            long findoktyp_id, string nazwa, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDokTyp_del", ref blad, ref info, "@tryb", tryb,
                "@findoktyp_id", findoktyp_id, "@nazwa", nazwa, "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Reads outside any transaction because null is passed.
        /// </summary>
        public static DataTable pFinDokTyp_lst(RalberiaSQLConnection connection, long findoktyp_id)
        {
            return Procedura.Lista(connection, null, "pFinDokTyp_lst", "@findoktyp_id", findoktyp_id);
        }
    }
}
