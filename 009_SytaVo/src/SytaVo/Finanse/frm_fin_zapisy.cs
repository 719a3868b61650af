/*
 * Lists ledger entries of a chosen plan between two posting dates, optionally within an account
 * range. The list can cover the Wn side, the Ma side or both, and can include working entries.
 * OnShown sets the dates to the current period and fills the plan list. Pokaż and refresh both
 * reload the grid, and printing is offered only while the grid has rows. The printout gets the
 * filter values as captions and, as its data, the findokpoz_id of each row the grid holds.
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
    /// Ledger entries of a plan (pFinZapisy_lst) narrowed by the posting dates, the accounts and
    /// the kind of entry; the entries shown are printed through WdrFinZapisy.
    /// </summary>
    public class frm_fin_zapisy : Controls.FormList
    {
        private readonly ComboBox cmb_plan = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(50, 8), Width = 200 };
        private readonly DateTimePicker dtp_od = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(320, 8), Width = 100 };
        private readonly DateTimePicker dtp_do = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(450, 8), Width = 100 };
        private readonly TextBox txt_konto_od = new TextBox { Location = new Point(50, 38), Width = 120 };
        private readonly TextBox txt_konto_do = new TextBox { Location = new Point(200, 38), Width = 120 };
        /// <summary>
        /// Both sides start checked, so by default entries of both Wn and Ma are listed.
        /// </summary>
        private readonly CheckBox chb_wn = new CheckBox { Text = "Wn", Checked = true, Location = new Point(330, 40), AutoSize = true };
        private readonly CheckBox chb_ma = new CheckBox { Text = "Ma", Checked = true, Location = new Point(380, 40), AutoSize = true };
        private readonly CheckBox chb_robocze = new CheckBox { Text = "Robocze", Location = new Point(430, 40), AutoSize = true };
        private readonly RalberiaGrid dtg_lista = new RalberiaGrid { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public frm_fin_zapisy()
        {
            Text = "Zapisy księgowe";
            Size = new Size(800, 500);
            var pnl = new Panel { Dock = DockStyle.Top, Height = 70 };
            var btn_pokaz = new Button { Text = "Pokaż", Location = new Point(560, 36) };
            btn_pokaz.Click += delegate { dtg_lista_load(); };
            pnl.Controls.AddRange(new Control[] { new Label { Text = "Plan:", Location = new Point(8, 11), AutoSize = true }, cmb_plan,
                new Label { Text = "Data ksi.:", Location = new Point(260, 11), AutoSize = true }, dtp_od, new Label { Text = "do:", Location = new Point(425, 11), AutoSize = true }, dtp_do,
                new Label { Text = "Konto:", Location = new Point(8, 41), AutoSize = true }, txt_konto_od, new Label { Text = "do:", Location = new Point(175, 41), AutoSize = true }, txt_konto_do,
                chb_wn, chb_ma, chb_robocze, btn_pokaz });
            Controls.Add(dtg_lista);
            Controls.Add(pnl);
        }

        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(); }; } }

        /// <summary>
        /// Read each time, so printing is offered only after a load has put rows in the grid.
        /// AllowUserToAddRows is off, so no blank new row is counted.
        /// </summary>
        public override EventHandler PrintItemClick { get { return dtg_lista.Rows.Count > 0 ? (EventHandler)delegate { Drukuj(); } : null; } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            try
            {
                // The default range spans the whole current period, from its start date to its end
                // date.
                dtp_od.Value = App.OkresBierzacy.Okres_od;
                dtp_do.Value = App.OkresBierzacy.Okres_do;
                cmb_plan.DisplayMember = "nazwa";
                cmb_plan.ValueMember = "plan_id";
                cmb_plan.DataSource = FinPlan.pFinPlanCombo(App.SQLConnection, App.OkresBierzacy.Okres_id);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania planów kont", ex);
            }
        }

        private void dtg_lista_load()
        {
            // Returns quietly until a plan is bound and selected, which also makes the long cast
            // below sound.
            if (!(cmb_plan.SelectedValue is long)) return;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Both dates are cut to midnight, and the account bounds are sent as typed,
                // untrimmed.
                dtg_lista.DataSource = FinZapisy.pFinZapisy_lst(App.SQLConnection, null, (long)cmb_plan.SelectedValue, dtp_od.Value.Date, dtp_do.Value.Date,
                    null, null, null, null, txt_konto_od.Text, txt_konto_do.Text, chb_wn.Checked, chb_ma.Checked, chb_robocze.Checked, null, 0, 0);
                // findokpoz_id stays in the bound table for printing but is hidden from view. The
                // check avoids an exception when the result has no such column.
                if (dtg_lista.Columns.Contains("findokpoz_id"))
                    dtg_lista.Columns["findokpoz_id"].Visible = false;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania zapisów", ex);
            }
        }

        private void Drukuj()
        {
            // Captions take the filters from the controls as they are now. These can differ from
            // the last load if the user changed them without pressing Pokaż, while the rows
            // printed come from the grid.
            var wdr = new WdrFinZapisy(this)
            {
                Plan_kont = cmb_plan.Text,
                Data_ksi_od = dtp_od.Value.Date,
                Data_ksi_do = dtp_do.Value.Date,
                Konto_od = txt_konto_od.Text,
                Konto_do = txt_konto_do.Text,
                Zapis_wn = chb_wn.Checked ? "Tak" : "Nie",
                Zapis_ma = chb_ma.Checked ? "Tak" : "Nie",
                Czy_robocze = chb_robocze.Checked ? "Tak" : "Nie"
            };
            // Each row's bound DataRowView supplies the entry id, and rows without one are
            // skipped.
            foreach (DataGridViewRow row in dtg_lista.Rows)
            {
                var r = row.DataBoundItem as DataRowView;
                if (r != null && r.Row.Table.Columns.Contains("findokpoz_id"))
                    wdr.Dane.Add(new SQL.Typy.DDane.Poz(Convert.ToInt64(r["findokpoz_id"]), ""));
            }
            wdr.Show();
        }
    }
}
