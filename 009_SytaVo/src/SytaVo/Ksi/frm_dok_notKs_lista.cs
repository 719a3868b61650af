using System;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ksi
{
    /// <summary>
    /// The accounting notes (main menu, pDokNotKs_lst).
    /// </summary>
    public class frm_dok_notKs_lista : FormListaSiatka
    {
        public frm_dok_notKs_lista()
            : base("Noty księgowe", "nota_id", () => DokNotKs.pDokNotKs_lst(App.SQLConnection, null, 0))
        {
            Usuwanie = row => (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                DokNotKs.pDokNotKs_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["nota_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
