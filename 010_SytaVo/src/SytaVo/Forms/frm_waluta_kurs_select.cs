/*
 * Shows the exchange rates of one currency in a filterable grid and returns the row the user
 * picks. The constructor stores the document type, currency and preselected rate id, and may
 * receive a ready data source; if it gets none, OnShown loads the rates from SQL and marks the
 * preselected row. Enter, double-click, OK and the menu all go through SelectItemClick to wybierz,
 * which turns the bound row into a WalutaKurs and closes with OK. Adding or editing opens a child
 * edit form, disables this form until that form closes, then refreshes only the affected row. The
 * Pobierz button imports a rate table for the chosen date, reloads the grid and scrolls to the new
 * table's row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;
using WalutaKurs = SytaVo.SQL.WalutaKurs;
using ZenriBex;
using miroTra.Classes;

namespace SytaVo.Forms {
    public partial class frm_waluta_kurs_select : SytaVo.Controls.BaseForm {
        /// <summary>
        /// Chooses the load path: for Obiekt.fk only the rate for the picker date is fetched
        /// through pWalutaKursGet; for any other value the full list for the currency is fetched.
        /// </summary>
        private SytaVo.SQL.Obiekt _doktyp;
        private long _waluta_id = 0;
        private string _waluta = "";
        /// <summary>
        /// Id of the row to preselect; wybierz overwrites it with the id actually chosen.
        /// </summary>
        private long _kurs_id = 0;

        /// <summary>
        /// Set to null at the start of wybierz and to the bound DataRowView only on success, so a
        /// failed pick leaves null rather than this initial object.
        /// </summary>
        private Object _selected_kurs = new object();
        public object SelectedKurs {
            get {
                return _selected_kurs;
            }
        }
        public WalutaKurs SelectedWalutaKurs { get; private set; }

        /// <summary>
        /// Adding is always offered; EdytujKurs(null) opens the edit form with kurs_id 0.
        /// </summary>
        public override EventHandler AddItemClick {
            get {
                return delegate(object sender, EventArgs e) { EdytujKurs(null); };
            }
        }
        /// <summary>
        /// Returns null unless exactly one row is selected.
        /// </summary>
        public override EventHandler EditItemClick {
            get {
                return dtg_lista.SelectedRows.Count == 1 ? delegate(object sender, EventArgs e) { EdytujKurs(dtg_lista.SelectedRows[0]); } : (EventHandler)null;
            }
        }
        /// <summary>
        /// Null unless the grid is bound to a BindingSource and exactly one row is selected,
        /// because wybierz casts DataSource to BindingSource. A data source passed to the
        /// constructor that is not a BindingSource keeps selection unavailable until a reload
        /// replaces it.
        /// </summary>
        public override EventHandler SelectItemClick {
            get {
                return !(dtg_lista.DataSource is BindingSource) ? (EventHandler)null : (dtg_lista.SelectedRows.Count == 1 ? delegate(object sender, EventArgs e) { wybierz(); } : (EventHandler)null);
            }
        }

        /// <summary>
        /// Builds the result with WalutaKurs.Parse, the same parser used for query results, by
        /// feeding it a one-row table through a DataTableReader.
        /// </summary>
        private void wybierz() {
            try {
                this.Cursor = Cursors.WaitCursor;
                dtg_lista.EndEdit();
                _selected_kurs = null;

                if (dtg_lista.SelectedRows.Count == 1) {
                    // Clone copies only the schema, so after the Add below dt holds exactly the
                    // selected row's values.
                    DataTable dt = ((dtg_lista.DataSource as BindingSource).DataSource as DataTable).Clone();
                    dt.Rows.Add((dtg_lista.SelectedRows[0].DataBoundItem as DataRowView).Row.ItemArray);
                    var l = SytaVo.SQL.WalutaKurs.Parse(dt.CreateDataReader());
                    SelectedWalutaKurs = l[0];
                    _selected_kurs = dtg_lista.SelectedRows[0].DataBoundItem;
                    // The unboxing cast requires the kurs_id cell to hold a long; anything else
                    // throws and ends in the message box below.
                    _kurs_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kurs_id.Index].Value;
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas odczytu kursu !\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A null row means a new rate, so the edit form receives kurs_id 0.
        /// </summary>
        private void EdytujKurs(DataGridViewRow row) {
            long kurs_id = 0;
            if (row != null) {
                kurs_id = (long)row.Cells[dtg_lista_kurs_id.Index].Value;
            }
            var oknoEdit = App.OknoGlowne.ShowMdiChildForm<frm_waluta_kurs_edit>(new frm_waluta_kurs_edit(kurs_id, _waluta_id, _waluta));
            // Removing before adding means the handler is never attached twice to the same form
            // object.
            oknoEdit.FormClosed -= new FormClosedEventHandler(oknoEditKurs_FormClosed);
            oknoEdit.FormClosed += new FormClosedEventHandler(oknoEditKurs_FormClosed);
            // Stays disabled until oknoEditKurs_FormClosed runs.
            this.Enabled = false;
        }

        /// <summary>
        /// Re-enables the form whatever the outcome, but reloads only when the edit form closed
        /// with OK and this form still exists.
        /// </summary>
        private void oknoEditKurs_FormClosed(object sender, FormClosedEventArgs e) {
            this.Enabled = true;
            var oknoEdit = sender as frm_waluta_kurs_edit;
            if (!this.IsDisposed && oknoEdit != null && oknoEdit.DialogResult == DialogResult.OK) {
                dtg_lista_load(oknoEdit.Kurs_id);
            }
        }

        public frm_waluta_kurs_select(SytaVo.SQL.Obiekt doktyp, long waluta_id, string waluta, long kurs_id, object zrodlo, DateTime data_imp) {
            InitializeComponent();

            // Only the designer columns are shown, bound by their DataPropertyName.
            dtg_lista.AutoGenerateColumns = false;
            _doktyp = doktyp;
            _waluta_id = waluta_id;
            _waluta = waluta;
            _kurs_id = kurs_id;

            //Data importu
            dtp_data.MaxDate = DateTime.Today;
            // MaxDate is raised to today before Value is set, since the picker rejects a Value
            // outside its range; an import date later than today is clamped to today.
            if (dtp_data.MaxDate >= data_imp) {
                dtp_data.Value = data_imp;
            } else {
                dtp_data.Value = dtp_data.MaxDate;
            }
            this.dtg_lista.DataSource = zrodlo;
        }

        /// <summary>
        /// DoEvents lets the form paint before the possibly slow load.
        /// </summary>
        protected override void OnShown(System.EventArgs e) {
            base.OnShown(e);
            Application.DoEvents();
            if (this.dtg_lista.DataSource == null) {
                this.dtg_lista_load();
            }
            // Every row whose kurs_id equals _kurs_id is selected and every other row deselected.
            foreach (DataGridViewRow row in this.dtg_lista.Rows)
                row.Selected = ((long)row.Cells[dtg_lista_kurs_id.Index].Value == _kurs_id);
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form while the grid has focus:
        /// Enter picks the row when picking is available, Esc closes with Cancel.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e) {
            base.OnKeyPress(e);
            if (e.KeyChar == '\r' && this.SelectItemClick != null) {
                this.SelectItemClick(this, e);
            } else if (e.KeyChar == (char)27) {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// ComputeFilter's result is always prefixed with " AND ", so the removal always runs and
        /// the filter equals ComputeFilter's result, an empty string clearing the filter. Any
        /// exception, such as a grid not bound to a BindingSource, is swallowed and the previous
        /// filter stays.
        /// </summary>
        private void Filter2Changed(object sender, EventArgs e) {
            try {
                string filtr = " AND " + GridFiltrTextBox.ComputeFilter(new SytaVo.Controls.IGridFiltrControl[] { this.filtr_tabela, this.filtr_data_pub, this.filtr_kurssr, this.filtr_okres });

                if (filtr.StartsWith(" AND ")) {
                    filtr = filtr.Remove(0, 5);
                }
                (dtg_lista.DataSource as BindingSource).Filter = filtr;
            } catch { }
        }

        private void dtg_lista_load() {
            this.Cursor = Cursors.WaitCursor;
            try {
                DataTable dt = null;
                if (_doktyp == SytaVo.SQL.Obiekt.fk) {
                    // d is passed by ref, so whatever date the procedure returns is written back
                    // to the picker; the other ref outputs are not used here.
                    DateTime d = dtp_data.Value.Date;
                    long kurs_id = 0;
                    String tabela = "";
                    Decimal kurs = 0;
                    int przelicz = 1;
                    String okres = "";
                    Int16 kurs_sposob = -255;

                    dt = WalutaKurs.pWalutaKursGet(App.SQLConnection, null, _waluta_id, ref d, ref kurs_id, ref tabela, ref kurs, ref przelicz, ref kurs_sposob, ref okres);
                    this.dtp_data.Value = d;
                } else {
                    dt = WalutaKurs.pWalutaKurs_lst(App.SQLConnection, null, _waluta_id, 0);
                }

                // A new BindingSource replaces the old one, so a Filter set on the old one no
                // longer applies.
                this.dtg_lista.DataSource = new BindingSource(dt, null);
                if (_kurs_id > 0) {
                    foreach (DataGridViewRow row in this.dtg_lista.Rows) {
                        if (row.Cells[dtg_lista_kurs_id.Index].Value is long && (long)row.Cells[dtg_lista_kurs_id.Index].Value == _kurs_id) {
                            this.dtg_lista.ClearSelection();
                            row.Selected = true;

                            // Puts the found row five rows below the top: index 12 scrolls to 7,
                            // index 3 scrolls to 0.
                            if (row.Index > 5) {
                                this.dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 5;
                            } else {
                                this.dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                            }
                            break;
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Refreshes one rate after editing without reloading the list: the query result is merged
        /// into a clone of the grid's table, with MissingSchemaAction.Ignore, so its values line up
        /// with the grid's column order.
        /// </summary>
        private void dtg_lista_load(long kurs_id) {
            this.Cursor = Cursors.WaitCursor;
            try {
                DataTable dt = WalutaKurs.pWalutaKurs_lst(App.SQLConnection, null, _waluta_id, kurs_id);
                DataRow dr = null;

                DataTable source = (this.dtg_lista.DataSource as BindingSource).DataSource as DataTable;
                DataTable dest = source.Clone();
                dest.Merge(dt, false, MissingSchemaAction.Ignore);
                foreach (DataRow item in source.Rows) {
                    // Finds the existing row by the ordinal of the kurs_id column.
                    if ((long)item.ItemArray[item.Table.Columns[this.dtg_lista_kurs_id.DataPropertyName].Ordinal] == kurs_id) {
                        dr = item;
                        break;
                    }
                }
                // Three cases: an existing row with a query result is overwritten, an existing row
                // with no result is removed, and a new result with no existing row is appended,
                // selected and scrolled to. No row and no result changes nothing.
                if (dr != null) {
                    //edycja
                    if (dest.Rows.Count > 0) {
                        dr.ItemArray = dest.Rows[0].ItemArray;
                    } else {
                        source.Rows.Remove(dr);
                    }
                } else if (dr == null && dest.Rows.Count > 0) {
                    //dodawanie
                    source.Rows.Add(dest.Rows[0].ItemArray);

                    this.dtg_lista.ClearSelection();
                    if (dtg_lista.Rows.Count > 0) {
                        dtg_lista.Rows[dtg_lista.Rows.Count - 1].Selected = true;
                        dtg_lista.FirstDisplayedScrollingRowIndex = dtg_lista.Rows.Count - 1;
                    }
                }
                // Called directly because replacing row values may not raise SelectionChanged.
                dtg_lista_SelectionChanged(this.dtg_lista, null);

                this.Cursor = Cursors.Default;
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e) {
            // Lets the base form rebuild its top menu, since EditItemClick and SelectItemClick
            // depend on the selection.
            this.OnTopMenuItemsChanged();
        }

        private void dtg_lista_KeyDown(object sender, KeyEventArgs e) {
            // Marks Enter as handled so the grid does not move to the next row; the form's
            // KeyPress handles selection.
            if (e.KeyCode == Keys.Return) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Right-clicking an unselected row replaces the selection, while right-clicking an already
        /// selected row keeps a multi-row selection. The menu also opens over empty grid area.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right && e.Clicks == 1) {
                DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0) {
                    if (!dtg_lista.Rows[hit.RowIndex].Selected)
                        dtg_lista.ClearSelection();
                    dtg_lista.Rows[hit.RowIndex].Selected = true;
                }
                ShowContextMenu(dtg_lista, e.Location);
            }
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e) {
            DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
            // A double-click on the header (RowIndex -1) or on empty space does nothing.
            if (hit.RowIndex >= 0) {
                this.dtg_lista.ClearSelection();
                this.dtg_lista.Rows[hit.RowIndex].Selected = true;
                this.wybierz();
            }
        }

        /// <summary>
        /// Shows the rate per single unit with one extra decimal for each power of ten in przelicz.
        /// For przelicz 100 and kurs 412.3456, temp goes 100 then 10, so ilemiejsc ends at 6 and
        /// the cell shows 4.123456 as N6. For przelicz 1 the loop is skipped and N4 is used.
        /// </summary>
        private void dtg_lista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex >= 0) {
                if (e.ColumnIndex == dtg_lista_kurssr.Index && e.Value is Decimal) {
                    Decimal kurs = (Decimal)e.Value;
                    DataRowView row = dtg_lista.Rows[e.RowIndex].DataBoundItem as DataRowView;

                    if (row != null && row.Row.Table.Columns.Contains("przelicz")) {
                        Decimal przelicz = Convert.ToDecimal(row["przelicz"]);
                        Decimal temp = przelicz;
                        int ilemiejsc = 4;
                        while (temp > 1) {
                            ilemiejsc++;
                            temp = temp / (Decimal)10;
                        }
                        e.Value = (kurs / przelicz).ToString("N" + ilemiejsc);
                    }
                }
            }
        }

        private void btn_pobierz_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;

            // The Kurs_walut_api parameter picks the source: NbpApi, or a file link built from the
            // date.
            if (App.Parametry.Sys.Kurs_walut_api) {
                #region pobierz api
                miroTra.Classes.NbpApi.ExchangeRatesTable tabela_kursow = null;
                try {
                    // Asks for the table of the day before the picker date, without moving the
                    // picker.
                    tabela_kursow = NbpApi.GetForDate(dtp_data.Value.AddDays(-1), false);
                } catch (Exception ex) {
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "odczytu danych", ex);
                    return;
                }
                if (tabela_kursow != null) {
                    if (Classes.Waluta.ImportCurency(this, tabela_kursow, tabela_kursow.Table)) {
                        dtg_lista_load();
                        foreach (DataGridViewRow row in dtg_lista.Rows) {
                            // A boxed DateTime equals the cell value only when the cell also holds
                            // a DateTime with the same value, so otherwise no row is selected.
                            if (tabela_kursow.EffectiveDate.Equals(row.Cells[dtg_lista_data_pub.Index].Value)) {
                                dtg_lista.ClearSelection();
                                row.Selected = true;
                                if (row.Index > 5) {
                                    this.dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 5;
                                } else {
                                    this.dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                                }
                                break;
                            }
                        }
                    }
                }
                #endregion
            } else {

                #region pobierz datę
                String link = "";
                // Each pass moves the picker back one more day, so the picker ends on the date
                // whose link was built.
                while (String.IsNullOrEmpty(link)) {
                    try {
                        dtp_data.Value = dtp_data.Value.AddDays(-1);//odejmujemy 1 dzień, bo dzisiejsza tabela nie istnieje.
                        link = Waluta.CreateLinkFromDate(dtp_data.Value);
                    } catch (ArgumentNullException ex) {
                        this.Cursor = Cursors.Default;
                        // A null kurs_walut_path means the link parameter is not configured, which
                        // gets its own message instead of the general error.
                        if (ex.ParamName == "kurs_walut_path") {
                            MessageBox.Show(this, "Nie ustawiono parametru \"Link do pobierania kursu walut\" !" + System.Environment.NewLine + System.Environment.NewLine + "Proszę sprawdzić konfigurację i spróbować ponownie.", "Parametry", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        } else {
                            App.OnError(this, "odczytu danych", ex);
                        }
                        return;
                    } catch (Exception ex) {
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "odczytu danych", ex);
                        return;
                    }
                }
                #endregion

                #region pobierz kurs
                NBP_XML tabela_kursow = null;
                try {
                    tabela_kursow = Waluta.ParseFile(Waluta.GetFile(link));
                } catch (Exception ex) {
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "odczytu danych", ex);
                    return;
                }
                // The table name passed to the import is the link's file name without its
                // extension.
                if (Waluta.ImportCurency(this, tabela_kursow, System.IO.Path.GetFileNameWithoutExtension(link))) {
                    dtg_lista_load();
                    foreach (DataGridViewRow row in dtg_lista.Rows) {
                        if (tabela_kursow.DataPublikacji.Equals(row.Cells[dtg_lista_data_pub.Index].Value)) {
                            dtg_lista.ClearSelection();
                            row.Selected = true;
                            if (row.Index > 5) {
                                this.dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 5;
                            } else {
                                this.dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                            }
                            break;
                        }
                    }
                }
                #endregion
            }

            // Only reached on the normal path; each early return resets the cursor itself.
            this.Cursor = Cursors.Default;
        }

        private void btn_anuluj_Click(object sender, EventArgs e) {
            // Closes without setting DialogResult, unlike Esc, which sets Cancel explicitly.
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e) {
            // Goes through SelectItemClick, so OK does nothing unless exactly one row is selected
            // in a BindingSource-bound grid.
            if (this.SelectItemClick != null) {
                this.SelectItemClick(sender, e);
            }
        }
    }
}
