using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of EwdOpis that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class EwdOpis
    {
        public static void pEwdOpis(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long opis_id,
            bool czy_spr, bool czy_zak, string opis, string konto, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pEwdOpis", ref blad, ref info,
                Procedura.WeWy("@opis_id", opis_id), "@czy_spr", czy_spr, "@czy_zak", czy_zak, "@opis", opis,
                "@konto", konto))
            {
                opis_id = Convert.ToInt64(cmd.Parameters["@opis_id"].Value);
            }
        }

        public static void pEwdOpis_del(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long platnosc_typ_id, string ksi_zak_opis, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pEwdOpis_del", ref blad, ref info,
                "@platnosc_typ_id", platnosc_typ_id, "@ksi_zak_opis", ksi_zak_opis, "@usr_ins", usr_ins).Dispose();
        }

        public static DataTable pEwdOpis_lst(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long opis_id, bool p3, bool p4)
        {
            return Procedura.Lista(connection, transakcja, "pEwdOpis_lst", "@opis_id", opis_id, "@p3", p3, "@p4", p4);
        }
    }
}
