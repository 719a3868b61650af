/*
 * Shows a selection window that lists documents for a chosen period and returns what the user
 * picks. The constructor stores the document type, the header type and any already chosen
 * positions. OnShown fills the period tree and then calls dtg_lista_load, which builds the grid
 * table and marks the rows of those positions. Enter, the OK button or a double-click reach
 * wybierz, which loads a full object for each chosen header, fills SelectedDok, SelectedDoks and
 * SelectedDokPoz, and closes with OK. FiltrKontrahent_id drives an extra contractor filter that
 * dtg_lista_setFiltr rebuilds whenever the grid reloads or the checkbox changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo
{
    public partial class frm_dok_select : BaseForm
    {
        /// <summary>
        /// Starts true so that the MultiSelect = false in the constructor passes the setter's
        /// change check, which hides the check column and calls AllocateFilters.
        /// </summary>
        bool _multiSelect = true;
        SQL.Obiekt _doktyp;
        SQL.Obiekt _doktyp_nag;
        DDane _doknag;
        /// <summary>
        /// Set to null at the start of wybierz, then to the first loaded document on success.
        /// </summary>
        object _selected_dok = new object();
        /// <summary>
        /// Starts as a copy of the positions passed to the constructor, and dtg_lista_load marks
        /// their rows from it. wybierz clears it and refills it, so after Cancel it still holds the
        /// positions that came in.
        /// </summary>
        List<DDokPoz.Poz> _selected_dok_poz;
        /// <summary>
        /// Static, so one registry is shared by every instance; wybierz uses it only when _doktyp
        /// matches none of its built-in document types.
        /// </summary>
        static Dictionary<SQL.Obiekt, DokSelectGetDokDelegate> _customObiekt = new Dictionary<SQL.Obiekt, DokSelectGetDokDelegate>();
        /// <summary>
        /// The filter box that gets focus and a caret at its end in OnShown.
        /// </summary>
        TextBox _startFiltr;
        /// <summary>
        /// Replaced on every dtg_lista_load by the new table's column; SelectItemClick and wybierz
        /// read checked state through it.
        /// </summary>
        DataColumn col_wybrany;
        /// <summary>
        /// 0 means no contractor filter, a positive id filters on that contractor, and -1 keeps
        /// rows without a contractor (see dtg_lista_setFiltr).
        /// </summary>
        long _filtrKontrahent_id;

        #region Metody i funkcje
        public frm_dok_select(SQL.Obiekt doktyp, DDokPoz wybrane, SQL.Obiekt doktyp_nag, DDane doknag)
        {
            // AutoGenerateColumns is off so only the designer columns show, bound by
            // DataPropertyName to the table from dtg_lista_load.
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;

            _doktyp = doktyp;
            _selected_dok_poz = new List<DDokPoz.Poz>();
            _doktyp_nag = doktyp_nag;
            _doknag = doknag;

            // Because _multiSelect starts true, this always runs the setter: the check column is
            // hidden and selection works through highlighted rows.
            MultiSelect = false;
            if (wybrane != null)
            {
                foreach (DDokPoz.Poz dp_poz in wybrane)
                    _selected_dok_poz.Add(dp_poz);
            }

            // Purchase contract and register types show the external document symbol and hide the
            // warehouse column; every other type does the opposite.
            if (doktyp == SQL.Obiekt.Doktyp_tUmowaZak || doktyp == SQL.Obiekt.Doktyp_tEwdZak)
            {
                dtg_lista_magazyn.Visible = false;
            }
            else
            {
                dtg_lista_symbol_zew.Visible = false;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Called here as well because the setter of FiltrKontrahent_id does nothing before the
            // window handle exists, so a value set before showing is only applied now.
            chb_kontrahent_SetVisible();
            base.OnShown(e);

            // Focus goes to the symbol filter box, found by its column; the value is null if the
            // filter panel has no text filter for that column.
            _startFiltr = getFiltrForColumn(dtg_lista_symbol);

            // Lets pending window messages run before the slower database loads below.
            System.Windows.Forms.Application.DoEvents();

            // The handler is detached while the tree is filled and the current period is selected,
            // so filling the tree cannot trigger a grid load; the grid is then loaded once,
            // explicitly.
            trv_okres.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(this.trv_okres_AfterSelect);
            trv_okres_load();
            trv_okres.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_okres_AfterSelect);

            dtg_lista_load();

            if (_startFiltr != null)
            {
                _startFiltr.Select();
                // Puts the caret after any text already in the filter box, so typing extends the
                // filter.
                _startFiltr.Select((_startFiltr).TextLength, 0);
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so keys typed in any child control, such as a filter
        /// box, also reach this handler.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (e.KeyChar == 13) //Enter
            {
                // Reading SelectItemClick can set the checked flag of the highlighted row, and it
                // is read twice here: once for the null test and once for the call.
                if (SelectItemClick != null)
                {
                    SelectItemClick(this, e);
                }
            }
            else if (e.KeyChar == 27) //Esc
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // While focus is outside the period tree, Up and Down key-downs (0x0100) are taken
            // over so they move the grid selection even when a filter box has focus.
            if (ActiveControl != trv_okres
                && m.Msg == 0x0100) //WM_KEYDOWN
            {
                // The key code sits in the low 16 bits of wParam.
                Keys wParam = (Keys)(((int)m.WParam) & 0xFFFF);
                switch (wParam)
                {
                    case Keys.Up:
                        {
                            if (dtg_lista.SelectedRows.Count > 0)
                            {
                                // At row 0 Up does nothing, but the scroll check below still runs
                                // and the key is still consumed.
                                if (dtg_lista.SelectedRows[0].Index > 0)
                                {
                                    int idx = dtg_lista.SelectedRows[0].Index;
                                    // When the grid allows several selected rows, the old row is
                                    // deselected by hand so only one stays highlighted.
                                    if (dtg_lista.MultiSelect)
                                    {
                                        dtg_lista.Rows[idx - 1].Selected = true;
                                        dtg_lista.Rows[idx].Selected = false;
                                    }
                                    else
                                    {
                                        dtg_lista.Rows[idx - 1].Selected = true;
                                    }
                                }
                            }
                            else if (dtg_lista.Rows.Count > 0)
                            {
                                // With no selection, either arrow key starts at the first row.
                                dtg_lista.Rows[0].Selected = true;
                            }

                            if (dtg_lista.SelectedRows.Count > 0)
                            {
                                // Keeps the selected row within seven rows of the top visible one.
                                // For example, with row 10 at the top, moving to row 17 scrolls
                                // the top to row 11; moving above the top scrolls the top to the
                                // selected row.
                                if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 6)
                                {
                                    dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 6;
                                }
                                else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                                {
                                    dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                                }
                            }
                            // Returning true consumes the key, so the focused control never sees
                            // it.
                            return true;
                        }
                    case Keys.Down:
                        {
                            if (dtg_lista.SelectedRows.Count > 0)
                            {
                                // At the last row Down does nothing beyond the scroll check.
                                if (dtg_lista.Rows.Count > dtg_lista.SelectedRows[0].Index + 1)
                                {
                                    int idx = dtg_lista.SelectedRows[0].Index;
                                    if (dtg_lista.MultiSelect)
                                    {
                                        dtg_lista.Rows[idx + 1].Selected = true;
                                        dtg_lista.Rows[idx].Selected = false;
                                    }
                                    else
                                    {
                                        dtg_lista.Rows[idx + 1].Selected = true;
                                    }
                                }
                            }
                            else if (dtg_lista.Rows.Count > 0)
                            {
                                dtg_lista.Rows[0].Selected = true;
                            }
                            if (dtg_lista.SelectedRows.Count > 0)
                            {
                                if (dtg_lista.SelectedRows[0].Index > dtg_lista.FirstDisplayedScrollingRowIndex + 6)
                                    dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index - 6;
                                else if (dtg_lista.SelectedRows[0].Index < dtg_lista.FirstDisplayedScrollingRowIndex)
                                    dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.SelectedRows[0].Index;
                            }
                            return true;
                        }
                }
            }
            // Every other key, and all keys while the tree has focus, follow normal handling.
            return base.ProcessKeyPreview(ref m);
        }

        public bool MultiSelect
        {
            get { return _multiSelect; }
            set
            {
                if (_multiSelect != value)
                {
                    _multiSelect = value;
                    dtg_lista_wybrany.Visible = _multiSelect;
                    // Runs only after the check column's visibility has changed.
                    dtg_lista_filtr.AllocateFilters(false);
                }
            }
        }
        public List<DDokPoz.Poz> SelectedDokPoz
        {
            // Returns the live list, so callers see the changes wybierz makes to it.
            get { return _selected_dok_poz; }
        }
        /// <summary>
        /// Filled by wybierz with one entry per chosen header, in the order the rows were found; an
        /// entry is null when no loader matched _doktyp.
        /// </summary>
        public ICollection<object> SelectedDoks { get; private set; } = new List<object>();

        public object SelectedDok
        {
            get { return _selected_dok; }
            set { _selected_dok = value; }
        }

        public long FiltrKontrahent_id
        {
            get { return _filtrKontrahent_id; }
            set
            {
                if (_filtrKontrahent_id != value)
                {
                    _filtrKontrahent_id = value;
                    // Only updates the checkbox and tree layout; the grid filter is rebuilt on the
                    // next load or checkbox change.
                    chb_kontrahent_SetVisible();
                }
            }
        }
        /// <summary>
        /// Returns the first filter bound to the given column, or null if there is none or it is
        /// not a GridFiltrTextBox.
        /// </summary>
        private GridFiltrTextBox getFiltrForColumn(DataGridViewColumn col)
        {
            foreach (var f in dtg_lista_filtr.Filters)
            {
                if (f.DataGridViewColumn == col)
                {
                    return f as GridFiltrTextBox;
                }
            }
            return null;
        }
        public string FiltrSymbol
        {
            get
            {
                // Returns the text of whichever TextBox has focus, which is not necessarily the
                // symbol filter; otherwise it returns an empty string.
                if (ActiveControl is TextBox)
                    return (ActiveControl as TextBox).Text;
                return "";
            }
            set
            {
                // Setting text on the filter box lets the filter panel apply it; nothing happens
                // if the symbol column has no text filter.
                GridFiltrTextBox flt = getFiltrForColumn(dtg_lista_symbol);
                if (flt != null)
                {
                    flt.Text = value;
                }
            }
        }
        public string FiltrSymbolZew
        {
            set
            {
                GridFiltrTextBox flt = getFiltrForColumn(dtg_lista_symbol_zew);
                if (flt != null)
                {
                    flt.Text = value;
                    // Makes this box the one that gets focus in OnShown.
                    _startFiltr = flt;
                }
            }
        }
        /// <summary>
        /// Callers register a loader per document type here before opening the window; wybierz
        /// passes each chosen header id to it.
        /// </summary>
        public static Dictionary<SQL.Obiekt, DokSelectGetDokDelegate> CustomObiekt
        {
            get { return frm_dok_select._customObiekt; }
        }
        #region Wybieranie obiektu
        /// <summary>
        /// Returns a handler that runs wybierz only when the grid is bound and something counts as
        /// chosen; otherwise it returns null, and callers test for null before invoking.
        /// </summary>
        public override EventHandler SelectItemClick
        {
            get
            {
                if (dtg_lista.DataSource is BindingSource)
                {
                    bool isSelect = false;
                    // In multi-select mode any checked row counts, including rows checked by
                    // dtg_lista_load for positions passed in.
                    if (_multiSelect)
                    {
                        DataTable source = ((dtg_lista.DataSource as BindingSource).DataSource as DataTable);
                        foreach (DataRow dr in source.Rows)
                        {
                            if (!dr.IsNull(col_wybrany.Ordinal) &&
                                (bool)dr[col_wybrany.Ordinal] == true)
                                isSelect = true;
                        }
                    }

                    // With nothing checked and exactly one highlighted row, the getter itself
                    // checks that row, so reading this property changes data.
                    if (!isSelect && dtg_lista.SelectedRows.Count == 1)
                    {
                        (dtg_lista.SelectedRows[0].DataBoundItem as DataRowView)[col_wybrany.ColumnName] = true;
                        isSelect = true;
                    }

                    if (isSelect)
                    {
                        return (object sender, EventArgs e) => wybierz();
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Works out the chosen headers, loads a full document for each, then loads their positions
        /// in one call and closes with OK. On any exception it shows a message and the window stays
        /// open.
        /// </summary>
        void wybierz()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Commits a checkbox edit in progress so its value reaches the DataTable before
                // the rows are read.
                dtg_lista.EndEdit();
                // Results are reset first, so after a failed attempt they stay empty rather than
                // stale.
                _selected_dok = null;
                _selected_dok_poz.Clear();

                DDane dok_nag_wybrane = new DDane();

                DataTable source = ((dtg_lista.DataSource as BindingSource).DataSource as DataTable).Clone();
                // Multi-select takes every checked row; single-select takes only the highlighted
                // row, whatever the checked column says.
                if (_multiSelect)
                {
                    DataTable source_ = ((dtg_lista.DataSource as BindingSource).DataSource as DataTable);
                    foreach (DataRow dr in source_.Rows)
                    {
                        if (!dr.IsNull(col_wybrany) &&
                            (bool)dr[col_wybrany] == true)
                            dok_nag_wybrane.Add(new DDane.Poz((long)dr["doknag_id"], (string)dr["symbol"])); //Dane_id
                    }
                }
                else
                {
                    if (dtg_lista.SelectedRows.Count == 1)
                    {
                        dok_nag_wybrane.Add(new DDane.Poz((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_doknag_id.Index].Value, (string)dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value)); //Dane_id
                    }
                }

                // Nothing chosen: the method returns quietly and the window stays open.
                if (dok_nag_wybrane.Count < 1)
                {
                    Cursor = Cursors.Default;
                    return;
                }

                // Each built-in type calls its own listing procedure for one header id and keeps
                // element [0] of the parsed result; an unknown type with no registered loader
                // leaves a null entry.
                object[] docs = new object[dok_nag_wybrane.Count];
                for (int i = 0; i < dok_nag_wybrane.Count; i++)
                {
                    object d = null;
                    if (_doktyp == SQL.Obiekt.Doktyp_tZakup)
                        d = SQL.DokSpr.Parse(SQL.DokSpr.pDokSpr_lst(App.SQLConnection, null, dok_nag_wybrane[i].Dane_id).CreateDataReader())[0];
                    else if (_doktyp == SQL.Obiekt.Doktyp_tZakE)
                        d = SQL.DokZao.Parse(SQL.DokZao.pDokZao_lst(App.SQLConnection, null, dok_nag_wybrane[i].Dane_id).CreateDataReader())[0];
                    else if (_doktyp == SQL.Obiekt.Doktyp_tZakEw)
                        d = DokZaoWyc.Parse(DokZaoWyc.pDokZaoWyc_lst(App.SQLConnection, null, dok_nag_wybrane[i].Dane_id).CreateDataReader())[0];
                    else if (_doktyp == SQL.Obiekt.Doktyp_tKasa)
                        d = SQL.DokKas.Parse(SQL.DokKas.pDokKasRap_lst_poz(App.SQLConnection, dok_nag_wybrane[i].Dane_id).CreateDataReader())[0];
                    else if (_doktyp == SQL.Obiekt.Doktyp_tBank)
                        d = SQL.DokBank.Parse(SQL.DokBank.pDokBanRap_lst_poz(App.SQLConnection, dok_nag_wybrane[i].Dane_id).CreateDataReader())[0];
                    else if (_doktyp == SQL.Obiekt.Doktyp_tUmowaZak)
                        d = SQL.DokZak.Parse(SQL.DokZak.pDokZak_lst(App.SQLConnection, dok_nag_wybrane[i].Dane_id).CreateDataReader())[0];
                    else if (_doktyp == SQL.Obiekt.Doktyp_tEwdZak)
                        d = SQL.Ewd.EwdZak.Parse(SQL.Ewd.EwdZak.pEwdZak_lst_poz(App.SQLConnection, 0, dok_nag_wybrane[i].Dane_id).CreateDataReader())[0];
                    else if(_customObiekt.ContainsKey(_doktyp))
                        d = _customObiekt[_doktyp](dok_nag_wybrane[i].Dane_id);
                    docs[i] = (d);
                }

                // Always true here, since at least one header reached this point.
                if (docs.Length >= 1)
                {
                    this._selected_dok = docs[0];
                    this.SelectedDoks.Clear();
                    foreach(var item in docs)
                    {
                        this.SelectedDoks.Add(item);
                    }
                    // A single query fetches the positions of all chosen headers for this pair of
                    // document type and header type codes; they are added to the list cleared
                    // above.
                    _selected_dok_poz.AddRange(DDokPoz.Poz.Parse(SQL.Dok.DokDok.pDok_Dok_lst_poz(App.SQLConnection, null, dok_nag_wybrane, (int)_doktyp, (int)_doktyp_nag).CreateDataReader()));

                    DialogResult = DialogResult.OK;
                    Close();
                }
                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odczytu dokumentu !\n" + e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region Eventy
        #region Ładowanie okresów i pozycji
        void trv_okres_load()
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Fills the tree with periods and selects the current one; AfterSelect is detached
                // by OnShown while this runs.
                App.ComboLoad(App.SQLConnection, null, trv_okres);

                trv_okres.SelectedValue = App.OkresBierzacy.Okres_id;
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania rodzajów dokumentów !\n" + "[" + e.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void trv_okres_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dtg_lista_load();
        }
        private void chb_kontrahent_CheckedChanged(object sender, EventArgs e)
        {
            dtg_lista_setFiltr();
        }
        private void chb_kontrahent_SetVisible()
        {
            // Acts only when the handle exists and the visibility disagrees with the id, so
            // repeated calls cannot shrink or grow the tree twice.
            if (IsHandleCreated && chb_kontrahent.Visible != (_filtrKontrahent_id > 0))
            {
                if (_filtrKontrahent_id > 0)
                {
                    chb_kontrahent.Visible = true;
                    // The tree gives up the checkbox's height so both fit in the same space. With
                    // the designer sizes, hiding the 17-pixel checkbox grows the tree from 186 to
                    // 203.
                    trv_okres.Height -= chb_kontrahent.Height;
                }
                else
                {
                    chb_kontrahent.Visible = false;
                    trv_okres.Height += chb_kontrahent.Height;
                }
            }
        }

        /// <summary>
        /// Builds a row filter expression for the filter panel. For id 42 with the box checked it
        /// gives kontrahent_id=42; with the box unchecked, or with id 0, it is empty and all rows
        /// show.
        /// </summary>
        private void dtg_lista_setFiltr()
        {
            string filter = "";
            if (chb_kontrahent.Checked && FiltrKontrahent_id > 0)
            {
                filter = dtg_lista_kontrahent_id.DataPropertyName + "=" + FiltrKontrahent_id;
            }
            else if (FiltrKontrahent_id == -1)
            {
                // For id -1, IsNull turns a missing contractor id into 1, so the comparison lets
                // through rows that have no contractor.
                filter = "IsNull(" + dtg_lista_kontrahent_id.DataPropertyName + ", 1)=1";
            }
            dtg_lista_filtr.CustomFilterString = filter;
        }
        void dtg_lista_load()
        {

            long filtrOkres_id = 0;
            // With no period selected the id stays 0 and is passed to the query as is.
            if (trv_okres.SelectedValue is long)
                filtrOkres_id = (long)trv_okres.SelectedValue;

            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                DataTable source = SQL.Dok.DokDok.pDok_Dok_lst(App.SQLConnection, null, 0, PS_Usr.UsrId, filtrOkres_id, (int)_doktyp, (int)_doktyp_nag, _doknag);
                // The two flag columns exist only on the client: wybrany is the checkbox state,
                // and wybrany_old marks rows of positions passed in. Both are set to false so the
                // bool casts elsewhere never meet DBNull.
                col_wybrany = source.Columns.Add("wybrany", typeof(bool));
                DataColumn col_wybrany_old = source.Columns.Add("wybrany_old", typeof(bool));
                foreach (DataRow dr in source.Rows)
                {
                    dr[col_wybrany_old] = false;
                    dr[col_wybrany] = false;
                }
                dtg_lista.DataSource = new BindingSource(source, null);

                // Each passed position is matched to its header row by doknag_id, so the work
                // grows with positions times rows.
                if (_multiSelect)
                {
                    foreach (DDokPoz.Poz it in _selected_dok_poz)
                    {
                        DataTable source_ = (dtg_lista.DataSource as BindingSource).DataSource as DataTable;
                        foreach (DataRow dr in source_.Rows)
                        {
                            if ((long)dr["doknag_id"] == it.DokNag_id)
                            {
                                dr[col_wybrany_old] = true;
                                dr[col_wybrany] = true;
                            }
                        }
                    }
                }
                else
                {
                    dtg_lista.ClearSelection();
                    foreach (DDokPoz.Poz it in _selected_dok_poz)
                    {
                        foreach (DataGridViewRow dr in dtg_lista.Rows)
                        {
                            if ((long)dr.Cells[dtg_lista_doknag_id.Index].Value == it.DokNag_id)
                            {
                                dr.Selected = true;
                                // Scrolls so a matched row sits three rows below the top; for
                                // example, row 10 puts row 7 at the top, and rows 0 to 3 scroll to
                                // the top.
                                if (dr.Index > 3)
                                {
                                    dtg_lista.FirstDisplayedScrollingRowIndex = dr.Index - 3;
                                }
                                else
                                {
                                    dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                                }
                            }
                        }
                    }
                }

                // Applied last, after the new table is bound.
                dtg_lista_setFiltr();

                Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError(this, "pobierania danych", e);
            }
        }
        #endregion
        #region Konfiguracja gridu
        /// <summary>
        /// Rows of positions passed in get a read-only three-state check cell whose true value
        /// shows as indeterminate, so they are visibly marked and cannot be unchecked.
        /// </summary>
        private void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow dr in dtg_lista.Rows)
            {
                if (dr.Cells[dtg_lista_wybrany_old.Index].Value != null &&
                    dr.Cells[dtg_lista_wybrany_old.Index].Value.Equals(true))
                {
                    dr.Cells[dtg_lista_wybrany.Index].ReadOnly = true;
                    (dr.Cells[dtg_lista_wybrany.Index] as DataGridViewCheckBoxCell).ThreeState = true;
                    (dr.Cells[dtg_lista_wybrany.Index] as DataGridViewCheckBoxCell).IndeterminateValue = true;
                }
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();

            // Shows the KSeF number from the hidden column only when exactly one row is selected.
            if (dtg_lista.SelectedRows.Count == 1)
            {
                this.txt_ksefnr.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_ksefnr.Index].Value.ToString();
            }
            else
            {
                this.txt_ksefnr.Text = "";
            }
        }

        private void dtg_lista_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid does not process Enter itself; choosing on Enter is done in OnKeyPress.
            if (e.KeyCode == Keys.Enter)
                e.Handled = true;
        }
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click on an unselected row makes it the only selection; on a row that is
            // already selected, the current selection is kept.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo info = dtg_lista.HitTest(e.X, e.Y);
                if (info.RowIndex >= 0)
                {
                    if (!dtg_lista.Rows[info.RowIndex].Selected)
                        dtg_lista.ClearSelection();
                    dtg_lista.Rows[info.RowIndex].Selected = true;
                }
            }
        }
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = dtg_lista.HitTest(e.X, e.Y);

            // Clicks on the header give index -1 and are ignored.
            if (info.RowIndex >= 0)
            {
                // Clears every check first, so a double-click chooses only the clicked row, even
                // in multi-select mode.
                foreach (DataGridViewRow dgvr in dtg_lista.Rows)
                    dgvr.Cells[dtg_lista_wybrany.Index].Value = false;
                dtg_lista[dtg_lista_wybrany.Index, info.RowIndex].Value = true;

                wybierz();
            }
        }

        private void dtg_lista_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Any cell of a data row shows the text of the hidden opis column as its tooltip.
            if (e.RowIndex >= 0)
            {
                e.ToolTipText = dtg_lista[dtg_lista_opis.Index, e.RowIndex].Value.ToString();
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (_multiSelect)
            {
                // In multi-select mode this passes whether the row is unchecked (its value is not
                // a Boolean, or is false) together with blue as the row colour.
                VisualSettings.ExtendedGridRowPrePaint(sender, e, (!(dtg_lista[dtg_lista_wybrany.Index, e.RowIndex].Value is Boolean) || (Boolean)dtg_lista[dtg_lista_wybrany.Index, e.RowIndex].Value == false), Color.Blue);
            }
            else
            {
                VisualSettings.ExtendedGridRowPrePaint(sender, e);
            }
        }
        #endregion
        #region Przyciski
        /// <summary>
        /// Closes without running wybierz, so SelectedDokPoz still holds the positions passed to
        /// the constructor.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Goes through the same getter as Enter, which may check the highlighted row before
            // wybierz runs.
            if (SelectItemClick != null)
            {
                SelectItemClick(sender, e);
            }
        }
        #endregion
        #endregion
    }

    #region Custom delegates
    /// <summary>
    /// A loader for CustomObiekt: it receives a header id and returns the object that wybierz
    /// stores for that header.
    /// </summary>
    public delegate DDane DokSelectGetDokDelegate(long Dane_id);
    #endregion
}
