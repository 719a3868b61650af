/*
 * Saves one edited posting line of a document through a single stored procedure and returns its id
 * in findekretedit_id. The line carries both accounts konto_wn and konto_ma, the amount, quantity,
 * description and four dates, along with the ids of the posting, plan, object, document header,
 * line and operation.
 */
using System;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>Adds or changes an entry of the posting of a document (pFinDekretEdit); the status comes back in blad and info.</summary>
    public class FinDekretEdit
    {
        public static void pFinDekretEdit(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long findekretedit_id, long dekret_id,
            long plan_id, long obiekt_id, long doknag_id, long dokpoz_id, long operacja_id, string identyfikator, string konto_wn, string konto_ma,
            decimal kwota, decimal ilosc, string opis, DateTime data_ksi, DateTime data_dok, DateTime data_ope, DateTime data_pla, string usr_ins,
            ref short blad, ref string info)
        {
            // Only findekretedit_id goes through Procedura.WeWy. dekret_id, plan_id and all the
            // other values are plain inputs.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinDekretEdit", ref blad, ref info,
                Procedura.WeWy("@findekretedit_id", findekretedit_id), "@dekret_id", dekret_id, "@plan_id", plan_id, "@obiekt_id", obiekt_id,
                "@doknag_id", doknag_id, "@dokpoz_id", dokpoz_id, "@operacja_id", operacja_id, "@identyfikator", identyfikator,
                "@konto_wn", konto_wn, "@konto_ma", konto_ma, "@kwota", kwota, "@ilosc", ilosc, "@opis", opis, "@data_ksi", data_ksi,
                "@data_dok", data_dok, "@data_ope", data_ope, "@data_pla", data_pla, "@usr_ins", usr_ins))
            {
                // This overwrites the caller's id with what the procedure left in the parameter,
                // before the command is disposed.
                findekretedit_id = Convert.ToInt64(cmd.Parameters["@findekretedit_id"].Value);
            }
        }
    }
}
