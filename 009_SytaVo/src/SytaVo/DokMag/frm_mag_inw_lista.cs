/*
 * Shows the inventories in the upper grid, and selecting one reloads its lines in the lower grid
 * and refreshes the menu. The host reads each menu property again after such a change. A property
 * returns a handler only when the row it needs is selected, otherwise null, and the handler
 * captures the ids read at that moment. Changes run through Wykonaj, which repeats a procedure
 * until no question is left and then reloads the list. The editors reload their grid only when
 * closed with OK. Every list and printout call uses the same fixed valuation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.DokMag
{
    /// <summary>
    /// The list of stock inventories (main menu: inventory): the inventories above, the lines of
    /// the chosen one below. Opens the inventory and line editors, closes an inventory or undoes
    /// the closing, deletes, and prints the count sheets and the settlement (WdrDokMagInw).
    /// </summary>
    public class frm_mag_inw_lista : FormList
    {
        /// <summary>
        /// Passed unchanged to the inventory list, the line list and all three printouts.
        /// </summary>
        private const long wycena_id = 1;

        private readonly DataGridView dtg_lista;
        private readonly DataGridView dtg_poz;

        /// <summary>
        /// Whether the product picker of a line (MagInwTowarSelector) reads the stock anew; set
        /// with every reload of the list, cleared by the picker once it has read it.
        /// </summary>
        public bool Czy_odswiez { get; set; } = true;

        public frm_mag_inw_lista()
        {
            Text = "Inwentaryzacje";
            dtg_lista = Siatka();
            dtg_poz = Siatka();
            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(dtg_lista);
            split.Panel2.Controls.Add(dtg_poz);
            Controls.Add(split);
            ClientSize = new Size(800, 500);
            // The lines are reloaded before the menu is refreshed, so items that depend on the
            // lines see the new inventory's lines.
            dtg_lista.SelectionChanged += delegate { dtg_poz_load(); OnTopMenuItemsChanged(); };
            dtg_poz.SelectionChanged += delegate { OnTopMenuItemsChanged(); };
            // A RowIndex of -1 is the header row, so a double-click there is ignored.
            dtg_lista.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Edytuj(false); };
            dtg_poz.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) EdytujPoz(Wybrany(dtg_poz, "maginw_poz_id"), false); };
        }

        private static DataGridView Siatka()
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = true
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets pending window messages, such as the first paint, be handled before the list
            // load runs.
            Application.DoEvents();
            dtg_lista_load();
        }

        #region Menu

        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(); }; } }

        public override EventHandler AddItemClick { get { return delegate { Edytuj(true); }; } }

        public override string AddPodItemText { get { return "Dodaj pozycję"; } }

        public override EventHandler AddPodItemClick
        {
            // Adding a line needs a selected inventory, because EdytujPoz takes the inventory id,
            // warehouse and stock flag from that row.
            get { return Wybrany(dtg_lista, "maginw_id") > 0 ? delegate { EdytujPoz(0, false); } : (EventHandler)null; }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                // The grid that has the focus decides whether a line or the inventory is meant.
                if (dtg_poz.Focused && Wybrany(dtg_poz, "maginw_poz_id") > 0) return delegate { EdytujPoz(Wybrany(dtg_poz, "maginw_poz_id"), false); };
                // If the line grid does not have focus, or no line is selected, the command falls
                // back to the selected inventory.
                return Wybrany(dtg_lista, "maginw_id") > 0 ? delegate { Edytuj(false); } : (EventHandler)null;
            }
        }

        public override EventHandler PreViewItemClick
        {
            get
            {
                if (dtg_poz.Focused && Wybrany(dtg_poz, "maginw_poz_id") > 0) return delegate { EdytujPoz(Wybrany(dtg_poz, "maginw_poz_id"), true); };
                return Wybrany(dtg_lista, "maginw_id") > 0 ? delegate { Podglad(); } : (EventHandler)null;
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                // Both ids are read when the menu asks for the handler, not when it is clicked.
                // The delegates below use these captured values.
                long maginw_id = Wybrany(dtg_lista, "maginw_id");
                long maginw_poz_id = Wybrany(dtg_poz, "maginw_poz_id");
                if (dtg_poz.Focused && maginw_poz_id > 0)
                    return delegate
                    {
                        if (MessageBox.Show(this, "Czy usunąć pozycję inwentaryzacji ?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            Wykonaj("usuwania", (SqlTransaction t, short tryb, ref short blad, ref string info) => MagInw.pMagInwPoz_del(App.SQLConnection, t, tryb, maginw_id, maginw_poz_id, ref blad, ref info));
                    };
                if (maginw_id <= 0) return null;
                // The symbol is read now so that it appears in the question and is passed to the
                // delete procedure.
                string symbol = dtg_lista.SelectedRows[0].Cells["symbol"].Value.ToString();
                return delegate
                {
                    if (MessageBox.Show(this, "Czy usunąć inwentaryzację " + symbol + " ?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Wykonaj("usuwania", (SqlTransaction t, short tryb, ref short blad, ref string info) => MagInw.pMagInw_del(App.SQLConnection, t, tryb, maginw_id, symbol, PS_Usr.Nazwa, ref blad, ref info));
                };
            }
        }

        public override bool CanClose { get { return true; } }

        public override EventHandler CloseItemClick
        {
            get
            {
                long maginw_id = Wybrany(dtg_lista, "maginw_id");
                if (maginw_id <= 0) return null;
                // Closing passes the user name, while undoing a close also passes the user id.
                // Both go through Wykonaj, so a question from the procedure can lead to another
                // run.
                return delegate { Wykonaj("zamykania", (SqlTransaction t, short tryb, ref short blad, ref string info) => MagInw.pMagInw_close(App.SQLConnection, t, tryb, maginw_id, PS_Usr.Nazwa, ref blad, ref info)); };
            }
        }

        public override EventHandler CloseUndoItemClick
        {
            get
            {
                long maginw_id = Wybrany(dtg_lista, "maginw_id");
                if (maginw_id <= 0) return null;
                return delegate { Wykonaj("wycofania zamknięcia", (SqlTransaction t, short tryb, ref short blad, ref string info) => MagInw.pMagInw_close_undo(App.SQLConnection, t, tryb, maginw_id, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info)); };
            }
        }

        public override EventHandler PrintItemClick
        {
            get
            {
                long maginw_id = Wybrany(dtg_lista, "maginw_id");
                if (maginw_id <= 0) return null;
                // The print handler builds a new menu on every click and shows it at the mouse
                // position.
                return delegate (object sender, EventArgs e)
                {
                    var menu = new ContextMenuStrip();
                    menu.Items.Add("Arkusz spisowy", null, delegate { new WdrDokMagInw(this, maginw_id, wycena_id, false, WdrDokMagInw.RaportType.Arkusz).Show(); });
                    menu.Items.Add("Arkusz spisowy wartościowo", null, delegate { new WdrDokMagInw(this, maginw_id, wycena_id, false, WdrDokMagInw.RaportType.ArkuszWartosciowo).Show(); });
                    menu.Items.Add("Rozliczenie inwentaryzacji", null, delegate { new WdrDokMagInw(this, maginw_id, wycena_id, false, WdrDokMagInw.RaportType.Rozliczenie).Show(); });
                    menu.Show(Cursor.Position);
                };
            }
        }

        #endregion

        /// <summary>
        /// Returns 0 when the grid has no single selected row, lacks the column, or holds a value
        /// that is not a long. For example, a DBNull value or an int 5 both give 0.
        /// </summary>
        private static long Wybrany(DataGridView dtg, string kolumna)
        {
            if (dtg.SelectedRows.Count != 1 || !dtg.Columns.Contains(kolumna)) return 0;
            object id = dtg.SelectedRows[0].Cells[kolumna].Value;
            return id is long ? (long)id : 0;
        }

        private void Edytuj(bool nowa)
        {
            // A new inventory opens the editor with id 0.
            var f = App.OknoGlowne.ShowMdiChildForm(new frm_mag_inw_edit(nowa ? 0 : Wybrany(dtg_lista, "maginw_id"), false), this);
            // The list is reloaded only after an OK close, and only if this form is still open.
            f.FormClosed += delegate { if (!IsDisposed && f.DialogResult == DialogResult.OK) dtg_lista_load(); };
        }

        private void Podglad()
        {
            App.OknoGlowne.ShowMdiChildForm(new frm_mag_inw_edit(Wybrany(dtg_lista, "maginw_id"), true), this);
        }

        private void EdytujPoz(long maginw_poz_id, bool czy_podglad)
        {
            // Assumes an inventory row is selected. The menu paths check for one before calling
            // here.
            DataGridViewRow row = dtg_lista.SelectedRows[0];
            // The direct casts require the cells to hold a long, a long and a bool, or they throw.
            var f = App.OknoGlowne.ShowMdiChildForm(new frm_mag_inw_poz_edit((long)row.Cells["maginw_id"].Value, (long)row.Cells["magazyn_id"].Value, maginw_poz_id,
                false, czy_podglad, (bool)row.Cells["czy_stan_edit"].Value), this);
            f.FormClosed += delegate { if (!IsDisposed && f.DialogResult == DialogResult.OK) dtg_poz_load(); };
        }

        private void dtg_lista_load()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                dtg_lista.DataSource = MagInw.pMagInw_lst(App.SQLConnection, null, 0, 0, wycena_id, null, null, 0, 0, "", null, null, null);
                Ukryj(dtg_lista);
                // Each reload of the list tells the line product picker to read the stock again.
                Czy_odswiez = true;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void dtg_poz_load()
        {
            long maginw_id = Wybrany(dtg_lista, "maginw_id");
            if (maginw_id <= 0)
            {
                // With no inventory selected, the line grid is emptied.
                dtg_poz.DataSource = null;
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                dtg_poz.DataSource = MagInw.pMagInw_lst_poz(App.SQLConnection, null, maginw_id, 0, wycena_id, true, null, null, null);
                Ukryj(dtg_poz);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// The ids are kept in the grid for the commands but not shown.
        /// </summary>
        private static void Ukryj(DataGridView dtg)
        {
            foreach (DataGridViewColumn c in dtg.Columns)
                c.Visible = !c.Name.EndsWith("_id");
        }

        /// <summary>
        /// tryb goes in, and the status and message come back through blad and info.
        /// </summary>
        private delegate void Operacja(SqlTransaction t, short tryb, ref short blad, ref string info);

        /// <summary>
        /// Runs a procedure of the inventory as the editors do: a status at or below -255 or in
        /// (-200, -100] is an error, one in (-255, -200] a question whose answer runs it again in
        /// the mode that it names; the rest is committed, with the message as information.
        /// </summary>
        private void Wykonaj(string czego, Operacja operacja)
        {
            // Worked example: the first pass runs with tryb 0. A status of -210 is rolled back and
            // asked about. Yes runs the procedure again with tryb -210, and No runs it again with
            // tryb 210. A status of -150 or -300 is an error, and a status of 0 is committed.
            SqlTransaction tran = null;
            short tryb = 0;
            try
            {
                do
                {
                    // Preset to -255, so a procedure that never sets the status counts as an
                    // error.
                    short blad = -255;
                    string info = "";
                    Cursor = Cursors.WaitCursor;
                    tran = App.SQLConnection.BeginTransaction();
                    operacja(tran, tryb, ref blad, ref info);
                    Cursor = Cursors.Default;
                    // tryb is cleared before the status is checked, so only a question leads to
                    // another pass.
                    tryb = 0;
                    if (blad <= -255 || (blad > -200 && blad <= -100))
                    {
                        tran.Rollback();
                        MessageBox.Show(this, string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas " + czego + " !" : info, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (blad <= -200)
                    {
                        tran.Rollback();
                        DialogResult dr = MessageBox.Show(this, info, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        // -blad fits in a short because blad is above -255 here.
                        tryb = dr == DialogResult.Yes ? blad : (short)-blad;
                    }
                    else
                    {
                        tran.Commit();
                        if (!string.IsNullOrEmpty(info)) MessageBox.Show(this, info, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                } while (tryb != 0);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // The rollback can fail on its own. That failure is ignored so the original error
                // is the one reported.
                try { tran?.Rollback(); }
                catch (Exception) { }
                App.OnError(this, czego, ex);
            }
            // The list is reloaded after every outcome, including errors and cancelled questions.
            dtg_lista_load();
        }
    }
}
