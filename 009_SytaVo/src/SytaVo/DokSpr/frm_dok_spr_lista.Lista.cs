/*
 * Loads and edits the sales document list. The constructor and OnShown prepare the grids and
 * filter dictionaries. dtg_lista_load turns every filter control into arguments of pDokSpr_lst and
 * either rebinds the whole list or updates one row, and RefreshTab fills the detail grids when
 * exactly one document is selected. Opening, deleting and batch editing each end by reloading only
 * what changed: the saved document's row or the selected line's batches. Deletion and batch saves
 * run in a transaction and treat a returned code of -100 or lower as failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using IReports;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Peryferia;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// The list's members that its pieces call and none holds: the constructor, the loading of
    /// the documents with the filters and of the selected document's details, opening, deleting,
    /// and the batches of a line.
    /// </summary>
    public partial class frm_dok_spr_lista
    {
        private readonly Obiekt _obiekt = Obiekt.DokSpr;
        private readonly List<RaportFormPoz> _reports = new List<RaportFormPoz>();

        public frm_dok_spr_lista()
        {
            InitializeComponent();
            // Only the columns defined in the designer are shown; otherwise binding a DataTable
            // would add a column for every result field.
            foreach (DataGridView dtg in new DataGridView[] { dtg_lista, dtg_poz, dtg_platnosc, dtg_vat, dtg_paragony, dtg_partia, dtg_koszt })
                dtg.AutoGenerateColumns = false;
            tooltip_towar_info = new ToolTip(components);
            _cuurentControl = dtg_lista;
            // The four "from" date filters start on the first day of the current month, e.g. 1
            // March when today is 17 March.
            dtp_filtr_data_wys_od.Value = dtp_filtr_data_spr_od.Value = dtp_filtr_data_ksi_od.Value = dtp_filtr_data_pla_od.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Cursor = Cursors.WaitCursor;
                // The dictionary combos are filled before the first list load, so the filter
                // values that dtg_lista_load reads already exist.
                foreach (Control combo in new Control[] { cmb_filtr_rodzaj, cmb_filtr_okres_vat, cmb_filtr_okres_pod, cmb_filtr_poz_magazyn, cmb_filtr_poz_typ_vat, cmb_filtr_poz_typ_rej,
                    cmb_filtr_poz_towar_rodzaj, cmb_filtr_ods, cmb_filtr_odp, cmb_filtr_gtu, cmb_dostawa, cmb_transport, cmb_transakcja })
                    App.ComboLoad(App.SQLConnection, null, combo);
                cmb_zmiana_load();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania słowników", ex);
            }
            // Outside the try, so the list is still loaded when a dictionary fails to load.
            dtg_lista_load(0);
        }

        private static bool? Stan(CheckBox chb)
        {
            // Three-state filter: an indeterminate box gives null, so that flag is not filtered;
            // otherwise true or false.
            return chb.CheckState == CheckState.Indeterminate ? (bool?)null : chb.Checked;
        }

        private static long Wartosc(ComboBox combo)
        {
            // Any selection that is not a long, including no selection, gives 0.
            return combo.SelectedValue is long ? (long)combo.SelectedValue : 0;
        }

        /// <summary>
        /// The codes checked in a list as a bit mask (code n is bit n-1); -1 with the filter off.
        /// </summary>
        private static long Maska(CheckBox chb, ZenriBex.CheckedComboBox combo)
        {
            // Filter switched off gives -1; switched on with nothing checked gives 0.
            if (!chb.Checked)
                return -1;
            long maska = 0;
            for (int i = 0; i < combo.Items.Count; i++)
                if (combo.GetItemChecked(i))
                    maska += 1L << (int)((long)(combo.Items[i] as DataRowView)[combo.ValueMember] - 1);
            return maska;
        }

        /// <summary>The main window refreshes the row of a saved document (0: the whole list).</summary>
        public void LoadData(long dokspr_id) { dtg_lista_load(dokspr_id); }

        /// <summary>
        /// With 0 the whole list is read with the filters; with a document id only its row is
        /// added, replaced or removed.
        /// </summary>
        private void dtg_lista_load(long dokspr_id)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                DDane rodzaje = new DDane();
                // The selected kinds are collected into a DDane; an empty set is passed as null.
                foreach (object rodzaj in (System.Collections.IEnumerable)cmb_filtr_rodzaj.SelectedValues)
                    rodzaje.Add((long)rodzaj, "");
                // Each unchecked date filter passes null for both ends. A product picked from the
                // list passes its id with empty text; otherwise the typed text is passed. The
                // recipient combo gives -1 rather than 0 when no long is selected. The last
                // argument is true only for a single-document load.
                DataTable dt = SQL.DokSpr.pDokSpr_lst(App.SQLConnection, null, dokspr_id, chb_filtr_czy_moje.Checked ? PS_Usr.UsrId : 0,
                    cmb_filtr_kontrahent.SelectedItemID, Wartosc(cmb_filtr_okres_pod), Wartosc(cmb_filtr_okres_vat), rodzaje.Count > 0 ? rodzaje : null,
                    Stan(chb_filtr_czy_paragon), Stan(chb_filtr_czy_faktura), Stan(chb_filtr_czy_paragon_fv), Stan(chb_filtr_czy_korekta),
                    Stan(chb_filtr_czy_zaliczka), Stan(chb_filtr_czy_skoryg), Stan(chb_filtr_czy_fisk),
                    chb_filtr_data_wys.Checked ? (DateTime?)dtp_filtr_data_wys_od.Value.Date : null, chb_filtr_data_wys.Checked ? (DateTime?)dtp_filtr_data_wys_do.Value.Date : null,
                    chb_filtr_data_spr.Checked ? (DateTime?)dtp_filtr_data_spr_od.Value.Date : null, chb_filtr_data_spr.Checked ? (DateTime?)dtp_filtr_data_spr_do.Value.Date : null,
                    chb_filtr_data_ksi.Checked ? (DateTime?)dtp_filtr_data_ksi_od.Value.Date : null, chb_filtr_data_ksi.Checked ? (DateTime?)dtp_filtr_data_ksi_do.Value.Date : null,
                    chb_filtr_data_pla.Checked ? (DateTime?)dtp_filtr_data_pla_od.Value.Date : null, chb_filtr_data_pla.Checked ? (DateTime?)dtp_filtr_data_pla_do.Value.Date : null,
                    cmb_filtr_poz_towar.SelectedItemID, cmb_filtr_poz_towar.SelectedItemID > 0 ? "" : cmb_filtr_poz_towar.Text, Wartosc(cmb_filtr_poz_towar_rodzaj),
                    cmb_filtr_poz_handlowiec.SelectedItemID, Wartosc(cmb_filtr_poz_typ_vat), Wartosc(cmb_filtr_poz_typ_rej), Wartosc(cmb_filtr_poz_magazyn),
                    txt_filtr_poz_opis.Text, Wartosc(cmb_zmiana), Stan(chb_filtr_czy_gotowka), Stan(chb_filtr_czy_trans), Stan(chb_filtr_czy_brak_wz),
                    Stan(chb_filtr_czy_vat_marza), Maska(chb_filtr_gtu, cmb_filtr_gtu), Maska(chb_filtr_odp, cmb_filtr_odp),
                    cmb_filtr_ods.SelectedValue is long ? (long)cmb_filtr_ods.SelectedValue : -1, Stan(chb_filtr_czy_ksefozn), Stan(chb_filtr_czy_ksefnr), dokspr_id != 0);
                // A full load replaces the grid's binding with a new BindingSource over the fresh
                // table.
                if (dokspr_id == 0)
                    dtg_lista.DataSource = new BindingSource(dt, null);
                else
                {
                    // With one id only that document's row is added, replaced or removed, and the
                    // selection handler is then called directly for the updated grid.
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_dokspr_id, dokspr_id, dt, false);
                    dtg_lista_SelectionChanged(dtg_lista, EventArgs.Empty);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania dokumentów sprzedaży", ex);
            }
        }

        /// <summary>
        /// The details of the selected document: its lines, payments, VAT sums, linked receipts
        /// and costs; the lines' batches follow the selected line.
        /// </summary>
        private void RefreshTab()
        {
            // 0 unless exactly one row is selected and its id cell holds a long; with 0 every
            // detail grid is cleared.
            long dokspr_id = dtg_lista.SelectedRows.Count == 1 && dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value is long
                ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value : 0;
            try
            {
                dtg_poz.DataSource = dokspr_id > 0 ? SQL.DokSpr.pDokSpr_lst_poz(App.SQLConnection, null, dokspr_id) : null;
                dtg_platnosc.DataSource = dokspr_id > 0 ? SQL.DokSpr.pDokSpr_lst_plat(App.SQLConnection, null, dokspr_id) : null;
                dtg_vat.DataSource = dokspr_id > 0 ? SQL.DokSpr.pDokSpr_lst_sum(App.SQLConnection, null, dokspr_id) : null;
                dtg_paragony.DataSource = dokspr_id > 0 ? SQL.DokSpr.pDokSpr_lst_dok(App.SQLConnection, null, dokspr_id) : null;
                // Costs are parsed into a BindingList, so with no document the grid gets an empty
                // list, not null.
                System.ComponentModel.BindingList<DokSprKoszt> koszty = new System.ComponentModel.BindingList<DokSprKoszt>();
                if (dokspr_id > 0)
                    foreach (DokSprKoszt koszt in DokSprKoszt.Parse(DokSprKoszt.pDokSpr_lst_koszt(App.SQLConnection, null, dokspr_id).CreateDataReader()))
                        koszty.Add(koszt);
                dtg_koszt.DataSource = new BindingSource(koszty, null);
                // Batches load last because they depend on the line selected in the freshly bound
                // dtg_poz.
                dtg_partia_load();
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania szczegółów dokumentu", ex);
            }
        }

        private void dtg_partia_load()
        {
            // Needs exactly one document and one line selected, with a long line id; otherwise the
            // batch grid is cleared.
            dtg_partia.DataSource = dtg_lista.SelectedRows.Count == 1 && dtg_poz.SelectedRows.Count == 1 && dtg_poz.SelectedRows[0].Cells[dtg_poz_dokpoz_id.Index].Value is long
                ? SQL.DokSpr.pDokSprPozP_lst(App.SQLConnection, null, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value, (long)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokpoz_id.Index].Value)
                : null;
        }

        private void dtg_poz_SelectionChanged(object sender, EventArgs e)
        {
            dtg_partia_load();
        }

        /// <summary>
        /// Opens the document in the editor (a new one without a row); the list row follows the
        /// saved document.
        /// </summary>
        private void Edytuj(DataGridViewRow row, bool podglad)
        {
            // No row gives id 0, which opens the editor for a new document.
            long dokspr_id = row == null ? 0 : (long)row.Cells[dtg_lista_dokspr_id.Index].Value;
            frm_dok_spr_edit okno = App.OknoGlowne.ShowMdiChildForm(new frm_dok_spr_edit(dokspr_id, 0, false, false, null, podglad), this);
            okno.FormClosed += (s, e) =>
            {
                // The list may already be closed when the editor closes. Otherwise only the row of
                // the id the editor reports is reloaded.
                if (!IsDisposed && okno.DialogResult == DialogResult.OK)
                    dtg_lista_load(okno.DokSpr_id);
            };
        }

        private void usun(DataGridViewRow row)
        {
            long dokspr_id = (long)row.Cells[dtg_lista_dokspr_id.Index].Value;
            string symbol = row.Cells[dtg_lista_symbol.Index].Value.ToString();
            if (MessageBox.Show(this, "Czy usunąć dokument " + symbol + " ?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SqlTransaction tran = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Starts at -255 and is passed by ref. Codes of -100 or lower roll back; higher
                // ones commit.
                short blad = -255;
                string info = "";
                tran = App.SQLConnection.BeginTransaction();
                SQL.DokSpr.pDokSpr_del(App.SQLConnection, tran, dokspr_id, symbol, (DateTime)row.Cells[dtg_lista_data_spr.Index].Value, 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
                if (blad <= -100)
                {
                    tran.Rollback();
                    Cursor = Cursors.Default;
                    // Shows info, or a generic message when info is empty.
                    MessageBox.Show(this, string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tran.Commit();
                Cursor = Cursors.Default;
                // After commit, a non-empty info is shown as a notice rather than an error.
                if (!string.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The single-row load for the deleted id brings its row in the grid in line with
                // the database.
                dtg_lista_load(dokspr_id);
            }
            catch (Exception ex)
            {
                // The rollback is wrapped so that its own failure, or a null tran when
                // BeginTransaction threw, does not hide the original error.
                try { tran?.Rollback(); } catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "usuwania dokumentu", ex);
            }
        }

        /// <summary>
        /// The batches of a line are chosen again and saved with pDokSprPozP.
        /// </summary>
        private void dtg_partia_edit(long dokspr_id, long dokpoz_id, long towar_id, long magazyn_id)
        {
            DDokPozP partie = new DDokPozP();
            // The batches currently shown become the starting selection; with no batch table
            // loaded the set is empty.
            if (dtg_partia.DataSource is DataTable)
                foreach (DDokPozP.Poz poz in DDokPozP.Poz.Parse(((DataTable)dtg_partia.DataSource).CreateDataReader()))
                    partie.Add(poz);
            frm_partia_select okno = App.OknoGlowne.ShowMdiChildForm(new frm_partia_select(dokspr_id, dokpoz_id, towar_id, magazyn_id, partie, null), this);
            okno.OkClick += (s, e) =>
            {
                DDokPozP wybrane = new DDokPozP();
                foreach (Classes.Partia partia in okno.Pozycje)
                    wybrane.Add(partia);
                // A failed save is reported back through e.Cancel.
                e.Cancel = !dtg_partia_zapisz(dokspr_id, dokpoz_id, wybrane);
            };
            // Batches are reloaded on any close, saved or not, unless the list itself is already
            // closed.
            okno.FormClosed += (s, e) => { if (!IsDisposed) dtg_partia_load(); };
        }

        private void dtg_partia_del(DataGridViewRow row, long dokspr_id, long dokpoz_id)
        {
            if (MessageBox.Show(this, "Czy usunąć partię z pozycji ?", "Partie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            DDokPozP pozostale = new DDokPozP();
            // Every entry whose batch id equals the row's id is dropped. The rest are saved
            // through the same path as an edit.
            foreach (DDokPozP.Poz poz in DDokPozP.Poz.Parse(((DataTable)dtg_partia.DataSource).CreateDataReader()))
                if (poz.Partia_id != (long)row.Cells[dtg_partia_partia_id.Index].Value)
                    pozostale.Add(poz);
            // The grid is reloaded only after a successful save.
            if (dtg_partia_zapisz(dokspr_id, dokpoz_id, pozostale))
                dtg_partia_load();
        }

        /// <summary>
        /// Returns true only after commit. A failure code or an exception rolls back, shows a
        /// message and returns false.
        /// </summary>
        private bool dtg_partia_zapisz(long dokspr_id, long dokpoz_id, DDokPozP partie)
        {
            SqlTransaction tran = null;
            try
            {
                short blad = -255;
                string info = "";
                tran = App.SQLConnection.BeginTransaction();
                SQL.DokSpr.pDokSprPozP(App.SQLConnection, tran, dokspr_id, dokpoz_id, PS_Usr.Nazwa, partie, ref blad, ref info);
                if (blad <= -100)
                {
                    tran.Rollback();
                    MessageBox.Show(this, string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu partii !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                try { tran?.Rollback(); } catch { }
                App.OnError(this, "zapisu partii", ex);
                return false;
            }
        }
            #region Menu kontekstowe
        /// <summary>
        /// The selection that the open context menu acts on; the menu's handlers read it through
        /// the members below.
        /// </summary>
        private mx _kontekst = new mx();
        /// <summary>
        /// Menu handlers read the selection through these properties, which follow the mx last
        /// assigned to _kontekst.
        /// </summary>
        private ContextMenuStrip cm { get { return _kontekst.cm; } }
        private DDane dok_ids { get { return _kontekst.dok_ids; } }
        private Classes.Kontrahent kontrahent { get { return _kontekst.kontrahent; } }
        private Classes.Kontrahent odbiorca { get { return _kontekst.odbiorca; } }
        private long? waluta_id { get { return _kontekst.waluta_id; } }
        private DateTime data_spr_min { get { return _kontekst.data_spr_min; } }
        private DateTime data_spr_max { get { return _kontekst.data_spr_max; } }

        /// <summary>
        /// The selected documents of a context menu: their ids, the buyer, recipient and currency
        /// they share (null when mixed) and the range of their sale dates.
        /// </summary>
        private sealed partial class mx
        {
            /// <summary>
            /// The list that owns the menu; Dla assigns this instance to its _kontekst.
            /// </summary>
            public frm_dok_spr_lista dgc;
            public ContextMenuStrip cm;
            public DDane dok_ids = new DDane();
            public Classes.Kontrahent kontrahent;
            public Classes.Kontrahent odbiorca;
            public long? waluta_id;
            public DateTime data_spr_min;
            public DateTime data_spr_max;

            private EventHandler Dla(Action<object, EventArgs> akcja)
            {
                // _kontekst is repointed before the handler runs, so a handler started from this
                // menu reads this menu's selection even if another menu was built afterwards.
                return (s, e) => { dgc._kontekst = this; akcja(s, e); };
            }

            /// <summary>
            /// dgh to dgp each run one list handler through Dla.
            /// </summary>
            internal void dgh(object s, EventArgs e) { Dla(dgc.dtg_lista_Rozliczenie_c_Click)(s, e); }
            internal void dgi(object s, EventArgs e) { Dla(dgc.controlDokSpr_UtworzDM_c_Click)(s, e); }
            internal void dgj(object s, EventArgs e) { Dla(dgc.toolStripMenuItem1_c_Click)(s, e); }
            internal void dgk(object s, EventArgs e) { Dla(dgc.controlDokSpr_DokMagCreate_c_Click)(s, e); }
            internal void dgl(object s, EventArgs e) { Dla(dgc.controlKSeF_Odczyt_c_Click)(s, e); }
            internal void dgn(object s, EventArgs e) { Dla(dgc.controlKSeF_Opcje_c_Click)(s, e); }
            internal void dgp(object s, EventArgs e) { Dla(dgc.control_drukujKoperty_c_Click)(s, e); }
            internal void dgq(object s, EventArgs e) { WyslijWiadomoscEmail_Click(s, e); }
        }

        /// <summary>
        /// A fiscal printer operation started from the menu; when it completes the document's row
        /// is read again.
        /// </summary>
        private sealed class dtg_cm_df
        {
            /// <summary>
            /// The lists refreshed by dhb and dhf respectively; Odswiez skips a null or closed one.
            /// </summary>
            public frm_dok_spr_lista dgz;
            public frm_dok_spr_lista dhd;
            public DrukarkaFiskalnaOperacja operacja;

            internal void dhb(object s, EventArgs e) { Odswiez(dgz); }
            internal void dhf(object s, EventArgs e) { Odswiez(dhd); }

            private void Odswiez(frm_dok_spr_lista lista)
            {
                // Invoke runs the reload on the thread that owns the list's handle, whatever
                // thread raises the event; only the operation's document row is reloaded.
                if (lista != null && !lista.IsDisposed)
                    lista.Invoke((MethodInvoker)(() => lista.dtg_lista_load(operacja.Dokspr_id)));
            }
        }
        #endregion
    }
}
