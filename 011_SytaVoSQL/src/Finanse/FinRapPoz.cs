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
        public static void pFinRapPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long id,
            long finrap_poz_id_tmp, bool czy_podrzedny, string nazwa, long finrap_id, short selectedindex,
            bool czy_nie_sumuj, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinRapPoz", ref blad, ref info,
                Procedura.WeWy("@id", id), "@finrap_poz_id_tmp", finrap_poz_id_tmp, "@czy_podrzedny", czy_podrzedny,
                "@nazwa", nazwa, "@finrap_id", finrap_id, "@selectedindex", selectedindex,
                "@czy_nie_sumuj", czy_nie_sumuj))
            {
                id = Convert.ToInt64(cmd.Parameters["@id"].Value);
            }
        }

        public static void pFinRapPozBO(RalberiaSQLConnection connection, SqlTransaction transakcja, long p2,
            decimal result, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRapPozBO", ref blad, ref info, "@p2", p2, "@result", result).Dispose();
        }

        public static void pFinRapPozDefCopy(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long dtg_rap_poz_finrap_poz_id_copy, long poz_finrap_poz_id, string usr_ins, ref short blad,
            ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRapPozDefCopy", ref blad, ref info,
                "@dtg_rap_poz_finrap_poz_id_copy", dtg_rap_poz_finrap_poz_id_copy,
                "@poz_finrap_poz_id", poz_finrap_poz_id, "@usr_ins", usr_ins).Dispose();
        }

        public static void pFinRapPozSort(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long poz_finrap_poz_id, bool p3)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinRapPozSort",
                "@poz_finrap_poz_id", poz_finrap_poz_id, "@p3", p3))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        public static void pFinRapPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long poz_finrap_poz_id, object poz_nazwa, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pFinRapPoz_del", ref blad, ref info,
                "@poz_finrap_poz_id", poz_finrap_poz_id, "@poz_nazwa", poz_nazwa, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pFinRapPoz_lst(RalberiaSQLConnection connection, long finrap_id, long finrap_poz_id)
        {
            return Procedura.Lista(connection, null, "pFinRapPoz_lst", "@finrap_id", finrap_id,
                "@finrap_poz_id", finrap_poz_id);
        }
    }
}
