/*
 * Edits one batch line of a receipt document: the user picks an item in a separate selection
 * window, then enters quantity, price, description and a completed-count flag. OK saves through
 * SQL.DokPrz.pDokPrzPartia, called by FormListaSiatka.Wykonaj with a transaction, and returns the
 * resulting id through DokPrz_id. The chosen item is held in _poz and must be set before saving.
 * While the selection window is open this form is disabled. Enter moves focus to the next control
 * and Escape closes the form.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Controls;

namespace SytaVo.DokPrz
{
    public partial class frm_dok_prz_partia_edit : FormList
    {
        /// <summary>
        /// Starts as the id passed to the constructor and is replaced by the id returned from a
        /// successful save.
        /// </summary>
        private long _dokprz_id;
        public long DokPrz_id { get { return _dokprz_id; } }
        private readonly DDane _doknag;
        private readonly Obiekt _doknag_typ;
        /// <summary>
        /// Item chosen in the selection window; stays null until a choice is confirmed, and OK
        /// refuses to save while it is null.
        /// </summary>
        private Classes.DokumentPoz _poz;

        public frm_dok_prz_partia_edit(DDane doknag, Obiekt doknag_typ, long dokprz_id)
        {
            InitializeComponent();
            _doknag = doknag;
            _doknag_typ = doknag_typ;
            _dokprz_id = dokprz_id;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter advances focus except on a Button, so Enter still clicks a focused button.
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnDataChangedChenged()
        {
            base.OnDataChangedChenged();
            btn_ok.Typ = (DataChenged ? ZenriBex.RalberiaPanelButton.PanelButtonType.OK : ZenriBex.RalberiaPanelButton.PanelButtonType.Zapisz);
            OnTopMenuItemsChanged();
        }

        private void cmb_towar_DropDown(object sender, EventArgs e)
        {
            // Queued with BeginInvoke so the list is closed and the selection window opened after
            // the DropDown handler has returned.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                cmb_towar.DroppedDown = false;
                showWyborTowaru("");
            }));
        }

        private void cmb_towar_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing a first letter or digit into an empty, editable combo opens the selection
            // window filtered by that character; the key itself is swallowed.
            if (cmb_towar.Enabled && !cmb_towar.ReadOnly && VisualSettings.IsDigitOrLetter(e) && string.IsNullOrEmpty(cmb_towar.Text))
            {
                showWyborTowaru(VisualSettings.KeysToChar(e).ToString() ?? "");
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void showWyborTowaru(string filtr)
        {
            // Goods come in from outside: no stock check.
            var okno = App.OknoGlowne.ShowMdiChildForm(new Towary.frm_towar_select_magazyn(0, Obiekt.DokPrz, false, DateTime.Today, null, null, 0)
                { FiltrSymbol = filtr, Czy_Przychod = true, Czy_Zewnetrzny = true }, this);
            okno.FormClosed += okno_towar_wybor_FormClosed;
            // Re-enabled in okno_towar_wybor_FormClosed however the selection window closes.
            this.Enabled = false;
        }

        private void okno_towar_wybor_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            var okno = sender as Towary.frm_towar_select_magazyn;
            // Cancel, or a window without a Pozycja, keeps the earlier choice and field values;
            // IsDisposed covers this form having closed in the meantime.
            if (IsDisposed || okno == null || okno.DialogResult != DialogResult.OK || okno.Pozycja == null)
                return;
            _poz = okno.Pozycja;
            cmb_towar.Text = _poz.Towar;
            // The chosen position's price overwrites any price already typed.
            num_cena.Value = _poz.Cena;
        }

        private bool data_load()
        {
            bool _return = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return _return;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (_poz == null)
            {
                MessageBox.Show(this, "Proszę wybrać towar !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The call writes the new id into this local; _dokprz_id changes only when Wykonaj
            // reports success.
            long id = _dokprz_id;
            // A null header is passed as an empty DDane instead.
            if (FormListaSiatka.Wykonaj(this, "zapisu danych", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokPrz.pDokPrzPartia(App.SQLConnection, t, ref id, _doknag ?? new DDane(), (int)_doknag_typ, _poz.Towar_id, num_ilosc_spis.Value,
                    num_cena.Value, txt_opis.Text, chb_czy_spisano.Checked, PS_Usr.Nazwa, ref blad, ref info)))
            {
                _dokprz_id = id;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
