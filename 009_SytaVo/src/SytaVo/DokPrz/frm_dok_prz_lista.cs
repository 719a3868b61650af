using System.Data.SqlClient;
using SytaVo.SQL;

namespace SytaVo.DokPrz
{
    /// <summary>
    /// The receipt documents of the current period (main menu, pDokPrz_lst): adds, edits and shows
    /// a document in frm_dok_prz_edit, deletes through pDokPrz_del.
    /// </summary>
    public class frm_dok_prz_lista : ListaDokumentow
    {
        public frm_dok_prz_lista()
            : base("Dokumenty przyjęcia", Obiekt.DokPrz, "dokprz_id", () => SQL.DokPrz.pDokPrz_lst(App.SQLConnection, 0, App.OkresBierzacy.Okres_id),
                (id, podglad) => new frm_dok_prz_edit(id, podglad),
                id => (SqlTransaction t, ref short blad, ref string info) => DokMagLst.Usun(App.SQLConnection, t, "pDokPrz_del", "@dokprz_id", id, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info))
        {
        }
    }
}
