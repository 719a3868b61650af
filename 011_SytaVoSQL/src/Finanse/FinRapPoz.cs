/*
 * Wraps the procedures for the lines of a report. pFinRapPoz saves a line and returns its id
 * through the WeWy parameter. pFinRapPozBO, pFinRapPozDefCopy and pFinRapPoz_del only report a
 * status in blad and info. pFinRapPozSort builds a bare command with Procedura.Utworz and runs it
 * with ExecuteScalar, discarding the result and collecting no status. pFinRapPoz_lst reads without
 * a transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinRapPoz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinRapPoz
    {
        public static void pFinRapPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long finrap_poz_id,
            long finrap_poz_id_tmp, bool czy_podrzedny, string nazwa, long finrap_id, short czy_znak,
            bool czy_nie_sumuj, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinRapPoz", ref blad, ref info,
                Procedura.WeWy("@finrap_poz_id", finrap_poz_id), "@finrap_poz_id_tmp", finrap_poz_id_tmp, "@czy_podrzedny", czy_podrzedny,
                "@nazwa", nazwa, "@finrap_id", finrap_id, "@czy_znak", czy_znak,
                "@czy_nie_sumuj", czy_nie_sumuj))
            {
                // finrap_poz_id is overwritten with what the procedure left in the parameter; a
                // database null would make Convert.ToInt64 throw.
                finrap_poz_id = Convert.ToInt64(cmd.Parameters["@finrap_poz_id"].Value);
            }
        }

        public static void pFinRapPozBO(RalberiaSQLConnection connection, SqlTransaction transakcja, long finrap_poz_id,
            decimal wartosc_bo, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRapPozBO", ref blad, ref info, "@finrap_poz_id", finrap_poz_id, "@wartosc_bo", wartosc_bo).Dispose();
        }

        public static void pFinRapPozDefCopy(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finrap_poz_id_get, long finrap_poz_id_put, string usr_ins, ref short blad,
            ref string info)
        {
            // Both line ids go in as plain inputs and nothing is read back, so the caller's
            // variables are unchanged.
            Procedura.Wykonaj(connection, transakcja, "pFinRapPozDefCopy", ref blad, ref info,
                "@finrap_poz_id_get", finrap_poz_id_get,
                "@finrap_poz_id_put", finrap_poz_id_put, "@usr_ins", usr_ins).Dispose();
        }

        public static void pFinRapPozSort(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finrap_poz_id, bool typ)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinRapPozSort",
                "@finrap_poz_id", finrap_poz_id, "@typ", typ))
            {
                // The value ExecuteScalar returns is ignored and no status parameters are added,
                // so this method hands the caller nothing back.
                connection.ExecuteScalar(cmd);
            }
        }

        public static void pFinRapPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long finrap_poz_id, object nazwa, string usr_ins, ref short blad, ref string info)
        {
            // nazwa is typed object, so it is handed to Wykonaj as given, whatever its runtime
            // type.
            Procedura.Wykonaj(connection, transakcja, "pFinRapPoz_del", ref blad, ref info,
                "@finrap_poz_id", finrap_poz_id, "@nazwa", nazwa, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinRapPoz_lst(RalberiaSQLConnection connection, long finrap_id, long finrap_poz_id)
        {
            return Procedura.Lista(connection, null, "pFinRapPoz_lst", "@finrap_id", finrap_id,
                "@finrap_poz_id", finrap_poz_id);
        }
    }
}
