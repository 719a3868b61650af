/*
 * Shows accruals in the upper grid and, in the lower grid, the postings of the selected accrual. A
 * selection change in the upper grid reloads the lower one. _czy_dek records which grid was
 * entered last, and the add, edit, preview and delete handlers all read it to choose their target.
 * Edit windows open as MDI children, and this form stays disabled until they close; a close with
 * OK reloads both grids. A delete runs in its own transaction, which is rolled back when the
 * procedure's error code is -100 or lower.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo;
using ZenriBex;
using miroTra.SQL.Finanse;

namespace miroTra.Finanse
{
    /// <summary>
    /// Accruals (pFinRmk_lst) with the postings of the chosen one below (pFinRmkDek_lst). Add, edit
    /// and delete act on the grid last entered: frm_fin_rmk_edit / pFinRmk_del for an accrual,
    /// frm_fin_rmk_dek_edit / pFinRmkDek_del for a posting.
    /// </summary>
    public class frm_fin_rmk_lista : SytaVo.Controls.FormList
    {
        private readonly RalberiaGrid dtg_lista = Siatka(DockStyle.Fill);
        private readonly RalberiaGrid dtg_dek = Siatka(DockStyle.Bottom);
        /// <summary>
        /// True after the postings grid was entered, false after the accruals grid. It starts
        /// false, so actions target accruals until the lower grid gets focus.
        /// </summary>
        private bool _czy_dek;

        public frm_fin_rmk_lista()
        {
            Text = "Rozliczenia międzyokresowe kosztów";
            Size = new System.Drawing.Size(800, 500);
            dtg_dek.Height = 160;
            dtg_lista.Enter += delegate { _czy_dek = false; };
            dtg_dek.Enter += delegate { _czy_dek = true; };
            dtg_lista.SelectionChanged += delegate { dtg_dek_load(); };
            // A double-click goes through the EditItemClick getter, so nothing happens when the
            // getter gives null because no row is selected.
            dtg_lista.DoubleClick += delegate { EditItemClick?.Invoke(this, EventArgs.Empty); };
            dtg_dek.DoubleClick += delegate { EditItemClick?.Invoke(this, EventArgs.Empty); };
            Controls.Add(dtg_lista);
            Controls.Add(dtg_dek);
        }

        private static RalberiaGrid Siatka(DockStyle dock)
        {
            return new RalberiaGrid { Dock = dock, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        }

        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(); }; } }

        public override EventHandler AddItemClick
        {
            // An accrual can always be added. A posting can be added only while an accrual is
            // selected, because Edytuj needs that accrual's rmk_id. Edytuj(0) opens an empty
            // editor.
            get { return !_czy_dek ? delegate { Edytuj(0); } : Wybrany(dtg_lista, "rmk_id") > 0 ? (EventHandler)delegate { Edytuj(0); } : null; }
        }

        public override EventHandler EditItemClick
        {
            // The grid and column are chosen from _czy_dek again inside the delegate, so the id is
            // read at click time, not when the menu was built.
            get { return Wybrany(_czy_dek ? dtg_dek : dtg_lista, _czy_dek ? "rmk_dek_id" : "rmk_id") > 0 ? (EventHandler)delegate { Edytuj(Wybrany(_czy_dek ? dtg_dek : dtg_lista, _czy_dek ? "rmk_dek_id" : "rmk_id")); } : null; }
        }

        public override EventHandler PreViewItemClick
        {
            // Preview is offered for accruals only. It opens frm_fin_rmk_edit with true as its
            // second argument, where Edytuj passes false.
            get { return !_czy_dek && Wybrany(dtg_lista, "rmk_id") > 0 ? (EventHandler)delegate { Otworz(new frm_fin_rmk_edit(Wybrany(dtg_lista, "rmk_id"), true)); } : null; }
        }

        public override EventHandler DellItemClick
        {
            get { return Wybrany(_czy_dek ? dtg_dek : dtg_lista, _czy_dek ? "rmk_dek_id" : "rmk_id") > 0 ? (EventHandler)delegate { Usun(); } : null; }
        }

        private static long Wybrany(DataGridView dtg, string kolumna)
        {
            var row = dtg.SelectedRows.Count == 1 ? dtg.SelectedRows[0].DataBoundItem as DataRowView : null;
            // Gives 0 when the selected row count is not exactly one, when the row is not bound to
            // a DataRowView, or when the column is missing. For example, one selected row with
            // rmk_id 12 gives 12.
            return row == null || !row.Row.Table.Columns.Contains(kolumna) ? 0 : Convert.ToInt64(row[kolumna]);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // DoEvents lets the window finish painting before the blocking database read.
            Application.DoEvents();
            dtg_lista_load();
        }

        private void dtg_lista_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                dtg_lista.DataSource = FinRmk.pFinRmk_lst(App.SQLConnection, null, 0);
                if (dtg_lista.Columns.Contains("rmk_id")) dtg_lista.Columns["rmk_id"].Visible = false;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset in both branches, so an error does not leave the wait cursor
                // on.
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rozliczeń", ex);
            }
            // The postings are reloaded even after a failed read; with no accrual selected, that
            // clears the lower grid.
            dtg_dek_load();
        }

        private void dtg_dek_load()
        {
            long rmk_id = Wybrany(dtg_lista, "rmk_id");
            try
            {
                // With no accrual selected, the postings grid is cleared rather than queried.
                dtg_dek.DataSource = rmk_id > 0 ? FinRmkDek.pFinRmkDek_lst(App.SQLConnection, null, rmk_id, 0) : null;
                foreach (string kolumna in new[] { "rmk_id", "rmk_dek_id" })
                    if (dtg_dek.Columns.Contains(kolumna)) dtg_dek.Columns[kolumna].Visible = false;
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania dekretów", ex);
            }
        }

        private void Edytuj(long id)
        {
            if (!_czy_dek)
                Otworz(new frm_fin_rmk_edit(id, false));
            else
            {
                // This assumes an accrual row is selected, which AddItemClick and EditItemClick
                // ensure for postings. The posting date defaults to the accrual's data_dok when it
                // holds a DateTime, and otherwise to App.BierzacaDataDok.
                var row = dtg_lista.SelectedRows[0].DataBoundItem as DataRowView;
                DateTime data = row.Row.Table.Columns.Contains("data_dok") && row["data_dok"] is DateTime ? (DateTime)row["data_dok"] : App.BierzacaDataDok;
                Otworz(new frm_fin_rmk_dek_edit(Wybrany(dtg_lista, "rmk_id"), id, data));
            }
        }

        private void Otworz(Form okno)
        {
            okno = App.OknoGlowne.ShowMdiChildForm(okno, this);
            okno.FormClosed += delegate
            {
                // The form is re-enabled on every close, even a cancelled one, before the OK check
                // decides whether to reload.
                Enabled = true;
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    dtg_lista_load();
            };
            // The close handler is attached before the form is disabled, so a close is never
            // missed.
            Enabled = false;
        }

        private void Usun()
        {
            if (MessageBox.Show(this, _czy_dek ? "Czy usunąć dekret ?" : "Czy usunąć rozliczenie ?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlTransaction transakcja = null;
            try
            {
                // blad starts at -255. If the procedure leaves it unchanged, the check below
                // treats the call as failed and rolls it back.
                short blad = -255;
                string info = "";
                transakcja = App.SQLConnection.BeginTransaction();
                if (_czy_dek)
                    FinRmkDek.pFinRmkDek_del(App.SQLConnection, transakcja, Wybrany(dtg_dek, "rmk_dek_id"), PS_Usr.Nazwa, ref blad, ref info);
                else
                    FinRmk.pFinRmk_del(App.SQLConnection, transakcja, Wybrany(dtg_lista, "rmk_id"), PS_Usr.Nazwa, ref blad, ref info);
                // Example: a code of -100 rolls the transaction back, while -99 is committed.
                if (blad <= -100)
                    transakcja.Rollback();
                else
                    transakcja.Commit();
                // A message is shown when the procedure returned text or failed. A failure with no
                // text gets a generic message, with a stop icon for failures and an information
                // icon otherwise.
                if (!string.IsNullOrEmpty(info) || blad <= -100)
                    MessageBox.Show(this, string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas usuwania !" : info, Text, MessageBoxButtons.OK, blad <= -100 ? MessageBoxIcon.Stop : MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failing rollback is ignored so that the original exception is the one
                // reported.
                if (transakcja != null) try { transakcja.Rollback(); } catch { }
                App.OnError(this, "usuwania", ex);
            }
            // Reached after a success, a failure or an exception alike; only the cancelled
            // question skips the reload.
            dtg_lista_load();
        }
    }
}
