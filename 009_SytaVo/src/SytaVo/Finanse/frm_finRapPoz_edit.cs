/*
 * Dialog that creates or edits one record through the SQL.Finanse.FinRapPoz procedures. The
 * constructor stores the keys and sets the title. OnShown fills the controls from the database
 * only when finrap_poz_id is positive. OK checks that a condition is chosen, saves inside a
 * transaction, and commits or rolls back depending on the procedure's result code. On success it
 * keeps the returned id and closes with DialogResult.OK, so the caller can read Finrap_poz_id
 * afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Finanse
{
    public partial class frm_finRapPoz_edit : FormList
    {
        #region Pola

        private bool _czy_podrzedny;
        private Int64 _finrap_poz_id;
        private Int64 _finrap_id;
        /// <summary>
        /// Passed unchanged to the save procedure and exposed through Finrap_poz_id_tmp.
        /// </summary>
        private Int64 _finrap_poz_id_tmp;

        #endregion

        #region Konstruktor
        public frm_finRapPoz_edit(Int64 finrap_poz_id, Int64 finrap_poz_id_tmp, bool podrzedny, Int64 finrap_id)
        {
            InitializeComponent();
            
            _finrap_id = finrap_id;
            _finrap_poz_id = finrap_poz_id;
            _finrap_poz_id_tmp = finrap_poz_id_tmp;
            _czy_podrzedny = podrzedny;

            // A positive id means an existing record; zero or negative means a new one, for which
            // OnShown loads nothing.
            if (_finrap_poz_id > 0)
                Text = "Pozycja - edycja";
            else
                Text = "Pozycja - nowa";
        }
        #endregion

        #region Właściwości

        public Int64 Finrap_id
        {
            get { return _finrap_id; }
        }

        /// <summary>
        /// Klucz Int64 tymczasowej pozycji
        /// </summary>
        public Int64 Finrap_poz_id_tmp
        {
            get { return _finrap_poz_id_tmp; }
        }

        /// <summary>
        /// After a successful OK this holds the id returned by the save procedure, so for a new
        /// record it gives the new key.
        /// </summary>
        public Int64 Finrap_poz_id
        {
            get { return _finrap_poz_id; }
        }
        #endregion

        #region Przesłonięcia

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish painting before the database load runs on the UI thread.
            Application.DoEvents();

            if (_finrap_poz_id > 0)
            {
                data_load();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return moves focus to the next control unless a button is focused, and the key is
            // then consumed. Escape closes without setting DialogResult.OK.
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
                this.SelectNextControl(this.ActiveControl, true, true, true, true);

            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);

            return true;
        }
        #endregion

        #region Funkcje

        /// <summary>
        /// Wczytywanie danych pozycji
        /// </summary>
        private void data_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                DataTable _tblTmp = SQL.Finanse.FinRapPoz.pFinRapPoz_lst(App.SQLConnection, _finrap_id, _finrap_poz_id);

                // Anything other than exactly one row is thrown into the catch below and reported
                // through App.OnError, leaving the controls empty.
                if (_tblTmp.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pFinRapPoz_lst zwróciła nieprawidłową liczbę wierszy (" + _tblTmp.Rows.Count + ")");

                #region Uzupełnienie kontrolek formularza wartościami z bazy

                txt_nazwa.Text = _tblTmp.Rows[0]["nazwa"].ToString().TrimStart();
                // czy_znak is stored as -1, 0 or 1 and shifted by +1 to a combo index. For
                // example, -1 selects index 0 (negative value) and 1 selects index 2; the save
                // reverses this with -1.
                cmb_czy_znak.SelectedIndex = (Int16)_tblTmp.Rows[0]["czy_znak"] + 1;
                chb_czy_nie_sumuj.Checked = (bool)_tblTmp.Rows[0]["czy_nie_sumuj"];

                #endregion

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion

        #region Buttons

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only the condition is required; an empty name is passed on to the procedure
            // unchecked.
            if (cmb_czy_znak.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Prosze wybrać warunek.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                cmb_czy_znak.Select();
                return;
            }

            System.Data.SqlClient.SqlTransaction _SQLTransaction = null;
            try
            {
                Int64 _id = _finrap_poz_id;
                Int16 _rodzaj_operacji = 0;
                String _komunikat = "";

                //START TRANSACTION
                _SQLTransaction = App.SQLConnection.BeginTransaction();

                SQL.Finanse.FinRapPoz.pFinRapPoz(
                    App.SQLConnection,
                    _SQLTransaction,
                    ref _id,
                    _finrap_poz_id_tmp,
                    _czy_podrzedny,
                    txt_nazwa.Text,
                    _finrap_id,
                    (Int16)(cmb_czy_znak.SelectedIndex - 1),
                    chb_czy_nie_sumuj.Checked,
                    ref _rodzaj_operacji,
                    ref _komunikat
                    );

                // A result code of -100 or lower means failure: roll back, show the message or a
                // default text, and keep the dialog open. Otherwise any message is only
                // informational and the save is committed.
                if (_rodzaj_operacji <= -100)
                {
                    _SQLTransaction.Rollback();
                    if (string.IsNullOrEmpty(_komunikat))
                        _komunikat = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, _komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else if (!String.IsNullOrEmpty(_komunikat))
                    MessageBox.Show(this, _komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);

                _SQLTransaction.Commit();

                // The id is copied back only after the commit, so a failed save leaves the stored
                // key unchanged.
                _finrap_poz_id = _id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The transaction may be null if BeginTransaction threw, or it may already be
                // finished. Errors from this rollback are swallowed so that the original exception
                // is the one reported.
                try { _SQLTransaction.Rollback(); }
                catch { }

                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
