/*
 * Shows the print assignments for one object, document kind and print type, and serves the host's
 * refresh, add, edit and delete actions. The list loads after the window is shown, after every
 * delete attempt, and after an edit that closes with OK. The edit and delete handlers are built
 * from the selected row's key each time they are read, and they are null while no single row is
 * selected.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.WdrDok
{
    /// <summary>
    /// Wydruki przypisane do rodzaju dokumentu (obiekt, rodzaj, typ wydruku): dodanie, edycja
    /// i usunięcie przypisania (frm_wdrdokobiekt_edit, pWdrDokObiekt_del).
    /// </summary>
    public class frm_wdrdokobiekt_lista : FormList
    {
        private readonly SQL.Obiekt _obiekt;
        private readonly long _rodzaj_id;
        private readonly eBiznesRaport.TypEnum _typ;
        private readonly RalberiaGrid dtg_lista = new RalberiaGrid();

        public frm_wdrdokobiekt_lista(SQL.Obiekt obiekt, long rodzaj_id, eBiznesRaport.TypEnum typ)
        {
            _obiekt = obiekt;
            _rodzaj_id = rodzaj_id;
            _typ = typ;
            Text = "Wydruki dokumentu";
            Size = new System.Drawing.Size(700, 400);
            dtg_lista.Dock = DockStyle.Fill;
            dtg_lista.ReadOnly = true;
            dtg_lista.AllowUserToAddRows = false;
            dtg_lista.MultiSelect = false;
            dtg_lista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Double-click goes through EditItemClick, so it does nothing unless exactly one bound
            // row is selected.
            dtg_lista.DoubleClick += delegate { if (EditItemClick != null) EditItemClick(this, EventArgs.Empty); };
            Controls.Add(dtg_lista);
        }

        public override EventHandler RefreshItemClick
        {
            get { return delegate { dtg_lista_load(); }; }
        }

        public override EventHandler AddItemClick
        {
            get { return delegate { Edytuj(0); }; }
        }

        public override EventHandler EditItemClick
        {
            // Wybrany is 0 when nothing usable is selected, so the handler is null instead of
            // editing id 0. Id 0 would mean a new assignment.
            get { return Wybrany > 0 ? (EventHandler)delegate { Edytuj(Wybrany); } : null; }
        }

        public override EventHandler DellItemClick
        {
            get { return Wybrany > 0 ? (EventHandler)delegate { Usun(Wybrany); } : null; }
        }

        private long Wybrany
        {
            get
            {
                // No selected row, or a row not bound to a DataRowView, gives 0. The edit and
                // delete handlers treat 0 as no selection.
                var row = dtg_lista.SelectedRows.Count == 1 ? dtg_lista.SelectedRows[0].DataBoundItem as DataRowView : null;
                return row == null ? 0 : Convert.ToInt64(row["wdrdokobiekt_id"]);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pending window messages, such as painting the window that has just been shown, are
            // handled before the read blocks the UI thread.
            Application.DoEvents();
            dtg_lista_load();
        }

        private void dtg_lista_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                dtg_lista.DataSource = SQL.WdrDokObiekt.pWdrDokObiekt_lst(App.SQLConnection, null, 0, (long)_obiekt, _rodzaj_id, (long)_typ);
                // The key column is hidden only when the result has it. It stays in the bound
                // rows, because Wybrany reads it from there.
                if (dtg_lista.Columns.Contains("wdrdokobiekt_id"))
                    dtg_lista.Columns["wdrdokobiekt_id"].Visible = false;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania wydruków", ex);
            }
        }

        private void Edytuj(long wdrdokobiekt_id)
        {
            // This window is disabled while the editor is open and enabled again when the editor
            // closes. The list is reloaded only if this window still exists and the editor closed
            // with OK.
            var okno = App.OknoGlowne.ShowMdiChildForm(new frm_wdrdokobiekt_edit(wdrdokobiekt_id, _obiekt, _rodzaj_id, _typ), this);
            okno.FormClosed += delegate
            {
                Enabled = true;
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    dtg_lista_load();
            };
            Enabled = false;
        }

        private void Usun(long wdrdokobiekt_id)
        {
            if (MessageBox.Show(this, "Czy usunąć przypisanie wydruku ?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlTransaction transakcja = null;
            try
            {
                short blad = 0;
                string info = "";
                transakcja = App.SQLConnection.BeginTransaction();
                SQL.WdrDokObiekt.pWdrDokObiekt_del(App.SQLConnection, transakcja, wdrdokobiekt_id, PS_Usr.Nazwa, ref blad, ref info);
                // A value of blad below -100 means failure: info is shown with a stop icon and the
                // delete is rolled back. For example, -101 rolls back, while -100 or 0 commits,
                // and any info is shown as information.
                if (!string.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, Text, MessageBoxButtons.OK, blad < -100 ? MessageBoxIcon.Stop : MessageBoxIcon.Information);
                if (blad < -100)
                    transakcja.Rollback();
                else
                    transakcja.Commit();
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed, so the exception that is reported is the one from
                // the delete.
                if (transakcja != null) try { transakcja.Rollback(); } catch { }
                App.OnError(this, "usuwania", ex);
            }
            // Runs after success, after a refused delete and after an exception. It does not run
            // when the user answers No.
            dtg_lista_load();
        }
    }
}
