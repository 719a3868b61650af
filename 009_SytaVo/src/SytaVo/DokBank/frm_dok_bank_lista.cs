using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.DokKas;
using SytaVo.SQL;

namespace SytaVo.DokBank
{
    /// <summary>
    /// The bank registers of the current period (main menu, pDokBanRap_lst); in choice mode one is
    /// picked. Dodaj opens a new register, Edytuj the documents of the register, Podgląd its
    /// printout; Usuń, Zatwierdź and Odtwierdź go through pDokBanRap_del, pDokBanRap_close and
    /// pDokBanRap_close_undo.
    /// </summary>
    public class frm_dok_bank_lista : RaportLista
    {
        public frm_dok_bank_lista(bool czy_wybor)
            : base("Rejestry bankowe", () => SQL.DokBank.pDokBanRap_lst(App.SQLConnection, 0, 0, PS_Usr.UsrId, App.OkresBierzacy.Okres_id, 0, "", null, null), czy_wybor, "bank_id",
                (SqlTransaction t, long id, long bank_id, string usr, ref short blad, ref string info) => SQL.DokBank.pDokBanRap_close(App.SQLConnection, t, id, bank_id, usr, ref blad, ref info),
                (SqlTransaction t, long id, long bank_id, string usr, ref short blad, ref string info) => SQL.DokBank.pDokBanRap_close_undo(App.SQLConnection, t, id, bank_id, usr, ref blad, ref info))
        {
            Edycja = id => id > 0 ? App.OknoGlowne.ShowMdiChildForm<Form>(new frm_dok_bank_wyc_lista(id, Wybrany(dtg_lista, "bank_id"),
                    Wartosc(dtg_lista, "data_od", DateTime.Today), Wartosc(dtg_lista, "data_do", DateTime.Today)), this)
                : App.OknoGlowne.ShowMdiChildForm(new frm_raport_edit(true, 0), this);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.RaportBankowy, id);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokBank.pDokBanRap_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["raport_id"].Value), 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
