using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.KPiR
{
    /// <summary>
    /// The recurring ledger entries (main menu, pKsiKPiRCykl_lst): added and changed in
    /// frm_kpir_edit (pKsiKPiRCykl), deleted through pKsiKPiRCykl_del.
    /// </summary>
    public class frm_kpir_cykl_lista : FormListaSiatka
    {
        public frm_kpir_cykl_lista()
            : base("Cykliczne zapisy KPiR", "kpircykl_id", () => KPiRCykl.pKsiKPiRCykl_lst(App.SQLConnection, null, 0, App.OkresBierzacy.Okres_id))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_kpir_edit(id, true), this);
            Usuwanie = row => (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                KPiRCykl.pKsiKPiRCykl_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["kpircykl_id"].Value), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
