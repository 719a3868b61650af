using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of the warehouse documents that the list and the editor call and that
    /// DokMag does not hold: the list, its lines, adding, editing and deleting.
    /// </summary>
    public static class DokMagLst
    {
        public static DataTable pDokMag_lst(RalberiaSQLConnection connection, long dokmag_id, long usr_id)
        {
            return Procedura.Lista(connection, null, "pDokMag_lst", "@dokmag_id", dokmag_id, "@usr_id", usr_id);
        }

        public static DataTable pDokMag_lst_poz(RalberiaSQLConnection connection, long dokmag_id)
        {
            return Procedura.Lista(connection, null, "pDokMag_lst_poz", "@dokmag_id", dokmag_id);
        }

        /// <summary>Adds (dokmag_id 0, the new id comes back) or saves a warehouse document with its lines.</summary>
        public static void pDokMag(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokmag_id,
            long dokmag_id_kor, long rodzaj_id, System.DateTime data_dok, long magazyn_id, long magazyn_pod_id,
            long kontrahent_id, long odbiorca_id, int obiekt_id, DDane DokNag, string opis, long usr_id, string usr_ins,
            DDokZakPoz DokPoz, ref short blad, ref string info)
        {
            Procedura.Zapisz(connection, transakcja, "pDokMag", "@dokmag_id", ref dokmag_id, ref blad, ref info, "@dokmag_id_kor", dokmag_id_kor,
                "@rodzaj_id", rodzaj_id, "@data_dok", data_dok, "@magazyn_id", magazyn_id, "@magazyn_pod_id", magazyn_pod_id,
                "@kontrahent_id", kontrahent_id, "@odbiorca_id", odbiorca_id, "@obiekt_id", obiekt_id, "@DokNag", DokNag,
                "@opis", opis, "@usr_id", usr_id, "@usr_ins", usr_ins, "@DokPoz", DokPoz);
        }

        public static void pDokMag_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokmag_id,
            long usr_id, string usr_del, ref short blad, ref string info)
        {
            Usun(connection, transakcja, "pDokMag_del", "@dokmag_id", dokmag_id, usr_id, usr_del, ref blad, ref info);
        }

        /// <summary>
        /// Runs the delete procedure of a document (id, user and the user's name); also of the
        /// issue and receipt documents and the supplier orders (pDokWyd_del, pDokPrz_del,
        /// pDokZad_del, guessed in the pattern of pDokMag_del).
        /// </summary>
        public static void Usun(RalberiaSQLConnection connection, SqlTransaction transakcja, string procedura, string kolumna_id, long id,
            long usr_id, string usr_del, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, procedura, ref blad, ref info, kolumna_id, id, "@usr_id", usr_id, "@usr_del", usr_del).Dispose();
        }
    }
}
