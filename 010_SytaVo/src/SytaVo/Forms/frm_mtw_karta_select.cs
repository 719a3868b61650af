/*
 * Modal picker of fixed asset cards. OnShown loads the list from pMtwKarta_wybor, parses the same
 * table into MtwKarta objects and preselects the row of the card given. Wybierz maps the current
 * row's karta_id back to one of those objects, stores it in SelectedKarta and closes the form with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Forms
{
    /// <summary>
    /// Picks a fixed asset card from pMtwKarta_wybor: a double click or Enter closes it with OK
    /// and SelectedKarta; it opens on the card given.
    /// </summary>
    public class frm_mtw_karta_select : FormList
    {
        private readonly DataGridView dtg_lista = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly long _karta_id;
        /// <summary>
        /// Holds the parsed cards so that Wybierz can return an MtwKarta rather than just a grid
        /// row.
        /// </summary>
        private List<MtwKarta> _karty = new List<MtwKarta>();
        public MtwKarta SelectedKarta { get; private set; }

        public frm_mtw_karta_select(Form owner, long karta_id, long mtwinw_id)
        {
            _karta_id = karta_id;
            Text = "Wybór karty środka trwałego";
            Width = 700;
            Height = 450;
            Controls.Add(dtg_lista);
            // RowIndex -1 is the header row, so a double click there does nothing.
            dtg_lista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Wybierz(); };
            // Setting Handled stops the grid from also moving to the next row when Enter is
            // pressed.
            dtg_lista.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Wybierz(); } };
        }

        /// <summary>
        /// A null card passes id 0 to the main constructor.
        /// </summary>
        public frm_mtw_karta_select(Form owner, MtwKarta karta, long mtwinw_id) : this(owner, karta == null ? 0 : karta.Karta_id, mtwinw_id) { }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                DataTable dt = MtwKarta.pMtwKarta_wybor(App.SQLConnection, null, null, PS_Usr.UsrId);
                _karty = MtwKarta.Parse(dt.CreateDataReader());
                dtg_lista.DataSource = dt;
                foreach (DataGridViewRow r in dtg_lista.Rows)
                    r.Selected = dt.Columns.Contains("karta_id") && Convert.ToInt64(r.Cells["karta_id"].Value) == _karta_id;
            }
            catch (Exception ex)
            {
                // On failure the error is reported and the grid stays empty.
                App.OnError(this, "pobierania kart środków trwałych", ex);
            }
        }

        private void Wybierz()
        {
            if (dtg_lista.CurrentRow == null)
                return;
            long id = Convert.ToInt64(((DataRowView)dtg_lista.CurrentRow.DataBoundItem)["karta_id"]);
            // Find returns null when no parsed card has that id.
            SelectedKarta = _karty.Find(k => k.Karta_id == id);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
