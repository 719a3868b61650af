/*
 * Each of the three saves runs one procedure through Procedura.Wykonaj. pFinRap and pFinRapPozDef
 * send their id through Procedura.WeWy and copy the value back from the command into the caller's
 * ref variable. pFinRapXMLImport reads nothing back and disposes its command at once.
 */
using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// Adds or changes a financial report (pFinRap), imports the lines and definitions of a report
    /// file into it (pFinRapXMLImport) and saves a definition of a report line (pFinRapPozDef); the
    /// status comes back in blad and info.
    /// </summary>
    public class FinRapEdit
    {
        public static void pFinRap(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long finrap_id, long plan_id, string nazwa,
            string opis, bool czy_grupa, bool czy_robocze, bool czy_okres_wdr, DateTime data_od, DateTime data, string naglowek, string etykieta0,
            string etykieta1, string etykieta2, string stopka, string info_rap, string usr_ins, ref short blad, ref string info)
        {
            // info_rap is sent as @finrap_info; the ref info argument of this method carries the
            // status, not report text.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinRap", ref blad, ref info,
                Procedura.WeWy("@finrap_id", finrap_id), "@plan_id", plan_id, "@nazwa", nazwa, "@opis", opis, "@czy_grupa", czy_grupa,
                "@czy_robocze", czy_robocze, "@czy_okres_wdr", czy_okres_wdr, "@data_od", data_od, "@data", data, "@naglowek", naglowek,
                "@etykieta0", etykieta0, "@etykieta1", etykieta1, "@etykieta2", etykieta2, "@stopka", stopka, "@finrap_info", info_rap, "@usr_ins", usr_ins))
            {
                // After this line finrap_id holds the id the procedure left in the parameter; a
                // database null would make Convert.ToInt64 throw.
                finrap_id = Convert.ToInt64(cmd.Parameters["@finrap_id"].Value);
            }
        }

        public static void pFinRapXMLImport(RalberiaSQLConnection connection, SqlTransaction transakcja, long finrap_id, string xml,
            string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRapXMLImport", ref blad, ref info, "@finrap_id", finrap_id, "@xml", xml,
                "@usr_ins", usr_ins).Dispose();
        }

        public static void pFinRapPozDef(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long finrap_def_id, long finrap_poz_id,
            bool czy_minus, long finrap_poz_id_get, long funkcja_id, bool strona, string konto, short operator_, decimal stala, short? zaokr,
            string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinRapPozDef", ref blad, ref info,
                Procedura.WeWy("@finrap_def_id", finrap_def_id), "@finrap_poz_id", finrap_poz_id, "@czy_minus", czy_minus,
                "@finrap_poz_id_get", finrap_poz_id_get, "@funkcja_id", funkcja_id, "@strona", strona, "@konto", konto,
                "@operator", operator_, "@stala", stala, "@zaokr", (object)zaokr ?? DBNull.Value, "@usr_ins", usr_ins))
            {
                finrap_def_id = Convert.ToInt64(cmd.Parameters["@finrap_def_id"].Value);
            }
        }
    }
}
