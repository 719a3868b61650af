/*
 * Drives the postings of documents through stored procedures: creating them for one document,
 * fetching them for a period, listing them, undoing edits and filling report data. Changes report
 * their status in blad and info. pFinDekretEdit_lst instead hands back czy_edit and status through
 * parameters that are read after its rows are loaded. Report data goes into a DataSet the caller
 * supplies.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinDekret that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinDekret
    {
        public static void pFinDekretCreate(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long doknag_id, long operacja_id, long obiekt_id, ref short blad, ref string info)
        {
            // Creating the postings returns nothing but status, so the command is disposed at
            // once.
            Procedura.Wykonaj(connection, transakcja, "pFinDekretCreate", ref blad, ref info,
                "@doknag_id", doknag_id, "@operacja_id", operacja_id, "@obiekt_id", obiekt_id).Dispose();
        }

        public static DataTable pFinDekretEdit_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long findekretedit_id, long obiekt_id, long doknag_id, long dokpoz_id, long operacja_id, ref bool czy_edit,
            ref string status)
        {
            // czy_edit and status go through Procedura.WeWy so the procedure can set them. The
            // values passed in are what it receives first.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinDekretEdit_lst",
                "@findekretedit_id", findekretedit_id, "@obiekt_id", obiekt_id, "@doknag_id", doknag_id,
                "@dokpoz_id", dokpoz_id, "@operacja_id", operacja_id, Procedura.WeWy("@czy_edit", czy_edit),
                Procedura.WeWy("@status", status)))
            {
                // A new table is made on each call. It survives the using block, because only the
                // command is disposed.
                DataTable wynik = new DataTable();
                connection.Fill(cmd, wynik);
                // These are read only after Fill, because SqlClient sets output parameters only
                // once the result rows have been read to the end. Read earlier, they would still
                // hold the values passed in. A database NULL here would make Convert.ToBoolean
                // throw.
                czy_edit = Convert.ToBoolean(cmd.Parameters["@czy_edit"].Value);
                status = Convert.ToString(cmd.Parameters["@status"].Value);
                return wynik;
            }
        }

        public static void pFinDekretEdit_undo(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long obiekt_id, long doknag_id, long operacja_id, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDekretEdit_undo", ref blad, ref info, "@obiekt_id", obiekt_id,
                "@doknag_id", doknag_id, "@operacja_id", operacja_id).Dispose();
        }

        /// <summary>
        /// data_do is nullable and is handed to Procedura as it is, next to okres_id and
        /// czy_repeat_create.
        /// </summary>
        public static void pFinDekretPobierz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DFinDokTyp doktypy, long okres_id, DateTime? data_do, bool czy_repeat_create, long usr_id,
            string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinDekretPobierz", ref blad, ref info, "@doktypy", doktypy,
                "@okres_id", okres_id, "@data_do", data_do, "@czy_repeat_create", czy_repeat_create,
                "@usr_id", usr_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Returns a DataSet rather than one table, built from the procedure's result for the given
        /// period.
        /// </summary>
        public static DataSet pFinDekretPobierzObiekt(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long okres_id)
        {
            return Procedura.Zestaw(connection, transakcja, "pFinDekretPobierzObiekt", "@okres_id", okres_id);
        }

        public static DataTable pFinDekret_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long obiekt_id, long doknag_id, long dokpoz_id, long operacja_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinDekret_lst", "@obiekt_id", obiekt_id,
                "@doknag_id", doknag_id, "@dokpoz_id", dokpoz_id, "@operacja_id", operacja_id);
        }

        /// <summary>
        /// Fills the DataSet the caller passes instead of creating one. The command is disposed
        /// once Wypelnij returns.
        /// </summary>
        public static void rFinDekret(RalberiaSQLConnection connection, SqlTransaction transakcja, DDaneDod dane,
            DataSet ds)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rFinDekret", "@dane", dane))
            {
                Procedura.Wypelnij(connection, cmd, ds);
            }
        }
    }
}
