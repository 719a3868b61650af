using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.Przychody
{
    /// <summary>
    /// The flat-rate tax of the revenue register (main menu, pEwdPrzPod_lst).
    /// </summary>
    public class frm_ewd_prz_pod_lista : FormListaSiatka
    {
        public frm_ewd_prz_pod_lista()
            : base("Podatek od przychodów", "podatek_id", () => SytaVo.SQL.Ewd.EwdPrzPod.pEwdPrzPod_lst(App.SQLConnection, null, 0, 0, App.OkresBierzacy.Okres_id))
        {
            Usuwanie = row => (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SytaVo.SQL.Ewd.EwdPrzPod.pEwdPrzPod_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["podatek_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
