/*
 * Offers a list of vehicles to pick from, shown in a five-column grid with a text filter box over
 * each column. The constructor hides the headers, moves the grid down under the filter row and
 * widens the form to 600. Any filter box change runs dtg_lista_FilterChange, which joins all five
 * boxes into one BindingSource filter. dtg_lista_SetfilterWidth keeps each box aligned with its
 * column. GetData loads the rows, limited by CzyPrzyczepa, Parse maps a DataTable to Pojazd
 * objects, and pojazd_id is the id column.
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
    public partial class frm_pojazd_select : frm_pojazd_select_
    {

        /// <summary>
        /// Passed unchanged to the vehicle query in GetData, and a null value is forwarded as well.
        /// </summary>
        public bool? CzyPrzyczepa { get; set; }

        public frm_pojazd_select()
        {
            InitializeComponent();

            this.dtg_lista.ColumnHeadersVisible = false;
            this.dtg_lista.Top += filtr_numer.Height;
            this.dtg_lista.Height -= filtr_numer.Height;
            this.Kolumny.Add(dtg_lista_numer);
            this.Kolumny.Add(dtg_lista_marka);
            this.Kolumny.Add(dtg_lista_wlasnosc);
            this.Kolumny.Add(dtg_lista_komorka);
            this.Kolumny.Add(dtg_lista_dysponent);

            this.Width = 600;
        }



        public override string ColumnIdDataPropertyName
        {
            get { return "pojazd_id"; }
        }

        public override List<Pojazd> Parse(DataTable reader)
        {
            return Pojazd.Parse(reader);
        }

        public override void dtg_lista_FilterChange(object sender, EventArgs e)
        {
            // Any exception here, such as a failed cast when DataSource is not a BindingSource or
            // an expression the filter rejects, is discarded, and the base handler below still
            // runs.
            try
            {
                // Builds one expression from all five boxes; a leading " AND" is cut off so the
                // expression does not start with a bare conjunction.
                string _filter = GridFiltrTextBox.ComputeFilter(new IGridFiltrControl[] { filtr_numer, filtr_marka, filtr_wlasnosc, filtr_komorka,filtr_dysponent });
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
                // With cutOverflow false the whole column rectangle is returned even when the
                // column is partly scrolled out of view. A column that is not displayed yields an
                // empty rectangle, which puts its box at the grid's Left minus 1.
                Rectangle rect = dtg_lista.GetColumnDisplayRectangle(i, false);

                if (i == dtg_lista_numer.Index)
                {
                    filtr_numer.Left = dtg_lista.Left + rect.Left - 1;
                    filtr_numer.Width = rect.Width + 2;
                }
                else if (i == dtg_lista_marka.Index)
                {
                    filtr_marka.Left = dtg_lista.Left + rect.Left - 1;
                    filtr_marka.Width = rect.Width + 1;
                }
                else if (i == dtg_lista_wlasnosc.Index)
                {
                    filtr_wlasnosc.Left = dtg_lista.Left+rect.Left - 1;
                    filtr_wlasnosc.Width = rect.Width + 1;
                }
                else if (i == dtg_lista_komorka.Index)
                {
                    filtr_komorka.Left = dtg_lista.Left+rect.Left - 1;
                    filtr_komorka.Width = rect.Width + 1;
                }
                else if (i == dtg_lista_dysponent.Index)
                {
                    filtr_dysponent.Left = dtg_lista.Left + rect.Left - 1;
                    filtr_dysponent.Width = rect.Width + 1;
                }
            }
        }



        public override object GetData()
        {
            // The 0 and the null are fixed arguments; only CzyPrzyczepa changes between calls.
            return Sam.pSamPojazdWybor(App.SQLConnection, null, 0, this.CzyPrzyczepa);
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_numer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_marka;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wlasnosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_komorka;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dysponent;
        private SytaVo.Controls.GridFiltrTextBox filtr_numer;
        private SytaVo.Controls.GridFiltrTextBox filtr_komorka;
        private SytaVo.Controls.GridFiltrTextBox filtr_wlasnosc;
        private GridFiltrTextBox filtr_dysponent;
        private GridFiltrTextBox filtr_marka;
    }
}
