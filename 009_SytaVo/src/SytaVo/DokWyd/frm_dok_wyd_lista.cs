using System.Data.SqlClient;
using SytaVo.SQL;

namespace SytaVo.DokWyd
{
    /// <summary>
    /// The issue documents of the current period (main menu, pDokWyd_lst): adds, edits and shows
    /// a document in frm_dok_wyd_edit, deletes through pDokWyd_del.
    /// </summary>
    public class frm_dok_wyd_lista : ListaDokumentow
    {
        public frm_dok_wyd_lista()
            : base("Dokumenty wydań", Obiekt.DokWyd, "dokwyd_id", () => SQL.DokWyd.pDokWyd_lst(App.SQLConnection, 0, App.OkresBierzacy.Okres_id),
                (id, podglad) => new frm_dok_wyd_edit(id, podglad),
                id => (SqlTransaction t, ref short blad, ref string info) => DokMagLst.Usun(App.SQLConnection, t, "pDokWyd_del", "@dokwyd_id", id, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info))
        {
        }
    }
}
