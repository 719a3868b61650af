/*
 * Offers a list of dictionary entries to pick from, loaded for one document and parent object and
 * shown in a two-column grid with a text filter box over each column. The constructor hides the
 * grid headers and moves the grid down so the filter boxes take their place.
 * dtg_lista_SetfilterWidth keeps each box lined up with its column. GetData queries for the rows,
 * Parse maps a DataTable to MetrykaSlownik objects, and slownik_uid is the column used as the row
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Dok;
using SytaVo.Classes;

namespace SytaVo.Forms
{
    public partial class frm_metryka_select : frm_metryka_select_
    {
        /// <summary>
        /// Read by GetData as query arguments together with DokNag_id; if left unset, their default
        /// values are sent.
        /// </summary>
        public Obiekt ObiektNad { get; set; }
        public long DokNag_id { get; set; }
        public frm_metryka_select()
        {
            InitializeComponent();

            dtg_lista.ColumnHeadersVisible = false;
            // Shift the grid down by one filter-box height and shrink it by the same amount, so
            // its bottom edge stays put and the filter row fits above it.
            dtg_lista.Top += filtr_nazwa.Height;
            dtg_lista.Height -= filtr_nazwa.Height;
            Kolumny.Add(dtg_lista_slownik);
            Kolumny.Add(dtg_lista_nazwa);
        }

        public override System.Collections.Generic.List<MetrykaSlownik> Parse(System.Data.DataTable dt)
        {
            return MetrykaSlownik.Parse(dt);
        }

        public override string ColumnIdDataPropertyName
        {
            get { return "slownik_uid"; }
        }

        public override void dtg_lista_SetfilterWidth()
        {
            base.dtg_lista_SetfilterWidth();

            // Each box is placed at its column's visible rectangle, offset by the grid's own Left
            // because the rectangle is relative to the grid; e.g. grid Left 4 and a column at 0
            // that is 100 wide give a box at 3 that is 101 wide.
            for (int i = 0; i < dtg_lista.Columns.Count; i++)
            {
                Rectangle rect = dtg_lista.GetColumnDisplayRectangle(i, true);

                if (i == dtg_lista_slownik.Index)
                {
                    filtr_slownik.Left = dtg_lista.Left + rect.Left - 1;
                    filtr_slownik.Width = rect.Width + 1;
                }
                else if (i == dtg_lista_nazwa.Index)
                {
                    filtr_nazwa.Left = dtg_lista.Left + rect.Left - 1;
                    filtr_nazwa.Width = rect.Width + 2;
                }
            }
        }



        public override object GetData()
        {
            return DokMetryka.pDokMetrykaGetSlownik(App.SQLConnection, null, (int)this.ObiektNad, this.DokNag_id);
        }



        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_slownik;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_nazwa;
        private SytaVo.Controls.GridFiltrTextBox filtr_slownik;
    }
}
