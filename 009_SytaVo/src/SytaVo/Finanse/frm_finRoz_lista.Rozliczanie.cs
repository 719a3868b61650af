/*
 * Lists the credit entries for the chosen partner or account subtree in dtg_ma and settles the
 * ticked debit and credit entries in one database call inside a transaction. The constructor wires
 * the grid events. Ticking a credit row updates the settle button and the totals, and entering a
 * row loads that entry's settlements. After a successful settlement, dtg_load receives the first
 * ticked id of each side. The report list is rebuilt into _reports from the current filters and
 * announced through ReportsChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using IReports;
using SytaVo.Controls;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.Finanse
{
    /// <summary>
    /// The rest of the settlement window that the other pieces call: its state, the credit side
    /// (loaded and selected as the debit side is), the settlement of the ticked entries, the
    /// settlements of the current entry, the reports and the saved filters.
    /// </summary>
    public partial class frm_finRoz_lista
    {
        private long _plan_id;
        /// <summary>
        /// The partner-tab filter compares against this value, so it reads -1 until a partner is
        /// set.
        /// </summary>
        private long _kontrahent_id = -1;
        private string dtg_konto_filtr = "";
        private DateTime dtg_konto_filtr_last_key;
        /// <summary>
        /// Rebuilt from scratch by every OnReportsChanged call.
        /// </summary>
        private readonly HashSet<RaportFormPoz> _reports = new HashSet<RaportFormPoz>();

        public frm_finRoz_lista()
        {
            InitializeComponent();
            dtg_wn.AutoGenerateColumns = false;
            dtg_ma.AutoGenerateColumns = false;
            btn_rozlicz.Enabled = false;
            btn_rozlicz.Click += delegate { Rozlicz(); };
            tabControl1.SelectedIndexChanged += delegate { dtg_load(0, 0); };
            // A null or non-bool cell counts as unticked, so the first click on a fresh row sets
            // it to true.
            dtg_ma.CellContentClick += delegate (object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == dtg_ma_selector.Index)
                    dtg_ma[e.ColumnIndex, e.RowIndex].Value = !(dtg_ma[e.ColumnIndex, e.RowIndex].Value is bool && (bool)dtg_ma[e.ColumnIndex, e.RowIndex].Value);
            };
            // RowIndex >= 0 skips the header row. Only the tick column affects the button and the
            // sum.
            dtg_ma.CellValueChanged += delegate (object s, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == dtg_ma_selector.Index)
                {
                    set_btn_rozlicz_eneble();
                    CalculateSuma();
                }
            };
            // Only while the grid has focus, so rows entered during binding or from code do not
            // query settlements.
            dtg_ma.RowEnter += delegate (object s, DataGridViewCellEventArgs e)
            {
                if (dtg_ma.Focused)
                    dtg_roz_load((long)dtg_ma[dtg_ma_finroz_id.Index, e.RowIndex].Value);
            };
        }

        /// <summary>
        /// A refresh reloads both sides with 0, 0, and dtg_ma_Select treats that as nothing to
        /// reselect.
        /// </summary>
        public override EventHandler RefreshItemClick { get { return delegate { dtg_load(0, 0); }; } }

        /// <summary>
        /// The credit entries of the selected partner, or of the leaf accounts under the selected
        /// account, as the debit side loads its own.
        /// </summary>
        private void dtg_ma_filtrChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                string filter;
                if (tabControl1.SelectedTab == tab_kontrahenci)
                    filter = dtg_ma_kontoR_ma_id.DataPropertyName + ">0 AND " + dtg_ma_kontrahent_id.DataPropertyName + "=" + _kontrahent_id;
                else if (dtg_konto.SelectedRows.Count == 1 && dtg_konto.SelectedRows[0].Cells[dtg_konto_konoR_id.Index].Value is long)
                {
                    // The list from getFilter ends with a separator, which Remove drops, so
                    // "3,7,9," becomes "3,7,9".
                    string ids = getFilter(dtg_konto.SelectedRows[0] as TreeGridNode);
                    filter = dtg_ma_kontoR_ma_id.DataPropertyName + " IN (" + ids.Remove(ids.Length - 1) + ")";
                }
                else
                    filter = dtg_ma_kontoR_ma_id.DataPropertyName + "=-1";
                // The filter is sent as text. Without a partner tab or a single selected account,
                // the "=-1" filter is used.
                DataTable dt = FinRoz.pFinRoz_lst_get_poz(App.SQLConnection, null, filter);
                // The tick column is added to a new table on every load, so earlier ticks are lost
                // on reload.
                dt.Columns.Add("_selected", typeof(bool));
                dtg_ma.DataSource = new BindingSource(dt, null);
                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania MA", err);
            }
            // Runs after success or failure, so the button and the sum never reflect an earlier
            // load.
            set_btn_rozlicz_eneble();
            CalculateSuma();
        }

        /// <summary>
        /// Selects the credit entries of the given ids, or with the given description and a
        /// positive amount, as dtg_wn_Select does on the debit side.
        /// </summary>
        private void dtg_ma_Select(long finroz_id_nal, long finroz_id_zap, string opis)
        {
            // With nothing to match, the current selection is left as it is.
            if (finroz_id_nal == 0 && finroz_id_zap == 0 && string.IsNullOrEmpty(opis))
                return;
            foreach (DataGridViewRow row in dtg_ma.Rows)
            {
                long id = (long)row.Cells[dtg_ma_finroz_id.Index].Value;
                // A description match also needs a positive decimal amount. For opis "X", an
                // amount of 120 selects the row and -120 does not.
                row.Selected = (finroz_id_nal > 0 && finroz_id_nal == id) || (finroz_id_zap > 0 && finroz_id_zap == id) ||
                    (!string.IsNullOrEmpty(opis) && opis == row.Cells[dtg_ma_opis.Index].Value.ToString() && row.Cells[dtg_ma_kwota.Index].Value is decimal && (decimal)row.Cells[dtg_ma_kwota.Index].Value > 0);
                if (row.Selected)
                    dtg_ma.FirstDisplayedScrollingRowIndex = Math.Max(row.Index - 2, 0);
            }
        }

        /// <summary>The settlements of the entry; 0 empties the list.</summary>
        private void dtg_roz_load(long finroz_id)
        {
            try
            {
                // The procedure's result is bound directly. Id 0 clears the grid without a query.
                dtg_roz.DataSource = finroz_id == 0 ? null : FinRozRoz.pFinRozRoz_lst(App.SQLConnection, finroz_id);
            }
            catch (Exception err)
            {
                App.OnError(this, "pobierania rozliczeń", err);
            }
        }

        /// <summary>
        /// Settles the ticked debit entries against the ticked credit entries in one transaction,
        /// then refreshes the rows they touch.
        /// </summary>
        private void Rozlicz()
        {
            // The button-state check doubles as the guard against settling with an invalid
            // selection.
            if (!set_btn_rozlicz_eneble())
                return;
            DDane wn = new DDane(), ma = new DDane();
            // Ids are collected in grid order, and the first of each list is used for the reload
            // afterwards.
            foreach (DataGridViewRow row in dtg_wn.Rows)
                if (dtg_wn_IsRowChecked(row)) wn.Add((long)row.Cells[dtg_wn_finroz_id.Index].Value);
            foreach (DataGridViewRow row in dtg_ma.Rows)
                if (row.Cells[dtg_ma_selector.Index].Value is bool && (bool)row.Cells[dtg_ma_selector.Index].Value) ma.Add((long)row.Cells[dtg_ma_finroz_id.Index].Value);
            SqlTransaction tran = null;
            try
            {
                // Starts at -255, so if the procedure leaves it unchanged the result counts as a
                // failure.
                short blad = -255;
                string info = "";
                Cursor = Cursors.WaitCursor;
                tran = App.SQLConnection.BeginTransaction();
                FinRozRoz.pFinRozRoz(App.SQLConnection, tran, wn, ma, PS_Usr.Nazwa, ref blad, ref info);
                Cursor = Cursors.Default;
                // Codes at or below -100 roll back and show info, or a generic message. Higher
                // codes commit, and any info is shown as a notice.
                if (blad <= -100)
                {
                    tran.Rollback();
                    MessageBox.Show(this, string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas rozliczania !" : info, "Rozliczenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tran.Commit();
                if (!string.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Rozliczenie", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                // A failure during rollback is swallowed so the original exception is the one
                // reported.
                try { tran?.Rollback(); }
                catch (Exception) { }
                App.OnError(this, "rozliczania", err);
                return;
            }
            dtg_load(wn[0].Dane_id, ma[0].Dane_id);
            if (tabControl1.SelectedTab == tab_kontrahenci)
                dtg_lista_SelectionChanged(this, EventArgs.Empty);
        }

        private void OnReportsChanged()
        {
            _reports.Clear();
            _reports.Add(new RaportFormPoz("Rozrachunki", null, delegate (object sender, EventArgs e)
            {
                WdrFinRoz_lst wdr = new WdrFinRoz_lst(this);
                wdr.Plan_id = _plan_id;
                wdr.Czy_robocze = chb_czy_robocze.Checked;
                // A first account with Konto0_id 0 means no account filter, so null is passed.
                wdr.Filtr_konto = cmb_filtr_konto.SQLFinKonto[0].Konto0_id == 0 ? null : cmb_filtr_konto.SQLFinKonto;
                wdr.Czy_kontrahent = tabControl1.SelectedTab == tab_kontrahenci;
                // Three states: indeterminate gives null, checked gives true, unchecked gives
                // false.
                wdr.Czy_rozliczone = chb_filtr_czy_rozliczone.CheckState == CheckState.Indeterminate ? (bool?)null : chb_filtr_czy_rozliczone.CheckState == CheckState.Checked;
                wdr.Data_ksi_od = chb_filtr_data_ksi.Checked ? dtp_filtr_data_ksi_od.Value : (DateTime?)null;
                wdr.Data_ksi_do = chb_filtr_data_ksi.Checked ? dtp_filtr_data_ksi_do.Value : (DateTime?)null;
                wdr.Data_dok_od = chb_filtr_data_dok.Checked ? dtp_filtr_data_dok_od.Value : (DateTime?)null;
                wdr.Data_dok_do = chb_filtr_data_dok.Checked ? dtp_filtr_data_dok_do.Value : (DateTime?)null;
                wdr.Data_pla_od = chb_filtr_data_pla.Checked ? dtp_filtr_data_pla_od.Value : (DateTime?)null;
                wdr.Data_pla_do = chb_filtr_data_pla.Checked ? dtp_filtr_data_pla_do.Value : (DateTime?)null;
                Drukuj(sender, e, wdr);
            }));
            // The balance-confirmation report is offered only when DDok has entries. DDok is read
            // again at click time.
            DDane dok = DDok;
            if (dok.Count > 0)
                _reports.Add(new RaportFormPoz("Potwierdzenie sald", null, delegate (object sender, EventArgs e)
                {
                    bool kontrahent = tabControl1.SelectedTab == tab_kontrahenci;
                    // On the partner tab DDok goes in the first list and the second is empty. On
                    // the account tab the order is reversed.
                    Drukuj(sender, e, new WdrFinPotwSald(this, kontrahent ? DDok : new DDane(), kontrahent ? new DDane() : DDok, _plan_id));
                }));
            if (ReportsChanged != null)
                ReportsChanged(this, new ReportsEventArgs(_reports));
        }

        /// <summary>The grid whose columns the user arranges, and the saved filter values put back (BaseForm).</summary>
        private new void AppFormsFiltrSet()
        {
            // AppGrid must be set before the base call so the saved layout applies to the debit
            // grid.
            AppGrid = dtg_wn;
            base.AppFormsFiltrSet();
        }
    }
}
