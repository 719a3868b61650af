/*
 * Keeps the editor controls beside the dtg_poz grid in step with the selected DokumentPoz item,
 * and adds items to _pozycje. On each selection change the bound item's values are copied into the
 * controls while their change handlers are detached, and every control's ReadOnly flag and Minimum
 * are set from rowReadOnly and the readOnly* rules built on it. A right click opens a context menu
 * that can insert an item before the clicked one or renumber items by a chosen sort type. AddPoz
 * either merges items from linked documents chosen in a modal dialog, or opens a non-modal
 * selection window and disables this form until okno_towar_FormClosed re-enables it and rebuilds
 * the list. setTowarMagazyn and setTowarRabat fill Magazyn and Rabat on items added that way.
 */
using SytaVo.SQL.Typy;
using SytaVo.SQL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.DokSpr
{
  public partial class frm_dok_spr_edit
  {
    /// <summary>
    /// Fills the editors from the single selected row, or blanks them when there is none. The order
    /// is: detach the handlers, set ReadOnly, set Minimum, assign the values, then reattach the
    /// handlers.
    /// </summary>
    private void dtg_poz_SelectionChanged(object sender, EventArgs e)
    {
      // Every editor handler is detached first, so that loading the bound item's values below does
      // not run those handlers and write back into the item. All of them are reattached after both
      // branches.
      this.poz_towar.SelectedValueChanged -= new EventHandler(this.poz_towar_SelectedValueChanged);
      this.poz_towar.TextChanged -= new EventHandler(this.poz_towar_TextChanged);
      this.poz_magazyn.SelectedValueChanged -= new EventHandler(this.poz_magazyn_SelectedValueChanged);
      this.poz_ilosc.ValueChanged -= new EventHandler(this.poz_ilosc_ValueChanged);
      this.poz_cena.ValueChanged -= new EventHandler(this.poz_cena_ValueChanged);
      this.poz_rabat.ValueChanged -= new EventHandler(this.poz_rabat_ValueChanged);
      this.poz_cenab.ValueChanged -= new EventHandler(this.poz_cenab_ValueChanged);
      this.poz_netto.ValueChanged -= new EventHandler(this.poz_netto_ValueChanged);
      this.poz_brutto.ValueChanged -= new EventHandler(this.poz_brutto_ValueChanged);
      this.poz_jm.SelectedValueChanged -= new EventHandler(this.poz_jm_SelectedValueChanged);
      this.poz_st_vat.SelectedValueChanged -= new EventHandler(this.poz_st_vat_SelectedValueChanged);
      this.poz_opis.TextChanged -= new EventHandler(this.poz_opis_TextChanged);
      // Only one selected row that is not the new-row placeholder fills the editors. A
      // multi-selection, an empty selection or the placeholder goes to the else branch.
      if (this.dtg_poz.SelectedRows.Count == 1 && !this.dtg_poz.SelectedRows[0].IsNewRow)
      {
        Classes.DokumentPoz bindedPoz = this.dtg_poz.SelectedRows[0].DataBoundItem as Classes.DokumentPoz;
        // The EAN checkbox is shown exactly when towar, magazyn and jm are editable.
        this.chb_find_ean.Visible = !this.readOnlyTowarMagazynJm(bindedPoz);
        this.poz_towar.ReadOnly = this.readOnlyTowarMagazynJm(bindedPoz);
        this.poz_magazyn.ReadOnly = this.readOnlyTowarMagazynJm(bindedPoz);
        this.poz_jm.ReadOnly = this.readOnlyTowarMagazynJm(bindedPoz);
        this.poz_ilosc.ReadOnly = this.readOnlyIlosc(bindedPoz);
        this.poz_cena.ReadOnly = this.readOnlyCenaStVATOpis(bindedPoz);
        this.poz_rabat.ReadOnly = this.readOnlyRabat(bindedPoz);
        // At most one of netto and brutto is editable: netto when chb_czy_brutto is unchecked,
        // brutto when it is checked, and neither when readOnlyNettoBrutto holds.
        this.poz_netto.ReadOnly = this.readOnlyNettoBrutto(bindedPoz) || this.chb_czy_brutto.Checked;
        this.poz_brutto.ReadOnly = this.readOnlyNettoBrutto(bindedPoz) || !this.chb_czy_brutto.Checked;
        this.poz_st_vat.ReadOnly = this.readOnlyCenaStVATOpis(bindedPoz);
        this.poz_opis.ReadOnly = this.readOnlyCenaStVATOpis(bindedPoz);
        // Minima are set before the values are assigned, so a loaded value such as -1 is already
        // within range. The ilosc minimum is set again from the loaded value after the branch.
        this.poz_ilosc.Minimum = (Decimal) (bindedPoz.Ilosc_old == Decimal.MinusOne ? -1 : 0);
        // An editable price field on a document without _rodzaj_czy_minus cannot go below zero. A
        // read-only field, or any field when _rodzaj_czy_minus is set, accepts values down to
        // MIN_DECIMAL, so computed negative values can still be shown.
        this.poz_cena.Minimum = this.poz_cena.ReadOnly || this._rodzaj_czy_minus ? VisualSettings.VisualColors.Instance.MIN_DECIMAL : Decimal.Zero;
        this.poz_cenab.Minimum = this.poz_cenab.ReadOnly || this._rodzaj_czy_minus ? VisualSettings.VisualColors.Instance.MIN_DECIMAL : Decimal.Zero;
        this.poz_netto.Minimum = this.poz_netto.ReadOnly || this._rodzaj_czy_minus ? VisualSettings.VisualColors.Instance.MIN_DECIMAL : Decimal.Zero;
        this.poz_brutto.Minimum = this.poz_brutto.ReadOnly || this._rodzaj_czy_minus ? VisualSettings.VisualColors.Instance.MIN_DECIMAL : Decimal.Zero;
        this.poz_towar.SelectedValue = bindedPoz.Towar_id;
        this.poz_towar.Text = bindedPoz.Towar;
        this.poz_magazyn.SelectedValue = bindedPoz.Magazyn_id;
        this.poz_ilosc.Value = bindedPoz.Ilosc;
        this.poz_cena.Value = bindedPoz.Cena;
        // Rabat is rounded away from zero to RABAT_DECIMAL_PLACES. With two places, for example,
        // 12.345 is shown as 12.35.
        this.poz_rabat.Value = Decimal.Round(bindedPoz.Rabat, Classes.DokumentPoz.RABAT_DECIMAL_PLACES, MidpointRounding.AwayFromZero);
        // poz_cenab shows Cenab when chb_czy_brutto is checked and Cenan otherwise, so it follows
        // the same mode as the netto/brutto lock above.
        if (this.chb_czy_brutto.Checked)
          this.poz_cenab.Value = bindedPoz.Cenab;
        else
          this.poz_cenab.Value = bindedPoz.Cenan;

        this.poz_netto.Value = bindedPoz.Netto;
        this.poz_vat.Value = bindedPoz.Vat;
        this.poz_brutto.Value = bindedPoz.Brutto;
        this.poz_jm.SelectedValue = bindedPoz.Jm_id;
        this.poz_st_vat.SelectedValue = bindedPoz.Vat_id;
        this.poz_opis.Text = bindedPoz.Opis;
        // The batch grid is bound to the item's own Partie list, so edits made there go straight
        // to the item.
        this.dtg_partia.DataSource = bindedPoz.Partie;
      }
      else
      {
        this.poz_towar.Text = "";
        this.poz_towar.SelectedValue = null;
        // The magazyn, jm and st_vat combos are cleared by setting SelectedValue to 0 rather than
        // null.
        this.poz_magazyn.SelectedValue = 0;
        this.poz_ilosc.Value = Decimal.Zero;
        this.poz_cena.Value = Decimal.Zero;
        this.poz_rabat.Value = Decimal.Zero;
        this.poz_cenab.Value = Decimal.Zero;
        this.poz_netto.Value = Decimal.Zero;
        this.poz_vat.Value = Decimal.Zero;
        this.poz_brutto.Value = Decimal.Zero;
        this.poz_jm.SelectedValue = 0;
        this.poz_st_vat.SelectedValue = 0;
        this.poz_opis.Text = "";
        // With no real row selected, towar and magazyn are editable only when the grid allows
        // adding rows. Every value field stays read-only.
        this.chb_find_ean.Visible = this.dtg_poz.AllowUserToAddRows;
        this.poz_towar.ReadOnly = !this.dtg_poz.AllowUserToAddRows;
        this.poz_magazyn.ReadOnly = !this.dtg_poz.AllowUserToAddRows;
        this.poz_jm.ReadOnly = true;
        this.poz_ilosc.ReadOnly = true;
        this.poz_cena.ReadOnly = true;
        this.poz_cena.ReadOnly = true;
        this.poz_cenab.ReadOnly = true;
        this.poz_netto.ReadOnly = true;
        this.poz_brutto.ReadOnly = true;
        this.poz_rabat.ReadOnly = true;
        this.poz_st_vat.ReadOnly = true;
        this.poz_opis.ReadOnly = true;
        this.dtg_partia.DataSource = null;
        // On the new-row placeholder, focus moves to poz_towar and the magazyn combo is preset
        // from the form's magazyn_id field.
        if (this.dtg_poz.SelectedRows.Count == 1 && this.dtg_poz.SelectedRows[0].IsNewRow)
        {
          this.poz_towar.Select();
          this.poz_magazyn.SelectedValue = magazyn_id;
        }
      }
      // The ilosc minimum is recomputed from the value now shown: zero for a non-negative value,
      // otherwise the value itself. For example, a loaded -3 gives a minimum of -3, so the
      // quantity can rise but cannot go lower than it was.
      this.poz_ilosc.Minimum = this.poz_ilosc.Value >= Decimal.Zero ? Decimal.Zero : this.poz_ilosc.Value;
      // The price minima are recomputed because the else branch changes the ReadOnly flags they
      // depend on.
      this.poz_cena.Minimum = this.poz_cena.ReadOnly || this._rodzaj_czy_minus ? VisualSettings.VisualColors.Instance.MIN_DECIMAL : Decimal.Zero;
      this.poz_cenab.Minimum = this.poz_cenab.ReadOnly || this._rodzaj_czy_minus ? VisualSettings.VisualColors.Instance.MIN_DECIMAL : Decimal.Zero;
      this.poz_netto.Minimum = this.poz_netto.ReadOnly || this._rodzaj_czy_minus ? VisualSettings.VisualColors.Instance.MIN_DECIMAL : Decimal.Zero;
      this.poz_brutto.Minimum = this.poz_brutto.ReadOnly || this._rodzaj_czy_minus ? VisualSettings.VisualColors.Instance.MIN_DECIMAL : Decimal.Zero;
      this.poz_towar.TextChanged += new EventHandler(this.poz_towar_TextChanged);
      this.poz_towar.SelectedValueChanged += new EventHandler(this.poz_towar_SelectedValueChanged);
      this.poz_magazyn.SelectedValueChanged += new EventHandler(this.poz_magazyn_SelectedValueChanged);
      this.poz_ilosc.ValueChanged += new EventHandler(this.poz_ilosc_ValueChanged);
      this.poz_cena.ValueChanged += new EventHandler(this.poz_cena_ValueChanged);
      this.poz_rabat.ValueChanged += new EventHandler(this.poz_rabat_ValueChanged);
      this.poz_cenab.ValueChanged += new EventHandler(this.poz_cenab_ValueChanged);
      this.poz_netto.ValueChanged += new EventHandler(this.poz_netto_ValueChanged);
      this.poz_brutto.ValueChanged += new EventHandler(this.poz_brutto_ValueChanged);
      this.poz_jm.SelectedValueChanged += new EventHandler(this.poz_jm_SelectedValueChanged);
      this.poz_st_vat.SelectedValueChanged += new EventHandler(this.poz_st_vat_SelectedValueChanged);
      this.poz_opis.TextChanged += new EventHandler(this.poz_opis_TextChanged);
      this.OnTopMenuItemsChanged();
      // BeginInvoke posts the calculator show/hide call to the message queue, so it runs after
      // this selection handling has finished.
      this.BeginInvoke((MethodInvoker) (() => this.dtg_poz_ShowHideCalculator(sender, e)));
    }

    /// <summary>
    /// Returns _doknag_typ_edit when it is non-zero (compared as short), otherwise _doknag_typ. All
    /// the readOnly* rules use this value as the document type.
    /// </summary>
    private SQL.Obiekt rowReadOnlyObiekt()
    {
      return (short) this._doknag_typ_edit != (short) 0 ? this._doknag_typ_edit : this._doknag_typ;
    }

    /// <summary>
    /// A row is editable only when all of these hold: the form is not in Podglad mode, the row
    /// belongs to _dokspr_id_kor or the type is WycDokZao, _rozl_zal_kwota is at most zero, and the
    /// correction kind is not Naglowka. Even then a Zerujaca correction keeps the row locked. When
    /// _korektaOpcje is null, both ?. comparisons see null, so such a row is editable.
    /// </summary>
    private bool rowReadOnly(Classes.DokumentPoz row)
    {
      if (this.Rodzaj != SytaVo.Controls.BaseForm.FormListRodzaj.Podglad && (row.DokNag_id == this._dokspr_id_kor || this.rowReadOnlyObiekt() == SQL.Obiekt.WycDokZao) && this._rozl_zal_kwota <= Decimal.Zero && this._korektaOpcje?.KorektaRodzaj != KorektaRodzaj.Naglowka)
        return this._korektaOpcje?.KorektaRodzaj == KorektaRodzaj.Zerujaca;
      return true;
    }

        /// <summary>
        /// Quantity is also locked when the item's DokNad_Typ is DokMag, even on an otherwise
        /// editable row.
        /// </summary>
        private bool readOnlyIlosc(Classes.DokumentPoz row)
        {
            return rowReadOnly(row) || row.DokNad_Typ == SQL.Obiekt.DokMag;
        }

        /// <summary>
        /// Locked on read-only rows, and on DokMag documents unless the item is new (DokPoz_id of
        /// 0). Otherwise _czy_korekta alone decides.
        /// </summary>
        private bool readOnlyTowarMagazynJm(Classes.DokumentPoz row)
        {
            if (!this.rowReadOnly(row) && (this.rowReadOnlyObiekt() != SQL.Obiekt.DokMag || row.DokPoz_id == 0L))
                return this._czy_korekta;
            else
                return true;
        }

    /// <summary>
    /// Locked only when the row is read-only, the document is a correction or the item has
    /// Czy_rabat_brak, and the type is not DokMag, DokZao or DokWyd. For those three types the
    /// Rabat field stays editable even on read-only rows.
    /// </summary>
    private bool readOnlyRabat(Classes.DokumentPoz row)
    {
      if ((this.rowReadOnly(row) || this._czy_korekta || row.Czy_rabat_brak) && (this.rowReadOnlyObiekt() != SQL.Obiekt.DokMag && this.rowReadOnlyObiekt() != SQL.Obiekt.DokZao && this.rowReadOnlyObiekt() != SQL.Obiekt.DokWyd))
        return true;
      else
        return false;
    }

    /// <summary>
    /// A Naglowka or Zerujaca correction locks cena, st_vat and opis for every type. Otherwise they
    /// are locked only on read-only rows whose type is not DokMag, DokZao or DokWyd.
    /// </summary>
    private bool readOnlyCenaStVATOpis(Classes.DokumentPoz row)
    {
      if (this._korektaOpcje?.KorektaRodzaj == KorektaRodzaj.Naglowka || this._korektaOpcje?.KorektaRodzaj == KorektaRodzaj.Zerujaca || (this.rowReadOnly(row) && this.rowReadOnlyObiekt() != SQL.Obiekt.DokMag && (this.rowReadOnlyObiekt() != SQL.Obiekt.DokZao && this.rowReadOnlyObiekt() != SQL.Obiekt.DokWyd)))
        return true;
      else
        return false;
    }

        /// <summary>
        /// Follows rowReadOnly alone. The caller adds the chb_czy_brutto rule that leaves only one
        /// of the two fields editable.
        /// </summary>
        private bool readOnlyNettoBrutto(Classes.DokumentPoz row)
        {
            return rowReadOnly(row);
        }

        private void dtg_poz_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key acts, and only when DellItemClick has subscribers. The key is
            // passed on as that event, with this form as the sender.
            if (e.KeyCode != Keys.Delete || this.DellItemClick == null)
                return;
            this.DellItemClick(this, new EventArgs());
        }

    /// <summary>
    /// Handles a single right click. It first makes the row under the cursor the selection target,
    /// then extends the menu from PrepareContextMenu with Wstaw and Sortuj when the form is not in
    /// Podglad mode.
    /// </summary>
    private void dtg_poz_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right || e.Clicks != 1)
        return;
            this.dtg_poz.Select();
      DataGridView.HitTestInfo ht = this.dtg_poz.HitTest(e.X, e.Y);
      if (ht.RowIndex >= 0)
      {
        // Clicking a row that is not selected replaces the selection. Clicking one that is already
        // selected keeps any multi-selection. Clicking outside the rows clears the selection.
        if (!this.dtg_poz.Rows[ht.RowIndex].Selected)
          this.dtg_poz.ClearSelection();
        this.dtg_poz.Rows[ht.RowIndex].Selected = true;
      }
      else
      {
        this.dtg_poz.ClearSelection();
        this.dtg_poz.Select();
      }
      ContextMenuStrip contextMenuStrip1 = this.PrepareContextMenu();
      if (this.Rodzaj != SytaVo.Controls.BaseForm.FormListRodzaj.Podglad)
      {
        if (ht.RowIndex >= 0 && !this.dtg_poz.Rows[ht.RowIndex].IsNewRow)
        {
          if (contextMenuStrip1.Items.Count > 0)
            contextMenuStrip1.Items.Add((ToolStripItem) new ToolStripSeparator());
          // Wstaw is offered only on an existing row. It creates the new item through
          // _pozycje_AddingNew and does nothing if that yields no DokumentPoz.
          contextMenuStrip1.Items.Add("Wstaw", (Image) null, (EventHandler) ((ss, ee) =>
                  {
                      AddingNewEventArgs ff = new AddingNewEventArgs();
                      this._pozycje_AddingNew(ss, ff);
                      Classes.DokumentPoz newObject;
                      if ((newObject = ff.NewObject as Classes.DokumentPoz) == null)
                          return;
                      // For items numbered 1 to 5 and a click on number 3, items 3 to 5 become 4
                      // to 6. The index is taken from the item that held 3, and the new item gets
                      // 3 and is inserted at that index, before the clicked one. If no item has
                      // exactly that number, the index stays 0.
                      int index = 0;
                      // ht is captured by the lambda, so the number is read from the row that was
                      // clicked when the menu opened, even if the selection has changed since.
                      short nrPoz = Convert.ToInt16(this.dtg_poz.Rows[ht.RowIndex].Cells[this.dtg_poz_nrpoz.Index].Value);
                      foreach (Classes.DokumentPoz pozycje in this._pozycje)
                      {
                          if ((int) pozycje.NrPoz >= (int) nrPoz)
                          {
                              // The match is tested before the increment, so the index is taken
                              // from the item that held the clicked number, not from one shifted
                              // onto it.
                              if ((int) pozycje.NrPoz == (int) nrPoz)
                                  index = this._pozycje.IndexOf(pozycje);
                              ++pozycje.NrPoz;
                          }
                      }
                      newObject.NrPoz = nrPoz;
                      this._pozycje.Insert(index, newObject);
                      // Reselects the row at the clicked index. It holds the inserted item when
                      // the grid shows _pozycje in list order.
                      this.dtg_poz.Rows[ht.RowIndex].Selected = true;
                      this.poz_towar.Select();
                  }));
        }
        // Sorting is offered only with more than one item. Each entry of TypySortowania becomes a
        // sub-item whose Tag holds its key for tsm_sort_item_Click.
        if (this._pozycje.Count > 1)
        {
          if (contextMenuStrip1.Items.Count > 0)
            contextMenuStrip1.Items.Add((ToolStripItem) new ToolStripSeparator());
          ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
          toolStripMenuItem.Text = "Sortuj";
          foreach (KeyValuePair<int, string> key in SQL.Dok.DokDok.TypySortowania)
            toolStripMenuItem.DropDownItems.Add(key.Value, (Image) null, new EventHandler(this.tsm_sort_item_Click)).Tag = key.Key;
          contextMenuStrip1.Items.Add((ToolStripItem) toolStripMenuItem);
        }
      }
      // An empty menu is never shown.
      if (contextMenuStrip1.Items.Count <= 0)
        return;
      contextMenuStrip1.Show((Control) this.dtg_poz, e.Location);
    }

        /// <summary>
        /// Passes the Tag, converted to short, to DokumentPoz.Sortuj together with the connection,
        /// then refreshes calculateStan. The wait cursor is reset on both the success and the error
        /// path.
        /// </summary>
        private void tsm_sort_item_Click(object sender, EventArgs e)
        {
            ToolStripItem sms = sender as ToolStripItem;
            if (sms == null || sms.Tag == null)
                return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Classes.DokumentPoz.Sortuj(App.SQLConnection, this._pozycje, Convert.ToInt16(sms.Tag));
                this.calculateStan();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "przenumerowania pozycji", ex);
            }
        }

        /// <summary>
        /// Does nothing on a correction or in Podglad mode. For DokSpr, DokMag and DokZao headers
        /// it links items from chosen documents; for any other type it opens the item selection
        /// window.
        /// </summary>
        private void AddPoz(Classes.DokumentPoz poz)
        {
            if (this._czy_korekta || this.Rodzaj == SytaVo.Controls.BaseForm.FormListRodzaj.Podglad)
                return;
            if (this._doknag_typ == SQL.Obiekt.DokSpr || this._doknag_typ == SQL.Obiekt.DokMag || this._doknag_typ == SQL.Obiekt.DokZao)
            {
                // Rows already bound to DDokPoz.Poz count as existing links and are passed to the
                // dialog.
                DDokPoz ddokPoz = new DDokPoz();
                foreach (DataGridViewRow row in (IEnumerable) this.dtg_poz.Rows)
                {
                    if (row.DataBoundItem is DDokPoz.Poz)
                        ddokPoz.Add(row.DataBoundItem as DDokPoz.Poz);
                }
                // A document whose _waluta_id is not 1 may carry links from only one source
                // document, so a second link is refused before the dialog opens.
                if (ddokPoz.Count > 0 && this._waluta_id != 1L)
                {
                    MessageBox.Show(this, "Dla dokumentu walutowego można dodać tylko jeden dokument powiązany!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    using (frm_dok_select selectForm = new frm_dok_select(this._doknag_typ, ddokPoz, this._doknagnag_typ, this._doknagnag))
                    {
                        if (this._kontrahent_id != 0L)
                            selectForm.FiltrKontrahent_id = this._kontrahent_id;
                        selectForm.MultiSelect = true;
                        selectForm.StartPosition = FormStartPosition.Manual;
                        selectForm.Location = this.poz_towar.PointToScreen(new System.Drawing.Point(0, 0));
                        if (selectForm.ShowDialog(this) == DialogResult.OK)
                        {
                            // waluta_id starts empty. With existing links it is taken from
                            // cmb_waluta (1 when no long is selected); otherwise it comes from the
                            // first selected DokSpr. Every later DokSpr must match it, or the
                            // method shows the message and returns before changing anything.
                            long? waluta_id = new long?();
                            if (ddokPoz.Count > 0)
                                waluta_id = new long?(this.cmb_waluta.SelectedValue is long ? (long) this.cmb_waluta.SelectedValue : 1L);
                            // data_od starts at MaxValue and data_do at MinValue, so the first
                            // DokSpr sets both. For dates on the 3rd and the 10th, Od is the 3rd
                            // and Do the 10th. When all dates are equal, Od is cleared and only Do
                            // is set.
                            DateTime data_od = DateTime.MaxValue;
                            DateTime data_do = DateTime.MinValue;
                            foreach (object selectedDok in selectForm.SelectedDoks)
                            {
                                SQL.DokSpr dokSpr;
                                if ((dokSpr = selectedDok as SQL.DokSpr) != null)
                                {
                                    if (data_od > dokSpr.Data_spr)
                                        data_od = dokSpr.Data_spr;
                                    if (data_do < dokSpr.Data_spr)
                                        data_do = dokSpr.Data_spr;
                                    if (!waluta_id.HasValue)
                                        waluta_id = new long?(dokSpr.Waluta_id);
                                    if (waluta_id != dokSpr.Waluta_id)
                                    {
                                        MessageBox.Show(this, "Dla dokumentu walutowego można dodać tylko jeden dokument powiązany!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }
                                }
                            }
                            this.dtp_data_P_6_Do.Value = data_do;
                            if (data_od != data_do)
                                this.dtp_data_P_6_Od.Value = new DateTime?(data_od);
                            else
                                this.dtp_data_P_6_Od.Value = new DateTime?();
                            this.cmb_waluta.SelectedValue = waluta_id.Value;
                            // A chosen source item updates an existing item whose DokPoz_id_nad
                            // matches it; otherwise it becomes a new item. On DokMag the match
                            // uses the source's DokPoz_id, on other types the source's
                            // DokPoz_id_nad.
                            foreach (DDokPoz.Poz towar in selectForm.SelectedDokPoz)
                            {
                                Classes.DokumentPoz dokumentPoz = this._pozycje.FirstOrDefault<Classes.DokumentPoz>((Func<Classes.DokumentPoz, bool>) (pp => pp.DokPoz_id_nad == (this._doknag_typ == SQL.Obiekt.DokMag ? towar.DokPoz_id : towar.DokPoz_id_nad)));
                                if (dokumentPoz != null)
                                {
                                    dokumentPoz.DokNag_id = towar.DokNag_id;
                                    dokumentPoz.DokPoz_id = 1L;
                                    if (this._doknag_typ == SQL.Obiekt.DokMag)
                                        dokumentPoz.DokPoz_id_nad = towar.DokPoz_id;
                                    else
                                        dokumentPoz.DokPoz_id_nad = towar.DokPoz_id_nad;
                                    // Cena is taken from Cenab or Cenan according to
                                    // chb_czy_brutto, the same choice the editor uses.
                                    dokumentPoz.Czy_cena_brutto = this.chb_czy_brutto.Checked;
                                    if (this.chb_czy_brutto.Checked)
                                        dokumentPoz.Cena = dokumentPoz.Cenab;
                                    else
                                        dokumentPoz.Cena = dokumentPoz.Cenan;
                                    dokumentPoz.Ilosc = towar.Ilosc;
                                    dokumentPoz.Jm_id = towar.Jm_id;
                                    dokumentPoz.Towar = towar.Towar;
                                    dokumentPoz.Symbol = towar.Symbol;
                                    dokumentPoz.Towar_id = towar.Towar_id;
                                    dokumentPoz.VATSTawka = StawkiVAT.Get(towar.Vat_id);
                                    // For export contractors, AddPozSetStawkaVat overrides the
                                    // rate just looked up from the source's Vat_id.
                                    this.AddPozSetStawkaVat(dokumentPoz);
                                    dokumentPoz.Typ_id = towar.Typ_id;
                                    // The item's Pozycje are replaced by the source's, not merged
                                    // with them.
                                    dokumentPoz.Pozycje.Clear();
                                    foreach (DDokPozP.Poz pozycje in (IEnumerable<DDokPozP.Poz>) towar.Pozycje)
                                        dokumentPoz.Pozycje.Add(pozycje);
                                }
                                else
                                {
                                    dokumentPoz = new Classes.DokumentPoz(towar);
                                    // The source's DokPoz_id is copied into DokPoz_id_nad before
                                    // DokPoz_id is overwritten. In the other order the link would
                                    // be lost.
                                    if (this._doknag_typ == SQL.Obiekt.DokMag)
                                        dokumentPoz.DokPoz_id_nad = dokumentPoz.DokPoz_id;
                                    dokumentPoz.DokPoz_id = 1L;
                                    dokumentPoz.Czy_cena_brutto = this.chb_czy_brutto.Checked;
                                    // Turns the discounted source price back into the list price.
                                    // For example, net 90 at 10% discount gives 90 / 90 * 100 =
                                    // 100. A 100% discount keeps the source price as it is.
                                    if (this.chb_czy_brutto.Checked)
                                        dokumentPoz.Cena = dokumentPoz.Rabat == new Decimal(100) ? dokumentPoz.Cenab : dokumentPoz.Cenab / (new Decimal(100) - dokumentPoz.Rabat) * new Decimal(100);
                                    else
                                        dokumentPoz.Cena = dokumentPoz.Rabat == new Decimal(100) ? dokumentPoz.Cenan : dokumentPoz.Cenan / (new Decimal(100) - dokumentPoz.Rabat) * new Decimal(100);
                                    // Any pending placeholder item at the grid's new-row index is
                                    // discarded before the built item is added, so the added item
                                    // does not sit beside an unfinished one.
                                    this._pozycje.CancelNew(this.dtg_poz.NewRowIndex);
                                    this._pozycje.Add(dokumentPoz);
                                }
                                // AutoCalculate is switched on only after all fields are set, for
                                // both updated and new items.
                                dokumentPoz.AutoCalculate = true;
                            }
                            // Once all items are merged, numbering, the GTU and ODP values and the
                            // VAT summary are recomputed. Then the last real row, just above the
                            // placeholder, is selected.
                            this.recalculateNrPoz();
                            this.cmb_gtu_Calculate(this, EventArgs.Empty);
                            this.cmb_odp_Calculate(this, EventArgs.Empty);
                            this.dtg_suma_vat_load(0L);
                            if (this.dtg_poz.NewRowIndex > 0)
                                this.dtg_poz.Rows[this.dtg_poz.NewRowIndex - 1].Selected = true;
                        }
                    }
                }
            }
            else
                this.showWyborTowaru(poz, "");
        }

        /// <summary>
        /// Applies only to export contractors. The first item gets DefaultStawkaEksportUsluga when
        /// Czy_towar is false and DefaultStawkaEksport otherwise. Later items copy the rate of the
        /// current last item in _pozycje, so the result depends on what _pozycje holds at the
        /// moment of the call.
        /// </summary>
        private void AddPozSetStawkaVat(Classes.DokumentPoz poz)
        {
            if (!this._kontrahent_czy_eksport)
                return;
            if (this._pozycje.Count < 1)
                poz.VATSTawka = !poz.Czy_towar ? StawkiVAT.DefaultStawkaEksportUsluga : StawkiVAT.DefaultStawkaEksport;
            else
                poz.VATSTawka = this._pozycje.Last<Classes.DokumentPoz>().VATSTawka;
        }

    /// <summary>
    /// Opens the non-modal item selection window and disables this form until okno_towar_FormClosed
    /// runs. The window receives the other items (poz excluded), the price list, the magazyn, the
    /// currency and the contractor.
    /// </summary>
    private void showWyborTowaru(Classes.DokumentPoz poz, string filtr)
    {
      List<Classes.DokumentPoz> dokumentPozList = new List<Classes.DokumentPoz>();
      foreach (DataGridViewRow row in (IEnumerable) this.dtg_poz.Rows)
      {
        if (row.DataBoundItem is Classes.DokumentPoz)
          dokumentPozList.Add(row.DataBoundItem as Classes.DokumentPoz);
      }
      if (poz != null && dokumentPozList.Contains(poz))
        dokumentPozList.Remove(poz);
      long cennik_rodzaj_id = 0;
      if (this.cmb_cennik_rodzaj.SelectedValue is long)
        cennik_rodzaj_id = (long) this.cmb_cennik_rodzaj.SelectedValue;
      SQL.Obiekt kontrahentTyp = SQL.Obiekt.DokSpr;
      long doknag_id = this._dokspr_id;
      long magazyn_id = 0;
      string magazyn_nazwa = "";
      if (poz != null)
      {
        magazyn_id = poz.Magazyn_id;
        magazyn_nazwa = poz.Magazyn;
        // poz's magazyn is kept only when every one of its batches is in that same magazyn. One
        // batch elsewhere resets it to 0, and the editor's magazyn selection is used instead.
        foreach (Classes.Partia partia in poz.Partie)
        {
          if (partia.Magazyn_id != magazyn_id)
          {
            magazyn_id = 0L;
            break;
          }
        }
      }
      if (magazyn_id == 0L && this.poz_magazyn.SelectedValue is long)
      {
        magazyn_id = (long) this.poz_magazyn.SelectedValue;
        magazyn_nazwa = this.poz_magazyn.Text;
      }
      // For a DokZao with header entries, the first entry's Dane_id and the DokZao type replace
      // this document's id and DokSpr type.
      if (this._doknag_typ == SQL.Obiekt.DokZao && this._doknag.Count > 0)
      {
        doknag_id = this._doknag[0].Dane_id;
        kontrahentTyp = this._doknag_typ;
      }
      // The currency id falls back to 1 when no long is selected. The currency text is passed only
      // when a long other than 1 is selected.
      Towary.frm_towar_select frmTowarSelect = (this.MdiParent as frm__okno_glowne).Show_frm_towar_select(doknag_id, kontrahentTyp, (IReadOnlyList<Classes.DokumentPoz>) dokumentPozList, cennik_rodzaj_id, magazyn_id, magazyn_nazwa, this.chb_czy_brutto.Checked, this.cmb_waluta.SelectedValue is long ? (long) this.cmb_waluta.SelectedValue : 1L, this.cmb_waluta.SelectedValue is long && (long) this.cmb_waluta.SelectedValue != 1L ? this.cmb_waluta.Text : "", this.num_waluta_kurs.Value, this._kontrahent_id, this.dtp_data_wys.Value, poz);
      frmTowarSelect.FiltrSymbol = filtr;
      frmTowarSelect.CzyPartie = true;
      frmTowarSelect.CzyStanyMagazynowe = true;
      frmTowarSelect.CzyKalkulatorCen = true;
      (this.MdiParent as frm__okno_glowne).UstawForme(frmTowarSelect, this.poz_towar.PointToScreen(new System.Drawing.Point(0, 0)));
      // Detaching before attaching leaves exactly one subscription, even if the same window
      // instance is returned again.
      frmTowarSelect.FormClosed -= new FormClosedEventHandler(this.okno_towar_FormClosed);
      frmTowarSelect.FormClosed += new FormClosedEventHandler(this.okno_towar_FormClosed);
      this.Enabled = false;
    }

    private void okno_towar_FormClosed(object sender, FormClosedEventArgs e)
    {
      // The form is re-enabled first, before the disposal check, so it is never left disabled.
      this.Enabled = true;
      if (this.IsDisposed)
        return;
      Towary.frm_towar_select frmTowarSelect;
      if ((frmTowarSelect = sender as Towary.frm_towar_select) != null)
      {
        if (frmTowarSelect.DialogResult == DialogResult.OK)
        {
          // Replace mode: with a returned Pozycja and one selected row, that row's item is removed
          // and the returned one, after VAT, magazyn, Rabat and set components are applied, is
          // inserted at the same index.
          if (frmTowarSelect.Pozycja != null && this.dtg_poz.SelectedRows.Count == 1)
          {
            int index = this._pozycje.IndexOf((Classes.DokumentPoz) this.dtg_poz.SelectedRows[0].DataBoundItem);
            if (index >= 0)
            {
              this._pozycje.RemoveAt(index);
              this.AddPozSetStawkaVat(frmTowarSelect.Pozycja);
              frmTowarSelect.Pozycja.AutoCalculate = true;
              this.setTowarMagazyn(frmTowarSelect.Pozycja, frmTowarSelect);
              this.setTowarRabat(frmTowarSelect.Pozycja);
              this.getSkladnikiKompletu(frmTowarSelect.Pozycja);
              this._pozycje.Insert(index, frmTowarSelect.Pozycja);
              this.dtg_poz.Rows[index].Selected = true;
            }
          }
          else
          {
            // Each newly picked item gets num_rabat as its Rabat. setTowarRabat then replaces it
            // with the contractor's value when a contractor is set.
            foreach (Classes.DokumentPoz selectedTowary in (IEnumerable<Classes.DokumentPoz>) frmTowarSelect.SelectedTowary)
            {
              if (!this._pozycje.Contains(selectedTowary))
              {
                selectedTowary.Rabat = this.num_rabat.Value;
                this.AddPozSetStawkaVat(selectedTowary);
                this.setTowarMagazyn(selectedTowary, frmTowarSelect);
                this.setTowarRabat(selectedTowary);
              }
            }
            // The list is rebuilt in the window's order. Each item is followed by its components
            // flagged Czy_dokspr. With Czy_mnoznik, a component quantity of 2 on an item with
            // Ilosc 5 gives 10; without it the quantity stays 2.
            this._pozycje.Clear();
            foreach (Classes.DokumentPoz selectedTowary in (IEnumerable<Classes.DokumentPoz>) frmTowarSelect.SelectedTowary)
            {
              selectedTowary.Czy_cena_brutto = this.chb_czy_brutto.Checked;
              selectedTowary.AutoCalculate = true;
              this._pozycje.Add(selectedTowary);
              this.getSkladnikiKompletu(selectedTowary);
              foreach (SQL.TowarKomplet skladnik in selectedTowary.Skladniki)
              {
                if (skladnik.Czy_dokspr)
                {
                  Classes.DokumentPoz dokumentPoz = new Classes.DokumentPoz(skladnik);
                  dokumentPoz.Ilosc = skladnik.Ilosc * (skladnik.Czy_mnoznik ? selectedTowary.Ilosc : Decimal.One);
                  dokumentPoz.Czy_cena_brutto = this.chb_czy_brutto.Checked;
                  dokumentPoz.AutoCalculate = true;
                  this._pozycje.Add(dokumentPoz);
                }
              }
            }
            this.dtg_poz.ClearSelection();
            // Selects and scrolls to the last real row: RowCount minus one, or the row above the
            // new-row placeholder when adding is allowed.
            int index = this.dtg_poz.RowCount - 1;
            if (this.dtg_poz.AllowUserToAddRows)
              index = this.dtg_poz.NewRowIndex - 1;
            if (index >= 0)
            {
              this.dtg_poz.Rows[index].Selected = true;
              this.dtg_poz.FirstDisplayedScrollingRowIndex = index;
            }
          }
        }
        else if (string.IsNullOrEmpty(this.poz_towar.Text))
          this.poz_towar.Text = frmTowarSelect.FiltrSymbol;
        // Numbering, GTU, ODP and VAT totals are refreshed after every close of the window,
        // including a cancel.
        this.recalculateNrPoz();
        this.cmb_gtu_Calculate(this, EventArgs.Empty);
        this.cmb_odp_Calculate(this, EventArgs.Empty);
        this.dtg_suma_vat_load(0L);
      }
    }

    /// <summary>
    /// Later sources override earlier ones: first the form's magazyn_id when it is non-zero, then
    /// the window's Magazyn_id when it is positive, then the batches. Batches all in magazyn 5 give
    /// 5. Batches in 5 and 7 clear the magazyn to 0 and an empty name, even when an earlier source
    /// set one.
    /// </summary>
    private void setTowarMagazyn(Classes.DokumentPoz towar, Towary.frm_towar_select okno_towar = null)
    {
      if (magazyn_id != 0L)
      {
        towar.Magazyn_id = magazyn_id;
        towar.Magazyn = magazyn_nazwa;
      }
      if (okno_towar != null && okno_towar.Magazyn_id > 0L)
      {
        towar.Magazyn_id = okno_towar.Magazyn_id;
        towar.Magazyn = okno_towar.Magazyn;
      }
      long partie_magazyn_id = 0;
      string partie_magazyn = "";
      if (towar.Partie.Count > 0)
      {
        foreach (Classes.Partia partia in towar.Partie)
        {
          if (partie_magazyn_id > 0L && partie_magazyn_id != partia.Magazyn_id)
          {
            partie_magazyn_id = 0L;
            partie_magazyn = "";
            break;
          }
          partie_magazyn_id = partia.Magazyn_id;
          partie_magazyn = partia.Magazyn;
        }
        towar.Magazyn_id = partie_magazyn_id;
        towar.Magazyn = partie_magazyn;
      }
    }

    /// <summary>
    /// Skipped without a contractor. Rabat starts at zero and is passed by ref to pDokSprGetRabat,
    /// run without a transaction. Whatever it holds afterwards replaces towar.Rabat. On an error
    /// the item keeps its old Rabat and the error is reported.
    /// </summary>
    private void setTowarRabat(Classes.DokumentPoz towar)
    {
      if (towar == null || this._kontrahent_id == 0L)
        return;
      try
      {
        this.Cursor = Cursors.WaitCursor;
        Decimal Rabat = Decimal.Zero;
        SQL.DokSpr.pDokSprGetRabat(App.SQLConnection, (System.Data.SqlClient.SqlTransaction) null, this._kontrahent_id, towar.Towar_id, ref Rabat);
        towar.Rabat = Rabat;
        this.Cursor = Cursors.Default;
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        App.OnError(this, "pobrania rabatu towaru", ex);
      }
    }
  }
}
