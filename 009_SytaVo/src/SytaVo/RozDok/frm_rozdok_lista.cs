/*
 * Runs the list window for settlement documents (rozdok): it loads rows from
 * SytaVo.SQL.RozDok.pRozDokRoz_lst_dok using the filter controls, and keeps the grid, the
 * contractor labels, the payment grid and the summary in step with the selection. Row changes made
 * by child forms or by context-menu actions come back through dtg_lista_load, which either rebinds
 * the whole grid or hands the reloaded rows for the given ids to
 * AppUtils.AddDellDataRowToDataGridView. Each reload ends by calling dtg_lista_SelectionChanged,
 * which refreshes every view that depends on the selection. Database actions from the context menu
 * run inside their own transaction on App.SQLConnection and treat return codes of -100 or lower as
 * failures. While a child editor is open the form sets Enabled to false and sets it back to true
 * in that child's FormClosed handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.RozDok
{
    public partial class frm_rozdok_lista : SytaVo.Controls.FormList, IReports.IRaportForm
    {
        /// <summary>
        /// Builds the extra grid filter expression for the two tri-state check boxes. Checked gives
        /// "=1", unchecked gives "=0", and indeterminate gives an empty expression for that
        /// control. Events from any other control leave e.Filtr untouched.
        /// </summary>
        private void dtg_lista_filtr_FilterChange(object sender, SytaVo.Controls.GridFiltrChangedEventArgs e)
        {
            // The file and note flags are tested together, so "=1" keeps rows that have either a
            // file or a note, and "=0" keeps rows that have neither.
            if (e.Control == grid_filtr_plik_nota)
            {
                if (grid_filtr_plik_nota.CheckState != CheckState.Indeterminate)
                {
                    e.Filtr = "(czy_plik OR czy_nota)=" + (grid_filtr_plik_nota.CheckState == CheckState.Checked ? 1 : 0);
                }
                else
                {
                    e.Filtr = "";
                }
            }
            else if (e.Control == grid_filtr_czy_roboczy)
            {
                if (grid_filtr_czy_roboczy.CheckState != CheckState.Indeterminate)
                {
                    e.Filtr = "czy_roboczy=" + (grid_filtr_czy_roboczy.CheckState == CheckState.Checked ? 1 : 0);
                }
                else
                {
                    e.Filtr = "";
                }
            }
        }

        /// <summary>
        /// Switches the symbol column between the internal symbol field (symbol_wew) when the box
        /// is checked and the plain symbol field otherwise.
        /// </summary>
        private void grid_filtr_symbol_wew_CheckedChanged(object sender, EventArgs e)
        {
            // The property is assigned only when the wanted field differs from the current
            // binding.
            if (dtg_lista_symbol.DataPropertyName != (grid_filtr_symbol_wew.Checked ? "symbol_wew" : "symbol"))
            {
                dtg_lista_symbol.DataPropertyName = grid_filtr_symbol_wew.Checked ? "symbol_wew" : "symbol";
            }
        }

        /// <summary>
        /// Refreshes one document row by its rozdok id and reloads the payment grid for rozpla_id.
        /// Both refresh paths in this file pass 0 for rozpla_id.
        /// </summary>
        private void dtg_load(Int64 rozdok_id, Int64 rozpla_id)
        {
            dtg_lista_load(rozdok_id, 0, 0);
            dtg_rozpla_load(rozpla_id);
        }

        /// <summary>
        /// Opens the document editor for the given row, or with id 0 when row is null. On OK it
        /// reloads only the row whose id the editor reports in RozDok_id.
        /// </summary>
        private void dtg_lista_Edit(DataGridViewRow row)
        {
            Int64 _id = 0;
            if (row != null)
            {
                _id = (Int64)row.Cells[dtg_lista_rozdok_id.Index].Value;
            }
            // The close handler is attached before Enabled is set to false, so the list stays
            // disabled for as long as the editor is open and is enabled again however the editor
            // closes.
            App.OknoGlowne.ShowMdiChildForm<frm_rozdok_edit>(new frm_rozdok_edit(_id), this).FormClosed +=
              new FormClosedEventHandler(delegate (object sender, FormClosedEventArgs e)
              {
                  Enabled = true;
                  // The type test guards the cast, so a sender of any other type only re-enables
                  // the form.
                  if (sender is frm_rozdok_edit && (sender as frm_rozdok_edit).DialogResult == DialogResult.OK)
                  {
                      dtg_lista_load((sender as frm_rozdok_edit).RozDok_id, 0, 0);
                  }
              });
            Enabled = false;
        }

        /// <summary>
        /// Fetches rows for the current filter set and the given ids, then merges them into the
        /// grid. With rozdok_id 0, or before any data source exists, the grid is rebound to the
        /// whole result. With only rozdok_id set, rows are matched on that single column. With a
        /// dokspr or dokzak id as well, rows are matched on all three id columns.
        /// </summary>
        private void dtg_lista_load(Int64 rozdok_id, Int64 dokspr_id, Int64 dokzak_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Tri-state boxes map to true, false or null. Each date range is sent only while
                // its check box is ticked; otherwise both bounds are null. The day count is
                // narrowed to short.
                DataTable _dt_roz_lst = SytaVo.SQL.RozDok.pRozDokRoz_lst_dok(
                  App.SQLConnection, null, rozdok_id, dokspr_id, dokzak_id,
                  PS_Usr.UsrId, filtr_kontrahent.SelectedItemID, filtr_czy_nal.Checked,
                  filtr_czy_zob.Checked, filtr_czy_zaplacone_nie.Checked, filtr_czy_zaplacone_cze.Checked, filtr_czy_zaplacone_all.Checked,
                  filtr_czy_termin_po.Checked, filtr_termin_data.Value.Date, (short)filtr_termin_dni.Value,
                  filtr_czy_windykacja.CheckState == CheckState.Checked ? (Boolean?)true :
                  (filtr_czy_windykacja.CheckState == CheckState.Unchecked ? (Boolean?)false : null),
                  chb_filtr_czy_split_payment.CheckState == CheckState.Checked ? true : (chb_filtr_czy_split_payment.CheckState == CheckState.Unchecked ? (Boolean?)false : null),
                  chb_filtr_data_dok.Checked ? dtp_filtr_data_dok_od.Value : (DateTime?)null,
                  chb_filtr_data_dok.Checked ? dtp_filtr_data_dok_do.Value : (DateTime?)null,
                  chb_filtr_data_pla.Checked ? dtp_filtr_data_pla_od.Value : (DateTime?)null,
                  chb_filtr_data_pla.Checked ? dtp_filtr_data_pla_do.Value : (DateTime?)null);

                // A zero rozdok_id means a full reload, so the grid gets a fresh BindingSource and
                // the current rows and selection are dropped.
                if (rozdok_id == 0 || dtg_lista.DataSource == null)
                {
                    dtg_lista.DataSource = new BindingSource(_dt_roz_lst, null);
                }
                else if (dokspr_id == 0 && dokzak_id == 0)
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_rozdok_id, rozdok_id, _dt_roz_lst, true);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_lista,
                      new DataGridViewColumn[] { dtg_lista_rozdok_id, dtg_lista_dokspr_id, dtg_lista_dokzak_id },
                      new Int64[] { rozdok_id, dokspr_id, dokzak_id }, _dt_roz_lst, true);
                }
                // Called by hand so that the labels, menus, payment grid and totals follow the new
                // rows even when the selection itself did not change.
                dtg_lista_SelectionChanged(dtg_lista, new EventArgs());
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The wait cursor is reset before the error box is shown. A failed load leaves the
                // previous grid contents in place.
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania dokumentów !\n[" +
                  ex.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A single right click builds and shows a context menu for the current selection. A left
        /// click on the file/note column shows the notes tooltip for that row.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // Gives the grid focus, so the hit test and selection below act on the grid that the
            // user clicked.
            dtg_lista.Select();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                var HTI = dtg_lista.HitTest(e.X, e.Y);
                if (HTI.RowIndex >= 0)
                {
                    // A right click on a row outside the selection replaces the selection with
                    // that row. A right click inside a multi-row selection keeps all of it.
                    if (!dtg_lista.Rows[HTI.RowIndex].Selected)
                    {
                        dtg_lista.ClearSelection();
                    }
                    dtg_lista.Rows[HTI.RowIndex].Selected = true;
                }

                // The loop fills these from every row that dtg_lista_isRowSelected accepts.
                // Several menu items further down read dtg_lista.SelectedRows directly instead.
                Int64 _kontrahent_id = 0;
                Int64 _obiekt_id = 0;
                SQL.Typy.DDaneDod _dok_ids = new SQL.Typy.DDaneDod();
                SQL.Typy.DDane _dok_przelew = new SQL.Typy.DDane();
                Decimal _kwota = 0;
                Boolean _kontr_ob_id_ok = true;
                // Split state across purchase rows: -1 means no purchase row yet, 1 means every
                // one has split_brutto above 0, 0 means none does, and -2 means they are mixed.
                int _czy_split = -1;
                foreach (DataGridViewRow row in dtg_lista.Rows)
                {
                    if (dtg_lista_isRowSelected(row))
                    {
                        // A zero value counts as not yet set, so the next row's value takes its
                        // place without any comparison. After that, every row must match the
                        // stored value or _kontr_ob_id_ok becomes false.
                        if (_kontrahent_id == 0)
                        {
                            _kontrahent_id = (Int64)row.Cells[dtg_lista_obiekt_id.Index].Value;
                        }
                        else
                        {
                            _kontr_ob_id_ok &= _kontrahent_id == (Int64)row.Cells[dtg_lista_obiekt_id.Index].Value;
                        }
                        // The same first-value-then-compare rule applies to the
                        // dtg_lista_kontrahent_id column, stored in _obiekt_id.
                        if (_obiekt_id == 0)
                        {
                            _obiekt_id = (Int64)row.Cells[dtg_lista_kontrahent_id.Index].Value;
                        }
                        else
                        {
                            _kontr_ob_id_ok &= _obiekt_id == (Int64)row.Cells[dtg_lista_kontrahent_id.Index].Value;
                        }
                        // Any draft row (czy_roboczy true) clears _kontr_ob_id_ok. The &= operator
                        // means that once the flag is false, no later row can set it back to true.
                        _kontr_ob_id_ok &= !((Boolean)row.Cells[dtg_lista_czy_roboczy.Index].Value);
                        // Empty dokzak and ewdnag cells are sent as 0, because only values that
                        // are really Int64 are cast.
                        _dok_ids.Add((Int64)row.Cells[dtg_lista_obiekt_id.Index].Value,
                          (Int64)row.Cells[dtg_lista_rozdok_id.Index].Value,
                          row.Cells[dtg_lista_dokzak_id.Index].Value is Int64 ? (Int64)row.Cells[dtg_lista_dokzak_id.Index].Value : 0,
                          row.Cells[dtg_lista_ewdnag_id.Index].Value is Int64 ? (Int64)row.Cells[dtg_lista_ewdnag_id.Index].Value : 0);
                        // The summed kwota_poz of these rows becomes the starting amount in the
                        // payment editor.
                        _kwota += (Decimal)row.Cells[dtg_lista_kwota_poz.Index].Value;
                        // Only rows linked to a purchase document with id above 0 feed the
                        // transfer list and the split state.
                        if (row.Cells[dtg_lista_dokzak_id.Index].Value is Int64 && (Int64)row.Cells[dtg_lista_dokzak_id.Index].Value > 0)
                        {
                            _dok_przelew.Add((Int64)row.Cells[dtg_lista_dokzak_id.Index].Value, row.Cells[dtg_lista_symbol.Index].Value.ToString());
                            // Example: split_brutto values 100 then 0 give 1 after the first row,
                            // and -2 after the second because 0 differs from 1. Once the state is
                            // -2, it stays -2.
                            _czy_split =
                                _czy_split == -1 ? ((Decimal)row.Cells[dtg_lista_split_brutto.Index].Value > 0 ? 1 : 0) :
                                (_czy_split != ((Decimal)row.Cells[dtg_lista_split_brutto.Index].Value > 0 ? 1 : 0) ? -2 : _czy_split);
                        }
                    }
                }

                var cms = PrepareContextMenu();
                // When the rows agree and none is a draft, "Dodaj płatność" is offered. Otherwise
                // "Dane do przelewu" is offered, which only shows transfer data for the same id
                // set.
                if (_dok_ids.Count > 0)
                {
                    if (_kontr_ob_id_ok)
                    {
                        cms.Items.Add("Dodaj płatność", null, new EventHandler(delegate (Object ss, EventArgs ee)
                        {
                            // On OK, every document id the payment editor returns in Rozdok_id is
                            // refreshed one at a time. IsDisposed guards against a list window
                            // that has already been closed.
                            App.OknoGlowne.ShowMdiChildForm<frm_rozpla_edit>(new frm_rozpla_edit(0, _dok_ids, _kwota), this).FormClosed +=
                              new FormClosedEventHandler(delegate (object sss, FormClosedEventArgs eee)
                              {
                                  Enabled = true;
                                  if (!IsDisposed && (sss as frm_rozpla_edit).DialogResult == DialogResult.OK)
                                  {
                                      foreach (SQL.Typy.DDaneDod.Poz d in (sss as frm_rozpla_edit).Rozdok_id)
                                      {
                                          dtg_load(d.Dane2, 0);
                                      }
                                  }
                              });
                            Enabled = false;
                        }));
                    }
                    else
                    {
                        cms.Items.Add("Dane do przelewu", null, new EventHandler(delegate (Object ss, EventArgs ee)
                        {
                            new frm_przelew_dane(_dok_ids).ShowDialog();
                        }));
                    }
                }

                // Enabled only when exactly one row is selected. The date picker starts at the
                // row's payment date and allows one year either way. It refreshes the row whose id
                // it returns in Dane_id.
                cms.Items.Add("Zmień date płatności", null, new EventHandler(delegate (Object ss, EventArgs ee)
                {
                    DateTime _data = (DateTime)dtg_lista.SelectedRows[0].Cells[dtg_lista_data_pla.Index].Value;
                    App.OknoGlowne.ShowMdiChildForm<frm_data_select>(new frm_data_select("", _data, _data.AddYears(-1), _data.AddYears(1),
                      (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_rozdok_id.Index].Value, 1)).FormClosed +=
                      new FormClosedEventHandler(delegate (object sss, FormClosedEventArgs eee)
                      {
                          Enabled = true;
                          if (!IsDisposed && (sss as frm_data_select).DialogResult == DialogResult.OK)
                          {
                              dtg_load((sss as frm_data_select).Dane_id, 0);
                          }
                      });
                    Enabled = false;
                })).Enabled = dtg_lista.SelectedRows.Count == 1;

                // The actions below act on the single selected row. Draft rows get the paid
                // toggle, and non-draft rows get the debt-collection toggle.
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    if ((Boolean)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_roboczy.Index].Value)
                    {
                        // The label reads the current czy_rozdokzap value when the menu is built,
                        // so the same item either marks or unmarks the row.
                        cms.Items.Add(((Boolean)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_rozdokzap.Index].Value ? "Odznacz" : "Zaznacz") + " jako ZAPŁACONE", null,
                          new EventHandler(delegate (Object ss, EventArgs ee)
                          {
                              // If BeginTransaction itself throws, _trans is still null; the
                              // Rollback call in the catch then throws, and the empty catch
                              // swallows that exception.
                              System.Data.SqlClient.SqlTransaction _trans = null;
                              Int64 _id_sp = 0;
                              Int64 _id_zak = 0;
                              try
                              {
                                  _id_sp = dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value is Int64 ?
                                    (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value : 0;
                                  _id_zak = dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzak_id.Index].Value is Int64 ?
                                    (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzak_id.Index].Value : 0;
                                  Cursor = Cursors.WaitCursor;
                                  _trans = App.SQLConnection.BeginTransaction();
                                  String _msg = "";
                                  // The code starts below -100, so the call counts as failed
                                  // unless pRozDokZap writes a higher value into it.
                                  Int16 _ret = -255;
                                  SytaVo.SQL.RozDok.pRozDokZap(App.SQLConnection, _trans, _id_sp, _id_zak, PS_Usr.UsrId, PS_Usr.Nazwa, ref _ret, ref _msg);
                                  // Codes of -100 or lower roll back and show the returned
                                  // message, or a generic one when it is empty. Any higher code
                                  // commits and shows a non-empty message as information.
                                  if (_ret <= -100)
                                  {
                                      _trans.Rollback();
                                      Cursor = Cursors.Default;
                                      if (String.IsNullOrEmpty(_msg))
                                      {
                                          MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !",
                                            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                      }
                                      else
                                      {
                                          MessageBox.Show(this, _msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                      }
                                  }
                                  else
                                  {
                                      _trans.Commit();
                                      Cursor = Cursors.Default;
                                      if (!String.IsNullOrEmpty(_msg))
                                      {
                                          MessageBox.Show(this, _msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                      }
                                      // A rozdok id of 0 takes the full-reload branch of
                                      // dtg_lista_load, so the whole grid is rebound and the row
                                      // is found again by its sale and purchase ids.
                                      dtg_lista_load(0, _id_sp, _id_zak);
                                      foreach (DataGridViewRow row in dtg_lista.Rows)
                                      {
                                          // Equals on a boxed cell is true only when the cell
                                          // holds an Int64 of the same value, so a DBNull cell
                                          // never matches an id of 0.
                                          if (_id_sp.Equals(row.Cells[dtg_lista_dokspr_id.Index].Value) &&
                                            _id_zak.Equals(row.Cells[dtg_lista_dokzak_id.Index].Value))
                                          {
                                              dtg_lista.ClearSelection();
                                              row.Selected = true;
                                              // Scrolls so that the found row sits eight rows
                                              // below the top where possible: index 20 gives a
                                              // first visible row of 12, and index 5 gives 0.
                                              if (row.Index > 8)
                                              {
                                                  dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 8;
                                              }
                                              else
                                              {
                                                  dtg_lista.FirstDisplayedScrollingRowIndex = 0;
                                              }
                                          }
                                      }
                                  }
                              }
                              catch (Exception _ex)
                              {
                                  try { _trans.Rollback(); }
                                  catch { }
                                  Cursor = Cursors.Default;
                                  App.OnError(this, "zapisu danych", _ex);
                              }
                          }));
                    }
                    // Debt-collection marking is offered only for rows that are not drafts. The
                    // label follows the row's current czy_windykacja value.
                    if (!(Boolean)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_roboczy.Index].Value)
                    {
                        cms.Items.Add((Boolean)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_windykacja.Index].Value ? "Wycofaj z windykacji" : "Zaznacz do windykacji",
                          null, new EventHandler(delegate (Object ss, EventArgs ee)
                          {
                              System.Data.SqlClient.SqlTransaction _trans = null;
                              Int64 _id = 0;
                              try
                              {
                                  _id = (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_rozdok_id.Index].Value;
                                  Cursor = Cursors.WaitCursor;
                                  _trans = App.SQLConnection.BeginTransaction();
                                  String _msg = "";
                                  Int16 _ret = -255;
                                  // Uses the same rule as the paid toggle: -100 or lower rolls
                                  // back, anything higher commits. Afterwards only this rozdok row
                                  // is reloaded.
                                  SytaVo.SQL.RozDok.pRozDokWindykacja(App.SQLConnection, _trans, _id, PS_Usr.UsrId, PS_Usr.Nazwa, ref _ret, ref _msg);
                                  if (_ret <= -100)
                                  {
                                      _trans.Rollback();
                                      Cursor = Cursors.Default;
                                      if (String.IsNullOrEmpty(_msg))
                                      {
                                          MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !",
                                            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                      }
                                      else
                                      {
                                          MessageBox.Show(this, _msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                      }
                                  }
                                  else
                                  {
                                      _trans.Commit();
                                      Cursor = Cursors.Default;
                                      if (!String.IsNullOrEmpty(_msg))
                                      {
                                          MessageBox.Show(this, _msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                      }
                                      dtg_lista_load(_id, 0, 0);
                                  }
                              }
                              catch (Exception _ex)
                              {
                                  try { _trans.Rollback(); }
                                  catch { }
                                  Cursor = Cursors.Default;
                                  App.OnError(this, "zapisu danych", _ex);
                              }
                          }));
                    }
                    // Sends true for the selected row's contractor id in its own transaction. The
                    // item is disabled when the contractor cell does not hold an Int64.
                    cms.Items.Add("Nieterminowo dokonuje płatności", null, new EventHandler(delegate (Object ss, EventArgs ee)
                    {
                        System.Data.SqlClient.SqlTransaction _trans = null;
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            _trans = App.SQLConnection.BeginTransaction();
                            String _msg = "";
                            Int16 _ret = -255;
                            SytaVo.SQL.Kontrahent.pKontrahentNieTerm(App.SQLConnection, _trans,
                              (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value, true,
                              PS_Usr.UsrId, PS_Usr.Nazwa, ref _ret, ref _msg);
                            if (_ret <= -100)
                            {
                                _trans.Rollback();
                                Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(_msg))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, _msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                _trans.Commit();
                                Cursor = Cursors.Default;
                                if (!String.IsNullOrEmpty(_msg))
                                {
                                    MessageBox.Show(this, _msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                // The selection has not changed since the menu was opened, so the
                                // row's three ids are read here to reload just that row through
                                // the three-column merge.
                                dtg_lista_load((Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_rozdok_id.Index].Value,
                                  dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value is Int64 ?
                                  (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value : 0,
                                  dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzak_id.Index].Value is Int64 ?
                                  (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokzak_id.Index].Value : 0);
                            }
                        }
                        catch (Exception _ex)
                        {
                            try { _trans.Rollback(); }
                            catch { }
                            Cursor = Cursors.Default;
                            App.OnError(this, "zapisu danych", _ex);
                        }
                    })).Enabled = dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value is Int64;
                }

                // Transfer items appear only when at least one selected row is linked to a
                // purchase document with id above 0.
                if (_dok_przelew.Count > 0)
                {
                    if (cms.Items.Count > 0)
                    {
                        cms.Items.Add(new ToolStripSeparator());
                    }
                    cms.Items.Add("Generuj przelew", SytaVo.Properties.Resources.przelew, new EventHandler(delegate (Object ss, EventArgs ee)
                    {
                        Int64 _doknag_id = 0;
                        SQL.Obiekt _doktyp_sb = SytaVo.SQL.Obiekt.DokZak;
                        SQL.Typy.DDane _przelew_ids = _dok_przelew;
                        // A negative split state (-1 or -2) becomes null. Otherwise 1 maps to true
                        // and 0 to false.
                        Boolean? _split = _czy_split < 0 ? (Boolean?)null : _czy_split == 1;
                        // The transfer generator gets document id 0 and object type DokZak, and
                        // receives the ids gathered from the selected rows as _przelew_ids.
                        using (SytaVo.DokKas.frm_przelew_generuj frm = new SytaVo.DokKas.frm_przelew_generuj(_doknag_id, _doktyp_sb, _przelew_ids, _split, true
                        ))
                        {
                            frm.ShowDialog();
                        }
                    }));
                    // Checks the taxpayer account for each selected row that has both a tax number
                    // and an account number. Rows missing either are skipped, and nothing runs if
                    // no row qualifies.
                    var kc_check = new EventHandler((ss, ee) =>
                    {
                        List<Classes.KontrahentCheckKonto> _check_cols = new List<Classes.KontrahentCheckKonto>();
                        foreach (DataGridViewRow _row in dtg_lista.SelectedRows)
                        {
                            // DBNull.ToString returns an empty string, so empty database cells
                            // fail this test as well.
                            if (!String.IsNullOrEmpty(_row.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString()) &&
                              !String.IsNullOrEmpty(_row.Cells[dtg_lista_kontrahent_nrkonta.Index].Value.ToString()))
                            {
                                string _nr_konta = _row.Cells[dtg_lista_kontrahent_nrkonta.Index].Value.ToString();
                                // Spaces and dashes are removed from the account number before the
                                // check, so "12 3456-78" is sent as "12345678".
                                _nr_konta = _nr_konta.Replace(" ", "").Replace("-", "");
                                var _kcheck = new Classes.KontrahentCheckKonto(this, (Int64)_row.Cells[dtg_lista_kontrahent_id.Index].Value,
                                  _row.Cells[dtg_lista_kontrahent.Index].Value.ToString(), _row.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString(), "", _nr_konta);
                                _kcheck.checkComplete = dtg_lista_CheckKontoColpete;
                                // Tag keeps the row's rozdok, dokspr and dokzak ids, with empty
                                // cells stored as 0, so the completion callback can reload just
                                // that row.
                                _kcheck.Tag = new Int64[] { (Int64)_row.Cells[dtg_lista_rozdok_id.Index].Value,
                                                      _row.Cells[dtg_lista_dokspr_id.Index].Value is Int64 ?
                                                      (Int64)_row.Cells[dtg_lista_dokspr_id.Index].Value : 0,
                                                      _row.Cells[dtg_lista_dokzak_id.Index].Value is Int64 ?
                                                      (Int64)_row.Cells[dtg_lista_dokzak_id.Index].Value : 0};
                                _check_cols.Add(_kcheck);
                            }
                        }
                        if (_check_cols.Count < 1)
                        {
                            return;
                        }
                        SytaVo.Classes.KontrahentCheckKonto.Check(this, _check_cols);
                    });
                    cms.Items.Add("Weryfikacja konta podatnika", null, kc_check);
                }
                // The menu opens at the click point. PrepareContextMenu supplies the base menu,
                // and the items above are added to it.
                cms.Show(dtg_lista, e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                var _hit = dtg_lista.HitTest(e.X, e.Y);
                // A left click in the file/note column shows notes only for a row whose rozdok id
                // is a positive Int64.
                if (_hit.RowIndex >= 0 && _hit.ColumnIndex == dtg_lista_plik_nota.Index)
                {
                    object _id = null;
                    if ((_id = dtg_lista[dtg_lista_rozdok_id.Index, _hit.RowIndex].Value) is Int64)
                    {
                        Int64 id = (Int64)_id;
                        if (id > 0)
                        {
                            ShowNotesToolTip(id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when an account check finishes. It reloads the row identified by the three ids
        /// stored in Tag, in the order rozdok, dokspr, dokzak.
        /// </summary>
        private void dtg_lista_CheckKontoColpete(object sender, EventArgs e)
        {
            if ((sender as SytaVo.Classes.KontrahentCheckKonto).Tag is Int64[])
            {
                dtg_lista_load(((Int64[])((sender as SytaVo.Classes.KontrahentCheckKonto).Tag))[0],
                  ((Int64[])((sender as SytaVo.Classes.KontrahentCheckKonto).Tag))[1],
                  ((Int64[])((sender as SytaVo.Classes.KontrahentCheckKonto).Tag))[2]);
            }
        }

        /// <summary>
        /// A double click selects only the clicked row. On the contractor column it opens the
        /// contractor editor when a contractor id is present. Anywhere else it raises
        /// EditItemClick, if that event has a handler.
        /// </summary>
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var HTI = dtg_lista.HitTest(e.X, e.Y);
            if (HTI.RowIndex >= 0)
            {
                dtg_lista.ClearSelection();
                dtg_lista.Rows[HTI.RowIndex].Selected = true;
                if (HTI.ColumnIndex == dtg_lista_kontrahent.Index && dtg_lista[dtg_lista_kontrahent_id.Index, HTI.RowIndex].Value is Int64)
                {
                    ((frm__okno_glowne)App.OknoGlowne).Show_frm_kontrahent_edit(0, (Int64)dtg_lista[dtg_lista_kontrahent_id.Index, HTI.RowIndex].Value);
                }
                else if (EditItemClick != null) EditItemClick(this, e);
            }
        }

        /// <summary>
        /// Recomputes everything that depends on the selection: menus, reports, contractor labels,
        /// the notes box, the filter on the payment grid and the summary.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            OnReportsChanged();
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow _row = dtg_lista.SelectedRows[0];
                lbl_kontrahent_nazwa.Text = _row.Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString();
                lbl_kontrahnet_nip.Text = "[ " + _row.Cells[dtg_lista_kontrahent_nip.Index].Value.ToString() + " ]";
                txt_infdod.Text = _row.Cells[dtg_lista_infdod.Index].Value.ToString();
                // The notes box becomes editable only when the row has a sale document id above 0
                // or a purchase document id above 0. For example, dokspr DBNull with dokzak 7 is
                // editable, and both DBNull is read-only.
                txt_infdod.ReadOnly =
                  !(_row.Cells[dtg_lista_dokspr_id.Index].Value is Int64 && (Int64)_row.Cells[dtg_lista_dokspr_id.Index].Value > 0) &&
                  (!(_row.Cells[dtg_lista_dokzak_id.Index].Value is Int64) || (Int64)_row.Cells[dtg_lista_dokzak_id.Index].Value <= 0);
            }
            else
            {
                clearKontrahentDane();
            }
            // Reset after the notes box is refilled, so that text loaded here does not count as a
            // user edit.
            _infdodChanged = false;
            dtg_rozpla_filtr();
            calculatePodsumowanie();
        }

        /// <summary>
        /// Blanks the contractor labels and the notes box and locks the box. Used when zero rows or
        /// several rows are selected.
        /// </summary>
        private void clearKontrahentDane()
        {
            lbl_kontrahent_nazwa.Text = "";
            lbl_kontrahnet_nip.Text = "";
            txt_infdod.Text = "";
            txt_infdod.ReadOnly = true;
        }

        /// <summary>
        /// A click on the choice column flips its value, and a non-Boolean value such as DBNull
        /// becomes true. A click on the symbol column opens a preview of the linked document.
        /// </summary>
        private void dtg_lista_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dtg_lista_czy_choice.Index)
                {
                    dtg_lista[e.ColumnIndex, e.RowIndex].Value = dtg_lista[e.ColumnIndex, e.RowIndex].Value is Boolean ? !(Boolean)dtg_lista[e.ColumnIndex, e.RowIndex].Value : true;
                }
                else if (e.ColumnIndex == dtg_lista_symbol.Index)
                {
                    // The source is chosen by priority: sale document, then purchase document,
                    // then register entry. For a register entry, obiekt_id decides between the
                    // sale and purchase register.
                    SQL.Obiekt _ob = SQL.Obiekt.Unknown;
                    Int64 _id = 0;
                    if (dtg_lista[dtg_lista_dokspr_id.Index, e.RowIndex].Value is Int64)
                    {
                        _ob = SQL.Obiekt.DokSpr;
                        _id = (Int64)dtg_lista[dtg_lista_dokspr_id.Index, e.RowIndex].Value;
                    }
                    else if (dtg_lista[dtg_lista_dokzak_id.Index, e.RowIndex].Value is Int64)
                    {
                        _ob = SQL.Obiekt.DokZak;
                        _id = (Int64)dtg_lista[dtg_lista_dokzak_id.Index, e.RowIndex].Value;
                    }
                    else if (dtg_lista[dtg_lista_ewdnag_id.Index, e.RowIndex].Value is Int64)
                    {
                        // The boxed Int64 must be unboxed as long before it is narrowed to short;
                        // casting it straight to short would throw at run time.
                        if ((short)(long)dtg_lista[dtg_lista_obiekt_id.Index, e.RowIndex].Value == SytaVo.SQL.Obiekt.DokSpr.Id())
                        {
                            _ob = SQL.Obiekt.EwdSpr;
                        }
                        else if ((short)(long)dtg_lista[dtg_lista_obiekt_id.Index, e.RowIndex].Value == SQL.Obiekt.DokZak.Id())
                        {
                            _ob = SQL.Obiekt.EwdZak;
                        }
                        _id = (Int64)dtg_lista[dtg_lista_ewdnag_id.Index, e.RowIndex].Value;
                    }
                    // If no source id is present, or obiekt_id matches neither type, the object
                    // stays Unknown and nothing opens.
                    if (_ob != SQL.Obiekt.Unknown && App.OknoGlowne.IsSupportedEditForm(_ob))
                    {
                        App.OknoGlowne.ShowSupportedPreviewForm(_ob, _id);
                    }
                }
            }
        }

        /// <summary>
        /// Re-runs the selection logic when the choice check box changes, so the summary and the
        /// dependent views follow the ticked rows.
        /// </summary>
        private void dtg_lista_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_czy_choice.Index)
            {
                dtg_lista_SelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// Adds display rules: the file/note column uses the shared notes visual, zero day counts
        /// are left blank, and the status cell turns tomato red when the day count is above zero.
        /// </summary>
        private void dtg_lista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dtg_lista_plik_nota.Index)
                {
                    VisualSettings.GetPlikNotaDataGridObject(sender, e);
                }
                else if (e.ColumnIndex == dtg_lista_ilosc_dni.Index)
                {
                    // A day count of 0 is shown as an empty cell. Other values are written out as
                    // text.
                    if (e.Value is Int32 && (Int32)e.Value == 0)
                    {
                        e.Value = null;
                    }
                    if (e.Value != null)
                    {
                        e.Value = e.Value.ToString();
                        e.FormattingApplied = true;
                    }
                }
                else if (e.ColumnIndex == dtg_lista_status_id.Index)
                {
                    // FormattingApplied is set for every row with an Int32 day count, but only
                    // counts above 0 change the colours.
                    if (dtg_lista[dtg_lista_ilosc_dni.Index, e.RowIndex].Value is Int32)
                    {
                        if ((Int32)dtg_lista[dtg_lista_ilosc_dni.Index, e.RowIndex].Value > 0)
                        {
                            e.CellStyle.BackColor = Color.Tomato;
                            e.CellStyle.SelectionBackColor = Color.Tomato;
                        }
                        e.FormattingApplied = true;
                    }
                }
            }
        }

    }
}
