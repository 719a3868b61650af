/*
 * Two small option dialogs built in code, without a designer. One collects the date, account masks
 * and contractor filter for the ageing report, and the other collects the date and the
 * zero-balance choice for balance confirmations. The OK and Cancel buttons set DialogResult, and
 * callers then read the choices through get-only properties that query the controls each time they
 * are read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Options of the ageing of receivables and payables (WdrFinStrWiek): the date, the accounts
    /// (masks separated by commas; not asked for the simplified ageing) and whether only the
    /// chosen contractors count.
    /// </summary>
    public class frm_finStrWiek : Form
    {
        private readonly DateTimePicker dtp_data;
        private readonly TextBox txt_konta;
        private readonly CheckBox chb_kontrahenci;

        /// <summary>
        /// The time part is dropped, so a picker holding today at 14:30 yields today at midnight.
        /// </summary>
        public DateTime Data { get { return dtp_data.Value.Date; } }
        /// <summary>
        /// Returned as typed, untrimmed; for the simplified type the box is disabled but the
        /// property still returns its text, empty unless set elsewhere.
        /// </summary>
        public string Konta { get { return txt_konta.Text; } }
        public bool CzyKontrahenci { get { return chb_kontrahenci.Checked; } }
        /// <summary>
        /// Read-only here means disabled, not just uneditable.
        /// </summary>
        public bool KontrahenciReadOnly
        {
            get { return !chb_kontrahenci.Enabled; }
            // Setting true disables and also unchecks, so CzyKontrahenci becomes false; setting
            // false only re-enables and leaves the box unchecked until the user ticks it.
            set { chb_kontrahenci.Enabled = !value; if (value) chb_kontrahenci.Checked = false; }
        }

        public frm_finStrWiek(WdrFinStrWiek.StrWiekTyp typ)
        {
            Text = "Struktura wiekowa";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 160);
            dtp_data = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today, Location = new Point(90, 12), Width = 218 };
            // The box is enabled only for types other than Uproszczona.
            txt_konta = new TextBox { Location = new Point(90, 42), Width = 218, Enabled = typ != WdrFinStrWiek.StrWiekTyp.Uproszczona };
            // Starts checked, so unless KontrahenciReadOnly is set or the user unticks it,
            // CzyKontrahenci is true.
            chb_kontrahenci = new CheckBox { Text = "Tylko wybrani kontrahenci", Checked = true, Location = new Point(12, 74), AutoSize = true };
            var btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 126) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(233, 126) };
            Controls.AddRange(new Control[] { new Label { Text = "Na dzień:", Location = new Point(12, 15), AutoSize = true }, dtp_data,
                new Label { Text = "Konta:", Location = new Point(12, 45), AutoSize = true }, txt_konta, chb_kontrahenci, btn_ok, btn_anuluj });
            // Enter presses OK and Esc presses Anuluj.
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }

    /// <summary>
    /// Options of the confirmation of balances (WdrFinPotwSald): the date and whether accounts
    /// with a zero balance are printed too.
    /// </summary>
    public class frm_fin_potw_sald_print : Form
    {
        private readonly DateTimePicker dtp_data;
        private readonly CheckBox chb_zerowe;

        public DateTime Data { get { return dtp_data.Value.Date; } }
        public bool CzyZerowe { get { return chb_zerowe.Checked; } }

        /// <summary>
        /// The caller's date must lie within the DateTimePicker range, or setting Value throws.
        /// </summary>
        public frm_fin_potw_sald_print(DateTime data)
        {
            Text = "Potwierdzenie sald";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 110);
            dtp_data = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = data, Location = new Point(90, 12), Width = 218 };
            // Starts unchecked, so zero balances are left out unless the user ticks it.
            chb_zerowe = new CheckBox { Text = "Również salda zerowe", Location = new Point(12, 44), AutoSize = true };
            var btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 76) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(233, 76) };
            Controls.AddRange(new Control[] { new Label { Text = "Na dzień:", Location = new Point(12, 15), AutoSize = true }, dtp_data, chb_zerowe, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }
}
