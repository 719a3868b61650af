/*
 * Writes the VAT settings of a sales document type together with the two DDane sets ewdspr and
 * ewdzak. A second procedure lists them as a DataSet rather than a single table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// The stored procedures of DokSprTypVat that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class DokSprTypVat
    {
        /// <summary>
        /// typ_vat_id is typed object and is only sent, never read back, so this save gives the
        /// caller no id. czy_kraj_ue and czy_dokwew are nullable and go to Procedura as they are.
        /// </summary>
        public static void pDokSprTypVat(RalberiaSQLConnection connection, SqlTransaction transakcja,
            object typ_vat_id, bool czy_kraj, bool czy_ue, bool? czy_kraj_ue, bool czy_towar, bool czy_usluga,
            bool czy_stw, bool? czy_dokwew, string usr_ins, DDane ewdspr, DDane ewdzak, ref short blad,
            ref string info)
        {
            // Only blad and info matter after the call, so the returned command is disposed
            // straight away.
            Procedura.Wykonaj(connection, transakcja, "pDokSprTypVat", ref blad, ref info, "@typ_vat_id", typ_vat_id,
                "@czy_kraj", czy_kraj, "@czy_ue", czy_ue, "@czy_kraj_ue", czy_kraj_ue, "@czy_towar", czy_towar,
                "@czy_usluga", czy_usluga, "@czy_stw", czy_stw, "@czy_dokwew", czy_dokwew, "@usr_ins", usr_ins,
                "@ewdspr", ewdspr, "@ewdzak", ewdzak).Dispose();
        }

        public static DataSet pDokSprTypVat_lst(RalberiaSQLConnection connection, long typ_vat_id)
        {
            return Procedura.Zestaw(connection, null, "pDokSprTypVat_lst", "@typ_vat_id", typ_vat_id);
        }
    }
}
