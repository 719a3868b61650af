/*
 * A fixed dialog that only collects the options of the entries summary and reads and saves
 * nothing. The four properties read the controls directly and have meaning once it closes with OK.
 * OK and Cancel close it through their DialogResult alone, with no check of the options.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Options of the summary of the documents' entries (Wdr_zest_wyn_dok): by synthetic account,
    /// with analytic accounts down to Liczba_analityk levels (0: all), and with or without the
    /// off-balance accounts.
    /// </summary>
    public class frm_wdr_dok_zap_syn : Form
    {
        private readonly CheckBox chb_konto_syn, chb_analityka, chb_pozabilans;
        private readonly NumericUpDown num_liczba_analityk;

        public bool Czy_konto_syn { get { return chb_konto_syn.Checked; } }
        public bool Czy_analityka { get { return chb_analityka.Checked; } }
        /// <summary>
        /// The control's range of 0 to 10 always fits in an Int16.
        /// </summary>
        public Int16 Liczba_analityk { get { return (Int16)num_liczba_analityk.Value; } }
        public bool Czy_pozabilans { get { return chb_pozabilans.Checked; } }

        public frm_wdr_dok_zap_syn()
        {
            Text = "Zestawienie zapisów dokumentów";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 150);
            // Only the synthetic accounts are ticked by default.
            chb_konto_syn = new CheckBox { Text = "Konta syntetyczne", Checked = true, Location = new Point(12, 12), AutoSize = true };
            chb_analityka = new CheckBox { Text = "Konta analityczne, poziomów (0 - wszystkie):", Location = new Point(12, 38), AutoSize = true };
            // It stays enabled whether or not the analytic checkbox is ticked, and its value is
            // read either way.
            num_liczba_analityk = new NumericUpDown { Minimum = 0, Maximum = 10, Location = new Point(12, 62), Width = 60 };
            chb_pozabilans = new CheckBox { Text = "Konta pozabilansowe", Location = new Point(12, 90), AutoSize = true };
            // No handler: the button's DialogResult closes the form, so any combination of ticks,
            // including none, is accepted.
            var btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 118) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(233, 118) };
            Controls.AddRange(new Control[] { chb_konto_syn, chb_analityka, num_liczba_analityk, chb_pozabilans, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }
    }
}
