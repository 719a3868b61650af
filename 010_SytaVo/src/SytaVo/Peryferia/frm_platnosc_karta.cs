/*
 * Shows a modal dialog that takes a card payment for a fixed amount, either through a payment
 * terminal picked from the workstation's list or by confirming it by hand. GetKartaPlatnosc opens
 * the dialog and waits for it to close. If a result was set and the owner form implements
 * IFormPlatnoscKartaPlatnicza, it passes the result to that form, then returns it. A terminal
 * payment opens the port, pays and closes the port on a pool thread, and the terminal's messages
 * are posted to the label. The continuation then runs on the UI thread and either closes the
 * dialog through Zakoncz or keeps it open and shows the reason.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using POS.BaseClasses;
using SytaVo.Classes;
using SytaVo.Items;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// Card payment window: sends the amount to one of the workstation's payment terminals, or
    /// confirms a card payment taken by hand. The result goes back to the calling form.
    /// </summary>
    public class frm_platnosc_karta : Form
    {
        /// <summary>
        /// The amount is fixed at construction and goes both to the terminal and into every result.
        /// </summary>
        private readonly decimal _kwota;
        private readonly ComboBox cmb_terminal = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly Label lbl_info = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        /// <summary>
        /// Stays null until Zakoncz sets it, so closing with Cancel or the window's close box gives
        /// GetKartaPlatnosc a null result.
        /// </summary>
        private FormPlatnoscKartaPlatniczaResult _result;

        public frm_platnosc_karta(decimal kwota)
        {
            _kwota = kwota;
            Text = "Zapłata kartą: " + kwota.ToString("N2");
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(360, 200);
            // The list holds the terminal objects themselves, and Format changes only the text
            // shown to the computer's name, so SelectedItem still casts back to
            // StanowiskoTermialPOS.
            cmb_terminal.Format += (s, e) => e.Value = ((StanowiskoTermialPOS)e.ListItem).KomputerTP.Nazwa;
            foreach (StanowiskoTermialPOS t in Stanowisko.TerminalePlatnicze)
                cmb_terminal.Items.Add(t);
            // With no terminals nothing is selected and Wybrany is null. The terminal button then
            // does nothing, and a manual result carries a null computer.
            if (cmb_terminal.Items.Count > 0)
                cmb_terminal.SelectedIndex = 0;

            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, AutoSize = true };
            Button btn_reczna = new Button { Text = "Zatwierdź ręcznie", AutoSize = true };
            Button btn_terminal = new Button { Text = "Zapłać terminalem", AutoSize = true };
            // Manual confirmation closes at once with ResultTyp.Manual and no terminal result, and
            // attaches the selected computer if there is one.
            btn_reczna.Click += (s, e) => Zakoncz(new FormPlatnoscKartaPlatniczaResult(_kwota, null, Wybrany?.KomputerTP, FormPlatnoscKartaPlatniczaResult.ResultTyp.Manual));
            btn_terminal.Click += btn_terminal_Click;
            przyciski.Controls.AddRange(new Control[] { btn_anuluj, btn_reczna, btn_terminal });
            Controls.AddRange(new Control[] { lbl_info, cmb_terminal, przyciski });
            // Escape and the Cancel button close with DialogResult.Cancel and leave _result null.
            CancelButton = btn_anuluj;
        }

        private StanowiskoTermialPOS Wybrany
        {
            get { return cmb_terminal.SelectedItem as StanowiskoTermialPOS; }
        }

        /// <summary>
        /// Blocks until the dialog closes. The using disposes the window only after _result has
        /// been handed on and returned.
        /// </summary>
        public static FormPlatnoscKartaPlatniczaResult GetKartaPlatnosc(Form owner, decimal kwota)
        {
            using (frm_platnosc_karta okno = new frm_platnosc_karta(kwota))
            {
                okno.ShowDialog(owner);
                IFormPlatnoscKartaPlatnicza forma = owner as IFormPlatnoscKartaPlatnicza;
                if (okno._result != null && forma != null)
                    forma.SetFormPlatnoscKartaPlatniczaResult(okno._result);
                return okno._result;
            }
        }

        private void Zakoncz(FormPlatnoscKartaPlatniczaResult result)
        {
            _result = result;
            // Setting DialogResult on a modal form closes it, and ShowDialog in GetKartaPlatnosc
            // then returns.
            DialogResult = DialogResult.OK;
        }

        private void btn_terminal_Click(object sender, EventArgs e)
        {
            StanowiskoTermialPOS pos = Wybrany;
            if (pos == null)
                return;
            TerminalPlatniczy terminal = pos.Terminal;
            // MessageShown may be raised on the pool thread, so the text is posted to the UI
            // thread with BeginInvoke instead of being set directly.
            TerminalUserMessageEventHandler komunikat = (s, ee) => BeginInvoke(new MethodInvoker(() => lbl_info.Text = ee.Message));
            terminal.MessageShown += komunikat;
            // Disabling the whole form during authorisation blocks a second terminal payment or a
            // manual confirmation while the first payment is running.
            Enabled = false;
            lbl_info.Text = "Trwa autoryzacja płatności...";
            // PortClose sits in finally, so the port is closed even when DoPayment throws. The
            // exception then reaches the continuation through t.Exception.
            Task.Run(() =>
            {
                terminal.PortInit();
                try { return terminal.DoPayment(_kwota); }
                finally { terminal.PortClose(); }
            }).ContinueWith(t =>
            {
                // The continuation is scheduled on the UI synchronization context, so the form and
                // the label can be touched directly. The handler is removed on every path so that
                // later terminal messages no longer reach this form.
                terminal.MessageShown -= komunikat;
                Enabled = true;
                // GetBaseException unwraps the task's AggregateException so that the error report
                // shows the inner exception that was thrown.
                if (t.Exception != null)
                {
                    lbl_info.Text = "";
                    App.OnError(this, "płatności terminalem", t.Exception.GetBaseException());
                }
                // A driver returns no result when the terminal's answer did not come in time.
                else if (t.Result == null)
                    lbl_info.Text = "Terminal nie przekazał wyniku transakcji.";
                else if (t.Result.TransactionStatus != DoPaymentResult.TRANSACTION_STATUS_OK)
                    lbl_info.Text = terminal.GetMessageForAutorizationResult(t.Result.AutorizationResult);
                else
                    Zakoncz(new FormPlatnoscKartaPlatniczaResult(_kwota, null, pos.KomputerTP, t.Result));
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
