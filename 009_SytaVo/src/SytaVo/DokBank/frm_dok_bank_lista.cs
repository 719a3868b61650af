using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokBank
{
    /// <summary>
    /// The bank statements of the current period (main menu, pDokBanRap_lst); in choice mode one is
    /// picked. A statement's documents open in the bank document window.
    /// </summary>
    public class frm_dok_bank_lista : FormListaSiatka
    {
        public frm_dok_bank_lista(bool czy_wybor)
            : base("Dokumenty bankowe", "raport_id", () => SQL.DokBank.pDokBanRap_lst(App.SQLConnection, 0, 0, PS_Usr.UsrId, App.OkresBierzacy.Okres_id, 0, "", null, null), czy_wybor)
        {
            Podglad = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_bank_edit(0, id, DateTime.Today, DateTime.Today, 0, 0, 0, "", TrybEdit.Preview), this);
        }
    }
}
