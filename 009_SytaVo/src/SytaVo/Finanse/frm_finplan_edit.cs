/*
 * Edits one chart of accounts through the base edit window. Each Pole call binds a control to a
 * column of the row that pFinPlan_lst returns, and Sprawdz allows saving only with a name. Zapisz
 * turns the two chosen months into period ids and passes them to pFinPlan inside the caller's
 * transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// A chart of accounts (name, the months it is in force from and to, whether it is the basic
    /// one), read by pFinPlan_lst and saved by pFinPlan with the periods of the chosen months.
    /// </summary>
    public class frm_finplan_edit : OknoEdycji
    {
        private readonly TextBox txt_nazwa;
        private readonly DateTimePicker dtp_od, dtp_do;
        private readonly CheckBox chb_podstawowy;

        public long Plan_id { get { return Id; } }

        /// <summary>
        /// A positive plan_id opens an existing plan with the edit title; zero or less gives the
        /// new-plan title.
        /// </summary>
        public frm_finplan_edit(long plan_id) : base(plan_id > 0 ? "Plan kont - edycja" : "Plan kont - nowy", plan_id)
        {
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            dtp_od = Pole("Obowiązuje od:", "okres_od", new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM" });
            dtp_do = Pole("Obowiązuje do:", "okres_do", new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM" });
            chb_podstawowy = Pole("Podstawowy:", "podstawowy", new CheckBox());
            // The default range spans twelve months from the start of the current period, so a
            // start in January gives an end in December.
            dtp_od.Value = App.OkresBierzacy.Okres_od;
            dtp_do.Value = App.OkresBierzacy.Okres_od.AddMonths(11);
        }

        protected override DataTable Lista()
        {
            return FinPlan.pFinPlan_lst(App.SQLConnection, Id);
        }

        protected override bool Sprawdz()
        {
            return Wymagane(txt_nazwa, "Nazwa");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // Date drops the time of day before the period lookup, and both lookups share the
            // save's transaction.
            long okres_id_od = SQL.Okres.GetOkres(App.SQLConnection, tran, dtp_od.Value.Date, false).Okres_id;
            long okres_id_do = SQL.Okres.GetOkres(App.SQLConnection, tran, dtp_do.Value.Date, false).Okres_id;
            // Id is passed by ref, so an id the procedure writes back becomes Plan_id.
            FinPlanEdit.pFinPlan(App.SQLConnection, tran, ref Id, txt_nazwa.Text.Trim(), okres_id_od, okres_id_do, chb_podstawowy.Checked, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
