/*
 * A payment dialog for a document: it shows the amount due, lets the user cycle through payment
 * forms, takes cash tendered and shows the change, and can expose a customer editor and a fiscal
 * checkbox. The constructor either fixes the payment as plain text with the button disabled, or
 * preselects a PlatnoscTyp; OnShown then loads the full list only while the button is enabled.
 * SelectPlatnosc is the single point that resets the cash and change fields, shows or hides their
 * groups, resizes the window and decides whether OK is enabled. The designer gives btn_ok no
 * handler, so the caller must subscribe through OKClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SytaVo;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;
using System.Data;
using System.Drawing;
using SytaVo.Items;

namespace miroTra
{
    public partial class frm_dok_platnosc : BaseForm
    {
        /// <summary>
        /// Filled only by platnosci_load, so it stays null when the constructor gets a string or
        /// when the load fails.
        /// </summary>
        private List<PlatnoscTyp> _platnosci;
        private decimal _do_zaplaty;
        /// <summary>
        /// Forwards subscriptions straight to btn_ok.Click, so accepting the dialog is entirely up
        /// to the subscriber.
        /// </summary>
        public event EventHandler OKClick
        {
            add
            {
                btn_ok.Click += value;
            }
            remove
            {
                btn_ok.Click -= value;
            }
        }

        public PlatnoscTyp SelectedPlatnosc { get; private set; }
        public decimal Gotowka
        {
            get
            {
                // Empty or unparsable text gives 0, and parsing follows the current culture.
                decimal gotowka = 0.00m;
                if (!string.IsNullOrEmpty(txt_gotowka.Text))
                    decimal.TryParse(txt_gotowka.Text, out gotowka);
                return gotowka;
            }
        }
        public bool CzyFisk { get { return chb_fisk.Checked; } set { chb_fisk.Checked = value; } }

        /// <summary>
        /// Set when the group is hidden and reused when it is shown. The constructor hides the
        /// group first, so this holds a value before any show.
        /// </summary>
        private int _kontrahentSzerokosc;
        public bool ShowKontrahent
        {
            get { return grb_kontrahent.Enabled; }
            set
            {
                if (grb_kontrahent.Enabled == value)
                    return;
                grb_kontrahent.Enabled = value;
                // Resize only when the state flips. The group is anchored on both sides, so the
                // shrink collapses it; the width taken when hiding (with the designer sizes 313 +
                // margin 3 = 316 px) is what showing gives back.
                if (!value)
                    _kontrahentSzerokosc = grb_kontrahent.Width + grb_kontrahent.Margin.Left;
                this.Width += value ? _kontrahentSzerokosc : -_kontrahentSzerokosc;
            }
        }

        public SytaVo.Classes.Kontrahent Kontrahent { get; private set; }
        /// <summary>
        /// A string platnosc fixes the caption and puts the caret after the given cash text. A
        /// PlatnoscTyp goes through SelectPlatnosc, which clears txt_gotowka, so the gotowka
        /// argument is lost. Any other object selects nothing, and SelectedPlatnosc stays null.
        /// </summary>
        public frm_dok_platnosc(decimal suma, object platnosc, string gotowka, bool czy_fisk = false)
        {
            InitializeComponent();
            _do_zaplaty = suma;
            lbl_suma.Text = _do_zaplaty.ToString("C2");
            txt_gotowka.Text = gotowka;

            if (platnosc is string)
            {
                btn_forma_platnosci.Text = platnosc.ToString();
                btn_forma_platnosci.Enabled = false;
                txt_gotowka.Select();
                txt_gotowka.SelectionStart = txt_gotowka.Text.Length;
            }
            else if (platnosc is PlatnoscTyp)
            {
                SelectPlatnosc(platnosc as PlatnoscTyp);
            }

            // Runs after InitializeComponent, so the window narrows by 316 px, the group's
            // designer width plus margin.
            ShowKontrahent = false;
            // This is the default customer until the combo selection changes. The kontrahent
            // TextChanged handlers write into whichever object is held here.
            Kontrahent = SytaVo.Classes.Kontrahent.GetDETAL();
            chb_fisk.Enabled = czy_fisk;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Skipped for a fixed text payment, because the button is disabled in that case.
            if (btn_forma_platnosci.Enabled)
                platnosci_load();
        }

        private void platnosci_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Asks for the combo list keyed by this form's name, the button's name and the
                // user id, then parses the reader into _platnosci.
                IDataReader dr = SytaVo.SQL.App.pAppCombo(SytaVo.App.SQLConnection, null,
                    Name,
                    btn_forma_platnosci.Name, PS_Usr.UsrId).CreateDataReader();
                _platnosci = PlatnoscTyp.Parse(dr);
                // A preset payment is applied again so that the button Tag and the layout reflect
                // the loaded list. Without a preset, the first entry is used.
                if (SelectedPlatnosc != null)
                    SelectPlatnosc(SelectedPlatnosc);
                else
                    if (_platnosci.Count > 0)
                        SelectPlatnosc(_platnosci[0]);

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this,
                    "Wystąpił nieoczekiwany błąd podczas pobierania form płatności !\n["
                    + ex.Message + "]",
                    Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_forma_platnosci_Click(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Control senderBTN = sender as Control;
                // With no Tag yet, the first entry is taken. Otherwise the next one is taken,
                // wrapping around: with 3 entries and the current one at index 2, index becomes 3
                // and then 0. An instance missing from the list gives IndexOf -1, which becomes 0.
                if (senderBTN.Tag == null && _platnosci.Count > 0)
                {
                    SelectPlatnosc(_platnosci[0]);
                    return;
                }
                else if (senderBTN.Tag is PlatnoscTyp)
                {
                    int index = _platnosci.IndexOf((PlatnoscTyp)senderBTN.Tag);
                    index++;
                    if (index >= _platnosci.Count)
                        index = 0;
                    SelectPlatnosc(_platnosci[index]);
                }
            }
        }

        private void SelectPlatnosc(PlatnoscTyp platnosc)
        {
            // Clearing the cash text fires txt_gotowka_TextChanged, which blanks the change.
            // Switching payment therefore discards the typed amount.
            txt_reszta.Text = "";
            txt_gotowka.Text = "";
            SelectedPlatnosc = platnosc;

            btn_forma_platnosci.Text = SelectedPlatnosc.Nazwa;
            btn_forma_platnosci.Tag = SelectedPlatnosc;
            grb_gotowka.Visible = SelectedPlatnosc.Czy_gotowka;


            // The window is resized only when visibility flips. The delta is grb_reszta.Bottom -
            // grb_gotowka.Top = (191 + 59) - 132 = 118 px, which covers both the cash and change
            // groups.
            if (grb_reszta.Visible != SelectedPlatnosc.Czy_gotowka)
            {
                grb_reszta.Visible = SelectedPlatnosc.Czy_gotowka;
                if (grb_reszta.Visible)
                {
                    Height += grb_reszta.Bottom - grb_gotowka.Top;
                }
                else
                {
                    Height -= grb_reszta.Bottom - grb_gotowka.Top;
                }
            }

            txt_gotowka.Enabled = SelectedPlatnosc.Czy_gotowka;
            txt_gotowka.TabStop = SelectedPlatnosc.Czy_gotowka;
            // OK is enabled when nothing is due or when the payment is card or cash. For any other
            // payment with a nonzero amount, it stays disabled.
            btn_ok.Enabled = _do_zaplaty == .0m || SelectedPlatnosc.Czy_karta || SelectedPlatnosc.Czy_gotowka;
            if (_do_zaplaty == .0m)
                btn_ok.Select();
            else if (txt_gotowka.Enabled)
                txt_gotowka.Select();
        }

        private void txt_gotowka_TextChanged(object sender, EventArgs e)
        {
            decimal gotowka = .0m;

            if (decimal.TryParse(txt_gotowka.Text, out gotowka))
            {
                // Change is cash minus amount due, for example 50 - 42.30 = 7.70 in black. This
                // handler can enable OK but never disables it; the Enter handler does that.
                txt_reszta.Text = (gotowka - _do_zaplaty).ToString("N2");
                if (gotowka >= _do_zaplaty)
                {
                    txt_reszta.ForeColor = System.Drawing.Color.Empty;
                    btn_ok.Enabled = true;
                }
                else
                    txt_reszta.ForeColor = System.Drawing.Color.Red;
            }
            else
                txt_reszta.Text = "";

        }
        private void txt_gotowka_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When the whole text is selected, it is cleared so that the typed key replaces it.
            // The key is then passed to Kwota.key_press with 2.
            if (txt_gotowka.SelectedText == txt_gotowka.Text)
                txt_gotowka.Text = "";
            SytaVo.Items.Kwota.key_press(sender, e,2);

        }

        private void txt_gotowka_SelectALL(object sender, EventArgs e)
        {
            txt_gotowka.SelectAll();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // The dialog closes only while the caption is still the designer's "Anuluj".
            if (btn_anuluj.Text == "Anuluj")
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void forma_platnosci_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (sender == txt_gotowka)
                {
                    decimal gotowka = 0;
                    // The amount due is recovered from the "C2" label text by stripping " zł".
                    // Convert.ToDecimal throws if the culture's currency format leaves other
                    // characters.
                    decimal Suma = Convert.ToDecimal(lbl_suma.Text.Replace(" zł", ""));

                    if (string.IsNullOrEmpty(txt_gotowka.Text))
                    {
                        // An empty field is filled with the exact amount due, and the change reads
                        // "BRAK". OK is left as it was.
                        txt_gotowka.Text = Suma.ToString();
                        txt_reszta.ForeColor = Color.Black;
                        txt_reszta.Text = "BRAK";
                    }
                    else
                    {
                        gotowka = Convert.ToDecimal(txt_gotowka.Text);
                        txt_gotowka.Text = gotowka.ToString("N2");

                        // With 42.30 due, 40 gives "-2,30 zł" in red, disables OK, keeps the focus
                        // and returns before moving on, while 50 gives 7.70 in black and enables
                        // OK.
                        if (Suma == gotowka)
                        {
                            txt_reszta.Text = "BRAK";
                            btn_ok.Enabled = true;
                        }
                        else
                            if (gotowka < Suma)
                            {
                                txt_reszta.ForeColor = Color.Red;
                                txt_reszta.Text = (gotowka - Suma).ToString("C2");
                                txt_gotowka.Select(0, txt_gotowka.Text.Length);
                                btn_ok.Enabled = false;
                                txt_gotowka.Select();
                                return;
                            }
                        else
                        {
                            txt_reszta.ForeColor = Color.Black;
                            txt_reszta.Text = (gotowka - Suma).ToString("C2");
                            btn_ok.Enabled = true;
                        }
                    }
                }
                // Enter moves to the next tab stop, wrapping around. This is how the user advances
                // from the cash field to OK.
                SelectNextControl(sender as Control, true, true, true, true);
            }
        }

        private void cmb_kontrahent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection falls back to the default customer.
            if (cmb_kontrahent.SelectedItem != null)
                Kontrahent = cmb_kontrahent.SelectedItem;
            else
                Kontrahent = SytaVo.Classes.Kontrahent.GetDETAL();
            // Setting these texts fires the TextChanged handlers below. They write the values
            // back, so Adres receives the AdresCaly text.
            txt_kontrahent_adres.Text = Kontrahent.AdresCaly;
            txt_kontrahent_nip.Text = Kontrahent.Nip;
            txt_kontrahent_pesel.Text = Kontrahent.Pesel;

        }

        private void txt_kontrahent_adres_TextChanged(object sender, EventArgs e)
        {
            // Edits go directly into the held Kontrahent object, whether it came from the combo or
            // from GetDETAL.
            Kontrahent.Adres = txt_kontrahent_adres.Text;
        }

        private void txt_kontrahent_nip_TextChanged(object sender, EventArgs e)
        {
            Kontrahent.Nip = txt_kontrahent_nip.Text;
        }

        private void txt_kontrahent_pesel_TextChanged(object sender, EventArgs e)
        {
            Kontrahent.Pesel = txt_kontrahent_pesel.Text;

        }

    }
}
