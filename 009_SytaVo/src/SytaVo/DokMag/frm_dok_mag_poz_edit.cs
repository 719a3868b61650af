/*
 * Edits one warehouse document line: the user picks a product in a separate selection window, then
 * sets quantity, price and value, and each edit updates the other two fields. Every change then
 * calls calculate(), which passes quantity and value to Funkcje.f_partia_split and turns the one
 * or two rows it returns into Pozycja1 and Pozycja2. Both are copies of the selected position, and
 * the second is shown only when a second row exists. OK is accepted only when the two lines add up
 * to the entered quantity and value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SytaVo.Classes;
using SytaVo.Towary;
using SytaVo.SQL;

using System.Data.SqlClient;
using SytaVo.Controls;
using System.Data;

namespace SytaVo.DokMag
{
    public partial class frm_dok_mag_poz_edit : FormList
    {
        long _magazyn_id;
        int _numer;
        DateTime _data_dok;
        bool _czy_zewnetrzny;
        bool _czy_przychod;
        bool _czy_mm;

        /// <summary>
        /// Template position. It starts empty and is replaced by the selection window's result;
        /// calculate() clones it for each produced line.
        /// </summary>
        DokumentPoz _dp;

        DokumentPoz _dp1;
        public DokumentPoz Pozycja1 {
            get { return _dp1; }
        }

        /// <summary>
        /// Null whenever the split returns a single row, so callers must check Pozycja2 before
        /// using it.
        /// </summary>
        DokumentPoz _dp2;
        public DokumentPoz Pozycja2
        {
            get { return _dp2; }
        }

        public frm_dok_mag_poz_edit(long magazyn_id, int numer, DateTime data_dok, bool czy_zewnetrzny, bool czy_przychod, bool czy_mm)
        {
            InitializeComponent();

            _magazyn_id = magazyn_id;
            _numer = numer;
            _data_dok = data_dok;
            _czy_zewnetrzny = czy_zewnetrzny;
            _czy_przychod = czy_przychod;
            _czy_mm = czy_mm;

            _dp = new DokumentPoz();

            // Runs once with the designer defaults (quantity 1.000, value 0), so Pozycja1 exists
            // even if the user never edits anything.
            calculate();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control, except on buttons and multiline text boxes;
            // returning true stops the key from being handled further.
            if (keyData == Keys.Return && !(this.ActiveControl is Button) && (!(this.ActiveControl is TextBox) || !((TextBox)this.ActiveControl).Multiline))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void num_wartosc_ValueChanged(object sender, EventArgs e)
        {
            decimal value = num_wartosc.Value;

            // The price comes from value divided by quantity; with zero quantity the price is left
            // unchanged.
            if (num_ilosc.Value != 0)
                num_cenaz.Value = decimal.Round(decimal.Divide(value, num_ilosc.Value), 2, MidpointRounding.AwayFromZero);

            // Setting the price runs num_cenaz_ValueChanged, which replaces the value with the
            // rounded price times quantity. For value 10.00 and quantity 3, the price is 3.33 and
            // the value would become 9.99, so the typed 10.00 is put back here.
            num_wartosc.Value = value;
            
            // dialog podzialu partii określ wartość
            calculate();
        }

        private void num_cenaz_ValueChanged(object sender, EventArgs e)
        {
            num_wartosc.Value = decimal.Round(num_cenaz.Value * num_ilosc.Value, 2, MidpointRounding.AwayFromZero);
            
            // dialog podzialu partii określ wartość
            calculate();
        }

        private void num_ilosc_ValueChanged(object sender, EventArgs e)
        {
            // The price handler is detached so that a new quantity keeps the value fixed and only
            // re-derives the price, e.g. value 10.00 and quantity 4 give 2.50.
            num_cenaz.ValueChanged -= num_cenaz_ValueChanged;
            if (num_ilosc.Value != 0)
                num_cenaz.Value = decimal.Round(num_wartosc.Value / num_ilosc.Value, 2, MidpointRounding.AwayFromZero);
            num_cenaz.ValueChanged += num_cenaz_ValueChanged;

            // dialog podzialu partii określ wartość
            calculate();
        }

        private void calculate()
        {
            // Row 0 is read without a count check, so this needs at least one row from the split.
            DataTable dt = Funkcje.f_partia_split(App.SQLConnection, null, num_ilosc.Value, num_wartosc.Value);

            _dp1 = _dp.Clone();
            _dp1.Ilosc = (decimal)dt.Rows[0]["ilosc"];
            _dp1.Cenaz = (decimal)dt.Rows[0]["cena"];

            if (dt.Rows.Count > 1)
            {
                _dp2 = _dp.Clone();
                _dp2.Ilosc = (decimal)dt.Rows[1]["ilosc"];
                _dp2.Cenaz = (decimal)dt.Rows[1]["cena"];
            }
            else
                _dp2 = null;

            if(_dp2 != null)
            {
                num_ilosc1.Value = _dp1.Ilosc;
                num_cena1.Value = _dp1.Cenaz;
                num_wartosc1.Value = _dp1.Wartosc;

                num_ilosc2.Value = _dp2.Ilosc;
                num_cena2.Value = _dp2.Cenaz;
                num_wartosc2.Value = _dp2.Wartosc;

                // glassPanel1 is docked to the bottom, so the change moves its top to the bottom
                // of groupBox2 (or, with one line, to its top, hiding the box); repeated
                // recalculations keep the same height.
                this.Height += groupBox2.Bottom - glassPanel1.Top;
            }
            else
                this.Height += groupBox2.Top - glassPanel1.Top;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets the form finish painting before the units combo is loaded.
            Application.DoEvents();
            poz_jm_load();
            
            // Reset after loading, so the form opens in an unchanged state.
            DataChenged = false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        private void cmb_towar_KeyDown(object sender, KeyEventArgs e)
        {
            if (cmb_towar.Enabled && !cmb_towar.ReadOnly)
            {
                // Typing a letter or digit into an empty product box opens the selection window,
                // with that character as the filter; the key is suppressed so it doesn't also land
                // in the combo.
                if (string.IsNullOrEmpty(cmb_towar.Text) && VisualSettings.IsDigitOrLetter(e))
                {
                    ShowWyborTowaru(VisualSettings.KeysToChar(e).ToString() ?? "");
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void cmb_towar_DropDown(object sender, EventArgs e)
        {
            ShowWyborTowaru("");
        }

        private void ShowWyborTowaru(string filtr)
        {
            frm_towar_select_magazyn okno = App.OknoGlowne.ShowMdiChildForm(new frm_towar_select_magazyn(0, Obiekt.Unknown, false, _data_dok, new List<DokumentPoz>(), _dp, _magazyn_id), null, OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);

            okno.FiltrSymbol = filtr;
            okno.Czy_KontrolaStanow = !_czy_przychod || !_czy_zewnetrzny; // jeżeli przychód zewnętrzny to nie kontrolujemy stanu
            okno.Czy_Przychod = _czy_przychod;
            okno.Czy_Zewnetrzny = _czy_zewnetrzny;
            okno.Czy_Przesuniecie = _czy_mm;

            App.OknoGlowne.UstawForme(okno, this.cmb_towar.PointToScreen(new System.Drawing.Point(0,0)));

            // Removing the handler before adding it keeps a single subscription when the window is
            // opened again.
            okno.FormClosed -= okno_towar_FormClosed;
            okno.FormClosed += okno_towar_FormClosed;
            // The form stays disabled until okno_towar_FormClosed turns it back on.
            this.Enabled = false;
        }

        private void okno_towar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enabled first, whatever the selection window's result.
            this.Enabled = true;
            
            frm_towar_select_magazyn okno = sender as frm_towar_select_magazyn;
            if (!IsDisposed && okno != null && okno.DialogResult == System.Windows.Forms.DialogResult.OK && okno.Pozycja != null)
            {
                _dp = okno.Pozycja;
                _dp.NrPoz = (short) _numer;

                // The handler is detached while the chosen product's name is written into the
                // combo.
                cmb_towar.TextUpdate -= cmb_towar_TextUpdate;
                    cmb_towar.Text = _dp.Towar;
                cmb_towar.TextUpdate += cmb_towar_TextUpdate;

                // Each assignment fires its ValueChanged handler and a recalculation; because
                // value is assigned last, the position's own value is what remains.
                num_ilosc.Value = _dp.Ilosc;
                num_cenaz.Value = _dp.Cenaz;
                num_wartosc.Value = _dp.Wartosc;
            }
        }

        private void cmb_towar_TextUpdate(object sender, EventArgs e)
        {
            
        }

        private void poz_jm_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, cmb_jm);
                
                // The cursor is reset on both the success path and the error path.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                App.OnError(this, "pobierania jednostek miar", ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (_dp2 != null)
            {
                // With two lines, their quantities and values must sum exactly to the entered
                // totals, e.g. 1.500 + 1.500 against 3.000.
                if (_dp1.Ilosc + _dp2.Ilosc != num_ilosc.Value ||
                    _dp1.Wartosc + _dp2.Wartosc != num_wartosc.Value)
                {
                    MessageBox.Show(this, "Błąd sumy wartości lub ilości !", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();

                DataChenged = false;
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult to OK.
            Close();
        }
    }
}
