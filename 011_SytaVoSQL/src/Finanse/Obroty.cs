/*
 * Runs rFinObroty through Procedura.Zestaw and returns the DataSet that Zestaw builds from the
 * result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>The turnover and balance sheet of the accounts of a plan (rFinObroty).</summary>
    public class Obroty
    {
        public static DataSet rFinObroty(RalberiaSQLConnection connection, SqlTransaction transakcja,
            object plan_id, object poziom, long okres_id_od, long okres_id_do, object czy_bo_in_suma,
            object czy_pomin_obnar_zero, object czy_pomin_saldo_zero, object czy_wdr_waluta, object czy_wdr_bo,
            object czy_wdr_bz, object czy_suma_psald, object czy_saldo_nierozrach, object konto_od, object konto_do,
            object czy_robocze)
        {
            // Every parameter except the two period ids is typed object, so the caller may pass a
            // value, null or DBNull.Value for each and it is handed on unchanged. okres_id_od and
            // okres_id_do are plain long values and are always sent.
            return Procedura.Zestaw(connection, transakcja, "rFinObroty", "@plan_id", plan_id, "@poziom", poziom,
                "@okres_id_od", okres_id_od, "@okres_id_do", okres_id_do, "@czy_bo_in_suma", czy_bo_in_suma,
                "@czy_pomin_obnar_zero", czy_pomin_obnar_zero, "@czy_pomin_saldo_zero", czy_pomin_saldo_zero,
                "@czy_wdr_waluta", czy_wdr_waluta, "@czy_wdr_bo", czy_wdr_bo, "@czy_wdr_bz", czy_wdr_bz,
                "@czy_suma_psald", czy_suma_psald, "@czy_saldo_nierozrach", czy_saldo_nierozrach,
                "@konto_od", konto_od, "@konto_do", konto_do, "@czy_robocze", czy_robocze);
        }
    }
}
