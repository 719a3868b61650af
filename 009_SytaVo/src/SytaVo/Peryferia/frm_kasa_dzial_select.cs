/*
 * Shows the departments of one fiscal register definition, read from the database, and lets the
 * user pick one. The list loads when the form is first shown. OK goes through SelectItemClick,
 * which closes the dialog with OK and stores the chosen department id only when one row is
 * selected. The caller reads Dzial_id afterwards.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Peryferia
{
    public partial class frm_kasa_dzial_select : Controls.FormList
    {
        private long _kasyfis_def_id;
        /// <summary>
        /// Stays 0 unless a row was confirmed with OK.
        /// </summary>
        private long _dzial_id;

        public long KasyFis_def_id { get { return _kasyfis_def_id; } }
        public long Dzial_id { get { return _dzial_id; } }

        public override EventHandler SelectItemClick
        {
            get
            {
                // The handler is chosen when the property is read, so the selection at that moment
                // decides it; with MultiSelect off the count is 0 or 1.
                if (dtg_dzialy.SelectedRows.Count == 1)
                    return (object sender, EventArgs e) =>
                    {
                        // The unboxing cast needs the dzial_id cell to hold a long, otherwise it
                        // throws InvalidCastException.
                        _dzial_id = (long)dtg_dzialy.SelectedRows[0].Cells[dtg_dzialy_dzial_id.Index].Value;
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        this.Close();
                    };
                else
                    return base.SelectItemClick;
            }
        }

        public frm_kasa_dzial_select(long kasyfis_def_id)
        {
            InitializeComponent();
            dtg_dzialy.AutoGenerateColumns = false;
            _kasyfis_def_id = kasyfis_def_id;
        }

        private void frm_kasa_dzial_select_Shown(object sender, EventArgs e)
        {
            // Lets the form paint before the blocking database call.
            Application.DoEvents();
            dtg_dzialy_load();
            DataChenged = false;
        }

        private void dtg_dzialy_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                dtg_dzialy.DataSource = ParametryFis.pKasyFisDzial_lst(App.SQLConnection, null, 0, _kasyfis_def_id);
                this.Cursor = Cursors.Default;

            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                // On failure the grid stays empty and the form remains open.
                System.Windows.Forms.MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania działów kasy fiskalnej !\n[" + exc.Message + "]", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void dtg_dzialy_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (SelectItemClick != null)
                SelectItemClick(sender, e);
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
