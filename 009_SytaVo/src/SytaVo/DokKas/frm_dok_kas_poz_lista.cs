using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The documents of a cash report (pDokKasRap_lst_poz), opened by the reports list's Edytuj:
    /// added and edited in frm_dok_kas_edit, deleted through pDokKas_del.
    /// </summary>
    public class frm_dok_kas_poz_lista : FormListaSiatka
    {
        public frm_dok_kas_poz_lista(long raport_id, long kasa_id)
            : base("Raport kasowy - dokumenty", "dokkas_id", () => SQL.DokKas.pDokKasRap_lst_poz(App.SQLConnection, 0, raport_id, kasa_id))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_kas_edit(id, raport_id, kasa_id, 0, false), this);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokumentKasowy, id);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokKas.pDokKas_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["dokkas_id"].Value), 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
