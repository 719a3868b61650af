/*
 * Edits the item rows of the form: the grid dtg_poz lists EwidencjaPoz objects from _pozycje, and
 * a panel of poz_* controls edits whichever single row is selected. reloadSelectedPozData copies
 * the selected item into the controls with every change handler detached. Each handler then works
 * the same way: it takes the single selected item from checkForNewRow (which replaces the grid's
 * placeholder row with a real list item), writes its value into it, reselects it with zaznaczPoz,
 * and usually calls reloadSelectedPozData so derived values reappear in the controls. The period
 * parameters in _poz_ParametryKsiOkres are loaded per period and feed the Vat_wsp and Vat_wsp_pre
 * values. Amount handlers convert to the _pln fields through num_waluta_kurs, rounded to two
 * decimals, and refresh the totals through RecalculateSumaNettoBrutto.
 */
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SytaVo.Classes;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.Kontrahenci;
using ZenriBex.Val;

namespace SytaVo.Ewidencja
{
	public partial class frm_ewd_zak_edit : FormList
	{
		#region Pozycje
		/// <summary>
		/// Every handler is detached before the controls are filled, because most handlers call
		/// this method again and would otherwise write half-loaded values back into the item or
		/// recurse. The same handlers are reattached at the end, so any new handler must be added
		/// to both lists.
		/// </summary>
		private void reloadSelectedPozData()
		{
			poz_okres.SelectedValueChanged -= poz_okres_SelectedValueChanged;
			poz_typ.SelectedValueChanged -= poz_typ_SelectedValueChanged;
			poz_typ_rej.SelectedValueChanged -= poz_typ_rej_SelectedValueChanged;
			poz_typ_ksi.SelectedValueChanged -= poz_typ_ksi_SelectedValueChanged;
			poz_typ_vat.SelectedValueChanged -= poz_typ_vat_SelectedValueChanged;
			poz_typ_vat_poz.SelectedValueChanged -= poz_typ_vat_poz_SelectedValueChanged;
			poz_czy_brutto.CheckedChanged -= poz_czy_brutto_CheckedChanged;
			poz_st_vat.SelectedValueChanged -= poz_st_vat_SelectedValueChanged;
			poz_data_ewd.ValueChanged -= poz_data_ewd_ValueChanged;
			poz_netto.ValueChanged -= poz_netto_ValueChanged;
			poz_vat.ValueChanged -= poz_vat_ValueChanged;
			poz_brutto.ValueChanged -= poz_brutto_ValueChanged;
			poz_netto_pln.ValueChanged -= poz_netto_pln_ValueChanged;
			poz_vat_pln.ValueChanged -= poz_vat_pln_ValueChanged;
			poz_brutto_pln.ValueChanged -= poz_brutto_pln_ValueChanged;
			poz_opis.SelectedValueChanged -= poz_opis_SelectedValueChanged;
			poz_opis_ksi.TextChanged -= poz_opis_ksi_TextChanged;
			poz_koszty_wsp.ValueChanged -= poz_koszty_wsp_ValueChanged;
			poz_uwagi.TextChanged -= poz_uwagi_TextChanged;
			poz_towar_rodzaj.SelectedValueChanged -= poz_towar_rodzaj_SelectedValueChanged;
			poz_magazyn.SelectedValueChanged -= poz_magazyn_SelectedValueChanged;
			poz_dokkas_rodzaj.SelectedValueChanged -= poz_dokkas_rodzaj_SelectedValueChanged;
			chb_poz_vat_wsp.CheckedChanged -= chb_poz_vat_wsp_CheckedChanged;
			chb_poz_vat_wsp_pre.CheckedChanged -= chb_poz_vat_wsp_pre_CheckedChanged;
			// Only exactly one selected row counts; zero or several selected rows are treated like
			// no row.
			DataGridViewRow rowPoz = (dtg_poz.SelectedRows.Count == 1) ?
			    dtg_poz.SelectedRows[0] :
			    null;
			EwidencjaPoz poz = null;
			if (rowPoz != null && !rowPoz.IsNewRow) {
                poz = rowPoz.DataBoundItem as EwidencjaPoz;
            }
			// With no bound item, a fresh object is taken from _pozycje_AddingNew only to fill the
			// controls with its defaults; calling the handler directly does not add it to
			// _pozycje. The else branch below runs only if that handler yields no EwidencjaPoz.
			if (poz == null) {
				AddingNewEventArgs ne = new AddingNewEventArgs();
				_pozycje_AddingNew(this, ne);
				poz = ne.NewObject as EwidencjaPoz;
			}
			if (poz != null) {
				poz_data_ewd.Value = poz.DataEwd;
                // Okres_id 0 means no period yet: the period whose rok and msc equal DataEwd's
                // year and month is selected and stored on the item. If no such period exists, the
                // item keeps 0.
                if (poz.Okres_id == 0) {
                    setOkres(poz.DataEwd);
                    if (getOkres(poz.DataEwd) != null && poz_okres.SelectedValue != null)
                    {
                        poz.Okres_id = (long)poz_okres.SelectedValue;
                        poz.Okres = poz_okres.Text;
                    }
                }
                else {
                    poz_okres.SelectedValue = poz.Okres_id;
                }
                // A null sender means the item's Vat_wsp values are not reapplied here; only
                // _poz_ParametryKsiOkres and the visibility of poz_typ_vat_poz are refreshed.
                poz_getParametryKsiOkres(null, EventArgs.Empty, poz);

                poz_typ.SelectedValue = poz.Typ_id;
				poz_typ_rej.SelectedValue = poz.Typ_rej_id;
				poz_typ_ksi.SelectedValue = poz.Typ_ksi_id;
				poz_typ_vat.SelectedValue = poz.Typ_vat_id;
                // poz_typ_vat must be set before this filter, which reads its selected row. With
                // internalChange false the list is only narrowed, with no default pick and no
                // Vat_wsp recalculation, so the stored Typ_vat_poz_id set next is kept.
                poz_typ_vat_poz_Filter(poz, false);
                poz_typ_vat_poz.SelectedValue = poz.Typ_vat_poz_id;
                poz_czy_brutto.Checked = poz.Czy_brutto;
				poz_st_vat.SelectedValue = poz.Vat_id;
				poz_netto.Value = poz.Netto;
				poz_vat.Value = poz.Vat;
				poz_brutto.Value = poz.Brutto;
				poz_netto_pln.Value = poz.Netto_pln;
				poz_vat_pln.Value = poz.Vat_pln;
				poz_brutto_pln.Value = poz.Brutto_pln;
				poz_opis.SelectedItemID = poz.Opis_id;
				poz_opis_ksi.Text = poz.Opis;
				// Koszty_wsp is held as a factor and shown multiplied by 100, so the value 1 set
				// by the type handlers shows as 100.
				poz_koszty_wsp.Value = poz.Koszty_wsp * 100;
				poz_uwagi.Text = poz.Uwagi;
				poz_towar_rodzaj.SelectedValue = poz.Towar_rodzaj_id;
				poz_magazyn.SelectedValue = poz.Magazyn_id;
				poz_dokkas_rodzaj.SelectedValue = poz.Dokkas_rodzaj_id;

                showVatWsp(poz);
			} else {
				poz_data_ewd.Value = dtp_data_prz.Value;
                poz_vat.Value = decimal.Zero;
                poz_netto.Value = decimal.Zero;
                poz_brutto.Value = decimal.Zero;
                poz_netto_pln.Value = decimal.Zero;
                poz_vat_pln.Value = decimal.Zero;
                poz_brutto_pln.Value = decimal.Zero;
                setOkres(poz_data_ewd.Value);
                poz_typ.SelectedValue = 0;
				poz_typ_rej.SelectedValue = _typ_rej_id;
				poz_typ_ksi.SelectedValue = 0;
				poz_typ_vat.SelectedValue = 0;
                poz_typ_vat_poz_Filter(null, true);
                poz_typ_vat_poz.SelectedValue = 0;
                poz_czy_brutto.Checked = false;
				poz_st_vat.SelectedValue = 0;
				poz_opis_ksi.Text = "";
				poz_opis.SelectedItemID = 0;
				poz_koszty_wsp.Value = 0;
				poz_uwagi.Text = "";
				poz_towar_rodzaj.SelectedValue = 0;
				poz_magazyn.SelectedValue = 0;
				poz_dokkas_rodzaj.SelectedValue = 0;

                chb_poz_vat_wsp_pre.Checked = false;
                chb_poz_vat_wsp.Checked = false;
                poz_vat_nie.Value = decimal.Zero;
            }
            // Locking is decided after the values are loaded; the lists below only switch ReadOnly
            // or Enabled and never clear values.
            bool readOnly = rowReadOnly(rowPoz);
            poz_okres.ReadOnly = readOnly;
            poz_typ.ReadOnly = readOnly;
            poz_typ_rej.ReadOnly = readOnly;
            poz_typ_ksi.ReadOnly = readOnly;
            poz_typ_vat.ReadOnly = readOnly;
            poz_typ_vat_poz.ReadOnly = readOnly;
            poz_czy_brutto.Enabled = !readOnly;
            poz_st_vat.ReadOnly = readOnly;
            poz_data_ewd.Enabled = !readOnly;
            poz_netto.ReadOnly = readOnly;
            poz_vat.ReadOnly = readOnly;
            poz_brutto.ReadOnly = readOnly;
            poz_netto_pln.ReadOnly = readOnly;
            poz_vat_pln.ReadOnly = readOnly;
            poz_brutto_pln.ReadOnly = readOnly;
            poz_koszty_wsp.ReadOnly = readOnly;
            poz_uwagi.ReadOnly = readOnly;
            poz_towar_rodzaj.ReadOnly = readOnly;
            poz_magazyn.ReadOnly = readOnly;
            poz_dokkas_rodzaj.ReadOnly = readOnly;
            chb_poz_vat_wsp_pre.ReadOnly = readOnly;
            chb_poz_vat_wsp.ReadOnly = readOnly;
            poz_vat_nie.ReadOnly = readOnly;
            poz_okres.SelectedValueChanged += poz_okres_SelectedValueChanged;
			poz_typ.SelectedValueChanged += poz_typ_SelectedValueChanged;
			poz_typ_rej.SelectedValueChanged += poz_typ_rej_SelectedValueChanged;
			poz_typ_ksi.SelectedValueChanged += poz_typ_ksi_SelectedValueChanged;
			poz_typ_vat.SelectedValueChanged += poz_typ_vat_SelectedValueChanged;
			poz_typ_vat_poz.SelectedValueChanged += poz_typ_vat_poz_SelectedValueChanged;
			poz_czy_brutto.CheckedChanged += poz_czy_brutto_CheckedChanged;
			poz_st_vat.SelectedValueChanged += poz_st_vat_SelectedValueChanged;
			poz_data_ewd.ValueChanged += poz_data_ewd_ValueChanged;
			poz_netto.ValueChanged += poz_netto_ValueChanged;
			poz_vat.ValueChanged += poz_vat_ValueChanged;
			poz_brutto.ValueChanged += poz_brutto_ValueChanged;
			poz_netto_pln.ValueChanged += poz_netto_pln_ValueChanged;
			poz_vat_pln.ValueChanged += poz_vat_pln_ValueChanged;
			poz_brutto_pln.ValueChanged += poz_brutto_pln_ValueChanged;
			poz_opis.SelectedValueChanged += poz_opis_SelectedValueChanged;
			poz_opis_ksi.TextChanged += poz_opis_ksi_TextChanged;
			poz_koszty_wsp.ValueChanged += poz_koszty_wsp_ValueChanged;
			poz_uwagi.TextChanged += poz_uwagi_TextChanged;
			poz_towar_rodzaj.SelectedValueChanged += poz_towar_rodzaj_SelectedValueChanged;
			poz_magazyn.SelectedValueChanged += poz_magazyn_SelectedValueChanged;
			poz_dokkas_rodzaj.SelectedValueChanged += poz_dokkas_rodzaj_SelectedValueChanged;
			chb_poz_vat_wsp.CheckedChanged += chb_poz_vat_wsp_CheckedChanged;
			chb_poz_vat_wsp_pre.CheckedChanged += chb_poz_vat_wsp_pre_CheckedChanged;
		}

		/// <summary>
		/// Read-only in Podglad mode or with no row; a bound EwidencjaPoz is editable only while
		/// Aktywny; any other row, such as the grid's placeholder row, is editable.
		/// </summary>
		private bool rowReadOnly(DataGridViewRow row)
		{
            if (Rodzaj == FormListRodzaj.Podglad)
                return true;
			if (row == null)
				return true;
			if (row.DataBoundItem is EwidencjaPoz)
				return !(row.DataBoundItem as EwidencjaPoz).Aktywny;
			return false;
		}

		/// <summary>
		/// Returns null unless exactly one row is selected. If that row is the placeholder or not
		/// bound to an EwidencjaPoz, the pending new item at that index is cancelled and AddNew
		/// appends a real one, so the edit lands on an item stored in _pozycje.
		/// </summary>
		private EwidencjaPoz checkForNewRow()
		{
			EwidencjaPoz poz = null;
			if (dtg_poz.SelectedRows.Count == 1)
			{
				if (dtg_poz.SelectedRows[0].IsNewRow ||
				    !(dtg_poz.SelectedRows[0].DataBoundItem is EwidencjaPoz))
				{
					_pozycje.CancelNew(dtg_poz.SelectedRows[0].Index);
					poz = _pozycje.AddNew();
				}
				else
					poz = dtg_poz.SelectedRows[0].DataBoundItem as EwidencjaPoz;
			}
			return poz;
		}

		/// <summary>
		/// Selection is matched by reference to the item, so after AddNew or a list change the
		/// edited item becomes the single selected row that reloadSelectedPozData reads.
		/// </summary>
		private void zaznaczPoz(EwidencjaPoz poz)
		{
			foreach (DataGridViewRow row in dtg_poz.Rows)
			{
				row.Selected = row.DataBoundItem == poz;
			}
		}

		/// <summary>
		/// A SelectedValue that is not a long (nothing selected) stores period 0 with empty text.
		/// </summary>
		void poz_okres_SelectedValueChanged(object sender, EventArgs e)
		{
			long okres_id = 0;
			string okres = string.Empty;

			if (poz_okres.SelectedValue is long)
			{
				okres_id = (long)poz_okres.SelectedValue;
				okres = poz_okres.Text;
			}

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
				poz.Okres_id = okres_id;
				poz.Okres = okres;
                poz_getParametryKsiOkres(sender, e, poz);
                zaznaczPoz(poz);
			}
		}
        /// <summary>
        /// The parameter date is the first day of the matching period row when its rok and msc are
        /// positive, otherwise the item's DataEwd. The loaded values decide whether poz_typ_vat_poz
        /// is shown: it is hidden only when both Vat_wsp_pre and Vat_wsp equal 100.
        /// </summary>
        private void poz_getParametryKsiOkres(object sender, EventArgs e, EwidencjaPoz poz) {
            DateTime data = poz.DataEwd;
            if (poz.Okres_id >= 0)
            {
                foreach (DataRowView row in poz_okres.Items)
                {
                    if (poz.Okres_id.Equals(row["okres_id"]))
                        if ((int)row["rok"] > 0 && (int)row["msc"] > 0)
                            data = new DateTime((int)row["rok"], (int)row["msc"], 1);
                }
            }

            // The previous parameters are kept so that only a real change of values, coming from
            // poz_okres itself, reapplies Vat_wsp to the item.
            var vat_wsp_pre = _poz_ParametryKsiOkres;
            _poz_ParametryKsiOkres = App.Parametry.ParametryKsiOkres(App.SQLConnection, data);
            poz_typ_vat_poz.Visible = _poz_ParametryKsiOkres.Vat_wsp_pre != 100 || _poz_ParametryKsiOkres.Vat_wsp != 100;

            if (poz_okres.Equals(sender)
                && (vat_wsp_pre.Vat_wsp != _poz_ParametryKsiOkres.Vat_wsp || vat_wsp_pre.Vat_wsp_pre != _poz_ParametryKsiOkres.Vat_wsp_pre))
            {
                poz_typ_vat_poz_SetVatWsp(poz);
            }
        }

		/// <summary>
		/// Choosing a document type copies its defaults onto the item: the rate from vat_id, opis,
		/// the typ_ksi, typ_vat and typ_rej ids with their display texts, czy_brutto and grupa_id.
		/// The display texts are looked up in the rows of the other combo boxes by matching their
		/// ValueMember.
		/// </summary>
		void poz_typ_SelectedValueChanged(object sender, EventArgs e)
		{
			long typ_id = 0;
			string typ = string.Empty;
			long typ_ksi_id = 0;
			string typ_ksi = string.Empty;
			long typ_vat_id = 0;
			string typ_vat = string.Empty;
			long typ_rej_id = 0;
			string typ_rej = string.Empty;
			long grupa_id = 0;
            StawkaVAT vatSTawka = null;
			bool brutto = false;
			bool typVatKoszty_wsp = false;
            bool defaultOpis = false;
            string defaultTypOpis = null;

			if (poz_typ.SelectedValue is long)
			{
				typ_id = (long)poz_typ.SelectedValue;
				typ = poz_typ.Text;
			}
			if (poz_typ.SelectedItem is DataRowView)
			{
				try
				{
					DataRowView row = poz_typ.SelectedItem as DataRowView;
                    if (row["vat_id"] is long && (long)row["vat_id"] > 0)
                        vatSTawka = StawkiVAT.Get((long)row["vat_id"]);
                    defaultTypOpis = row["opis"].ToString();

					foreach (DataRowView r in poz_typ_ksi.Items)
					{
						if (r[poz_typ_ksi.ValueMember].Equals((poz_typ.SelectedItem as DataRowView)["typ_ksi_id"]))
						{
							typ_ksi_id = (long)r[poz_typ_ksi.ValueMember];
							typ_ksi = r[poz_typ_ksi.DisplayMember].ToString();
						}
					}

					foreach (DataRowView v in poz_typ_vat.Items)
					{
						if (v[poz_typ_vat.ValueMember].Equals((poz_typ.SelectedItem as DataRowView)["typ_vat_id"]))
						{
							typ_vat_id = (long)v[poz_typ_vat.ValueMember];
							typ_vat = v[poz_typ_vat.DisplayMember].ToString();
							typVatKoszty_wsp = (bool)v["czy_koszty_wsp"];
						}
					}

					foreach (DataRowView r in poz_typ_rej.Items)
					{
						if (r[poz_typ_rej.ValueMember].Equals((poz_typ.SelectedItem as DataRowView)["typ_rej_id"]))
						{
							typ_rej_id = (long)r[poz_typ_rej.ValueMember];
							typ_rej = r[poz_typ_rej.DisplayMember].ToString();
						}
					}
					brutto = (bool)(poz_typ.SelectedItem as DataRowView)["czy_brutto"];
					grupa_id = (long)(poz_typ.SelectedItem as DataRowView)["grupa_id"];
				}
				catch (Exception ex)
				{
					// If reading a column fails, the message is shown and the values gathered so
					// far are still applied below; the rest stay 0, empty or false.
					MessageBox.Show(this, "Niepowiodło się pobranie informacji z typu dokumentu zakupu !\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
				// This check must run before Typ_id is overwritten: Opis is replaced with the new
				// type's opis only when it still equals the opis of the item's current type, so
				// text the user typed is kept.
				foreach (DataRowView r in poz_typ.Items)
				{
					if (poz.Typ_id == (long)r[poz_typ.ValueMember]
						 && poz.Opis == r["opis"].ToString())
					{
						defaultOpis = true;
					}
				}
				poz.Typ_id = typ_id;
				poz.Grupa_id = grupa_id;
				poz.Typ = typ;
				poz.Typ_rej_id = typ_rej_id;
				poz.Typ_rej = typ_rej;
				poz.Typ_ksi_id = typ_ksi_id;
				poz.Typ_ksi = typ_ksi;
				poz.Typ_vat_id = typ_vat_id;
				poz.Typ_vat = typ_vat;
				// Koszty_wsp follows the type's VAT row: the Ksi parameter when czy_koszty_wsp is
				// set, otherwise 1.
				poz.Koszty_wsp = (typVatKoszty_wsp) ? App.Parametry.Ksi.Koszty_wsp : 1;
                if (defaultOpis) {
                    poz.Opis = defaultTypOpis;
                }

                // The rate is assigned while AutoCalculate is on; afterwards AutoCalculate stays
                // on only while Netto is still 0, so later amount entries on a fresh item are
                // still derived.
                if(vatSTawka != null)
                {
                    poz.AutoCalculate = true;
                    poz.VATSTawka = vatSTawka;
                    poz.AutoCalculate = (poz.Netto == 0);
                }

                poz.Czy_brutto = brutto;
				zaznaczPoz(poz);
				// The controls are refreshed before the filter runs, so the filter sees the new
				// poz_typ_vat selection; with internalChange true it picks the first allowed entry
				// if the current one was filtered out and reapplies Vat_wsp.
				reloadSelectedPozData();
				chb_czy_imp_Calculate(sender, e);
                poz_typ_vat_poz_Filter(poz);
            }
		}

		void poz_typ_rej_SelectedValueChanged(object sender, EventArgs e)
		{
			long typ_rej_id = 0;
			string typ_rej = string.Empty;

			if (poz_typ_rej.SelectedValue is long)
			{
				typ_rej_id = (long)poz_typ_rej.SelectedValue;
				typ_rej = poz_typ_rej.Text;
			}

			EwidencjaPoz poz = checkForNewRow();
			// No single selected row: any pending new item on the first selected row is cancelled
			// and a new item is appended, so the chosen value is kept on a new item instead of
			// being dropped.
			if (poz == null)
			{
				if (dtg_poz.SelectedRows.Count > 0)
				{
					_pozycje.CancelNew(dtg_poz.SelectedRows[0].Index);
				}
				poz = _pozycje.AddNew();
			}
			if (poz != null)
			{
				poz.Typ_rej_id = typ_rej_id;
				poz.Typ_rej = typ_rej;
				zaznaczPoz(poz);
				reloadSelectedPozData();
            }
		}

		void poz_typ_ksi_SelectedValueChanged(object sender, EventArgs e)
		{

			long typ_ksi_id = 0;
			string typ_ksi = string.Empty;

			if (poz_typ_ksi.SelectedValue is long)
			{
				typ_ksi_id = (long)poz_typ_ksi.SelectedValue;
				typ_ksi = poz_typ_ksi.Text;
			}

			// Same fallback as for typ_rej: with no single selection a new item is appended to
			// hold the value.
			EwidencjaPoz poz = checkForNewRow();
			if (poz == null)
			{
				if (dtg_poz.SelectedRows.Count > 0)
				{
					_pozycje.CancelNew(dtg_poz.SelectedRows[0].Index);
				}
				poz = _pozycje.AddNew();
			}
			if (poz != null)
			{
				poz.Typ_ksi_id = typ_ksi_id;
				poz.Typ_ksi = typ_ksi;
				zaznaczPoz(poz);
				reloadSelectedPozData();
			}
		}

		void poz_typ_vat_SelectedValueChanged(object sender, EventArgs e)
		{
			long typ_vat_id = 0;
			string typ_vat = string.Empty;

			if (poz_typ_vat.SelectedValue is long)
			{
				typ_vat_id = (long)poz_typ_vat.SelectedValue;
				typ_vat = poz_typ_vat.Text;
			}

			// Same fallback: with no single selection a new item is appended to hold the value.
			EwidencjaPoz poz = checkForNewRow();
			if (poz == null)
			{
				if (dtg_poz.SelectedRows.Count > 0)
				{
					_pozycje.CancelNew(dtg_poz.SelectedRows[0].Index);
				}
				poz = _pozycje.AddNew();
			}
			if (poz != null)
			{
				poz.Typ_vat_id = typ_vat_id;
				poz.Typ_vat = typ_vat;

				// Koszty_wsp is reset on every VAT type change: the Ksi parameter when the row has
				// czy_koszty_wsp set, otherwise 1.
				if(poz_typ_vat.SelectedItem is DataRowView && (bool)((DataRowView)poz_typ_vat.SelectedItem)["czy_koszty_wsp"])
                {
                    poz.Koszty_wsp = App.Parametry.Ksi.Koszty_wsp;
                }else
                {
                    poz.Koszty_wsp = 1;
                }
                // The allowed poz_typ_vat_poz entries depend on the new grupa_vat, so the list is
                // filtered again here and Vat_wsp is reapplied.
                poz_typ_vat_poz_Filter(poz);
                zaznaczPoz(poz);
				reloadSelectedPozData();
			}
		}

        /// <summary>
        /// Nothing happens unless poz_typ_vat has a selected row and poz_typ_vat_poz is bound
        /// through a BindingSource. The filter keeps rows whose grupa_vat equals the selected row's
        /// grupa_vat.
        /// </summary>
        private void poz_typ_vat_poz_Filter(EwidencjaPoz poz, bool internalChange = true)
        {
            DataRowView row;
            if ((row = poz_typ_vat.SelectedItem as DataRowView) != null)
            {
                BindingSource s;
                if((s = poz_typ_vat_poz.DataSource as BindingSource) != null)
                {
                    s.Filter = "grupa_vat=" + row["grupa_vat"];
                    if (internalChange)
                    {
                        // When the current selection drops out of the filtered list (SelectedIndex
                        // below 0), the first remaining entry is selected so the item never keeps
                        // an entry from another group.
                        if (poz_typ_vat_poz.SelectedIndex < 0 && poz_typ_vat_poz.Items.Count > 0)
                            poz_typ_vat_poz.SelectedIndex = 0;
                        poz_typ_vat_poz_SetVatWsp(poz);
                    }
                }
            }
            
        }

		void poz_typ_vat_poz_SelectedValueChanged(object sender, EventArgs e)
		{
			long typ_vat_poz_id = 0;
			if (poz_typ_vat_poz.SelectedValue is long)
			{
				typ_vat_poz_id = (long)poz_typ_vat_poz.SelectedValue;
			}

			EwidencjaPoz poz = checkForNewRow();
			if (poz == null)
			{
				if (dtg_poz.SelectedRows.Count > 0)
				{
					_pozycje.CancelNew(dtg_poz.SelectedRows[0].Index);
				}
				poz = _pozycje.AddNew();
			}
			if (poz != null)
			{
				poz.Typ_vat_poz_id = typ_vat_poz_id;

                // This is skipped for read-only rows and for tables without a czy_vat_wsp column.
                // While this handler runs the check-box handler is attached, so this assignment
                // may fire chb_poz_vat_wsp_CheckedChanged; SetVatWsp below then sets both values
                // anyway.
                if (poz_typ_vat_poz.SelectedItem is DataRowView && !chb_poz_vat_wsp.ReadOnly)
                {
                    if (((DataRowView)poz_typ_vat_poz.SelectedItem).DataView.Table.Columns.Contains("czy_vat_wsp"))
                    {
                        chb_poz_vat_wsp.Checked = Convert.ToBoolean(((DataRowView)poz_typ_vat_poz.SelectedItem)["czy_vat_wsp"]);
                    }
                }
                poz_typ_vat_poz_SetVatWsp(poz);
                zaznaczPoz(poz);
				reloadSelectedPozData();
			}
		}
        /// <summary>
        /// When the selected entry has czy_vat_wsp set, both values come from the current period
        /// parameters; otherwise both become 100, the value at which showVatWsp leaves the check
        /// boxes unchecked. Vat_nie and the display are refreshed afterwards.
        /// </summary>
        private void poz_typ_vat_poz_SetVatWsp(EwidencjaPoz poz)
        {
            bool czyVatWsp = false;
            if (poz_typ_vat_poz.SelectedItem is DataRowView row && row.DataView.Table.Columns.Contains("czy_vat_wsp"))
            {
                czyVatWsp = Convert.ToBoolean(row["czy_vat_wsp"]);
            }

            if (czyVatWsp)
            {
                poz.Vat_wsp = _poz_ParametryKsiOkres.Vat_wsp;
                poz.Vat_wsp_pre = _poz_ParametryKsiOkres.Vat_wsp_pre;
            }
            else
            {
                poz.Vat_wsp = 100;
                poz.Vat_wsp_pre = 100;
            }
            calculateVatNie(poz);
            showVatWsp(poz);
        }

        /// <summary>
        /// Example: Vat 23.00 with Vat_odl 18.00 gives Vat_nie 5.00.
        /// </summary>
        private void calculateVatNie(EwidencjaPoz poz)
        {
            poz.Vat_nie = poz.Vat - poz.Vat_odl;
        }

        /// <summary>
        /// Each check box is checked when its value differs from 100, and its label shows the value
        /// formatted N0 with a percent sign, for example 75 as 75%. Everything here is visible only
        /// when the selected entry has czy_vat_wsp set.
        /// </summary>
        private void showVatWsp(EwidencjaPoz poz)
        {
            bool czyVatWsp = false;
            if (poz_typ_vat_poz.SelectedItem is DataRowView row && row.DataView.Table.Columns.Contains("czy_vat_wsp"))
            {
                czyVatWsp = Convert.ToBoolean(row["czy_vat_wsp"]);
            }

            chb_poz_vat_wsp_pre.Checked = poz.Vat_wsp_pre != 100;
            chb_poz_vat_wsp_pre.Visible = czyVatWsp;
            lbl_poz_vat_wsp_pre.Text = poz.Vat_wsp_pre.ToString("N0") + "%";
            lbl_poz_vat_wsp_pre.Visible = czyVatWsp;
            chb_poz_vat_wsp.Checked = poz.Vat_wsp != 100;
            chb_poz_vat_wsp.Visible = czyVatWsp;
            lbl_poz_vat_wsp.Text = poz.Vat_wsp.ToString("N0") + "%";
            lbl_poz_vat_wsp.Visible = czyVatWsp;

            // Vat minus Vat_nie equals Vat_odl as set by calculateVatNie: Vat 23.00 and Vat_nie
            // 5.00 show 18.00.
            poz_vat_nie.Value = poz.Vat - poz.Vat_nie;
            poz_vat_nie.Visible = czyVatWsp;
            lbl_poz_vat_nie.Visible = czyVatWsp;
        }

        /// <summary>
        /// Checking takes the period's Vat_wsp_pre and unchecking sets 100. Only Vat_nie and the
        /// display are refreshed; there is no full reload.
        /// </summary>
        void chb_poz_vat_wsp_pre_CheckedChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = checkForNewRow();
            if (poz != null)
            {
                poz.Vat_wsp_pre = chb_poz_vat_wsp_pre.Checked ? _poz_ParametryKsiOkres.Vat_wsp_pre : (short)100;
                calculateVatNie(poz);
                showVatWsp(poz);
            }
        }

        /// <summary>
        /// Mirrors the handler above for Vat_wsp.
        /// </summary>
        void chb_poz_vat_wsp_CheckedChanged(object sender, EventArgs e)
        {
            EwidencjaPoz poz = checkForNewRow();
            if (poz != null)
            {
                poz.Vat_wsp = chb_poz_vat_wsp.Checked ? _poz_ParametryKsiOkres.Vat_wsp : (short)100;
                calculateVatNie(poz);
                showVatWsp(poz);
            }
        }

		/// <summary>
		/// Only the flag is stored, then the panel is reloaded from the item.
		/// </summary>
		void poz_czy_brutto_CheckedChanged(object sender, EventArgs e)
		{
			bool czy = poz_czy_brutto.Checked;

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
				poz.Czy_brutto = czy;
				zaznaczPoz(poz);
				reloadSelectedPozData();
			}
		}
		#endregion

		/// <summary>
		/// Selects the type with the given typ_rej_id that has czy_dom_w_rej set. The loop does not
		/// stop, so with several matches the last one is selected. Nothing changes when none
		/// matches, and the selection fires the poz_typ handler whenever it is attached.
		/// </summary>
		void zaznaczTyp(long typ_rej_id)
		{
			foreach (DataRowView r in poz_typ.Items)
			{
				if ((long)r.Row["typ_rej_id"] == typ_rej_id &&
					(bool)r.Row["czy_dom_w_rej"])
				{
					poz_typ.SelectedItem = r;
				}
			}
		}

		/// <summary>
		/// With no rate selected, StawkiVAT.Default is used. The _pln fields are then multiplied by
		/// num_waluta_kurs and rounded with decimal.Round's default to-even rule, so 0.125 becomes
		/// 0.12 and 0.135 becomes 0.14.
		/// </summary>
		void poz_st_vat_SelectedValueChanged(object sender, EventArgs e)
		{
            StawkaVAT vatSTawka = StawkiVAT.Default;
			if (poz_st_vat.SelectedValue is long)
			{
                vatSTawka = StawkiVAT.Get((long)poz_st_vat.SelectedValue);
			}

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
                poz.AutoCalculate = true;
                poz.VATSTawka = vatSTawka;
                poz.Netto_pln = decimal.Round(poz.Netto * num_waluta_kurs.Value, 2);
                poz.Vat_pln = decimal.Round(poz.Vat * num_waluta_kurs.Value, 2);
                poz.Brutto_pln = decimal.Round(poz.Brutto * num_waluta_kurs.Value, 2);
                poz.AutoCalculate = (poz.Netto == 0);
                zaznaczPoz(poz);
				RecalculateSumaNettoBrutto();
				reloadSelectedPozData();
			}
		}

		/// <summary>
		/// Only DataEwd is stored: the period is not re-chosen and the panel is not reloaded.
		/// </summary>
		void poz_data_ewd_ValueChanged(object sender, EventArgs e)
		{
			DateTime value = poz_data_ewd.Value;

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
				poz.DataEwd = value;
				zaznaczPoz(poz);
			}
		}

        /// <summary>
        /// When no period matches the date, the current poz_okres selection is left unchanged.
        /// </summary>
        private void setOkres(DateTime data)
        {
            DataRowView okres = getOkres(data);
            if (okres != null)
            {
                poz_okres.SelectedItem = okres;
            }
        }

        /// <summary>
        /// Returns the first period row whose rok and msc equal the date's year and month, or null
        /// if there is none.
        /// </summary>
        private DataRowView getOkres(DateTime data)
        {
            foreach (DataRowView row in poz_okres.Items)
            {
                if ((int)row.Row["rok"] == data.Year &&
                    (int)row.Row["msc"] == data.Month)
                    return row;
            }
            return null;
        }

        /// <summary>
        /// When the item's Netto was 0, AutoCalculate is turned on before the assignment and all
        /// three _pln values are recomputed; otherwise only Netto_pln is. For example, Netto 100.00
        /// with num_waluta_kurs 4.3215 gives Netto_pln 432.15. AutoCalculate is then switched off,
        /// so it stays off until Netto or Brutto is 0 again or a rate is chosen.
        /// </summary>
        void poz_netto_ValueChanged(object sender, EventArgs e)
		{
			decimal value = poz_netto.Value;

			EwidencjaPoz poz = checkForNewRow();
			if (poz == null)
			{
				if (dtg_poz.SelectedRows.Count > 0)
				{
					_pozycje.CancelNew(dtg_poz.SelectedRows[0].Index);
				}
				poz = _pozycje.AddNew();
			}
			if (poz != null)
			{
				if(poz.Netto == 0)
                {
                    poz.AutoCalculate = true;
                }

				poz.Netto = value;
                if (poz.AutoCalculate)
                {
                    poz.Netto_pln = decimal.Round(poz.Netto * num_waluta_kurs.Value, 2);
                    poz.Vat_pln = decimal.Round(poz.Vat * num_waluta_kurs.Value, 2);
                    poz.Brutto_pln = decimal.Round(poz.Brutto * num_waluta_kurs.Value, 2);
                }
                else
                {
                    poz.Netto_pln = decimal.Round(poz.Netto * num_waluta_kurs.Value, 2);
                }
                poz.AutoCalculate = false;
                zaznaczPoz(poz);
				RecalculateSumaNettoBrutto();
				reloadSelectedPozData();
			}

		}

		/// <summary>
		/// Only Vat and Vat_pln change; AutoCalculate is left as it is.
		/// </summary>
		void poz_vat_ValueChanged(object sender, EventArgs e)
		{
			decimal value = poz_vat.Value;

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
				poz.Vat = value;
				poz.Vat_pln = decimal.Round(poz.Vat * num_waluta_kurs.Value, 2);
				zaznaczPoz(poz);
				RecalculateSumaNettoBrutto();
				reloadSelectedPozData();
			}

		}

		/// <summary>
		/// Mirrors the Netto handler: an empty Brutto turns AutoCalculate on and recomputes all
		/// three _pln values; otherwise only Brutto_pln is recomputed.
		/// </summary>
		void poz_brutto_ValueChanged(object sender, EventArgs e)
		{
			decimal value = poz_brutto.Value;

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
				if (poz.Brutto == 0)
				{
					poz.AutoCalculate = true;
				}

				poz.Brutto = value;
                if (poz.AutoCalculate)
                {
                    poz.Netto_pln = decimal.Round(poz.Netto * num_waluta_kurs.Value, 2);
                    poz.Vat_pln = decimal.Round(poz.Vat * num_waluta_kurs.Value, 2);
                    poz.Brutto_pln = decimal.Round(poz.Brutto * num_waluta_kurs.Value, 2);
                }
                else
                {
                    poz.Brutto_pln = decimal.Round(poz.Brutto * num_waluta_kurs.Value, 2);
                }
                poz.AutoCalculate = false;
                zaznaczPoz(poz);
				RecalculateSumaNettoBrutto();
				reloadSelectedPozData();
			}
		}

		/// <summary>
		/// A typed Netto_pln overrides the converted value and is not recomputed from
		/// num_waluta_kurs. Totals are not recalculated here.
		/// </summary>
		void poz_netto_pln_ValueChanged(object sender, EventArgs e)
		{
			decimal value = poz_netto_pln.Value;

			EwidencjaPoz poz = checkForNewRow();
			if (poz == null)
			{
				if (dtg_poz.SelectedRows.Count > 0)
				{
					_pozycje.CancelNew(dtg_poz.SelectedRows[0].Index);
				}
				poz = _pozycje.AddNew();
				poz_netto_pln.Value = value;
			}
			if (poz != null)
			{
				poz.Netto_pln = value;
				zaznaczPoz(poz);
				reloadSelectedPozData();
			}

		}

		/// <summary>
		/// A manual Vat_pln is stored as typed, with no total recalculation.
		/// </summary>
		void poz_vat_pln_ValueChanged(object sender, EventArgs e)
		{
			decimal value = poz_vat_pln.Value;

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
				poz.Vat_pln = value;
				zaznaczPoz(poz);
				reloadSelectedPozData();
			}

		}

		/// <summary>
		/// A manual Brutto_pln is stored as typed, with no total recalculation.
		/// </summary>
		void poz_brutto_pln_ValueChanged(object sender, EventArgs e)
		{
			decimal value = poz_brutto_pln.Value;

			EwidencjaPoz poz = checkForNewRow();
			if (poz != null)
			{
				poz.Brutto_pln = value;
				zaznaczPoz(poz);
				reloadSelectedPozData();
			}

		}

	}
}
