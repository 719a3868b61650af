using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokMag
{
    /// <summary>
    /// The list of warehouse document kinds: opens the kind editor and deletes; in choice mode
    /// it hands back Wybrany_id.
    /// </summary>
    public class frm_dok_mag_rodz_lista : FormListaSiatka
    {
        public frm_dok_mag_rodz_lista(bool wybor)
            : base("Rodzaje dokumentów magazynowych", "rodzaj_id", () => DokMagRodz.pDokMagRodz_lst(App.SQLConnection, null, 0), wybor)
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new frm_dok_mag_rodz_edit(id), this);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                DokMagRodz.pDokMagRodz_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["rodzaj_id"].Value), Convert.ToString(row.Cells["nazwa"].Value),
                    PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
