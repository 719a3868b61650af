/*
 * Runs CloudConnector.Open on a BackgroundWorker while a small modal window shows its state.
 * OnShown creates the connector, forwards its log messages, calls PreInit with this window and
 * starts the worker. On a true result the completion handler closes the window with OK. Otherwise
 * it shows the failure and waits for Anuluj.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using miroTra.Cloud;

namespace miroTra.Forms
{
    /// <summary>
    /// Opens the cloud (VPN) connection before the program touches its database: shows the
    /// progress and closes with OK once Connector is open, or Cancel when the user gives up.
    /// </summary>
    public class frm_vpn_connect : Form
    {
        public event StringEventHandler LogMessage;
        public event UnhandledExceptionEventHandler ExceptionOcurs;

        /// <summary>
        /// Null until OnShown creates it.
        /// </summary>
        public CloudConnector Connector { get; private set; }

        private readonly Label lbl_info;
        private readonly Button btn_anuluj;
        private readonly BackgroundWorker _worker = new BackgroundWorker();

        public frm_vpn_connect()
        {
            Text = "Połączenie Cloud";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // Without a control box, the only way to leave is Anuluj or Esc, and both give Cancel.
            ControlBox = false;
            ClientSize = new Size(360, 90);

            lbl_info = new Label { Text = "Nawiązywanie połączenia...", AutoSize = false, Location = new Point(12, 12), Size = new Size(336, 36) };
            btn_anuluj = new Button { Text = "Anuluj", Location = new Point(273, 55), DialogResult = DialogResult.Cancel };
            Controls.Add(lbl_info);
            Controls.Add(btn_anuluj);
            CancelButton = btn_anuluj;

            _worker.DoWork += (s, e) => e.Result = Connector.Open();
            _worker.RunWorkerCompleted += (s, e) =>
            {
                // The user may have cancelled, and the form may have been disposed, while Open was
                // still running.
                if (IsDisposed)
                    return;
                // On an exception or a false result, the window stays open with the reason shown,
                // and no retry is started.
                if (e.Error != null)
                {
                    if (ExceptionOcurs != null)
                        ExceptionOcurs(this, new UnhandledExceptionEventArgs(e.Error, false));
                    lbl_info.Text = "Błąd połączenia: " + e.Error.Message;
                }
                else if ((bool)e.Result)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                    lbl_info.Text = "Nie udało się nawiązać połączenia.";
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Connector = new CloudConnector();
                Connector.LogMessage += (s, ee) =>
                {
                    if (LogMessage != null)
                        LogMessage(s, ee);
                };
                // PreInit gets this window and runs on the UI thread before the worker starts
                // Open.
                Connector.PreInit(this);
                _worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                if (ExceptionOcurs != null)
                    ExceptionOcurs(this, new UnhandledExceptionEventArgs(ex, false));
                lbl_info.Text = "Błąd połączenia: " + ex.Message;
            }
        }
    }
}
