using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokPrz that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokPrz
    {
        public static DataSet rDokPrz(RalberiaSQLConnection connection, SqlTransaction transakcja, object dokprz_id,
            long usr_id)
        {
            return Procedura.Zestaw(connection, transakcja, "rDokPrz", "@dokprz_id", dokprz_id, "@usr_id", usr_id);
        }

        public static DataTable pDokPrz_lst(RalberiaSQLConnection connection, long dokprz_id, long okres_id)
        {
            return Procedura.Lista(connection, null, "pDokPrz_lst", "@dokprz_id", dokprz_id, "@okres_id", okres_id);
        }

        /// <summary>The lines of a receipt document (guessed in the pattern of pDokMag_lst_poz).</summary>
        public static DataTable pDokPrz_lst_poz(RalberiaSQLConnection connection, long dokprz_id)
        {
            return Procedura.Lista(connection, null, "pDokPrz_lst_poz", "@dokprz_id", dokprz_id);
        }

        /// <summary>
        /// Adds (dokprz_id 0, the new id comes back) or saves a receipt document with its lines into
        /// a warehouse; guessed in the pattern of pDokMag.
        /// </summary>
        public static void pDokPrz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokprz_id,
            long rodzaj_id, DateTime data_dok, long magazyn_id, long kontrahent_id, string opis, long usr_id, string usr_ins,
            DDokZakPoz DokPoz, ref short blad, ref string info)
        {
            Procedura.Zapisz(connection, transakcja, "pDokPrz", "@dokprz_id", ref dokprz_id, ref blad, ref info, "@rodzaj_id", rodzaj_id,
                "@data_dok", data_dok, "@magazyn_id", magazyn_id, "@kontrahent_id", kontrahent_id, "@opis", opis, "@usr_id", usr_id,
                "@usr_ins", usr_ins, "@DokPoz", DokPoz);
        }

        /// <summary>
        /// Adds a counted lot of goods to a receipt document (dokprz_id 0: a new receipt of the
        /// parent documents, whose id comes back); guessed from the lot editor's fields.
        /// </summary>
        public static void pDokPrzPartia(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokprz_id,
            DDane DokNag, int obiekt_id, long towar_id, decimal ilosc, decimal cena, string opis, bool czy_spisano, string usr_ins,
            ref short blad, ref string info)
        {
            Procedura.Zapisz(connection, transakcja, "pDokPrzPartia", "@dokprz_id", ref dokprz_id, ref blad, ref info, "@DokNag", DokNag,
                "@obiekt_id", obiekt_id, "@towar_id", towar_id, "@ilosc", ilosc, "@cena", cena, "@opis", opis, "@czy_spisano", czy_spisano,
                "@usr_ins", usr_ins);
        }
    }
}
