/*
 * Loads several groups of application settings from the database into this form's controls, and
 * manages two grids: an archive list and a tree of MPK records. Each parametry_*_load method sets
 * a wait cursor and reads either a parameter object or a single-row DataTable over the shared
 * App.SQLConnection. It then copies the values into controls; on any exception it restores the
 * cursor and hands the error to App.OnError. Edit actions open child forms and hook FormClosed to
 * refresh what this form shows. Deletes run in a SqlTransaction on the same connection, which is
 * committed or rolled back before the grid is reloaded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.Parametry
{
    public partial class frm_parametry : FormList
    {
        #region parametry_spr
        /// <summary>
        /// Copies each ParametrySpr property into its matching control. There is no finally block,
        /// so the cursor is reset separately in the success path and in the catch.
        /// </summary>
        void parametry_spr_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                SQL.ParametrySpr param = SQL.ParametrySpr.Get(App.SQLConnection);
                chb_spr_wdr_oryginal.Checked = param.Wdr_oryginal;
                txt_spr_wdr_przed_fv.Text = param.Wdr_przed_fv;
                txt_spr_wdr_przed_fv_kor.Text = param.Wdr_przed_fv_kor;
                txt_spr_wdr_duplikat.Text = param.Wdr_duplikat;
                // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored number
                // lies outside the control's Minimum–Maximum. In that case the remaining
                // assignments are skipped and the catch reports the error.
                num_spr_wdr_ile_kopii_fv.Value = param.Wdr_ile_kopii_fv;
                txt_spr_wdr_uwaga_fv.Text = param.Wdr_uwaga_fv;
                txt_spr_wdr_stopka1_fv.Text = param.Wdr_stopka1_fv;
                txt_spr_wdr_stopka2_fv.Text = param.Wdr_stopka2_fv;
                txt_spr_wdr_stopka1_par.Text = param.Wdr_stopka1_par;
                txt_spr_wdr_stopka2_par.Text = param.Wdr_stopka2_par;

                chb_spr_wdr_bez_rabat.Checked = param.Wdr_bez_rabat;
                chb_spr_wdr_fv_kor_poz_all.Checked = param.Wdr_fv_kor_poz_all;
                chb_spr_wdr_fv_czy_sumvat_pln.Checked = param.Wdr_fv_czy_sumvat_pln;
                chb_spr_czy_blokada_cenzak.Checked = param.Czy_blokada_cenzak;

                chb_spr_czy_spr_fast.Checked = param.Czy_spr_fast;

                chb_spr_wdr_fv_czy_pkwiu.Checked = param.Wdr_fv_czy_pkwiu;
                chb_spr_wdr_fv_czy_kodcn.Checked = param.Wdr_fv_czy_kodcn;
                chb_spr_wdr_fv_czy_gtu.Checked = param.Wdr_fv_czy_gtu;
                chb_spr_wdr_fv_czy_gtu_opis.Checked = param.Wdr_fv_czy_gtu_opis;
                num_spr_min_marza_cenzak.Value = param.Min_marza_cenzak;
                chb_spr_czy_edit_tow_nazwa.Checked = param.Czy_edit_tow_nazwa;
                chb_spr_czy_fv_fisk.Checked = param.Czy_fv_fisk;
                chb_spr_czy_rezerwacja.Checked = param.Czy_rezerwacja;
                chb_spr_czy_zaliczka_rodzaj.Checked = param.Czy_zaliczka_rodzaj;
                spr_czy_kontrahent_uwaga_alert.Checked = param.Czy_kontrahent_uwaga_alert;
                spr_czy_lista_towar_stan.Checked = param.Czy_lista_towar_stan;
                spr_czy_fisk_close.Checked = param.Czy_fisk_close;
                spr_czy_dok_close_all.Checked = param.Czy_dok_close_all;

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                // Any failure during the fetch or the control assignments ends here, leaving the
                // controls already filled with the new values and the rest unchanged.
                App.OnError(this, "pobierania parametrów sprzedaży", e);
            }
        }
        #endregion parametry_spr

        #region dtg_arch
        /// <summary>
        /// A null row opens the edit form with id 0. Otherwise the id is read from the
        /// dtg_arch_firma_id column, whose cell must hold a boxed long for the cast to succeed.
        /// </summary>
        void dtg_arch_Edit(DataGridViewRow row)
        {
            long _firma_id = 0;
            if (row != null) _firma_id = (long)row.Cells[dtg_arch_firma_id.Index].Value;

            // The child shares this form's MDI parent, so it opens inside the same MDI container
            // rather than as a separate window.
            var oknoEdit = new frm_parametry_firma_arch_edit(_firma_id) { MdiParent = this.MdiParent };
            // Re-enables this form on every close, but reloads only on OK and only while this form
            // still exists. The reload uses the Firma_id the child reports after closing, not the
            // local _firma_id, so it targets whatever record the child ended up saving.
            oknoEdit.FormClosed += ((ss, ee) =>
            {
                Enabled = true;
                if (!this.IsDisposed && (ss as Form).DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    dtg_arch_load((ss as frm_parametry_firma_arch_edit).Firma_id);
                }
            });
            // Show is non-modal and returns at once. Disabling this form first keeps the user from
            // acting on the grid until the FormClosed handler re-enables it.
            this.Enabled = false;
            oknoEdit.Show();
        }
        void dtg_arch_Dell(DataGridViewRow row)
        {
            if (MessageBox.Show(this, "Czy na pewno chcesz usunąć wybrane dane archiwalne ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The id is read only after the user confirms; answering No leaves the data and
                // the grid untouched.
                long _firma_id = (long)row.Cells[dtg_arch_firma_id.Index].Value;
                SqlTransaction transakcja = null;
                try
                {
                    transakcja = App.SQLConnection.BeginTransaction();
                    SQL.NFirma.FirmaArch.Dell(App.SQLConnection, transakcja, _firma_id);
                    transakcja.Commit();
                }
                catch (Exception e)
                {
                    // Rollback can itself throw, for example when no transaction was begun. Its
                    // exception is discarded so the original error message is still shown.
                    try { transakcja.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania danych archiwalnych !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Runs whether the delete committed or failed, so the grid reflects the database
                // either way. Because the id is nonzero, dtg_arch_load takes its per-row path
                // instead of rebinding the whole list.
                dtg_arch_load(_firma_id);
            }
        }
        /// <summary>
        /// Pobiera dane i wyświetla w dtg
        /// </summary>
        /// <param name="firma_id">Wyświetla archiwum wskazanej firmy, jeżeli = 0 wyświetla wszystko</param>
        void dtg_arch_load(long firma_id)
        {
            try
            {
                DataTable dt = SQL.NFirma.FirmaArch.pFirmaArch_lst(App.SQLConnection, null, firma_id);
                // Zero rebinds the grid to a new BindingSource over the full result. A nonzero id
                // instead passes the fetched table and the id column to
                // AppUtils.AddDellDataRowToDataGridView, which keeps the existing binding.
                if (firma_id == 0) dtg_arch.DataSource = new BindingSource(dt, null);
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(dtg_arch, dtg_arch_firma_id, firma_id, dt, true);
                }
            }
            catch (Exception e)
            {
                App.OnError(this, "pobierania archiwum", e);
            }
        }

        private void dtg_arch_SelectionChanged(object sender, EventArgs e)
        {
            // Lets the host recompute the top menu items so their state follows the current
            // selection.
            OnTopMenuItemsChanged();
        }
        private void dtg_arch_MouseClick(object sender, MouseEventArgs e)
        {
            // On a single right click over a row, that row is selected. If it was already
            // selected, the existing multi-selection is kept so the menu acts on all selected
            // rows. A right click outside any row keeps the current selection and still shows the
            // menu.
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_arch.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!dtg_arch.Rows[hit.RowIndex].Selected)
                        dtg_arch.ClearSelection();
                    dtg_arch.Rows[hit.RowIndex].Selected = true;
                }
                ContextMenuStrip cms = PrepareContextMenu();
                cms.Show(dtg_arch, e.Location);
            }
        }
        private void dtg_arch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Gives the grid focus before selecting, so menu state and keyboard input follow this
            // grid.
            dtg_arch.Select();
            DataGridView.HitTestInfo hit = dtg_arch.HitTest(e.X, e.Y);
            // Double-clicks on headers or empty space give a negative RowIndex and do nothing.
            // Over a row, it is selected and EditItemClick is raised only if a handler is
            // attached.
            if (hit.RowIndex >= 0)
            {
                if (!dtg_arch.Rows[hit.RowIndex].Selected)
                    dtg_arch.ClearSelection();
                dtg_arch.Rows[hit.RowIndex].Selected = true;
                if (EditItemClick != null) EditItemClick(this, e);
            }
        }
        #endregion dtg_arch

        #region dtg_firma_mpk
        /// <summary>
        /// Derives the ids passed to the MPK edit form from three flag cases. With a selected node
        /// whose Id is 5: adding gives mpk 0 and parent 5, and editing gives mpk 5 and parent 5.
        /// Adding with no row gives 0 and 0. No row without adding also leaves both at 0. The row
        /// must be a TreeGridNode for the Id casts to work.
        /// </summary>
        void dtg_firma_mpk_edit(DataGridViewRow row, bool czy_dodawanie, bool czy_podrzedny)
        {
            long _mpk_id = 0;
            long _parent_id = 0;
            if ((row != null) & czy_dodawanie) _parent_id = (long)(row as TreeGridNode).Id;
            if ((row != null) && !czy_dodawanie)
            {
                _mpk_id = (long)(row as TreeGridNode).Id;
                _parent_id = (long)(row as TreeGridNode).Id;
            }
            if ((row == null) & czy_dodawanie)
            {
                _mpk_id = 0;
                _parent_id = 0;
            }

            // The returned form instance is the one whose FormClosed is hooked. Unlike the archive
            // edit, this form stays enabled while the child is open.
            SytaVo.Forms.frm_parametry_firma_mpk_edit oknoEditOpe =
                App.OknoGlowne.ShowMdiChildForm<SytaVo.Forms.frm_parametry_firma_mpk_edit>(
                new SytaVo.Forms.frm_parametry_firma_mpk_edit(_mpk_id, _parent_id, czy_podrzedny)
                );
            oknoEditOpe.FormClosed += ((sender, e) =>
            {
                // Reloads only on OK and only while this form exists, so cancelling or closing
                // this form first skips the refresh.
                if (oknoEditOpe != null && oknoEditOpe.DialogResult == DialogResult.OK && !this.IsDisposed)
                {
                    dtg_firma_mpk_load();

                    // After the reload, rows are walked in order, clearing selection until the row
                    // whose Id equals the child's Mpk_id. That row is selected and scrolled to the
                    // top, and the loop stops, so rows after the match are not touched.
                    foreach (TreeGridNode row2 in dtg_firma_mpk.Rows)
                    {
                        if ((long)row2.Id == oknoEditOpe.Mpk_id)
                        {
                            row2.Selected = true;
                            dtg_firma_mpk.FirstDisplayedScrollingRowIndex = row2.Index;
                            break;
                        }
                        else row2.Selected = false;
                    }
                }
            });
        }

        void dtg_firma_mpk_del(DataGridViewRow row)
        {
            // The confirmation text includes the value from the name column of the row being
            // deleted.
            if (System.Windows.Forms.MessageBox.Show("Czy usunąć MPK " + row.Cells[dtg_firma_mpk_nazwa.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SqlTransaction transakcja = null;
                try
                {
                    string komunikat = "";
                    // The stored procedure reports its outcome through result and komunikat.
                    // Starting result at -255 means that if the call leaves it unchanged, the
                    // first branch treats the delete as an unexpected failure.
                    short result = -255;
                    this.Cursor = Cursors.WaitCursor;

                    transakcja = App.SQLConnection.BeginTransaction();
                    SQL.NFirma.FirmaMpk.pFirmaMpk_del(App.SQLConnection, transakcja,
                        (long)(row as TreeGridNode).Id, (string)row.Cells[dtg_firma_mpk_symbol.Index].Value,
                        PS_Usr.UsrId, PS_Usr.Nazwa, ref result, ref komunikat);
                    // Result codes are split into three ranges. At or below -255 is a generic
                    // failure. From -254 to -100 is a failure described by komunikat, with the
                    // generic text used when it is empty. Anything above -100 commits. For
                    // example, -150 with a message rolls back and shows that message as an error,
                    // while 0 with an empty message commits silently and reloads.
                    if (result <= -255)
                    {
                        transakcja.Rollback();
                        this.Cursor = Cursors.Default;
                        System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania MPK !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (result <= -100)
                    {
                        transakcja.Rollback();
                        this.Cursor = Cursors.Default;
                        if (String.IsNullOrEmpty(komunikat)) System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania MPK !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else System.Windows.Forms.MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        transakcja.Commit();
                        this.Cursor = Cursors.Default;
                        if (!String.IsNullOrEmpty(komunikat)) System.Windows.Forms.MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The grid is reloaded only after a successful commit; the failure
                        // branches leave it as it was.
                        dtg_firma_mpk_load();
                    }
                }
                catch (Exception e)
                {
                    this.Cursor = Cursors.Default;
                    // Rollback is attempted best-effort; a failure inside it is swallowed so
                    // App.OnError still reports the original exception.
                    try { transakcja.Rollback(); }
                    catch { }
                    App.OnError(this, "usuwania MPK", e);
                }
            }
        }
        /// <summary>
        /// Fetches with 0 as the last argument and binds the resulting table to the tree grid. The
        /// wait cursor is set before the try, so both paths reset it.
        /// </summary>
        public void dtg_firma_mpk_load()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = SQL.NFirma.FirmaMpk.pFirmaMpk_lst(App.SQLConnection, null, 0);
                // Clearing DataSource first makes the grid drop its current binding before the new
                // table is assigned.
                dtg_firma_mpk.DataSource = null;
                dtg_firma_mpk.DataSource = dt;

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania komórek", e);
            }
        }

        private void dtg_firma_mpk_MouseClick(object sender, MouseEventArgs e)
        {
            // Focuses the grid and refreshes the top menu on any click, not only right clicks.
            dtg_firma_mpk.Focus();
            OnTopMenuItemsChanged();

            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_firma_mpk.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (!dtg_firma_mpk.Rows[hit.RowIndex].Selected)
                        dtg_firma_mpk.ClearSelection();
                    dtg_firma_mpk.Rows[hit.RowIndex].Selected = true;
                }
                ContextMenuStrip cms = PrepareContextMenu();
                // The extra item for adding a child MPK appears only when exactly one row is
                // selected. It calls dtg_firma_mpk_edit with adding and child both true, so that
                // row's Id becomes the parent id.
                if (dtg_firma_mpk.SelectedRows.Count == 1)
                {
                    cms.Items.Add("Dodaj podrzędne", Images.Create,
                        ((ss, ee) => dtg_firma_mpk_edit(dtg_firma_mpk.SelectedRows[0], true, true)));
                }
                cms.Show(dtg_firma_mpk, e.Location);
            }
        }
        /// <summary>
        /// Passing false, false makes dtg_firma_mpk_edit send the row's Id as both the MPK id and
        /// the parent id.
        /// </summary>
        private void dtg_firma_mpk_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click edits the first selected row, if there is one, and that row is treated
            // as an existing item.
            if (dtg_firma_mpk.SelectedRows.Count == 0) return;
            dtg_firma_mpk_edit(dtg_firma_mpk.SelectedRows[0], false, false);
        }
        #endregion dtg_firma_mpk

        #region pjpk
        /// <summary>
        /// Ties the enabled state of the three grouping controls to the checkbox. When they are
        /// disabled, they are reset to the first combo item, 0 and empty text, so they do not show
        /// stale values.
        /// </summary>
        private void chb_jpk_czy_grp_detal_vat_CheckedChanged(object sender, EventArgs e)
        {
            cmb_jpk_grp_detal_vat.Enabled = chb_jpk_czy_grp_detal_vat.Checked;
            num_jpk_grp_detal_ilznak.Enabled = chb_jpk_czy_grp_detal_vat.Checked;
            txt_jpk_grp_detal_przed.Enabled = chb_jpk_czy_grp_detal_vat.Checked;
            // The Items.Count guard is needed because setting SelectedIndex to 0 on an empty
            // ComboBox throws ArgumentOutOfRangeException.
            if (!cmb_jpk_grp_detal_vat.Enabled && cmb_jpk_grp_detal_vat.Items.Count > 0) cmb_jpk_grp_detal_vat.SelectedIndex = 0;
            if (!num_jpk_grp_detal_ilznak.Enabled) num_jpk_grp_detal_ilznak.Value = 0;
            if (!txt_jpk_grp_detal_przed.Enabled) txt_jpk_grp_detal_przed.Text = "";
        }
        void parametry_jpk_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                
                SQL.ParametryJpk parametry = SQL.ParametryJpk.Get(App.SQLConnection);
                // Setting the checkbox first matters. If this assignment changes its state,
                // CheckedChanged enables or disables and resets the three grouping controls, and
                // the next lines then overwrite them with the stored values.
                chb_jpk_czy_grp_detal_vat.Checked = parametry.Czy_grp_detal_vat;
                // SelectedValue only selects an item when the combo is bound with a ValueMember
                // whose value matches Grp_detal_vat.
                cmb_jpk_grp_detal_vat.SelectedValue = parametry.Grp_detal_vat;
                num_jpk_grp_detal_ilznak.Value = parametry.Grp_detal_ilznak;
                txt_jpk_grp_detal_przed.Text = parametry.Grp_detal_przed;

                txt_jpk_brak_nip.Text = parametry.Brak_nip;
                txt_jpk_brak_nazwa.Text = parametry.Brak_nazwa;
                txt_jpk_brak_adres.Text = parametry.Brak_adres;

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania parametrów JPK", e);
            }
        }
        #endregion pjpk

        #region pzakdokwew
        private void tabc_zak_dokwew_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All six labels are cleared before loading. If there is no selected tab, the tab has
            // no Tag, or the query fails, they stay empty instead of showing the previous tab's
            // values.
            zak_lbl_typ.Text = "";
            zak_lbl_typ_ksi.Text = "";
            zak_lbl_typ_rej.Text = "";
            spr_lbl_typ.Text = "";
            spr_lbl_typ_ksi.Text = "";
            spr_lbl_typ_rej.Text = "";

            if (tabc_zak_dokwew.SelectedTab != null && tabc_zak_dokwew.SelectedTab.Tag != null)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // The selected tab's Tag holds the id for the query and must be convertible by
                    // Convert.ToInt64.
                    DataTable dt = SytaVo.SQL.ParametryZakDokWew.pParametryZakDokWew_lst(App.SQLConnection, null, Convert.ToInt64(tabc_zak_dokwew.SelectedTab.Tag));
                    // Exactly one row is required. Zero rows or two or more rows throw, and the
                    // catch reports the error with the labels left empty.
                    if (dt.Rows.Count != 1) throw new ArgumentOutOfRangeException("Procedura pParametryZakDokWew_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                    DataRow row = dt.Rows[0];

                    zak_lbl_typ.Text = row["zak_typ"].ToString();
                    zak_lbl_typ_ksi.Text = row["zak_typ_ksi"].ToString();
                    zak_lbl_typ_rej.Text = row["zak_typ_rej"].ToString();
                    spr_lbl_typ.Text = row["spr_typ"].ToString();
                    spr_lbl_typ_ksi.Text = row["spr_typ_ksi"].ToString();
                    spr_lbl_typ_rej.Text = row["spr_typ_rej"].ToString();

                    this.Cursor = Cursors.Default;
                }
                catch (Exception exc)
                {
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "pobierania danych", exc);
                }
            }
        }
        /// <summary>
        /// Opens the edit form for the id in the selected tab's Tag. It does nothing when there is
        /// no tab or no Tag.
        /// </summary>
        private void btn_zak_edit_Click(object sender, EventArgs e)
        {
            if (tabc_zak_dokwew.SelectedTab != null && tabc_zak_dokwew.SelectedTab.Tag != null)
            {
                long _ptypk_id = Convert.ToInt64(tabc_zak_dokwew.SelectedTab.Tag);
                var oknoEdit = App.OknoGlowne.ShowMdiChildForm<frm_parametry_zakdokwew_edit>(new frm_parametry_zakdokwew_edit(_ptypk_id));
                // On every close, whatever the dialog result, this form is re-enabled. The labels
                // are refreshed by calling the tab-change handler directly with this click's
                // sender and arguments.
                oknoEdit.FormClosed += ((ss, ee) =>
                {
                    Enabled = true;
                    tabc_zak_dokwew_SelectedIndexChanged(sender, e);
                });
                // This form is disabled after the child is shown and stays disabled until the
                // FormClosed handler above runs.
                this.Enabled = false;
            }
        }
        #endregion pzakdokwew

        #region pzak
        void parametry_zak_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Copies each ParametryZak property into its control. wsp_fpprs goes into a
                // NumericUpDown and is subject to its Minimum–Maximum range.
                SQL.ParametryZak param = SQL.ParametryZak.Get(App.SQLConnection);
                zak_czy_ceny_tow_cennik.Checked = param.Czy_ceny_tow_cennik;
                zak_czy_ceny_tow_ost.Checked = param.Czy_ceny_tow_ost;
                zak_czy_ceny_tow_sre.Checked = param.Czy_ceny_tow_sre;
                zak_czy_edit_ceny_tow.Checked = param.Czy_edit_ceny_tow;
                zak_czy_edit_tow_nazwa.Checked = param.Czy_edit_tow_nazwa;
                zak_wsp_fpprs.Value = param.Wsp_fpprs;
                chb_czy_dokwew_gen.Checked = param.Czy_dokwew_zak;
                zak_czy_kontrahent_uwaga_alert.Checked = param.Czy_kontrahent_uwaga_alert;
                zak_czy_maska_data_wys.Checked = param.Czy_maska_data_wys;
                zak_czy_pozycja_ujemna.Checked = param.Czy_pozycja_ujemna;
                zak_czy_przelew_tylko_raz.Checked = param.Czy_przelew_tylko_raz;
                zak_czy_przelew_data_plat.Checked = param.Czy_przelew_data_plat;

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania parametrów zakupów", e);
            }
        }
        /// <summary>
        /// Writes the purchase settings using the caller's transaction and neither commits nor
        /// rolls back it. Failure is reported through App.OnError and signalled by returning false,
        /// so the caller decides what happens to the transaction.
        /// </summary>
        bool parametry_zak_zapisz(SqlTransaction transakcja)
        {
            try
            {
                // The arguments are positional and follow Update's parameter order, which differs
                // from the order used in parametry_zak_load. Since most are bools, reordering them
                // here would silently swap settings.
                SQL.ParametryZak.Update(App.SQLConnection, transakcja,
                    zak_czy_edit_ceny_tow.Checked, zak_czy_ceny_tow_ost.Checked, zak_czy_ceny_tow_sre.Checked, zak_czy_ceny_tow_cennik.Checked,
                    zak_czy_edit_tow_nazwa.Checked, zak_wsp_fpprs.Value, chb_czy_dokwew_gen.Checked, zak_czy_kontrahent_uwaga_alert.Checked,
                    zak_czy_maska_data_wys.Checked, zak_czy_pozycja_ujemna.Checked, zak_czy_przelew_tylko_raz.Checked, zak_czy_przelew_data_plat.Checked);
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu parametrów zakupów", e);
                return false;
            }
            return true;
        }
        #endregion pzak

        #region pmag
        void parametry_mag_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Copies each ParametryMag property into its control; Finkonto is the only text
                // value, and the rest are checkboxes.
                SQL.ParametryMag param = SQL.ParametryMag.Get(App.SQLConnection);
                mag_czy_stany.Checked = param.Czy_stany;
                mag_txt_finkonto.Text = param.Finkonto;
                mag_czy_pz_kor_cena.Checked = param.Czy_pz_kor_cena;
                mag_czy_dokmag_close.Checked = param.Czy_dokmag_close;
                mag_czy_lista_tow_stan.Checked = param.Czy_lista_tow_stan;
                mag_czy_kontrahent_uwaga_alert.Checked = param.Czy_kontrahent_uwaga_alert;
                mag_czy_pz_dokzak_data_prz.Checked = param.Czy_pz_dokzak_data_prz;
                mag_czy_towar_stan_zero_cena_last.Checked = param.Czy_towar_stan_zero_cena_last;
                
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania parametrów magazynów", e);
            }
        }
        #endregion pmag

        #region pkas
        void parametry_kas_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                SQL.ParametryKas param = SQL.ParametryKas.Get(App.SQLConnection);
                // This is set before kas_czy_dokkas_numer, so the CheckedChanged handler's
                // enable/disable runs first. The stored value of the numer option is then applied
                // on top of it.
                kas_czy_dokkas_chronologia.Checked = param.Czy_dokkas_chronologia;
                kas_czy_dokkas_autonapraw.Checked = param.Czy_dokkas_autonapraw;
                kas_czy_rap_closed_blokada.Checked = param.Czy_rap_closed_blokada;
                kas_czy_dokkas_numer.Checked = param.Czy_dokkas_numer;
                this.kas_czy_wyciag_rozbij_dokbandok_zak.Checked = param.Czy_wyciag_rozbij_dokbandok_zak;
                this.kas_czy_wyciag_rozbij_dokbandok_spr.Checked = param.Czy_wyciag_rozbij_dokbandok_spr;
                chb_kas_czy_wyciag_all_dok.Checked = param.Czy_wyciag_all_dok;

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania parametrów kasowych", e);
            }
        }
        /// <summary>
        /// Makes the two options exclusive in the UI: while chronologia is checked, the numer
        /// option is disabled and unchecked.
        /// </summary>
        private void kas_czy_dokkas_chronologia_CheckedChanged(object sender, EventArgs e)
        {
            kas_czy_dokkas_numer.Enabled = !kas_czy_dokkas_chronologia.Checked;
            if (!kas_czy_dokkas_numer.Enabled) kas_czy_dokkas_numer.Checked = false;
        }
        #endregion pkas

        #region proz
        void parametry_roz_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Settlement parameters arrive as a DataTable rather than a typed object, so the
                // code checks the row count itself.
                DataTable dt = SQL.ParametryRoz.Load(App.SQLConnection);
                // Anything other than exactly one row throws and is reported through the catch,
                // with no controls changed.
                if (dt.Rows.Count != 1) throw new ArgumentOutOfRangeException("Pobranie parametrów rozliczeń zwróciło nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                var row = dt.Rows[0];
                // Values are read by column ordinal from ItemArray here and by column name further
                // down; both read the same single row. Each cast needs the exact column type, so a
                // DBNull or differently typed value throws InvalidCastException.
                roz_czy_insert_dokban.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_insert_dokban"].Ordinal];
                roz_czy_insert_gotowka.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_insert_gotowka"].Ordinal];
                roz_czy_insert_dokkas.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_insert_dokkas"].Ordinal];
                roz_czy_rozlicz_gotowka.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_rozlicz_gotowka"].Ordinal];
                roz_czy_rozlicz_gotowka_add.Checked = (bool)dt.Rows[0].ItemArray[dt.Columns["czy_rozlicz_gotowka_add"].Ordinal];

                //kolory wyróżnienia
                roz_dni_okres_vat.Value = (short)dt.Rows[0].ItemArray[dt.Columns["dni_okres_vat"].Ordinal];
                // The day counts must be stored as short for this unboxing cast to succeed.
                roz_dni_okres_pod_pla.Value = (short)dt.Rows[0].ItemArray[dt.Columns["dni_okres_pod_pla"].Ordinal];
                roz_dni_okres_pod_ksi.Value = (short)dt.Rows[0].ItemArray[dt.Columns["dni_okres_pod_ksi"].Ordinal];
                // ColorTranslator.FromHtml accepts strings such as "#FF0000" or named colours. A
                // string it cannot parse throws, and the remaining settings are then not loaded.
                roz_kolor_okres_pod.ForeColor = ColorTranslator.FromHtml((string)dt.Rows[0].ItemArray[dt.Columns["kolor_okres_pod"].Ordinal]);
                roz_kolor_okres_vat.ForeColor = ColorTranslator.FromHtml((string)dt.Rows[0].ItemArray[dt.Columns["kolor_okres_vat"].Ordinal]);
                roz_kolor_okres_vat_pod.ForeColor = ColorTranslator.FromHtml((string)dt.Rows[0].ItemArray[dt.Columns["kolor_okres_vat_pod"].Ordinal]);

                this.chb_roz_czy_fvrr_fpwio_add.Checked = (bool)row["czy_fvrr_fpwio_add"];
                // The threshold column must hold a decimal, and the value must fit the
                // NumericUpDown's range.
                this.num_roz_split_payment_prog.Value = (decimal)row["split_payment_prog"];
                this.txt_roz_split_payment_opis.Text = row["split_payment_opis"].ToString();
                this.chb_roz_split_payment_info.Checked = (bool)row["split_payment_info"];
                this.chb_roz_split_payment_all.Checked = (bool)row["split_payment_all"];

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania parametrów rozliczeń", e);
            }
        }
        #endregion proz

        #region psys
        void parametry_sys_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                SQL.ParametrySys param = SQL.ParametrySys.Get(App.SQLConnection);
                // A stored key code of 0 means no shortcut: Tag becomes Keys.None and the text is
                // empty. Otherwise Tag keeps the Keys value, and the text is built by
                // Konfiguracja.KeyToString from a PreviewKeyDownEventArgs made for that key.
                if (param.Skrklaw_podp_tow != 0)
                {
                    sys_skrklaw_podp_tow.Tag = (Keys)param.Skrklaw_podp_tow;
                    sys_skrklaw_podp_tow.Text = Konfiguracja.KeyToString(new PreviewKeyDownEventArgs((Keys)param.Skrklaw_podp_tow));
                }
                else
                {
                    sys_skrklaw_podp_tow.Tag = Keys.None;
                    sys_skrklaw_podp_tow.Text = "";
                }
                sys_kopia_folder.Text = param.Kopia_folder;
                sys_czy_kopia.Checked = param.Czy_kopia;
                sys_kopia_dni.Value = param.Kopia_dni;
                txt_sys_plik_sciezka.Text = param.Plik_folder;
                this.txt_sys_kurs_walut_path.Text = param.Kurs_walut_path;
                this.chb_sys_kurs_walut_api.Checked = param.Kurs_walut_api;
                this.txt_folder_update.Text = param.Folder_update;

                chb_silne_haslo.Checked = param.Czy_haslo_silne;
                num_haslo_ile_dni.Value = param.Haslo_ile_dni;

                num_usrinfo_czas_add.Value = param.Usrinfo_czas_add;

                // The label's ForeColor holds the configured colour for inactive items, taken
                // directly from the parameter object.
                sys_nie_aktywny_kolor.ForeColor = param.Nie_aktywny_kolor;
                sys_nie_aktywny_italic.Checked = param.Nie_aktywny_italic;

                chb_towar_find_nazwa.Checked = param.Towar_find_nazwa;
                chb_towar_czy_ean.Checked = param.Towar_czy_ean;
                
                // SelectedValue selects an item only when the combo's ValueMember values include
                // Towar_cennik_sort; the same applies to the other SelectedValue assignments
                // below.
                cmb_towar_cennik_sort.SelectedValue = param.Towar_cennik_sort;
                num_towar_foto_max.Value = param.Towar_foto_max;
                chb_czy_towar_cennik_update.Checked = param.Czy_towar_cennik_update;
                chb_czy_kontrahent_usr.Checked = param.Czy_kontrahent_usr;
                chb_czy_usr_login.Checked = param.Czy_usr_login;
                cmb_kontrahent_symbol.SelectedValue = param.Kontrahent_symbol;
                chb_kontrahent_symbol_kreska_del.Checked = param.Kontrahent_symbol_kreska_del;

                sys_wdr_koperta_nag.Text = param.Wdr_koperta_nag;

                this.chb_system_czy_towar_dieta.Checked = param.Czy_towar_dieta;
                this.chb_system_czy_towar_mater.Checked = param.Czy_towar_mater;

                this.sys_txt_mail_serwer.Text = param.Mail_serwer;
                this.sys_txt_mail_adres.Text = param.Mail_adres;
                this.sys_txt_mail_user.Text = param.Mail_user;
                this.sys_txt_mail_haslo.Text = param.Mail_haslo;
                this.sys_txt_mail_port.Value = param.Mail_port;
                this.sys_chb_mail_ssl.Checked = param.Mail_ssl;
                this.sys_cmb_mail_potw.SelectedValue = param.Mail_potw;

                chb_system_czy_find_symbol_start.Checked = param.Czy_find_symbol_start;

                sys_num_appinfo_czas.Value = param.AppInfo_czas;
                // The text uses the value's default ToString formatting, so its appearance follows
                // the current culture.
                sys_txt_appinfo_data.Text = param.AppInfo_data.ToString();
                sys_txt_appinfo_select.Text = param.AppInfo_select;

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                // Any failure leaves the controls already filled with the new values and the rest
                // with their earlier values.
                App.OnError(this, "pobierania parametrów systemowych", e);
            }
        }
        #endregion psys
    }
}
