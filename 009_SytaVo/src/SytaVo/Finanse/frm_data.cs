using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo
{
    /// <summary>
    /// Asks for one date under the given question (a demand for payment, an interest note, the
    /// closing of an order …); SelectedData holds the date chosen when the window closes with OK.
    /// </summary>
    public class frm_data : Form
    {
        private readonly DateTimePicker dtp_data;

        public DateTime SelectedData { get { return dtp_data.Value.Date; } }

        public frm_data(string pytanie, DateTime data)
        {
            Text = pytanie;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 100);
            dtp_data = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = data, Location = new Point(12, 36), Width = 296 };
            var btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 66) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(233, 66) };
            Controls.AddRange(new Control[] { new Label { Text = pytanie, Location = new Point(12, 12), AutoSize = true }, dtp_data, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }
}
