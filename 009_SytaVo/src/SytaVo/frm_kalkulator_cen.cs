/*
 * Shows a borderless one-row price calculator with purchase price, markup, margin, net and gross
 * sale price and profit fields, all handed to a KalkulatorCen object. SetData fills the fields
 * from KalkulatorEventArgs and remembers the owner form, control and tag. The save button sends
 * the current values back through the owner's IKalkulatorCen.SetPrice. Closing clears those
 * references and disposes the calculator, so a later SetData only clears state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo {
    /// <summary>
    /// Kalkulator cen dla pozycji dokumentu
    /// </summary>
    public partial class frm_kalkulator_cen : FormList {
        private KalkulatorCen _kalkulatorek;
        /// <summary>
        /// Rozmiar domyślny okna
        /// </summary>
        public static Size DefaultSize { get { return _default_size; } }
        /// <summary>
        /// Nie aktywuj, bez tego activate zabierzemy użytkownikowi okno
        /// </summary>
        protected override bool ShowWithoutActivation { get { return true; } }

        /// <summary>
        /// Inicjalizuje okno 
        /// </summary>
        public frm_kalkulator_cen() {
            InitializeComponent();
            this.BackColor = ColorTranslator.FromHtml(PS_Usr.Parametry.Kalkulator_cen_kolor);
            _kalkulatorek = new KalkulatorCen(num_cenaz, num_narzut, num_marza,
                num_cenan, num_cenab, num_zysk, null);
        }

        Form _dataForm;
        Control _dataControl;
        object _tag;

        protected override void OnFormClosed(FormClosedEventArgs e) {
            base.OnFormClosed(e);
            // Clearing the owner here means a later save click finds no IKalkulatorCen and does
            // nothing.
            _dataForm = null;
            _dataControl = null;
            _tag = null;
            if (_kalkulatorek != null) { 
                _kalkulatorek.Dispose();
                _kalkulatorek = null;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            base.OnKeyPress(e);
            // Enter raises SelectItemClick only when a handler is attached; Escape closes with a
            // Cancel result.
            if (e.KeyChar == (char)Keys.Return && SelectItemClick != null) {
                SelectItemClick(this, e);
            } else if (e.KeyChar == (char)Keys.Escape) {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Ustaw początkowe wartości kalkulatora
        /// </summary>
        public void SetData(Form owner, KalkulatorEventArgs e) {
            // Old owner data is dropped first, so after the calculator has been disposed the form
            // keeps no target at all.
            _dataForm = null;
            _dataControl = null;
            _tag = null;

            if (_kalkulatorek != null) {
                _dataForm = owner;
                _dataControl = e.Control;
                _tag = e.Tag;
                _kalkulatorek.VatPrc = e.Vat_prc;
                this.num_cenaz.Value = e.Cenaz;
                // A zero markup or margin is not written, so that field keeps its previous value
                // rather than being reset.
                if (e.Marza != 0) this.num_marza.Value = e.Marza;
                if (e.Narzut != 0) this.num_narzut.Value = e.Narzut;
                this.num_cenan.Value = e.Cenan;
                this.num_cenab.Value = e.Cenab;

                // A null or empty caption falls back to a two-line default button text.
                if (string.IsNullOrEmpty(e.BtnZamknijText)) {
                    this.btn_zapisz.Text = "Zapisz" + Environment.NewLine + "do pozycji";
                } else {
                    this.btn_zapisz.Text = string.Copy(e.BtnZamknijText);
                }
            }
        }

        private static Color BackMinusColor = Color.Pink;

        private void btn_zapisz_Click(object sender, EventArgs e) {
            // An owner that does not implement IKalkulatorCen gets no call; the last argument
            // passed is always 0.
            IKalkulatorCen c = _dataForm as IKalkulatorCen;
            if(c != null) c.SetPrice(new KalkulatorEventArgs(_dataControl, _tag, this.num_cenaz.Value,
                    _kalkulatorek.VatPrc, this.num_cenan.Value, this.num_cenab.Value,
                    this.num_marza.Value, this.num_narzut.Value, 0));
        }

        private static Size _default_size = new Size(948, 54);
    }
}
