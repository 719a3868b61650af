/*
 * Handles the sub-grids and side controls of the sales document edit form. It parses payment cells
 * and loads, edits and saves delivery costs, and it lets the user link a cost to a purchase
 * document. It edits a position's batches in a separate window and keeps batch quantities in step
 * with the selected position. It fetches the VAT summary, shows the totals and drives dependent
 * recalculations. It also propagates a currency exchange rate to positions and payments. The
 * shared lists _koszty, _pozycje and _platnosci hold the data, and the DataChenged flag records
 * unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using Kontrahent = SytaVo.Classes.Kontrahent;
using WalutaKurs = SytaVo.SQL.WalutaKurs;
using SytaVo.Controls;
using SytaVo.Forms;
using SytaVo.Kontrahenci;
using SytaVo.Peryferia;
using SytaVo.Properties;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokSpr
{
	public partial class frm_dok_spr_edit : FormList, IKalkulatorCen, SytaVo.Classes.IFormPlatnoscKartaPlatnicza
	{
		#region Płatności
		/// <summary>
		/// Turns typed payment text into typed values before binding. A date that fails to parse
		/// becomes today, and an empty or unparsable amount becomes 0, so the bound object gets a
		/// DateTime or decimal rather than a string.
		/// </summary>
		private void dtg_platnosc_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			// A negative row index means the header row, which has nothing to parse.
			if (e.RowIndex >= 0)
			{
				if (e.ColumnIndex == dtg_platnosc_data.Index)
				{
					DateTime dataWyst = DateTime.Today;
					if (!DateTime.TryParse(e.Value.ToString(), out dataWyst))
						dataWyst = DateTime.Today;
					e.Value = dataWyst;
					e.ParsingApplied = true;
				}
				else if (e.ColumnIndex == dtg_platnosc_kwota.Index)
				{
					decimal kwota = 0;
					if ((e.Value.ToString().Length == 0) || !decimal.TryParse(e.Value.ToString(), out kwota))
						kwota = 0;
					e.Value = kwota;
					e.ParsingApplied = true;
				}
			}
		}
		#endregion
		#region Koszty dostawy
		/// <summary>
		/// Queries stored costs only for a saved document (_dokspr_id &gt; 0) and appends them to
		/// _koszty without clearing it first. A new document still binds its empty list, so rows
		/// can be added.
		/// </summary>
		private void dtg_koszt_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				if (_dokspr_id > 0)
				{
					foreach (var koszt in DokSprKoszt.Parse(
									DokSprKoszt.pDokSpr_lst_koszt(App.SQLConnection, null, _dokspr_id)
														.CreateDataReader()))
						_koszty.Add(koszt);
				}
				dtg_koszt.DataSource = new BindingSource(_koszty, null);
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania płatności dokumentu", ex);
			}
		}

		/// <summary>
		/// Refreshes the top menu so its items reflect that the cost grid now has focus or a new
		/// selection.
		/// </summary>
		private void dtg_koszt_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_koszt_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		/// <summary>
		/// On a right click, selects the row under the cursor and keeps an existing multi-selection
		/// if that row was already part of it. The common context menu is then shown, with the link
		/// and unlink actions added only when exactly one row is selected.
		/// </summary>
		private void dtg_koszt_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_koszt.Select();
			if ((e.Button == MouseButtons.Right) && (e.Clicks == 1))
			{
				DataGridView.HitTestInfo hit = dtg_koszt.HitTest(e.X, e.Y);
				if (hit.RowIndex >= 0)
				{
					if (!dtg_koszt.Rows[hit.RowIndex].Selected)
						dtg_koszt.ClearSelection();
					dtg_koszt.Rows[hit.RowIndex].Selected = true;
				}
				ContextMenuStrip cs = PrepareContextMenu();
				if ((dtg_koszt.SelectedRows.Count == 1))
				{
					cs.Items.Add(new ToolStripSeparator());
					// Opens the purchase document picker. On OK with a DokZak, copies its id,
					// symbol, external symbol and net amount into the selected cost. Procent is
					// set to 100, so Kwota equals the full net amount, and the form is marked
					// changed.
					cs.Items.Add("Powiąż dokument zakupu", Images.Create, (ss, ee) =>
						{
							using (frm_dok_select frm = new frm_dok_select(Obiekt.dDokZak, null, Obiekt.Unknown, null))
							{
								frm.StartPosition = FormStartPosition.CenterParent;
								if (frm.ShowDialog(this) == DialogResult.OK)
								{
									if (frm.SelectedDok is SQL.DokZak)
									{
										SQL.DokZak dokZaki = (SQL.DokZak)frm.SelectedDok;
										DokSprKoszt dkoszt = dtg_koszt.SelectedRows[0].DataBoundItem as DokSprKoszt;
										if (dkoszt != null)
										{
											dkoszt.Dokzak_id = dokZaki.Dokzak_id;
											dkoszt.Dokzak = dokZaki.Symbol;
											dkoszt.Dokument = dokZaki.Symbol_zew;
											dkoszt.Kwota_all = dokZaki.Netto;
											dkoszt.Kwota = dokZaki.Netto;
											dkoszt.Procent = 100;
											this.DataChenged = true;
										}
									}
								}
							}
						});
					// Unlinking acts only on a linked cost and clears just the id and symbol.
					// Dokument, both amounts and the percentage keep their values.
					cs.Items.Add("Odepnij dokument zakupu", SytaVo.Properties.Resources.del6, (ss, ee) =>
						{
							DokSprKoszt dkoszt = dtg_koszt.SelectedRows[0].DataBoundItem as DokSprKoszt;
							if ((dkoszt != null) && (dkoszt.Dokzak_id > 0))
							{
								dkoszt.Dokzak_id = 0;
								dkoszt.Dokzak = "";
								this.DataChenged = true;
							}
						});
				}
				cs.Show(dtg_koszt, e.Location);
			}
		}

		/// <summary>
		/// New cost rows start at 100 percent.
		/// </summary>
		private void dtg_koszt_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			e.Row.Cells[dtg_koszt_procent.Index].Value = 100m;
		}

		/// <summary>
		/// For a cost row that already has a database id, a percentage change recomputes Kwota as
		/// Kwota_all * Procent / 100 rounded to 2 places. For example, 1234.56 at 25 gives 308.64.
		/// Rows with id 0 are not recalculated here.
		/// </summary>
		private void dtg_koszt_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if ((e.ColumnIndex == dtg_koszt_procent.Index) && (e.RowIndex >= 0))
			{
				DokSprKoszt dkosztNew = dtg_koszt.Rows[e.RowIndex].DataBoundItem as DokSprKoszt;
				if ((dkosztNew != null) && (dkosztNew.Dokspr_koszt_id > 0))
				{
					dkosztNew.Kwota = decimal.Round(dkosztNew.Kwota_all * dkosztNew.Procent / 100, 2);
				}
			}
		}

		/// <summary>
		/// The grid reuses its editing control across cells, so the handler is removed first. It is
		/// then re-added only for the amount and percent columns, which stops it stacking up or
		/// leaking into other columns.
		/// </summary>
		private void dtg_koszt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			e.Control.KeyPress -= cena_KeyPress;
			if ((dtg_koszt.CurrentCell.ColumnIndex == dtg_koszt_kwota.Index) ||
					(dtg_koszt.CurrentCell.ColumnIndex == dtg_koszt_procent.Index))
			{
				e.Control.KeyPress += cena_KeyPress;
			}
		}

		/// <summary>
		/// Amount and percent share one rule: empty or unparsable text becomes 0.
		/// </summary>
		private void dtg_koszt_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if ((e.ColumnIndex == dtg_koszt_kwota.Index) ||
						(e.ColumnIndex == dtg_koszt_procent.Index))
				{
					decimal kwota = 0;
					if ((e.Value.ToString().Length == 0) || !decimal.TryParse(e.Value.ToString(), out kwota))
						kwota = 0;
					e.Value = kwota;
					e.ParsingApplied = true;
				}
			}
		}

		/// <summary>
		/// Saves each cost through pDokSprKoszt inside the caller's transaction. The id goes in by
		/// ref: 0 for a new row, and afterwards the assigned id, which is written back so a later
		/// save updates the row instead of inserting it.
		/// </summary>
		private bool dtg_koszt_zapis(long dokspr_id, SqlTransaction transakcja)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				foreach (DokSprKoszt koszt in _koszty)
				{
					String error = "";
					// Starts at -255, so if the procedure leaves the code unchanged the row counts
					// as failed.
					Int16 globalnyBladKod = -255;
					long dokspr_koszt_id = koszt.Dokspr_koszt_id;
					DokSprKoszt.pDokSprKoszt(App.SQLConnection, transakcja, ref dokspr_koszt_id,
						dokspr_id, koszt.Dokument, koszt.Dokzak_id,
						koszt.Kwota, koszt.Procent, koszt.Opis,
						PS_Usr.Nazwa, PS_Usr.UsrId,
						ref globalnyBladKod, ref error);
					// A code of -100 or below rolls back the caller's transaction and returns
					// false, so the caller must not commit it. A non-empty text with a better code
					// is only shown as information, and the loop goes on.
					if (globalnyBladKod <= -100)
					{
						transakcja.Rollback();
						this.Cursor = Cursors.Default;
						if (String.IsNullOrEmpty(error))
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu kosztów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, error, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					koszt.Dokspr_koszt_id = dokspr_koszt_id;
					Cursor = Cursors.Default;
					if (!String.IsNullOrEmpty(error))
						MessageBox.Show(this, error, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				return true;
			}
			catch (Exception ex)
			{
				// Tries a rollback on any exception and swallows a failure of the rollback itself,
				// so the original error is what gets reported.
				try { if (transakcja != null) transakcja.Rollback(); }
				catch { }
				Cursor = Cursors.Default;
				App.OnError(this, "zapisu kosztów", ex);
				return false;
			}
		}
		#endregion
		#region Partie
		/// <summary>
		/// Copies the position's batches into a DDokPozP list and opens the batch picker as an MDI
		/// child. On OK the selected quantities must add up exactly to poz.Ilosc. For example,
		/// batches of 4 and 5 against a position of 10 are rejected and the window stays open.
		/// Otherwise the position's batches are replaced.
		/// </summary>
		private void dtg_partia_edit(DokumentPoz poz)
		{
			var pp = new DDokPozP();
			foreach (var item in poz.Partie)
				pp.Add((DDokPozP.Poz)item);

			var okno = App.OknoGlowne.ShowMdiChildForm(new frm_partia_select(_dokspr_id, 0, poz.Towar_id, poz.Magazyn_id, pp, null), this);
			okno.OkClick += (sender, e) =>
				{
					decimal ilosc = 0;
					foreach (Partia edot in okno.Pozycje)
						ilosc += edot.Ilosc;
					if (ilosc != poz.Ilosc)
					{
						MessageBox.Show(this, "Niezgodność ilości parti i ilości pozycji", "Partie");
						e.Cancel = true;
						return;
					}
					poz.Partie.Clear();
					foreach (Partia edot in okno.Pozycje)
						poz.AddPartia(edot);
					DataChenged = true;
				};
			okno.FormClosed += (sender, e) =>
				{
					Enabled = true;
				};

			// Disables this form after the handlers are attached; FormClosed turns it back on.
			Enabled = false;
		}

		/// <summary>
		/// Clears the batch grid's source and re-runs the position selection handler so the grid is
		/// rebuilt from the updated list.
		/// </summary>
		private void dtg_partia_del(DokumentPoz poz, Partia partia)
		{
			poz.Partie.Remove(partia);
			dtg_partia.DataSource = null;
			dtg_poz_SelectionChanged(dtg_partia, EventArgs.Empty);
			DataChenged = true;
		}

		/// <summary>
		/// Maps a batch onto a DDokPozP.Poz row that belongs to the given position id.
		/// </summary>
		private DDokPozP.Poz dtg_partia_get_pozp(Partia partia, long dokspr_poz_id)
		{
			return new DDokPozP.Poz()
			{
				DokPoz_id = dokspr_poz_id,
				Cena = partia.Cena,
				Ilosc = partia.Ilosc,
				Magazyn_id = partia.Magazyn_id,
				Partia_id = partia.Partia_id,
				Towar_id = partia.Towar_id
			};
		}
		#endregion
		#region Partia TextBox
		/// <summary>
		/// Shows the price calculator only when exactly one existing position row and one batch row
		/// are selected. It uses the batch's price with the position's VAT rate and net and gross
		/// prices. Any other selection hides the calculator.
		/// </summary>
		private void dtg_partia_ShowHideCalculator(object sender, EventArgs e)
		{
			// Calculator
			if ((dtg_poz.SelectedRows.Count == 1) && !dtg_poz.SelectedRows[0].IsNewRow &&
					(dtg_partia.SelectedRows.Count == 1))
			{
				var pozycja = dtg_poz.SelectedRows[0].DataBoundItem as DokumentPoz;
				OnCalculatePrice(this.ActiveControl, pozycja, (decimal)dtg_partia.SelectedRows[0].Cells[dtg_partia_cena.Index].Value, pozycja.Vat_prc, pozycja.Cenan, pozycja.Cenab);
			}
			else
				OnHideCalculator();
		}

		private void dtg_partia_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
			dtg_partia_ShowHideCalculator(sender, e);
		}

		private void dtg_partia_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
			dtg_partia_ShowHideCalculator(sender, e);
		}

		/// <summary>
		/// Forwards a double click to the edit action, if one is subscribed.
		/// </summary>
		private void dtg_partia_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			dtg_partia.Select();
			if (this.EditItemClick != null)
				EditItemClick(sender, e);
		}

		/// <summary>
		/// Uses the same right-click selection rule as the cost grid, but shows only the common
		/// context menu.
		/// </summary>
		private void dtg_partia_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_partia.Select();
			if ((e.Button == MouseButtons.Right) && (e.Clicks == 1))
			{
				DataGridView.HitTestInfo hit = dtg_partia.HitTest(e.X, e.Y);
				if (hit.RowIndex >= 0)
				{
					if (!dtg_partia.Rows[hit.RowIndex].Selected)
						dtg_partia.ClearSelection();
					dtg_partia.Rows[hit.RowIndex].Selected = true;
				}
				PrepareContextMenu().Show(dtg_partia, e.Location);
			}
		}

		/// <summary>
		/// Removes the handler before adding it, so the reused editor carries it exactly once.
		/// </summary>
		private void dtg_partie_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			e.Control.KeyPress -= ilosc_KeyPress;
			e.Control.KeyPress += ilosc_KeyPress;
		}

		/// <summary>
		/// Applies only to corrections. The typed quantity is capped at the batch's current Ilosc,
		/// and unparsable text gives 0. For example, a batch of 5 with 8 typed becomes 5.
		/// </summary>
		private void dtg_partia_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			if (_czy_korekta && (e.RowIndex >= 0) && (dtg_partia.Rows[e.RowIndex].DataBoundItem is Partia))
			{
				Partia partia = (Partia)dtg_partia.Rows[e.RowIndex].DataBoundItem;
				if (e.ColumnIndex == dtg_partia_ilosc.Index)
				{
					decimal ilosc = 0;
					decimal.TryParse(e.Value.ToString(), out ilosc);
					if (ilosc > partia.Ilosc)
						ilosc = partia.Ilosc;
					e.Value = ilosc;
					e.ParsingApplied = true;
				}
			}
		}

		/// <summary>
		/// Sums all batch quantities after a quantity edit. In a correction the position quantity
		/// becomes that sum. Otherwise it is only raised: with a position of 10, batches totalling
		/// 13 set it to 13, while batches totalling 4 leave it at 10.
		/// </summary>
		private void dtg_partie_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if ((e.ColumnIndex == dtg_partia_ilosc.Index) && (e.RowIndex >= 0))
			{
				IEnumerable<Partia> p = dtg_partia.DataSource as IEnumerable<Partia>;
				if (p == null)
					return;
				decimal ilosc = 0;
				foreach (var par in p)
					ilosc += par.Ilosc;
				if (_czy_korekta)
					dtg_poz.CurrentRow.Cells[dtg_poz_ilosc.Index].Value = ilosc;
				else
					dtg_poz.CurrentRow.Cells[dtg_poz_ilosc.Index].Value = Math.Max((decimal)dtg_poz.CurrentRow.Cells[dtg_poz_ilosc.Index].Value, ilosc);
			}
		}

		#endregion

		#region Podsumowanie

		/// <summary>
		/// Sends every position, with the document type, the selected kind (0 if none), the header
		/// id, the corrected document's id and the gross flag, to f_dDokVatSuma. The returned table
		/// is bound to the grid.
		/// </summary>
		private void dtg_suma_vat_load(long doknag_id)
		{
			DataTable dt = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				var poz = new DDokPoz();
				foreach (var pozv in _pozycje)
					poz.Add((DDokPoz.Poz)pozv);
				dt = SytaVo.SQL.Funkcje.f_dDokVatSuma(App.SQLConnection, null, (short)DokTyp,
					(this.cmb_rodzaj.SelectedValue is long) ? (long)this.cmb_rodzaj.SelectedValue : 0, doknag_id, _dokspr_id_kor,
					chb_czy_brutto.Checked, poz);
				dtg_suma_vat.DataSource = dt;
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "przeliczania podsumowania VAT", ex);
			}
			// Runs even after an error, using whatever source the grid still holds.
			dtg_suma_vat_CalculatePodsumowanie();
			dtg_platnosc_CheckKwoty();
		}

		/// <summary>
		/// Sums the netto, vat and brutto columns and returns brutto. The labels are filled only
		/// when some total is positive; otherwise they are blanked, so all-zero totals show empty
		/// labels.
		/// </summary>
		private decimal dtg_suma_vat_CalculatePodsumowanie(bool calculateOnly = false)
		{
			decimal netto = 0, vat = 0, brutto = 0;
			if (dtg_suma_vat.DataSource is DataTable)
			{
				foreach (DataRow dr in (dtg_suma_vat.DataSource as DataTable).Rows)
				{
					netto += (decimal)dr["netto"];
					vat += (decimal)dr["vat"];
					brutto += (decimal)dr["brutto"];
				}
			}
			if ((netto > 0) || (vat > 0) || (brutto > 0))
			{
				lbl_netto.Text = netto.ToString("N2");
				lbl_vat.Text = vat.ToString("N2");
				lbl_brutto.Text = brutto.ToString("N2");
				lbl_suma_vat_netto.Text = netto.ToString("N2");
				lbl_suma_vat_vat.Text = vat.ToString("N2");
				lbl_suma_vat_brutto.Text = brutto.ToString("N2");
			}
			else
			{
				lbl_netto.Text = "";
				lbl_vat.Text = "";
				lbl_brutto.Text = "";
				lbl_suma_vat_netto.Text = "";
				lbl_suma_vat_vat.Text = "";
				lbl_suma_vat_brutto.Text = "";
			}
			// Skipped when calculateOnly is set. Otherwise the VAT-margin box is checked if any
			// position has Vat_id 10, and skonto is recomputed. Split payment is recomputed from
			// brutto only after the form has loaded and only while the user has not set it.
			if (!calculateOnly)
			{
				var valueChanged = false;
				foreach (var poz in _pozycje)
				{
					valueChanged = valueChanged || poz.Vat_id == 10;
				}
				chb_czy_vat_marza.Checked = valueChanged;
				this.skonto_recalculate();
				if (_form_loaded && !this.czy_splt_payment_setByUser)
				{
					this.czy_split_payment_recalculate(brutto);
				}
			}
			return brutto;
		}

		/// <summary>
		/// Uses the shared extended row painting.
		/// </summary>
		private void dtg_suma_vat_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}

		#endregion
		#region Waluty
		/// <summary>
		/// Unhooks SelectedValueChanged so setting the initial currency does not trigger a
		/// recalculation, and re-hooks it even after an error. Id 1 is the base currency with no
		/// rate; a higher id loads its rate for the date from GetWalutaData.
		/// </summary>
		private void cmb_waluta_load()
		{
			this.cmb_waluta.SelectedValueChanged -= cmb_waluta_SelectedValueChanged;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				App.ComboLoad(App.SQLConnection, null, this.cmb_waluta);
				if (_waluta_id > 1)
				{
					this.cmb_waluta.SelectedValue = _waluta_id;
					num_waluta_kurs_SetValue(Classes.WalutaKurs.Get(this, _waluta_id, GetWalutaData()));
				}
				else
				{
					this.cmb_waluta.SelectedValue = 1;
					num_waluta_kurs_SetValue(Classes.WalutaKurs.Empty);
				}
				this.num_waluta_kurs_SetReadOnly();
				this.cmb_waluta_kurs_data_SetReadOnly();
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "pobierania walut", ex);
			}
			this.cmb_waluta.SelectedValueChanged += cmb_waluta_SelectedValueChanged;
		}

		/// <summary>
		/// For a foreign currency, fetches the rate and shows the currency name in the label.
		/// Otherwise it clears the rate and hides the label. The read-only state of both rate
		/// controls then follows the choice.
		/// </summary>
		private void cmb_waluta_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.cmb_waluta.SelectedValue is long && ((long)this.cmb_waluta.SelectedValue > 1))
			{
				WalutaKurs wal = Classes.WalutaKurs.Get(this, (long)this.cmb_waluta.SelectedValue,
					GetWalutaData());
				num_waluta_kurs_SetValue(wal);
				lbl_waluta.Text = this.cmb_waluta.Text;
				lbl_waluta.Visible = true;
			}
			else
			{
				num_waluta_kurs_SetValue(Classes.WalutaKurs.Empty);
				lbl_waluta.Visible = false;
			}
			this.cmb_waluta_kurs_data_SetReadOnly();
			num_waluta_kurs_SetReadOnly();
		}

		/// <summary>
		/// The BeginInvoke closes the list right after it opens, so the combo acts as a button.
		/// When not in preview and a foreign currency is chosen, it opens the rate picker at the
		/// combo's screen position with the current rate id from the Tag; the chosen rate comes
		/// back through num_waluta_kurs_SetValue.
		/// </summary>
		private void cmb_waluta_kurs_data_DropDown(object sender, EventArgs e)
		{
			BeginInvoke(new MethodInvoker(() =>
				{
					this.cmb_waluta_kurs_data.DroppedDown = false;
				}));
			if (Rodzaj != FormListRodzaj.Podglad)
				if (this.cmb_waluta.SelectedValue is long && ((long)this.cmb_waluta.SelectedValue > 1))
				{
					Classes.WalutaKurs.Get(this, this.cmb_waluta_kurs_data.PointToScreen(Point.Empty),
						(long)this.cmb_waluta.SelectedValue, this.cmb_waluta.Text, num_waluta_kurs.Tag is long ? (long)num_waluta_kurs.Tag : 0,
						 GetWalutaData(),
					   new WalutaKursSetDelegate(num_waluta_kurs_SetValue));
				}
		}

		/// <summary>
		/// Sets the rate with ValueChanged unhooked, then calls the handler once with this as
		/// sender, so the recalculation runs exactly once. A null or empty rate sets the value to 1
		/// only for the base currency, clears the Tag, which holds the rate id, and clears the
		/// table text.
		/// </summary>
		private void num_waluta_kurs_SetValue(WalutaKurs kursik)
		{
			this.num_waluta_kurs.ValueChanged -= num_waluta_kurs_ValueChanged;
			if (kursik == null || (kursik == Classes.WalutaKurs.Empty))
			{
				if (cmb_waluta.SelectedValue is long && ((long)cmb_waluta.SelectedValue == 1))
					this.num_waluta_kurs.Value = 1;
				num_waluta_kurs.Tag = null;
				this.cmb_waluta_kurs_data.Text = "";
			}
			else
			{
				this.num_waluta_kurs.Value = kursik.Kurs;
				num_waluta_kurs.Tag = kursik.Kurs_id;
				this.cmb_waluta_kurs_data.Text = kursik.Kurs_tabela;
			}
			this.num_waluta_kurs.ValueChanged += num_waluta_kurs_ValueChanged;
			this.num_waluta_kurs_ValueChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Any sender other than this means a manual edit. It goes back through SetValue with an
		/// empty rate, which drops the rate id and table text but keeps a foreign-currency value,
		/// and re-enters here once with this as sender.
		/// </summary>
		private void num_waluta_kurs_ValueChanged(object sender, EventArgs e)
		{
			if (sender != this)
			{
				num_waluta_kurs_SetValue(Classes.WalutaKurs.Empty);
				return;
			}
			foreach (var poz in _pozycje)
			{
				poz.SetKurs(num_waluta_kurs.Value, chb_czy_kursc.Checked);
			}
			dtg_poz_SelectionChanged(dtg_poz, EventArgs.Empty);

			// Converts each payment from its PLN amount at the current rate, rounded to 2 places
			// away from zero. For example, 1000 at 4.3215 gives 231.40.
			foreach (var pl in _platnosci)
			{
				pl.Kwota = decimal.Round(pl.Kwota_pln / this.num_waluta_kurs.Value, 2,
					MidpointRounding.AwayFromZero);
			}

			// Reloads the VAT summary so the totals follow the new rate.
			dtg_suma_vat_load(0);
		}
		/// <summary>
		/// Read-only in preview, or when no foreign currency is selected.
		/// </summary>
		private void cmb_waluta_kurs_data_SetReadOnly()
		{
			cmb_waluta_kurs_data.ReadOnly = (Rodzaj == FormListRodzaj.Podglad) ||
				(!(cmb_waluta.SelectedValue is long) || ((long)cmb_waluta.SelectedValue == 1));
		}

		private void num_waluta_kurs_SetReadOnly()
		{
			num_waluta_kurs.ReadOnly = (Rodzaj == FormListRodzaj.Podglad) ||
				(!(cmb_waluta.SelectedValue is long) || ((long)cmb_waluta.SelectedValue == 1));
		}

		/// <summary>
		/// Returns the earlier of the issue date and the dtp_data_P_6_Do date. For example, issue
		/// on the 15th and P_6_Do on the 10th gives the 10th.
		/// </summary>
		private DateTime GetWalutaData()
		{
			if (dtp_data_wys.Value.Date > dtp_data_P_6_Do.Value.Date)
				return dtp_data_P_6_Do.Value.Date;
			else
				return dtp_data_wys.Value.Date;
		}
		#endregion
		/// <summary>
		/// Does nothing in preview or for a correction whose kind is not a header correction. For
		/// contractor id 0 or 1, it opens a new contractor prefilled from the name, NIP and address
		/// fields. On OK, if this form is still alive, it reloads the contractor and marks the form
		/// changed.
		/// </summary>
		private void btn_kontrahent_edit_Click(object sender, EventArgs e)
		{
			if ((Rodzaj == FormListRodzaj.Podglad) ||
					((_korektaOpcje != null) && (_korektaOpcje.KorektaRodzaj != KorektaRodzaj.Naglowka)))
				return;
			frm_kontrahent_edit frm = null;
			if (_kontrahent_id != 0 && _kontrahent_id != 1)
				frm = App.OknoGlowne.ShowMdiChildForm(new frm_kontrahent_edit(0, _kontrahent_id), this);
			else
				frm = App.OknoGlowne.ShowMdiChildForm(new frm_kontrahent_edit("", this.cmb_kontrahent.Text, this.txt_kontrahent_nip.Text, "", this.txt_kontrahent_adres.Text), this);
			frm.FormClosed += (ss, ee) =>
				{
					if ((frm.DialogResult == DialogResult.OK) && !this.IsDisposed)
					{
						SetKontrahent(Kontrahent.GetKontrahent(frm.Kontrahent_id), true);
						DataChenged = true;
					}
				};
		}
		/// <summary>
		/// Moving the current cell to the product column of the new row starts a new position; this
		/// is done only when adding rows is allowed.
		/// </summary>
		private void btn_new_poz_Click(object sender, EventArgs e)
		{
			if (dtg_poz.AllowUserToAddRows)
				dtg_poz.CurrentCell = dtg_poz[dtg_poz_towar.Index, dtg_poz.NewRowIndex];
		}

		/// <summary>
		/// Toggles the batch grid. A hidden grid grows to the header plus three rows, so with a 23
		/// header and 22 rows h = 89 + 10 = 99. A shown grid collapses, with h = -(height + 10).
		/// The panel moves up and grows by h, and the form grows by h.
		/// </summary>
		private void btn_partie_Click(object sender, EventArgs e)
		{
			var oldAnchor = dtg_poz.Anchor;
			// Drops the bottom anchor during the resize, so the position grid is not stretched by
			// the form's height change.
			this.dtg_poz.Anchor &= ~AnchorStyles.Bottom;
			int h = -dtg_partia.Height - 10;
			if (dtg_partia.Height == 0)
			{
				h = dtg_partia.ColumnHeadersHeight + dtg_partia.RowTemplate.Height * 3;
				dtg_partia.Height = h;
				h += 10;
			}
			else
			{
				dtg_partia.Height = 0;
			}
			this.panel1.Top -= h;
			this.panel1.Height += h;
			this.Height += h;
			dtg_poz.Anchor = oldAnchor;
		}

		/// <summary>
		/// Records the print flag through pDokSpr_fvwdr in its own transaction. A code of -100 or
		/// below rolls back and shows an error; otherwise it commits and shows any returned text as
		/// information.
		/// </summary>
		private void chb_fvwdr_CheckedChanged(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			SqlTransaction transakcja = null;
			try
			{
				Int16 gbk = 0;
				String gbt = "";

				transakcja = App.SQLConnection.BeginTransaction();
				SQL.DokSpr.pDokSpr_fvwdr(App.SQLConnection, transakcja,
						_dokspr_id, PS_Usr.Nazwa,
						ref gbk, ref gbt);
				if (gbk <= -100)
				{
					transakcja.Rollback();
					this.Cursor = Cursors.Default;
					if (String.IsNullOrEmpty(gbt))
						gbt = "Wystąpił nieznany bład podczas zapisu wydruku !";
					MessageBox.Show(this, gbt, "Zapis wydruku", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				transakcja.Commit();
				this.Cursor = Cursors.Default;
				if (!String.IsNullOrEmpty(gbt))
					MessageBox.Show(this, gbt, "Zapis wydruku", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				try { transakcja.Rollback(); }
				catch { }
				this.Cursor = Cursors.Default;
				App.OnError(this, "zapisu wydruku", ex);
			}

		}

		private void btn_fiskalizuj_Click(object sender, EventArgs e)
		{
			fiskalizuj();
		}

		/// <summary>
		/// Starts a fiscal printer job only if the document is not yet fiscalized. It also needs
		/// gross pricing, not a correction, the OK button in Zamknij mode and a connected printer.
		/// It returns the started operation, or null if nothing started.
		/// </summary>
		private DrukarkaFiskalnaOperacja fiskalizuj()
		{
			if (!_czy_fisk && (_czy_paragon || App.Parametry.Spr.Czy_fv_fisk || Items.Stanowisko.DrukarkaFiskalna.KomputerDF.Czy_wdr_fv))
			{	// Tu może być faktura wdrukowana do fiskalnego
				if (chb_czy_brutto.Checked && !_czy_korekta && (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij) &&
					Items.Stanowisko.DrukarkaFiskalna.Connected)
				{
					DrukarkaFiskalnaOperacja operacja = null;
					// A workstation that prints invoices on the fiscal printer gets a PrintFV
					// operation for invoices; every other case uses the default operation.
					if (_czy_faktura && (Items.Stanowisko.DrukarkaFiskalna.KomputerDF.Czy_wdr_fv))
						operacja = new DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp.PrintFV, this._dokspr_id);
					else
						operacja = new DrukarkaFiskalnaOperacja(this._dokspr_id);
					operacja.OperacjaComplite += new EventHandler(Items.Stanowisko.DrukarkaFiskalna.PragonComplite);
					operacja.OperacjaComplite += (ss, ee) =>
						{
							// Completion is marshalled to the UI thread. On failure the button is
							// enabled again. On success the document is marked fiscalized, so this
							// method will not start another job.
							this.Invoke(new MethodInvoker(() =>
							{
								if (operacja.Result is Exception)
								{
									btn_fiskalizuj.Enabled = true;
									btn_fiskalizuj.Select();
								}
								else
								{
									btn_fiskalizuj.Enabled = false;
									_czy_fisk = true;
									btn_ok.Select();
								}
							}));
						};
					// Disabled before the job starts, so a second click cannot queue the same
					// document twice.
					btn_fiskalizuj.Enabled = false;
					Items.Stanowisko.DrukarkaFiskalna.WykonajOperacje(operacja);
					return operacja;
				}
			}
			return null;
		}

	}
}
