using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of TowarFastGrpCen that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class TowarFastGrpCen
    {
        public static void pTowarFastGrpCen(RalberiaSQLConnection connection, SqlTransaction transakcja,
            ref long fast_grp_cen_id, long fast_grp_id, bool czy_aktywny, bool czy_prime, DateTime okres_od,
            DateTime okres_do, object timeofday, object timeofday9, object rodzaj_dnia, object p11, object p12,
            object p13, decimal zaokr, short zaokr_typ, string usr_ins, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pTowarFastGrpCen", ref blad, ref info,
                Procedura.WeWy("@fast_grp_cen_id", fast_grp_cen_id), "@fast_grp_id", fast_grp_id,
                "@czy_aktywny", czy_aktywny, "@czy_prime", czy_prime, "@okres_od", okres_od, "@okres_do", okres_do,
                "@timeofday", timeofday, "@timeofday9", timeofday9, "@rodzaj_dnia", rodzaj_dnia, "@p11", p11,
                "@p12", p12, "@p13", p13, "@zaokr", zaokr, "@zaokr_typ", zaokr_typ, "@usr_ins", usr_ins))
            {
                fast_grp_cen_id = Convert.ToInt64(cmd.Parameters["@fast_grp_cen_id"].Value);
            }
        }

        public static DataTable pTowarFastGrpCen_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long fast_grp_cen_id, long fast_grp_id)
        {
            return Procedura.Lista(connection, transakcja, "pTowarFastGrpCen_lst",
                "@fast_grp_cen_id", fast_grp_cen_id, "@fast_grp_id", fast_grp_id);
        }
    }
}
