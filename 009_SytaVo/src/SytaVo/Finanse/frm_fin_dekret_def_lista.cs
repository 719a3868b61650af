/*
 * Lists the posting definitions of the chart of accounts picked in the combo box, and reloads the
 * grid when the chart changes or the refresh action runs. The combo is filled once, when the form
 * is first shown. Both copy actions open a child window through Otworz. Otworz disables this list
 * until that child closes, and reloads the grid when the child closed with OK. Printing is offered
 * only while a chart id is selected.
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
    /// Posting definitions of a chart of accounts (rFinDekretDefCopy): the chosen definition's kind
    /// is copied with frm_fin_dekret_def_copy, all definitions from the chart into another with
    /// frm_fin_dekret_def_copy_plan, and the list is printed by WdrFinDekrefDefCopy.
    /// </summary>
    public class frm_fin_dekret_def_lista : Controls.FormList
    {
        private readonly ComboBox cmb_plan = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(50, 8), Width = 250 };
        private readonly RalberiaGrid dtg_lista = new RalberiaGrid { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public frm_fin_dekret_def_lista()
        {
            Text = "Definicje dekretów";
            Size = new Size(800, 500);
            var pnl = new Panel { Dock = DockStyle.Top, Height = 38 };
            var btn_kopiuj = new Button { Text = "Kopiuj", Location = new Point(320, 7) };
            var btn_kopiuj_plan = new Button { Text = "Kopiuj do planu", Location = new Point(400, 7), Width = 110 };
            btn_kopiuj.Click += delegate { Kopiuj(); };
            btn_kopiuj_plan.Click += delegate { KopiujPlan(); };
            // Each change of chart reloads the grid; dtg_lista_load returns at once while
            // SelectedValue is not yet a long.
            cmb_plan.SelectedIndexChanged += delegate { dtg_lista_load(); };
            // Only a right click opens the inherited context menu, at the point that was clicked
            // inside the grid.
            dtg_lista.MouseClick += (s, e) => { if (e.Button == MouseButtons.Right) ShowContextMenu(dtg_lista, e.Location); };
            pnl.Controls.AddRange(new Control[] { new Label { Text = "Plan:", Location = new Point(8, 11), AutoSize = true }, cmb_plan, btn_kopiuj, btn_kopiuj_plan });
            Controls.Add(dtg_lista);
            Controls.Add(pnl);
        }

        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(); }; } }

        public override EventHandler PrintItemClick
        {
            // No handler is returned unless a chart id is selected; the report gets that id and
            // the chart name shown in the combo.
            get { return cmb_plan.SelectedValue is long ? (EventHandler)delegate { new WdrFinDekrefDefCopy(this, (long)cmb_plan.SelectedValue, cmb_plan.Text).Show(); } : null; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pending window messages are handled first, so the form can draw before the query for
            // charts blocks it.
            Application.DoEvents();
            try
            {
                // DisplayMember and ValueMember are set before DataSource, so SelectedValue is a
                // plan_id once the list is bound.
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
            if (!(cmb_plan.SelectedValue is long)) return;
            try
            {
                Cursor = Cursors.WaitCursor;
                dtg_lista.DataSource = FinDekretDef.rFinDekretDefCopy(App.SQLConnection, null, (long)cmb_plan.SelectedValue);
                // The id columns are hidden only if the result set has them, so a missing column
                // does not throw.
                foreach (string kolumna in new[] { "dekret_def_id", "plan_id", "obiekt_id", "zmienna_id" })
                    if (dtg_lista.Columns.Contains(kolumna)) dtg_lista.Columns[kolumna].Visible = false;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania definicji dekretów", ex);
            }
        }

        private void Kopiuj()
        {
            // Only a single selected row bound to a DataRowView counts; otherwise, or if either id
            // column is absent, nothing opens.
            var row = dtg_lista.SelectedRows.Count == 1 ? dtg_lista.SelectedRows[0].DataBoundItem as DataRowView : null;
            if (row == null || !row.Row.Table.Columns.Contains("obiekt_id") || !row.Row.Table.Columns.Contains("zmienna_id")) return;
            // The row's obiekt_id is converted to long and cast to SQL.Obiekt, and sent with the
            // chart and variable id to the copy window.
            Otworz(new frm_fin_dekret_def_copy((long)cmb_plan.SelectedValue, (SQL.Obiekt)Convert.ToInt64(row["obiekt_id"]), Convert.ToInt64(row["zmienna_id"])));
        }

        private void KopiujPlan()
        {
            if (cmb_plan.SelectedValue is long)
                Otworz(new frm_fin_dekret_def_copy_plan((long)cmb_plan.SelectedValue, cmb_plan.Text));
        }

        private void Otworz(Form okno)
        {
            // okno is replaced by the form the main window returns, and the close handler is
            // attached to that form.
            okno = App.OknoGlowne.ShowMdiChildForm(okno, this);
            okno.FormClosed += delegate
            {
                Enabled = true;
                // Any close of the child re-enables this list; the reload happens only for OK and
                // only if this form still exists.
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    dtg_lista_load();
            };
            Enabled = false;
        }
    }
}
