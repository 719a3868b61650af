/*
 * Runs the main window's startup, shutdown and window-decoration logic. OnLoad colours the MDI
 * area, loads the background and starts the print server process on a worker thread. OnShown then
 * drives startup in order: optional VPN connection, choice of configuration file, database
 * initialisation, module logon or the login dialog, database start messages and fixes, then menus,
 * reports, printers and background workers. CloseImediality shuts modules, the database and the
 * VPN down in a fixed order. The background and title helpers pick an image per database and build
 * the caption from the database row, licence and display mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Modules;
using SytaVo.Classes;
using SytaVo.Items;
using eu.miroTra;
using miroTra.Cloud;
using miroTra.Forms;
using System.Reflection;

namespace SytaVo
{
    public partial class frm__okno_glowne : OknoGlowneForm
    {
        /// <summary>
        /// Every menu item toggled here is visible only in the default display mode and hidden in
        /// any other mode. The two quick-sale buttons are hidden in every mode.
        /// </summary>
        private void App_DisplayModeChanged(object sender, EventArgs e)
        {
            panel2.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;

            topMenuStandard_SELECT.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_CLOSE.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;

            topMenuStandard_OPEN.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_KPiR.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_KPiR_DEL.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_DEKRET.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_SKOROWIDZ.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_ALOKACJA.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_EXPORT.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_FILES.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_FILES.Click = topMenuStandard_FILES_Click;
            topMenuStandard_NOTES.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;
            topMenuStandard_APPGRID.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;

            topMenuStandard_SYSRUN.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;

            // In default mode the menu leaves room for the company label: with topManu 1000 wide
            // and lbl_firma 200 wide, the menu gets 1000 - 200 + 6 = 806. In other modes it takes
            // the full width and the label is hidden.
            if (App.CurrentDisplayMode == FormDisplayMode.Default)
            {
                topMenuStandard.Width = topManu.Width - lbl_firma.Width + 6;
                lbl_firma.Visible = true;
            }
            else
            {
                topMenuStandard.Width = topManu.Width;
                lbl_firma.Visible = false;
            }

            btn_szybka_sprzedaz.Visible = false;
            btn_szybki_raport_dobowy.Visible = false;
        }

        /// <summary>
        /// Gives the MDI client area the form's own back colour, loads the background image and
        /// starts the print server check before the base OnLoad runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            foreach (var c in Controls)
                if (c is MdiClient)
                    (c as MdiClient).BackColor = BackColor;

            ReloadTlo();

            // The print server check runs on its own thread, so process enumeration and start-up
            // do not block the form while it loads.
            Thread t1 = new Thread(new ThreadStart(() =>
            {
                // pn names the current step for the error message. It is switched just before
                // Start, so a failure reports whether checking or starting went wrong.
                var pn = "sprawdzania procesów PrintSerwera";
                try
                {
                    var fn = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "PrintServer", "PrintServer.exe");

                    // Both checks resolve against the current directory: the PrintServer subfolder
                    // and the executable inside it must both exist, or nothing is started.
                    if (System.IO.Directory.Exists("PrintServer") && System.IO.File.Exists(fn))
                    {
                        var procs = System.Diagnostics.Process.GetProcessesByName("PrintServer");

                        // If any process with that name is already running, the loop body returns
                        // on its first element, so a second instance is never started.
                        foreach (var proc in procs)
                            return;

                        var p = new System.Diagnostics.Process();
                        {
                            p.StartInfo.FileName = fn;

                            pn = "uruchomienia PrintSerwera";
                            p.Start();
                        }
                    }
                }
                catch (Exception ex)
                {
                    App.OnError(this, pn, ex);
                }
            }));
            t1.Start();

            base.OnLoad(e);
        }
        /// <summary>
        /// Drives the whole startup sequence. Each fatal step closes the form and returns, so every
        /// later step can assume the earlier ones succeeded or were tolerated in administration
        /// mode. config_file carries the chosen configuration path through the method. IsLogin
        /// records a successful module logon, and OpenBazaSelect is later passed to ReloadDrukarka.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            string config_file = null;
            bool IsLogin = false;
            bool OpenBazaSelect = true;
            base.OnShown(e);

            // Repaints the form before any modal dialog opens.
            this.Refresh();

            if (zamknij)
            {
                this.Close();
                return;
            }

            App.OknoGlowne = this;

            // When cloud usage is detected, a VPN dialog must succeed before anything else;
            // cancelling it closes the application. The FormClosed handler added afterwards closes
            // the connector however the form ends.
            if (CloudConnector.AreUsage())
            {
                using(var f = new frm_vpn_connect())
                {
                    f.LogMessage += App.CloudConnector_LogMessage;
                    f.ExceptionOcurs += App.CloudConnector_ExceptionOcurs;

                    if (f.ShowDialog(this) == DialogResult.OK)
                        App.CloudConnector = f.Connector;
                    else
                    {
                        this.Close();
                        return;
                    }
                }

                this.FormClosed += frm__okno_glowne_FormClosedCloseVPN;
            }

            try
            {
                // Administration mode scans the current directory for config*.prm files. Each
                // readable file is keyed by its path and labelled "Serwer.Baza". Unreadable files
                // are skipped silently.
                if (Program.CMD_administracja)
                {
                    Dictionary<string, string> configs = new Dictionary<string, string>();
                    foreach(var configFile in Directory.GetFiles(".", "config*.prm"))
                    {
                        try
                        {
                            var configDB = Konfigurator.Objects.oStandard.Load(configFile);
                            configs.Add(configFile, configDB.Serwer + "." + configDB.Baza);
                        }
                        catch
                        {
                            //Nie udalo sie odczytac pliku konfiguracyjnego i go pomijam
                        }
                    }

                    // The selector is shown only when more than one configuration is readable.
                    // With zero or one, config_file stays null and the default configuration is
                    // loaded below.
                    if(configs.Count > 1)
                    {
                        using(Form configSelector = new Form())
                        {
                            configSelector.FormBorderStyle = FormBorderStyle.FixedSingle;
                            configSelector.StartPosition = FormStartPosition.CenterParent;
                            configSelector.ShowIcon = false;
                            configSelector.ShowInTaskbar = false;
                            configSelector.ControlBox = false;
                            configSelector.Owner = this;
                            configSelector.Text = "Wybór pliku konfiguracyjnego";
                            configSelector.Padding = new Padding(3);
                            configSelector.Font = new Font(configSelector.Font.FontFamily, 14, FontStyle.Regular);

                            ListBox lb = new ListBox();
                            lb.DisplayMember = "Value";
                            lb.ValueMember = "Key";
                            lb.Dock = DockStyle.Fill;
                            lb.SelectionMode = SelectionMode.One;
                            lb.SelectedItem = null;
                            // Enter accepts and Escape cancels. Enter with nothing selected still
                            // returns OK, but SelectedItem is then null, so config_file stays null
                            // and the default configuration is used.
                            lb.KeyUp += (ss, ee) =>
                            {
                                if (ee.KeyCode == Keys.Return)
                                {
                                    configSelector.DialogResult = DialogResult.OK;
                                    configSelector.Close();
                                }      
                                else if (ee.KeyCode == Keys.Escape)
                                {
                                    configSelector.DialogResult = DialogResult.Cancel;
                                    configSelector.Close();
                                }
                            };
                            // A double-click selects the item under the pointer and accepts only
                            // if the click landed on an item.
                            lb.MouseDoubleClick += (ss, ee) =>
                            {
                                lb.SelectedIndex = lb.IndexFromPoint(ee.Location);
                                if (lb.SelectedItem != null)
                                {
                                    configSelector.DialogResult = DialogResult.OK;
                                    configSelector.Close();
                                }
                            };
                            foreach(var config in configs)
                                lb.Items.Add(config);


                            configSelector.Controls.Add(lb);
                            configSelector.Width = 300;
                            // The height grows with the item count: with an ItemHeight of 20 and
                            // three items, 4 + 3 * (20 + 12) = 100 pixels are added to the
                            // preferred height.
                            configSelector.Height = configSelector.PreferredSize.Height + 4 + (lb.Items.Count * (lb.ItemHeight + 12));

                            if (configSelector.ShowDialog() == DialogResult.OK)
                            {
                                if(lb.SelectedItem is KeyValuePair<string,string>)
                                {
                                    var ctile = (KeyValuePair<string, string>)lb.SelectedItem;
                                    config_file = ctile.Key;
                                }
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(config_file))
                {
                    Konfigurator.Objects.oStandard.Load();
                    config_file = Konfigurator.Objects.oStandard.FileName;
                }
            }
            catch
            {
                if (!Program.CMD_administracja)
                {
                    MessageBox.Show(this, "Błąd odczytu pliku konfiguracyjnego !\n\nDziałanie aplikacji niemożliwe !", "Plik konfiguracyjny", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
            }

            if (!string.IsNullOrEmpty(config_file))
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    App.Init(null, config_file);
                }
                catch
                {
                    if (!Program.CMD_administracja)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, "Brak połączenia z bazą danych SQL !\nDziałanie aplikacji niemożliwe.", "Połącznie bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        return;
                    }
                }

                // In administration mode a closed connection is tolerated; the block below then
                // skips every database-dependent step.
                if (!Program.CMD_administracja && App.SQLConnection.State != ConnectionState.Open)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Brak połączenia z bazą danych SQL !\nDziałanie aplikacji niemożliwe.", "Połącznie bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                if (App.SQLConnection.State == ConnectionState.Open)
                {
                    // A failed version check stops the startup sequence here, before workstation,
                    // licence and module initialisation.
                    if (!App.WersjaCheck(App.SQLConnection, false))
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    btn_user.Image = Properties.Resources.logo_42x42;

                    // Builds a test report viewer on a separate thread from two data sets. The
                    // viewer is kept alive for about five seconds, pumping messages every 100 ms,
                    // then disposed. Failures are only logged.
                    Thread t = new Thread(new ThreadStart(() =>
                    {
                        try
                        {
                            ds_wydruki ds_wydruki = new ds_wydruki();
                            ds_wydruki.wydruk.AddwydrukRow("Wydruk wykonany z systemu  sBiznes  " + App.Wersja.ToString() + " firmy  VelroVia Sp. z o.o.", "sBiznes", "", "TEST", "TEST", "", "", "");

                            DataSet ds_nagl = new DokKas.ds_dokkas();

                            List<DataSet> list_ds = new List<DataSet>();
                            list_ds.Add(ds_nagl);
                            list_ds.Add(ds_wydruki);

                            using (var f = new SytaVo.Controls.RaportViewer(list_ds, this.GetType().Namespace + ".rap_test.rdlc", "Test", true))
                            {
                                if (f.PageSettings == null)
                                    f.PageSettings = new PageSettings();
                                if (f.PageSettings.Margins == null)
                                    f.PageSettings.Margins = new Margins();

                                DateTime now = DateTime.Now;
                                DateTime debugm = now.AddSeconds(5);

                                while (debugm > DateTime.Now)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                    Thread.Sleep(100);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            App.Debug("Tworzenie raportu testowego", ex, DebugLevel.Error);
                        }
                    }));
                    t.Start();

                    // Workstation and reader setup runs against the open connection before the
                    // licence is reloaded and modules are loaded.
                    SytaVo.Items.Stanowisko.InitKomputer(App.SQLConnection, false, true);
                    SytaVo.Items.Stanowisko.InitCzytniki(App.SQLConnection, false, true);

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.ReloadLicencja(false);
                        App.LoadModules();
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas inicjowania aplikacji !\n" + ex.GetType().Name + Environment.NewLine + ex.Message, "Firma", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // For a type-load failure, two further boxes show the full exception and
                        // then each loader exception message on its own line.
                        if (ex is ReflectionTypeLoadException)
                        {
                            var typeLoadException = ex as ReflectionTypeLoadException;
                            MessageBox.Show(this, typeLoadException.ToString(), "ReflectionTypeLoadException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            var loaderExceptions = "";
                            if (typeLoadException.LoaderExceptions != null)
                            {
                                foreach (var ex1 in typeLoadException.LoaderExceptions)
                                {
                                    loaderExceptions += ex1.Message + Environment.NewLine;
                                }
                            }
                            MessageBox.Show(this, loaderExceptions, "ReflectionTypeLoadException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    this.TopMenuStandardClear();
                }
            }

            this.Cursor = Cursors.Default;

            // Each module that supports its own logon in the current display mode and exposes
            // Login is initialised and asked to log in. Any LogedIn result marks the user as
            // logged in and reloads the licence. Cancel closes the application. A module failure
            // is reported and the loop moves on to the next module.
            foreach (var mi in App.Moduls.Values)
            {
                if (mi.SupportOwnLogon(App.CurrentDisplayMode) && mi.Login != null)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        mi.Init();
                        this.Cursor = Cursors.Default;

                        var ret_moduls = mi.Login();
                        if (ret_moduls == LoginResult.LogedIn)
                        {
                            IsLogin = true;
                            this.ReloadLicencja(true);
                        }
                        else if (ret_moduls == LoginResult.Cancel)
                        {
                            this.Close();
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        App.OnError(this, "inicjalizacji modułu '" + mi.Name + "'", ex);
                    }
                }
            }//foreach

            // Without a module logon, a login dialog is shown. The terminal dialog is used only in
            // terminal mode with a known configuration file. Only the standard dialog reports
            // whether the database was changed.
            if (!IsLogin)
            {
                if(App.CurrentDisplayMode == FormDisplayMode.Terminal && !string.IsNullOrEmpty(config_file))
                {
                    using (var f = new frm_logowanie_terminal(config_file))
                    {
                        f.ShowDialog();
                    }
                }
                else
                {
                    using (var f = new frm_logowanie(config_file))
                    {
                        f.ShowDialog();
                        OpenBazaSelect = f.BazaChanged;
                    }
                }
            }
            else
            {
                OpenBazaSelect = false;
            }

            // A user id of zero after login ends startup with an immediate close, which skips the
            // FormClosing handler because it is not yet attached.
            if (PS_Usr.UsrId == 0)
            {
                this.CloseImediality();
                return;
            }
            ReloadTlo();

            // When no configuration file was resolved earlier, the application is initialised only
            // now, after login, with the default configuration.
            if (string.IsNullOrEmpty(config_file))
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    App.Init(null);
                    this.ReloadLicencja(false);
                    App.LoadModules();
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas inicjowania aplikacji !\n" + ex.Message, "Firma", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            lbl_firma.Text = App.Firma.Nazwa;

            btn_user.Image = Properties.Resources.logo_42x42;

            // Every module is initialised again after login, including those that already ran Init
            // for their own logon, and then AfterLogin is called if set. Failures are reported per
            // module and do not stop the loop.
            foreach (var mi in App.Moduls.Values)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    mi.Init();
                    this.Cursor = Cursors.Default;
                    if (mi.AfterLogin != null)
                        mi.AfterLogin();
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    App.OnError(this, "inicjalizacji modułu '" + mi.Name + "'", ex);
                }

            }

            this.SetWindowText(null, true);
            this.SetUserButonText();

            // The InvokeRequired check lets the handler run SetUserButonText on the UI thread
            // whichever thread raises the cash-register or current-period event.
            EventHandler reload = (ss, ee) =>
            {
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.SetUserButonText();
                    }));
                else
                    this.SetUserButonText();
            };

            PS_Usr.KasaChanged += reload;
            App.OkresBierzacyChenged += reload;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                bool restart = false;
                // The user id is passed negated when the user is out of licence, for example user
                // 7 is sent as -7. restart is passed by reference and is not read afterwards.
                var q = SytaVo.SQL.App.pAppStart(App.SQLConnection, (PS_Usr.OutOfLicense ? -1 : +1) * PS_Usr.UsrId, ref restart);
                bool isClose = false;
                bool isDemo = false;
                // Every returned row is shown as a message before any decision is made. czy_close
                // and czy_demo are OR-ed across rows, so a single flagged row is enough to close
                // or switch to demo. The ikona column is cast directly to a MessageBoxIcon.
                foreach (System.Data.DataRow r in q.Rows)
                {
                    isClose |= (bool)r["czy_close"];
                    isDemo |= (bool)r["czy_demo"];
                    frm_messagebox.Show(this, r["tresc"].ToString(), r["naglowek"].ToString(), MessageBoxButtons.OK, (MessageBoxIcon)(int)r["ikona"]);
                }
                if (isClose)
                {
                    this.CloseImediality();
                    return;
                }
                if (isDemo)
                    App.License.SetDEMO();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas inicjacji bazy danych !\n" + ex.Message, "Inicjacja bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The fix runs in two steps. The first stored procedure call fills dataFIX, and
                // RunStep(1) transforms it. Only a non-empty result triggers the second call and
                // RunStep(2), and only that second call returns messages.
                bool restart_FIX = false;
                string dataFIX = "";
                var fix = new SysVerFixObject(App.Firma.Nip, SytaVo.SQL.SysVer.Get(App.SQLConnection, null).Wersja.ToString(), false);
                DataTable fixMsg = null;

                SytaVo.SQL.SysVer.pSysVerFix(App.SQLConnection, null, "58189145-AA18-407B-99C5-B2282C956C8D"
                    , ref dataFIX, ref restart_FIX);
                dataFIX = fix.RunStep(1, dataFIX);

                if (!string.IsNullOrEmpty(dataFIX))
                {
                    fixMsg = SytaVo.SQL.SysVer.pSysVerFix(App.SQLConnection, null, "714A35E8-EC84-43E6-95B2-07A3ACD0AD24", ref dataFIX, ref restart_FIX);
                    fix.RunStep(2, dataFIX);
                }

                this.Cursor = Cursors.Default;

                // The fix messages follow the same close and demo rules as the start messages
                // above. Any fix failure is only logged at debug level and startup continues.
                if (fixMsg != null)
                {
                    bool isClose = false;
                    bool isDemo = false;
                    foreach (System.Data.DataRow r in fixMsg.Rows)
                    {
                        isClose |= (bool)r["czy_close"];
                        isDemo |= (bool)r["czy_demo"];
                        frm_messagebox.Show(this, r["tresc"].ToString(), r["naglowek"].ToString(), MessageBoxButtons.OK, (MessageBoxIcon)(int)r["ikona"]);
                    }
                    if (isClose)
                    {
                        this.CloseImediality();
                        return;
                    }
                    if (isDemo)
                        App.License.SetDEMO();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.Debug("Wystąpił błąd wykonania FIX-a", ex, DebugLevel.Debug);
            }

            // Menus, parameters, the user button, reports, dictionaries and printers are refreshed
            // only after login, licence and fixes are settled. OpenBazaSelect is false after a
            // module logon or an unchanged database.
            this.ReloadMenuEnabled();
            this.ReloadParametry();

            this.TopMenuStandardClear();

            this.SetUserButonText();
            RefreshRaporty();
            ReloadSlowniki();
            ReloadDrukarka(null, true, OpenBazaSelect);

            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.topMenuStandard_SYSRUN.RefreshSysRun(App.SQLConnection);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                App.OnError(this, "inicjowania wywołań użytkownika", ex);
            }

            // The alert worker receives a parameter value as its argument. The version check
            // worker runs only for users holding the update-info permission.
            AlertWorker.RunWorkerAsync(App.Parametry.Sys.Usrinfo_czas_add);
            AppInfoWorker.RunWorkerAsync();


            if (PS_Usr.Prawo(SQL.User.UsrPrawa.Uprawnienie.AdministracjaAktualizacjaInfo))
            {
                WersjaCheckWorker.RunWorkerAsync();
            }

            new pl.gov.briletec.PIT.IFT_1v14.Deklaracja();

            OpenDefaultWindow();

            // The FormClosing handler is attached only at the very end, so every early close
            // during startup bypasses it.
            this.FormClosing += frm__okno_glowne_FormClosing;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Attached only when a VPN connection was made. Close errors are logged at debug level so
        /// they cannot disturb form closing.
        /// </summary>
        private void frm__okno_glowne_FormClosedCloseVPN(object sender, FormClosedEventArgs e)
        {
            if (App.CloudConnector != null)
            {
                try
                {
                    App.CloudConnector.Close();
                }
                catch (Exception ex)
                {
                    App.Debug("Błąd rozłączania połączenia VPN", ex, DebugLevel.Debug);
                }
            }
        }

        /// <summary>
        /// Re-lays out the top menu on every resize so its items follow the new width.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            TopMenuStandardDoLayout();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Closes the application without the FormClosing handler, which is detached first. The
        /// timer stops and the alert worker gets a cancellation request. Each module's AppClosing
        /// runs with errors logged per module, so one failure does not skip the rest. The
        /// workstation, database and VPN are released before the base close.
        /// </summary>
        public override void CloseImediality()
        {
            this.FormClosing -= frm__okno_glowne_FormClosing;

            this.Cursor = Cursors.WaitCursor;

            if (_timerek != null)
                _timerek.Stop();

            AlertWorker.CancelAsync();

            if (App.Moduls.Count > 0)
            {
                foreach (ISytaVoModule m in App.Moduls.Values)
                {
                    try
                    {
                        m.AppClosing();
                    }
                    catch (Exception ex)
                    {
                        App.Debug(m.Name + ".AppClosing()", ex, DebugLevel.Error);
                    }
                }
            }

            SytaVo.Items.Stanowisko.Dispose();

            App.SQLConnectionClose();

            if (App.CloudConnector != null)
            {
                try
                {
                    App.CloudConnector.Close();
                }
                catch (Exception ex)
                {
                    App.Debug("Błąd rozłączania połączenia VPN", ex, DebugLevel.Debug);
                }
            }

            base.CloseImediality();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Picks the background in order: tlo_&lt;Baza&gt;.png for the current database (for Baza
        /// "ABC", tlo_ABC.png), then tlo.png, then none. All paths resolve against the current
        /// directory.
        /// </summary>
        public void ReloadTlo()
        {
            if (App.SQLConnection != null)
                if (File.Exists("tlo_" + App.SQLConnection.Baza + ".png"))
                {
                    this.BackgroundImageLayout = ImageLayout.Center;
                    this.BackgroundImage = Image.FromFile("tlo_" + App.SQLConnection.Baza + ".png");
                    return;
                }

            if (File.Exists("tlo.png"))
            {
                this.BackgroundImageLayout = ImageLayout.Center;
                this.BackgroundImage = Image.FromFile("tlo.png");
            }
            else
            {
                this.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Draws txt centred in blue 80-point Tahoma onto tlo.png. Text longer than 22 characters
        /// starts at y 14 instead of 74. The result is scaled to fractions of the current screen;
        /// the width is 0.825 of it, so 1584 on a 1920-wide screen. Any failure, such as a missing
        /// tlo.png, returns null.
        /// </summary>
        public Image CreateTlo(string txt)
        {
            double height = 0.625925925925926;
            double width = 0.825;

            int shift = 74;
            if (txt.Length > 22)
                shift = 14;
            
            Image image = null;

            Font f = new Font("Tahoma", 80, FontStyle.Regular);
            Color c = Color.FromArgb(36, 89, 191);

            try
            {
                Image tlo = Image.FromFile("tlo.png");
                RectangleF drawRect = new RectangleF(0, shift, tlo.Width, tlo.Height);
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;

                SolidBrush drawBrush = new SolidBrush(c);
                using (Graphics gr = Graphics.FromImage(tlo))
                {
                    // присваиваем свойствам Графиков высокое качество
                    gr.SmoothingMode = SmoothingMode.AntiAlias;
                    gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    gr.DrawString(txt, f, drawBrush, drawRect, drawFormat);
                    gr.Flush();
                }

                image = ResizeImage(tlo
                    , (int)Math.Round(Screen.FromControl(this).Bounds.Width * width)
                    , (int)Math.Round(Screen.FromControl(this).Bounds.Height * height));
            }
            catch (Exception)
            {
            }

            return image;
        }

        /// <summary>
        /// Returns a new bitmap of exactly width by height that the caller owns, with the source
        /// resolution copied. SourceCopy replaces destination pixels instead of blending.
        /// TileFlipXY makes sampling past the source edges mirror the image rather than fade at the
        /// borders.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graph = Graphics.FromImage(destImage))
            {
                graph.CompositingMode = CompositingMode.SourceCopy;
                graph.CompositingQuality = CompositingQuality.HighQuality;
                graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graph.SmoothingMode = SmoothingMode.HighQuality;
                graph.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    graph.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        /// <summary>
        /// Reloads the current user's data and then closes every MDI child except okno; a null okno
        /// closes them all. A failed reload only resets the cursor, and the menu, title, user
        /// button and user calls are refreshed either way.
        /// </summary>
        public void ReloadUsr(Form okno)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                PS_Usr.init(App.SQLConnection, PS_Usr.UsrId);
            }
            catch { this.Cursor = Cursors.Default; }

            this.Cursor = Cursors.WaitCursor;

            foreach (var child in this.MdiChildren)
                if (child != okno)
                    child.Close();

            this.ReloadMenuEnabled();

            this.SetWindowText(okno, true);
            this.SetUserButonText();
            topMenuStandard_SYSRUN.RefreshSysRun(App.SQLConnection);

            this.Cursor = Cursors.Default;
        }

        public void ReloadSysRuns()
        {
            topMenuStandard_SYSRUN.RefreshSysRun(App.SQLConnection);
        }

        /// <summary>
        /// Builds the title from the fixed prefix and version, then "name [symbol]" of the database
        /// whose symbol matches the connection. The demo marker and, in terminal mode, the user
        /// name are added only when reloadBaza is true. A lookup failure is logged and leaves the
        /// database part out.
        /// </summary>
        public void SetWindowText(Form okno, bool reloadBaza)
        {
            this.Cursor = Cursors.WaitCursor;

            string bazaName = "";
            if (reloadBaza)
                try
                {
                    foreach (DataRow r in SytaVo.SQL.SysBaza.pSysBaza_lst(App.SQLConnection, null, 0).Rows)
                        if (r["symbol"].ToString() == App.SQLConnection.Baza)
                        {
                            bazaName = r["nazwa"].ToString() + " [" + r["symbol"].ToString() + "]";
                            // The background is replaced only when one is already shown: the
                            // per-database file first, a generated image with the database name
                            // when the licence CzyBiuroRach flag is set, otherwise tlo.png.
                            // CreateTlo may return null and clear the background.
                            if (this.BackgroundImage != null)
                            {
                                if (File.Exists("tlo_" + r["symbol"].ToString() + ".png"))
                                    this.BackgroundImage = Image.FromFile("tlo_" + r["symbol"].ToString() + ".png");
                                else if (App.License.CzyBiuroRach)
                                    this.BackgroundImage = CreateTlo(r["nazwa"].ToString());
                                else if (File.Exists("tlo.png"))
                                    this.BackgroundImage = Image.FromFile("tlo.png");
                            }
                        }
                }
                catch (Exception e)
                {
                    App.Debug("Pobieranie danych bazy", e, DebugLevel.Debug);
                }

            this.Text = "sBiznes   " + App.Wersja;
            if (!String.IsNullOrEmpty(bazaName))
                this.Text = this.Text + "    " + bazaName;

            if(reloadBaza)
            {
                if (App.License.DEMO)
                    this.Text = this.Text + "    !!! DEMO !!!";
                if (App.CurrentDisplayMode == FormDisplayMode.Terminal)
                    this.Text = this.Text + "    " + PS_Usr.Nazwa;
            }
                
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stores the report in the print button's Tag and refreshes the top menu so the button
        /// reflects it.
        /// </summary>
        public void SetPrintButtonData(eBiznesRaport report)
        {
            this.topMenuStandard_PRINT.Tag = report;
            this.TopMenuStandardRefresh();
        }

    }

}
