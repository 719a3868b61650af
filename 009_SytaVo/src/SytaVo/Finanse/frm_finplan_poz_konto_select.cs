/*
 * Picks the settlement account for one account. Wczytaj fills the chart list for the current
 * period and preselects the given chart, and Sprawdz needs both a chart and account text. Zapisz
 * resolves that text to an account in the chosen chart and stores the link with pFinKontoR.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;

namespace SytaVo.Finanse
{
    /// <summary>
    /// The choice of the settlement account of an account (frm_finplan_poz_konto): the chart and
    /// the account in it, found by its text (pFinKontoStringDekret) and saved by pFinKontoR.
    /// </summary>
    public class frm_finplan_poz_konto_select : OknoEdycji
    {
        private readonly long _plan_id, _plan_poz_id, _konto_id;
        private readonly ComboBox cmb_plan;
        private readonly TextBox txt_kontoR;

        public long Konto_id { get { return _konto_id; } }

        /// <summary>
        /// The title names the account being linked, and Konto_id returns the konto_id given here
        /// unchanged.
        /// </summary>
        public frm_finplan_poz_konto_select(long plan_id, long plan_poz_id, long konto_id, string konto, long kontoR_id) : base("Konto rozrachunkowe - " + konto)
        {
            _plan_id = plan_id;
            _plan_poz_id = plan_poz_id;
            _konto_id = konto_id;
            cmb_plan = Pole("Plan kont:", "plan_id", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "nazwa", ValueMember = "plan_id" });
            txt_kontoR = Pole("Konto:", "kontoR", new TextBox());
        }

        protected override void Wczytaj()
        {
            cmb_plan.DataSource = FinPlan.pFinPlanCombo(App.SQLConnection, App.OkresBierzacy.Okres_id);
            cmb_plan.SelectedValue = _plan_id;
        }

        protected override bool Sprawdz()
        {
            return Wymagane(cmb_plan, "Plan kont") && Wymagane(txt_kontoR, "Konto");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // The chosen chart may differ from _plan_id, the account's own chart, and both are
            // passed to pFinKontoR.
            long plan = (long)cmb_plan.SelectedValue;
            // The account text is looked up in the chosen chart, and the first returned row is
            // parsed into the settlement account.
            DFinKonto kontoR = DFinKonto.Poz.Parse(FinKonto.GetKontoByKonto(App.SQLConnection, plan, txt_kontoR.Text.Trim()).Rows[0]);
            FinKontoR.pFinKontoR(App.SQLConnection, tran, _plan_id, _plan_poz_id, _konto_id, plan, kontoR, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
