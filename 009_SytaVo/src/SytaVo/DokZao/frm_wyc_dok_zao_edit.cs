using System;
using System.Data;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZao
{
    /// <summary>
    /// A quotation with its lines (pDokZaoWyc_lst_poz), opened from the quotation list and by the
    /// main window's handlers of the kind; the list reloads the quotation of ZaoWyc_id when it closes.
    /// Outside preview a line is added or edited in frm_wyc_dok_zao_poz_edit with the quotation's
    /// currency, rate, buyer and date (pDokZaoWyc_lst); the header editor is in no file.
    /// </summary>
    public class frm_wyc_dok_zao_edit : FormListaSiatka
    {
        public long ZaoWyc_id { get; private set; }

        public frm_wyc_dok_zao_edit(long zaowyc_id, bool czy_podglad)
            : base("Wycena" + (czy_podglad ? " - podgląd" : ""), "zaowyc_poz_id", () => SQL.DokZaoWyc.pDokZaoWyc_lst_poz(App.SQLConnection, null, 0, new DDane(zaowyc_id, "")))
        {
            ZaoWyc_id = zaowyc_id;
            DokTyp = Obiekt.DokZaoRoboczo;
            if (!czy_podglad && zaowyc_id > 0)
                Edycja = Pozycja;
        }

        private frm_wyc_dok_zao_poz_edit Pozycja(long zaowyc_poz_id)
        {
            DataTable dt = SQL.DokZaoWyc.pDokZaoWyc_lst(App.SQLConnection, null, ZaoWyc_id);
            if (dt.Rows.Count != 1)
                return null;
            DataRow r = dt.Rows[0];
            Func<string, long> l = k => dt.Columns.Contains(k) && r[k] != DBNull.Value ? Convert.ToInt64(r[k]) : 0;
            var okno = new frm_wyc_dok_zao_poz_edit(zaowyc_poz_id, 0, ZaoWyc_id, (short)(dtg_lista.Rows.Count + 1),
                dt.Columns.Contains("czy_brutto") && r["czy_brutto"] is bool && (bool)r["czy_brutto"],
                l("waluta_id"), dt.Columns.Contains("waluta_kod") ? Convert.ToString(r["waluta_kod"]) : "", l("kurs_id"),
                dt.Columns.Contains("kurs") && r["kurs"] != DBNull.Value ? Convert.ToDecimal(r["kurs"]) : 1m,
                l("kontrahent_id"), dt.Columns.Contains("data") && r["data"] is DateTime ? (DateTime)r["data"] : DateTime.Today);
            return App.OknoGlowne.ShowMdiChildForm(okno, this);
        }
    }
}
