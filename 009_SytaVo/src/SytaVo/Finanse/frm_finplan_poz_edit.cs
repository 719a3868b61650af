/*
 * Edits one account of a chart through the base edit window. Pole binds the symbol, name and flag
 * controls to columns of the row that pFinPlanPoz_lst returns for this plan and account. Sprawdz
 * requires a symbol and a name. Zapisz sends the form, together with the ids and the analytic-add
 * mode fixed at construction, to pFinPlanPoz in the caller's transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// An account of a chart (symbol, name and its kind), read by pFinPlanPoz_lst and saved by
    /// pFinPlanPoz under the parent account the plan window passes, or as an analytic account of it.
    /// </summary>
    public class frm_finplan_poz_edit : OknoEdycji
    {
        /// <summary>
        /// These are stored unchanged from the constructor and only passed through to pFinPlanPoz.
        /// </summary>
        private readonly long? _plan_poz_id_tmp, _plan_poz_id_nad;
        private readonly long _plan_id;
        private readonly bool _czy_analityka_add;
        private readonly TextBox txt_symbol, txt_nazwa;
        private readonly CheckBox chb_analityka, chb_rozrach, chb_waluta, chb_pozabilans, chb_wynikowe, chb_aktywny;

        public long Plan_id { get { return _plan_id; } }
        public long Plan_poz_id { get { return Id; } }

        public frm_finplan_poz_edit(long plan_poz_id, long? plan_poz_id_tmp, long? plan_poz_id_nad, long plan_id, bool czy_analityka_add)
            : base(plan_poz_id > 0 ? "Konto - edycja" : "Konto - nowe", plan_poz_id)
        {
            _plan_poz_id_tmp = plan_poz_id_tmp;
            _plan_poz_id_nad = plan_poz_id_nad;
            _plan_id = plan_id;
            _czy_analityka_add = czy_analityka_add;
            txt_symbol = Pole("Symbol:", "symbol", new TextBox());
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            // Opening in analytic-add mode pre-ticks the analytic flag, and new accounts start
            // active.
            chb_analityka = Pole("Analityka:", "czy_analityka", new CheckBox { Checked = czy_analityka_add });
            chb_rozrach = Pole("Rozrachunkowe:", "czy_rozrach", new CheckBox());
            chb_waluta = Pole("Walutowe:", "czy_waluta", new CheckBox());
            chb_pozabilans = Pole("Pozabilansowe:", "czy_pozabilans", new CheckBox());
            chb_wynikowe = Pole("Wynikowe:", "czy_wynikowe", new CheckBox());
            chb_aktywny = Pole("Aktywne:", "aktywny", new CheckBox { Checked = true });
        }

        protected override DataTable Lista()
        {
            return FinPlanPoz.pFinPlanPoz_lst(App.SQLConnection, _plan_id, Id);
        }

        protected override bool Sprawdz()
        {
            // && stops at the first failure, so a missing symbol is reported before the name is
            // checked.
            return Wymagane(txt_symbol, "Symbol") && Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // Both _czy_analityka_add and the analytic checkbox are sent, so the procedure gets
            // the mode the window was opened in as well as the flag the user left. The text fields
            // are trimmed, and Id goes by ref so a new account's id can come back as Plan_poz_id.
            FinPlanPozEdit.pFinPlanPoz(App.SQLConnection, tran, ref Id, _plan_poz_id_tmp, _plan_poz_id_nad, _plan_id, _czy_analityka_add,
                txt_symbol.Text.Trim(), txt_nazwa.Text.Trim(), chb_analityka.Checked, chb_rozrach.Checked, chb_waluta.Checked, chb_pozabilans.Checked,
                chb_wynikowe.Checked, chb_aktywny.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
