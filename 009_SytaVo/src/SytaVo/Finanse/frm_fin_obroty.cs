/*
 * Lets the user pick a chart of accounts, a month range, a level, an account range and whether to
 * include working entries. From these it loads turnover into a read-only grid or opens a printout
 * with the same choices. OnShown fills the plan list and sets both months to the start of the
 * current period. The Pokaż button and the refresh action both call dtg_lista_load, and printing
 * is offered only once a plan is selected. The grid and the printout each turn the picked dates
 * into periods through SQL.Okres.GetOkres.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;
using ZenriBex;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Turnover and balances of the accounts of a plan (rFinObroty) for a range of periods, shown
    /// in a grid and printed through WdrFinObroty with the same options.
    /// </summary>
    public class frm_fin_obroty : Controls.FormList
    {
        private readonly ComboBox cmb_plan = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(50, 8), Width = 200 };
        /// <summary>
        /// Only year and month are shown, but the whole date is what GetOkres uses to find the
        /// period.
        /// </summary>
        private readonly DateTimePicker dtp_od = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM", Location = new Point(300, 8), Width = 80 };
        private readonly DateTimePicker dtp_do = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM", Location = new Point(410, 8), Width = 80 };
        /// <summary>
        /// The level, 0 to 20, is cast to int and sent as it is to rFinObroty and to the printout.
        /// </summary>
        private readonly NumericUpDown num_poziom = new NumericUpDown { Minimum = 0, Maximum = 20, Location = new Point(550, 8), Width = 50 };
        private readonly TextBox txt_konto_od = new TextBox { Location = new Point(50, 38), Width = 120 };
        private readonly TextBox txt_konto_do = new TextBox { Location = new Point(200, 38), Width = 120 };
        private readonly CheckBox chb_robocze = new CheckBox { Text = "Z zapisami roboczymi", Location = new Point(340, 38), AutoSize = true };
        private readonly RalberiaGrid dtg_lista = new RalberiaGrid { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public frm_fin_obroty()
        {
            Text = "Obroty i salda kont";
            Size = new Size(800, 500);
            var pnl = new Panel { Dock = DockStyle.Top, Height = 70 };
            var btn_pokaz = new Button { Text = "Pokaż", Location = new Point(620, 36) };
            btn_pokaz.Click += delegate { dtg_lista_load(); };
            pnl.Controls.AddRange(new Control[] { new Label { Text = "Plan:", Location = new Point(8, 11), AutoSize = true }, cmb_plan,
                new Label { Text = "Od:", Location = new Point(270, 11), AutoSize = true }, dtp_od, new Label { Text = "do:", Location = new Point(385, 11), AutoSize = true }, dtp_do,
                new Label { Text = "Poziom:", Location = new Point(500, 11), AutoSize = true }, num_poziom,
                new Label { Text = "Konto:", Location = new Point(8, 41), AutoSize = true }, txt_konto_od, new Label { Text = "do:", Location = new Point(175, 41), AutoSize = true }, txt_konto_do,
                chb_robocze, btn_pokaz });
            Controls.Add(dtg_lista);
            // Adding the panel after the grid lets WinForms dock it first, so the grid fills only
            // the space below it. In the other order the top rows would sit under the panel.
            Controls.Add(pnl);
        }

        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(); }; } }

        /// <summary>
        /// The getter is read each time, so a print action exists only while the combo holds a long
        /// plan id. Before the list is bound, or with no plans, it returns null.
        /// </summary>
        public override EventHandler PrintItemClick { get { return cmb_plan.SelectedValue is long ? (EventHandler)delegate { Drukuj(); } : null; } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // DoEvents lets the form paint before the database calls below run.
            Application.DoEvents();
            try
            {
                // Both pickers get the same start date of the current period, so by default from
                // and to name the same month.
                dtp_od.Value = dtp_do.Value = App.OkresBierzacy.Okres_od;
                cmb_plan.DisplayMember = "nazwa";
                cmb_plan.ValueMember = "plan_id";
                // DisplayMember and ValueMember are set before DataSource so that binding uses
                // those columns from the start. The list is fetched for the current period's id.
                cmb_plan.DataSource = FinPlan.pFinPlanCombo(App.SQLConnection, App.OkresBierzacy.Okres_id);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania planów kont", ex);
            }
        }

        private SQL.Okres Okres(DateTimePicker dtp)
        {
            // Each call goes to the database, so every load and every print looks up both periods
            // afresh.
            return SQL.Okres.GetOkres(App.SQLConnection, null, dtp.Value.Date, false);
        }

        private void dtg_lista_load()
        {
            // Returns quietly until a plan is bound and selected.
            if (!(cmb_plan.SelectedValue is long)) return;
            try
            {
                Cursor = Cursors.WaitCursor;
                // The selected value is passed as an object. Only the first three of the eight
                // flags are true, and the account bounds go as typed, untrimmed.
                DataSet ds = Obroty.rFinObroty(App.SQLConnection, null, cmb_plan.SelectedValue, (int)num_poziom.Value, Okres(dtp_od).Okres_id, Okres(dtp_do).Okres_id,
                    true, true, true, false, false, false, false, false, txt_konto_od.Text, txt_konto_do.Text, chb_robocze.Checked);
                // Only the first table of the returned set is shown.
                dtg_lista.DataSource = ds.Tables[0];
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the error is reported, so the message does not sit
                // under a wait cursor.
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania obrotów", ex);
            }
        }

        private void Drukuj()
        {
            try
            {
                // The periods come from the pickers as they are now, so the printout follows any
                // change made since the last Pokaż.
                SQL.Okres od = Okres(dtp_od), @do = Okres(dtp_do);
                // The cast relies on PrintItemClick offering printing only while SelectedValue is
                // a long.
                var wdr = new WdrFinObroty(this, od.Okres_id, od.Nazwa, @do.Okres_id, @do.Nazwa)
                {
                    Plan_id = (long)cmb_plan.SelectedValue,
                    Plan_nazwa = cmb_plan.Text,
                    Poziom = (int)num_poziom.Value,
                    Konto_od = txt_konto_od.Text,
                    Konto_do = txt_konto_do.Text,
                    CzyRobocze = chb_robocze.Checked
                };
                wdr.Show();
            }
            catch (Exception ex)
            {
                App.OnError(this, "drukowania obrotów", ex);
            }
        }
    }
}
