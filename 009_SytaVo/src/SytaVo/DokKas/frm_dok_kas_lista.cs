using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The cash documents of the current period (main menu, pDokKasRap_lst); in choice mode one is picked.
    /// </summary>
    public class frm_dok_kas_lista : FormListaSiatka
    {
        public frm_dok_kas_lista(bool czy_wybor)
            : base("Dokumenty kasowe", "dokkas_id", () => SQL.DokKas.pDokKasRap_lst(App.SQLConnection, 0, 0, 0, App.OkresBierzacy.Okres_id, "", 0, 0), czy_wybor)
        {
            Edycja = id => App.OknoGlowne.ShowSupportedEditForm(this, Obiekt.DokumentKasowy, id);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokumentKasowy, id);
        }
    }
}
