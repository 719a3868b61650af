/*
 * Shows cash-register documents in an upper grid and the positions of the selected document in a
 * lower grid, with per-column filter boxes narrowing the upper list. Selecting one document
 * reloads the lower grid, and every database change reloads the affected document through
 * `dtg_lista_load`. Deletes and closes go through `KasyFis_dok` procedures on the shared
 * `App.SQLConnection`. Each runs in a loop of fresh transactions whose result code picks rollback,
 * a retry after a user prompt, or commit. Sending a document's positions to a `KasaFiskalna`
 * device is asynchronous: the database close and the reload happen in its `RunWorkerCompleted`
 * handler, not in the menu click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL.Typy;
using SytaVo.SQL;
using IReports;


namespace SytaVo.Peryferia
{
    /// <summary>
    /// Master-detail list form: `dtg_lista` holds documents and `dtg_poz` holds the positions of
    /// the single selected document. The form also offers its (here always cleared) report set
    /// through `IRaportForm`.
    /// </summary>
    public class frm_kasy_fis_dok_lista : FormList,IRaportForm
    {

        public frm_kasy_fis_dok_lista()
            : base()
        {
            // The grids must exist before the settings below touch them, so `InitializeComponent`
            // runs first.
            InitializeComponent();

            // With auto-generation off, only the designer columns appear, each bound by its
            // `DataPropertyName`. Extra columns returned by the procedures stay hidden, and the
            // column `Index` values the handlers use stay fixed.
            dtg_lista.AutoGenerateColumns = false;
            dtg_poz.AutoGenerateColumns = false;

            // Ties the document count label to `dtg_lista`, so the "dokumentów" count follows that
            // grid.
            this.LinkLabelToDatagridview(dtg_lista, lbl_liczba, "dokumentów");
        }


        #region virtual - obsługa klawisza ins i del

        /// <summary>
        /// Each read builds a new delegate that reloads the whole list by passing id 0.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                return delegate(object sender, EventArgs e)
                {
                    this.dtg_lista_load(0L);
                };
                
            }
        }

        /// <summary>
        /// Może zwracać null  - wtedy brak !!!
        /// </summary>
        public override EventHandler DellItemClick
        {
            // The handler is chosen when the property is read, by which grid has focus and whether
            // exactly one row is selected in it. It returns null when neither holds, for example
            // with two rows selected.
            get
            {
                // The document grid is checked first, but only one grid can hold focus, so the
                // order matters only for readability.
                if (dtg_lista.Focused && dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate(object sender, EventArgs e)
                    {
                        this.Usun(dtg_lista.SelectedRows[0]);
                    };
                }
                if (dtg_poz.Focused && dtg_poz.SelectedRows.Count == 1)
                {
                    return delegate(object sender, EventArgs e)
                    {
                        this.UsunPoz(dtg_poz.SelectedRows[0]);
                    };
                }
                return null;
            }
        }

        /// <summary>
        /// Może zwracać null  - wtedy brak !!!
        /// </summary>
        public override EventHandler PrintItemClick
        {
            // Printing is not offered here: the property returns null in every case.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes a document through `pKasyFisDok_del` inside the
        /// result-code loop. It reloads that document's row only on success.
        /// </summary>
        private void Usun(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć dokument dla kasy " + row.Cells[dtg_lista_kasa.Index].Value.ToString() + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // Declared outside the try so the catch can roll back whichever transaction is
                // open when something throws.
                SqlTransaction trans = null;
                try
                {
                    string message = "";

                    // Starts in the unexpected-error band, so a call that leaves the ref value
                    // untouched is treated as a failure.
                    Int16 retVal = -255;

                    // 0 on the first call. Later it carries the user's answer to a warning back
                    // into the next call of the procedure.
                    Int16 reWorkPar = 0;

                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Each pass opens a new transaction, because every non-success branch
                        // below rolls back the previous one.
                        trans = App.SQLConnection.BeginTransaction();

                        // The id cell must hold a boxed long, otherwise the cast throws and the
                        // catch below reports it.
                        KasyFis_dok.pKasyFisDok_del(App.SQLConnection, trans, reWorkPar,(long) row.Cells[dtg_lista_kasyfis_dok_id.Index].Value, row.Cells[dtg_lista_kasa.Index].Value.ToString(), PS_Usr.Nazwa, ref retVal, ref message);

                        this.Cursor = Cursors.Default;

                        // Bands of `retVal`: -255 or lower is an unexpected error; -254 to -200 is
                        // a warning needing an answer; -199 to -100 is an error with an optional
                        // message; anything above -100 is success. For example, -150 lands in the
                        // error band and -50 commits.
                        if (retVal <= -255)
                        {
                            trans.Rollback();
                            System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            reWorkPar = 0;
                        }
                        else if (retVal <= -200)
                        {
                            trans.Rollback();
                            // In this loop both answers repeat the call. For a warning of -210,
                            // Yes passes -210 and No passes 210. Negating stays within `Int16`,
                            // because the band stops at -254. Only an error, a success or an
                            // exception ends the loop.
                            if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                                reWorkPar = retVal;
                            else
                                reWorkPar = (Int16)(-retVal);
                        }
                        else if (retVal <= -100)
                        {
                            trans.Rollback();
                            if (String.IsNullOrEmpty(message))
                                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                System.Windows.Forms.MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            reWorkPar = 0;
                        }
                        else
                        {
                            // Commit is the only path that keeps the delete. A non-empty message
                            // is still shown as information.
                            trans.Commit();
                            if (!String.IsNullOrEmpty(message))
                                System.Windows.Forms.MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            reWorkPar = 0;
                            // Passing the deleted document's id makes `dtg_lista_load` take its
                            // single-document branch instead of rebinding the whole list.
                            this.dtg_lista_load((long) row.Cells[dtg_lista_kasyfis_dok_id.Index].Value);
                        }

                    } while (reWorkPar != 0);
                }
                catch (Exception e)
                {
                    this.Cursor = Cursors.Default;
                    // Rollback is wrapped because `trans` may be null when `BeginTransaction`
                    // failed, or already finished when the exception came after a rollback or
                    // commit. Either would throw again.
                    try
                    {
                        trans.Rollback();
                    }
                    catch
                    { }
                    System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same result-code loop as `Usun`, but it removes one position through
        /// `pKasyFisDokPoz_del`, identified by its position id and product name.
        /// </summary>
        private void UsunPoz(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć towar " + row.Cells[dtg_poz_towar.Index].Value.ToString() + " z dokumentu ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                SqlTransaction trans = null;
                try
                {
                    string message = "";

                    Int16 retVal = -255;

                    Int16 reWorkPar = 0;

                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        trans = App.SQLConnection.BeginTransaction();

                        // The position id cell must hold a boxed long; a failing cast ends up in
                        // the catch below.
                        KasyFis_dok.pKasyFisDokPoz_del(App.SQLConnection, trans, reWorkPar, (long)row.Cells[dtg_poz_kasyfis_dok_poz_id.Index].Value, row.Cells[dtg_poz_towar.Index].Value.ToString(), PS_Usr.Nazwa, ref retVal, ref message);

                        this.Cursor = Cursors.Default;

                        if (retVal <= -255)
                        {
                            trans.Rollback();
                            System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania towaru z dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            reWorkPar = 0;
                        }
                        else if (retVal <= -200)
                        {
                            trans.Rollback();
                            // As in `Usun`, Yes sends the negative warning code and No its
                            // positive counterpart. Both keep the loop running.
                            if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                                reWorkPar = retVal;
                            else
                                reWorkPar = (Int16)(-retVal);
                        }
                        else if (retVal <= -100)
                        {
                            trans.Rollback();
                            if (String.IsNullOrEmpty(message))
                                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania towaru z dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                System.Windows.Forms.MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            reWorkPar = 0;
                        }
                        else
                        {
                            trans.Commit();
                            if (!String.IsNullOrEmpty(message))
                                System.Windows.Forms.MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            reWorkPar = 0;
                            // Reloads the parent document (the position row's document id), not
                            // the position. Its single-document branch re-raises
                            // `SelectionChanged`, which refills `dtg_poz` without the deleted
                            // position.
                            this.dtg_lista_load((long)row.Cells[dtg_poz_kasyfis_dok_id.Index].Value);
                        }

                    } while (reWorkPar != 0);
                }
                catch (Exception e)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        trans.Rollback();
                    }
                    catch
                    { }
                    System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania towaru z dokumentu !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        #endregion

        /// <summary>
        /// Runs once the form is visible.
        /// </summary>
        private void frm_kasy_fis_dok_lista_Shown(object sender, EventArgs e)
        {
            // Lets the form finish painting before the blocking database load.
            Application.DoEvents();
            dtg_lista_load(0L);

            // The base class is told after loading, so its top menu reflects the loaded list.
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Rebuilds the list filter from all seven filter boxes whenever any one of them changes.
        /// </summary>
        private void FilterChange(object sender, EventArgs e)
        {
            // Errors are swallowed. Before the first load `DataSource` is still null, so the cast
            // and assignment throw, and an unusable filter expression must not stop typing.
            try
            {
                ((BindingSource)this.dtg_lista.DataSource).Filter = GridFiltrTextBox.ComputeFilter(filtr_status, filtr_rodzaj, filtr_kasa, filtr_data_ins, filtr_usr_ins, filtr_data_zat, filtr_usr_zat);
            }
            catch
            { }
        }

        private void CalculatePodsumowanie()
        {
        }

        #region dtg_lista 


        /// <summary>
        /// Id 0 reloads and rebinds every document. A non-zero id fetches only that document and
        /// merges it into the existing grid rows through `AppUtils.AddDellDataRowToDataGridView`.
        /// </summary>
        private void dtg_lista_load(long kasyfis_dok_id)
        {

            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The same procedure serves both cases: with 0 it returns the whole list, with an
                // id only that document.
                DataTable result = KasyFis_dok.pKasyFisDok_lst(App.SQLConnection, null, kasyfis_dok_id, 0L, "");

                // A fresh `BindingSource` starts with no `Filter`, so the filter boxes take effect
                // again only on their next `FilterChange`.
                if (kasyfis_dok_id == 0L)
                    this.dtg_lista.DataSource = new BindingSource(result, null);
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_lista, this.dtg_lista_kasyfis_dok_id, kasyfis_dok_id, result, false);
                    // Called by hand so the positions grid and menus follow the merged row, even
                    // when the selection did not change.
                    this.dtg_lista_SelectionChanged(dtg_lista, EventArgs.Empty);
                }

                this.CalculatePodsumowanie();

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania operacji !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every selection change. It clears reports, refreshes the top menu, and reloads
        /// positions only when exactly one document is selected. With none or several selected, (0,
        /// 0) empties `dtg_poz`.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            this.OnReportsChanged();
            this.OnTopMenuItemsChanged();

            if (dtg_lista.SelectedRows.Count == 1)
                this.dtg_poz_load((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kasyfis_dok_id.Index].Value, 0L);
            else
                this.dtg_poz_load(0L, 0L);
        }

        /// <summary>
        /// Builds the right-click menu for the document grid.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                // Focus is taken first so that `DellItemClick` and the base menu see this grid as
                // the active one.
                dtg_lista.Focus();
                DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    // Right-clicking an unselected row selects it alone, while right-clicking an
                    // already selected row keeps a multi-row selection. A click outside any row
                    // leaves the selection unchanged.
                    if (!dtg_lista.Rows[hti.RowIndex].Selected)
                        dtg_lista.ClearSelection();
                    dtg_lista.Rows[hti.RowIndex].Selected = true;
                }
                ContextMenuStrip c = this.PrepareContextMenu();
                // Document-specific actions are added only for a single selection. Which one is
                // shown depends on the boolean `czy_import` cell.
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    c.Items.Add(new ToolStripSeparator());
                    if((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_import.Index].Value)
                    {
                        // Closes the document in the database through `pKasyFisDok_close`, without
                        // contacting any device.
                        c.Items.Add("Zapis do bazy towarowej", null,
                        delegate(object ss, EventArgs ee)
                        {
                            // The row is taken when the item is clicked, and the final reload uses
                            // this same row's id.
                            DataGridViewRow row = dtg_lista.SelectedRows[0];
                            if (MessageBox.Show("Czy zapisać wybrany dokument do bazy towarowej ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                string message = "";

                                Int16 retVal = -255;

                                short reWorkPar = 0;

                                SqlTransaction trans = null;

                                try
                                {
                                    do
                                    {
                                        this.Cursor = Cursors.WaitCursor;
                                        trans = App.SQLConnection.BeginTransaction();
                                        // Unlike the delete loops, declining a warning here sets
                                        // reWorkPar to 0, which ends the loop. The procedure is
                                        // called again, with the confirmed warning code, only when
                                        // the user confirms.
                                        KasyFis_dok.pKasyFisDok_close(App.SQLConnection, trans, reWorkPar, (long)row.Cells[dtg_lista_kasyfis_dok_id.Index].Value, (long)row.Cells[dtg_lista_kasyfis_def_id.Index].Value, PS_Usr.Nazwa, ref retVal, ref message);
                                        this.Cursor = Cursors.Default;
                                        if (retVal <= -255)
                                        {
                                            trans.Rollback();
                                            System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            reWorkPar = 0;
                                        }
                                        else if (retVal <= -200)
                                        {
                                            trans.Rollback();
                                            if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                                                reWorkPar = retVal;
                                            else
                                                reWorkPar = 0;
                                        }
                                        else if (retVal <= -100)
                                        {
                                            trans.Rollback();
                                            if (String.IsNullOrEmpty(message))
                                                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            else
                                                System.Windows.Forms.MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            reWorkPar = 0;
                                        }
                                        else
                                        {
                                            trans.Commit();
                                            if (!String.IsNullOrEmpty(message))
                                                System.Windows.Forms.MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            reWorkPar = 0;
                                        }
                                    } while (reWorkPar != 0);
                                }
                                catch (Exception ex)
                                {
                                    this.Cursor = Cursors.Default;
                                    try
                                    {
                                        trans.Rollback();
                                    }
                                    catch
                                    { }
                                    System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                // Runs after the loop whatever the outcome — success, error,
                                // declined warning or caught exception — so the row always shows
                                // the current database state.
                                this.dtg_lista_load((long)row.Cells[dtg_lista_kasyfis_dok_id.Index].Value);
                            }
                        });
                        // The item was just added as the last one. It is enabled only while the
                        // document's `status_id` is 0, read when the menu is built.
                        c.Items[c.Items.Count - 1].Enabled = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0;
                    }
                    else
                    {
                        // Sends the document's positions to the device, and closes the document in
                        // the database only after the device reports success.
                        c.Items.Add("Zapis do kasy fiskalnej", null,
                        delegate(object ss, EventArgs ee)
                        {
                            this.Cursor = Cursors.WaitCursor;

                            // Both ids are copied into locals now, because the completion handler
                            // runs later, when the selection may have changed.
                            long kasyfis_dok_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kasyfis_dok_id.Index].Value;
                            long kasyfis_def_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kasyfis_def_id.Index].Value;

                            KasaFiskalna k = null;

                            dKasyFisPoz p = null;


                            this.Cursor = Cursors.WaitCursor;

                            try
                            {
                                // If the device definition cannot be read, nothing is sent and the
                                // method returns with the cursor reset.
                                k = KasaFiskalna.GetKasaFiskalnaById(SytaVo.App.SQLConnection, kasyfis_def_id);
                            }
                            catch (Exception ex)
                            {
                                this.Cursor = Cursors.Default;
                                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nioczekiwany błąd podczas pobierania danych kasy fiskalnej !\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            
                            try
                            {
                                // Position rows are read outside any transaction (null), and the
                                // `DataTable` is turned into a reader for `dKasyFisPoz.Parse`.
                                p = dKasyFisPoz.Parse(KasyFis_dok.pKasyFisDokPoz_lst(SytaVo.App.SQLConnection, null, kasyfis_dok_id, 0, 0).CreateDataReader());
                            }
                            catch (Exception ex)
                            {
                                this.Cursor = Cursors.Default;
                                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nioczekiwany błąd podczas pobierania danych do zapisu !\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // Each parsed position becomes one `TowarItem`. Department number and
                            // precision are narrowed to `int` for the item constructor.
                            List<KFDriver.Items.TowarItem> towary = new List<KFDriver.Items.TowarItem>();

                            foreach(dKasyFisPoz.Poz poz in p)
                            {
                                towary.Add(
                                new KFDriver.Items.TowarItem(poz.Nazwa, poz.Kodplu, (int)poz.Dzial_nr, poz.Jm, poz.Kod_df, poz.Cena, (int)poz.Precyzja, poz.Czy_stala_cena, poz.Czy_opakowanie, poz.Opakowanie_kodplu)
                                );
                            }

                            // Completion handler: an `Exception` result is reported through
                            // `KasaFiskalna.ErrorMessage`. A boxed `true` closes the document in
                            // the database. Any other result only reloads the row.
                            KasaFiskalna.KasaFiskalnaWorkCompleteEventHandler handler = new KasaFiskalna.KasaFiskalnaWorkCompleteEventHandler((object ooo, KasaFiskalna.KasaFiskalnaEventArgs sss) =>
                            {
                                this.Cursor = Cursors.Default;

                                if (sss.Data.Result is Exception)                                
                                    System.Windows.Forms.MessageBox.Show(this, "Wystąpił błąd podczas zapisu towarów do kasy fiskalnej !\n" + KasaFiskalna.ErrorMessage((Exception)sss.Data.Result), "Odczyt towarów", MessageBoxButtons.OK, MessageBoxIcon.Error);   
                                else
                                {
                                    // `true.Equals` accepts only a boxed `true`; a null or `false`
                                    // result skips the database close.
                                    if (true.Equals(sss.Data.Result))
                                    {
                                        string message = "";

                                        Int16 retVal = -255;

                                        short reWorkPar = 0;

                                        SqlTransaction trans = null;

                                        try
                                        {
                                            do
                                            {
                                                this.Cursor = Cursors.WaitCursor;
                                                trans = App.SQLConnection.BeginTransaction();
                                                // Same close-and-retry loop as the import branch:
                                                // declining a warning sets `reWorkPar` to 0 and
                                                // stops.
                                                KasyFis_dok.pKasyFisDok_close(App.SQLConnection, trans, reWorkPar, kasyfis_dok_id, kasyfis_def_id,PS_Usr.Nazwa, ref retVal, ref message);
                                                this.Cursor = Cursors.Default;
                                                if (retVal <= -255)
                                                {
                                                    trans.Rollback();
                                                    System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    reWorkPar = 0;
                                                }
                                                else if (retVal <= -200)
                                                {
                                                    trans.Rollback();
                                                    if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                                                        reWorkPar = retVal;
                                                    else
                                                        reWorkPar = 0;
                                                }
                                                else if (retVal <= -100)
                                                {
                                                    trans.Rollback();
                                                    if (String.IsNullOrEmpty(message))
                                                        System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    else
                                                        System.Windows.Forms.MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    reWorkPar = 0;
                                                }
                                                else
                                                {
                                                    trans.Commit();
                                                    if (!String.IsNullOrEmpty(message))
                                                        System.Windows.Forms.MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    reWorkPar = 0;
                                                }
                                            } while (reWorkPar != 0);
                                        }
                                        catch (Exception ex)
                                        {
                                            this.Cursor = Cursors.Default;
                                            try
                                            {
                                                trans.Rollback();
                                            }
                                            catch
                                            { }
                                            System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu dokumentu !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                           
                                            // Leaves the handler before the reload below when the
                                            // database close threw.
                                            return;                                           
                                        }

                                    }                                    
                                }
                                // Reached after a device error, a non-true result, or a completed
                                // close loop, so the row is reloaded in each of these cases.
                                this.dtg_lista_load(kasyfis_dok_id);                               
                            });
                            // The handler is attached before `TowarySet` starts the work, so it is
                            // in place whenever the work completes.
                            k.RunWorkerCompleted += new KasaFiskalna.KasaFiskalnaWorkCompleteEventHandler(handler);
                            k.TowarySet(towary);                                                        
                        });
                        // Like the import item, it is enabled only for `status_id` 0.
                        c.Items[c.Items.Count - 1].Enabled = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_status_id.Index].Value == 0;
                    }
                }
                // The two items below are added whatever the selection is, including when no row
                // is selected.
                c.Items.Add(new ToolStripSeparator());

                c.Items.Add("Odczyt towarów z kasy", null,
                    delegate(object ss, EventArgs ee)
                    {
                        // The cast needs this form to be an MDI child of `frm__okno_glowne`. Id 0
                        // and null are passed, and only the `DokumentKasaTyp` differs from the
                        // sales-report item.
                        frm_kasa_import_export frm = ((frm__okno_glowne)this.MdiParent).Show_frm_kasa_import_export(0L,null,frm_kasa_import_export.DokumentKasaTyp.Import);
                        // Removing before adding leaves a single subscription of this handler even
                        // if the same form instance comes back on a repeated click.
                        frm.FormClosed -= okno_kasa_eksport_FormClosed;
                        frm.FormClosed += okno_kasa_eksport_FormClosed;
                    }
                );

                c.Items.Add("Raport sprzedazy", Properties.Resources.Print1,
                    delegate(object ss, EventArgs ee)
                    {
                        frm_kasa_import_export frm = ((frm__okno_glowne)this.MdiParent).Show_frm_kasa_import_export(0L, null, frm_kasa_import_export.DokumentKasaTyp.Sprzedaz);
                        frm.FormClosed -= okno_kasa_eksport_FormClosed;
                        frm.FormClosed += okno_kasa_eksport_FormClosed;
                    }
                );

                c.Show(dtg_lista, e.Location); 
                             
            }
        }

        /// <summary>
        /// Reloads after an import/export form closes, but only when this list still exists and the
        /// dialog ended with OK. A `KasyFis_dok_id` of 0 rebinds the whole list; any other value
        /// merges just that document.
        /// </summary>
        private void okno_kasa_eksport_FormClosed(object sender, FormClosedEventArgs e)
        {
            frm_kasa_import_export f = sender as frm_kasa_import_export;
            if (!this.IsDisposed && f != null && f.DialogResult == DialogResult.OK)
            {
                this.dtg_lista_load(f.KasyFis_dok_id);
            }            
        }

        /// <summary>
        /// Focus is set first so the base `EditItemClick` can tell which grid started it. When no
        /// edit handler is provided, the double-click does nothing.
        /// </summary>
        private void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            dtg_lista.Focus();
            if (EditItemClick != null)
                EditItemClick(sender, e);
        }

        /// <summary>
        /// After the shared row styling, each row's text colour is taken from the hidden `kolor`
        /// column, read as an HTML colour. For example, "#FF0000" paints the row red.
        /// </summary>
        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            if (e.RowIndex >= 0)
            {
                dtg_lista.Rows[e.RowIndex].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(dtg_lista[dtg_lista_kolor.Index, e.RowIndex].Value.ToString());               
            }
        }

        /// <summary>
        /// Entering a grid changes which grid `DellItemClick` serves, so the top menu is rebuilt.
        /// </summary>
        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
        }

        #endregion

        #region dtg_poz 


        /// <summary>
        /// Passing zero for both ids clears the grid without a query. Otherwise the procedure
        /// result is bound directly as a `DataTable`, with no `BindingSource`, so no filter applies
        /// to positions.
        /// </summary>
        private void dtg_poz_load(long kasyfis_dok_id,long kasyfis_dok_poz_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (kasyfis_dok_id == 0L && kasyfis_dok_poz_id == 0L)
                    this.dtg_poz.DataSource = null;
                else
                {
                    DataTable result = KasyFis_dok.pKasyFisDokPoz_lst(App.SQLConnection, null, kasyfis_dok_id, kasyfis_dok_poz_id, 0L);
                    this.dtg_poz.DataSource = result;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania pozycji !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the document grid, a right-click outside any row clears the selection, so
        /// `DellItemClick` then returns null for this grid. The menu holds only the base items.
        /// </summary>
        private void dtg_poz_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                dtg_poz.Focus();
                DataGridView.HitTestInfo hti = dtg_poz.HitTest(e.X, e.Y);
                if (hti.RowIndex >= 0)
                {
                    if (!dtg_poz.Rows[hti.RowIndex].Selected)
                        dtg_poz.ClearSelection();
                    dtg_poz.Rows[hti.RowIndex].Selected = true;
                }
                else
                    dtg_poz.ClearSelection();

                ContextMenuStrip c = this.PrepareContextMenu();                

                c.Show(dtg_poz, e.Location);
            }
        }

        /// <summary>
        /// Focus first, as in the document grid, so the edit handler can tell which grid started
        /// it.
        /// </summary>
        private void dtg_poz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dtg_poz.Focus();
            if (EditItemClick != null)
                EditItemClick(sender, e);
        }

        /// <summary>
        /// Rows are coloured from the hidden `kolor` column, the same way as in the document grid.
        /// </summary>
        private void dtg_poz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
            if (e.RowIndex >= 0)
            {
                dtg_poz.Rows[e.RowIndex].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(dtg_poz[dtg_poz_kolor.Index, e.RowIndex].Value.ToString());
            }
        }

        /// <summary>
        /// Entering this grid rebuilds the top menu, the same way as the document grid.
        /// </summary>
        private void dtg_poz_Enter(object sender, EventArgs e)
        {
            this.OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Every cell of a row shows the same tooltip, taken from that row's hidden `info` column.
        /// </summary>
        private void dtg_poz_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                e.ToolTipText = dtg_poz[dtg_poz_info.Index, e.RowIndex].Value.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Scans every row and selects and scrolls to the one whose id matches. If no row matches,
        /// the selection stays as it is. If several match, the last one found wins.
        /// </summary>
        public void SelectDok(long kasyfis_dok_id)
        {
            foreach (DataGridViewRow row in dtg_lista.Rows)
            {
                // The id cell must hold a boxed long, or the cast throws out of the method.
                if ((long)row.Cells[dtg_lista_kasyfis_dok_id.Index].Value == kasyfis_dok_id)
                {
                    dtg_lista.ClearSelection();
                    row.Selected = true;
                    dtg_lista.FirstDisplayedScrollingRowIndex = row.Index;
                }
            }
        }


        #region IRaportForm
       /// <summary>
       /// Report entries exposed through `IRaportForm.Reports`. In this form the set is only ever
       /// cleared.
       /// </summary>
       HashSet<RaportFormPoz> _reports = new HashSet<RaportFormPoz>();

        /// <summary>
        /// Called on each document selection change: empties the set and notifies listeners with
        /// it, so they drop reports tied to the previous selection.
        /// </summary>
        private void OnReportsChanged()
        {
            _reports.Clear();
            if (ReportsChanged != null)
                this.ReportsChanged(this, new ReportsEventArgs(_reports));
        }

        public IEnumerable<RaportFormPoz> Reports
        {
            get { return _reports; }
        }

        public event ReportsEventHandler ReportsChanged;
        #endregion

        #region code generated
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dtg_poz;
        private SytaVo.Controls.GridFiltrTextBox filtr_data_zat;
        private SytaVo.Controls.GridFiltrTextBox filtr_kasa;
        private SytaVo.Controls.GridFiltrTextBox filtr_rodzaj;
        private SytaVo.Controls.GridFiltrTextBox filtr_usr_ins;
        private SytaVo.Controls.GridFiltrTextBox filtr_status;
        private System.Windows.Forms.Label lbl_liczba;
        private System.Windows.Forms.DataGridView dtg_lista;
        private SytaVo.Controls.GridFiltrTextBox filtr_usr_zat;
        /// <summary>
        /// Hidden columns (set `Visible = false` in `InitializeComponent`) carry the document id,
        /// device id, import flag, status id and row colour. The handlers read these through each
        /// column's `Index`.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kasyfis_dok_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kasyfis_def_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_import;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_status_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zlicz_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_zlicz_blad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_rodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kasa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_ins;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data_zat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_usr_zat;
        /// <summary>
        /// Hidden columns of the positions grid: the position id and parent document id, used by
        /// `UsunPoz`, plus the row colour and tooltip text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_kasyfis_dok_poz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_kasyfis_dok_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_kolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_info;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_poz_czy_nowy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_dzial_nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_dzial;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_nazwa_fis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_kodplu;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_ean;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_kod_df;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_cena;
        /// <summary>
        /// Product name shown in the delete prompt and passed to `pKasyFisDokPoz_del`.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_poz_towar;
        private SytaVo.Controls.GridFiltrTextBox filtr_data_ins;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on an explicit dispose, then lets the base
            // form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kasy_fis_dok_lista));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_poz = new System.Windows.Forms.DataGridView();
            this.dtg_poz_kasyfis_dok_poz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_kasyfis_dok_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_czy_nowy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_poz_dzial_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_dzial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_nazwa_fis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_kodplu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_ean = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_vat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_kod_df = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_cena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_poz_towar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_kasyfis_dok_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kasyfis_def_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_import = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_status_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_zlicz_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_zlicz_blad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_rodzaj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kasa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_usr_ins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data_zat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_usr_zat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_usr_zat = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_data_zat = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_usr_ins = new SytaVo.Controls.GridFiltrTextBox();
            this.lbl_liczba = new System.Windows.Forms.Label();
            this.filtr_kasa = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_rodzaj = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_status = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_data_ins = new SytaVo.Controls.GridFiltrTextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtg_poz);
            this.groupBox1.Controls.Add(this.dtg_lista);
            this.groupBox1.Controls.Add(this.filtr_usr_zat);
            this.groupBox1.Controls.Add(this.filtr_data_zat);
            this.groupBox1.Controls.Add(this.filtr_usr_ins);
            this.groupBox1.Controls.Add(this.lbl_liczba);
            this.groupBox1.Controls.Add(this.filtr_kasa);
            this.groupBox1.Controls.Add(this.filtr_rodzaj);
            this.groupBox1.Controls.Add(this.filtr_status);
            this.groupBox1.Controls.Add(this.filtr_data_ins);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(709, 584);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // dtg_poz
            // 
            this.dtg_poz.AllowUserToAddRows = false;
            this.dtg_poz.AllowUserToDeleteRows = false;
            this.dtg_poz.AllowUserToResizeColumns = false;
            this.dtg_poz.AllowUserToResizeRows = false;
            this.dtg_poz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_poz.BackgroundColor = VisualSettings.Colors.AppColor;
            this.dtg_poz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_poz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_poz.ColumnHeadersHeight = 35;
            this.dtg_poz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_poz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_poz_kasyfis_dok_poz_id,
            this.dtg_poz_kasyfis_dok_id,
            this.dtg_poz_kolor,
            this.dtg_poz_info,
            this.dtg_poz_czy_nowy,
            this.dtg_poz_dzial_nr,
            this.dtg_poz_dzial,
            this.dtg_poz_nazwa_fis,
            this.dtg_poz_kodplu,
            this.dtg_poz_ean,
            this.dtg_poz_vat,
            this.dtg_poz_kod_df,
            this.dtg_poz_cena,
            this.dtg_poz_towar});
            this.dtg_poz.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_poz.Location = new System.Drawing.Point(6, 398);
            this.dtg_poz.Name = "dtg_poz";
            this.dtg_poz.ReadOnly = true;
            this.dtg_poz.RowHeadersVisible = false;
            this.dtg_poz.RowHeadersWidth = 25;
            this.dtg_poz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_poz.Size = new System.Drawing.Size(697, 180);
            this.dtg_poz.TabIndex = 38;
            this.dtg_poz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_poz_CellDoubleClick);
            this.dtg_poz.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dtg_poz_CellToolTipTextNeeded);
            this.dtg_poz.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_poz_RowPrePaint);
            this.dtg_poz.Enter += new System.EventHandler(this.dtg_poz_Enter);
            this.dtg_poz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_poz_MouseClick);
            // 
            // dtg_poz_kasyfis_dok_poz_id
            // 
            this.dtg_poz_kasyfis_dok_poz_id.DataPropertyName = "kasyfis_dok_poz_id";
            this.dtg_poz_kasyfis_dok_poz_id.HeaderText = "kasyfis_dok_poz_id";
            this.dtg_poz_kasyfis_dok_poz_id.Name = "dtg_poz_kasyfis_dok_poz_id";
            this.dtg_poz_kasyfis_dok_poz_id.ReadOnly = true;
            this.dtg_poz_kasyfis_dok_poz_id.Visible = false;
            // 
            // dtg_poz_kasyfis_dok_id
            // 
            this.dtg_poz_kasyfis_dok_id.DataPropertyName = "kasyfis_dok_id";
            this.dtg_poz_kasyfis_dok_id.HeaderText = "kasyfis_dok_id";
            this.dtg_poz_kasyfis_dok_id.Name = "dtg_poz_kasyfis_dok_id";
            this.dtg_poz_kasyfis_dok_id.ReadOnly = true;
            this.dtg_poz_kasyfis_dok_id.Visible = false;
            // 
            // dtg_poz_kolor
            // 
            this.dtg_poz_kolor.DataPropertyName = "kolor";
            this.dtg_poz_kolor.HeaderText = "kolor";
            this.dtg_poz_kolor.Name = "dtg_poz_kolor";
            this.dtg_poz_kolor.ReadOnly = true;
            this.dtg_poz_kolor.Visible = false;
            // 
            // dtg_poz_info
            // 
            this.dtg_poz_info.DataPropertyName = "info";
            this.dtg_poz_info.HeaderText = "info";
            this.dtg_poz_info.Name = "dtg_poz_info";
            this.dtg_poz_info.ReadOnly = true;
            this.dtg_poz_info.Visible = false;
            // 
            // dtg_poz_czy_nowy
            // 
            this.dtg_poz_czy_nowy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_czy_nowy.DataPropertyName = "czy_nowy";
            this.dtg_poz_czy_nowy.HeaderText = "Nowy";
            this.dtg_poz_czy_nowy.Name = "dtg_poz_czy_nowy";
            this.dtg_poz_czy_nowy.ReadOnly = true;
            this.dtg_poz_czy_nowy.Width = 40;
            // 
            // dtg_poz_dzial_nr
            // 
            this.dtg_poz_dzial_nr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_dzial_nr.DataPropertyName = "dzial_nr";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_poz_dzial_nr.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_poz_dzial_nr.HeaderText = "Nr działu";
            this.dtg_poz_dzial_nr.Name = "dtg_poz_dzial_nr";
            this.dtg_poz_dzial_nr.ReadOnly = true;
            this.dtg_poz_dzial_nr.Width = 40;
            // 
            // dtg_poz_dzial
            // 
            this.dtg_poz_dzial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_dzial.DataPropertyName = "dzial";
            this.dtg_poz_dzial.HeaderText = "Dział";
            this.dtg_poz_dzial.Name = "dtg_poz_dzial";
            this.dtg_poz_dzial.ReadOnly = true;
            this.dtg_poz_dzial.Width = 80;
            // 
            // dtg_poz_nazwa_fis
            // 
            this.dtg_poz_nazwa_fis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_nazwa_fis.DataPropertyName = "nazwa_fis";
            this.dtg_poz_nazwa_fis.HeaderText = "Nazwa";
            this.dtg_poz_nazwa_fis.Name = "dtg_poz_nazwa_fis";
            this.dtg_poz_nazwa_fis.ReadOnly = true;
            this.dtg_poz_nazwa_fis.Width = 150;
            // 
            // dtg_poz_kodplu
            // 
            this.dtg_poz_kodplu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_kodplu.DataPropertyName = "kodplu";
            this.dtg_poz_kodplu.HeaderText = "Kod PLU";
            this.dtg_poz_kodplu.Name = "dtg_poz_kodplu";
            this.dtg_poz_kodplu.ReadOnly = true;
            this.dtg_poz_kodplu.Width = 80;
            // 
            // dtg_poz_ean
            // 
            this.dtg_poz_ean.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_ean.DataPropertyName = "ean";
            this.dtg_poz_ean.HeaderText = "Kod EAN";
            this.dtg_poz_ean.Name = "dtg_poz_ean";
            this.dtg_poz_ean.ReadOnly = true;
            this.dtg_poz_ean.Width = 80;
            // 
            // dtg_poz_vat
            // 
            this.dtg_poz_vat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_vat.DataPropertyName = "vat";
            this.dtg_poz_vat.HeaderText = "St. VAT";
            this.dtg_poz_vat.Name = "dtg_poz_vat";
            this.dtg_poz_vat.ReadOnly = true;
            this.dtg_poz_vat.Width = 50;
            // 
            // dtg_poz_kod_df
            // 
            this.dtg_poz_kod_df.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_kod_df.DataPropertyName = "kod_df";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtg_poz_kod_df.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_poz_kod_df.HeaderText = "Kod DF";
            this.dtg_poz_kod_df.Name = "dtg_poz_kod_df";
            this.dtg_poz_kod_df.ReadOnly = true;
            this.dtg_poz_kod_df.Width = 30;
            // 
            // dtg_poz_cena
            // 
            this.dtg_poz_cena.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_poz_cena.DataPropertyName = "cena";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_poz_cena.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_poz_cena.HeaderText = "Cena";
            this.dtg_poz_cena.Name = "dtg_poz_cena";
            this.dtg_poz_cena.ReadOnly = true;
            this.dtg_poz_cena.Width = 70;
            // 
            // dtg_poz_towar
            // 
            this.dtg_poz_towar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_poz_towar.DataPropertyName = "towar";
            this.dtg_poz_towar.HeaderText = "Indeks";
            this.dtg_poz_towar.Name = "dtg_poz_towar";
            this.dtg_poz_towar.ReadOnly = true;
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista.BackgroundColor = VisualSettings.Colors.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_lista.ColumnHeadersHeight = 35;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_kasyfis_dok_id,
            this.dtg_lista_kasyfis_def_id,
            this.dtg_lista_czy_import,
            this.dtg_lista_status_id,
            this.dtg_lista_kolor,
            this.dtg_lista_zlicz_all,
            this.dtg_lista_zlicz_blad,
            this.dtg_lista_status,
            this.dtg_lista_rodzaj,
            this.dtg_lista_kasa,
            this.dtg_lista_data_ins,
            this.dtg_lista_usr_ins,
            this.dtg_lista_data_zat,
            this.dtg_lista_usr_zat});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(6, 34);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.RowHeadersWidth = 25;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(697, 345);
            this.dtg_lista.TabIndex = 39;
            this.dtg_lista.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellDoubleClick);
            this.dtg_lista.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_lista_RowPrePaint);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // dtg_lista_kasyfis_dok_id
            // 
            this.dtg_lista_kasyfis_dok_id.DataPropertyName = "kasyfis_dok_id";
            this.dtg_lista_kasyfis_dok_id.HeaderText = "kasyfis_dok_id";
            this.dtg_lista_kasyfis_dok_id.Name = "dtg_lista_kasyfis_dok_id";
            this.dtg_lista_kasyfis_dok_id.ReadOnly = true;
            this.dtg_lista_kasyfis_dok_id.Visible = false;
            // 
            // dtg_lista_kasyfis_def_id
            // 
            this.dtg_lista_kasyfis_def_id.DataPropertyName = "kasyfis_def_id";
            this.dtg_lista_kasyfis_def_id.HeaderText = "kasyfis_def_id";
            this.dtg_lista_kasyfis_def_id.Name = "dtg_lista_kasyfis_def_id";
            this.dtg_lista_kasyfis_def_id.ReadOnly = true;
            this.dtg_lista_kasyfis_def_id.Visible = false;
            // 
            // dtg_lista_czy_import
            // 
            this.dtg_lista_czy_import.DataPropertyName = "czy_import";
            this.dtg_lista_czy_import.HeaderText = "czy_import";
            this.dtg_lista_czy_import.Name = "dtg_lista_czy_import";
            this.dtg_lista_czy_import.ReadOnly = true;
            this.dtg_lista_czy_import.Visible = false;
            // 
            // dtg_lista_status_id
            // 
            this.dtg_lista_status_id.DataPropertyName = "status_id";
            this.dtg_lista_status_id.HeaderText = "status_id";
            this.dtg_lista_status_id.Name = "dtg_lista_status_id";
            this.dtg_lista_status_id.ReadOnly = true;
            this.dtg_lista_status_id.Visible = false;
            // 
            // dtg_lista_kolor
            // 
            this.dtg_lista_kolor.DataPropertyName = "kolor";
            this.dtg_lista_kolor.HeaderText = "kolor";
            this.dtg_lista_kolor.Name = "dtg_lista_kolor";
            this.dtg_lista_kolor.ReadOnly = true;
            this.dtg_lista_kolor.Visible = false;
            // 
            // dtg_lista_zlicz_all
            // 
            this.dtg_lista_zlicz_all.DataPropertyName = "zlicz_all";
            this.dtg_lista_zlicz_all.HeaderText = "zlicz_all";
            this.dtg_lista_zlicz_all.Name = "dtg_lista_zlicz_all";
            this.dtg_lista_zlicz_all.ReadOnly = true;
            this.dtg_lista_zlicz_all.Visible = false;
            // 
            // dtg_lista_zlicz_blad
            // 
            this.dtg_lista_zlicz_blad.DataPropertyName = "zlicz_blad";
            this.dtg_lista_zlicz_blad.HeaderText = "zlicz_blad";
            this.dtg_lista_zlicz_blad.Name = "dtg_lista_zlicz_blad";
            this.dtg_lista_zlicz_blad.ReadOnly = true;
            this.dtg_lista_zlicz_blad.Visible = false;
            // 
            // dtg_lista_status
            // 
            this.dtg_lista_status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_status.DataPropertyName = "status";
            this.dtg_lista_status.HeaderText = "St.";
            this.dtg_lista_status.Name = "dtg_lista_status";
            this.dtg_lista_status.ReadOnly = true;
            this.dtg_lista_status.Width = 30;
            // 
            // dtg_lista_rodzaj
            // 
            this.dtg_lista_rodzaj.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_rodzaj.DataPropertyName = "rodzaj";
            this.dtg_lista_rodzaj.HeaderText = "Rodzaj";
            this.dtg_lista_rodzaj.Name = "dtg_lista_rodzaj";
            this.dtg_lista_rodzaj.ReadOnly = true;
            this.dtg_lista_rodzaj.Width = 60;
            // 
            // dtg_lista_kasa
            // 
            this.dtg_lista_kasa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_kasa.DataPropertyName = "kasa";
            this.dtg_lista_kasa.HeaderText = "Kasa fiskalna";
            this.dtg_lista_kasa.Name = "dtg_lista_kasa";
            this.dtg_lista_kasa.ReadOnly = true;
            this.dtg_lista_kasa.Width = 150;
            // 
            // dtg_lista_data_ins
            // 
            this.dtg_lista_data_ins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_ins.DataPropertyName = "data_ins";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "g";
            this.dtg_lista_data_ins.DefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_lista_data_ins.HeaderText = "Utworzono.";
            this.dtg_lista_data_ins.Name = "dtg_lista_data_ins";
            this.dtg_lista_data_ins.ReadOnly = true;
            // 
            // dtg_lista_usr_ins
            // 
            this.dtg_lista_usr_ins.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_usr_ins.DataPropertyName = "usr_ins";
            this.dtg_lista_usr_ins.HeaderText = "Utworzył";
            this.dtg_lista_usr_ins.Name = "dtg_lista_usr_ins";
            this.dtg_lista_usr_ins.ReadOnly = true;
            this.dtg_lista_usr_ins.Width = 120;
            // 
            // dtg_lista_data_zat
            // 
            this.dtg_lista_data_zat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data_zat.DataPropertyName = "data_zat";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "g";
            this.dtg_lista_data_zat.DefaultCellStyle = dataGridViewCellStyle7;
            this.dtg_lista_data_zat.HeaderText = "Zatwierdzono";
            this.dtg_lista_data_zat.Name = "dtg_lista_data_zat";
            this.dtg_lista_data_zat.ReadOnly = true;
            // 
            // dtg_lista_usr_zat
            // 
            this.dtg_lista_usr_zat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_usr_zat.DataPropertyName = "usr_zat";
            this.dtg_lista_usr_zat.HeaderText = "Zatwierdził";
            this.dtg_lista_usr_zat.Name = "dtg_lista_usr_zat";
            this.dtg_lista_usr_zat.ReadOnly = true;
            // 
            // filtr_usr_zat
            // 
            this.filtr_usr_zat.AktFiltr = true;
            this.filtr_usr_zat.BackColor = System.Drawing.Color.White;
            this.filtr_usr_zat.DataColumn = "usr_zat";
            this.filtr_usr_zat.Location = new System.Drawing.Point(567, 15);
            this.filtr_usr_zat.Name = "filtr_usr_zat";
            this.filtr_usr_zat.Size = new System.Drawing.Size(136, 21);
            this.filtr_usr_zat.TabIndex = 51;
            this.filtr_usr_zat.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.txt;
            this.filtr_usr_zat.FilterChange += new System.EventHandler(this.FilterChange);
            // 
            // filtr_data_zat
            // 
            this.filtr_data_zat.AktFiltr = true;
            this.filtr_data_zat.BackColor = System.Drawing.Color.White;
            this.filtr_data_zat.DataColumn = "data_zat";
            this.filtr_data_zat.Location = new System.Drawing.Point(467, 15);
            this.filtr_data_zat.Name = "filtr_data_zat";
            this.filtr_data_zat.Size = new System.Drawing.Size(101, 21);
            this.filtr_data_zat.TabIndex = 27;
            this.filtr_data_zat.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.filtr_data_zat.FilterChange += new System.EventHandler(this.FilterChange);
            // 
            // filtr_usr_ins
            // 
            this.filtr_usr_ins.AktFiltr = true;
            this.filtr_usr_ins.BackColor = System.Drawing.Color.White;
            this.filtr_usr_ins.DataColumn = "usr_ins";
            this.filtr_usr_ins.Location = new System.Drawing.Point(347, 15);
            this.filtr_usr_ins.Name = "filtr_usr_ins";
            this.filtr_usr_ins.Size = new System.Drawing.Size(121, 21);
            this.filtr_usr_ins.TabIndex = 22;
            this.filtr_usr_ins.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.txt;
            this.filtr_usr_ins.FilterChange += new System.EventHandler(this.FilterChange);
            // 
            // lbl_liczba
            // 
            this.lbl_liczba.Location = new System.Drawing.Point(460, 382);
            this.lbl_liczba.Name = "lbl_liczba";
            this.lbl_liczba.Size = new System.Drawing.Size(180, 13);
            this.lbl_liczba.TabIndex = 44;
            this.lbl_liczba.Text = "( liczba dokumentów : 0)";
            this.lbl_liczba.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // filtr_kasa
            // 
            this.filtr_kasa.AktFiltr = true;
            this.filtr_kasa.BackColor = System.Drawing.Color.White;
            this.filtr_kasa.DataColumn = "kasa";
            this.filtr_kasa.Location = new System.Drawing.Point(97, 15);
            this.filtr_kasa.Name = "filtr_kasa";
            this.filtr_kasa.Size = new System.Drawing.Size(152, 21);
            this.filtr_kasa.TabIndex = 25;
            this.filtr_kasa.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.txt;
            this.filtr_kasa.FilterChange += new System.EventHandler(this.FilterChange);
            // 
            // filtr_rodzaj
            // 
            this.filtr_rodzaj.AktFiltr = true;
            this.filtr_rodzaj.BackColor = System.Drawing.Color.White;
            this.filtr_rodzaj.DataColumn = "rodzaj";
            this.filtr_rodzaj.Location = new System.Drawing.Point(37, 15);
            this.filtr_rodzaj.Name = "filtr_rodzaj";
            this.filtr_rodzaj.Size = new System.Drawing.Size(61, 21);
            this.filtr_rodzaj.TabIndex = 23;
            this.filtr_rodzaj.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.txt;
            this.filtr_rodzaj.FilterChange += new System.EventHandler(this.FilterChange);
            // 
            // filtr_status
            // 
            this.filtr_status.AktFiltr = true;
            this.filtr_status.BackColor = System.Drawing.Color.White;
            this.filtr_status.DataColumn = "status";
            this.filtr_status.Location = new System.Drawing.Point(6, 15);
            this.filtr_status.Name = "filtr_status";
            this.filtr_status.Size = new System.Drawing.Size(33, 21);
            this.filtr_status.TabIndex = 18;
            this.filtr_status.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.txt;
            this.filtr_status.FilterChange += new System.EventHandler(this.FilterChange);
            // 
            // filtr_data_ins
            // 
            this.filtr_data_ins.AktFiltr = true;
            this.filtr_data_ins.BackColor = System.Drawing.Color.White;
            this.filtr_data_ins.DataColumn = "data_ins";
            this.filtr_data_ins.Location = new System.Drawing.Point(248, 15);
            this.filtr_data_ins.Name = "filtr_data_ins";
            this.filtr_data_ins.Size = new System.Drawing.Size(100, 21);
            this.filtr_data_ins.TabIndex = 52;
            this.filtr_data_ins.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.filtr_data_ins.FilterChange += new System.EventHandler(this.FilterChange);
            // 
            // frm_kasy_fis_dok_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = VisualSettings.Colors.AppColor;
            this.ClientSize = new System.Drawing.Size(721, 590);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", VisualSettings.Colors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.DataChenged = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kasy_fis_dok_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista dokumentów kas fiskalnych";
            this.Shown += new System.EventHandler(this.frm_kasy_fis_dok_lista_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_poz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
