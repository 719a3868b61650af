/*
 * Shows a filterable grid of documents with their net, VAT and gross amounts, and keeps per-rate
 * totals in labels lined up under the matching grid columns. dtg_lista_load reads every filter
 * control, calls EwdSpr.pEwdSpr_lst, and either rebinds the whole grid (id 0) or passes one
 * document's rows to a merge helper; the totals are recomputed afterwards from whatever rows the
 * grid then holds. The overridden action properties build handlers from the current single
 * selection and return null when the action does not apply. The right-click menu runs batch
 * changes over all selected rows, and copies a single row. Child windows disable this form until
 * they close, and an OK result reloads either the changed rows or the whole list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using ZenriBex;

using SytaVo.Items;
using SytaVo.Controls;
using SytaVo.SQL.Ewd;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using Microsoft.Reporting.WinForms;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// Ewidencja->Sprzedaż : Lista
    /// </summary>
    public partial class frm_ewd_spr_lista : BaseForm, SysRunInterface
    { 
        public frm_ewd_spr_lista()
        {
            InitializeComponent();
            // Marks the form as handling the document kind used for every edit, preview and delete
            // call below.
            DokTyp = Obiekt.DokEwidencjaSprzedazy;
            Load += delegate
            {
                try
                {
                    // Each filter combo is filled from the database before the period is selected,
                    // so the SelectedValue assignment finds a matching item.
                    foreach (Control c in new Control[] { cmb_filtr_okres, cmb_filtr_typ_rej, cmb_filtr_typ_vat, cmb_filtr_typ, cmb_filtr_typ_ksi, cmb_filtr_ods, cmb_filtr_gtu, cmb_filtr_odp })
                        App.ComboLoad(App.SQLConnection, null, c);
                    cmb_filtr_okres.SelectedValue = Okres.GetOkres(App.SQLConnection, null).Okres_id;
                }
                catch (Exception ex)
                {
                    // A failure here is only reported; the list below is still loaded with
                    // whatever filters did get values.
                    App.OnError(this, "pobierania danych", ex);
                }
                // Passing 0 requests the full filtered list rather than a single document.
                dtg_lista_load(0);
            };
        }

        private long Wybrany_id
        {
            // Returns 0 unless exactly one row is selected, so every single-item action below
            // treats multi-selection the same as no selection. The cell value is cast directly to
            // long.
            get { return dtg_lista.SelectedRows.Count == 1 ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_ewdnag_id.Index].Value : 0; }
        }

        /// <summary>Opens the entry through the main window's handler of the kind; an entry saved with OK is reloaded.</summary>
        private void Otworz(Form okno)
        {
            frm_ewd_spr_edit edit = okno as frm_ewd_spr_edit;
            // The handler is attached only when the window returned is an edit form; a reload
            // after OK fetches just the saved document by its EwdNag_id.
            if (edit != null)
                edit.FormClosed += delegate { if (!IsDisposed && edit.DialogResult == DialogResult.OK) dtg_lista_load(edit.EwdNag_id); };
        }

        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(0); }; } }

        public override EventHandler AddItemClick
        {
            // Returns null when adding is not allowed, so no handler is offered; 0 as id opens the
            // edit form for a new document.
            get { return AllowAddNew ? (EventHandler)delegate { Otworz(App.OknoGlowne.ShowSupportedEditForm(this, Obiekt.DokEwidencjaSprzedazy, 0)); } : null; }
        }

        public override EventHandler EditItemClick
        {
            // The id is read when the property is read, not when the handler runs, so the handler
            // acts on the row selected at that moment.
            get { long id = Wybrany_id; return id > 0 ? (EventHandler)delegate { Otworz(App.OknoGlowne.ShowSupportedEditForm(this, Obiekt.DokEwidencjaSprzedazy, id)); } : null; }
        }

        public override EventHandler PreViewItemClick
        {
            // Like the edit property, returns null without exactly one selected row; the
            // double-click handler relies on these nulls to choose between edit and preview.
            get { long id = Wybrany_id; return id > 0 ? (EventHandler)delegate { App.OknoGlowne.ShowSupportedPreviewForm(this, Obiekt.DokEwidencjaSprzedazy, id); } : null; }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                long id = Wybrany_id;
                // No handler is produced without exactly one selected row.
                if (id <= 0) return null;
                return delegate
                {
                    // The symbol is read from the still-selected row at click time and is shown in
                    // the confirmation and passed to the delete procedure.
                    string symbol = Convert.ToString(dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value);
                    if (MessageBox.Show(this, "Czy usunąć dokument " + symbol + " ?", "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    SqlTransaction transakcja = null;
                    try
                    {
                        short blad = -255;
                        string info = "";
                        transakcja = App.SQLConnection.BeginTransaction();
                        // The procedure reports its outcome through the ref parameters: a code of
                        // -100 or lower is treated as failure, and info carries a message to show.
                        EwdSpr.pEwdSpr_del(App.SQLConnection, transakcja, id, symbol, 0, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
                        if (blad <= -100)
                        {
                            transakcja.Rollback();
                            // On failure the procedure's own message is preferred; the generic
                            // text is used only when info came back null or empty.
                            MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas usuwania !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        transakcja.Commit();
                        // Reloads with the deleted document's id rather than 0, so only that
                        // document is requested and handed to the row-merge helper instead of
                        // rebuilding the whole list.
                        dtg_lista_load(id);
                    }
                    catch (Exception ex)
                    {
                        // The inner try swallows a failure of Rollback itself, including the case
                        // where BeginTransaction threw and transakcja is still null, so the
                        // original exception is the one reported.
                        try { transakcja.Rollback(); } catch { }
                        App.OnError(this, "usuwania", ex);
                    }
                };
            }
        }

        private void dtg_lista_filtr_AllocateFilter(object sender, GridFiltrEventArgs e)
        {
            // BeginInvoke posts the work to the message queue, so the label layout runs after this
            // event handler returns and reads the filter control's bounds at that later point.
            BeginInvoke(new MethodInvoker(() =>
            {
                Control column = e.Control as Control;

                // Each grouped column has three total labels (gross, net, VAT) stacked under it;
                // the 0%, ZW and NP columns have only a net total each.
                if (e.Control.DataGridViewColumn == dtg_lista_spr_ALL)
                {
                    dtg_lista_setLblSumaLocation(lbl_suma_sprALLB, column);
                    dtg_lista_setLblSumaLocation(lbl_suma_sprALLN, column);
                    dtg_lista_setLblSumaLocation(lbl_suma_sprALLV, column);
                }
                else if (e.Control.DataGridViewColumn == dtg_lista_spr_23)
                {
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_b23, column);
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_n23, column);
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_v23, column);
                }
                else if (e.Control.DataGridViewColumn == dtg_lista_spr_08)
                {
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_b08, column);
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_n08, column);
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_v08, column);
                }
                else if (e.Control.DataGridViewColumn == dtg_lista_spr_05)
                {
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_b05, column);
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_n05, column);
                    dtg_lista_setLblSumaLocation(lbl_suma_spr_v05, column);
                }
                else if (e.Control.DataGridViewColumn == dtg_lista_spr_netto00)
                {
                    dtg_lista_setLblSumaLocation(lbl_suma_netto00, column);
                }
                else if (e.Control.DataGridViewColumn == dtg_lista_spr_nettoZW)
                {
                    dtg_lista_setLblSumaLocation(lbl_suma_nettoZW, column);
                }
                else if (e.Control.DataGridViewColumn == dtg_lista_spr_nettoNP)
                {
                    dtg_lista_setLblSumaLocation(lbl_suma_nettoNP, column);
                }
            }));
        }

        /// <summary>
        /// Moves a total label to sit under a column, measured in the form's coordinates as filter
        /// offset plus column offset, but never left of lbl_poz_brutto's right edge. Example:
        /// filter Left 10, column 100 to 180, lbl_poz_brutto.Right 150 gives Left 150 and Width 80
        /// - (150 - 110) = 40.
        /// </summary>
        private void dtg_lista_setLblSumaLocation(Control lbl, Control columnRectangle)
        {
            // A column whose right edge does not pass lbl_poz_brutto is wholly scrolled behind it,
            // so its label is hidden instead of drawn over that label.
            if (dtg_lista_filtr.Left + columnRectangle.Right > lbl_poz_brutto.Right)
            {
                // Fully clear of lbl_poz_brutto: the label takes the column's exact position and
                // width.
                if (dtg_lista_filtr.Left + columnRectangle.Left >= lbl_poz_brutto.Right)
                {
                    lbl.Left = dtg_lista_filtr.Left + columnRectangle.Left;
                    lbl.Width = columnRectangle.Width;
                }
                else
                {
                    // Partly covered: the covered part is cut from the left, so the label starts
                    // at lbl_poz_brutto's right edge and shrinks by the same amount.
                    int widthChange = lbl_poz_brutto.Right - (dtg_lista_filtr.Left + columnRectangle.Left);

                    lbl.Left = lbl_poz_brutto.Right;
                    lbl.Width = columnRectangle.Width - widthChange;
                }
                lbl.Visible = true;
            }
            else
            {
                lbl.Visible = false;
            }
        }

        private void dtg_lista_load(long ewdnag_id)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // -1 means the GTU filter is off; once the checkbox is ticked the mask starts at 0
                // and gains one bit per checked item.
                long fs_gtu = -1;
                long fs_odp = -1;

                if (chb_filtr_gtu.Checked) {
                    fs_gtu = 0;

                    for (int i = 0; i < cmb_filtr_gtu.Items.Count; i++)
                    {
                        if (cmb_filtr_gtu.GetItemChecked(i))
                        {
                            // An item with value v adds bit 2^(v-1); for example values 1 and 3
                            // checked give 1 + 4 = 5. Ticking the checkbox with no item checked
                            // sends 0.
                            fs_gtu += (long)Math.Pow(2, (long)(cmb_filtr_gtu.Items[i] as DataRowView)[cmb_filtr_gtu.ValueMember] - (long)1);// 1 przed rzutowaniem bo GTU zaczynają się od 1 i 1*2 albo 2*2 = 4
                        }
                    }
                }

                if (chb_filtr_odp.Checked)
                {
                    fs_odp = 0;

                    for (int i = 0; i < cmb_filtr_odp.Items.Count; i++)
                    {
                        if (cmb_filtr_odp.GetItemChecked(i))
                        {
                            // Same encoding as the GTU mask: value v adds 2^(v-1), and -1 means
                            // the filter is off.
                            fs_odp += (long)Math.Pow(2, (long)(cmb_filtr_odp.Items[i] as DataRowView)[cmb_filtr_odp.ValueMember] - (long)1);
                        }
                    }
                }

                // Unticked date ranges are sent as null, combos without a long value as 0, and
                // each tri-state checkbox maps Indeterminate to null, Checked to true and
                // Unchecked to false, so the procedure can tell "no filter" apart from "false".
                DataTable TList = SytaVo.SQL.Ewd.EwdSpr.pEwdSpr_lst(
                    App.SQLConnection,
                    ewdnag_id,// -- z tego dokumentu (domyslnie wszystkie) bez ograniczen,
                    cmb_filtr_okres.SelectedValue is long ? (long)cmb_filtr_okres.SelectedValue : 0,// -- wyłącznie tego okresu vat (domyślnie dowolny)
                    chb_filtr_data_ewd.Checked ? (DateTime?)dtp_filtr_data_ewd_od.Value : null,// -- ograniczenie daty wystawienia (od),
                    chb_filtr_data_ewd.Checked ? (DateTime?)dtp_filtr_data_ewd_do.Value : null,// -- ograniczenie daty wystawienia (do),
                    chb_filtr_data_spr.Checked ? (DateTime?)dtp_filtr_data_spr_od.Value : null,// -- ograniczenie daty sprzedaży (od),
                    chb_filtr_data_spr.Checked ? (DateTime?)dtp_filtr_data_spr_do.Value : null,// -- ograniczenie daty sprzedaży (do),
                    chb_filtr_data_wys.Checked ? (DateTime?)dtp_filtr_data_wys_od.Value : null,// -- ograniczenie daty wysyłki (od),
                    chb_filtr_data_wys.Checked ? (DateTime?)dtp_filtr_data_wys_do.Value : null,// -- ograniczenie daty wysyłki (do),
                    cmb_filtr_typ_rej.SelectedValue is long? (long)cmb_filtr_typ_rej.SelectedValue : 0,// -- należące do wybranego dokumentu rejestru VAT (domyślnie dowolne),
                    cmb_filtr_typ_vat.SelectedValue is long ? (long)cmb_filtr_typ_vat.SelectedValue : 0,// -- należące do wybranego dokumentu rejestru VAT sprzedaży (domyślnie dowolne),
                    cmb_filtr_opis.SelectedItemID,// -- ograniczenie do wiersza o kod z listy opisów dokumentu ewidencji (spr) (domyślnie 0 -> nie ma ograniczeń),
                    cmb_filtr_typ.SelectedValue is long ? (long)cmb_filtr_typ.SelectedValue : 0,// -- ograniczenie do danego typu (domyślnie dowolny),
                    cmb_filtr_typ_ksi.SelectedValue is long ? (long)cmb_filtr_typ_ksi.SelectedValue : 0,// -- ograniczenie do dok. księgowego
                    filtr_chb_dokwew.CheckState == CheckState.Indeterminate ? (bool?)null : filtr_chb_dokwew.CheckState == CheckState.Checked,// -- czy to dok wewnętrzny
                    filtr_chb_czy_waluta.Checked,// -- czy waluta obca
                    filtr_chb_czy_detal.CheckState == CheckState.Indeterminate ? (bool?)null : filtr_chb_czy_detal.CheckState == CheckState.Checked,// -- czy detal/sprzedaż bezp klient
                    filtr_chb_czy_fv_paragon.CheckState == CheckState.Indeterminate ? (bool?)null : filtr_chb_czy_fv_paragon.CheckState == CheckState.Checked,// -- czy to faktura VAT paragon
                    filtr_chb_czy_fvwdr.CheckState == CheckState.Indeterminate ? (bool?)null : filtr_chb_czy_fvwdr.CheckState == CheckState.Checked,// -- czy to fakturka
                    filtr_chb_czy_vat.CheckState == CheckState.Indeterminate ? (bool?)null : filtr_chb_czy_vat.CheckState == CheckState.Checked,// -- czy z VAT
                    filtr_chb_czy_vat_ue.CheckState == CheckState.Indeterminate ? (bool?)null : filtr_chb_czy_vat_ue.CheckState == CheckState.Checked,// -- czy z VAT UE
                    filtr_chb_czy_jpk.CheckState == CheckState.Indeterminate ? (bool?)null : filtr_chb_czy_jpk.CheckState == CheckState.Checked,// -- czy JPK
                    filtr_chb_czy_vat_marza.CheckState == CheckState.Indeterminate ? (bool?)null : filtr_chb_czy_vat_marza.CheckState == CheckState.Checked,// -- czy to VAT marża
                    fs_gtu,// -- ograniczenie pozycji do wierszy z oznaczeniem cech funcnowania art. poddanego VATowi (w maske bitową) (domyślnie 0 -> nie ma ograniczeń),
                    fs_odp,
                    cmb_filtr_ods.SelectedValue is long ? (long)cmb_filtr_ods.SelectedValue : 0,// -- ograniczenie do stanowiska odpowiedzialnego za sprzedaż
                    chb_filtr_czy_ksefnr.CheckState == CheckState.Indeterminate ? (bool?)null : chb_filtr_czy_ksefnr.CheckState == CheckState.Checked,// -- czy ma nr ksef
                    chb_filtr_czy_ksefozn.CheckState == CheckState.Indeterminate ? (bool?)null : chb_filtr_czy_ksefozn.CheckState == CheckState.Checked// -- czy ma nr ozn ksef
                    );

                // An extra computed column holding true when the row's kontrahent_id is 0;
                // Convert.ToInt64 is used because the raw column type is not fixed here.
                TList.Columns.Add("czy_kontrahent_id", typeof(bool));
                foreach (DataRow dr in TList.Rows)
                {
                    dr["czy_kontrahent_id"] = Convert.ToInt64(dr["kontrahent_id"]) == 0;
                }

                if (ewdnag_id == 0)
                {
                    // A full reload replaces the grid's data source, which drops the previous rows
                    // and selection.
                    dtg_lista.DataSource = new BindingSource(TList, null);
                }
                else
                {
                    // For one document the returned rows are handed to the helper together with
                    // the id column and the id, instead of rebinding, so the rest of the grid
                    // stays as it was.
                    AppUtils.AddDellDataRowToDataGridView(
                        dtg_lista,
                        dtg_lista_ewdnag_id,
                        ewdnag_id,
                        TList,
                        false);

                    // Called by hand so the action properties and the KSeF preview number follow
                    // the merged row.
                    dtg_lista_SelectionChanged(dtg_lista, EventArgs.Empty);
                }

                Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", e);
            }

            // Runs outside the try, so the totals are recomputed even when loading failed, from
            // whatever rows the grid still holds.
            dtg_lista_calculate_podsumowanie();
        }

        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                // select row and move focus to it
                DataGridView.HitTestInfo ht = dtg_lista.HitTest(e.X, e.Y);

                // Clicking outside any row gives a negative RowIndex, and then the selection is
                // left unchanged.
                if (ht.RowIndex >= 0)
                {
                    // Right-clicking a row already in a multi-selection keeps the whole selection,
                    // so batch commands apply to all of it; clicking an unselected row makes it
                    // the only selection.
                    if (!dtg_lista.Rows[ht.RowIndex].Selected)
                    {
                        dtg_lista.ClearSelection();
                    }
                    dtg_lista.Rows[ht.RowIndex].Selected = true;
                }

                ContextMenuStrip ms = PrepareContextMenu();
                
                if (dtg_lista.SelectedRows.Count > 0)
                {
                    // Separators are added only when items already exist, so the menu never starts
                    // with one.
                    if (ms.Items.Count > 0)
                    {
                        ms.Items.Add(new ToolStripSeparator());
                    }

                    ms.Items.Add("Zmień okres VAT", null, delegate (object ss, EventArgs ee)
                    {
                        long okres_id = 0;
                        // The period dialog is seeded with the period of the first selected row,
                        // while the change below applies to all selected rows.
                        using (frm_okres_select ok = new frm_okres_select(this.Name, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_okres_id.Index].Value))
                        {
                            if (ok.ShowDialog() != DialogResult.OK)
                                return;

                            okres_id = ok.Okres.Okres_id;
                        }

                        SqlTransaction transakcja = null;
                        try
                        {
                            Cursor = Cursors.WaitCursor;

                            transakcja = App.SQLConnection.BeginTransaction();
                            SytaVo.SQL.Typy.DDane EwdNag_lst = new SytaVo.SQL.Typy.DDane();
                            string warning_message = "";
                            short err = -255;

                            // Every selected document goes into one list, so the procedure updates
                            // them in a single transaction that is committed or rolled back as a
                            // whole.
                            foreach (DataGridViewRow dr in dtg_lista.SelectedRows)
                            {
                                EwdNag_lst.Add((long)dr.Cells[dtg_lista_ewdnag_id.Index].Value);
                            }                            
                            
                            SytaVo.SQL.Ewd.EwdSpr.pEwdSpr_okres_vat(
                                App.SQLConnection, transakcja,
                                EwdNag_lst,
                                okres_id,
                                PS_Usr.Nazwa,
                                ref err,
                                ref warning_message);

                            // -100 or lower rolls back every document; any other code commits, and
                            // a non-empty warning_message is then shown as information instead of
                            // an error.
                            if (err <= -100)
                            {
                                transakcja.Rollback();
                                Cursor = Cursors.Default;
                                if (String.IsNullOrEmpty(warning_message))
                                {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu !", "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show(this, warning_message, "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                transakcja.Commit();
                                Cursor = Cursors.Default;
                                if (!String.IsNullOrEmpty(warning_message))
                                {
                                    MessageBox.Show(this, warning_message, "Info",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                }

                                // One changed document reloads just that row; several reload the
                                // full list.
                                if (EwdNag_lst.Count == 1)
                                {
                                    dtg_lista_load(EwdNag_lst[0].Dane_id);
                                }
                                else
                                {
                                    dtg_lista_load(0);
                                }
                            }
                        }
                        catch (Exception EE)
                        {
                            try { transakcja.Rollback(); }
                            catch { }

                            Cursor = Cursors.Default;
                            App.OnError(this, "podczas zapisu", EE);
                        }
                    });
                }

                if (dtg_lista.SelectedRows.Count == 1)
                {
                    if (ms.Items.Count > 0)
                    {
                        ms.Items.Add(new ToolStripSeparator());
                    }

                    ms.Items.Add("Kopiuj", Properties.Resources.Copy, delegate (object ss, EventArgs ee)
                    {
                        long i_ewdnag_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_ewdnag_id.Index].Value;

                        // The new edit window is an MDI child of the main window, seeded with the
                        // selected document's id.
                        var oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_ewd_spr_edit(0, i_ewdnag_id, 0, false), this);
                        oknoEdit.FormClosed += delegate (object sss, FormClosedEventArgs eee)
                        {
                            // Enabled is restored before the IsDisposed check, so this form is
                            // re-enabled however the child was closed.
                            Enabled = true;
                            if (!IsDisposed && oknoEdit != null)
                            {
                                if (oknoEdit.DialogResult == DialogResult.OK)
                                {
                                    dtg_lista_load(oknoEdit.EwdNag_id);
                                }
                            }
                        };

                        // The form is disabled after the child is shown and its close handler is
                        // attached, blocking further actions on this list until the child closes.
                        Enabled = false;
                    }).Enabled = AllowAddNew && !(bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_dokwew.Index].Value;
                }

                if (dtg_lista.SelectedRows.Count > 0)
                {
                    if (ms.Items.Count > 0)
                    {
                        ms.Items.Add(new ToolStripSeparator());
                    }

                    ms.Items.Add("Atrybuty JPK", null, delegate (object ss, EventArgs ee)
                    {
                        // Collects the ids of all selected rows, so the JPK attribute window edits
                        // them together.
                        DDane icd = new DDane();
                        foreach (DataGridViewRow dr in dtg_lista.SelectedRows)
                        {
                            icd.Add((long)dr.Cells[dtg_lista_ewdnag_id.Index].Value);
                        }

                        var oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_ewd_spr_jpk_edit(icd), this);
                        oknoEdit.FormClosed += delegate (object sss, FormClosedEventArgs eee)
                        {
                            Enabled = true;
                            if (!IsDisposed && oknoEdit != null)
                            {
                                if (oknoEdit.DialogResult == DialogResult.OK)
                                {
                                    // The count is of documents the child reports as changed: more
                                    // than two triggers one full reload, two or fewer reload each
                                    // document on its own.
                                    if (oknoEdit.DEwdSpr.Count > 2) // zmiany są liczne więc przeładowuje
                                    {
                                        dtg_lista_load(0);
                                    }
                                    else
                                    {
                                        foreach (DDane.Poz poz in oknoEdit.DEwdSpr)
                                        {
                                            dtg_lista_load(poz.Dane_id); // odswież
                                        }
                                    }
                                }
                            }
                        };

                        Enabled = false;
                    });

                    ms.Items.Add("Atrybuty rejestru", null, delegate (object ss, EventArgs ee)
                    {
                        DDane icd = new DDane();
                        foreach (DataGridViewRow dr in dtg_lista.SelectedRows)
                        {
                            icd.Add((long)dr.Cells[dtg_lista_ewdnag_id.Index].Value);
                        }

                        // Besides the selected ids, the register window receives the current
                        // register, accounting, VAT and type filter values, each 0 when its combo
                        // holds no long value.
                        var oknoEdit = App.OknoGlowne.ShowMdiChildForm(
                            new frm_ewd_spr_rej_edit(icd, 
                                cmb_filtr_typ_rej.SelectedValue is long ? (long)cmb_filtr_typ_rej.SelectedValue : 0,
                                cmb_filtr_typ_ksi.SelectedValue is long ? (long)cmb_filtr_typ_ksi.SelectedValue : 0,
                                cmb_filtr_typ_vat.SelectedValue is long ? (long)cmb_filtr_typ_vat.SelectedValue : 0,
                                cmb_filtr_typ.SelectedValue is long ? (long)cmb_filtr_typ.SelectedValue : 0
                                ),
                            this);
                        oknoEdit.FormClosed += delegate (object sss, FormClosedEventArgs eee)
                        {
                            Enabled = true;
                            if (!IsDisposed && oknoEdit != null)
                            {
                                if (oknoEdit.DialogResult == DialogResult.OK)
                                {
                                    // Same threshold as for JPK attributes: more than two changed
                                    // documents reload the full list, otherwise each one is
                                    // reloaded on its own.
                                    if (oknoEdit.DEwdSpr.Count > 2) // zmiany są liczne więc przeładowuje
                                    {
                                        dtg_lista_load(0);
                                    }
                                    else
                                    {
                                        foreach(DDane.Poz poz in oknoEdit.DEwdSpr)
                                        {
                                            dtg_lista_load(poz.Dane_id); // odswież
                                        }
                                    }
                                }
                            }
                        };

                        Enabled = false;
                    });
                }
                                
                // The menu opens at the click point relative to the grid.
                ms.Show(dtg_lista, e.Location);
            }
        }

        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // select row and move focus to it
            DataGridView.HitTestInfo ht = dtg_lista.HitTest(e.X, e.Y);

            if (ht.RowIndex >= 0)
            {
                // Double-click always narrows the selection to the clicked row, so Wybrany_id then
                // yields its id.
                dtg_lista.ClearSelection();
                dtg_lista.Rows[ht.RowIndex].Selected = true;
                // Edit is preferred; preview is used only when the edit property returns null.
                // Each property is read once to test and again to get the handler to run.
                if (EditItemClick != null)
                    EditItemClick(this, e);
                else if (PreViewItemClick != null)
                    PreViewItemClick(this, e);
            }
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            // Raised on every selection change because the action properties read the current
            // selection.
            OnTopMenuItemsChanged();

            string ksefnr = "";

            // Only a single selected row supplies a KSeF number; no selection or several rows send
            // an empty string.
            if (dtg_lista.SelectedRows.Count == 1)
            {
                ksefnr = dtg_lista.SelectedRows[0].Cells[dtg_lista_ksefnr.Index].Value.ToString();
            }

            OnKsefNumberForPreviewChanged(ksefnr, false);
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);

            // The row's colour column holds text that ColorTranslator.FromHtml turns into the text
            // colour.
            string argb = dtg_lista[dtg_lista_kolor.Index, e.RowIndex].Value.ToString();
            bool czy_dokwew = (bool)dtg_lista[dtg_lista_czy_dokwew.Index, e.RowIndex].Value;

            // Internal documents get the _dokwewCzcionka font; other rows fall back to the grid's
            // own font, so the font is reset when a row is repainted.
            dtg_lista.Rows[e.RowIndex].DefaultCellStyle.Font = czy_dokwew ? _dokwewCzcionka : dtg_lista.Font;
            dtg_lista.Rows[e.RowIndex].DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(argb);
        }

        private void dtg_lista_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Only the contractor column gets a tooltip: the name, a line break, then the address,
            // read from their own columns.
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_kontrahent.Index)
            {
                e.ToolTipText = dtg_lista.Rows[e.RowIndex].Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString()
                    + Environment.NewLine
                    + dtg_lista.Rows[e.RowIndex].Cells[dtg_lista_kontrahent_adres.Index].Value;
            }
        }

        /// <summary>
        /// Sums the amount columns over every row now in the grid, so after a single-document merge
        /// the totals also cover the rows left from earlier loads.
        /// </summary>
        private void dtg_lista_calculate_podsumowanie()
        {
            decimal suma_netto = 0;
            decimal suma_vat = 0;
            decimal suma_brutto = 0;

            decimal suma_spr_brutto_23 = 0;
            decimal suma_spr_netto_23 = 0;
            decimal suma_spr_vat_23 = 0;

            decimal suma_spr_brutto_08 = 0;
            decimal suma_spr_netto_08 = 0;
            decimal suma_spr_vat_08 = 0;

            decimal suma_spr_brutto_05 = 0;
            decimal suma_spr_netto_05 = 0;
            decimal suma_spr_vat_05 = 0;

            decimal suma_spr_netto_00 = 0;
            decimal suma_spr_netto_ZW = 0;
            decimal suma_spr_netto_NP = 0;

            foreach(DataGridViewRow dr in dtg_lista.Rows)
            {
                
                // DBNull cells are skipped rather than counted as zero; any other value must
                // already be a decimal for the cast to work.
                if (dr.Cells[dtg_lista_brutto.Index].Value != DBNull.Value) { suma_brutto += (decimal)dr.Cells[dtg_lista_brutto.Index].Value; }
                if (dr.Cells[dtg_lista_netto.Index].Value != DBNull.Value) { suma_netto += (decimal)dr.Cells[dtg_lista_netto.Index].Value; }
                if (dr.Cells[dtg_lista_vat.Index].Value != DBNull.Value) { suma_vat += (decimal)dr.Cells[dtg_lista_vat.Index].Value; }

                if (dr.Cells[dtg_lista_spr_brutto23.Index].Value != DBNull.Value) { suma_spr_brutto_23 += (decimal)dr.Cells[dtg_lista_spr_brutto23.Index].Value; }
                if (dr.Cells[dtg_lista_spr_brutto08.Index].Value != DBNull.Value) { suma_spr_brutto_08 += (decimal)dr.Cells[dtg_lista_spr_brutto08.Index].Value; }
                if (dr.Cells[dtg_lista_spr_brutto05.Index].Value != DBNull.Value) { suma_spr_brutto_05 += (decimal)dr.Cells[dtg_lista_spr_brutto05.Index].Value; }

                if (dr.Cells[dtg_lista_spr_netto23.Index].Value != DBNull.Value) { suma_spr_netto_23 += (decimal)dr.Cells[dtg_lista_spr_netto23.Index].Value; }
                if (dr.Cells[dtg_lista_spr_netto08.Index].Value != DBNull.Value) { suma_spr_netto_08 += (decimal)dr.Cells[dtg_lista_spr_netto08.Index].Value; }
                if (dr.Cells[dtg_lista_spr_netto05.Index].Value != DBNull.Value) { suma_spr_netto_05 += (decimal)dr.Cells[dtg_lista_spr_netto05.Index].Value; }

                if (dr.Cells[dtg_lista_spr_vat23.Index].Value != DBNull.Value) { suma_spr_vat_23 += (decimal)dr.Cells[dtg_lista_spr_vat23.Index].Value; }
                if (dr.Cells[dtg_lista_spr_vat08.Index].Value != DBNull.Value) { suma_spr_vat_08 += (decimal)dr.Cells[dtg_lista_spr_vat08.Index].Value; }
                if (dr.Cells[dtg_lista_spr_vat05.Index].Value != DBNull.Value) { suma_spr_vat_05 += (decimal)dr.Cells[dtg_lista_spr_vat05.Index].Value; }

                if (dr.Cells[dtg_lista_spr_netto00.Index].Value != DBNull.Value) { suma_spr_netto_00 += (decimal)dr.Cells[dtg_lista_spr_netto00.Index].Value; }
                if (dr.Cells[dtg_lista_spr_nettoZW.Index].Value != DBNull.Value) { suma_spr_netto_ZW += (decimal)dr.Cells[dtg_lista_spr_nettoZW.Index].Value; }
                if (dr.Cells[dtg_lista_spr_nettoNP.Index].Value != DBNull.Value) { suma_spr_netto_NP += (decimal)dr.Cells[dtg_lista_spr_nettoNP.Index].Value; }
            }

            // [ALL]
            lbl_suma_sprALLB.Text = suma_brutto.ToString("N2");
            // N2 gives two decimals with group separators in the current culture, so 1234.5 shows
            // as 1,234.50 in en-US.
            lbl_suma_sprALLN.Text = suma_netto.ToString("N2");
            lbl_suma_sprALLV.Text = suma_vat.ToString("N2");
            // [23%]
            lbl_suma_spr_b23.Text = suma_spr_brutto_23.ToString("N2");
            lbl_suma_spr_n23.Text = suma_spr_netto_23.ToString("N2");
            lbl_suma_spr_v23.Text = suma_spr_vat_23.ToString("N2");
            // [8%]
            lbl_suma_spr_b08.Text = suma_spr_brutto_08.ToString("N2");
            lbl_suma_spr_n08.Text = suma_spr_netto_08.ToString("N2");
            lbl_suma_spr_v08.Text = suma_spr_vat_08.ToString("N2");
            // [5%]
            lbl_suma_spr_b05.Text = suma_spr_brutto_05.ToString("N2");
            lbl_suma_spr_n05.Text = suma_spr_netto_05.ToString("N2");
            lbl_suma_spr_v05.Text = suma_spr_vat_05.ToString("N2");
            // [0%], [ZW], [NP]
            lbl_suma_netto00.Text = suma_spr_netto_00.ToString("N2");
            lbl_suma_nettoZW.Text = suma_spr_netto_ZW.ToString("N2");
            lbl_suma_nettoNP.Text = suma_spr_netto_NP.ToString("N2");
        }
    }
}
