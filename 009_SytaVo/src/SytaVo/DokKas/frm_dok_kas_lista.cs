using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The cash reports of the current period (main menu, pDokKasRap_lst); in choice mode one is
    /// picked. Dodaj opens a new report, Edytuj the documents of the report, Podgląd its printout;
    /// Usuń, Zatwierdź and Odtwierdź go through pDokKasRap_del, pDokKasRap_close and
    /// pDokKasRap_close_undo.
    /// </summary>
    public class frm_dok_kas_lista : RaportLista
    {
        public frm_dok_kas_lista(bool czy_wybor)
            : base("Raporty kasowe", () => SQL.DokKas.pDokKasRap_lst(App.SQLConnection, 0, 0, 0, App.OkresBierzacy.Okres_id, "", 0, 0), czy_wybor, "kasa_id",
                (SqlTransaction t, long id, long kasa_id, string usr, ref short blad, ref string info) => SQL.DokKas.pDokKasRap_close(App.SQLConnection, t, id, kasa_id, usr, ref blad, ref info),
                (SqlTransaction t, long id, long kasa_id, string usr, ref short blad, ref string info) => SQL.DokKas.pDokKasRap_close_undo(App.SQLConnection, t, id, kasa_id, usr, ref blad, ref info))
        {
            Edycja = id => id > 0 ? App.OknoGlowne.ShowMdiChildForm<Form>(new frm_dok_kas_poz_lista(id, Wybrany(dtg_lista, "kasa_id")), this)
                : App.OknoGlowne.ShowMdiChildForm(new frm_raport_edit(false, 0), this);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.RaportKasowy, id);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokKas.pDokKasRap_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["raport_id"].Value), 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
