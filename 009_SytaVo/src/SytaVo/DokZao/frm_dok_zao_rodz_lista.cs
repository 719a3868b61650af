using System;
using System.Data.SqlClient;
using SytaVo.SQL;

namespace SytaVo.DokZao
{
    /// <summary>
    /// The order definitions (main menu, Definicje zamówień): the kinds of orders
    /// (frm_dok_zao_rodz_edit, deleted through pDokZaoRodz_del), the kinds of supplier orders
    /// (frm_dok_zad_rodz_edit) and the delivery terms (frm_dok_zao_dost_edit, deleted through
    /// pDokZaoDost_del).
    /// </summary>
    public class frm_dok_zao_rodz_lista : Definicje
    {
        public frm_dok_zao_rodz_lista() : base("Definicje zamówień")
        {
            Dodaj("Rodzaje zamówień", "rodzaj_id", () => DokZaoRodz.pDokZaoRodz_lst(App.SQLConnection, null, 0), id => new frm_dok_zao_rodz_edit(id), true,
                row => (SqlTransaction t, ref short blad, ref string info) => DokZaoRodz.pDokZaoRodz_del(App.SQLConnection, t,
                    Convert.ToInt64(row.Cells["rodzaj_id"].Value), Convert.ToString(row.Cells["nazwa"].Value), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info));
            Dodaj("Rodzaje zamówień dostawców", "rodzaj_id", () => DokZadRodz.pDokZadRodz_lst(App.SQLConnection, null, 0), id => new DokZad.frm_dok_zad_rodz_edit(id));
            Dodaj("Warunki dostawy", "dostawa_id", () => DokZaoDost.pDokZaoDost_lst(App.SQLConnection, null, 0), id => new frm_dok_zao_dost_edit(id), true,
                row => (SqlTransaction t, ref short blad, ref string info) => DokZaoDost.pDokZaoDost_del(App.SQLConnection, t,
                    Convert.ToInt64(row.Cells["dostawa_id"].Value), Convert.ToString(row.Cells["nazwa"].Value), PS_Usr.Nazwa, ref blad, ref info));
        }
    }
}
