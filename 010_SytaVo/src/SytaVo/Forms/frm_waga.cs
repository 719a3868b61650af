/*
 * A dialog for entering a decimal value that keeps a text box and a touch numeric keyboard in
 * step, with the keyboard's Value as the result. Keyboard key presses edit the text at the caret,
 * and each text change is pushed back into the keyboard. Keyboard value changes reformat the text
 * with the optional Format string. The retry button reads Stanowisko.GetWaga and, when it returns
 * a positive value, shows it and presses OK. OK closes with DialogResult.OK only if the keyboard
 * value parses as a decimal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SytaVo.Items;


namespace  SytaVo.Forms
{
    public partial class frm_waga : Form
    {
        private const Int32 WM_KEYDOWN = 0x0100;
        private const Int32 WM_KEYUP = 0x0101;
        private const Int32 WM_CHAR = 0x0102;
        public frm_waga(string opis)
        {
            InitializeComponent();
            lbl_opis.Text = opis;
            txt_wartosc.SelectAll();

            // When Stanowisko.IsWagaDefinied is false, the retry button is hidden and OK is
            // centred in the form.
            if (Stanowisko.IsWagaDefinied == false)
            {
                btn_anuluj.Visible = false;
                btn_ok.Left = (this.Width - btn_ok.Width) / 2;
            }

            // The form grows by the label's missing height plus a 5 px margin; for example, a
            // preferred height of 70 against 45 adds 30. Width only grows, never shrinks.
            this.Height += lbl_opis.PreferredHeight + 5 - lbl_opis.Height;
            this.Width += Math.Max(lbl_opis.PreferredWidth - lbl_opis.Width, 0);

            // Recentres the controls after the width change.
            txt_wartosc.Left = (this.Width - txt_wartosc.Width) / 2;
            this.keyboard1.Left = (this.Width - this.keyboard1.Width) / 2;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(260, 300);
        }

        /// <summary>
        /// Procesuje keyDown
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter goes through btn_ok so the same parse check applies. Returning true stops
            // further key handling.
            if (keyData == Keys.Return)
            {
                btn_ok.PerformClick();                
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public decimal Value
        {
            get
            {
                // The keyboard may hold raw text from txt_wartosc_TextChanged, so non-decimal
                // values go through Convert.ToDecimal and null maps to zero.
                if (this.keyboard1.Value is decimal)
                {
                    return (decimal)this.keyboard1.Value;
                }
                else if (this.keyboard1.Value == null)
                {
                    return Decimal.Zero;
                }
                return Convert.ToDecimal(this.keyboard1.Value);
            }

            set
            {
                this.keyboard1.SetValue(value);
                FormatValue(value);

                // Selecting all lets the next key press replace the whole value.
                txt_wartosc.SelectAll();
            }
        }

        private void FormatValue(object value)
        {
            // The caret position is saved so that rewriting Text does not move it to the start.
            Int32 pozycja = txt_wartosc.SelectionStart;

            if (value == null)
            {
                txt_wartosc.Text = "";
            }
            else if (String.IsNullOrEmpty(this.Format))
            {
                txt_wartosc.Text = value.ToString();
            }
            else
            {
                // Format is used as a composite format specifier; for example, "0.00" turns 2.5
                // into "2.50", with the culture's decimal separator.
                txt_wartosc.Text = String.Format("{0:" + this.Format + "}", value);
            }

            txt_wartosc.SelectionStart = pozycja;
        }

        public String Format;

        private void keyboard1_ValueChanged(object sender, EventArgs e)
        {
            if (this.keyboard1.Value == null)
            {
                FormatValue(null);
            }
            else
            {
                Decimal dec = 0;

                if (Decimal.TryParse(keyboard1.Value.ToString(), out dec))
                {
                    if (dec != this.Value)
                    {
                        FormatValue(dec);
                    }
                }
            }
        }

        private void keyboard1_Key(object sender, KeyEventArgs e)
        {
            Int32 pozycja    = txt_wartosc.SelectionStart;
            Int32 dlugosc    = txt_wartosc.SelectionLength;
	        String text      = txt_wartosc.Text;
	        Char charToAdd = '\0';

            // The key code is cast to a char, and only non-control characters are inserted.
            // Control keys still run the sync below.
            if (Char.IsLetterOrDigit((Char)e.KeyCode))
            {
                charToAdd = (Char)e.KeyCode;
            }
            else if (!Char.IsControl((Char)e.KeyCode))
            {
                charToAdd = (Char)e.KeyCode;
            }            

            if (charToAdd != '\0' && txt_wartosc.MaxLength > txt_wartosc.TextLength)
            {
                // A second comma replaces everything from the existing comma onward; for example,
                // "12,5" becomes "12,".
                if (charToAdd == ',' && text.Contains(","))
                {
                    pozycja = text.IndexOf(',');
                    dlugosc = txt_wartosc.Text.Length - pozycja;
                }

                if (pozycja == txt_wartosc.Text.Length)
                {
                    txt_wartosc.AppendText(charToAdd.ToString());
                }
                else
                {
                    // Any selected text is removed before the character is inserted at the caret.
                    if (dlugosc > 0)
                    {
                        text = txt_wartosc.Text.Remove(pozycja, dlugosc);
                    }
                    text = text.Insert(pozycja, charToAdd.ToString());

                    txt_wartosc.Text = text;
                    txt_wartosc.SelectionStart = pozycja + 1;
                }
            }

            Decimal dec = 0;
            if (Decimal.TryParse(txt_wartosc.Text, out dec))
            {
                if (dec != this.Value)
                {
                    this.keyboard1.SetValue(dec);
                }
            }

            // The caret is left just after the inserted character.
            if (txt_wartosc.SelectionStart != pozycja + 1)
            {
                txt_wartosc.SelectionStart = pozycja + 1;
            }

            txt_wartosc.Focus();
        }

        private void btn_ponow_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from GetWaga are ignored, and a result of zero or less also leaves
                // the dialog open.
                Decimal val = Stanowisko.GetWaga();
                if (val > 0)
                {
                    // Setting the text fires TextChanged, which updates the keyboard before OK
                    // checks it.
                    FormatValue(val);
                    btn_ok.PerformClick();
                }
            }
            catch { }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Decimal dec = 0;
            // The dialog stays open while the keyboard value is null or unparseable.
            if (this.keyboard1.Value != null && Decimal.TryParse(keyboard1.Value.ToString(), out dec))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void txt_wartosc_TextChanged(object sender, EventArgs e)
        {
            this.keyboard1.SetValue(txt_wartosc.Text);
        }
    }
}
