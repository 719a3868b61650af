/*
 * Edits one accounting-type record in a dialog. The constructor stores the id and enables fields
 * by licence and parameter flags. When the form is shown, it fills the tax-rate combo and then,
 * for a nonzero id, loads the row into the controls. The combo is filled first because the row's
 * podrycz_id is assigned as its SelectedValue. OK checks the name, saves through a
 * stored-procedure call inside a transaction, and exposes the resulting id through TypKsi_id.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_typksi_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// A positive id gives the edit title, and any nonzero id is loaded on show. After a
        /// successful save it holds the id returned by the procedure.
        /// </summary>
        long _typKsi_id;
        #region property
        /// <summary>
        /// Read by the caller after DialogResult.OK to get the saved record's id, including an id
        /// created by an insert.
        /// </summary>
        public long TypKsi_id
        {
            get
            {
                return _typKsi_id;
            }
        }
        #endregion

        #region konstruktor
        public frm_dok_spr_typksi_edit(long typksi_id)
        {
            InitializeComponent();
            _typKsi_id = typksi_id;
            // Without the finance licence the name is read-only and the active flag is locked,
            // while the other fields stay editable.
            txt_nazwa_typu.ReadOnly = !App.License.FunkcFinanse;
            chb_aktywny.Enabled = App.License.FunkcFinanse;
            cmb_podrycz.Enabled = App.Parametry.Ksi.Czy_ewdprz;
            lbl_podrycz.Enabled = App.Parametry.Ksi.Czy_ewdprz;
            if (_typKsi_id > 0)
            {
                this.Text = "Typ księgowy - edycja";
            }
            else
            {
                this.Text = "Typ księgowy - nowy";
            }
        }
        #endregion

        /// <summary>
        /// Enter moves focus to the next control, wrapping around, unless a Button is active.
        /// Escape closes the form. Enter and Escape return true so they are consumed, and every
        /// other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && !(this.ActiveControl is System.Windows.Forms.Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        #region OnShown
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            cmb_podrycz_load();
            // Pumps pending messages so the form can paint before the row query runs.
            Application.DoEvents();
            if (_typKsi_id != 0)
            {
                typksi_load();
            }
        }
        #endregion

        #region cmb_podrycz_load
        private void cmb_podrycz_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A failure is reported through App.OnError instead of propagating, and the cursor
                // is reset on both paths.
                App.ComboLoad(App.SQLConnection, null, cmb_podrycz);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania procentów podatku", ex);
            }
        }
        #endregion

        #region typksi_load
        private void typksi_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DataTable Dane = SytaVo.SQL.DokSprTypKsi.pDokSprTypKsi_lst(App.SQLConnection, _typKsi_id);
                // Any row count other than exactly one, including zero for a missing id, is thrown
                // into the catch below and leaves the controls at their designer defaults.
                if (Dane.Rows.Count != 1)
                {
                    throw new ArgumentOutOfRangeException("Procedura pDokSprTypRej_lst zwróciła nieprawidłową liczbę wierszy (" + Dane.Rows.Count + ")");
                }
                DataRow Wiersz = Dane.Rows[0];

                txt_nazwa_typu.Text = Wiersz["nazwa"].ToString();
                // These direct casts expect non-null bool and short columns. A DBNull would throw
                // and be reported by the catch.
                chb_aktywny.Checked = (bool)Wiersz["aktywny"];
                num_sort.Value = (short)Wiersz["sort"];
                txt_konto.Text = Wiersz["konto"].ToString();
                cmb_podrycz.SelectedValue = Wiersz["podrycz_id"];
                chb_czy_towar.Checked = (bool)Wiersz["czy_towar"];
                chb_czy_usluga.Checked = (bool)Wiersz["czy_usluga"];
                chb_czy_stw.Checked = (bool)Wiersz["czy_stw"];
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion

        #region Kliknięcie btn_ok
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // An empty name stops the save before any transaction is opened.
            if (string.IsNullOrEmpty(txt_nazwa_typu.Text))
            {
                MessageBox.Show(this, "Proszę podać nazwę.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_nazwa_typu.Select();
                return;
            }
            SqlTransaction Transakcja = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                long iTypKsi_id = _typKsi_id;
                short iError = 0;
                string sError = "";
                Transakcja = App.SQLConnection.BeginTransaction();
                // The id is passed by ref so the procedure can return a new id. The combo value is
                // sent only when it is a long; no selection or any other type sends 0.
                SytaVo.SQL.DokSprTypKsi.pDokSprTypKsi(App.SQLConnection, Transakcja, ref iTypKsi_id, txt_nazwa_typu.Text
                    , chb_aktywny.Checked, (short)num_sort.Value, txt_konto.Text
                    , cmb_podrycz.SelectedValue is long ? (long)cmb_podrycz.SelectedValue : 0
                    , chb_czy_towar.Checked, chb_czy_usluga.Checked, chb_czy_stw.Checked
                    , PS_Usr.Nazwa, ref iError, ref sError);
                this.Cursor = Cursors.Default;
                // An iError below -99 means failure: the transaction is rolled back and sError, or
                // a generic text, is shown. For example, -100 rolls back while -99 commits,
                // showing any non-empty sError as information only.
                if (iError < -99)
                {
                    Transakcja.Rollback();
                    if (string.IsNullOrEmpty(sError))
                    {
                        sError = "Wystąpił nieznany bład podczas zapisu danych !";
                    }
                    MessageBox.Show(this, sError, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (!string.IsNullOrEmpty(sError))
                {
                    MessageBox.Show(this, sError, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Transakcja.Commit();

                // The id field changes only after a successful commit.
                _typKsi_id = iTypKsi_id;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The rollback is guarded because Transakcja is null if BeginTransaction threw.
                // Its own exception is swallowed so the original error is the one reported.
                try { Transakcja.Rollback(); } catch { }
                this.Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }
        #endregion

        #region Kliknięcie btn_anuluj
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller receives Cancel.
            this.Close();
        }
        #endregion
    }
}
