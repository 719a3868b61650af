/*
 * Drives the automat part of the finance definitions form: a master grid of automats whose
 * selection loads two dependent grids of positions and variables, plus a tab strip of objects with
 * its own variable grid. Each grid's load method binds the full list when the item id is 0.
 * Otherwise it passes the single-row result to AddDellDataRowToDataGridView, so edit and delete
 * flows refresh only the row they touched. Edit methods open an MDI child, disable this form until
 * it closes, and reload on OK. Delete methods run a procedure in a transaction on the shared
 * App.SQLConnection and commit or roll back by the returned Err code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL;

using SytaVo.SQL.Finanse.Automaty;
using SytaVo.Finanse.XML;

using SytaVo.SQL.Typy;

namespace SytaVo.Finanse
{
	public partial class frm_fin_definicje : FormList
	{
		#region Process code
		/// <summary>
		/// An automat_id of 0 rebinds the whole automat list. Any other id hands the one-row result
		/// to the grid helper and then re-runs the selection handler, because a changed row does
		/// not raise SelectionChanged but the dependent grids and column visibility must still
		/// follow it.
		/// </summary>
		public void dtg_automat_load (long automat_id)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				// The same procedure serves both cases: with automat_id 0 it is bound as the full
				// list, otherwise its result is treated as the single row for that id.
				DataTable dt = SytaVo.SQL.Finanse.Automaty.FinAutomat.pFinAutomat_lst(App.SQLConnection, null, automat_id);
				if (automat_id == 0)
					dtg_automat.DataSource = new BindingSource(dt, null);
				else
				{
					AppUtils.AddDellDataRowToDataGridView(dtg_automat, dtg_automat_automat_id,
						automat_id, dt, true);
					dtg_automat_SelectionChanged(dtg_automat, EventArgs.Empty);
				}
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania automatów", ex);
			}
		}

		/// <summary>
		/// Keeps the dependent grids in step with the selected automat. With zero or several rows
		/// selected, every value stays at its default, so both child loads receive (0, 0) and end
		/// up with a null DataSource.
		/// </summary>
		private void dtg_automat_SelectionChanged (object sender, EventArgs e)
		{
			long automat_id = 0;
			bool czy_pozycja = false, czy_dowod = false;

			if (dtg_automat.SelectedRows.Count == 1)
			{
				// The casts assume these cells always hold non-null long and bool values; a DBNull
				// would throw here.
				automat_id = (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_automat_id.Index].Value;
				czy_pozycja = (bool)dtg_automat.SelectedRows[0].Cells[dtg_automat_czy_pozycja.Index].Value;
				czy_dowod = (bool)dtg_automat.SelectedRows[0].Cells[dtg_automat_czy_dowod.Index].Value;
			}

			// A czy_dowod automat shows the wartosc column instead of wyrazenie. The variable
			// column is hidden only when czy_dowod is true and czy_pozycja is false.
			dtg_automatpoz_wyrazenie.Visible = !czy_dowod;
			dtg_automatpoz_wartosc.Visible = czy_dowod;
			dtg_automatzmn_zmienna.Visible = !czy_dowod | czy_pozycja;

			// Passing 0 as the item id makes both loads bind the complete lists for this automat
			// rather than one row.
			dtg_automatzmn_load(automat_id, 0L);
			dtg_automatpoz_load(automat_id, 0L);

			// The variables tab is removed for czy_pozycja automats and added back otherwise. The
			// Contains checks make repeated selections of the same kind a no-op instead of adding
			// a duplicate page.
			if (czy_pozycja && tabControl2.TabPages.Contains(tabp_automatzmn))
				tabControl2.TabPages.Remove(tabp_automatzmn);
			else if (!czy_pozycja && !tabControl2.TabPages.Contains(tabp_automatzmn))
				tabControl2.TabPages.Add(tabp_automatzmn);
		}

		/// <summary>
		/// Raised whenever focus enters the grid, so the top menu is rebuilt for whichever of the
		/// three grids is active.
		/// </summary>
		private void dtg_automat_Enter (object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}


		/// <summary>
		/// A single right click first selects the row under the pointer, then extends the shared
		/// context menu with Export and Import. Other rows already selected stay selected, which
		/// can leave Export disabled.
		/// </summary>
		private void dtg_automat_MouseClick (object sender, MouseEventArgs e)
		{
			dtg_automat.Focus();
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				// RowIndex is -1 over headers or empty space, so the existing selection is kept
				// there.
				DataGridView.HitTestInfo hitTest = dtg_automat.HitTest(e.X, e.Y);
				if (hitTest.RowIndex >= 0)
					dtg_automat.Rows[hitTest.RowIndex].Selected = true;
				ContextMenuStrip MyMenu = PrepareContextMenu();
				// The separator is added only when PrepareContextMenu supplied items, so the menu
				// never starts with one.
				if (MyMenu.Items.Count > 0) MyMenu.Items.Add(new ToolStripSeparator());
				MyMenu.Items.Add("Eksportuj", Properties.Resources.Upload, delegate
				{
					try
					{
						Cursor = Cursors.WaitCursor;
						// Err starts at 0 and is read back from the procedure. Below -100 is
						// treated as an error, and above -100 the export goes ahead.
						short Err = 0;
						string Err_str = "";
						System.Data.DataSet ds = SytaVo.SQL.Finanse.Automaty.FinAutomat.pFinAutomatXMLExport(
							App.SQLConnection, null,
							(long)dtg_automat.SelectedRows[0].Cells[dtg_automat_automat_id.Index].Value,
							ref Err, ref Err_str);

						Cursor = Cursors.Default;
						// A procedure message takes priority and is shown as error or information
						// by Err. The generic copy-failure text appears only when there is no
						// message and Err is below -100.
						if (!string.IsNullOrEmpty(Err_str))
							MessageBox.Show(this, Err_str, Text, MessageBoxButtons.OK,
								Err < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
						else if (Err < -100)
							MessageBox.Show(this, "Wystąpił nieznany bład podczas kopiowania !", Text,
								MessageBoxButtons.OK, MessageBoxIcon.Error);

						// Export continues only for Err strictly above -100. With Err exactly -100
						// and no message, nothing is shown and nothing is written.
						if (Err > -100)
						{
							// The result set is expected to hold three tables: 0 is the automat
							// header, with its first row read, 1 holds the positions, and 2 holds
							// the variables.
							Cursor = Cursors.WaitCursor;
							SytaVo.Finanse.XML.FinAutomat _automat = new Finanse.XML.FinAutomat();
							System.Data.DataRow dr = ds.Tables[0].Rows[0];
							_automat.Automat_id = (long)dr["automat_id"];
							_automat.Nazwa = dr["nazwa"].ToString();
							_automat.Czy_dowod = (bool)dr["czy_dowod"];
							_automat.Czy_pozycja = (bool)dr["czy_pozycja"];
							_automat.Aktywny = (bool)dr["aktywny"];
							_automat.Sort = (short)dr["sort"];
							_automat.Data_ins = (DateTime)dr["data_ins"];
							_automat.Usr_ins = dr["usr_ins"].ToString();

							// The position rows are parsed through the DFinAutomatPoz.Poz reader
							// and copied field by field into the XML model, so a field added on
							// either side must be added here too.
							foreach (DFinAutomatPoz.Poz p in DFinAutomatPoz.Poz.Parse(ds.Tables[1].CreateDataReader()))
							{
								Finanse.XML.FinAutomat.Poz _poz = new Finanse.XML.FinAutomat.Poz();
								_poz.Automat_poz_id = p.Automat_poz_id;
								_poz.Automat_id = p.Automat_id;
								_poz.Konto_WN = p.Konto_WN;
								_poz.Konto_wn_id = p.Konto_wn_id;
								_poz.Konto_MA = p.Konto_MA;
								_poz.Konto_ma_id = p.Konto_ma_id;
								_poz.Opis = p.Opis;
								_poz.Wyrazenie = p.Wyrazenie;
								_poz.Wartosc = p.Wartosc;
								_poz.Zmienna = p.Zmienna;
								_poz.Czy_iteracja = p.Czy_iteracja;
								_poz.Czy_dwustr = p.Czy_dwustr;
								_poz.Czy_reszta = p.Czy_reszta;
								_poz.Blad = p.Blad;
								_poz.Blad_info = p.Blad_info;
								_automat.Pozycje.Add(_poz);
							}

							// The variable rows are mapped the same way, including all ten
							// Konto*_id slots.
							foreach (SytaVo.SQL.Typy.DFinAutomatZmn.Poz z in 
								SytaVo.SQL.Typy.DFinAutomatZmn.Poz.Parse(ds.Tables[2].CreateDataReader()))
							{
								SytaVo.Finanse.XML.FinAutomat.Zmn _zmn = new Finanse.XML.FinAutomat.Zmn();
								_zmn.Automat_zmn_id = z.Automat_zmn_id;
								_zmn.Automat_id = z.Automat_id;
								_zmn.Zmienna = z.Zmienna;
								_zmn.Strona = z.Strona;
								_zmn.Funkcja_id = z.Funkcja_id;
								_zmn.Czy_add_bo = z.Czy_add_bo;
								_zmn.Czy_robocze = z.Czy_robocze;
								_zmn.Czy_iteracja = z.Czy_iteracja;
								_zmn.Konto = z.Konto;
								_zmn.Konto0_id = z.Konto0_id;
								_zmn.Konto1_id = z.Konto1_id;
								_zmn.Konto2_id = z.Konto2_id;
								_zmn.Konto3_id = z.Konto3_id;
								_zmn.Konto4_id = z.Konto4_id;
								_zmn.Konto5_id = z.Konto5_id;
								_zmn.Konto6_id = z.Konto6_id;
								_zmn.Konto7_id = z.Konto7_id;
								_zmn.Konto8_id = z.Konto8_id;
								_zmn.Konto9_id = z.Konto9_id;
								_automat.Zmienne.Add(_zmn);
							}
							using (SaveFileDialog od = new SaveFileDialog())
							{
								od.Filter = "Pliki XML (*.xml)|*.xml";

								// The wait cursor is dropped while the save dialog is open and set
								// again only if the user confirms. A cancelled dialog writes
								// nothing.
								Cursor = Cursors.Default;
								if (od.ShowDialog() == DialogResult.OK)
								{
									Cursor = Cursors.WaitCursor;
									_automat.WriteXML(od.FileName);
								}
							}
						}
						Cursor = Cursors.Default;
					}
					catch (Exception ex)
					{
						Cursor = Cursors.Default;
						App.OnError(this, "eksportowania raportu", ex);
					}
				}).Enabled = dtg_automat.SelectedRows.Count == 1;
				// The file is only read here. Nothing is saved; the parsed automat goes to
				// dtg_automat_edit as a new item with a null row.
				MyMenu.Items.Add("Importuj", Properties.Resources.Download, delegate
				{
					try
					{
						using (OpenFileDialog od = new OpenFileDialog())
						{
							od.Filter = "Pliki XML (*.xml)|*.xml";
							if (od.ShowDialog() == DialogResult.OK)
							{
								Cursor = Cursors.WaitCursor;
								SytaVo.Finanse.XML.FinAutomat _automat = Finanse.XML.FinAutomat.ReadXML(od.FileName);
							
								Cursor = Cursors.Default;
								dtg_automat_edit(null, _automat, false);
							}
						}
					}
					catch (Exception ex)
					{
						Cursor = Cursors.Default;
						App.OnError(this, "odczytu pliku importu", ex);
					}

				});
				MyMenu.Show(dtg_automat, e.Location);
			}
		}

		/// <summary>
		/// A double click over a data row makes it the only selection. It then raises EditItemClick
		/// when that has subscribers, and PreViewItemClick only when it does not.
		/// </summary>
		private void dtg_automat_MouseDoubleClick (object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hitTest = dtg_automat.HitTest(e.X, e.Y);
			if (hitTest.RowIndex >= 0)
			{
				dtg_automat.ClearSelection();
				dtg_automat.Rows[hitTest.RowIndex].Selected = true;
				if (EditItemClick != null) EditItemClick(this, e);
				else if (PreViewItemClick != null) PreViewItemClick(this, e);
			}
		}

		/// <summary>
		/// The negated czy_blad flag goes to the shared painter together with red, so the error
		/// state of each automat drives its row styling.
		/// </summary>
		private void dtg_automat_RowPrePaint (object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e, !(bool)dtg_automat.Rows[e.RowIndex].Cells[
				dtg_automat_czy_blad.Index].Value, Color.Red);
		}




		#region *** Zmienne ******************************************************
		/// <summary>
		/// A null row means a new variable, using the caller's automat_id, plan_id and czy_dowod.
		/// For an existing row, those three values are taken from the selected automat, so exactly
		/// that grid must have a selection.
		/// </summary>
		private void dtg_automatzmn_edit (DataGridViewRow row, long automat_id, long plan_id,
			bool czy_dowod, bool czy_podglad)
		{
			long automat_zmn_id = 0;
			if (row != null)
			{
				automat_zmn_id = (long)row.Cells[dtg_automatzmn_automat_zmn_id.Index].Value;
				automat_id = (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_automat_id.Index].Value;
				plan_id = (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_plan_id.Index].Value;
				czy_dowod = (bool)dtg_automat.SelectedRows[0].Cells[dtg_automat_czy_dowod.Index].Value;
			}

			frm_finautomat_zmn_edit _frm = new frm_finautomat_zmn_edit(automat_zmn_id,
				plan_id, automat_id, czy_dowod);
			// The handler is attached to the form ShowMdiChildForm returns. It runs once on close,
			// re-enabling this form and reloading only the edited variable row when the child
			// closed with OK.
			App.OknoGlowne.ShowMdiChildForm<frm_finautomat_zmn_edit>(_frm, this).FormClosed +=
				delegate(object sender, FormClosedEventArgs e)
				{
					Enabled = true;
					frm_finautomat_zmn_edit _frm2 = sender as frm_finautomat_zmn_edit;
					// IsDisposed guards against refreshing grids on this form after it has been
					// closed while the child was open.
					if (_frm2 != null && !IsDisposed && _frm2.DialogResult == DialogResult.OK)
					{
						dtg_automatzmn_load(_frm2.Automat_id, _frm2.Automat_zmn_id);
					}
				};
			// This form stays disabled while the child editor is open, which prevents a second
			// edit from starting.
			Enabled = false;
		}


		private void dtg_automatzmn_dell (DataGridViewRow row)
		{
			// The confirmation text reads the zmienna cell of the row, so that column must hold a
			// non-null value.
			if (MessageBox.Show("Czy na pewno usunąć zmienną " + row.Cells[dtg_automatzmn_zmienna.Index].Value.ToString() + " ?",
				"Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				SqlTransaction t = null;
				try
				{
					string Err_str = "";
					// Err starts at -255, so unless the procedure raises it, the outcome falls
					// into the unexpected-error branch and is rolled back.
					short Err = -255;

					Cursor = Cursors.WaitCursor;
					t = App.SQLConnection.BeginTransaction();

					SytaVo.SQL.Finanse.Automaty.FinAutomatZmn.pFinAutomatZmn_del(App.SQLConnection, t,
						(long)row.Cells[dtg_automatzmn_automat_zmn_id.Index].Value, PS_Usr.Nazwa, ref Err, ref Err_str);

					Cursor = Cursors.Default;
					// There are three outcomes. -255 or lower rolls back with a generic message.
					// -254 to -100 rolls back, showing the procedure's message if it gave one.
					// Anything above -100 commits and shows any message as information.
					if (Err <= -255)
					{
						t.Rollback();
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania zmiennej !",
							"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else if (Err <= -100)
					{
						t.Rollback();
						if (string.IsNullOrEmpty(Err_str))
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania zmiennej !",
								"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, Err_str, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						t.Commit();
						if (!string.IsNullOrEmpty(Err_str))
							MessageBox.Show(this, Err_str, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// The deleted id is passed with automat_id 0, which takes the single-row
						// path of dtg_automatzmn_load instead of rebinding the whole list.
						dtg_automatzmn_load(0, (long)row.Cells[dtg_automatzmn_automat_zmn_id.Index].Value);
					}
				}
				catch (Exception ex)
				{
					// Rollback errors, including the case where no transaction was started, are
					// swallowed so App.OnError still reports the original exception.
					try
					{
						t.Rollback();
					}
					catch { }

					Cursor = Cursors.Default;
					App.OnError(this, "usuwania zmiennej", ex);
				}
			}
		}
		#endregion


		#region *** pozycje ******************************************************
		/// <summary>
		/// Both ids 0 clears the grid. An automat_id with automat_poz_id 0 binds all its positions.
		/// A non-zero automat_poz_id sends the single-row result to the grid helper; the edit flow,
		/// for example, calls it as (automat_id, 17) to refresh only position 17.
		/// </summary>
		public void dtg_automatpoz_load (long automat_id, long automat_poz_id)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				if (automat_poz_id == 0 && automat_id == 0)
					dtg_automatpoz.DataSource = null;
				else
				{
					DataTable dt = SytaVo.SQL.Finanse.Automaty.FinAutomatPoz.pFinAutomatPoz_lst(App.SQLConnection, null, automat_poz_id, automat_id);
					if (automat_poz_id == 0)
						dtg_automatpoz.DataSource = new BindingSource(dt, null);
					else
						AppUtils.AddDellDataRowToDataGridView(dtg_automatpoz, dtg_automatpoz_automat_poz_id,
							automat_poz_id, dt, true);
				}
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania pozycji automatu", ex);
			}
		}

		private void dtg_automatpoz_SelectionChanged (object sender, EventArgs e)
		{
		}

		private void dtg_automatpoz_Enter (object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		/// <summary>
		/// This mirrors dtg_automatzmn_edit for positions: the ids and flag come from the caller
		/// for a new item (null row), and from the selected automat row otherwise.
		/// </summary>
		private void dtg_automatpoz_edit (DataGridViewRow row, long automat_id,
			long plan_id, bool czy_dowod, bool czy_podglad)
		{
			long automat_poz_id = 0;
			if (row != null)
			{
				automat_poz_id = (long)row.Cells[dtg_automatpoz_automat_poz_id.Index].Value;
				automat_id = (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_automat_id.Index].Value;
				plan_id = (long)dtg_automat.SelectedRows[0].Cells[dtg_automat_plan_id.Index].Value;
				czy_dowod = (bool)dtg_automat.SelectedRows[0].Cells[dtg_automat_czy_dowod.Index].Value;
			}

			frm_finautomat_poz_edit _frm = new frm_finautomat_poz_edit(automat_poz_id,
				plan_id, automat_id, czy_dowod);
			// On OK, only the saved position row is reloaded, using the ids exposed by the closed
			// child form.
			App.OknoGlowne.ShowMdiChildForm<frm_finautomat_poz_edit>(_frm, this).FormClosed +=
				delegate(object sender, FormClosedEventArgs e)
				{
					Enabled = true;
					frm_finautomat_poz_edit _frm2 = sender as frm_finautomat_poz_edit;
					if (_frm2 != null && !IsDisposed && _frm2.DialogResult == DialogResult.OK)
					{
						dtg_automatpoz_load(_frm2.Automat_id, _frm2.Automat_poz_id);
					}
				};
			Enabled = false;
		}

		/// <summary>
		/// Deleting a position follows the same Err scheme as the variable delete: -255 or lower,
		/// -100 or lower, otherwise commit.
		/// </summary>
		private void dtg_automatpoz_dell (DataGridViewRow row)
		{
			if (MessageBox.Show("Czy na pewno usunąć wybraną pozycję  ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				SqlTransaction t = null;
				try
				{
					string Err_str = "";
					short Err = -255;

					Cursor = Cursors.WaitCursor;
					t = App.SQLConnection.BeginTransaction();

					SytaVo.SQL.Finanse.Automaty.FinAutomatPoz.pFinAutomatPoz_del(App.SQLConnection, t,
						(long)row.Cells[dtg_automatpoz_automat_poz_id.Index].Value, PS_Usr.Nazwa, ref Err, ref Err_str);

					Cursor = Cursors.Default;
					if (Err <= -255)
					{
						t.Rollback();
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji !",
							"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else if (Err <= -100)
					{
						t.Rollback();
						if (string.IsNullOrEmpty(Err_str))
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji !",
								"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, Err_str, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						t.Commit();
						if (!string.IsNullOrEmpty(Err_str))
							MessageBox.Show(this, Err_str, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// As with variables, automat_id 0 plus the deleted id takes the single-row
						// path of the load method.
						dtg_automatpoz_load(0, (long)row.Cells[dtg_automatpoz_automat_poz_id.Index].Value);
					}
				}
				catch (Exception ex)
				{
					try
					{
						t.Rollback();
					}
					catch { }

					Cursor = Cursors.Default;
					App.OnError(this, "usuwania pozycji", ex);
				}
			}
		}

		/// <summary>
		/// A right click here selects the row under the pointer and shows the shared context menu,
		/// without the export and import items of the automat grid.
		/// </summary>
		private void dtg_automatpoz_MouseClick (object sender, MouseEventArgs e)
		{
			dtg_automatpoz.Focus();
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				DataGridView.HitTestInfo hitTest = dtg_automatpoz.HitTest(e.X, e.Y);
				if (hitTest.RowIndex >= 0)
					dtg_automatpoz.Rows[hitTest.RowIndex].Selected = true;
				PrepareContextMenu().Show(dtg_automatpoz, e.Location);
			}
		}

		private void dtg_automatpoz_MouseDoubleClick (object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hitTest = dtg_automatpoz.HitTest(e.X, e.Y);
			if (hitTest.RowIndex >= 0)
			{
				dtg_automatpoz.ClearSelection();
				dtg_automatpoz.Rows[hitTest.RowIndex].Selected = true;
				if (EditItemClick != null) EditItemClick(this, e);
				else if (PreViewItemClick != null) PreViewItemClick(this, e);
			}
		}

		/// <summary>
		/// Position rows take the same error-driven styling as automats, based on the blad flag.
		/// </summary>
		private void dtg_automatpoz_RowPrePaint (object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e,
				!(bool)dtg_automatpoz.Rows[e.RowIndex].Cells[dtg_automatpoz_blad.Index].Value, Color.Red);
		}



		/// <summary>
		/// This uses the same id rules as dtg_automatpoz_load: both ids 0 clears the grid, an item
		/// id of 0 binds the automat's full list, and a non-zero item id refreshes one row.
		/// </summary>
		public void dtg_automatzmn_load (long automat_id, long automat_zmn_id)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				if (automat_zmn_id == 0 && automat_id == 0)
					dtg_automatzmn.DataSource = null;
				else
				{
					DataTable dt = SytaVo.SQL.Finanse.Automaty.FinAutomatZmn.pFinAutomatZmn_lst(App.SQLConnection, null, automat_zmn_id, automat_id);
					if (automat_zmn_id == 0)
						dtg_automatzmn.DataSource = new BindingSource(dt, null);
					else
						AppUtils.AddDellDataRowToDataGridView(dtg_automatzmn, dtg_automatzmn_automat_zmn_id,
							automat_zmn_id, dt, true);
				}
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania zmiennych automatu", ex);
			}
		}

		private void dtg_automatzmn_SelectionChanged (object sender, EventArgs e)
		{
		}

		private void dtg_automatzmn_Enter (object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_automatzmn_MouseClick (object sender, MouseEventArgs e)
		{
			dtg_automatzmn.Focus();
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				DataGridView.HitTestInfo hitTest = dtg_automatzmn.HitTest(e.X, e.Y);
				if (hitTest.RowIndex >= 0)
					dtg_automatzmn.Rows[hitTest.RowIndex].Selected = true;
				PrepareContextMenu().Show(dtg_automatzmn, e.Location);
			}
		}

		private void dtg_automatzmn_MouseDoubleClick (object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hitTest = dtg_automatzmn.HitTest(e.X, e.Y);
			if (hitTest.RowIndex >= 0)
			{
				dtg_automatzmn.ClearSelection();
				dtg_automatzmn.Rows[hitTest.RowIndex].Selected = true;
				if (EditItemClick != null) EditItemClick(this, e);
				else if (PreViewItemClick != null) PreViewItemClick(this, e);
			}
		}

		/// <summary>
		/// Variable rows get the default styling only, with no error flag passed.
		/// </summary>
		private void dtg_automatzmn_RowPrePaint (object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}

		#endregion



		//Stałe
		private void btn_automat_sta_Click (object sender, EventArgs e)
		{
			// The constants list opens without disabling this form or reloading anything when it
			// closes.
			frm_fin_automat_sta_lista _frm = new frm_fin_automat_sta_lista();
			App.OknoGlowne.ShowMdiChildForm<frm_fin_automat_sta_lista>(_frm, this);
		}



		#region *** zmienne obiektowe ********************************************
		/// <summary>
		/// Rebuilds one tab per active object row returned for this form and tab control, storing
		/// obiekt_id in each tab's Tag.
		/// </summary>
		public void tab_obiekt_load ()
		{
			try
			{
				// The handler is detached while tabs are cleared and inserted, so the rebuild does
				// not trigger a grid load for each intermediate selection.
				tab_obiekt.SelectedIndexChanged -= tab_obiekt_SelectedIndexChanged;
				tab_obiekt.TabPages.Clear();

				DataTable dt = SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, Name,
					tab_obiekt.Name, PS_Usr.UsrId);
				foreach (DataRow dr in dt.Rows)
				{
					if ((bool)dr["aktywny"])
					{
						TabPage tp = new TabPage();
						tp.Text = dr["nazwa"].ToString();
						tp.Tag = (long)dr["obiekt_id"];
						// Inserting at index 0 puts the tabs in the reverse of the row order
						// returned.
						tab_obiekt.TabPages.Insert(0, tp);
					}
				}
				// With more than four tabs the strip is given a height of 46 instead of 25.
				if (tab_obiekt.TabPages.Count > 4)
				{
					tab_obiekt.Height = 46;
				}
				else
				{
					tab_obiekt.Height = 25;
				}
				// When the tab strip's height changes, the grid's top is moved to the strip's
				// bottom and its height changes by the same difference.
				if (tab_obiekt.Bottom != dtg_obizmn.Top)
				{
					dtg_obizmn.Height += tab_obiekt.Bottom - dtg_obizmn.Top;
					dtg_obizmn.Top = tab_obiekt.Bottom;
				}
				tab_obiekt.SelectedIndexChanged += tab_obiekt_SelectedIndexChanged;
				// The handler is invoked directly once, so the grid loads for whichever tab is
				// selected after the rebuild.
				tab_obiekt_SelectedIndexChanged(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania obiektów zmiennych dekretacji", ex);
			}
		}

		/// <summary>
		/// With no tab selected, obiekt_id stays 0 and the grid is loaded with (0, 0). With a tab
		/// selected, the grid also takes on that tab's Enabled state.
		/// </summary>
		private void tab_obiekt_SelectedIndexChanged (object sender, EventArgs e)
		{
			long obiekt_id = 0;
			if (tab_obiekt.SelectedTab != null)
			{
				obiekt_id = (long)tab_obiekt.SelectedTab.Tag;
				dtg_obizmn.Enabled = tab_obiekt.SelectedTab.Enabled;
			}
			dtg_obizmn_load(0L, obiekt_id);
		}


		private void dtg_obizmn_edit (DataGridViewRow row, long obiekt_id)
		{
			long zmienna_id = 0;
			if (row != null)
			{
				zmienna_id = (long)row.Cells[dtg_obizmn_zmienna_id.Index].Value;
			}
			// obiekt_id is narrowed to short before the cast to Obiekt, so the ids stored in the
			// tabs must fit that range.
			frm_fin_dekret_obi_zmn_edit _frm = new frm_fin_dekret_obi_zmn_edit(zmienna_id,(Obiekt) (short)obiekt_id);
			App.OknoGlowne.ShowMdiChildForm<frm_fin_dekret_obi_zmn_edit>(_frm, this).FormClosed +=
				delegate(object sender, FormClosedEventArgs e)
				{
					Enabled = true;
					frm_fin_dekret_obi_zmn_edit _frm2 = sender as frm_fin_dekret_obi_zmn_edit;
					if (_frm2 != null && !IsDisposed && _frm2.DialogResult == DialogResult.OK)
					{
						// After OK, the saved variable is reloaded for the obiekt_id captured when
						// the editor was opened, not the tab selected at close.
						dtg_obizmn_load(_frm2.Zmienna_id, obiekt_id);
					}
				};
			Enabled = false;
		}



		private void dtg_obizmn_dell (DataGridViewRow row)
		{
			if (MessageBox.Show("Czy na pewno usunąć zmienną " + row.Cells[dtg_obizmn_nazwa.Index].Value.ToString() + " ?",
				"Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				SqlTransaction t = null;
				try
				{
					string Err_str = "";
					short Err = -255;

					Cursor = Cursors.WaitCursor;
					t = App.SQLConnection.BeginTransaction();

					// Unlike the automat deletes, this procedure takes both the variable id and
					// the object id from the row.
					SytaVo.SQL.Finanse.FinDekretObiZmn.pFinDekretObiZmn_del(App.SQLConnection, t,
						(long)row.Cells[dtg_obizmn_zmienna_id.Index].Value,
						(long)row.Cells[dtg_obizmn_obiekt_id.Index].Value,
						PS_Usr.Nazwa, ref Err, ref Err_str);

					Cursor = Cursors.Default;
					if (Err <= -255)
					{
						t.Rollback();
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania zmiennej !",
							"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else if (Err <= -100)
					{
						t.Rollback();
						if (string.IsNullOrEmpty(Err_str))
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania zmiennej !",
								"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show(this, Err_str, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						t.Commit();
						if (!string.IsNullOrEmpty(Err_str))
							MessageBox.Show(this, Err_str, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// Both ids are read again from the row after commit to refresh that single
						// entry.
						dtg_obizmn_load(
							(long)row.Cells[dtg_obizmn_zmienna_id.Index].Value,
							(long)row.Cells[dtg_obizmn_obiekt_id.Index].Value);
					}
				}
				catch (Exception ex)
				{
					try
					{
						t.Rollback();
					}
					catch { }

					Cursor = Cursors.Default;
					App.OnError(this, "usuwania zmiennej", ex);
				}
			}
		}
		#endregion
		#endregion Process code

	}
}
