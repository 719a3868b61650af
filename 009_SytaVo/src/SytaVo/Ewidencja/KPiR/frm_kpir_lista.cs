using System;
using System.Data;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.KPiR
{
    /// <summary>
    /// The revenue and expense ledger of the current period (main menu, rKsiKPiR_lst), printed by
    /// WdrKPiR: an entry is added and changed in frm_kpir_edit (pKsiKPiR) and deleted through
    /// pKsiKPiR_del.
    /// </summary>
    public class frm_kpir_lista : FormListaSiatka
    {
        public frm_kpir_lista()
            : base("Księga przychodów i rozchodów", "kpir_id", () => SytaVo.SQL.KPiR.rKsiKPiR_lst(App.SQLConnection, null, App.OkresBierzacy.Okres_id, null))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_kpir_edit(id, false, id > 0 ? ((DataRowView)dtg_lista.SelectedRows[0].DataBoundItem).Row : null), this);
            Usuwanie = row => (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SytaVo.SQL.KPiR.pKsiKPiR_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["kpir_id"].Value), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
