/*
 * Edit dialog for one sales document register type: a name plus five flags (active, VAT, VAT-UE,
 * posting, JPK-VAT). The id passed to the constructor selects the mode: if it is above zero,
 * OnShown loads that row into the controls; otherwise the designer defaults are kept for a new
 * record. OK saves through pDokSprTypRej inside a transaction, copies the id it returns into
 * TypRej_id, and closes with DialogResult.OK. Cancel and Escape close without setting it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_typrej_edit : FormList
    {
        /// <summary>
        /// ID typu rejestru
        /// </summary>
        private long _typRej_id;
        /// <summary>
        /// ID typu rejestru
        /// </summary>
        public long TypRej_id
        {
            get { return _typRej_id; }
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="typrej_id">ID typu rejestru</param>
        public frm_dok_spr_typrej_edit(long typrej_id)
        {
            InitializeComponent();
            _typRej_id = typrej_id;
            // Zero or a negative id means a new record; only a positive id is treated as an
            // existing row.
            if (_typRej_id > 0)
            {
                this.Text = "Typ rejestru dokumentów sprzedaży - edycja";
            }
            else
            {
                this.Text = "Typ rejestru dokumentów sprzedaży - nowy";
            }
        }
        #region PRZESLONIECIE METOD - ProcessCmdKey, OnShow
        /// <summary>
        /// Sprawdzenie czy wcisnieto klawisz Enter
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When focus is on a Button, Enter goes to base handling so the button can act on it;
            // elsewhere Enter moves focus to the next control and counts as handled.
            if ((keyData == Keys.Enter) && ((this.ActiveControl is Button) == false))
            {	// spowoduje przejscie do nastepnej kontrolki
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                // Closes without setting DialogResult, so the caller does not get OK.
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Wywolanie metody ładującej dane
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages, such as painting, before the blocking database
            // read.
            Application.DoEvents();
            if (_typRej_id > 0)
                typrej_load();
            // Cleared after the controls are filled, so the flag starts false in both modes.
            DataChenged = false;
        }
        #endregion
        #region METODY POMOCNICZE - typrej_load
        /// <summary>
        /// Wczytanie danych z bazy danych
        /// </summary>
        private void typrej_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                var lst = DokSprTypRej.pDokSprTypRej_lst(App.SQLConnection,_typRej_id);
                // Exactly one row must come back; zero or several rows throw, and the catch below
                // reports the error.
                if (lst.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pDokSprTypRej_lst zwróciła nieprawidłową liczbę wierszy (" + lst.Rows.Count + ")");
                DataRow q = lst.Rows[0];
                txt_nazwa.Text = q["nazwa"].ToString();
                // Direct casts need non-null bit values; a DBNull would throw
                // InvalidCastException, which the catch also handles.
                chb_aktywny.Checked = (bool)q["aktywny"];
                chb_czy_vat.Checked = (bool)q["czy_vat"];
                chb_czy_vat_ue.Checked = (bool)q["czy_vat_ue"];
                chb_czy_ksi.Checked = (bool)q["czy_ksi"];
                chb_czy_jpk.Checked = (bool)q["czy_jpk"];
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion

        #region KONTROLKI ZDARZENIA - btn_ok_Click, btn_anuluj_Click
        /// <summary>
        /// Kliknięcie przycisku OK
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The name is checked before any transaction is opened. Only null or "" fails here.
            if (string.IsNullOrEmpty(txt_nazwa.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa.Select();
                return;
            }
            SqlTransaction tr = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                // A local copy is passed by ref, so the field keeps its old value (e.g. 0 for a
                // new record) unless the commit below succeeds.
                long l_typRej_id = _typRej_id;
                short err_no = 0;
                String msg = "";
                tr = App.SQLConnection.BeginTransaction();
                DokSprTypRej.pDokSprTypRej(App.SQLConnection,tr, ref l_typRej_id, txt_nazwa.Text, chb_aktywny.Checked, chb_czy_vat.Checked, chb_czy_vat_ue.Checked, chb_czy_ksi.Checked, chb_czy_jpk.Checked,ref err_no, ref msg);
                Cursor = Cursors.Default;
                // Only codes below -99 count as failure: -100 rolls back, while -99 or 0 continue
                // to commit.
                if (err_no < -99)
                {
                    tr.Rollback();
                    if (string.IsNullOrEmpty(msg))
                        msg = "Wystąpił nieznany bład podczas zapisu danych !";
                    MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // On success a non-empty msg is shown only as information and the save still
                // commits.
                if (!string.IsNullOrEmpty(msg))
                    MessageBox.Show(this, msg, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tr.Commit();
                // TypRej_id now gives the caller the id returned by the procedure, including a
                // newly assigned one.
                _typRej_id = l_typRej_id;
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // A failed rollback is ignored, including when tr is still null because
                // BeginTransaction threw.
                try { tr.Rollback(); }
                catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }
        /// <summary>
        /// Kliknięcie przycisku Anuluj
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
