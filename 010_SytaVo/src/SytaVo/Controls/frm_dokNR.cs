/*
 * Modal dialog that edits a document's symbol and number; after ShowDialog returns OK, the caller
 * reads Symbol and Numer. The constructor only lays out the labels, fields and buttons in one flow
 * panel, and the form sizes itself to fit that panel.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Controls
{
    /// <summary>
    /// Zmiana symbolu i numeru dokumentu: oba wracają do wołającego przez Symbol i Numer po OK.
    /// </summary>
    public class frm_dokNR : BaseForm
    {
        private readonly TextBox txt_symbol = new TextBox { Width = 260 };
        /// <summary>
        /// Maximum is int.MaxValue, so the cast in Numer never overflows.
        /// </summary>
        private readonly NumericUpDown num_numer = new NumericUpDown { Width = 120, Minimum = 0, Maximum = int.MaxValue };

        public string Symbol { get { return txt_symbol.Text; } }
        public int Numer { get { return (int)num_numer.Value; } }

        public frm_dokNR(Obiekt dokTyp, long dok_id, string symbol, int numer)
        {
            Text = "Numer dokumentu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            txt_symbol.Text = symbol;
            // NumericUpDown throws on a Value below its Minimum, so a negative number opens as 0;
            // for example, -5 is shown as 0.
            num_numer.Value = Math.Max(0, numer);
            Button btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel pan = new FlowLayoutPanel { AutoSize = true, Padding = new Padding(8) };
            pan.Controls.Add(new Label { Text = "Symbol", AutoSize = true, Margin = new Padding(3, 7, 3, 0) });
            pan.Controls.Add(txt_symbol);
            pan.Controls.Add(new Label { Text = "Numer", AutoSize = true, Margin = new Padding(3, 7, 3, 0) });
            pan.Controls.Add(num_numer);
            pan.Controls.Add(btn_ok);
            pan.Controls.Add(btn_anuluj);
            Controls.Add(pan);
            // Enter presses OK and Esc presses Anuluj; each button's DialogResult closes the modal
            // dialog with that result.
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }
}
