/*
 * Drives the cash-register list on the dictionary form. The three filter controls are combined
 * into one grid filter, and the list is reloaded from SQL: the full list for id 0, or a
 * single-record refresh for any other id. A click selects the clicked row before building a
 * context menu or firing the edit handler. Selection changes and row painting go to shared form
 * and visual helpers.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Data.SqlClient;

namespace SytaVo.Slowniki
{
	public partial class frm_slowniki : SytaVo.Controls.FormList
	{
		/// <summary>
		/// Combines the symbol, name and account filter controls into one BindingSource filter. Any
		/// exception is swallowed, including a grid that is not yet bound to a BindingSource, so
		/// the previous filter stays in place.
		/// </summary>
		private void filtr_kasa_FilterChange(object sender, EventArgs e)
		{
			try
			{
				(dtg_lista_kasa.DataSource as BindingSource).Filter
					= SytaVo.Controls.GridFiltrTextBox.ComputeFilter(new SytaVo.Controls.IGridFiltrControl[] {filtr_kasa_symbol, filtr_kasa_nazwa, filtr_kasa_konto});
			}
			catch { }
		}

		/// <summary>
		/// Listowanie tabeli
		/// </summary>
		private void dtg_lista_kasa_load(long kasa_id)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				//wczytanie z sql
				DataTable tb = SytaVo.SQL.Kasa.pKasa_lst(App.SQLConnection, kasa_id);

				// Only id 0 replaces the grid's binding with a new BindingSource. A nonzero id
				// keeps the existing binding and hands the fetched table, the grid and its id
				// column to AppUtils.
				if (kasa_id == 0)
					dtg_lista_kasa.DataSource = new BindingSource(tb, null);
				else //zabezpieczenie przed usuniętym dokumentem
					AppUtils.AddDellDataRowToDataGridView(dtg_lista_kasa, dtg_lista_kasa_id, kasa_id, tb,true);
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				// The cursor is reset in both paths because no finally block resets it.
				Cursor = Cursors.Default;
				MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", "Pobieranie danych",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Obsluga kliku
		/// </summary>
		private void dtg_lista_kasa_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				var rowHit = dtg_lista_kasa.HitTest(e.X, e.Y);
				if (rowHit.RowIndex >= 0)
				{
					dtg_lista_kasa.ClearSelection();
					dtg_lista_kasa.Rows[rowHit.RowIndex].Selected = true;
				}

				// A new menu is built on every right click and holds only the actions whose
				// handlers are attached. With no handlers attached, an empty menu is shown.
				var cms = new ContextMenuStrip();

				if (AddItemClick != null) cms.Items.Add("Dodaj", SytaVo.Controls.Images.Create, AddItemClick);
				if (EditItemClick != null) cms.Items.Add("Edytuj", SytaVo.Controls.Images.Edit, EditItemClick);
				if (DellItemClick != null) cms.Items.Add("Usuń", SytaVo.Controls.Images.Del, DellItemClick);
				if (SelectItemClick != null) cms.Items.Add("Wybierz", SytaVo.Controls.Images.Select, SelectItemClick);

				cms.Show(dtg_lista_kasa, e.Location);
			}
		}

		/// <summary>
		/// Obsluga Double kliku
		/// </summary>
		private void dtg_lista_kasa_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			var rowHit = dtg_lista_kasa.HitTest(e.X, e.Y);
			if (rowHit.RowIndex >= 0)
			{
				dtg_lista_kasa.ClearSelection();
				dtg_lista_kasa.Rows[rowHit.RowIndex].Selected = true;
				if (EditItemClick != null)
					EditItemClick(this, e);
			}
		}

		/// <summary>
		/// Obsluga  zmiany zaznaczenia
		/// </summary>
		private void dtg_lista_kasa_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_lista_kasa_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}
	}
}
