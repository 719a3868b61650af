using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The procedures of the supplier orders (DokZad) that the list and the editor call and that
    /// DokZad does not hold: the list, the lines, adding, editing and deleting.
    /// </summary>
    public static class DokZadLst
    {
        public static DataTable pDokZad_lst(RalberiaSQLConnection connection, long dokzad_id, long usr_id)
        {
            return Procedura.Lista(connection, null, "pDokZad_lst", "@dokzad_id", dokzad_id, "@usr_id", usr_id);
        }

        /// <summary>
        /// The lines of a supplier order, or those proposed for a new one from its parent documents
        /// (orders, quotations); guessed in the pattern of pDokMag_lst_poz and pDokZaoDokWyd.
        /// </summary>
        public static DataTable pDokZad_lst_poz(RalberiaSQLConnection connection, long dokzad_id, int obiekt_id, DDane DokNag)
        {
            return Procedura.Lista(connection, null, "pDokZad_lst_poz", "@dokzad_id", dokzad_id, "@obiekt_id", obiekt_id, "@DokNag", DokNag);
        }

        /// <summary>
        /// Adds (dokzad_id 0, the new id comes back) or saves a supplier order with its lines;
        /// guessed in the pattern of pDokMag.
        /// </summary>
        public static void pDokZad(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokzad_id, long rodzaj_id,
            System.DateTime data_dok, long magazyn_id, long kontrahent_id, int obiekt_id, DDane DokNag, string opis, long usr_id, string usr_ins,
            DDokZakPoz DokPoz, ref short blad, ref string info)
        {
            Procedura.Zapisz(connection, transakcja, "pDokZad", "@dokzad_id", ref dokzad_id, ref blad, ref info, "@rodzaj_id", rodzaj_id,
                "@data_dok", data_dok, "@magazyn_id", magazyn_id, "@kontrahent_id", kontrahent_id, "@obiekt_id", obiekt_id, "@DokNag", DokNag,
                "@opis", opis, "@usr_id", usr_id, "@usr_ins", usr_ins, "@DokPoz", DokPoz);
        }
    }
}
