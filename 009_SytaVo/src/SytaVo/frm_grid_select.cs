/*
 * A user control that shows a read-only grid in a popup and lets the user commit one selected row
 * with Enter, a double-click or OK, or close it with Cancel. Show wraps the control in a
 * ToolStripDropDown kept in _tsdd, which OnSelectionCommit and the cancel button close.
 * ShowFilters builds one filter box per visible bound column above the grid, and any box change
 * rewrites the data source filter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo
{
	public partial class frm_grid_select : UserControl
	{
		/// <summary>
		/// Set only by Show; while null, commit and cancel close nothing.
		/// </summary>
		ToolStripDropDown _tsdd;
		SytaVo.Controls.GridFiltrTextBox[] _filters;
		bool _showFilters;

		public DataGridView Grid {get { return dtg_lista; }}

		public bool ShowFilters
		{
			get	{ return _showFilters; }
			set
			{
				if (_showFilters != value)
				{
					// Any change of the flag disposes the old boxes first, so turning filters back
					// on rebuilds them from the current columns.
					foreach (var filter in _filters)
						filter.Dispose();

					_filters = new Controls.GridFiltrTextBox[0];

					if (value)
					{
						// Filtering needs a binding list as the data source; setting true on any
						// other source throws before any box is added.
						if (!(dtg_lista.DataSource is System.ComponentModel.IBindingList))
							throw new Exception("Nieprawidłowy typ żródła danych. Przy filtrowaniu może zostać użyty tylko typ \"IBindingList\"");

						var firstVisibleIndex = -1;
						var lastVisibleIndex = -1;
						var visibleCount = 0;
						// The first pass counts visible bound columns and records the first and
						// last of them, so the edge boxes can be widened.
						foreach (DataGridViewColumn column in dtg_lista.Columns)
							if (column.Visible && !(string.IsNullOrEmpty(column.DataPropertyName)))
							{
								visibleCount++;
								if (firstVisibleIndex < 0)
									firstVisibleIndex = column.Index;
								lastVisibleIndex = column.Index;
							}

						_filters = new Controls.GridFiltrTextBox[visibleCount];
						visibleCount = 0;
						foreach (DataGridViewColumn column in dtg_lista.Columns)
							if (column.Visible && !(string.IsNullOrEmpty(column.DataPropertyName)))
							{
								var filtr = new Controls.GridFiltrTextBox();
								filtr.Name = "filtr_" + column.DataPropertyName;
								filtr.DataColumn = column.DataPropertyName;
								filtr.FilterChange += new EventHandler(dtg_lista_FilterChanged);

								// Boxes overlap their neighbours by one pixel; e.g. a column at x
								// 20, width 100, with the grid at left 1, gives Left 20 and Width
								// 101.
								var rec = dtg_lista.GetColumnDisplayRectangle(column.Index, true);
								filtr.Left = dtg_lista.Left + rec.Left - 1;
								filtr.Width = rec.Width + 1;
								if (column.Index == firstVisibleIndex)
								{
									filtr.Left -= 1;
									filtr.Width += 1;
								}
								if (column.Index == lastVisibleIndex)
									filtr.Width += 1;
								dtg_lista.Parent.Controls.Add(filtr);
								_filters[visibleCount] = filtr;
								visibleCount++;
							}
					}

					// The grid overlaps the filter row by a pixel and shrinks to stay 3 pixels
					// above the button panel.
					if(_filters.Length > 0)
						dtg_lista.Top = _filters[0].Bottom - 1;
					else	dtg_lista.Top = 0;
					dtg_lista.Height = this.Height - dtg_lista.Top - pan_buttons.Height - 3;

					_showFilters = value;
				}
			}
		}

		public frm_grid_select()
		{
			InitializeComponent();
			_filters = new Controls.GridFiltrTextBox[0];
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter commits only when exactly one row is selected; any other key goes to base
			// handling.
			if (keyData == Keys.Return && dtg_lista.SelectedRows.Count == 1)
			{
				OnSelectionCommit();
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}

		void dtg_lista_FilterChanged(object sender, EventArgs e)
		{
			try
			{
				// Only a source that supports IBindingListView gets filtered. Errors from building the filter are
				// swallowed, leaving the previous filter in place.
				var list = dtg_lista.DataSource as IBindingListView;
				if (list != null)
				{
					if (_filters != null && _filters.Length > 0)
						list.Filter = SytaVo.Controls.GridFiltrTextBox.ComputeFilter(_filters);
					else	list.Filter = "";
				}
			}
			catch { }
		}
		private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}

		private void dtg_lista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if(dtg_lista.SelectedRows.Count == 1)
				OnSelectionCommit();
		}

		#region Events

		public event CancelEventHandler SelectionCommit;

		protected void OnSelectionCommit()
		{
			if (this.SelectionCommit != null)
			{
				// A handler can set Cancel to keep the popup open; with no subscribers it closes
				// at once.
				var e = new CancelEventArgs();
				this.SelectionCommit(this, e);
				if (e.Cancel)
					return;
			}

			if (_tsdd != null)
				_tsdd.Close(ToolStripDropDownCloseReason.CloseCalled);
		}

		public void Show(Control c, Point point)
		{
			// Each call builds a new drop-down; the grid gets focus so Enter reaches it.
			_tsdd = new ToolStripDropDown();
			var tscc = new ToolStripControlHost(this);
			tscc.AutoSize = false;
			_tsdd.Items.Add(tscc);
			_tsdd.Show(c, point);
			dtg_lista.Focus();
		}

		private void btn_anuluj_Click(object sender, EventArgs e)
		{
			if (_tsdd != null)
				_tsdd.Close(ToolStripDropDownCloseReason.CloseCalled);
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			OnSelectionCommit();
		}
		#endregion
	}
}
