/*
 * Dialog that edits the net, VAT and gross amounts of one VAT summary line for a single rate. The
 * constructor copies the line into the numeric boxes, and each VAT change recomputes either net or
 * gross so that net + VAT = gross. OK writes the three amounts back to the same line object only
 * when one of them differs, and marks the line as edited. Escape closes the dialog, and Enter
 * moves focus forward.
 */
namespace SytaVo
{
    using System;
    using System.Windows.Forms;

    using SytaVo.SQL;
    using SytaVo.SQL.Typy;

    /// <summary>
    ///     Okno edycji pozycji podsumowania VAT dokumentu (netto, VAT, brutto dla jednej stawki).
    /// </summary>
    public partial class frm_dok_sum_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        ///     zmienna trzymajaca edytowana pozycje podsumowania VAT
        /// </summary>
        private readonly SQL.Typy.DDokSum.Poz _pozycja;

        /// <summary>
        /// When true, gross is held fixed and net is derived from it; otherwise net is fixed and
        /// gross is derived.
        /// </summary>
        private bool _czy_brutto;

        public SQL.Typy.DDokSum.Poz Pozcycja
        {
            get { return _pozycja; }
        }

        #region method

        public frm_dok_sum_edit(SQL.Typy.DDokSum.Poz pozycja, bool czy_brutto)
        {
            this.InitializeComponent();
            _pozycja = pozycja;
            _czy_brutto = czy_brutto;
            // The handler is detached while the boxes are filled. Otherwise, setting VAT would
            // recompute net or gross from a box that still holds zero, and in gross mode this
            // would overwrite the loaded net.
            this.num_vat.ValueChanged -= this.num_vat_ValueChanged;
            this.lbl_stawka.Text = _pozycja.Nazwa;
            this.num_netto.Value = _pozycja.Netto;
            this.num_vat.Value = _pozycja.Vat;
            this.num_brutto.Value = _pozycja.Brutto;
            this.num_vat.ValueChanged += this.num_vat_ValueChanged;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // Enter on any control other than a button moves focus to the next control and
                // wraps around. On a button it falls through to the base handling.
                if (!(ActiveControl is Button))
                {
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
            }
            if (keyData == (Keys.Escape))
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void num_vat_ValueChanged(object sender, EventArgs e)
        {
            // Example: in gross mode, gross 123 with VAT 23 gives net 100. In net mode, net 100
            // with VAT 8 gives gross 108.
            if (_czy_brutto)
            {
                this.num_netto.Value = this.num_brutto.Value - this.num_vat.Value;
            }
            else
            {
                this.num_brutto.Value = this.num_netto.Value + this.num_vat.Value;
            }
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
                this.DataChenged = false;
                // If nothing changed, the line is left untouched and Czy_edit is not set.
                if (!(_pozycja.Netto == num_netto.Value && _pozycja.Vat == num_vat.Value && _pozycja.Brutto == num_brutto.Value))
                {
                    _pozycja.Netto = num_netto.Value;
                    _pozycja.Vat = num_vat.Value;
                    _pozycja.Brutto = num_brutto.Value;
                    _pozycja.Czy_edit = true;
                }
                
                this.DialogResult = DialogResult.OK;
                this.Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.DataChenged = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
