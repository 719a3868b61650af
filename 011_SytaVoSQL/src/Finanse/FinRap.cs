/*
 * Wraps the report procedures. Changes run through Procedura.Wykonaj and report their status in
 * blad and info; pFinRapCopy also reads the new report id back from its WeWy parameter. Lists come
 * from Procedura.Lista, using the caller's transaction except in pFinRap_lst, which passes none.
 * rFinRap and pFinRapXMLExport instead build a bare command with Procedura.Utworz and load a
 * DataSet themselves: rFinRap fills one the caller owns, while pFinRapXMLExport creates its own
 * and also reports a status.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinRap that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinRap
    {
        public static void pFinRapCopy(RalberiaSQLConnection connection, SqlTransaction transakcja, long finrap_id_get,
            ref long finrap_id_put, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinRapCopy", ref blad, ref info,
                "@finrap_id_get", finrap_id_get, Procedura.WeWy("@finrap_id_put", finrap_id_put), "@usr_ins", usr_ins))
            {
                // The caller's finrap_id_put is sent in and replaced by the value the procedure
                // left in the same parameter; a database null would make Convert.ToInt64 throw.
                finrap_id_put = Convert.ToInt64(cmd.Parameters["@finrap_id_put"].Value);
            }
        }

        public static void pFinRapGetBO(RalberiaSQLConnection connection, SqlTransaction transakcja, long finrap_id,
            long finrap_id_get, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRapGetBO", ref blad, ref info, "@finrap_id", finrap_id, "@finrap_id_get", finrap_id_get,
                "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinRapGetBO_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long finrap_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinRapGetBO_lst", "@finrap_id", finrap_id);
        }

        public static DataTable pFinRapXLS(RalberiaSQLConnection connection, SqlTransaction transakcja, long finrap_id)
        {
            return Procedura.Lista(connection, transakcja, "pFinRapXLS", "@finrap_id", finrap_id);
        }

        public static DataSet pFinRapXMLExport(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finrap_id, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinRapXMLExport",
                "@finrap_id", finrap_id))
            {
                DataSet wynik = new DataSet();
                // DodajBlad is applied to the command before Fill runs it, and CzytajBlad copies
                // into blad and info only after Fill has finished. Reversing that order would read
                // the status before the procedure ran.
                Procedura.DodajBlad(cmd);
                connection.Fill(cmd, wynik);
                Procedura.CzytajBlad(cmd, ref blad, ref info);
                // The DataSet outlives the using block; only the command is disposed on return.
                return wynik;
            }
        }

        public static void pFinRap_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long finrap_id,
            string nazwa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRap_del", ref blad, ref info, "@finrap_id", finrap_id,
                "@nazwa", nazwa, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinRap_lst(RalberiaSQLConnection connection, long finrap_id)
        {
            return Procedura.Lista(connection, null, "pFinRap_lst", "@finrap_id", finrap_id);
        }

        public static void pFinRap_przelicz(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finrap_id, long finrap_poz_id, long finrap_def_id, DateTime data, string usr_ins, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRap_przelicz", ref blad, ref info,
                "@finrap_id", finrap_id, "@finrap_poz_id", finrap_poz_id, "@finrap_def_id", finrap_def_id, "@data", data,
                "@usr_ins", usr_ins).Dispose();
        }

        public static void rFinRap(RalberiaSQLConnection connection, SqlTransaction transakcja, long finrap_id,
            DataSet dataset)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rFinRap", "@finrap_id", finrap_id))
            {
                // The result is loaded into the caller's dataset instead of being returned, and no
                // blad or info is collected for this call.
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }
    }
}
