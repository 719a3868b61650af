using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokZao
{
    /// <summary>
    /// The list of order kinds (main menu): opens the kind editor and deletes.
    /// </summary>
    public class frm_dok_zao_rodz_lista : FormListaSiatka
    {
        public frm_dok_zao_rodz_lista()
            : base("Rodzaje zamówień", "rodzaj_id", () => DokZaoRodz.pDokZaoRodz_lst(App.SQLConnection, null, 0))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_zao_rodz_edit(id), this);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                DokZaoRodz.pDokZaoRodz_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["rodzaj_id"].Value), Convert.ToString(row.Cells["nazwa"].Value),
                    PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
