using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokWyd
{
    /// <summary>
    /// The issue documents of the current period (main menu, pDokWyd_lst): adds, edits and shows
    /// a document in frm_dok_wyd_edit, deletes through pDokWyd_del.
    /// </summary>
    public class frm_dok_wyd_lista : FormListaSiatka
    {
        public frm_dok_wyd_lista()
            : base("Dokumenty wydań", "dokwyd_id", () => SQL.DokWyd.pDokWyd_lst(App.SQLConnection, 0, App.OkresBierzacy.Okres_id))
        {
            DokTyp = Obiekt.DokWyd;
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_wyd_edit(id, false), this);
            Podglad = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_wyd_edit(id, true), this);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokWyd.pDokWyd_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["dokwyd_id"].Value), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
