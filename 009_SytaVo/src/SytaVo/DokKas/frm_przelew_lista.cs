using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The transfer standards (main menu "Lista przelewów", pPrzelewTyp_lst): the code page,
    /// function and export file of each kind of transfer, added and edited in frm_przelew_typ_edit.
    /// </summary>
    public class frm_przelew_lista : FormListaSiatka
    {
        public frm_przelew_lista()
            : base("Lista przelewów", "przelew_typ_id", () => PrzelewTyp.pPrzelewTyp_lst(App.SQLConnection, null, 0))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_przelew_typ_edit(id), this);
        }
    }
}
