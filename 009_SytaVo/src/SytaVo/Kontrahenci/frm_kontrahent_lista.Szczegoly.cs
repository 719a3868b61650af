/*
 * Code-behind for the detail grids of the customer list form: a document summary, document
 * descriptions, bank accounts, price lists and GDPR consents. Each grid section has an edit method
 * that opens an editor form, a delete method that calls a stored-procedure wrapper inside a SQL
 * transaction, and a load method that either rebinds the whole grid or refreshes one row by id.
 * Edit and delete both end in that section's load method, passing back the id of the touched
 * record. The mouse, Enter and selection handlers keep the selection, the top menu items and the
 * context menu in step with the grid the user is working in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Forms;
using miroTra.Classes;

namespace SytaVo.Kontrahenci
{
	public partial class frm_kontrahent_lista : FormList, SysRunInterface, ISysRunEdiFolder, IObiektAtr
	{
		#region Analiza dokumentów

		/// <summary>
		/// Adds up the total, paid and remaining columns over every row of the document grid and
		/// writes each sum with two decimals and group separators from the current culture. For
		/// example, rows of 100.50 and 20 in the total column show as 120.50.
		/// </summary>
		void dtg_analiza_dok_calculate_podsumowanie()
		{
			decimal val1 = 0;
			decimal val2 = 0;
			decimal val3 = 0;
			foreach (DataGridViewRow row in dtg_analiza_dok.Rows)
			{
				val1 += (decimal)row.Cells[dtg_analiza_dok_kwota_all.Index].Value;
				val2 += (decimal)row.Cells[dtg_analiza_dok_kwota_zap.Index].Value;
				val3 += (decimal)row.Cells[dtg_analiza_dok_kwota_poz.Index].Value;
			}
			lbl_suma_wartosc.Text = val1.ToString("N2");
			lbl_suma_zaplacono.Text = val2.ToString("N2");
			lbl_suma_pozostalo.Text = val3.ToString("N2");
		}
		#endregion
		#region dokopis
		/// <summary>
		/// Opens the description editor as an MDI child and disables this form until the child
		/// closes. With a row, the customer id, customer name and description id come from the row
		/// and replace the parameters. Without a row, the parameters are used and the description
		/// id stays 0.
		/// </summary>
		void dtg_dokopis_edit(DataGridViewRow row, long kontrahent_id, string kontrahent)
		{
			// ustawianie funkcji zwrotnej
			FormClosedEventHandler formEvent = delegate (object ss, FormClosedEventArgs ee)
			{
				this.Enabled = true;
				var frm = ss as frm_dokopis_edit;
				// This form may have been closed while the editor was open, so it is reloaded only
				// if it still exists and the editor returned OK.
				if (!this.IsDisposed && frm != null)
				{
					if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
					{
						dtg_dokopis_load(frm.Opis_id, kontrahent_id);
					}
				}
			};
			long opis_id = 0;
			if (row != null)
			{
				// A cell holding DBNull instead of a long yields customer id 0 rather than
				// throwing an invalid cast.
				if (row.Cells[dtg_dokopis_kontrahent_id.Index].Value is long)
					kontrahent_id = (long)row.Cells[dtg_dokopis_kontrahent_id.Index].Value;
				else
					kontrahent_id = 0;
				kontrahent = row.Cells[dtg_dokopis_kontrahent.Index].Value.ToString();
				opis_id = (long)row.Cells[dtg_dokopis_opis_id.Index].Value;
			}
			frm_dokopis_edit f = App.OknoGlowne.ShowMdiChildForm<frm_dokopis_edit>(
				new frm_dokopis_edit(opis_id, "", kontrahent_id, kontrahent, Obiekt.Unknown),
				this);
			f.FormClosed += new FormClosedEventHandler(formEvent);
			this.Enabled = false;
		}
		/// <summary>
		/// Asks for confirmation, then runs the description procedure in its own transaction. It
		/// commits or rolls back according to the returned status code and reloads the affected row
		/// on success.
		/// </summary>
		void dtg_dokopis_dell(DataGridViewRow row)
		{
			if (MessageBox.Show(
				"Czy usunąć opis dokumentu " + row.Cells[dtg_dokopis_symbol.Index].Value + " ? ",
				"Usuń",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				string msg = "";
				// Starts at -255, so a call that never sets the status falls into the
				// unexpected-error branch below.
				short status = -255;
				SqlTransaction SQLTransaction = null;
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					SQLTransaction = App.SQLConnection.BeginTransaction();
					// The procedure receives the negated description id by reference, together
					// with empty and false values for its other fields.
					long opis_id = -(long)row.Cells[dtg_dokopis_opis_id.Index].Value;
					SQL.Dok.DokOpis.pDokOpis(App.SQLConnection, SQLTransaction, ref opis_id, "", "", 0, false, false, false, false, false, ref status, ref msg);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					// Status -255 or lower shows a fixed error. From -254 to -100 the procedure's
					// message is shown, or the fixed error if the message is empty. Above -100 the
					// change is committed. For example, -150 with message "x" rolls back and shows
					// "x", while 0 commits.
					if (status <= -255)
					{
						SQLTransaction.Rollback();
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania opisu dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else if (status <= -100)
					{
						SQLTransaction.Rollback();
						if (String.IsNullOrEmpty(msg))
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania opisu dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						SQLTransaction.Commit();
						if (!String.IsNullOrEmpty(msg))
							MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// Reloads using the id still held in the deleted row, with a customer id
						// of 0 when that cell is DBNull.
						dtg_dokopis_load((long)row.Cells[dtg_dokopis_opis_id.Index].Value, row.Cells[dtg_dokopis_kontrahent_id.Index].Value is long ? (long)row.Cells[dtg_dokopis_kontrahent_id.Index].Value : 0);
					}

				}
				catch (Exception exc)
				{
					this.Cursor = Cursors.Default;
					// If BeginTransaction itself threw, SQLTransaction is still null. The
					// resulting exception, or one from rolling back a finished transaction, is
					// absorbed here so that the original error reaches App.OnError.
					try { SQLTransaction.Rollback(); }
					catch { }
					App.OnError(this, "usuwania opisu dokumentu", exc);
				}
			}
		}
		/// <summary>
		/// Narrows the description grid to the selected customer while the checkbox is ticked, and
		/// clears the filter otherwise.
		/// </summary>
		private void dtg_dokopis_FilterChanged()
		{
			try
			{

				string filter = "";
				if (chb_dokopis_kontrahent.Checked)
				{
					if (dtg_lista.SelectedRows.Count == 1)
					{
						filter = "kontrahent_id=" + dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value; ;
					}
					else
					{
						// With zero or several customers selected, the filter uses id -1, which
						// matches only a row whose customer id is -1.
						filter = "kontrahent_id=-1";
					}
				}
				else
				{
					filter = "";
				}
				((BindingSource)dtg_dokopis.DataSource).Filter = filter;
			}
			catch { }
		}
		/// <summary>
		/// Both ids 0 empties the grid. Description id 0 rebinds the grid to the full list. A
		/// non-zero id fetches just that record and passes it to
		/// AppUtils.AddDellDataRowToDataGridView keyed on the description id column.
		/// </summary>
		void dtg_dokopis_load(long opis_id, long kontrahent_id)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				if (opis_id == 0 && kontrahent_id == 0)
				{
					dtg_dokopis.DataSource = null;
				}
				else
				{
					// Example: with the checkbox unticked and customer 42 selected, a call of (0,
					// 42) queries with customer 0. A call of (0, 0), when no customer is selected,
					// still empties the grid before this point is reached.
					if (opis_id == 0 && !chb_dokopis_kontrahent.Checked)
					{
						kontrahent_id = 0;
					}

					System.Data.DataTable list = SQL.Dok.DokOpis.pDokOpis_lst(App.SQLConnection, null, opis_id, 1020, kontrahent_id);
					if (opis_id == 0)
					{
						dtg_dokopis.DataSource = new BindingSource(list, null);
					}
					else
					{
						AppUtils.AddDellDataRowToDataGridView(dtg_dokopis, dtg_dokopis_opis_id, opis_id, list, false);
						// Called directly so that the description text box and the menu items
						// reflect the refreshed row.
						dtg_dokopis_SelectionChanged(dtg_dokopis, EventArgs.Empty);
					}
				}

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception exc)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				App.OnError(this, "pobierania opisów dokumentów", exc);
			}
		}
		private void dtg_dokopis_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}
		/// <summary>
		/// A right click first gives the grid focus, so its Enter handler updates the menu. It
		/// keeps an existing multi-selection when the clicked row is already part of it, and
		/// otherwise selects only that row. The menu also opens when the click lands outside any
		/// row.
		/// </summary>
		private void dtg_dokopis_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_dokopis.Select();
			if ((e.Button == MouseButtons.Right) && (e.Clicks == 1))
			{
				DataGridView.HitTestInfo hitTest = dtg_dokopis.HitTest(e.X, e.Y);
				if (hitTest.RowIndex >= 0)
				{
					if (!dtg_dokopis.Rows[hitTest.RowIndex].Selected)
					{
						dtg_dokopis.ClearSelection();
					}
					dtg_dokopis.Rows[hitTest.RowIndex].Selected = true;
				}
				ShowContextMenu(dtg_dokopis, e.Location);
			}
		}
		/// <summary>
		/// Reduces the selection to the double-clicked row before raising EditItemClick, so the
		/// edit action works on exactly that row. Clicks on headers or blank space are ignored.
		/// </summary>
		private void dtg_dokopis_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hitTest = dtg_dokopis.HitTest(e.X, e.Y);
			if (hitTest.RowIndex >= 0)
			{
				dtg_dokopis.ClearSelection();
				dtg_dokopis.Rows[hitTest.RowIndex].Selected = true;
				if (EditItemClick != null)
				{
					EditItemClick(this, e);
				}
			}
		}
		/// <summary>
		/// The text box shows the full description only when exactly one row is selected, and is
		/// empty otherwise.
		/// </summary>
		private void dtg_dokopis_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
			if (dtg_dokopis.SelectedRows.Count == 1)
			{
				txt_dokopis.Text = dtg_dokopis.SelectedRows[0].Cells[dtg_dokopis_opis.Index].Value.ToString();
			}
			else
			{
				txt_dokopis.Text = "";
			}
		}
		private void chb_dokopis_kontrahent_CheckedChanged(object sender, EventArgs e)
		{
			// Reloads from scratch with description id 0, using the single selected customer or 0,
			// so that dtg_dokopis_load applies the new checkbox state.
			dtg_dokopis_load(0, dtg_lista.SelectedRows.Count == 1 ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value : 0);
		}
		#endregion
		#region banki
		/// <summary>
		/// With a row, both the customer id and the bank account id are read from it. Without one,
		/// the bank id stays 0 and the passed customer id is used. As in the description editor,
		/// the closure sees the reassigned kontrahent_id.
		/// </summary>
		void dtg_bank_edit(DataGridViewRow row, long kontrahent_id)
		{
			// ustawianie funkcji zwrotnej
			FormClosedEventHandler formEvent = delegate (object ss, FormClosedEventArgs ee)
			{
				this.Enabled = true;
				var frm = ss as frm_kontrahent_bank_edit;
				if (!this.IsDisposed && frm != null)
				{
					if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
					{
						dtg_bank_load(frm.Kontrahent_bank_id, kontrahent_id);
					}
				}
			};
			long kontrahent_bank_id = 0;
			if (row != null)
			{
				kontrahent_id = (long)row.Cells[dtg_bank_kontrahent_id.Index].Value;
				kontrahent_bank_id = (long)row.Cells[dtg_bank_kontrahnet_bank_id.Index].Value;
			}
			frm_kontrahent_bank_edit f = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_bank_edit>(
				new frm_kontrahent_bank_edit(kontrahent_bank_id, kontrahent_id),
				this);
			f.FormClosed += new FormClosedEventHandler(formEvent);
			this.Enabled = false;
		}
		/// <summary>
		/// Deletes one bank account using the bank id, customer id, account number and current user
		/// name, with the same status-code handling and transaction pattern as the description
		/// delete.
		/// </summary>
		void dtg_bank_dell(DataGridViewRow row)
		{
			if (MessageBox.Show(
				"Czy usunąć bank " + row.Cells[dtg_bank_bank.Index].Value + " ? ",
				"Usuń",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				string msg = "";
				short status = -255;
				SqlTransaction SQLTransaction = null;
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					SQLTransaction = App.SQLConnection.BeginTransaction();
					long kontrahent_bank_id = (long)row.Cells[dtg_bank_kontrahnet_bank_id.Index].Value;
					long kontrahent_id = (long)row.Cells[dtg_bank_kontrahent_id.Index].Value;
					string nr_konta = row.Cells[dtg_bank_nr_konta.Index].Value.ToString();
					SQL.Kontrahenci.Bank.pKontrahentBank_del(App.SQLConnection, SQLTransaction, kontrahent_bank_id, kontrahent_id, nr_konta, PS_Usr.Nazwa, ref status, ref msg);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					if (status <= -255)
					{
						SQLTransaction.Rollback();
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania banku !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else if (status <= -100)
					{
						SQLTransaction.Rollback();
						if (String.IsNullOrEmpty(msg))
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania banku !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						SQLTransaction.Commit();
						if (!String.IsNullOrEmpty(msg))
							MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// Reloads by the deleted bank id, so the row-refresh path runs with an
						// existing data source.
						dtg_bank_load(kontrahent_bank_id, kontrahent_id);
					}


				}
				catch (Exception exc)
				{
					this.Cursor = Cursors.Default;
					try { SQLTransaction.Rollback(); }
					catch { }
					App.OnError(this, "usuwania banku", exc);
				}
			}
		}
		/// <summary>
		/// Unlike the description grid, both ids 0 do not clear this grid; they query and rebind.
		/// The full rebind also happens when the grid has no source yet, so a single-row refresh
		/// always has a binding to work on.
		/// </summary>
		void dtg_bank_load(long kontrahent_bank_id, long kontrahent_id)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				System.Data.DataTable list = SQL.Kontrahenci.Bank.pKontrahentBank_lst(App.SQLConnection, null, kontrahent_bank_id, kontrahent_id);
				if (kontrahent_bank_id == 0 || dtg_bank.DataSource == null)
				{
					dtg_bank.DataSource = new BindingSource(list, null);
				}
				else
				{
					AppUtils.AddDellDataRowToDataGridView(dtg_bank, dtg_bank_kontrahnet_bank_id, kontrahent_bank_id, list, true);
					dtg_bank_SelectionChanged(dtg_bank, new EventArgs());
				}

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception exc)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				App.OnError(this, "pobierania banków", exc);
			}
		}
		/// <summary>
		/// After each binding, rows whose bank id is 0 are drawn in italics, using a new font
		/// derived from the grid's default style.
		/// </summary>
		private void dtg_bank_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			foreach (DataGridViewRow row in dtg_bank.Rows)
			{
				if ((long)row.Cells[dtg_bank_kontrahnet_bank_id.Index].Value == 0)
				{
					row.DefaultCellStyle.Font = new Font(dtg_bank.DefaultCellStyle.Font, FontStyle.Italic);
				}
			}
		}
		private void dtg_bank_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}
		/// <summary>
		/// Builds the base menu with PrepareContextMenu and then adds two optional items. Account
		/// verification appears when exactly one customer with a non-empty NIP or REGON is
		/// selected. Earlier verifications appear when exactly one bank row with a non-null check
		/// id is selected.
		/// </summary>
		private void dtg_bank_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_bank.Select();
			if ((e.Button == MouseButtons.Right) && (e.Clicks == 1))
			{
				DataGridView.HitTestInfo hitTest = dtg_bank.HitTest(e.X, e.Y);
				if (hitTest.RowIndex >= 0)
				{
					if (!dtg_bank.Rows[hitTest.RowIndex].Selected)
					{
						dtg_bank.ClearSelection();
					}
					dtg_bank.Rows[hitTest.RowIndex].Selected = true;
				}
				var cms = PrepareContextMenu();
				if (dtg_lista.SelectedRows.Count == 1 &&
						(
						!String.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_nip.Index].Value.ToString()) ||
						!String.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_regon.Index].Value.ToString())
						)
				   )
				{
					cms.Items.Add("Weryfikacja konta podatnika", null, delegate (object ss, EventArgs ee)
					{
						// The handler runs at click time, so it reads the customer and the bank
						// rows selected then, not those present when the menu was built.
						var items = new List<KontrahentCheckKonto>();
						foreach (DataGridViewRow row in dtg_bank.SelectedRows)
						{
							string nr_konta = row.Cells[dtg_bank_nr_konta.Index].Value.ToString();
							// Account numbers are sent without spaces and hyphens, so "12 3456-78"
							// becomes "12345678".
							nr_konta = nr_konta.Replace(" ", "").Replace("-", "");
							KontrahentCheckKonto item = new KontrahentCheckKonto(
									this,
									(long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value,
									dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(),
									dtg_lista.SelectedRows[0].Cells[dtg_lista_nip.Index].Value.ToString(),
									dtg_lista.SelectedRows[0].Cells[dtg_lista_regon.Index].Value.ToString(),
									nr_konta
									);
							item.checkComplete += new EventHandler(dtg_bank_CheckKontoColpete);
							// Tag carries the bank id so that the completion handler can reload
							// just this account's row.
							item.Tag = row.Cells[dtg_bank_kontrahnet_bank_id.Index].Value;
							items.Add(item);
						}
						// No selected bank rows means no verification is started.
						if (items.Count < 1)
							return;
						KontrahentCheckKonto.Check(this, items);
					});
				}
				if (dtg_bank.SelectedRows.Count == 1 && dtg_bank.SelectedRows[0].Cells[dtg_bank_bl_check_id.Index].Value != DBNull.Value)
				{
					cms.Items.Add("Pokaż wcześniejsze weryfikacje", null, delegate (object ss, EventArgs ee)
					{
						// LeaveOld is passed when showing the check list form, and a minimized
						// instance is restored. The filter is applied immediately and again from
						// the Shown handler. Shown is raised only the first time a form is
						// displayed, so the direct call is what filters an instance that is
						// already visible.
						var f = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_check_lista>(
							new frm_kontrahent_check_lista(),
							null,
							OknoGlowneForm.ShowMdiChildFormTryb.LeaveOld);
						f.Shown += new EventHandler(okno_shown);
						if (f.WindowState == FormWindowState.Minimized)
							f.WindowState = FormWindowState.Normal;
						f.filter_kontrahent((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value);
					});
				}
				cms.Show(dtg_bank, e.Location);
			}
		}
		/// <summary>
		/// Filters the check list form by the customer selected in the main list at the moment the
		/// form is first shown.
		/// </summary>
		private void okno_shown(object sender, EventArgs e)
		{
			((frm_kontrahent_check_lista)sender).filter_kontrahent((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value);
		}
		private void dtg_bank_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hitTest = dtg_bank.HitTest(e.X, e.Y);
			if (hitTest.RowIndex >= 0)
			{
				dtg_bank.ClearSelection();
				dtg_bank.Rows[hitTest.RowIndex].Selected = true;
				if (EditItemClick != null)
				{
					EditItemClick(this, e);
				}
			}
		}
		private void dtg_bank_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}
		/// <summary>
		/// Reloads the verified account's row, using the bank id stored in Tag and the item's ID as
		/// the customer id.
		/// </summary>
		private void dtg_bank_CheckKontoColpete(object sender, EventArgs e)
		{
			KontrahentCheckKonto item = sender as KontrahentCheckKonto;
			dtg_bank_load((long)item.Tag, item.ID);
		}

		#endregion
		#region cenniki
		/// <summary>
		/// With a row, the price-list id and customer id come from it, and the product and type ids
		/// come from it too, falling back to 0 when their cells are DBNull. Without a row, all
		/// three are 0 and the passed customer id is used.
		/// </summary>
		void dtg_cennik_edit(DataGridViewRow row, long kontrahent_id)
		{
			// ustawianie funkcji zwrotnej
			FormClosedEventHandler formEvent = delegate (object ss, FormClosedEventArgs ee)
			{
				this.Enabled = true;
				var frm = ss as frm_kontrahent_cennik_edit;
				if (!this.IsDisposed && frm != null)
				{
					if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
					{
						dtg_cennik_load(frm.Cennik_id, kontrahent_id);
					}
				}
			};
			long cennik_id = 0;
			long towar_id = 0;
			long rodzaj_id = 0;
			if (row != null)
			{
				cennik_id = (long)row.Cells[dtg_cennik_cennik_id.Index].Value;
				kontrahent_id = (long)row.Cells[dtg_cennik_kontrahent_id.Index].Value;
				towar_id = row.Cells[dtg_cennik_towar_id.Index].Value is long ? (long)row.Cells[dtg_cennik_towar_id.Index].Value : 0;
				rodzaj_id = row.Cells[dtg_cennik_rodzaj_id.Index].Value is long ? (long)row.Cells[dtg_cennik_rodzaj_id.Index].Value : 0;
			}
			frm_kontrahent_cennik_edit f = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_cennik_edit>(
				new frm_kontrahent_cennik_edit(frm_kontrahent_cennik_edit.InvokerForm.Kontrahent, cennik_id, kontrahent_id, towar_id, rodzaj_id),
				this);
			f.FormClosed += new FormClosedEventHandler(formEvent);
			this.Enabled = false;
		}
		/// <summary>
		/// Deletes one price list by id and user name with the usual status-code handling, then
		/// reloads that id with customer 0.
		/// </summary>
		void dtg_cennik_dell(DataGridViewRow row)
		{
			if (MessageBox.Show(
				"Czy usunąć cennik " + row.Cells[dtg_cennik_symbol.Index].Value + " ? ",
				"Usuń",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				string msg = "";
				short status = -255;
				SqlTransaction SQLTransaction = null;
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					SQLTransaction = App.SQLConnection.BeginTransaction();
					long cennik_id = (long)row.Cells[dtg_cennik_cennik_id.Index].Value;
					SQL.Kontrahenci.Cennik.pKontrahentcennik_del(App.SQLConnection, SQLTransaction, cennik_id, PS_Usr.Nazwa, ref status, ref msg);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					if (status <= -255)
					{
						SQLTransaction.Rollback();
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania cennika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else if (status <= -100)
					{
						SQLTransaction.Rollback();
						if (String.IsNullOrEmpty(msg))
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania cennika !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						SQLTransaction.Commit();
						if (!String.IsNullOrEmpty(msg))
							MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						dtg_cennik_load(cennik_id, 0);
					}


				}
				catch (Exception exc)
				{
					this.Cursor = Cursors.Default;
					try { SQLTransaction.Rollback(); }
					catch { }
					App.OnError(this, "usuwania cennika", exc);
				}
			}
		}
		/// <summary>
		/// Queries by price-list id and customer id with a trailing 0. Id 0, or a grid with no
		/// source yet, rebinds the whole grid; any other id takes the single-row refresh path.
		/// </summary>
		void dtg_cennik_load(long cennik_id, long kontrahent_id)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				System.Data.DataTable list = SQL.Kontrahenci.Cennik.pKontrahentCennik_lst(App.SQLConnection, null, cennik_id, kontrahent_id, 0);
				if (cennik_id == 0 || dtg_cennik.DataSource == null)
				{
					dtg_cennik.DataSource = new BindingSource(list, null);
				}
				else
				{
					AppUtils.AddDellDataRowToDataGridView(dtg_cennik, dtg_cennik_cennik_id, cennik_id, list, true);
					dtg_cennik_SelectionChanged(dtg_cennik, new EventArgs());
				}

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception exc)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				App.OnError(this, "pobierania cenników", exc);
			}
		}
		private void dtg_cennik_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}
		private void dtg_cennik_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_cennik.Select();
			if ((e.Button == MouseButtons.Right) && (e.Clicks == 1))
			{
				DataGridView.HitTestInfo hitTest = dtg_cennik.HitTest(e.X, e.Y);
				if (hitTest.RowIndex >= 0)
				{
					if (!dtg_cennik.Rows[hitTest.RowIndex].Selected)
					{
						dtg_cennik.ClearSelection();
					}
					dtg_cennik.Rows[hitTest.RowIndex].Selected = true;
				}
				ShowContextMenu(dtg_cennik, e.Location);
			}
		}
		private void dtg_cennik_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hitTest = dtg_cennik.HitTest(e.X, e.Y);
			if (hitTest.RowIndex >= 0)
			{
				dtg_cennik.ClearSelection();
				dtg_cennik.Rows[hitTest.RowIndex].Selected = true;
				if (EditItemClick != null)
				{
					EditItemClick(this, e);
				}
			}
		}
		private void dtg_cennik_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}
		#endregion
		#region Zgody RODO
		/// <summary>
		/// Unlike the other editors, this one is a modal dialog owned by the MDI parent and
		/// disposed by the using block. Its OkClick is wired to the dialog's own
		/// ZapiszEventHandler.
		/// </summary>
		void dtg_zgoda_edit(DataGridViewRow row, long kontrahent_id)
		{
			long rodo_id = 0;
			if (row != null)
			{
				rodo_id = (long)row.Cells[dtg_zgoda_rodo_id.Index].Value;
			}
			using (var frm = new frm_rodo_cel_select(0, kontrahent_id, 0, rodo_id))
			{
				frm.OkClick += new System.ComponentModel.CancelEventHandler(frm.ZapiszEventHandler);
				frm.ShowDialog(this.MdiParent);
				// Reloads with the dialog's Rodo_id whatever the dialog result, so a cancelled
				// dialog still refreshes the grid.
				dtg_zgoda_load(frm.Rodo_id, kontrahent_id);
			}
		}
		/// <summary>
		/// Deletes one consent by id and user name with the same status-code handling as the other
		/// deletes, then reloads that id with customer 0.
		/// </summary>
		void dtg_zgoda_dell(DataGridViewRow row)
		{
			if (MessageBox.Show(
				"Czy usunąć wybraną zgodę ? ",
				"Usuń",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				string msg = "";
				short status = -255;
				SqlTransaction SQLTransaction = null;
				try
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					SQLTransaction = App.SQLConnection.BeginTransaction();
					long rodo_id = (long)row.Cells[dtg_zgoda_rodo_id.Index].Value;
					SQL.Sys.SysRodo.pSysRodo_del(App.SQLConnection, SQLTransaction, rodo_id, PS_Usr.Nazwa, ref status, ref msg);
					this.Cursor = System.Windows.Forms.Cursors.Default;
					if (status <= -255)
					{
						SQLTransaction.Rollback();
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania zgody !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else if (status <= -100)
					{
						SQLTransaction.Rollback();
						if (String.IsNullOrEmpty(msg))
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania zgody !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, msg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						SQLTransaction.Commit();
						if (!String.IsNullOrEmpty(msg))
							MessageBox.Show(this, msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						dtg_zgoda_load(rodo_id, 0);
					}
				}
				catch (Exception exc)
				{
					this.Cursor = Cursors.Default;
					try { SQLTransaction.Rollback(); }
					catch { }
					App.OnError(this, "usuwania zgody", exc);
				}
			}
		}
		/// <summary>
		/// Both ids 0, the default for the customer, clears the grid. Otherwise it queries consents
		/// and either rebinds the grid, when the id is 0 or there is no source, or refreshes the
		/// single row keyed on the consent id column.
		/// </summary>
		void dtg_zgoda_load(long rodo_id, long kontrahent_id = 0)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				if (rodo_id == 0 && kontrahent_id == 0)
				{
					dtg_zgoda.DataSource = null;
				}
				else
				{
					System.Data.DataTable list = SQL.Sys.SysRodo.pSysRodo_lst_cel(App.SQLConnection, null, rodo_id, 0, kontrahent_id, 0);
					if (rodo_id == 0 || dtg_zgoda.DataSource == null)
					{
						dtg_zgoda.DataSource = new BindingSource(list, null);
					}
					else
					{
						AppUtils.AddDellDataRowToDataGridView(dtg_zgoda, dtg_zgoda_rodo_id, rodo_id, list, true);
						dtg_zgoda_SelectionChanged(dtg_zgoda, new EventArgs());
					}
				}

				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception exc)
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				App.OnError(this, "pobierania zgód", exc);
			}
		}
		private void dtg_zgoda_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}
		#endregion
	}
}
