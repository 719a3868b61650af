/*
 * Edits one mask variable or, when a parent id is given, one item under a parent variable. The
 * constructor stores both ids and sets the title and field limits. OnShown loads the existing
 * record when the id is positive. The OK button checks the required fields and then calls
 * data_save, which runs the save procedure inside a transaction. On success it stores the returned
 * id for Mskzmn_id and closes with DialogResult.OK.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;

#endregion

namespace SytaVo.Towary
{
    /// <summary>
    /// Formularz odpowiedzialny za rejestracje i edycje zmiennych
    /// </summary>
    public partial class frm_towar_maska_zmn_edit : FormList
    {
        #region Metody

        /// <summary>
        /// After a successful save this holds the id the procedure returned, so a caller can read
        /// the id of a newly created record.
        /// </summary>
        public long Mskzmn_id => _mskzmn_id;

        #endregion

        #region Constructory

        public frm_towar_maska_zmn_edit(long mskzmn_id, long mskzmn_id_nad, string mskzmn_nad)
        {
            InitializeComponent();


            _mskzmn_id = mskzmn_id;
            _mskzmn_id_nad = mskzmn_id_nad;

            // A zero parent id gives the top-level title; otherwise the title names mskzmn_nad. An
            // id above zero means edit, anything else means new.
            if (mskzmn_id_nad == 0)
            {
                if (_mskzmn_id > 0)
                    Text = "Zmienna maski indeksów - edycja";
                else
                    Text = "Zmienna maski indeksów - nowa";
            }
            else
            {
                if (_mskzmn_id > 0)
                    Text = "Pozycja dla " + mskzmn_nad + " - edycja";
                else
                    Text = "Pozycja dla " + mskzmn_nad + " - nowa";
            }

            // Top-level names are limited to 15 characters instead of the designer's 60. For child
            // items the two flag checkboxes are locked, so they are saved with their loaded or
            // default values.
            if (_mskzmn_id_nad == 0)
                txt_nazwa.MaxLength = 15;
            else
            {
                chb_czy_txt.Enabled = false;
                chb_czy_nazwa.Enabled = false;
            }
        }

        #endregion

        #region Zmienne

        private long _mskzmn_id_nad;
        private long _mskzmn_id;

        #endregion

        #region Events

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control. When a Button is active, Enter falls through
            // to base handling instead.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);

            // Marks the Enter key as handled so it is not processed further.
            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets pending window messages run so the form is drawn before the database query
            // starts.
            Application.DoEvents();

            if (_mskzmn_id > 0)
                //wyszukanie i wypWpslneie danych
                data_load();

            // Cleared after loading so that values filled in by data_load count as the starting
            // state.
            DataChenged = false;
        }

        #endregion

        #region Eventy

        #endregion

        #region Procedury

        /// <summary>
        /// Procedura odpowiedzialna za załadowanie danych
        /// </summary>
        private void data_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                var dtGen = SQL.TowarMaskaZmn.pTowarMaskaZmn_lst(App.SQLConnection, null, _mskzmn_id);
                // Exactly one row must come back. Zero or several rows throw here, the error is
                // reported below, and the fields are left empty.
                if (dtGen.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pTowarMaskaZmn_lst( zwróciła nieprawidłową liczbę wierszy (" + dtGen.Rows.Count + ")");

                txt_symbol.Text = dtGen.Rows[0]["symbol"].ToString();
                txt_nazwa.Text = dtGen.Rows[0]["nazwa"].ToString();
                // A DBNull in any bool column fails this cast and ends up in the catch block.
                chb_aktywny.Checked = (bool) dtGen.Rows[0]["aktywny"];
                // Setting this fires chb_czy_txt_CheckedChanged, which may clear txt_maska. The
                // mask is therefore assigned afterwards so the loaded value survives.
                chb_czy_txt.Checked = (bool) dtGen.Rows[0]["czy_txt"];
                chb_czy_nazwa.Checked = (bool)dtGen.Rows[0]["czy_nazwa"];
                txt_maska.Text = dtGen.Rows[0]["maska"].ToString();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Procedura zapisująca dane z formularza
        /// </summary>
        private void data_save()
        {
            SqlTransaction dbTran = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                // Passes the current id in (zero or less for a new record) and receives the saved
                // id back by ref.
                long verSys = _mskzmn_id;
                short result = 0;
                string komunikat = "";

                dbTran = App.SQLConnection.BeginTransaction();
                SQL.TowarMaskaZmn.pTowarMaskaZmn(App.SQLConnection, dbTran, ref verSys, _mskzmn_id_nad, txt_symbol.Text, txt_nazwa.Text, chb_aktywny.Checked, chb_czy_txt.Checked, chb_czy_nazwa.Checked, txt_maska.Text, ref result, ref komunikat);

                Cursor = Cursors.Default;

                // A result of -100 or lower is a failure: roll back, show the message (or a
                // default one) and keep the form open. Higher results count as success.
                if (result <= -100)
                {
                    dbTran.Rollback();

                    if (String.IsNullOrEmpty(komunikat))
                        komunikat = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // On success a non-empty message is shown as information before the commit.
                if (!String.IsNullOrEmpty(komunikat))
                    MessageBox.Show(this, komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                dbTran.Commit();

                //zapis identyfikatora
                _mskzmn_id = verSys;
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception ex)
            {
                // Rollback sits in its own try because dbTran may still be null or already
                // finished. Errors from it are ignored so the original exception is the one
                // reported.
                try
                {
                    dbTran.Rollback();
                }
                catch { }

                Cursor = Cursors.Default;

                App.OnError(this, "zapisu danych", ex);
            }
        }


        #endregion

        #region Metody

        #endregion

        #region Formatowanie

        #endregion

        #region Sprawdzenie poprawności

        #endregion

        #region Obsługa Combolist

        #endregion

        #region GridEvents

        #endregion

        #region Private


        #endregion

        #region Eventy

        private void chb_czy_txt_CheckedChanged(object sender, EventArgs e)
        {
            // The mask field is editable only for text variables. Unchecking clears it, so no mask
            // text is saved with a non-text variable.
            txt_maska.Enabled = chb_czy_txt.Checked;
            if (!txt_maska.Enabled)
                txt_maska.Text = "";
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only empty text is rejected; a symbol of spaces passes.
            if (String.IsNullOrEmpty(txt_symbol.Text))
            {
                MessageBox.Show(this, "Proszę podać symbol.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_symbol.Select();
                return;
            }

            if (String.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }

            data_save();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
