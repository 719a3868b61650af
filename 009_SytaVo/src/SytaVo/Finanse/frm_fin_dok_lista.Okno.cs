/*
 * Fills a list window: a folder grid, a plan combo (cmb_plan_kont) and a date range decide what
 * dtg_lista_load fetches, and text and tri-state filters narrow the loaded rows through the grid's
 * BindingSource. OnShown loads everything in a fixed order: poz_waluta, plans (set_plan sets
 * _plan_id, the plan bounds, the filter dates and the poz_konto sources), folders, date overrides,
 * the list, then preselection from OpenWindowParams. Handlers on the combo, pickers and folder
 * grid are detached whenever the code sets their values, so one change triggers at most one
 * reload. The four batch actions send selected ids to FinDok procedures under one protocol: a
 * transaction per attempt and a short result code where -100 or below rolls back. A code from -254
 * to -200 is a warning that, if accepted, repeats the call with that code passed back as tryb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using IReports;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;
using System.Threading;
using SysData = System.Data;
using SytaVo.SQL.Finanse.Automaty;

namespace SytaVo.Finanse
{
    public partial class frm_fin_dok_lista: FormList, IRaportForm, SysRunInterface
    {
        List<FinAutomat> _finAutomaty = new List<FinAutomat>();

        private HashSet<RaportFormPoz> _reports = new HashSet<RaportFormPoz>();

        /// <summary>
        /// windowParams is optional. When given, it supplies the plan, date, folder and document
        /// that OnShown preselects. Its Plan_id is stored before any plan is loaded and is replaced
        /// by set_plan once a plan row is selected.
        /// </summary>
        public frm_fin_dok_lista(OpenWindowParams windowParams = null)
        {
            this.InitializeComponent();

            // Columns come only from the designer; with generation on, the grids would also add a
            // column for every field of the bound tables.
            this.dtg_folder.AutoGenerateColumns = false;
            this.dtg_lista.AutoGenerateColumns = false;
            this.dtg_poz.AutoGenerateColumns = false;

        	// Wired in code, so the _color handler runs on every CheckedChanged of
        	// poz_czy_rozrach_skip.
        	this.poz_czy_rozrach_skip.CheckedChanged += new System.EventHandler(this.poz_czy_rozrach_skip_CheckedChanged_color);
            this.lbl_poz_blad_info.Text = "";

            this._windowParams = windowParams;
            this.LinkLabelToDatagridview(dtg_lista, lbl_liczba, "dok.");

            if (_windowParams != null)
            {
                _plan_id = _windowParams.Plan_id;
            }
        }
        #region ProcessCmkKeys

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter inside a control named poz_* moves focus to the next tab stop (forward,
            // nested, wrapping) and is consumed. poz_opis and buttons are excluded, so Enter there
            // goes to normal handling.
            if (keyData == Keys.Return)
            {
                Control aktywna = GetActiveControl();
                if (aktywna != null && aktywna.Name.StartsWith("poz_")
                    && aktywna != this.poz_opis && !(aktywna is Button))
                {
                    this.SelectNextControl(aktywna, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                // Escape always goes to frm_szukaj_close and is consumed, so it never reaches the
                // base form's handling.
                this.frm_szukaj_close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
        #region Init

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets pending paint messages run, so the form is drawn before the blocking database
            // loads below start.
            Application.DoEvents();

        	this.poz_waluta_load();

            // cmb_plan_kont_load must come before anything that depends on the plan, because it
            // sets _plan_id through set_plan and reloads poz_konto_wn and poz_konto_ma for it.
            this.cmb_plan_kont_load();
            this.dtg_folder_load();

            // Overrides the dates set_plan chose. With window params both pickers get the same
            // single day; otherwise, when Czy_findok_pocz_roku is off, they get the current
            // period's bounds. When the setting is on, set_plan's range stays. The handlers are
            // detached, so setting od cannot move do to od's month and no reload runs before the
            // load below.
            if (_windowParams != null)
            {
                this.dtp_filtr_data_od.ValueChanged -= new EventHandler(dtp_filtr_data_od_ValueChanged);
                this.dtp_filtr_data_do.ValueChanged -= new EventHandler(dtp_filtr_data_do_ValueChanged);
                this.dtp_filtr_data_od.Value = _windowParams.Data;
                this.dtp_filtr_data_do.Value = _windowParams.Data;
                this.dtp_filtr_data_od.ValueChanged += new EventHandler(dtp_filtr_data_od_ValueChanged);
                this.dtp_filtr_data_do.ValueChanged += new EventHandler(dtp_filtr_data_do_ValueChanged);
            }
            else if (!App.Parametry.Ksi.Czy_findok_pocz_roku)
            {
                this.dtp_filtr_data_od.ValueChanged -= new EventHandler(dtp_filtr_data_od_ValueChanged);
                this.dtp_filtr_data_do.ValueChanged -= new EventHandler(dtp_filtr_data_do_ValueChanged);
                this.dtp_filtr_data_od.Value = App.OkresBierzacy.Okres_od;
                this.dtp_filtr_data_do.Value = App.OkresBierzacy.Okres_do;
                this.dtp_filtr_data_od.ValueChanged += new EventHandler(dtp_filtr_data_od_ValueChanged);
                this.dtp_filtr_data_do.ValueChanged += new EventHandler(dtp_filtr_data_do_ValueChanged);
            }

        	this.fin_automat_load();

            // A 0 argument is also what the batch actions pass after processing several rows;
            // after a single row they pass its id.
            this.dtg_lista_load(0);

            // Selects the first row whose id cell equals FinDok_id and stops. Equals on the boxed
            // cell value compares both type and value.
            if (_windowParams != null)
            {
                dtg_lista.ClearSelection();
                foreach (DataGridViewRow row in dtg_lista.Rows)
                {
                    if (row.Cells[this.dtg_lista_findok_id.Index].Value.Equals(_windowParams.FinDok_id))
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }

        	OnTopMenuItemsChanged();
        }

    	#endregion
        #region Combo_load

        private void cmb_plan_kont_load()
        {
            // Detached while the data source and preselection are set, because each would raise
            // SelectedValueChanged and run set_plan plus a list reload. set_plan is called once
            // explicitly instead. The handler is reattached after the try, so it is restored even
            // when loading fails.
            this.cmb_plan_kont.SelectedValueChanged -= new System.EventHandler(this.cmb_plan_kont_SelectedValueChanged);
            try
            {
                this.Cursor = Cursors.WaitCursor;

                cmb_plan_kont.ValueMember = "plan_id";
                cmb_plan_kont.DisplayMember = "nazwa";
                cmb_plan_kont.AktywnyMember = "aktywny";
                // Each row must carry plan_id, nazwa and aktywny for the combo, and data_min,
                // data_max and data_do, which set_plan casts to DateTime.
                cmb_plan_kont.DataSource = SytaVo.SQL.Finanse.FinPlan.pFinPlanCombo(App.SQLConnection, App.OkresBierzacy.Okres_id);
                // Picks the first row whose plan_id equals Plan_id. If none matches, the combo
                // keeps the selection it got from binding.
                if (_windowParams != null)
                {
                    foreach (object item in cmb_plan_kont.Items)
                    {
                        var row = item as SysData.DataRowView;
                        if (row != null)
                        {
                            if (_windowParams.Plan_id.Equals(row[cmb_plan_kont.ValueMember]))
                            {
                                cmb_plan_kont.SelectedItem = item;
                                break;
                            }
                        }
                    }
                }

                this.set_plan();

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania planów kont", ex);
            }
            this.cmb_plan_kont.SelectedValueChanged += new System.EventHandler(this.cmb_plan_kont_SelectedValueChanged);
        }

        /// <summary>
        /// Copies the selected row's plan_id, data_min and data_max into fields and derives the
        /// filter range from data_do. With Czy_findok_pocz_roku on, od is 1 January of data_do's
        /// year and do is data_do capped at Okres_do. Otherwise od is the 1st of data_do's month
        /// and do is data_do. Example: data_do on the 20th with the setting off gives od on the 1st
        /// and do on the 20th.
        /// </summary>
        private void set_plan()
        {
            if (cmb_plan_kont.SelectedItem is SysData.DataRowView && !string.IsNullOrEmpty(this.cmb_plan_kont.ValueMember))
            {
                _plan_id = (long)(this.cmb_plan_kont.SelectedItem as SysData.DataRowView)[this.cmb_plan_kont.ValueMember];
                _plan_data_min = (DateTime)(this.cmb_plan_kont.SelectedItem as SysData.DataRowView)["data_min"];
                _plan_data_max = (DateTime)(this.cmb_plan_kont.SelectedItem as SysData.DataRowView)["data_max"];

                DateTime data_do = (DateTime)(this.cmb_plan_kont.SelectedItem as SysData.DataRowView)["data_do"];
                // Both handlers are off while the pickers change, so od's handler cannot overwrite
                // do and no reload runs between the two assignments.
                this.dtp_filtr_data_od.ValueChanged -= new EventHandler(dtp_filtr_data_od_ValueChanged);
                this.dtp_filtr_data_do.ValueChanged -= new EventHandler(dtp_filtr_data_do_ValueChanged);
                if (App.Parametry.Ksi.Czy_findok_pocz_roku)
                {
                    this.dtp_filtr_data_od.Value = new DateTime(data_do.Year, 1, 1);
                    this.dtp_filtr_data_do.Value = (data_do > App.OkresBierzacy.Okres_do ? App.OkresBierzacy.Okres_do : data_do);
                }
                else
                {
                    this.dtp_filtr_data_od.Value = new DateTime(data_do.Year, data_do.Month, 1);
                    this.dtp_filtr_data_do.Value = data_do;
                }
                this.dtp_filtr_data_od.ValueChanged += new EventHandler(dtp_filtr_data_od_ValueChanged);
                this.dtp_filtr_data_do.ValueChanged += new EventHandler(dtp_filtr_data_do_ValueChanged);
            }
            // Runs even when no plan row is selected, reloading the poz_konto sources for whatever
            // _plan_id already holds.
            this.poz_konto_load();
        }

        #endregion

        private void cmb_plan_kont_SelectedValueChanged(object sender, EventArgs e)
        {
            // set_plan runs first so that the reload sees the new _plan_id and dates.
            this.set_plan();
            this.FilterChanged(sender, e);
        }

        private void dtp_filtr_data_od_ValueChanged(object sender, EventArgs e)
        {
            // Keeps both dates in one month: when od moves to another month, do becomes the last
            // day of od's month (od moved into a 30-day month gives do on day 30). Only Month is
            // compared, so equal months in different years leave do unchanged. do's handler is
            // detached, so the only reload is the one from FilterChanged.
            if (this.dtp_filtr_data_od.Value.Month != this.dtp_filtr_data_do.Value.Month)
            {
                this.dtp_filtr_data_do.ValueChanged -= new EventHandler(dtp_filtr_data_do_ValueChanged);
                this.dtp_filtr_data_do.Value = new DateTime(this.dtp_filtr_data_od.Value.Year,this.dtp_filtr_data_od.Value.Month
                    , DateTime.DaysInMonth(this.dtp_filtr_data_od.Value.Year, this.dtp_filtr_data_od.Value.Month));
                this.dtp_filtr_data_do.ValueChanged += new EventHandler(dtp_filtr_data_do_ValueChanged);
            }
            this.FilterChanged(sender, e);
        }

        /// <summary>
        /// Changing do never adjusts od; it only reloads.
        /// </summary>
        private void dtp_filtr_data_do_ValueChanged(object sender, EventArgs e)
        {
            this.FilterChanged(sender, e);
        }

        #region ComboLoad

        private void poz_waluta_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, this.poz_waluta);
                if (this.poz_waluta.Items.Count > 0)
                {
                    // Grid rows with a null currency cell display the first poz_waluta item's
                    // value and text. When the combo is empty, the NullValue defaults stay as they
                    // are.
                    this.dtg_poz_waluta_id.DefaultCellStyle.NullValue = (this.poz_waluta.Items[0] as SysData.DataRowView)[this.poz_waluta.ValueMember];
                    this.dtg_poz_waluta.DefaultCellStyle.NullValue = this.poz_waluta.GetItemText(this.poz_waluta.Items[0]);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania walut", ex);
            }
        }

        /// <summary>
        /// Each poz_konto box gets its own table from a separate pFinKontoWyborX call with 0, so
        /// merges into one box's table in poz_konto_DataNeeded leave the other untouched.
        /// </summary>
        private void poz_konto_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Removing the handler before adding it again keeps it from being attached twice
                // when this reruns after a plan change. It is reattached only after both boxes
                // have new tables.
                poz_konto_wn.DataNeeded -= this.poz_konto_DataNeeded;
                poz_konto_ma.DataNeeded -= this.poz_konto_DataNeeded;

                poz_konto_wn.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborX(App.SQLConnection, this._plan_id, 0);
                poz_konto_ma.DataSource = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborX(App.SQLConnection, this._plan_id, 0);

                poz_konto_wn.DataNeeded += this.poz_konto_DataNeeded;
                poz_konto_ma.DataNeeded += this.poz_konto_DataNeeded;

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania kont", ex);
            }
        }

        /// <summary>
        /// Extends the sending box's table on demand. It fetches pFinKontoWyborX for the last
        /// filled part's KontoX and merges the result into the table already bound to the box.
        /// </summary>
        private void poz_konto_DataNeeded(object sender, EventArgs e)
        {
            TextBoxKonto tb = sender as TextBoxKonto;
            if (tb == null || !(tb.DataSource is DataTable))
                return;
            
			var konto_sourc = tb.DataSource as DataTable;
	        if (konto_sourc == null)
		        return;

	        // Scans tb._parts[0..9], so _parts needs at least ten entries. The last part with a
	        // non-zero KontoX wins, or 0 (as in poz_konto_load) when none is set. Example: parts 0
	        // and 1 holding 5 and 12, the rest empty, give 12.
	        long konto_x_old = 0;
	        for (int i = 0; i < 10; i++)
            {
                if (tb._parts[i] != null && tb._parts[i].KontoX != 0)
                    konto_x_old = tb._parts[i].KontoX;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

		        var konto_bs = SytaVo.SQL.Finanse.FinKonto.pFinKontoWyborX(App.SQLConnection, this._plan_id, konto_x_old);

                // Merge adds rows to the bound table rather than replacing it. If the table has a
                // primary key, incoming rows with the same key update the existing rows instead of
                // being added again.
                konto_sourc.Merge(konto_bs);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania kont", ex);
            }
        }

        #endregion
        #region dane

        /// <summary>
        /// Any change here refetches from the database with 0, unlike Filter2Changed, which only
        /// refilters rows already loaded.
        /// </summary>
        private void FilterChanged(object sender, EventArgs e)
        {
            this.dtg_lista_load(0);
        }

        private void Filter2Changed(object sender, EventArgs e)
        {
            try
            {
                // ComputeFilter joins the six text filters. Each tri-state box then appends an
                // equality on its column's DataPropertyName, with 1 for checked and 0 for
                // unchecked; indeterminate adds nothing.
                string filtr = GridFiltrTextBox.ComputeFilter(this.filtr_status
   , this.filtr_findoktyp
   , this.filtr_symbol
   , this.filtr_identyfikator
   , this.filtr_data_dok
   , this.filtr_opis);


                if (chb_filtr_czy_rkurs.CheckState != CheckState.Indeterminate)
                    filtr += " AND " + this.dtg_lista_czy_rkurs.DataPropertyName + " = " + (chb_filtr_czy_rkurs.CheckState == CheckState.Checked ? 1 : 0);
                if (this.filtr_czy_dekret.CheckState != CheckState.Indeterminate)
                    filtr += " AND " + this.dtg_lista_czy_dekret.DataPropertyName + " = " + (filtr_czy_dekret.CheckState == CheckState.Checked ? 1 : 0);

                // When ComputeFilter returns nothing, the expression starts with " AND", which is
                // cut off here. For example, only filtr_czy_dekret checked gives " AND <column> =
                // 1", and removing four characters leaves " <column> = 1". Any exception from
                // building or applying the filter is caught and ignored.
                if (filtr.StartsWith(" AND"))
                    filtr = filtr.Remove(0, 4);

                ((BindingSource)this.dtg_lista.DataSource).Filter = filtr;
            }
            catch
            {
            }
        }

        #endregion

        #region folder

        /// <summary>
        /// Loads folders for PS_Usr.UsrId and selects a row without firing
        /// dtg_folder_SelectionChanged. The handler is reattached after the try, even if loading
        /// fails.
        /// </summary>
        private void dtg_folder_load()
        {
            this.dtg_folder.SelectionChanged -= this.dtg_folder_SelectionChanged;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.dtg_folder.DataSource = FinDok.pFinDok_lst_Folder(App.SQLConnection
                    , null
                    , PS_Usr.UsrId
                    );

                if (this.dtg_folder.Rows.Count > 0)
                {
                    // With window params, selects the folder whose dtg_folder_lst_nazwa cell
                    // equals Folder and leaves none selected on no match; otherwise row 0 is
                    // selected.
                    if (_windowParams != null)
                    {
                        dtg_folder.ClearSelection();
                        foreach (DataGridViewRow row in dtg_folder.Rows)
                        {
                            if (row.Cells[this.dtg_folder_lst_nazwa.Index].Value.Equals(_windowParams.Folder))
                            {
                                row.Selected = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        this.dtg_folder.Rows[0].Selected = true;
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania folderów", ex);
            }

            this.dtg_folder.SelectionChanged += this.dtg_folder_SelectionChanged;
        }

        private void dtg_folder_SelectionChanged(object sender, EventArgs e)
        {
            // Each new folder selection refetches the document list.
            this.dtg_lista_load(0);
        }

        #endregion

        #region Dekrety

        /// <summary>
        /// Runs pFinDok_close on a worker thread while the UI thread pumps messages, so the wait
        /// window can show server info messages as they arrive. blad -255 or below is an unexpected
        /// error, -254 to -200 an acceptable warning, -199 to -100 an error with info, and above
        /// -100 success. The worker rolls back at -100 or below and commits otherwise.
        /// </summary>
        private void DokClose(DataGridViewSelectedRowCollection rows)
        {
            //zatwierdzenie dla wybranego dok.
            if (MessageBox.Show("Czy zatwierdzić wybrane dokumenty ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Each entry receives the row's id and its symbol text. With a single entry, its
                // Opis goes into the wait window caption.
                DDane fAutomat = new DDane();

                foreach (DataGridViewRow r in rows)
                {
                    fAutomat.Add((long)r.Cells[this.dtg_lista_findok_id.Index].Value, r.Cells[this.dtg_lista_symbol.Index].Value.ToString());
                }

                // These locals are captured by the worker lambda. The worker writes blad, info, dt
                // and exc and clears isworking when it ends; the UI loop reads them only after
                // that.
                bool isworking = false;
                string info = "";
                short blad = -255;
                short tryb = 0;
                DataTable dt = null;
                Exception exc = null;

                // The main window is disabled while the worker uses App.SQLConnection. Both result
                // branches re-enable it after every attempt.
                App.OknoGlowne.Enabled = false;

                okno_wait = new frm_wait("Zatwierdzenie " + (fAutomat.Count == 1 ? "dowodu " + fAutomat[0].Opis : fAutomat.Count + " dowodów"));
                okno_wait.Width = 500;
                okno_wait.Show(App.OknoGlowne);
                // Centres the wait window over dtg_lista by converting the grid's origin to screen
                // coordinates.
                okno_wait.Location = new Point(dtg_lista.PointToScreen(new Point(0, 0)).X + (dtg_lista.Width - okno_wait.Width) / 2,
                    dtg_lista.PointToScreen(new Point(0, 0)).Y + (dtg_lista.Height - okno_wait.Height) / 2);
                
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                // InfoMessage is raised on the thread running the command, here the worker, so the
                // text is marshalled with Invoke before the wait window is touched. Invoke blocks
                // the worker until the UI thread handles it during the DoEvents calls of the wait
                // loop. The disposed check covers a window that is already closed.
                System.Data.SqlClient.SqlInfoMessageEventHandler conn_InfoMessage
                    = new SqlInfoMessageEventHandler(
                        (ss, ee) =>
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                if (okno_wait != null && !okno_wait.IsDisposed)
                                    okno_wait.setNapis(ee.Message);
                            }));
                        }
                       );


                // The worker resets every shared output first, so a repeated attempt never reads
                // results left by the previous one.
                ParameterizedThreadStart threadProc
                        = new ParameterizedThreadStart(sss =>
                        {
                            isworking = true;

                            var _fAutomat = sss as DDane;
                            blad = -255;
                            info = "";
                            dt = null;
                            exc = null;

                            SqlTransaction t = null;
                            try
                            {
                                // Subscribed only for this call and removed on both the normal and
                                // the exception path, so later commands on the shared connection
                                // do not update the wait window.
                                App.SQLConnection.InfoMessage += conn_InfoMessage;

                                t = App.SQLConnection.BeginTransaction();

                                dt = FinDok.pFinDok_close(App.SQLConnection, t
                                    , tryb
                                    , _fAutomat
                                    , PS_Usr.UsrId
                                    , PS_Usr.Nazwa
                                    , ref blad
                                    , ref info
                                    );
                                App.SQLConnection.InfoMessage -= conn_InfoMessage;

                                // This threshold includes the warning range, so a warning's work
                                // is always discarded. Only the repeated call with tryb set can
                                // apply it.
                                if (blad <= -100)
                                    t.Rollback();
                                else
                                    t.Commit();
                            }
                            catch(Exception e)
                            {
                                App.SQLConnection.InfoMessage -= conn_InfoMessage;
                                // t is null if BeginTransaction threw, and Rollback itself can
                                // throw. Either exception is ignored, so exc keeps the original
                                // error.
                                try { t.Rollback(); }
                                catch { }
                                exc = e;
                            }

                            isworking = false;
                        });


                // Repeats while the user accepts a warning. Each pass waits out any earlier
                // worker, then starts a new thread with fAutomat as its argument.
                do
                {
                    while (isworking)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }

                    Thread t = new Thread(threadProc);
                    isworking = true;
                    t.Start(fAutomat);

                    // isworking is set before the thread starts, so the wait below cannot end
                    // before the thread has run.
                    do
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                    } while (isworking);

                    // On an exception the wait window is closed and the error reported, and tryb =
                    // 0 ends the loop.
                    if (exc != null)
                    {
                        App.OknoGlowne.Enabled = true;
                        if (okno_wait != null)
                        {
                            okno_wait.Close();
                            okno_wait = null;
                        }
                        this.Cursor = Cursors.Default;

                        App.OnError(this, "zatwierdzania dokumentów", exc);
                        tryb = 0;
                    }
                    else
                    {
                        App.OknoGlowne.Enabled = true;
                        this.Cursor = Cursors.Default;
                        tryb = 0;

                        // Ranges are tested from the lowest up. Example: blad -230 shows info as a
                        // Yes/No warning, and Yes sets tryb to -230 for the next pass. -150 shows
                        // info, or a generic text when it is empty, and ends. -50 or 0 ends
                        // silently, because the worker already committed.
                        if (blad <= -255)
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (blad <= -200)
                        {
                            if (MessageBox.Show(this, info, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                tryb = blad;
                            }
                        }
                        else if (blad <= -100)
                        {
                            if (string.IsNullOrEmpty(info))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                } while (tryb != 0);

                // Several rows reload with 0, and a single row reloads with its Dane_id from the
                // DDane entry.
                if (fAutomat.Count > 1)
                {
                    this.dtg_lista_load(0);
                }
                else
                {
                    this.dtg_lista_load(fAutomat[0].Dane_id);
                }

                if (okno_wait != null)
                {
                    okno_wait.Close();
                    okno_wait = null;
                }

                // dt is whatever the last attempt returned. Any rows in it are shown in a separate
                // window together with info.
                if (dt != null   && dt.Rows.Count > 0 )
                {
                    frm_dok_close_info.Show(this.MdiParent
                    , "Zatwierdzenie kart"
                    , dt
                    , info);
                }
            }

        }

        /// <summary>
        /// Follows DokClose's result-code protocol, but pFinDok_close_undo runs on the UI thread
        /// without a wait window, and the rollback or commit happens here. Each pass of the loop
        /// begins its own transaction.
        /// </summary>
        private void DokCloseUndo(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy anulować zatwierdzenie wybranych dokumentów ? ", "Zatwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string info = "";
                short blad = -255;
                short tryb = 0;
                SqlTransaction t = null;
                try
                {
                    DDane fAutomat = new DDane();
                    foreach (DataGridViewRow r in rows)
                    {
                        fAutomat.Add((long)r.Cells[this.dtg_lista_findok_id.Index].Value);
                    }

                    do
                    {
                        this.Cursor = Cursors.WaitCursor;

                        t = App.SQLConnection.BeginTransaction();

                        DataTable dt = FinDok.pFinDok_close_undo(App.SQLConnection, t
                            , tryb
                            , fAutomat
                            , PS_Usr.UsrId
                            , PS_Usr.Nazwa
                            , ref blad
                            , ref info);
                        this.Cursor = Cursors.Default;

                        if (blad <= -255)
                        {
                            t.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tryb = 0;
                        }
                        else if (blad <= -200)
                        {
                            // A warning is rolled back before the question, so Yes repeats the
                            // whole operation in a fresh transaction with tryb = blad.
                            t.Rollback();
                            if (MessageBox.Show(this, info, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {

                                tryb = blad;
                            }
                        }
                        else if (blad <= -100)
                        {
                            t.Rollback();
                            if (string.IsNullOrEmpty(info))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia dokumentów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            tryb = 0;
                        }
                        else
                        {
                            t.Commit();
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                frm_dok_close_info.Show(this.MdiParent
                    , "Zatwierdzenie dokumentów"
                    , dt
                    , info);

                            }
                            tryb = 0;
                        }
                    } while (tryb != 0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    // t may be null, already committed or already rolled back. Any exception from
                    // Rollback is ignored, so the message shows the original error.
                    try { t.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania zatwierdzenia dokumentów !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Runs after success, error or exception alike. One row reloads with its id and
                // several rows with 0.
                if (rows.Count > 1)
                {
                    this.dtg_lista_load(0);
                }
                else
                {
                    this.dtg_lista_load((long)rows[0].Cells[this.dtg_lista_findok_id.Index].Value);
                }
            }
        }

        /// <summary>
        /// Same structure as DokCloseUndo with pFinDok_ksi. The id list is built once and reused on
        /// every pass.
        /// </summary>
        private void DokKsi(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy zaksięgować wybrane dokumenty ? ", "Księgowanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string info = "";
                short blad = -255;
                short tryb = 0;
                SqlTransaction t = null;
                try
                {
                    DDane fAutomat = new DDane();
                    foreach (DataGridViewRow r in rows)
                    {
                        fAutomat.Add((long)r.Cells[this.dtg_lista_findok_id.Index].Value);
                    }

                    do
                    {
                        this.Cursor = Cursors.WaitCursor;

                        t = App.SQLConnection.BeginTransaction();

                        DataTable dt = FinDok.pFinDok_ksi(App.SQLConnection, t
                            , tryb
                            , fAutomat
                            , PS_Usr.UsrId
                            , PS_Usr.Nazwa
                            , ref blad
                            , ref info);
                        this.Cursor = Cursors.Default;

                        // Example: blad -300 or -255 lands here, -254 lands in the warning branch,
                        // and -100 in the error branch.
                        if (blad <= -255)
                        {
                            t.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas księgowania dokumentów !", "Księgowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tryb = 0;
                        }
                        else if (blad <= -200)
                        {
                            t.Rollback();
                            if (MessageBox.Show(this, info, "Księgowanie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                tryb = blad;
                            }
                        }
                        else if (blad <= -100)
                        {
                            t.Rollback();
                            if (string.IsNullOrEmpty(info))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas księgowania dokumentów !", "Księgowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            tryb = 0;
                        }
                        else
                        {
                            // Committed only above -100. The returned rows, if any, are shown with
                            // info, and the loop ends.
                            t.Commit();
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                frm_dok_close_info.Show(this.MdiParent
                    , "Księgowanie"
                    , dt
                    , info);
                            }
                            tryb = 0;
                        }
                    } while (tryb != 0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try { t.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania księgowania dokumentów !\n[" + ex.Message + "]", "Księgowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Reloads even when the user only declined a warning, so the list reflects the
                // rolled-back state.
                if (rows.Count > 1)
                {
                    this.dtg_lista_load(0);
                }
                else
                {
                    this.dtg_lista_load((long)rows[0].Cells[this.dtg_lista_findok_id.Index].Value);
                }
            }
        }

        /// <summary>
        /// Same structure as DokKsi with pFinDok_ksi_undo. Each pass uses a new transaction, and
        /// warnings are rolled back before the user is asked.
        /// </summary>
        private void DokKsiUndo(DataGridViewSelectedRowCollection rows)
        {
            if (MessageBox.Show("Czy anulować księgowanie wybranych dokumentów ? ", "Księgowanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string info = "";
                short blad = -255;
                short tryb = 0;
                SqlTransaction t = null;
                try
                {
                    DDane fAutomat = new DDane();
                    foreach (DataGridViewRow r in rows)
                    {
                        fAutomat.Add((long)r.Cells[this.dtg_lista_findok_id.Index].Value);
                    }

                    do
                    {
                        this.Cursor = Cursors.WaitCursor;

                        t = App.SQLConnection.BeginTransaction();

                        DataTable dt = FinDok.pFinDok_ksi_undo(App.SQLConnection, t
                            , tryb
                            , fAutomat
                            , PS_Usr.UsrId
                            , PS_Usr.Nazwa
                            , ref blad
                            , ref info);
                        this.Cursor = Cursors.Default;

                        if (blad <= -255)
                        {
                            t.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania księgowania dokumentów !", "Księgowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tryb = 0;
                        }
                        else if (blad <= -200)
                        {
                            t.Rollback();
                            if (MessageBox.Show(this, info, "Księgowanie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {

                                tryb = blad;
                            }
                        }
                        else if (blad <= -100)
                        {
                            t.Rollback();
                            if (string.IsNullOrEmpty(info))
                            {
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania księgowania dokumentów !", "Księgowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(this, info, "Księgowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            tryb = 0;
                        }
                        else
                        {
                            // Only this branch keeps the work. dt rows are shown in the result
                            // window with info.
                            t.Commit();
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                frm_dok_close_info.Show(this.MdiParent
                    , "Anulowanie księgowania"
                    , dt
                    , info);
                            }
                            tryb = 0;
                        }
                    } while (tryb != 0);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try { t.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas anulowania księgowania dokumentów !\n[" + ex.Message + "]", "Księgowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // One row reloads with its id and several rows with 0, as in the other actions.
                if (rows.Count > 1)
                {
                    this.dtg_lista_load(0);
                }
                else
                {
                    this.dtg_lista_load((long)rows[0].Cells[this.dtg_lista_findok_id.Index].Value);
                }
            }
        }
        #endregion
    }
}
