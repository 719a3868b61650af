/*
 * Builds the logon dialog in code. OnShown fills the database list, blocks logon when there is no
 * open connection, and logs on at once when the command line gave both a user and a password.
 * Zaloguj first switches to a newly chosen database, then compares the connected clients with the
 * licensed seats, and then initialises PS_Usr. On success the dialog closes with OK. On failure or
 * an exception PS_Usr is reset and the dialog stays open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo
{
    /// <summary>
    /// The logon window. A user whose symbol and password match is loaded into PS_Usr; a user past
    /// the licensed number of workstations is logged in as out of licence. Closing without logon
    /// leaves PS_Usr.UsrId at 0. The switches -u and -p fill the fields and log on at once.
    /// </summary>
    public class frm_logowanie : Form
    {
        /// <summary>
        /// Handed to App.Init only when the user switches to another database.
        /// </summary>
        protected readonly string _config_file;
        protected readonly TextBox txt_user;
        protected readonly TextBox txt_haslo;
        protected readonly ComboBox cmb_baza;
        protected readonly Label lbl_info;
        protected readonly Button btn_ok;
        protected readonly Button btn_anuluj;

        /// <summary>
        /// Set when the user chose another database of the installation here.
        /// </summary>
        public bool BazaChanged { get; private set; }

        public frm_logowanie(string config_file)
        {
            _config_file = config_file;

            Text = "sBiznes - logowanie";
            Name = "frm_logowanie";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 190);

            Controls.Add(new Label { Text = "Baza danych", Location = new Point(12, 18), AutoSize = true });
            cmb_baza = new ComboBox { Name = "cmb_baza", Location = new Point(110, 14), Width = 218, DropDownStyle = ComboBoxStyle.DropDownList };
            Controls.Add(new Label { Text = "Użytkownik", Location = new Point(12, 52), AutoSize = true });
            txt_user = new TextBox { Name = "txt_user", Location = new Point(110, 48), Width = 218, Text = Program.CMD_user };
            Controls.Add(new Label { Text = "Hasło", Location = new Point(12, 86), AutoSize = true });
            txt_haslo = new TextBox { Name = "txt_haslo", Location = new Point(110, 82), Width = 218, UseSystemPasswordChar = true, Text = Program.CMD_password };
            lbl_info = new Label { Name = "lbl_info", Location = new Point(12, 114), Size = new Size(316, 32), ForeColor = Color.DarkRed };
            btn_ok = new Button { Name = "btn_ok", Text = "Zaloguj", Location = new Point(172, 152), Width = 75 };
            // Cancel closes the dialog without touching PS_Usr.
            btn_anuluj = new Button { Name = "btn_anuluj", Text = "Anuluj", Location = new Point(253, 152), Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { cmb_baza, txt_user, txt_haslo, lbl_info, btn_ok, btn_anuluj });
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;

            btn_ok.Click += (s, e) => Zaloguj();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Without an open connection the OK button is disabled, and the command-line logon
            // below is skipped.
            if (!Polaczono)
            {
                lbl_info.Text = "Brak połączenia z bazą danych SQL !";
                btn_ok.Enabled = false;
                return;
            }

            try
            {
                // If the list cannot be read, this is only logged at debug level. The combo stays
                // empty, its SelectedValue stays null, and Zaloguj then keeps the current
                // database.
                DataTable bazy = SysBaza.pSysBaza_lst(App.SQLConnection, null, 0);
                cmb_baza.DisplayMember = "nazwa";
                cmb_baza.ValueMember = "symbol";
                cmb_baza.DataSource = bazy;
                cmb_baza.SelectedValue = App.SQLConnection.Baza;
            }
            catch (Exception ex)
            {
                App.Debug("Pobieranie listy baz", ex, DebugLevel.Debug);
            }
            // Another database can be chosen only with -b or in administration mode.
            cmb_baza.Enabled = Program.CMD_baza || Program.CMD_administracja;

            // Both values are needed for the automatic logon. With only a user name, the focus
            // goes to the password field.
            if (!string.IsNullOrEmpty(Program.CMD_user) && !string.IsNullOrEmpty(Program.CMD_password))
                Zaloguj();
            else if (!string.IsNullOrEmpty(txt_user.Text))
                txt_haslo.Select();
        }

        private static bool Polaczono
        {
            get { return App.SQLConnection != null && App.SQLConnection.State == ConnectionState.Open; }
        }

        protected void Zaloguj()
        {
            if (!Polaczono)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;

                // A null or non-string value keeps the current database.
                string baza = cmb_baza.SelectedValue as string;
                // The switch happens only for a different database. App.Init runs again with the
                // config file, and BazaChanged tells the caller afterwards.
                if (!string.IsNullOrEmpty(baza) && baza != App.SQLConnection.Baza)
                {
                    App.SQLConnection.Baza = baza;
                    App.Init(App.SQLConnection, _config_file);
                    BazaChanged = true;
                }

                // Every workstation with the program open takes a licensed seat; past the limit
                // the user works out of licence.
                bool outOfLicense = SytaVo.SQL.App.AppGetClientsCount(App.SQLConnection, null).Length > App.License.LiczbaStanowisk;
                // outOfLicense is true only when the client count is above the seat count. For
                // example, 6 clients on 5 seats is out of licence, while 5 on 5 is not.
                PS_Usr.init(App.SQLConnection, txt_user.Text, txt_haslo.Text, outOfLicense);
                Cursor = Cursors.Default;

                if (PS_Usr.UsrId > 0)
                {
                    // The second init uses the id alone and completes before OK is set. Callers
                    // decide what happened from PS_Usr.UsrId after the dialog returns.
                    PS_Usr.init(App.SQLConnection, PS_Usr.UsrId);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // The reset leaves UsrId at 0, and the password is selected so the user can
                    // type it again.
                    PS_Usr.Reset();
                    lbl_info.Text = "Niepoprawny użytkownik lub hasło !";
                    txt_haslo.SelectAll();
                    txt_haslo.Select();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // On an exception the user is reset too, and the dialog stays open for another
                // try.
                PS_Usr.Reset();
                App.OnError(this, "logowania", ex);
            }
        }
    }
}
