/*
 * Offers a list of tax offices to pick from, shown in a two-column grid of symbol and name with a
 * filter box over each column. The constructor hides the headers, moves the grid under the filter
 * row, widens the form to 600 and makes the name filter active. Changes in either box rebuild the
 * BindingSource filter from both boxes, and dtg_lista_SetfilterWidth aligns the boxes with their
 * columns. GetData loads the list, Parse maps a DataTable to UrzadSkarbowy objects, and
 * uskarbowy_id is the id column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Pojazdy;
using SytaVo.Classes;

namespace SytaVo.Forms
{
    public partial class frm_uskarbowy_select : frm_uskarbowy_select_
    {

        public frm_uskarbowy_select()
        {
            InitializeComponent();

            this.dtg_lista.ColumnHeadersVisible = false;
            this.dtg_lista.Top += filtr_symbol.Height;
            this.dtg_lista.Height -= filtr_symbol.Height;
            this.Kolumny.Add(dtg_lista_symbol);
            this.Kolumny.Add(dtg_lista_nazwa);

            this.Width = 600;
            // Makes the name filter the active control, so typing goes to the name column first.
            filtr_nazwa.Select();

        }



        public override string ColumnIdDataPropertyName
        {
            get { return "uskarbowy_id"; }
        }

        public override List<UrzadSkarbowy> Parse(DataTable reader)
        {
            return UrzadSkarbowy.Parse(reader);
        }

        public override void dtg_lista_FilterChange(object sender, EventArgs e)
        {
            try
            {

                // A leading " AND" is cut off so the combined expression does not start with a
                // bare conjunction; any failure is discarded, and the base handler still runs
                // afterwards.
                string _filter = GridFiltrTextBox.ComputeFilter(new IGridFiltrControl[] { filtr_symbol, filtr_nazwa });
                if (_filter.StartsWith(" AND")) _filter = _filter.Remove(0, 4);

                ((BindingSource)this.dtg_lista.DataSource).Filter = _filter;


            }
            catch
            {

            }
            base.dtg_lista_FilterChange(sender, e);
        }

        public override void dtg_lista_SetfilterWidth()
        {
            base.dtg_lista_SetfilterWidth();

            for (int i = 0; i < dtg_lista.Columns.Count; i++)
            {
                Rectangle rect = dtg_lista.GetColumnDisplayRectangle(i, false);

                // A box's Left is the column's left edge within the grid plus the grid's Left,
                // less 1; e.g. grid Left 4 and a column at 0 that is 50 wide give a box at 3 that
                // is 52 wide.
                if (i == dtg_lista_symbol.Index)
                {
                    filtr_symbol.Left = dtg_lista.Left + rect.Left - 1;
                    filtr_symbol.Width = rect.Width + 2;
                }
                else if (i == dtg_lista_nazwa.Index)
                {
                    filtr_nazwa.Left = dtg_lista.Left + rect.Left - 1;
                    filtr_nazwa.Width = rect.Width+1;
                }

            }
        }



        public override object GetData()
        {
            return USkarbowy.pUSkarbowy_lst(App.SQLConnection, null, 0);
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_symbol;
    }
}
