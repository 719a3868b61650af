/*
 * Creates or edits one address for the given kontrahent id. The constructor stores the address id
 * and the owner id. OnShown loads the existing row only when the id is positive. The OK button
 * saves every field through one stored procedure call inside a transaction on the shared
 * App.SQLConnection. A return code of -100 or lower rolls back and shows an error; any other code
 * commits, closes the dialog with OK and leaves the saved id in Adres_id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SytaVo.Kontrahenci
{
    public partial class frm_kontrahent_adres_edit : Controls.FormList
    {
        private long _kontrahent_id;
        private long _adres_id;
        /// <summary>
        /// Holds the constructor's id until a save succeeds, then the id returned by the procedure,
        /// so a caller can read the id of a newly created address.
        /// </summary>
        public long Adres_id
        {
            get { return _adres_id; }
        }

        public frm_kontrahent_adres_edit(long adres_id, long kontrahent_id)
        {
            InitializeComponent();

            _adres_id = adres_id;
            _kontrahent_id = kontrahent_id;

            // A positive id means an existing address to edit; zero or a negative id opens an
            // empty form for a new one.
            if (_adres_id > 0)
            {
                this.Text = "Adres - edycja";
            }
            else
            {
                this.Text = "Adres - nowy";
            }


        }

        //---------------------------------------------------------
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Return moves focus to the next control, except when a button has focus so that it
            // can still be pressed; Escape closes without saving.
            if (keyData == Keys.Return)
            {
                if (!(this.ActiveControl is Button))
                {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey (ref msg , keyData);
        }

        //---------------------------------------------------------
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish painting before the blocking database read.
            Application.DoEvents();


            if (_adres_id > 0)
            {
                data_load();
            }

            // Cleared after the fields are filled so that loading them does not count as an edit.
            DataChenged = false;
        }

        //---------------------------------------------------------
        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                DataTable dt = SQL.Kontrahenci.Adres.pKontrahentAdres_lst(App.SQLConnection, null, _adres_id, 0);

                // Exactly one row is expected for the id; zero or several rows throw, and the
                // catch below reports it, leaving the fields unchanged.
                if (dt.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pKontrahentAdres_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                }

                DataRow row = dt.Rows[0];

                chb_czy_faktura.Checked = (bool)row["czy_faktura"];
                chb_czy_dostawa.Checked = (bool)row["czy_dostawa"];
                txt_opis.Text = row["opis"].ToString();
                txt_kodpoczt.Text = row["kodpoczt"].ToString();
                txt_poczta.Text = row["poczta"].ToString();
                txt_adres.Text = row["adres"].ToString();
                // The boxed value must be unboxed as Int16 first, because a direct cast from
                // object to decimal would throw; it is then widened to decimal.
                num_sort.Value = (decimal)(Int16)row["sort"];


                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }


        //---------------------------------------------------------
        private void btn_ok_Click(object sender, EventArgs e)
        {
            SqlTransaction tran = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Passed by ref as a local copy, so _adres_id changes only after a commit; a
                // failed save keeps the previous id.
                long adres_id = _adres_id;
                Int16 ret_val = 0;
                string ret_txt = "";

                tran = App.SQLConnection.BeginTransaction();

                SQL.Kontrahenci.Adres.pKontrahentAdres(App.SQLConnection, tran, ref adres_id, _kontrahent_id, txt_opis.Text, chb_czy_faktura.Checked,
                                                  chb_czy_dostawa.Checked, txt_kodpoczt.Text, txt_poczta.Text, txt_adres.Text, (Int16)num_sort.Value,
                                                  ref ret_val, ref ret_txt);

                this.Cursor = Cursors.Default;


                // For example, a code of -100 rolls back and shows an error, while -99 or 0
                // commits and shows any returned text as information.
                if (ret_val <= -100)
                {
                    tran.Rollback();

                    if (string.IsNullOrEmpty(ret_txt))
                    {
                        ret_txt = "Wystąpił nieznany bład podczas zapisu danych !";
                    }

                    MessageBox.Show(this, ret_txt, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(ret_txt))
                    {
                        MessageBox.Show(this, ret_txt, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    tran.Commit();

                    _adres_id = adres_id;

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Rollback can itself throw, for example when BeginTransaction failed and tran is
                // still null; that error is swallowed so the original exception is the one
                // reported.
                try
                {
                    tran.Rollback();
                }
                catch
                {
                }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }


        }



        //---------------------------------------------------------
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller gets Cancel and nothing is
            // saved.
            this.Close();
        }







    }
}
