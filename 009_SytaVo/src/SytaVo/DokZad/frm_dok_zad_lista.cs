using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokZad
{
    /// <summary>
    /// The list of supplier orders (main menu): opens the order editor and its preview through the
    /// main window's handlers of the kind, and deletes (pDokZad_del).
    /// </summary>
    public class frm_dok_zad_lista : FormListaSiatka
    {
        public frm_dok_zad_lista()
            : base("Zamówienia dostawców", "dokzad_id", () => DokZadLst.pDokZad_lst(App.SQLConnection, 0, PS_Usr.UsrId))
        {
            DokTyp = Obiekt.DokZad;
            Edycja = id => App.OknoGlowne.ShowSupportedEditForm(this, Obiekt.DokZad, id);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokZad, id);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                DokMagLst.Usun(App.SQLConnection, t, "pDokZad_del", "@dokzad_id", Convert.ToInt64(row.Cells["dokzad_id"].Value), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
