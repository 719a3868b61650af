/*
 * Dialog for creating or editing one kind of issue document. An id greater than zero means edit
 * and any other value means new. OnShown fills the mask list and, when editing, the fields from
 * the stored row. OK validates the name and saves through pDokWydRodz inside a transaction. The
 * procedure returns the id, a result code and a message through ref parameters. After a commit the
 * dialog closes with DialogResult.OK, and Rodzaj_id then holds the saved id.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.DokWyd
{
    public partial class frm_dok_wyd_rodz_edit : SytaVo.Controls.FormList
    {
        private Int64 _rodzaj_id;

        public Int64 Rodzaj_id
        {
            get { return _rodzaj_id; }
        }

        public frm_dok_wyd_rodz_edit(Int64 rodzaj_id)
        {
            InitializeComponent();
            _rodzaj_id = rodzaj_id;

            if (_rodzaj_id > 0)
            {
                this.Text = "Rodzaj dokumentów wydania - edycja";
            }
            else
            {
                this.Text = "Rodzaj dokumentów wydania - nowy";
            }

        }

        /// <summary>
        /// Enter is always reported as handled. On a control that is not a Button, it moves focus
        /// to the next tab stop, wrapping at the end. Escape closes the form without setting
        /// DialogResult.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (!(ActiveControl is Button))
                    SelectNextControl(ActiveControl, true, true, true, true);
                return true;
            }
            else
                if (keyData == Keys.Escape)
                {
                    Close();
                    return true;
                }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Processes pending messages, such as painting of the just-shown form, before the
            // blocking database loads below.
            Application.DoEvents();

            // The mask items are loaded first, so data_load sets txt_maska.Text after the list is
            // filled.
            txt_maska_load();

            if (_rodzaj_id > 0)
            {
                data_load();
            }

        }

        private void txt_maska_load()
        {

            try
            {
                this.Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, txt_maska);

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania elementów maski", ex);
            }

        }

        private void data_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable dt = SQL.DokWydRodz.pDokWydRodz_lst(App.SQLConnection, null, _rodzaj_id);
                // Exactly one row is required. Zero or several rows throw, the catch below reports
                // it, and the fields keep their designer defaults: empty name, Aktywny checked,
                // length 0.
                if (dt.Rows.Count != 1) throw new ArgumentOutOfRangeException("Procedura pDokWydRodz_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                txt_nazwa.Text = dt.Rows[0].ItemArray[dt.Columns["nazwa"].Ordinal].ToString();
                // The casts expect a non-null boolean and an Int16. A DBNull throws
                // InvalidCastException, and the fields assigned before that point keep their new
                // values.
                chb_aktywny.Checked = (Boolean)dt.Rows[0].ItemArray[dt.Columns["aktywny"].Ordinal];
                txt_maska.Text = dt.Rows[0].ItemArray[dt.Columns["maska"].Ordinal].ToString();
                txt_numer_znak.Text = dt.Rows[0].ItemArray[dt.Columns["numer_zn"].Ordinal].ToString();
                num_numer_dl.Value = (Int16)dt.Rows[0].ItemArray[dt.Columns["numer_dl"].Ordinal];

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }

        }
        #region event
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // A name made only of spaces passes this check.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            SqlTransaction sqlT = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The id is copied and passed by ref, and written back only after Commit. A failed
                // save therefore leaves _rodzaj_id unchanged, for example still 0 for a new
                // record.
                Int64 rodz_id = _rodzaj_id;
                Int16 wynik = 0;
                string komunikat = "";

                sqlT = App.SQLConnection.BeginTransaction();

                SQL.DokWydRodz.pDokWydRodz(App.SQLConnection, sqlT, ref rodz_id, chb_aktywny.Checked, txt_nazwa.Text, txt_maska.Text,
                    (Int16)num_numer_dl.Value, txt_numer_znak.Text, ref wynik, ref komunikat);

                this.Cursor = Cursors.Default;

                // -100 and any lower code count as failure: the transaction is rolled back and the
                // dialog stays open. At -99 or above the save commits, and any message is shown
                // only as information.
                if (wynik <= -100)
                {
                    sqlT.Rollback();
                    if (string.IsNullOrEmpty(komunikat)) komunikat = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (!string.IsNullOrEmpty(komunikat))
                    MessageBox.Show(this, komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                sqlT.Commit();

                _rodzaj_id = rodz_id;

                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // sqlT is null if BeginTransaction itself threw, so Rollback can fail here; any
                // error it raises is swallowed so the original exception is still reported.
                try
                {
                    sqlT.Rollback();
                }
                catch
                { }

                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }


        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        private void btn_dokwdrobiekt_Click(object sender, EventArgs e)
        {
            Form okno = App.OknoGlowne.ShowWdrDokObiektLista(SQL.Obiekt.DokWydRodz, _rodzaj_id, eBiznesRaport.TypEnum.DokWydania);
            // Removing before adding keeps at most one subscription if the same window instance is
            // returned again.
            okno.FormClosed -= new FormClosedEventHandler(okno_FormClosed);
            okno.FormClosed += new FormClosedEventHandler(okno_FormClosed);
            // This dialog stays disabled until the list window closes and okno_FormClosed enables
            // it again.
            this.Enabled = false;
        }

        private void okno_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
        }




    }
}
