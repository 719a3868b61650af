/*
 * Runs "automat" procedures on selected financial documents or their entries, builds the context
 * submenu that offers them, keeps the date filter and the visible date column in step, and
 * publishes the form's report list. fin_automat_get_menu fixes the current selection into each
 * menu item, so a later click runs fin_automat_run once per stored id pair, each in its own
 * transaction on the shared App.SQLConnection. OnReportsChanged rebuilds _reports and raises
 * ReportsChanged. DDok and DPoz hand the ids of selected rows to callers.
 */
namespace SytaVo.Finanse
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using IReports;
    using SytaVo.Controls;
    using ZenriBex;


    public partial class frm_fin_dok_lista : SytaVo.Controls.FormList, IRaportForm, SytaVo.Controls.SysRunInterface
    {
        /// <summary>
        /// Runs one automat for a document id and an entry id, where the entry id is 0 for pairs
        /// built from the document grid. It rolls back when returnValue is -100 or lower and
        /// commits otherwise, so each call succeeds or fails on its own.
        /// </summary>
        private void fin_automat_run(SytaVo.SQL.Finanse.Automaty.FinAutomat automat , long findok_id, long finpoz_id)
        {
            SqlTransaction trans = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                trans = App.SQLConnection.BeginTransaction();

                String errorMsg = "";
                // If the procedure leaves this value unchanged, -255 falls in the failure range
                // checked below and the transaction is rolled back.
                short returnValue = -255;
                SytaVo.SQL.Finanse.Automaty.FinAutomat.pFinAutomatRun(App.SQLConnection, 
                    trans, 
                    findok_id, 
                    finpoz_id, 
                    automat.Automat_id, 
                    PS_Usr.Nazwa, 
                    ref returnValue, 
                    ref errorMsg);

                // Example: -100 or -255 roll back and show an error, while -99, 0 or 5 commit.
                if (returnValue <= -100)
                {

                    trans.Rollback();
                    this.Cursor = Cursors.Default;
                    // An empty message on failure is replaced by a generic error text, so the user
                    // always sees a dialog.
                    if (String.IsNullOrEmpty(errorMsg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas uruchomienia automatu !", "Błąd", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(this, errorMsg, "Błąd",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    trans.Commit();
                    this.Cursor = Cursors.Default;
                    // After a commit a non-empty errorMsg is shown as information, not as an
                    // error.
                    if (!String.IsNullOrEmpty(errorMsg))
                    {
                        MessageBox.Show(this, errorMsg, "Info",
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Reloading only after a commit means the grid shows what the automat wrote.
                    dtg_lista_load(findok_id);
                }

            }
            catch (Exception ex)
            {
                // trans is still null if BeginTransaction threw, or already finished if the
                // failure came later; the empty catch drops that second exception so App.OnError
                // reports the original one.
                try
                {
                    trans.Rollback();
                }
                catch
                {
                }
                Cursor = Cursors.Default;
                App.OnError(this, "uruchomienia automatu", ex);
            }
        }
        /// <summary>
        /// Builds the "Automaty" submenu for dtg_lista or dtg_poz. Selected rows become (document
        /// id, entry id) pairs when the menu is built, not when an item is clicked. Automats with
        /// Czy_pozycja set are left out for the document grid, whose pairs all carry 0 as entry id.
        /// </summary>
        private ToolStripItem fin_automat_get_menu(DataGridView dtg)
        {
            ToolStripMenuItem ret = new ToolStripMenuItem("Automaty");
            // c counts only real rows: three selected rows, one of them the new row, give c = 2
            // and an array of length 2.
            int c = dtg.SelectedRows.Count;
            foreach (DataGridViewRow dgr in dtg.SelectedRows)
            {
                if (dgr.IsNewRow)
                    --c;
            }
            KeyValuePair<long, long>[] sel = new KeyValuePair<long, long>[c];
            if (dtg == dtg_lista)
            {
                for (int i = 0; i < sel.Length; i++)
                {
                    sel[i] = new KeyValuePair<long, long>((long)dtg.SelectedRows[i].Cells[dtg_lista_findok_id.Index].Value, (long)0);
                }
            }
            else if (dtg == dtg_poz)
            {
                int j = 0;
                // i walks SelectedRows while j walks sel; on the new row j is decremented and then
                // incremented again, so that slot is reused. Example: selected [A, new, B] gives
                // sel[0] = A at i = 0, skips i = 1, then sel[1] = B at i = 2, and stops at j = 2.
                for (int i = 0; j < sel.Length; j++,i++)
                {
                    if (dtg.SelectedRows[i].IsNewRow)
                        --j;
                    else
                    {
                        sel[j] = new KeyValuePair<long, long>((long)dtg.SelectedRows[i].Cells[dtg_poz_findok_id.Index].Value, (long)dtg.SelectedRows[i].Cells[dtg_poz_findokpoz_id.Index].Value);
                    }
                }
            }
            foreach (SytaVo.SQL.Finanse.Automaty.FinAutomat automat in _finAutomaty)
            {
                if (dtg == dtg_lista && automat.Czy_pozycja)
                    continue;
                AutomatToolStripItem tsr = new AutomatToolStripItem();
                tsr.Text = automat.Nazwa;
                tsr.Automat = automat;
                tsr.FinDokPoz_ids = sel;
                // The handler reads Automat and FinDokPoz_ids back from the clicked item. Every
                // stored pair then gets its own fin_automat_run call, so one failing pair does not
                // undo the others.
                tsr.Click += delegate(object sender, EventArgs e)
                {
                    AutomatToolStripItem ats = sender as AutomatToolStripItem;
                    foreach (KeyValuePair<long, long> sel2 in ats.FinDokPoz_ids)
                    {
                        fin_automat_run(ats.Automat, sel2.Key, sel2.Value);
                    }
                };
                ret.DropDownItems.Add(tsr);
            }

            return ret;
        }
        private void poz_opis_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the description field moves the current cell to the account column of the
            // new row and selects poz_konto_wn. This happens only when adding rows is allowed.
            if (e.KeyChar == 13 && dtg_poz.AllowUserToAddRows)
            {
                dtg_poz.CurrentCell = dtg_poz[dtg_poz_konto_wn.Index, dtg_poz.NewRowIndex];
                poz_konto_wn.Select();
            }
        }
     

        private void poz_czy_zaplata_Enter(object sender, EventArgs e)
        {
            // When dtg_poz has rows but none selected, entering this field first makes the new row
            // current. Focus then goes to the grid and back to the control that raised Enter.
            if (dtg_poz.SelectedRows.Count == 0 && dtg_poz.Rows.Count > 0 && dtg_poz.AllowUserToAddRows)
            {
                dtg_poz.CurrentCell = dtg_poz[dtg_poz_konto_wn.Index, dtg_poz.NewRowIndex];
                dtg_poz.Focus();
                (sender as Control).Focus();
            }
        }

        private void filtr_data_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0 to 4 show only the dok, ksi, ope, ins or mod date column, in that order.
            // filtr_data_dok is pointed at the same column's DataPropertyName, so the filter acts
            // on the visible date. Any other index changes nothing.
            switch (filtr_data_typ.SelectedIndex)
            {
                case 0:
                    dtg_lista_data_dok.Visible = true;
                    dtg_lista_data_ksi.Visible = false;
                    dtg_lista_data_ope.Visible = false;
                    dtg_lista_data_ins.Visible = false;
                    dtg_lista_data_mod.Visible = false;
                    this.filtr_data_dok.DataColumn = dtg_lista_data_dok.DataPropertyName;
                    break;
                case 1:
                    dtg_lista_data_dok.Visible = false;
                    dtg_lista_data_ksi.Visible = true;
                    dtg_lista_data_ope.Visible = false;
                    dtg_lista_data_ins.Visible = false;
                    dtg_lista_data_mod.Visible = false;
                    this.filtr_data_dok.DataColumn = dtg_lista_data_ksi.DataPropertyName;
                    break;
                case 2:
                    dtg_lista_data_dok.Visible = false;
                    dtg_lista_data_ksi.Visible = false;
                    dtg_lista_data_ope.Visible = true;
                    dtg_lista_data_ins.Visible = false;
                    dtg_lista_data_mod.Visible = false;
                    this.filtr_data_dok.DataColumn = dtg_lista_data_ope.DataPropertyName;
                    break;
                case 3:
                    dtg_lista_data_dok.Visible = false;
                    dtg_lista_data_ksi.Visible = false;
                    dtg_lista_data_ope.Visible = false;
                    dtg_lista_data_ins.Visible = true;
                    dtg_lista_data_mod.Visible = false;
                    this.filtr_data_dok.DataColumn = dtg_lista_data_ins.DataPropertyName;
                    break;
                case 4:
                    dtg_lista_data_dok.Visible = false;
                    dtg_lista_data_ksi.Visible = false;
                    dtg_lista_data_ope.Visible = false;
                    dtg_lista_data_ins.Visible = false;
                    dtg_lista_data_mod.Visible = true;
                    this.filtr_data_dok.DataColumn = dtg_lista_data_mod.DataPropertyName;
                    break;
            }
        }

        private void btn_brak_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A null transaction is passed, and .Date drops the time from both pickers so the
                // range runs from day to day.
                DataTable dt = SQL.Finanse.FinDok.pFinDok_lst_brak(App.SQLConnection, null, dtp_filtr_data_od.Value.Date, dtp_filtr_data_do.Value.Date);
                Cursor = Cursors.Default;
                frm_dok_close_info.Show(this, "Dok. robocze lub niezaksięgowane", dt, "");
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        /// <summary>
        /// Rebuilds _reports from scratch. The delegates read the filters and grid rows when they
        /// run, not when they are added. Only the presence of "Raport kasowy" depends on the
        /// selection at rebuild time. Listeners receive the new list through ReportsChanged.
        /// </summary>
        private void OnReportsChanged()
        {
            _reports.Clear();
            _reports.Add(new RaportFormPoz("Dziennik księgowań", null, delegate(object sender, EventArgs e) {

                WdrFinDziennik wdr = new WdrFinDziennik(this);

                wdr.data_od = this.dtp_filtr_data_od.Value;
                wdr.data_do = this.dtp_filtr_data_do.Value;
                wdr.Plan_kont = this.cmb_plan_kont.Text;
                // The question is asked on each run, and only Yes sets Czy_kolumna.
                wdr.Czy_kolumna = MessageBox.Show(this, "Czy wyświetlić kolumnę \"Konto\"?", "Dziennik księgowań", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                // Every row of dtg_lista is passed, not only the selected rows.
                foreach (DataGridViewRow row in dtg_lista.Rows)
                {
                    wdr.Dane.Add((long)row.Cells[dtg_lista_findok_id.Index].Value);
                }                
                Cursor = Cursors.Default;
                Drukuj(sender, e, wdr, false);
            }));
            // Offered only while exactly one document row is selected. The id itself is read from
            // SelectedRows[0] when the report runs.
            if (dtg_lista.SelectedRows.Count == 1)
            {
                _reports.Add(new RaportFormPoz("Raport kasowy", null, delegate(object sender, EventArgs e)
                {
                    
                    SytaVo.DokKas.Wdr_RaportKasowy wdr = new DokKas.Wdr_RaportKasowy(this, 0L, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_findok_id.Index].Value);
                    Drukuj(sender, e, wdr, false);

                }));
            }

            _reports.Add(new RaportFormPoz("Zestawienie syntetyczne", null, delegate(object sender, EventArgs e)
            {
                SytaVo.SQL.Typy.DDane dane = new SQL.Typy.DDane();
                // As with the journal report, ids come from every row of dtg_lista.
                foreach (DataGridViewRow row in dtg_lista.Rows)
                {
                    dane.Add((long)row.Cells[dtg_lista_findok_id.Index].Value);
                }
                Wdr_zest_wyn_dok wdr = new Wdr_zest_wyn_dok(                
                    this, dane, cmb_plan_kont.Text, dtp_filtr_data_od.Value, dtp_filtr_data_do.Value);
                
                Cursor = Cursors.Default;
                Drukuj(sender, e, wdr, false);
            }));
            // The null check skips raising the event when nothing has subscribed.
            if (this.ReportsChanged != null)
            {
                this.ReportsChanged(this, new ReportsEventArgs( _reports));
            }
        }
        #region IRaportForm Members

        public IEnumerable<RaportFormPoz> Reports
        {
            get { return _reports; }
        }

        public event ReportsEventHandler ReportsChanged;

        #endregion
        /// <summary>
        /// Always 0 for this form.
        /// </summary>
        public long OkresId
        {
            get
            {
                return 0L;
            }
        }
        /// <summary>
        /// Each read builds a new DDane from the selected rows of dtg_lista, in SelectedRows order.
        /// </summary>
        public SytaVo.SQL.Typy.DDane DDok
        {
            get
            {
                SytaVo.SQL.Typy.DDane dDok = new SQL.Typy.DDane();
                foreach (DataGridViewRow dgr in dtg_lista.SelectedRows)
                {
                    dDok.Add((long)dgr.Cells[dtg_lista_findok_id.Index].Value);
                }
                return dDok;
            }
        }
        /// <summary>
        /// Entry ids of the selected entry rows. Like fin_automat_get_menu, this skips
        /// the new row.
        /// </summary>
        public SytaVo.SQL.Typy.DDane DPoz
        {
            get
            {
                // A new collection is built on each read, so changing it does not affect the grid.
                SytaVo.SQL.Typy.DDane dPoz = new SQL.Typy.DDane();
                foreach (DataGridViewRow dgr in dtg_poz.SelectedRows)
                {
                    if (dgr.IsNewRow)
                        continue;
                    dPoz.Add((long)dgr.Cells[dtg_poz_findokpoz_id.Index].Value);
                }
                return dPoz;
            }
        }
        /// <summary>
        /// When disposing, releases the components container if it exists, then lets the base form
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
