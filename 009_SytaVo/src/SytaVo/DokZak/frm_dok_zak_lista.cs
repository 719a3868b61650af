using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokZak
{
    /// <summary>
    /// The list of purchase documents (main menu): opens the purchase editor and its preview
    /// through the main window's handlers of the kind, and deletes.
    /// </summary>
    public class frm_dok_zak_lista : FormListaSiatka
    {
        public frm_dok_zak_lista()
            : base("Dokumenty zakupu", "dokzak_id", () => SQL.DokZak.pDokZak_lst(App.SQLConnection, 0, PS_Usr.UsrId))
        {
            DokTyp = Obiekt.DokumentZakupu;
            Edycja = id => App.OknoGlowne.ShowSupportedEditForm(this, Obiekt.DokumentZakupu, id);
            Podglad = id => App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokumentZakupu, id);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokZak.pDokZak_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["dokzak_id"].Value), Convert.ToString(row.Cells["symbol"].Value),
                    Convert.ToDateTime(row.Cells["data_dok"].Value), 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
