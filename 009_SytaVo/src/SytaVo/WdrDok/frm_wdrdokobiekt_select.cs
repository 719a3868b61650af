/*
 * Lists the rows of a given DataTable and returns the raport value of the row the user picks. A
 * pick comes from a double-click on a row or from SelectItemClick, which gives a handler only
 * while exactly one row is selected. wybierz stores the value, sets DialogResult to OK and closes
 * the form. The first show and each selection change call OnTopMenuItemsChanged, so menus can read
 * SelectItemClick again.
 */
using System;
using System.Data;
using SytaVo.Controls;
using SytaVo.SQL;
using System.Windows.Forms;

namespace SytaVo.WdrDok
{
	public partial class frm_wdrdokobiekt_select : FormList
	{
		#region Własności

		public string SelectedRaport
		{
			get
			{
				return _selectedRaport;
			}
		}

		public override EventHandler SelectItemClick
		{
			get
			{
				// The returned handler reads the selected row when it runs, not when it is
				// created.
				if (dtg_lista.SelectedRows.Count != 1)
					return null;
				else return (sender, e) => { wybierz(dtg_lista.SelectedRows[0]); };
			}
		}
		#endregion

		#region Zmienne
		private string _selectedRaport;
		#endregion

		#region Konstruktory

		public frm_wdrdokobiekt_select(DataTable tabela)
		{
			InitializeComponent();
			dtg_lista.AutoGenerateColumns = false;
			dtg_lista.DataSource = tabela;
		}
		#endregion

		#region Zdarzenia

		private void wybierz(DataGridViewRow row)
		{
			// The value comes from the hidden raport column, which is bound to the table's raport
			// field.
			_selectedRaport = (string)row.Cells[dtg_lista_raport.Index].Value;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion

		private void frm_wdrdokobiekt_select_Shown(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				// A right-click selects the row under the pointer, or clears the selection on
				// empty space, before the context menu opens.
				DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
				dtg_lista.ClearSelection();
				if (hit.RowIndex >= 0)
					dtg_lista.Rows[hit.RowIndex].Selected = true;
				ShowContextMenu(dtg_lista, e.Location);
			}
		}

		private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
			if (hit.RowIndex >= 0)
			{
				dtg_lista.ClearSelection();
				dtg_lista.Rows[hit.RowIndex].Selected = true;
				if(SelectItemClick!=null)
					SelectItemClick(this,e);
			}
		}

		private void dtg_lista_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}
	}
}
