/*
 * Handles the country list. It opens an edit window for a new or existing country, deletes after
 * confirmation inside a SQL transaction, builds a grid filter from two text fields and two
 * tri-state checkboxes, and reloads rows from SQL. Edit and delete both end by calling
 * dtg_lista_kraj_load with the affected id, which takes the single-record branch instead of
 * rebinding the whole grid. While the edit window is open this form is disabled, and the close
 * handler enables it again.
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
		private void Edytuj_kraj(DataGridViewRow row)
		{
			// Runs when the edit window closes. It always re-enables this form. Only if this form
			// still exists and the editor returned OK does it reload, using the editor's Kraj_id
			// rather than the local kraj_id.
			FormClosedEventHandler frmClosed =
				delegate(object sender, FormClosedEventArgs args)
				{

					Enabled = true;
					//sprawdzenie czy został ustawiony DialogResult ?
					if (!IsDisposed && (sender as frm_kraj_edit) != null && (sender as frm_kraj_edit).DialogResult == DialogResult.OK)
					{
						dtg_lista_kraj_load((sender as frm_kraj_edit).Kraj_id);
					}
				};

			// A null row means a new country, so the editor is opened with id 0.
			long kraj_id = 0;
			if (row != null)
				kraj_id = (long)row.Cells[dtg_lista_kraj_id.Index].Value;

			var Okno = ((MdiParent as frm__okno_glowne).Show_frm_kraj_edit(kraj_id));
			Okno.FormClosed -= frmClosed;
			Okno.FormClosed += frmClosed;
			// The form is disabled only after the close handler is attached, because that handler
			// is what enables it again.
			Enabled = false;
		}

		
		private void usun_kraj(DataGridViewRow row)
		{
			if (MessageBox.Show("Czy usunąć kraj " + row.Cells[dtg_kraj_nazwa.Index].Value + " ? ", "Usuń",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					SqlTransaction trans = null;
					try
					{
						// The procedure returns ret and msg by reference. A non-empty msg is
						// always shown, with an error icon when ret is below -100. ret alone
						// decides the outcome: -101 rolls back, while -100 or 0 commits.
						short ret = 0;
						string msg = "";
						trans = App.SQLConnection.BeginTransaction();
						SytaVo.SQL.Kraj.pKraj_del(
							App.SQLConnection, trans,
							(long)row.Cells[dtg_lista_kraj_id.Index].Value,
							(string)row.Cells[dtg_kraj_symbol.Index].Value,
							PS_Usr.UsrId, PS_Usr.Nazwa,
							 ref ret, ref msg);
						if(!string.IsNullOrEmpty(msg))
							MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, ret < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
						else if(ret < -100)
							MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (ret < -100) trans.Rollback();
						//zatwierdzenie transakcji
						else trans.Commit();
					}
					catch (Exception ex)
					{
						// A failing rollback is ignored so that the original exception is the one
						// reported.
						if (trans != null) { try { trans.Rollback(); } catch { } }
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + ex.Message + "]", 
							this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					// Runs after both success and failure. Because the id is nonzero, the loader
					// takes its single-record branch.
					dtg_lista_kraj_load((long)row.Cells[dtg_lista_kraj_id.Index].Value);
				}
		}

		
		private void filtr_kraj_FilterChange(object sender, EventArgs e)
		{
			// Text filter changes reuse the checkbox handler, which never reads its EventArgs.
			kraj_filtr_Changed(sender, null);
		}

		private void kraj_filtr_Changed(object sender, EventArgs e)
		{
			try
			{
				string filtr = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(new SytaVo.Controls.IGridFiltrControl[] { filtr_kraj_symbol, filtr_kraj_nazwa });

				// Every part gets a leading " AND ", and the first five characters are stripped at
				// the end. Example: text filter X plus a checked active box gives " AND X AND
				// col=1", which becomes "X AND col=1".
				if (!string.IsNullOrEmpty(filtr)) filtr = " AND " + filtr;

				// Indeterminate adds no condition. Checked compares the bound column with 1 and
				// unchecked with 0, so the column must hold numeric or bit values.
				if (filtr_chb_aktywny.CheckState != CheckState.Indeterminate)
					filtr += " AND " + dtg_lista_aktywny.DataPropertyName +
							 "=" + (filtr_chb_aktywny.CheckState == CheckState.Checked ? 1 : 0);

				if (filtr_chb_czy_ue.CheckState != CheckState.Indeterminate)
					filtr += " AND " + dtg_lista_czy_ue.DataPropertyName +
							"=" + (filtr_chb_czy_ue.CheckState == CheckState.Checked ? 1 : 0);

				if (!string.IsNullOrEmpty(filtr)) filtr = filtr.Remove(0, 5);
				(dtg_lista_kraj.DataSource as BindingSource).Filter = filtr;
			}
			catch { }
		}

		/// <summary>
		/// Listowanie tabeli
		/// </summary>
		private void dtg_lista_kraj_load(long kraj_id)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				//wczytanie z sql
				DataTable tb = SytaVo.SQL.Kraj.pKraj_lst(App.SQLConnection, null, kraj_id, "");

				// Id 0 rebinds the grid to the full list. Any other id keeps the binding and
				// passes the single-record table to AppUtils.
				if (kraj_id == 0)
					dtg_lista_kraj.DataSource = new BindingSource(tb, null);
				else //zabezpieczenie przed usuniętym dokumentem
					AppUtils.AddDellDataRowToDataGridView(dtg_lista_kraj, dtg_lista_kraj_id, kraj_id, tb,true);
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Obsluga kliku
		/// </summary>
		private void dtg_lista_kraj_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				var rowHit = dtg_lista_kraj.HitTest(e.X, e.Y);
				if (rowHit.RowIndex >= 0)
				{
					dtg_lista_kraj.ClearSelection();
					dtg_lista_kraj.Rows[rowHit.RowIndex].Selected = true;
				}
				// Here the menu is built by ShowContextMenu instead of being assembled inline as
				// in the cash list.
				ShowContextMenu(dtg_lista_kraj, e.Location);
			}
		}

		/// <summary>
		/// Obsluga Double kliku
		/// </summary>
		private void dtg_lista_kraj_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			var rowHit = dtg_lista_kraj.HitTest(e.X, e.Y);
			if (rowHit.RowIndex >= 0)
			{
				dtg_lista_kraj.ClearSelection();
				dtg_lista_kraj.Rows[rowHit.RowIndex].Selected = true;
				if (EditItemClick != null)
					EditItemClick(this, e);
			}
		}


		/// <summary>
		/// Obsluga  zmiany zaznaczenia
		/// </summary>
		private void dtg_lista_kraj_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_lista_kraj_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Passes the index of the dtg_lista_aktywny column as an extra argument to the shared
			// painter; the cash grid's call passes none.
			VisualSettings.ExtendedGridRowPrePaint(sender, e, dtg_lista_aktywny.Index);
		}
	}
}
