using System;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.Forms;
using SytaVo.SQL;

namespace SytaVo.Rodo
{
    /// <summary>
    /// The consents to the processing of personal data (main menu, pSysRodo_lst_cel): a consent is
    /// added for the person of the selected one and changed in frm_rodo_cel_select, which saves it
    /// through pSysRodo as the contractors list does; deleted through pSysRodo_del.
    /// </summary>
    public class frm_rodo_lista : FormListaSiatka
    {
        public frm_rodo_lista()
            : base("RODO", "rodo_id", () => SytaVo.SQL.Sys.SysRodo.pSysRodo_lst_cel(App.SQLConnection, null, 0, 0, 0, 0))
        {
            Edycja = id =>
            {
                var frm = new frm_rodo_cel_select(Wartosc<long>(dtg_lista, "pracownik_id"), Wartosc<long>(dtg_lista, "kontrahent_id"), Wartosc<long>(dtg_lista, "kontakt_id"), id);
                frm.OkClick += frm.ZapiszEventHandler;
                return App.OknoGlowne.ShowMdiChildForm(frm, this);
            };
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                SytaVo.SQL.Sys.SysRodo.pSysRodo_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["rodo_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>A consent is added for someone: the person of the selected consent.</summary>
        public override EventHandler AddItemClick { get { return Wybrany_id > 0 ? base.AddItemClick : null; } }
    }
}
