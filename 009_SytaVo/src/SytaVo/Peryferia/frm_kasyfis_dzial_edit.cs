/*
 * Edits one department of a fiscal register definition, either a new one (department id zero) or
 * an existing one. When the form is shown, it fills the number and name from the database for an
 * existing department, or proposes the next free number for a new one. OK saves through
 * ParametryFis.pKasyFisDzial inside a transaction on App.SQLConnection. The two small buttons talk
 * to the physical register through KasaFiskalna: one writes the current number and name to it, the
 * other reads the name for the current number. Neither button touches the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using System.Data.SqlClient;

namespace SytaVo.Peryferia
{
    public partial class frm_kasyfis_dzial_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Selects which register's departments are listed and which KasaFiskalna is fetched for
        /// the device buttons.
        /// </summary>
        private long _kasyfis_def_id;
        /// <summary>
        /// Zero means a new department, and any positive value is the row being edited; it is
        /// passed unchanged to pKasyFisDzial on save.
        /// </summary>
        private long _dzial_id;

        public frm_kasyfis_dzial_edit(long kasyfis_def_id, long dzial_id)
        {
            InitializeComponent();

            _kasyfis_def_id = kasyfis_def_id;
            _dzial_id = dzial_id;

            if (_dzial_id == 0)
            {
                this.Text = "Dodawanie nowego działu.";
            }
            else
            {
                this.Text = "Edycja działu.";
            }
        }

        private void frm_kasyfis_dzial_edit_Shown(object sender, EventArgs e)
        {
            // Lets the form finish painting before the blocking database call runs on the UI
            // thread.
            Application.DoEvents();
            if (_dzial_id > 0)
            {
                dzial_load();
            }
            else
            {
                dzial_max_load();
            }
        }

        public void dzial_max_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A zero department id with the definition id lists every department of this
                // register.
                DataTable dzialy = ParametryFis.pKasyFisDzial_lst(App.SQLConnection, null, 0, _kasyfis_def_id);
                int Max = 0;
                // Proposes one above the highest number, so numbers 1, 2 and 5 give 6, and an
                // empty list gives 1.
                foreach (DataRow dr in dzialy.Rows)
                {
                    // The unboxing cast needs the column to hold a short; any other type throws
                    // and ends up in the catch below.
                    if ((short)dr["numer"] > Max)
                    {
                        Max = (short)dr["numer"];
                    }
                }
                num_numer.Value = Max + 1;
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Wystąpił nioeczekiwany błąd wczytywania danych. " + ex.Message);
            }
        }
        public void dzial_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Filters by department id only and reads the first row; an empty result throws,
                // which is reported as a load error.
                DataTable dzial = ParametryFis.pKasyFisDzial_lst(App.SQLConnection, null, _dzial_id, 0);
                num_numer.Value = (short)dzial.Rows[0].ItemArray[dzial.Columns["numer"].Ordinal];
                txt_nazwa.Text = (string)dzial.Rows[0].ItemArray[dzial.Columns["nazwa"].Ordinal];
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Wystąpił nioeczekiwany błąd wczytywania danych. " + ex.Message);
            }
        }

        private void btn_kasa_zapisz_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Czy zapisać dział w kasie fiskalnej ?", "Kasa fiskalna",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // The register is resolved on each click, and DzialSet sends the on-screen
                    // values to the device only.
                    KasaFiskalna Kasa = KasaFiskalna.GetKasaFiskalnaById(App.SQLConnection, _kasyfis_def_id);
                    Kasa.DzialSet((int)num_numer.Value, txt_nazwa.Text);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił błąd podczas zapisu działu towarowego do kasy fiskalnej !\n" + ex.Message,
                        "Kasa fiskalna", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void btn_kasa_odczyt_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                KasaFiskalna Kasa = KasaFiskalna.GetKasaFiskalnaById(App.SQLConnection, _kasyfis_def_id);
                // Replaces the typed name with the device's name for that number; it reaches the
                // database only after OK.
                txt_nazwa.Text = Kasa.DzialGetNazwa((int)num_numer.Value);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił błąd podczas odczytu działu towarowego z kasy fiskalnej !\n" + ex.Message,
                    "Kasa fiskalna", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            SqlTransaction transaction = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Serwer
                short result = -255;
                string infoMessage = "";
                
                // The transaction must be committed or rolled back on every path before the method
                // returns.
                transaction = App.SQLConnection.BeginTransaction();
                ParametryFis.pKasyFisDzial(App.SQLConnection, transaction, _kasyfis_def_id, _dzial_id, (short)num_numer.Value, txt_nazwa.Text, 
                    ref result, ref infoMessage);
                
                // A result of -100 or lower is a failure, including the initial -255 if the call
                // never sets it.
                if (result <= -100)
                {
                    transaction.Rollback();
                    this.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(infoMessage))
                    {
                        infoMessage = "Wystąpił nieznany bład podczas zapisu danych !";
                    }
                    MessageBox.Show(this, infoMessage, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                transaction.Commit();

                this.Cursor = Cursors.Default;
                // On success the procedure may still return a message, which is shown as
                // information.
                if (!string.IsNullOrEmpty(infoMessage))
                {
                    MessageBox.Show(this, infoMessage, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Closes only after a commit, so every failure keeps the dialog open for another
                // try.
                this.Close();
            }
            catch (Exception exc)
            {
                // Wrapped separately because the transaction may still be null if BeginTransaction
                // threw, or it may already be finished.
                try
                {
                    transaction.Rollback();
                }
                catch { }
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + exc.Message + "]", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
