/*
 * Dialog that changes the prices of the price list identified by TowarCenyId. When the form is
 * shown, it loads the change kinds into cmb_rodzaj from App.SQLConnection. The chosen kind sets
 * the unit label and whether rounding is enabled. OK checks that a kind is chosen, then calls
 * SQL.TowarCeny.pTowarCenyZmiana inside a transaction on that shared connection, and commits or
 * rolls back by the returned code. Enter moves focus forward and Escape closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL.Typy;

namespace SytaVo.Towary
{
    public partial class frm_towar_ceny_zmiana : SytaVo.Controls.FormList
    {
        public frm_towar_ceny_zmiana(DDane dTowarCenyId)
        {
            InitializeComponent();
            TowarCenyId = dTowarCenyId;
        }

        /// <summary>
        /// Set once by the constructor and passed unchanged to the save call.
        /// </summary>
        public DDane TowarCenyId
        {
            get;
            private set;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Enter on anything but a Button moves to the next tab stop, wrapping around, and is
            // consumed by returning true. Enter on a Button goes to the base handler so the button
            // can act on it.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if(keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frm_towar_ceny_edit_Shown(object sender, EventArgs e)
        {
            // Lets the form finish painting before the combo load blocks the UI thread.
            Application.DoEvents();
            cmb_rodzaj_load();
        }

        private void cmb_rodzaj_load()
        {
            // There is no finally block, so the cursor is reset in both the success and the error
            // path.
            Cursor = Cursors.WaitCursor;
            try
            {
                App.ComboLoad(App.SQLConnection, null, cmb_rodzaj);
                Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rodzajów", err);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            short _cenaRodzaj = 0;
            // SelectedValue is a short only when a loaded item is selected; otherwise the user is
            // prompted and nothing is saved.
            if (cmb_rodzaj.SelectedValue is short)
            {
                _cenaRodzaj = (short)cmb_rodzaj.SelectedValue;
            }
            else
            {
                MessageBox.Show(this, "Proszę wybrać rodzaj.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                cmb_rodzaj.Select();
                return;
            }

            System.Data.SqlClient.SqlTransaction t = null;
            try
            {
                // Starts at -255 so that a call that leaves it unchanged counts as an unexpected
                // failure. Codes of -255 or less give a generic error, codes from -254 to -100
                // roll back and show _returnMsg if present, and higher codes commit. For example,
                // -150 with a message rolls back and shows that message.
                short _return = -255;
                string _returnMsg = "";
                Cursor = Cursors.WaitCursor;
                t = App.SQLConnection.BeginTransaction();
                SQL.TowarCeny.pTowarCenyZmiana(
                    App.SQLConnection, t
                    , TowarCenyId
                    , _cenaRodzaj
                    , chb_czy_brutto.Checked
                    , num_wartosc.Value
                    , num_zaokr.Value
                    , dtp_okres_od.Value
                    , dtp_okres_do.Value
                    , PS_Usr.Nazwa
                    , ref _return
                    , ref _returnMsg
                );

                Cursor = Cursors.Default;
                if (_return <= -255)
                {
                    t.Rollback();
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else if (_return <= -100)
                {
                    t.Rollback();
                    if (string.IsNullOrEmpty(_returnMsg))
                    {
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(this, _returnMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    return;
                }

                t.Commit();

                // On success, a non-empty message from the call is shown as information, not as an
                // error.
                if (!string.IsNullOrEmpty(_returnMsg))
                {
                    MessageBox.Show(this, _returnMsg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception err)
            {
                Cursor = Cursors.Default;
                // t is still null if BeginTransaction threw; the empty catch absorbs that case and
                // any rollback failure, so the original error is the one reported.
                try { t.Rollback(); } catch { }
                App.OnError(this, "zapisu danych", err);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmb_rodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Kinds 1 and 2 show "zł" as the value unit and disable rounding. Kind 3 shows "%" and
            // enables rounding. Any other kind leaves the form unchanged.
            switch ((short)cmb_rodzaj.SelectedValue)
            {
                case 1:
                case 2:
                    lbl_wartosc_jednostka.Text = "zł";
                    num_zaokr.Enabled=false;
                    break;
                case 3:
                    lbl_wartosc_jednostka.Text = "%";
                    num_zaokr.Enabled = true;
                    break;
                default:
                    break;
            }
        }
    }
}
