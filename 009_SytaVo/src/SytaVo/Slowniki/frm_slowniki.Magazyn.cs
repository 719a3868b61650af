/*
 * Manages the warehouse list and the storage places assigned to each warehouse. For the one
 * selected warehouse, folder_zmiana fills two grids: the places already assigned and the places
 * still available. Dragging a row between those grids rebuilds the full assigned list, saves it
 * through SQL in one transaction, and then reloads both grids. Edit and delete work as in the
 * other dictionaries: this form is disabled while the editor is open, and the affected record is
 * reloaded by id afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using System.Data.SqlClient;

namespace SytaVo.Slowniki
{
	public partial class frm_slowniki : SytaVo.Controls.FormList
	{

		private void dtg_magazyn_edit(DataGridViewRow row)
		{
			// On close this re-enables the form. Only when the editor returned OK and this form is
			// not disposed does it reload the row for the editor's Magazyn_id.
			FormClosedEventHandler frmClosed =
				delegate(object sender, FormClosedEventArgs args)
				{

					Enabled = true;
					//sprawdzenie czy został ustawiony DialogResult ?
					if (!IsDisposed && (sender as frm_magazyn_edit) != null && (sender as frm_magazyn_edit).DialogResult == DialogResult.OK)
					{
						dtg_magazyn_load((sender as frm_magazyn_edit).Magazyn_id);
					}
				};

			// A null row opens the editor for a new warehouse with id 0.
			long magazyn_id = 0;
			if (row != null)
				magazyn_id = (long)row.Cells[dtg_magazyn_magazyn_id.Index].Value;

			var Okno = ((MdiParent as frm__okno_glowne).Show_frm_magazyn_edit(magazyn_id));
			Okno.FormClosed -= frmClosed;
			Okno.FormClosed += frmClosed;
			Enabled = false;
		}
		private void dtg_magazyn_del(DataGridViewRow row)
		{
			// The delete runs only on Yes; the prompt shows the row's name cell.
			if (MessageBox.Show("Czy usunąć magazyn " + row.Cells[dtg_magazyn_nazwa.Index].Value + " ? ", "Usuń",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						SqlTransaction trans = null;
						try
						{
							short ret = 0;
							string msg = "";
							// Only the user name is passed to this procedure, while the country
							// delete also passes the user id.
							trans = App.SQLConnection.BeginTransaction();
							SytaVo.SQL.Magazyn.pMagazyn_del(
								App.SQLConnection, trans,
								(long)row.Cells[dtg_magazyn_magazyn_id.Index].Value,
								(string)row.Cells[dtg_magazyn_symbol.Index].Value,
								PS_Usr.Nazwa,
								 ref ret, ref msg);
							if(!string.IsNullOrEmpty(msg))
								MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, ret < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
							else if(ret < -100)
								MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							// Only a ret below -100 rolls back, so exactly -100 commits here. The
							// drag-drop save below treats -100 as a failure.
							if (ret < -100) trans.Rollback();
							//zatwierdzenie transakcji
							else trans.Commit();
						}
						catch (Exception ex)
						{
							if (trans != null) { try { trans.Rollback(); } catch { } }
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + ex.Message + "]", 
								this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						// Reloads the record by id whether the delete succeeded, was refused or
						// threw.
						dtg_magazyn_load((long)row.Cells[dtg_magazyn_magazyn_id.Index].Value);
			}
		}

		private void dtg_magazyn_FilterChange(object sender, EventArgs e)
		{
			try
			{
			string filtr = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(
				new SytaVo.Controls.IGridFiltrControl[] { filtr_magazyn_symbol, filtr_magazyn_nazwa, filtr_magazyn_konto});

			// The " AND " prefix is added and then removed straight away, so the filter is applied
			// exactly as ComputeFilter returned it.
			if (!string.IsNullOrEmpty(filtr)) filtr = " AND " + filtr;

			if (!string.IsNullOrEmpty(filtr)) filtr = filtr.Remove(0, 5);
				(dtg_magazyn.DataSource as BindingSource).Filter = filtr;
			}
			catch { }
		}

		/// <summary>
		/// Listowanie tabeli
		/// </summary>
		private void dtg_magazyn_load(long magazyn_id)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				//wczytanie z sql
				DataTable tb = SytaVo.SQL.Magazyn.pMagazyn_lst(
						App.SQLConnection, magazyn_id);

				// Id 0 rebinds the whole grid; a nonzero id hands the single-record table to
				// AppUtils and keeps the binding.
				if (magazyn_id == 0)
					dtg_magazyn.DataSource = new BindingSource(tb, null);
				else //zabezpieczenie przed usuniętym dokumentem
					AppUtils.AddDellDataRowToDataGridView(dtg_magazyn, dtg_magazyn_magazyn_id, magazyn_id, tb,true);
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				// Errors are reported through App.OnError with a description of the action, not
				// through a local message box.
				App.OnError(this, "pobierania magazynów", ex);
			}
		}

		/// <summary>
		/// Obsluga kliku
		/// </summary>
		private void dtg_magazyn_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				var rowHit = dtg_magazyn.HitTest(e.X, e.Y);
				if (rowHit.RowIndex >= 0)
				{
					dtg_magazyn.ClearSelection();
					dtg_magazyn.Rows[rowHit.RowIndex].Selected = true;
				}
				ShowContextMenu(dtg_magazyn, e.Location);
			}
		}

		/// <summary>
		/// Obsluga Double kliku
		/// </summary>
		private void dtg_magazyn_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			var rowHit = dtg_magazyn.HitTest(e.X, e.Y);
			if (rowHit.RowIndex >= 0)
			{
				dtg_magazyn.ClearSelection();
				dtg_magazyn.Rows[rowHit.RowIndex].Selected = true;
				if (EditItemClick != null)
					EditItemClick(this, e);
			}
		}

		/// <summary>
		/// Obsluga  zmiany zaznaczenia
		/// </summary>
		private void dtg_magazyn_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
			// The two assignment grids are refreshed only when exactly one warehouse is selected.
			// With none or several selected, they keep their previous contents.
			if (dtg_magazyn.SelectedRows.Count == 1)
			{
				long magazyn_id = (long)dtg_magazyn.SelectedRows[0].Cells[dtg_magazyn_magazyn_id.Index].Value;
				folder_zmiana();
			}
		}

		private void dtg_magazyn_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e, dtg_lista_aktywny.Index);
		}

		public void folder_zmiana()
		{
			try
			{
				if (dtg_magazyn.SelectedRows.Count == 1)
				{
					// The returned DataSet must hold the assigned places in table 0 and the
					// available ones in table 1, because each table is bound to its grid by
					// position.
					var ds = SytaVo.SQL.Magazyn.pMagazynMSkl_lst(App.SQLConnection,
						(long)dtg_magazyn.SelectedRows[0].Cells[dtg_magazyn_magazyn_id.Index].Value);
					dtg_magazyn_wybrane.DataSource = new BindingSource(ds.Tables[0], null);
					dtg_magazyn_dowyboru.DataSource = new BindingSource(ds.Tables[1], null);
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region dtg_magazyn_wybrane
		/// <summary>
		/// Przeciaganie drag_n_drop - MouseDown
		/// </summary>
		private void dtg_magazyn_wybrane_MouseDown(object sender, MouseEventArgs e)
		{
			DataGridView dtg = sender as DataGridView;
			if (dtg == null) return;
			// Any single left click on a row both selects it and starts a drag. The payload
			// carries this form, the source grid and the row's column 0 value stored under
			// miejsce_def_id.
			if (e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				var rowHit = dtg.HitTest(e.X, e.Y);
				if (rowHit.RowIndex >= 0)
				{
					dtg.ClearSelection();
					dtg.Rows[rowHit.RowIndex].Selected = true;


					ZenriBex.RalberiaGridDragDropData d = new ZenriBex.RalberiaGridDragDropData(this, dtg);
					// Column 0 of both grids is taken as the storage place id, and DragDrop later
					// casts it to long.
					d["miejsce_def_id"] = dtg[0, rowHit.RowIndex].Value;
					//drag & drop
					dtg.DoDragDrop(d, DragDropEffects.Move);
				}
			}
		}

		/// <summary>
		/// drag_n_drop DragDrop
		/// </summary>
		private void dtg_magazyn_wybrane_DragDrop(object sender, DragEventArgs e)
		{
			// Only payloads of this drag type are accepted, and dropping a row back onto its own
			// grid does nothing.
			if (!(sender is DataGridView) || !e.Data.GetDataPresent(typeof(ZenriBex.RalberiaGridDragDropData))) return;

			ZenriBex.RalberiaGridDragDropData data = (ZenriBex.RalberiaGridDragDropData)e.Data.GetData(typeof(ZenriBex.RalberiaGridDragDropData));
			if (data.Grid == sender) return;

			// The target warehouse is the selected row of the top grid, so a warehouse must be
			// selected before dropping.
			long magazyn_id = (long)dtg_magazyn.SelectedRows[0].Cells[dtg_magazyn_magazyn_id.Index].Value;

			SytaVo.SQL.Typy.DDane dane = new SytaVo.SQL.Typy.DDane();
			// The new assignment list always starts from every row currently in the assigned grid,
			// whichever grid the drag came from.
			foreach (System.Windows.Forms.DataGridViewRow row in dtg_magazyn_wybrane.Rows)
				dane.Add(new SytaVo.SQL.Typy.DDane.Poz((long)row.Cells[dtg_magazyn_wybrane_miejsce_def_id.Index].Value, ""));

			// A drag from the assigned grid means unassign. Every entry with that id is removed,
			// and the index advances only when nothing was removed, so the entry that shifts into
			// place is not skipped. Example: ids 3,5,3 with 3 dragged out leave 5. A drag from the
			// other grid appends the id.
			if (data.Grid == dtg_magazyn_wybrane)
			{
				for (int i = 0; i < dane.Count; )
				{
					if (dane[i].Dane_id == (long)(data["miejsce_def_id"])) dane.RemoveAt(i);
					else i++;
				}
			}
			else
				dane.Add(new SytaVo.SQL.Typy.DDane.Poz((long)(data["miejsce_def_id"]), ""));

			SqlTransaction transaction = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				transaction = App.SQLConnection.BeginTransaction();
				string message = "";
				// Starts at -255 so that a result the procedure never sets counts as a failure.
				short result = (short)-255;
				SytaVo.SQL.Magazyn.pMagazynMSkl(App.SQLConnection, transaction, magazyn_id, dane,
					ref result, ref message);

				// Here -100 already counts as a failure and rolls back, unlike the delete methods,
				// which roll back only below -100.
				if (result <= -100)
				{
					transaction.Rollback();
					Cursor = Cursors.Default;
					if (string.IsNullOrEmpty(message))
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu wybranych !", "Błąd",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);

				}
				else
				{
					transaction.Commit();
					Cursor = Cursors.Default;

					if (!string.IsNullOrEmpty(message))
						MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				try
				{
					// A failing rollback is ignored so that the original error is the one shown.
					transaction.Rollback();
				}
				catch { }
				Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu !\n[" + ex.Message + "]", "Błąd",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Runs whatever the outcome, so both grids show what the database now holds.
			folder_zmiana();

		}

		/// <summary>
		/// drag_n_drop DragEnter
		/// </summary>
		private void dtg_magazyn_wybrane_DragEnter(object sender, DragEventArgs e)
		{
			if (!(sender is DataGridView)) return;
			// The Move effect is allowed only for this payload type; any other drag gets None.
			if (e.Data.GetDataPresent(typeof(ZenriBex.RalberiaGridDragDropData)))
				e.Effect = DragDropEffects.Move;
			else
				e.Effect = DragDropEffects.None;
		}

		private void dtg_magazyn_wybrane_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}
		#endregion

	}
}
