/*
 * A dialog that lists the stock batches of one product in one warehouse for a sales document line,
 * and lets the user type how much to take from each batch. The constructor only stores the ids and
 * builds the grid and the buttons. OnShown loads the batch table into _tabela, and the grid edits
 * that table directly; Pozycje reads it back. OK commits the pending cell edit and raises OkClick
 * so a handler can cancel, and only then closes with DialogResult.OK; Anuluj closes without
 * setting it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL.Typy;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// Partie towaru w magazynie dla pozycji dokumentu sprzedaży (pDokSprPozP_lst_partia), z
    /// ilościami już wybranymi; OkClick pozwala wołającemu odrzucić wybór.
    /// </summary>
    public class frm_partia_select : FormList
    {
        /// <summary>
        /// Adding and deleting rows are switched off, so the user can only change values of the
        /// batches that were loaded.
        /// </summary>
        private readonly DataGridView dtg_lista = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private readonly long _dok_id, _dok_poz_id, _towar_id, _magazyn_id;
        private readonly DDokPozP _partie;
        /// <summary>
        /// Stays null until OnShown loads it, and stays null if the load throws; Pozycje then
        /// returns an empty list.
        /// </summary>
        private DataTable _tabela;

        /// <summary>
        /// Raised by OK with a fresh CancelEventArgs; a handler that sets Cancel keeps the dialog
        /// open and leaves DialogResult unset.
        /// </summary>
        public event CancelEventHandler OkClick;

        /// <summary>
        /// Partie z ilością większą od zera.
        /// </summary>
        public List<Partia> Pozycje
        {
            // Rows are parsed from the table as the grid left it; with quantities 2, 0 and 5, only
            // the batches holding 2 and 5 are returned.
            get { return _tabela == null ? new List<Partia>() : Partia.Parse(_tabela).Where(p => p.Ilosc > 0).ToList(); }
        }

        public frm_partia_select(long dok_id, long dok_poz_id, long towar_id, long magazyn_id, DDokPozP partie, Control kontrolka)
        {
            _dok_id = dok_id;
            _dok_poz_id = dok_poz_id;
            _towar_id = towar_id;
            _magazyn_id = magazyn_id;
            _partie = partie;
            Text = "Partie towaru";
            Width = 600;
            Height = 360;
            // With a control given, the dialog opens just under it: the control's bottom-left
            // corner is converted to screen coordinates.
            if (kontrolka != null)
            {
                StartPosition = FormStartPosition.Manual;
                Location = kontrolka.PointToScreen(new Point(0, kontrolka.Height));
            }
            Button btn_ok = new Button { Text = "OK", Dock = DockStyle.Right };
            Button btn_anuluj = new Button { Text = "Anuluj", Dock = DockStyle.Right };
            btn_ok.Click += btn_ok_Click;
            btn_anuluj.Click += (s, e) => Close();
            Panel pan = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            pan.Controls.Add(btn_ok);
            pan.Controls.Add(btn_anuluj);
            Controls.Add(dtg_lista);
            Controls.Add(pan);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Cursor = Cursors.WaitCursor;
                // The batch table is fetched here rather than in the constructor, so a slow query
                // runs while the window is already visible under the wait cursor.
                _tabela = SQL.DokSpr.pDokSprPozP_lst_partia(App.SQLConnection, null, _dok_id, _dok_poz_id, _magazyn_id, _towar_id, _partie);
                dtg_lista.DataSource = _tabela;
                // Only the quantity taken from a batch is edited.
                foreach (DataGridViewColumn kolumna in dtg_lista.Columns)
                    kolumna.ReadOnly = kolumna.DataPropertyName != "ilosc";
                // The cursor is reset on both the success and the error path, so a failed load
                // does not leave the wait cursor showing.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania partii towaru", ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Commits the cell still being typed into the bound table before OkClick handlers read
            // Pozycje; without it the last typed quantity could be missed.
            dtg_lista.EndEdit();
            CancelEventArgs args = new CancelEventArgs();
            OkClick?.Invoke(this, args);
            if (args.Cancel)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
