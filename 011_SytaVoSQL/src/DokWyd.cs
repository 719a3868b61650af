using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokWyd that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokWyd
    {
        public static DataSet rDokWyd(RalberiaSQLConnection connection, SqlTransaction transakcja, object dokwyd_id,
            long usr_id)
        {
            return Procedura.Zestaw(connection, transakcja, "rDokWyd", "@dokwyd_id", dokwyd_id, "@usr_id", usr_id);
        }

        public static DataTable pDokWyd_lst(RalberiaSQLConnection connection, long dokwyd_id, long okres_id)
        {
            return Procedura.Lista(connection, null, "pDokWyd_lst", "@dokwyd_id", dokwyd_id, "@okres_id", okres_id);
        }

        /// <summary>The lines of an issue document (guessed in the pattern of pDokMag_lst_poz).</summary>
        public static DataTable pDokWyd_lst_poz(RalberiaSQLConnection connection, long dokwyd_id)
        {
            return Procedura.Lista(connection, null, "pDokWyd_lst_poz", "@dokwyd_id", dokwyd_id);
        }

        /// <summary>
        /// Adds (dokwyd_id 0, the new id comes back) or saves an issue document with its lines;
        /// guessed in the pattern of pDokMag, with the delivery of the orders it is made from.
        /// </summary>
        public static void pDokWyd(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokwyd_id,
            long rodzaj_id, DateTime data_dok, long kontrahent_id, string dostawa, int obiekt_id, DDane DokNag, string opis,
            long usr_id, string usr_ins, DDokZakPoz DokPoz, ref short blad, ref string info)
        {
            Procedura.Zapisz(connection, transakcja, "pDokWyd", "@dokwyd_id", ref dokwyd_id, ref blad, ref info, "@rodzaj_id", rodzaj_id,
                "@data_dok", data_dok, "@kontrahent_id", kontrahent_id, "@dostawa", dostawa, "@obiekt_id", obiekt_id, "@DokNag", DokNag,
                "@opis", opis, "@usr_id", usr_id, "@usr_ins", usr_ins, "@DokPoz", DokPoz);
        }
    }
}
