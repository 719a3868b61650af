/*
 * Manages storage place definitions. It covers the list grid with edit, delete, name filter and
 * reload, plus the tree trv_mskl, which is reloaded for the definition selected in the grid.
 * trv_mskl_edit opens a window for a single tree position; on OK it reloads the tree and reselects
 * the edited node. Every edit window disables this form until it closes.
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

		private void dtg_mskl_edit(DataGridViewRow row)
		{
			FormClosedEventHandler frmClosed =
				delegate(object sender, FormClosedEventArgs args)
				{

					// Re-enables the form. Only on OK, and only if this form still exists, does it
					// reload the editor's Miejsce_def_id.
					Enabled = true;
					//sprawdzenie czy został ustawiony DialogResult ?
					if (!IsDisposed && (sender as frm_mskl_edit) != null && (sender as frm_mskl_edit).DialogResult == DialogResult.OK)
					{
						dtg_mskl_load((sender as frm_mskl_edit).Miejsce_def_id);
					}
				};

			// A null row opens the editor for a new definition with id 0.
			long miejsce_def_id = 0;
			if (row != null)
				miejsce_def_id = (long)row.Cells[dtg_mskl_miejsce_def_id.Index].Value;

			var Okno = ((MdiParent as frm__okno_glowne).Show_frm_mskl_edit(miejsce_def_id));
			Okno.FormClosed -= frmClosed;
			Okno.FormClosed += frmClosed;
			Enabled = false;
		}
		private void dtg_mskl_del(DataGridViewRow row)
		{
			if (MessageBox.Show("Czy usunąć miejsce składowania " + row.Cells[dtg_mskl_nazwa.Index].Value + " ? ", "Usuń",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						SqlTransaction trans = null;
						try
						{
							short ret = 0;
							string msg = "";
							trans = App.SQLConnection.BeginTransaction();
							// The name cell is sent as the second argument, in the position where
							// the country and warehouse deletes send the symbol.
							SytaVo.SQL.MSkl.pMagazynMSklDef_del(
								App.SQLConnection, trans,
								(long)row.Cells[dtg_mskl_miejsce_def_id.Index].Value,
								(string)row.Cells[dtg_mskl_nazwa.Index].Value,
								PS_Usr.Nazwa,
								 ref ret, ref msg);
							if(!string.IsNullOrEmpty(msg))
								MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, ret < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
							else if(ret < -100)
								MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
							// Rolls back only when ret is below -100. A non-empty msg has already
							// been shown by this point, with an error icon only in the rollback
							// case.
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

						// Reloads the deleted or kept definition by id through the single-record
						// branch of the loader.
						dtg_mskl_load((long)row.Cells[dtg_mskl_miejsce_def_id.Index].Value);
			}
		}

		private void dtg_mskl_FilterChange(object sender, EventArgs e)
		{
			try
			{
				// Only the name field filters this grid; the " AND " prefix is added and stripped
				// again, leaving the filter unchanged.
				string filtr = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(
					new SytaVo.Controls.IGridFiltrControl[] { filtr_mskl_nazwa});

				if (!string.IsNullOrEmpty(filtr)) filtr = " AND " + filtr;

			if (!string.IsNullOrEmpty(filtr)) filtr = filtr.Remove(0, 5);
				(dtg_mskl.DataSource as BindingSource).Filter = filtr;
			}
			catch { }
		}

		/// <summary>
		/// Listowanie tabeli
		/// </summary>
		private void dtg_mskl_load(long miejsce_def_id)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				//wczytanie z sql
				DataTable tb = SytaVo.SQL.MSkl.pMagazynMSklDef_lst(
						App.SQLConnection, miejsce_def_id);

				// Id 0 rebinds the grid to the full list; any other id keeps the binding and
				// passes the fetched table to AppUtils.
				if (miejsce_def_id == 0)
					dtg_mskl.DataSource = new BindingSource(tb, null);
				else //zabezpieczenie przed usuniętym dokumentem
					AppUtils.AddDellDataRowToDataGridView(dtg_mskl, dtg_mskl_miejsce_def_id, miejsce_def_id, tb,true);
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				// Load failures go through App.OnError with a description of the action.
				App.OnError(this, "pobierania miejsc składowania", ex);
			}
		}

		/// <summary>
		/// Obsluga kliku
		/// </summary>
		private void dtg_mskl_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				var rowHit = dtg_mskl.HitTest(e.X, e.Y);
				if (rowHit.RowIndex >= 0)
				{
					dtg_mskl.ClearSelection();
					dtg_mskl.Rows[rowHit.RowIndex].Selected = true;
				}
				ShowContextMenu(dtg_mskl, e.Location);
			}
		}

		/// <summary>
		/// Obsluga Double kliku
		/// </summary>
		private void dtg_mskl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			var rowHit = dtg_mskl.HitTest(e.X, e.Y);
			if (rowHit.RowIndex >= 0)
			{
				dtg_mskl.ClearSelection();
				dtg_mskl.Rows[rowHit.RowIndex].Selected = true;
				if (EditItemClick != null)
					EditItemClick(this, e);
			}
		}

		/// <summary>
		/// Obsluga  zmiany zaznaczenia
		/// </summary>
		private void dtg_mskl_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
			// When no single row is selected, the tree is loaded with id 0.
			long miejsce_def_id = 0;
			if (dtg_mskl.SelectedRows.Count == 1)
				miejsce_def_id = (long)dtg_mskl.SelectedRows[0].Cells[dtg_mskl_miejsce_def_id.Index].Value;
			trv_mskl_load(miejsce_def_id, 0);
		}

		private void dtg_mskl_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}

		private void trv_mskl_edit( long magazyn_id, long miejsce_id, long miejsce_id_nad)
		{
			FormClosedEventHandler frmClosed =
				delegate(object sender, FormClosedEventArgs args)
				{
					// Reloads the tree for the editor's Miejsce_def_id and only then sets
					// SelectedValue to its Miejsce_id, so the selection is made on the freshly
					// loaded tree.
					Enabled = true;
					//sprawdzenie czy został ustawiony DialogResult ?
					if (!IsDisposed && (sender as frm_magazyn_mskl_edit) != null && (sender as frm_magazyn_mskl_edit).DialogResult == DialogResult.OK)
					{
						trv_mskl_load((sender as frm_magazyn_mskl_edit).Miejsce_def_id, 0);
						trv_mskl.SelectedValue = (sender as frm_magazyn_mskl_edit).Miejsce_id;
					}
				};

			// Unlike the grid editors, this window is constructed here and shown through
			// App.OknoGlowne.ShowMdiChildForm with this form as the second argument.
			frm_magazyn_mskl_edit Okno = App.OknoGlowne.ShowMdiChildForm<frm_magazyn_mskl_edit>(new frm_magazyn_mskl_edit(magazyn_id, miejsce_id, miejsce_id_nad), this);
			Okno.FormClosed -= frmClosed;
			Okno.FormClosed += frmClosed;
			// The form stays disabled until the close handler above runs.
			Enabled = false;
		}
	}
}
