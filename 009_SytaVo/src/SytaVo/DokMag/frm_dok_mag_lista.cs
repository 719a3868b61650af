using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokMag
{
    /// <summary>
    /// The list of warehouse documents (main menu): opens the warehouse document editor and its
    /// preview through the main window's handlers of the kind, and deletes; in choice mode it
    /// hands back Wybrany_id.
    /// </summary>
    public class frm_dok_mag_lista : FormListaSiatka
    {
        public frm_dok_mag_lista(bool wybor)
            : base("Dokumenty magazynowe", "dokmag_id", () => DokMagLst.pDokMag_lst(App.SQLConnection, 0, PS_Usr.UsrId), wybor)
        {
            DokTyp = Obiekt.DokumentMagazynowy;
            Edycja = id => App.OknoGlowne.ShowSupportedEditForm(this, Obiekt.DokumentMagazynowy, id);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokumentMagazynowy, id);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                DokMagLst.pDokMag_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["dokmag_id"].Value), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
