/*
 * A fixed-size modal dialog with a label for the description, a numeric box with four decimal
 * places, and OK and Cancel buttons that close it with their own DialogResult. The caller reads
 * Value after it closes.
 */
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo
{
    /// <summary>
    /// Entry of one amount, read back through Value after OK; MinValue bounds it from below.
    /// </summary>
    public class frm_decimal : BaseForm
    {
        /// <summary>
        /// The range starts at the full decimal range, so the constructor can set any starting
        /// value. MinValue narrows the range afterwards.
        /// </summary>
        private readonly NumericUpDown num_value = new NumericUpDown { Width = 140, DecimalPlaces = 4, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };

        public decimal Value { get { return num_value.Value; } }
        /// <summary>
        /// With the standard NumericUpDown, raising Minimum above the current value lifts the value
        /// to the new minimum. For example, a value of -5 becomes 0 when MinValue is set to 0.
        /// </summary>
        public decimal MinValue { get { return num_value.Minimum; } set { num_value.Minimum = value; } }

        public frm_decimal(string tytul, string opis, decimal value)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            num_value.Value = value;
            Button btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel pan = new FlowLayoutPanel { AutoSize = true, Padding = new Padding(8) };
            pan.Controls.Add(new Label { Text = opis, AutoSize = true, Margin = new Padding(3, 7, 3, 0) });
            pan.Controls.Add(num_value);
            pan.Controls.Add(btn_ok);
            pan.Controls.Add(btn_anuluj);
            Controls.Add(pan);
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }
}
