/*
 * Fills the document form's lookup combos from the database, formats their displayed text, and
 * keeps the JPK markings (GTU codes, procedure codes, ods) in step with the document's positions
 * and counterparty. The GTU and procedure markings are handled as bit masks: an item whose id is n
 * stands for bit n-1. Each Calculate method reads the currently checked items as the old mask and
 * asks a database function for a new one. It then applies the new mask through a Set method and
 * warns if a previously set flag was dropped. Set methods detach the SelectedIndexChanged handler
 * while they select items, so only user choices clear the _czy_..._autoCalculate flags that stop
 * further automatic recalculation. Every load method follows the same pattern: wait cursor,
 * App.ComboLoad, cursor restored, and failures reported through App.OnError.
 */
namespace SytaVo.DokSpr
{
    using SytaVo.Controls;
    using SytaVo.SQL;
    using SytaVo.SQL.Typy;
    using ZenriBex;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using App = SytaVo.App;

    public partial class frm_dok_spr_edit : FormList, IKalkulatorCen, SytaVo.Classes.IFormPlatnoscKartaPlatnicza, IContainerControl, ISynchronizeInvoke
    {
        /// <summary>
        /// Adds a position and refreshes everything derived from the position list. The price basis
        /// comes from the brutto checkbox, and the VAT rate is looked up by Vat_id only when none
        /// is attached yet.
        /// </summary>
        public void AddPozycja(SytaVo.Classes.DokumentPoz poz)
        {
            poz.Czy_cena_brutto = this.chb_czy_brutto.Checked;
            if (poz.VATSTawka == null)
            {
                poz.VATSTawka = StawkiVAT.Get(poz.Vat_id);
            }
            // The position must be in _pozycje before the recalculations below, because the GTU
            // and procedure calculations build their product id lists from this collection.
            this._pozycje.Add(poz);
            this.recalculateNrPoz();
            this.cmb_gtu_Calculate(this, EventArgs.Empty);
            this.cmb_odp_Calculate(this, EventArgs.Empty);
            // Reloads the VAT summary grid with argument 0 after the flags have been recalculated.
            this.dtg_suma_vat_load(0L);
        }

        /// <summary>
        /// In preview mode (Podglad) the handler returns at once, so the form's state is left as
        /// loaded. Otherwise the GTU list is usable only while the checkbox is ticked, and
        /// unticking clears every selection.
        /// </summary>
        private void chb_gtu_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Rodzaj == FormList.FormListRodzaj.Podglad)
            {
                return;
            }
            this.cmb_gtu.Enabled = this.chb_gtu.Checked;
            if (!this.cmb_gtu.Enabled)
            {
                this.cmb_gtu.SelectedItems = new object[0];
            }
        }

        /// <summary>
        /// Same rule for ods. Unticking resets the selection to value 0, the same value
        /// cmb_ods_Calculate sets when the database returns no marking.
        /// </summary>
        private void chb_ods_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Rodzaj == FormList.FormListRodzaj.Podglad)
            {
                return;
            }
            this.cmb_ods.Enabled = this.chb_ods.Checked;
            if (!this.cmb_ods.Enabled)
            {
                this.cmb_ods.SelectedValue = 0;
            }
        }

        /// <summary>
        /// Same rule for the procedure (odp) list. Unticking empties its selection.
        /// </summary>
        private void chb_odp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Rodzaj == FormList.FormListRodzaj.Podglad)
            {
                return;
            }
            this.cmb_odp.Enabled = this.chb_odp.Checked;
            if (!this.cmb_odp.Enabled)
            {
                this.cmb_odp.SelectedItems = new object[0];
            }
        }

        private void cmb_cennik_rodzaj_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The cursor is restored on both the success and failure paths. A failure is only
                // reported, not rethrown, so the rest of form loading continues with whatever the
                // combo holds.
                App.ComboLoad(App.SQLConnection, null, this.cmb_cennik_rodzaj);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów cennika", exception);
            }
        }

        /// <summary>
        /// Shows the full text of the row's second column in the open dropdown, but only its first
        /// two characters in the closed box (text "ABCD" shows as "AB"). That text must therefore
        /// have at least two characters, or Substring throws.
        /// </summary>
        private void cmb_k_kraj_Format(object sender, ListControlConvertEventArgs e)
        {
            RalberiaCombo combo;
            if ((combo = sender as RalberiaCombo) != null)
            {
                DataRowView listItem;
                if ((listItem = e.ListItem as DataRowView) != null)
                {
                    e.Value = combo.DroppedDown ? listItem[1].ToString() : listItem[1].ToString().Substring(0, 2);
                }
            }
        }

        private void cmb_k_kraj_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.cmb_k_kraj);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania krajów", exception);
            }
        }

        /// <summary>
        /// Lets the open list show the descriptive DisplayMember text while the closed box shows
        /// the ValueMember code of the selected row.
        /// </summary>
        private void cmb_ksefozn_Format(object sender, ListControlConvertEventArgs e)
        {
            RalberiaCombo combo;
            if ((combo = sender as RalberiaCombo) != null)
            {
                DataRowView listItem;
                if ((listItem = e.ListItem as DataRowView) != null)
                {
                    e.Value = combo.DroppedDown ? listItem[combo.DisplayMember].ToString() : listItem[combo.ValueMember].ToString();
                }
            }
        }

        private void cmb_ksefozn_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.cmb_ksefozn);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania oznaczeń KSeF", exception);
            }
        }

        /// <summary>
        /// Skipped until the form is loaded. The document kind is passed as 0 when the selected
        /// value is not a long, for example when nothing is selected.
        /// </summary>
        private void cmb_ods_Calculate(object sender, EventArgs e)
        {
            if (!this._form_loaded)
            {
                return;
            }
            long? ods = null;
            try
            {
                ods = Funkcje.f_jpk_clc_ods(App.SQLConnection, null, this._kontrahent_id, (this.cmb_rodzaj.SelectedValue is long) ? ((long)this.cmb_rodzaj.SelectedValue) : 0L);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "przeliczania oznaczenia", exception);
            }
            // A database failure leaves ods null, so it is handled like "no marking": the checkbox
            // is unticked and the value reset to 0.
            if (ods.HasValue)
            {
                this.chb_ods.Checked = true;
                this.cmb_ods.SelectedValue = ods;
            }
            else
            {
                this.chb_ods.Checked = false;
                this.cmb_ods.SelectedValue = 0;
            }
        }

        /// <summary>
        /// The open list uses a "&lt;DisplayMember&gt;_roz" column when the bound table has one
        /// (DisplayMember "kod" reads "kod_roz"). The closed box and tables without that column use
        /// DisplayMember itself.
        /// </summary>
        private void cmb_ods_Format(object sender, ListControlConvertEventArgs e)
        {
            DataRowView listItem = e.ListItem as DataRowView;
            ComboBox box = sender as ComboBox;
            if ((box != null) && (listItem != null))
            {
                e.Value = (box.DroppedDown && listItem.DataView.Table.Columns.Contains(box.DisplayMember + "_roz")) ? listItem[box.DisplayMember + "_roz"].ToString() : listItem[box.DisplayMember].ToString();
            }
        }

        private void cmb_ods_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.cmb_ods);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania ods", exception);
            }
        }

        /// <summary>
        /// Runs only after the form has loaded and while automatic calculation is still on, meaning
        /// the user has not changed the selection by hand.
        /// </summary>
        private void cmb_odp_Calculate(object sender, EventArgs e)
        {
            if (!this._form_loaded || !this._czy_odp_autoCalculate)
            {
                return;
            }
            long? odp_old = null;
            // The old mask is built only while the checkbox is ticked; otherwise odp_old stays
            // null and no warning can follow. Each checked item with value n adds 2^(n-1), so
            // checked ids 1 and 3 give 1 + 4 = 5.
            if (this.chb_odp.Checked)
            {
                odp_old = 0L;
                for (int i = 0; i < this.cmb_odp.Items.Count; i++)
                {
                    if (this.cmb_odp.GetItemChecked(i))
                    {
                        odp_old += ((long)Math.Pow(2.0, (double)(((long)((DataRowView)this.cmb_odp.Items[i])[this.cmb_odp.ValueMember]) - 1L)));
                    }
                }
            }
            long? odp = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DDane item = new DDane();
                foreach (SytaVo.Classes.DokumentPoz poz in this._pozycje)
                {
                    item.Add(poz.Towar_id);
                }
                // The database function receives the counterparty, the document kind (0 if none),
                // the split-payment state and the product ids of all positions.
                odp = Funkcje.f_jpk_clc_odp(App.SQLConnection, null, this._kontrahent_id, (this.cmb_rodzaj.SelectedValue is long) ? ((long)this.cmb_rodzaj.SelectedValue) : 0L, this.chb_czy_split_payment.Checked, item);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "przeliczania procedury", exception);
            }
            // Applied even after a failure: a null result unticks the checkbox and clears the
            // list.
            this.cmb_odp_Set(odp);
            // Warns at most once, and only when markings were set before. The warning appears if
            // the new result is null, or if any bit from 1 through 59 that was set in the old mask
            // is clear in the new one. Newly added bits alone do not warn: old 6 (bits 1 and 2)
            // and new 14 gives no message, while new 2 drops bit 2 and does.
            if (odp_old.HasValue)
            {
                if (!odp.HasValue)
                {
                    MessageBox.Show(this, "Zmieniono znaczniki procedur JPK", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    for (int j = 1; j < 60; j++)
                    {
                        if (((odp_old.Value & (long)Math.Pow(2.0, (double)j)) > 0L) && ((odp.Value & (long)Math.Pow(2.0, (double)j)) == 0L))
                        {
                            MessageBox.Show(this, "Zmieniono znaczniki procedur JPK", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the ods formatter, the "_roz" text is used whether or not the list is dropped
        /// down. The box is taken from the field, not from sender.
        /// </summary>
        private void cmb_odp_FormatList(object sender, ListControlConvertEventArgs e)
        {
            DataRowView listItem = e.ListItem as DataRowView;
            CheckedComboBox box = this.cmb_odp;
            if ((box != null) && (listItem != null))
            {
                e.Value = (listItem.DataView.Table.Columns.Contains(box.DisplayMember + "_roz") ? listItem[box.DisplayMember + "_roz"] : listItem[box.DisplayMember]).ToString();
            }
        }

        private void cmb_odp_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.cmb_odp);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania odp", exception);
            }
        }

        /// <summary>
        /// The checkbox is ticked exactly when a mask is given. The handler is removed during
        /// selection so these programmatic changes do not switch automatic calculation off, and it
        /// is reattached at the end.
        /// </summary>
        private void cmb_odp_Set(long? odp)
        {
            this.chb_odp.Checked = odp.HasValue;
            this.cmb_odp.SelectedIndexChanged -= new EventHandler(this.cmb_odp_SelectedIndexChanged);
            if (odp.HasValue)
            {
                List<object> list = new List<object>();
                for (int i = 0; i < this.cmb_odp.Items.Count; i++)
                {
                    // Items are matched through their "odp_id" column: odp = 5 selects the items
                    // whose odp_id is 1 or 3.
                    if ((odp.Value & ((long) Math.Pow(2.0, (double)(((long) ((DataRowView) this.cmb_odp.Items[i])["odp_id"]) - 1L)))) > 0L)
                    {
                        list.Add(this.cmb_odp.Items[i]);
                    }
                }
                this.cmb_odp.SelectedItems = list.ToArray();
            }
            else
            {
                this.cmb_odp.SelectedItems = new object[0];
            }
            this.cmb_odp.SelectedIndexChanged += new EventHandler(this.cmb_odp_SelectedIndexChanged);
        }

        /// <summary>
        /// Any selection change made while this handler is attached counts as a manual choice.
        /// Later position or counterparty changes then no longer recalculate the procedure
        /// markings.
        /// </summary>
        private void cmb_odp_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._czy_odp_autoCalculate = false;
        }

        /// <summary>
        /// Works like the procedure calculation, but it does not wait for _form_loaded. The GTU
        /// function receives only the product ids of the positions.
        /// </summary>
        private void cmb_gtu_Calculate(object sender, EventArgs e)
        {
            if (!this._czy_gtu_autoCalculate)
            {
                return;
            }
            long? gtu_old = null;
            // Old mask built as for procedures: each checked item with value n adds 2^(n-1), and
            // an unticked checkbox means no old mask and no warning.
            if (this.chb_gtu.Checked)
            {
                gtu_old = 0L;
                for (int i = 0; i < this.cmb_gtu.Items.Count; i++)
                {
                    if (this.cmb_gtu.GetItemChecked(i))
                    {
                        gtu_old += ((long)Math.Pow(2.0, (double)(((long)((DataRowView)this.cmb_gtu.Items[i])[this.cmb_gtu.ValueMember]) - 1L)));
                    }
                }
            }
            long? gtu = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DDane item = new DDane();
                foreach (SytaVo.Classes.DokumentPoz poz in this._pozycje)
                {
                    item.Add(poz.Towar_id);
                }
                gtu = Funkcje.f_jpk_clc_gtu(App.SQLConnection, null, item);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "przeliczania GTU", exception);
            }
            // A failed lookup leaves gtu null, so Set unticks the checkbox and clears the list.
            this.cmb_gtu_Set(gtu);
            // Same warning rule as for procedures: a null result, or any of bits 1 through 59
            // dropped, shows one message.
            if (gtu_old.HasValue)
            {
                if (!gtu.HasValue)
                {
                    MessageBox.Show(this, "Zmieniono znaczniki GTU JPK", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    for (int j = 1; j < 60; j++)
                    {
                        if (((gtu_old.Value & (long)Math.Pow(2.0, (double)j)) > 0L) && ((gtu.Value & (long)Math.Pow(2.0, (double)j)) == 0L))
                        {
                            MessageBox.Show(this, "Zmieniono znaczniki GTU JPK", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
            }
        }

        private void poz_gtu_FormatList(object sender, ListControlConvertEventArgs e)
        {
            DataRowView listItem = e.ListItem as DataRowView;
            CheckedComboBox box = this.cmb_gtu;
            if ((box != null) && (listItem != null))
            {
                e.Value = (listItem.DataView.Table.Columns.Contains(box.DisplayMember + "_roz") ? listItem[box.DisplayMember + "_roz"] : listItem[box.DisplayMember]).ToString();
            }
        }

        private void cmb_gtu_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.cmb_gtu);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania GTU", exception);
            }
        }

        /// <summary>
        /// Unlike the procedure Set, each item is checked or unchecked individually through
        /// SetItemChecked using its "gtu_id" bit, so items outside the mask are cleared explicitly.
        /// gtu = 3 checks gtu_id 1 and 2.
        /// </summary>
        private void cmb_gtu_Set(long? gtu)
        {
            this.chb_gtu.Checked = gtu.HasValue;
            this.cmb_gtu.SelectedIndexChanged -= new EventHandler(this.cmb_gtu_SelectedIndexChanged);
            if (gtu.HasValue)
            {
                for (int i = 0; i < this.cmb_gtu.Items.Count; i++)
                {
                    this.cmb_gtu.SetItemChecked(i, (gtu & ((long) Math.Pow(2.0, (double)(((long) ((DataRowView) this.cmb_gtu.Items[i])["gtu_id"]) - 1L)))) > 0L);
                }
            }
            else
            {
                this.cmb_gtu.SelectedItems = new object[0];
            }
            // Reattaching the handler only after all items are set keeps _czy_gtu_autoCalculate
            // unchanged by this method.
            this.cmb_gtu.SelectedIndexChanged += new EventHandler(this.cmb_gtu_SelectedIndexChanged);
        }

        /// <summary>
        /// A user change to the GTU selection stops further automatic GTU recalculation on this
        /// form.
        /// </summary>
        private void cmb_gtu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._czy_gtu_autoCalculate = false;
        }

        /// <summary>
        /// Loads the correction types. A failure is reported and leaves the list as ComboLoad left
        /// it.
        /// </summary>
        private void cmb_typ_korekty_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.cmb_typ_korekty);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów korekty", exception);
            }
        }

        /// <summary>
        /// Loads the payment choices for dtg_platnosc_platnosc with the same cursor and error
        /// handling as the other loaders.
        /// </summary>
        private void dtg_platnosc_platnosc_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.dtg_platnosc_platnosc);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania płatności", exception);
            }
        }

        /// <summary>
        /// Loads units of measure for the position editor. Errors are shown with their own message
        /// text so the failing lookup can be told apart.
        /// </summary>
        private void poz_jm_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.poz_jm);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania jednostek miar", exception);
            }
        }

        /// <summary>
        /// Loads warehouses for the position editor through the same shared pattern.
        /// </summary>
        private void poz_magazyn_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.poz_magazyn);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania magazynów", exception);
            }
        }

        /// <summary>
        /// Loads VAT rates for the position editor. A failure here does not stop the other loaders.
        /// </summary>
        private void poz_st_vat_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.poz_st_vat);
                this.Cursor = Cursors.Default;
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania stawek vat", exception);
            }
        }
    }
}
