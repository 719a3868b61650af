/*
 * Runs a setup and upgrade wizard as a chain of step panels: upgrader self-check, optional cloud
 * connection, database login, component install, database create or upgrade, application file
 * check, module selection and application file update. switchMainPanel shows one panel, calls its
 * OnInit and starts its first visible StepControl. Each step's Run handler calls GoToNextStep to
 * continue inside the panel, and the panel's GoNext event, raised through btn_next, switches to
 * the next panel. The steps share _config, _bazy, _connector, _updaters, _topversion,
 * _files_wersion, _path_install and the _installMode flags. Run handlers reach the UI through
 * Invoke or BeginInvoke, and failures go through handleStepException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;

using eu.miroTra;
using eu.miroTra.SQL;
using eu.miroTra.XML;

using Konfigurator.Exceptions;
using Konfigurator.Objects;

using SytaVo.Modules;

using ZenriBex;

using RalberiaSQLUpdater.Primitives;

namespace miroTra.Tools
{
    public partial class frm_kreator : Form
    {
        #region += fields


        /// <summary>
        /// Names of the batch scripts written into the _path temp folder: one by the self-update
        /// branch of pan0_step1_check_tool_version_Run and one by deleteFileUpgrade.
        /// </summary>
        public const string UPGRADER_UPDATE_FILE = "update.bat";
        public const string UPGRADER_DELETE_FILE = "upddel.bat";
        public const string MAIN_EXE_NAME = "miroTra.exe";
        /// <summary>
        /// These log names are static and reassigned in the constructor. logString and logException
        /// skip logging when APP_LOG_FILE is empty. Both are relative names, so they resolve
        /// against the current working directory.
        /// </summary>
        public static string APP_LOG_FILE = "log.txt";
        public static string SQL_LOG_FILE = "log.sql";

        #endregion
        #region += class file_definition

        /// <summary>
        /// Pairs a file name as the server lists it (http_name) with the local path DownloadFile
        /// returned for it. pan7_upgrade_app_step1_download_files_Run leaves downloaded_path empty
        /// until the file has been fetched.
        /// </summary>
        private class file_definition
        {
            public string downloaded_path { get; set; }
            public string http_name { get; set; }
            /// <summary>
            /// Returns the server-side name, so the object shows that name wherever it is turned
            /// into text.
            /// </summary>
            public override string ToString()
            {
                return http_name;
            }
        }

        #endregion
        #region + fields

        /// <summary>
        /// Filled by pan4_upgrade_db_step2_1_download_upgrades_Run and read by
        /// pan4_upgrade_db_step2_3_db_upgrade_Run, which picks the entry whose VersjaFrom matches a
        /// database's version.
        /// </summary>
        private List<SQLUpdaterDataMiroTraProxy> _updaters = new List<SQLUpdaterDataMiroTraProxy>();
        /// <summary>
        /// Set by btn_action1_Click when no custom handler is set. It is cleared by setCurrentStep,
        /// and checkCancel turns it into an OperationCanceledException at the next setStepDetails
        /// call.
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// Replaced wholesale by load_database with whatever _connector.InitDBs returns. The
        /// backup, upgrade, file-check and module steps all iterate over it.
        /// </summary>
        private List<DatabaseDetails> _bazy = new List<DatabaseDetails>();
        /// <summary>
        /// The panel now docked to fill the form. SetStepsState, GoToNextStep and setHeight all
        /// work on this panel's Controls.
        /// </summary>
        private Control _currentMainPanel = null;
        /// <summary>
        /// The step whose StateChanged drives btn_next.Enabled. OnFormClosing refuses to close
        /// while this step is InProgress.
        /// </summary>
        private StepControl _currentStep = null;
        /// <summary>
        /// Per-run temp folder, named with a yyyyMMdd_HHmmss stamp. Downloads and the generated
        /// batch files go here.
        /// </summary>
        private string _path;
        /// <summary>
        /// Install folder chosen by step4_getFolderInstall. The folder dialogs in the file-check
        /// and copy steps may replace it.
        /// </summary>
        private string _path_install;
        private DownloaderBiznes _connector = null;
        private eu.miroTra.DownloaderTools _connectorTools = null;
        /// <summary>
        /// Target database version taken from GetMaxAbnVersion when the user agrees to upgrade, and
        /// set to null when they decline. The download and upgrade loops both stop at it.
        /// </summary>
        private Version _topversion;
        /// <summary>
        /// Release entry whose file list pan6 and pan7 use. The file-check step picks it and leaves
        /// it null when nothing matches.
        /// </summary>
        private Wersja _files_wersion = null;

        /// <summary>
        /// Bit flags set along the way: SqlInstalled and RVInstalled after component installs,
        /// AppFilesInitDefault or AppFilesInitNew for the files path, and SysUsrModSkip when the
        /// Ctrl+Shift override was used.
        /// </summary>
        private InstallationMode _installMode = InstallationMode.None;
        /// <summary>
        /// Connection settings loaded in pan2_db_login_Init and overwritten from the text boxes in
        /// pan2_db_login_GoNext. CreateConnection reads every connection from here.
        /// </summary>
        private oStandard _config;

        /// <summary>
        /// Created by the cloud connect step. It is closed in OnFormClosing if one exists.
        /// </summary>
        private miroTra.Cloud.CloudConnector _cloudConnector = null;
        /// <summary>
        /// Backing field of Btn_action1_handler. switchMainPanel resets it to null on every panel
        /// change.
        /// </summary>
        private EventHandler _btn_action1_handler;
        #endregion

        public frm_kreator()
        {
            InitializeComponent();

            // Starts with a compact window. setHeight and setStepVisible resize it once panels and
            // steps become visible.
            Size = new Size(473,240);
            // Each run gets its own SQL and app log names, because the names carry a
            // yyyyMMdd_HHmmss stamp of the start time.
            SQL_LOG_FILE = "log_sql_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
            APP_LOG_FILE = "log_app_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";

            _updaters = new List<SQLUpdaterDataMiroTraProxy>();
            _bazy = new List<DatabaseDetails>();
            // The same stamp format gives each run its own temp folder, created just below if it
            // is missing.
            _path = Path.Combine(Path.GetTempPath(), "miroTraUpgrade" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            // Both downloaders get the Program.CMD_wew switch. The same switch adds a suffix to
            // the window title just below.
            _connectorTools = new DownloaderTools(Program.CMD_wew);
            _connector = new DownloaderBiznes(Program.CMD_wew);
            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }

            Text = "miroTra.Tools";
            if (Program.CMD_wew)
                Text += "  -tests";

            // Empties the module selector. pan6_modules_selector_Init adds modules only later,
            // once a release and databases are known.
            pan6_modules_selector.ClearModules();

            // Only picks the header image: a saved configuration that loads switches to the
            // upgrade background. Any failure is swallowed and leaves the designer image. The
            // loaded value is kept in a local; the field _config is filled later by
            // pan2_db_login_Init.
            try
            {
                oStandard _config = oStandard.Load();
                if (_config != null)
                {
                    this.panel1.BackgroundImage = Properties.Resources.tools_tlo_upgrade;
                }
            }
            catch { }
        }

        /// <summary>
        /// The wizard starts only after the form is shown. DoEvents lets the window paint before
        /// the first step runs.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            pan0_upgrader_check.Parent = this;

            Application.DoEvents();

            switchMainPanel(pan0_upgrader_check);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // While the current step is InProgress, closing is refused. This covers the window
            // close button as well as Close() calls made while a step still runs.
            if (_currentStep != null && _currentStep.CurrentState == StepControl.StepControlState.InProgress)
                e.Cancel = true;
            // The cloud connection is torn down only when the close really proceeds. A failing
            // Close is logged and does not stop the form from closing.
            if (!e.Cancel && _cloudConnector != null)
            {
                try
                {
                    _cloudConnector.Close();
                }
                catch (Exception exc)
                {
                    logException(exc, "rozłączania połączenia VPN");
                }
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Turns the shared _cancel flag into an exception. Because setStepDetails calls this
        /// first, every progress update inside a Run handler is a cancellation point.
        /// </summary>
        private void checkCancel()
        {
            if (_cancel)
                throw new OperationCanceledException("Operacja anulowana");
        }

        /// <summary>
        /// Setting a handler shows btn_action1 and routes its clicks to that handler. Setting null
        /// hides the button again.
        /// </summary>
        public EventHandler Btn_action1_handler
        {
            get { return _btn_action1_handler; }
            set
            {
                _btn_action1_handler = value;
                btn_action1.Visible = _btn_action1_handler != null;
            }
        }

        #region + UI

        /// <summary>
        /// Hides and undocks every control except the header panel1 and pan_buttons, then docks the
        /// chosen panel to fill the form. For an IStepPanel it also calls OnInit and queues the
        /// panel's first visible StepControl.
        /// </summary>
        private void switchMainPanel(Control p)
        {
            // Any custom action from the previous panel is dropped, so btn_action1 is hidden until
            // the new panel sets one.
            Btn_action1_handler = null;

            _currentMainPanel = p;

            foreach (Control pb in Controls)
            {
                if (pb != pan_buttons && pb != panel1)
                {
                    pb.Dock = DockStyle.None;
                    pb.Visible = false;
                }
            }
            _currentMainPanel.Visible = true;
            _currentMainPanel.Dock = DockStyle.Fill;
            _currentMainPanel.BringToFront();

            // Lets the swapped layout paint before OnInit, which may block on I/O.
            Application.DoEvents();

            _currentStep = null;
            IStepPanel step_panel = _currentMainPanel as IStepPanel;
            if (step_panel != null)
            {
                setHeight();
                // OnInit may switch panels itself; for example, pan2_db_login_Init in files-only
                // mode clicks Next. If the main panel changed meanwhile, this call stops so it
                // does not start steps on a panel that is no longer shown.
                var current_main_panel = _currentMainPanel;
                step_panel.OnInit();
                if (current_main_panel != _currentMainPanel)
                    return;

                // Picks the first visible StepControl in Controls order. For pan4_upgrade_db that
                // is whichever group pan2_db_login_GoNext or pan3 revealed: create_db (Tag "1") or
                // check_upgrade_db (Tag "2").
                foreach (Control _panel in _currentMainPanel.Controls)
                {
                    if (_panel.Visible)
                    {
                        StepControl step_ctrl = _panel as StepControl;
                        if (step_ctrl != null)
                        {
                            setCurrentStep(step_ctrl);
                            break;
                        }
                    }
                }
                // setCurrentStep assigns _currentStep inside a queued BeginInvoke. On the UI
                // thread _currentStep is therefore still null here, so this usually only
                // recalculates the height, and the queued callback starts the step.
                if (_currentStep != null)
                    _currentStep.PerformRun(null);
                else
                    setHeight();
            }
        }

        /// <summary>
        /// Only forwards to the panel's OnGoNext, which raises the GoNext events wired in the
        /// designer; each handler decides the next panel. After setBtnNextAsClose this handler is
        /// detached.
        /// </summary>
        private void btn_next_Click(object sender, EventArgs e)
        {
            IStepPanel step_panel = _currentMainPanel as IStepPanel;
            if (step_panel != null)
            {
                step_panel.OnGoNext();
                return;
            }
        }

        /// <summary>
        /// A panel-specific handler takes priority. Without one the click only raises _cancel,
        /// which stops the running step at its next setStepDetails call.
        /// </summary>
        private void btn_action1_Click(object sender, EventArgs e)
        {
            if (Btn_action1_handler != null)
            {
                Btn_action1_handler(sender, e);
                return;
            }
            
            _cancel = true;
        }

        /// <summary>
        /// Attached by setBtnNextAsClose. It launches the cleanup batch before closing; the batch
        /// then waits until this process has exited.
        /// </summary>
        private void btn_end_Click(object sender, EventArgs e)
        {
            deleteFileUpgrade();

            this.Close();
        }

        /// <summary>
        /// Marshals to the UI thread, relabels Next and swaps its click handler from btn_next_Click
        /// to btn_end_Click. From then on Next ends the wizard instead of advancing.
        /// </summary>
        private void setBtnNextAsClose()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(setBtnNextAsClose));
                return;
            }
            btn_next.Text = "Zamknij";
            btn_next.Click -= btn_next_Click;
            btn_next.Click += btn_end_Click;
        }

        /// <summary>
        /// Marks the current step ReadyToRun and resets every step after it to None. Earlier steps
        /// keep their finished state. For example, with seven steps and the current one at index 3,
        /// indexes 4 to 6 become None and 0 to 2 are left as they are.
        /// </summary>
        private void SetStepsState()
        {
            foreach (var _item in _currentMainPanel.Controls)
            {
                StepControl step_ctrl = (_item as Control) as StepControl;
                if (step_ctrl != null)
                {
                    if (_currentStep == step_ctrl)
                        step_ctrl.CurrentState = StepControl.StepControlState.ReadyToRun;
                    else
                    {
                        if (_currentMainPanel.Controls.IndexOf(_currentStep) < _currentMainPanel.Controls.IndexOf(step_ctrl))
                            step_ctrl.CurrentState = StepControl.StepControlState.None;
                    }
                }
            }
        }

        /// <summary>
        /// Queued on the UI thread. It takes the control right after _currentStep in the panel's
        /// Controls, or index 0 when there is none. When the index runs past the end, Next turns
        /// into Close. The cast assumes every child of the current panel is a StepControl.
        /// </summary>
        private void GoToNextStep()
        {
            BeginInvoke(new MethodInvoker(()
                => 
                {
                    int idx = 0;
                    if (_currentStep != null)
                    {
                        idx = _currentMainPanel.Controls.IndexOf(_currentStep);
                        idx++;
                    }
                    if (idx < _currentMainPanel.Controls.Count)
                    { 
                        // The next control may still be hidden, for example the Tag "1" sub-steps
                        // of pan4. setCurrentStep makes it visible before running it, so hidden
                        // sub-steps appear as the chain reaches them.
                        setCurrentStep((StepControl)_currentMainPanel.Controls[idx]);
                        return;
                    }
                    setBtnNextAsClose();
                }));
        }

        /// <summary>
        /// _cancel is cleared at once, so a stale cancel cannot abort the new step. The rest runs
        /// later on the UI thread: StateChanged is moved from the old step to the new one, the
        /// states are reset, and the step is shown and run if it ended up ReadyToRun.
        /// </summary>
        private void setCurrentStep(StepControl step)
        {
            _cancel = false;
            BeginInvoke(new MethodInvoker(()
                => 
                {
                    if (_currentStep != null)
                        _currentStep.StateChanged -= _currentStep_StateChanged;
                    _currentStep = step;
                    SetStepsState();
                    if (_currentStep != null)
                    {
                        _currentStep.StateChanged += _currentStep_StateChanged;
                        if (_currentStep.CurrentState == StepControl.StepControlState.ReadyToRun)
                        {
                            setStepVisible(_currentStep, true);
                            Application.DoEvents();
                            _currentStep.PerformRun(null);
                        }
                    }
                }));
        }

        /// <summary>
        /// Keeps Next disabled only while the current step is InProgress. This handler is attached
        /// to one step at a time by setCurrentStep.
        /// </summary>
        private void _currentStep_StateChanged(object sender, EventArgs e)
        {
            StepControl step = sender as StepControl;
            btn_next.Enabled = step.CurrentState != StepControl.StepControlState.InProgress;
        }

        /// <summary>
        /// checkCancel runs on the caller's thread before marshalling, so a pending cancel throws
        /// inside the worker and not in the UI callback. The UI update is posted with BeginInvoke
        /// and does not wait.
        /// </summary>
        private void setStepDetails(string details)
        {
            checkCancel();
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { setStepDetails(details); }));
                return;
            }

            if(_currentStep != null)
                _currentStep.StateDatails = details;
        }

        /// <summary>
        /// Only scans pan4_upgrade_db. The Tag strings there are "1" for the create-database group
        /// and "2" for the upgrade group. The foreach cast assumes that panel holds only
        /// StepControls.
        /// </summary>
        private void setSubStepsVisible(string tag, bool visible)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { setSubStepsVisible(tag, visible); }));
                return;
            }
            
            foreach (StepControl _control in pan4_upgrade_db.Controls)
            {
                // Tag holds a string, so this compares the text: a step with Tag "2" matches "2".
                if (tag.Equals(_control.Tag) && _control.Visible != visible)
                    setStepVisible(_control, visible);
            }
        }

        /// <summary>
        /// Marshals with a blocking Invoke. The form height is first adjusted by the step's height
        /// plus vertical margin, then setHeight recalculates it from the panel's contents anyway.
        /// </summary>
        private void setStepVisible(StepControl step, bool visible)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { setStepVisible(step, visible); }));
                return;
            }

            if (step.Visible != visible)
            {
                step.Visible = visible;
                Height += (visible ? 1 : -1) * (step.Height + step.Margin.Vertical);
            }
            setHeight();
        }

        /// <summary>
        /// Computes the form height from the current panel: a StepPanel's preferred height, or the
        /// sum of visible children for a FlowLayoutPanel. The result has a floor of 80, then the
        /// header, the button bar and 30 more are added. For example, one visible 47-pixel step
        /// with margin 3 on each side gives 53, raised to 80, so Height = 80 + 105 + 27 + 30 = 242
        /// with the designer sizes.
        /// </summary>
        private void setHeight()
        {
            int hh = 0;
            Control p = _currentMainPanel;
            if (_currentMainPanel is StepPanel)
            {
                hh = ((StepPanel)_currentMainPanel).GetPreferredSize(((StepPanel)_currentMainPanel).Size).Height;
            }
            else if (_currentMainPanel is FlowLayoutPanel)
            {
                foreach (Control _ctrl in p.Controls)
                {
                    if (_ctrl.Visible)
                        hh += _ctrl.Height + _ctrl.Margin.Vertical; 
                }
            }
            
            if (hh <= 80)
                hh = 80;
            Height = hh + panel1.Height + pan_buttons.Height + 30;
        }

        /// <summary>
        /// Prefixes a millisecond timestamp and appends the line to APP_LOG_FILE in the working
        /// directory. Write failures are swallowed so logging never breaks a step.
        /// </summary>
        private void logString(string message)
        {
            if (!string.IsNullOrEmpty(APP_LOG_FILE))
            {
                message = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + message + Environment.NewLine;
                try
                {
                    File.AppendAllText(APP_LOG_FILE, message);
                }
                catch { }
            }
        }

        /// <summary>
        /// Logs every message in the InnerException chain, outermost first, followed by only the
        /// outer exception's stack trace, all as one entry.
        /// </summary>
        private void logException(Exception exc, string operacja = "")
        {
            if (!string.IsNullOrEmpty(APP_LOG_FILE))
                try
                {
                    string error = "";

                    for (Exception inner = exc; inner != null; inner = inner.InnerException)
                    {
                        error +=  inner.Message + Environment.NewLine;
                    }
                    error += exc.StackTrace;

                    logString(error);
                }
                catch { }
        }
        /// <summary>
        /// Logs the error, then shows a box on the UI thread with a blocking Invoke so the worker
        /// waits for the answer. The box title is the current step's text when there is one. Retry
        /// is only offered when allowOnceAgain is true, and any answer other than Retry turns Next
        /// into Close. The chosen button is returned.
        /// </summary>
        private DialogResult handleStepException(Exception exc, string operacja = "", bool allowOnceAgain = false)
        {
            logException(exc, operacja);

            DialogResult r = DialogResult.Cancel;
            this.Invoke(new MethodInvoker(()
                => 
                {
                    string message = "Wystąpił błąd";
                    string title = Text;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    if (!string.IsNullOrEmpty(operacja))
                        message += " podczas " + operacja;
                    message += "!" + Environment.NewLine + exc.Message;
                    if (_currentStep != null)
                    {
                        setStepDetails(exc.Message);
                        title = _currentStep.StateText;
                    }
                    if (allowOnceAgain)
                    {
                        message += Environment.NewLine + Environment.NewLine + "Czy ponowić próbę ?";
                        buttons = MessageBoxButtons.RetryCancel;
                    }
                    r = MessageBox.Show(this, message, title, buttons, MessageBoxIcon.Error);
                    if (r != DialogResult.Retry)
                        setBtnNextAsClose();
                }));
            return r;
        }
        /// <summary>
        /// Reports the error without a retry option, then rethrows it, so the Run handler ends with
        /// an exception after the user has seen the message.
        /// </summary>
        private void handleStepExceptionAndThrown(Exception exc, string operacja = "")
        {
            handleStepException(exc, operacja, false);
            throw exc;
        }

        #endregion

        #region + steps 1

        /// <summary>
        /// Connects the tools downloader and compares the running assembly's version with the
        /// server's MaxSupportedVersion.Full. An older local version downloads the newer build into
        /// _path and asks whether to update now. Refusing cancels the step and leaves only Close.
        /// </summary>
        private void pan0_step1_check_tool_version_Run(object sender, DoWorkEventArgs e)
        {
            try
            {
                setStepDetails("Łaczenie z serwerem " + _connectorTools.HostName);
                _connectorTools.Init();

                Assembly a = Assembly.GetExecutingAssembly();
                AssemblyName an = new AssemblyName(a.FullName);

                string location = an.CodeBase;
                if (string.IsNullOrEmpty(location))
                    location = ".";
                location = Path.GetDirectoryName(location);

                string fileName = Path.ChangeExtension(Path.GetFileName(a.CodeBase), ".zip");

                setStepDetails("Weryfikacja wersji aktualizatora");

                Version v;

                v = _connectorTools.MaxSupportedVersion.Full;
                if (an.Version < v)
                {
                    if (!Directory.Exists(_path))
                    {
                        Directory.CreateDirectory(_path);
                    }

                    setStepDetails("Pobieranie nowej wersji aktualizatora");

                    var dwF = _connectorTools.GetFileUrl(v);
                    dwF.path = _path;

                    var ff = new List<string>();
                    ff.Add( DownloadFile(dwF));
                    setStepDetails("Pobrano nową wersję aktualizatora");

                    DialogResult r = DialogResult.Cancel;
                    this.Invoke(new MethodInvoker(()
                        => 
                        {
                            r = MessageBox.Show(this,
                                "Pobrano nową wersję pliku aktualizatora !" + Environment.NewLine + "Czy zaktualizować go teraz ?",
                                "Aktualizator",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation);
                        }));
                    if (r != DialogResult.Yes)
                    {
                        setStepDetails("Wymagana aktualizacja aktualizatora !");
                        setBtnNextAsClose();
                        e.Cancel = true;
                        return;
                    }

                    // The batch loops every 2 seconds while tasklist still shows this PID with
                    // this exe's image name. Once the process is gone it copies each downloaded
                    // file into the current directory and starts the exe there again with the same
                    // command-line arguments.
                    string path_bat = Path.Combine(_path, UPGRADER_UPDATE_FILE);
                    string text_bat = @"SETLOCAL EnableExtensions" + Environment.NewLine
                        + @"set PID=" + Process.GetCurrentProcess().Id + Environment.NewLine
                        + @":FOUND" + Environment.NewLine
                        + @"timeout /t 2 " + Environment.NewLine
                        + @"FOR /F ""tokens=1 delims=,"" %%x IN ('tasklist /NH /FI ""PID eq %PID%"" /FO CSV') DO (" + Environment.NewLine
                        + @"   IF ""%%x"" == """"" + an.Name + @".exe"""" goto FOUND" + Environment.NewLine
                        + @")" + Environment.NewLine;
                    foreach (var _file in ff)
                        text_bat += @"copy """ + _file + @""" """ + Path.Combine(Path.GetFullPath("."), Path.GetFileName(_file)) + @""" /Y" + Environment.NewLine;

                    text_bat += Environment.NewLine;
                    text_bat += @"""" + Path.Combine(Path.GetFullPath("."), an.Name + ".exe") + @"""";
                    if (Program.AllArgs != null && Program.AllArgs.Length > 0)
                    {
                        foreach (var _str in Program.AllArgs)
                            text_bat += " " + _str;
                    }
                    text_bat += Environment.NewLine;

                    File.WriteAllText(path_bat, text_bat);

                    var pid = new Process();
                    pid.StartInfo.FileName = path_bat;
                    pid.StartInfo.UseShellExecute = true;
                    pid.StartInfo.CreateNoWindow = true;
                    // Elevation is requested only when the current user lacks the CreateFiles
                    // right on the exe's folder, as judged by checkDirectoryPermision.
                    if (!checkDirectoryPermision(Path.GetDirectoryName(a.Location)))
                        pid.StartInfo.Verb = "runas";

                    setBtnNextAsClose();

                    pid.Start();

                    // The batch waits for this process to exit. The queued callback first pumps
                    // messages until the current step leaves InProgress, because OnFormClosing
                    // would otherwise cancel the Close, and then exits the application.
                    BeginInvoke(new MethodInvoker(()
                        => 
                        {
                            while (_currentStep != null && _currentStep.CurrentState == StepControl.StepControlState.InProgress)
                                Application.DoEvents();

                            Close();

                            Application.Exit();
                        }));
                    return;
                }

                setStepDetails("Wersja aktualizatora jest aktualna");
                // In files-only mode the wizard advances on its own after a one-second pause,
                // without user input.
                if (Program.CMD_filesOnly)
                {
                    System.Threading.Thread.Sleep(1000);
                    btn_next.PerformClick();
                }
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        private void pan0_step1_check_tool_version_StateChanged(object sender, EventArgs e)
        {
            // Next is enabled only when the self-check ended OK. A cancelled or failed check keeps
            // Next disabled, except where setBtnNextAsClose already turned it into Close.
            this.btn_next.Enabled = pan0_step1_check_tool_version.CurrentState == StepControl.StepControlState.OK;
            if (this.btn_next.Enabled)
            {
                if (Program.CMD_filesOnly)
                    btn_next.PerformClick();
                else
                    btn_next.Select();
            }
        }

        #endregion

        private void pan0_upgrader_check_GoNext(object sender, EventArgs e)
        {
            // The cloud connection panel is inserted before database login only when
            // CloudConnector.AreUsage() is true; otherwise login follows directly.
            if (miroTra.Cloud.CloudConnector.AreUsage())
                switchMainPanel(pan1_cloud_connect);
            else
                switchMainPanel(pan2_db_login);
        }

        #region + steps cloud (Open VPN)

        protected void CloudConnector_LogMessage(object sender, StringEventArgs e)
        {
        }
        /// <summary>
        /// Creates the cloud connector, runs PreInit with this form, then forwards each string
        /// passed through StartMessage to the step details. If Open returns false the step is
        /// cancelled and Next becomes Close.
        /// </summary>
        private void pan1_cloud_connect_step1_connect_Run(object sender, DoWorkEventArgs e)
        {
            try
            {
                _cloudConnector = new miroTra.Cloud.CloudConnector();
                _cloudConnector.LogMessage += CloudConnector_LogMessage;
                setStepDetails("Inicjalizacja");
                _cloudConnector.PreInit(this);
                setStepDetails("Trwa łaczenie z serwerem miroTra Cloud");
                _cloudConnector.StartMessage += new ProgressChangedEventHandler(
                    (ss, ee)
                        =>
                        {
                            string st;
                            // Only string progress states are shown. Any other UserState is
                            // ignored.
                            if ((st = (ee.UserState as string)) != null)
                            {
                                this.BeginInvoke(new MethodInvoker(()
                                    =>
                                    {
                                        setStepDetails(st);
                                    }));
                            }
                        });
                if (!_cloudConnector.Open())
                {
                    setStepDetails("Błąd połączenia z miroTra Cloud !");
                    setBtnNextAsClose();
                    e.Cancel = true;
                }
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        private void pan1_cloud_connect_step1_connect_StateChanged(object sender, EventArgs e)
        {
            StepControl step;

            // Next is enabled only when the connect step finished OK. In files-only mode it is
            // then clicked automatically.
            if ((step = sender as StepControl) != null)
            {
                this.btn_next.Enabled = step.CurrentState == StepControl.StepControlState.OK;
                if (this.btn_next.Enabled)
                {
                    if (Program.CMD_filesOnly)
                        btn_next.PerformClick();
                    else
                        btn_next.Select();
                }
            }
        }
        private void pan1_cloud_connect_GoNext(object sender, EventArgs e)
        {
            switchMainPanel(pan2_db_login);
        }

        #endregion

        #region + steps db_login

        /// <summary>
        /// Loads the saved configuration into the text boxes. This is skipped when SqlInstalled is
        /// set, so the defaults written by the SQL install step stay in place. Load errors are
        /// swallowed and the designer defaults remain. In files-only mode Next is clicked
        /// automatically if it is enabled.
        /// </summary>
        private void pan2_db_login_Init(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                _config = oStandard.Load();
                if (_config != null && (_installMode & InstallationMode.SqlInstalled) == 0)
                {
                    txt_serwer.Text = _config.Serwer;
                    txt_user.Text = _config.Uzytkownik;
                    txt_password.Text = _config.Haslo;
                    txt_baza.Text = _config.Baza;
                    if (Program.CMD_filesOnly)
                    {
                        if (btn_next.Enabled)
                            btn_next.PerformClick();
                    }
                }
            }
            catch { }
            this.Cursor = Cursors.Default;
        }

        private void txt_serwer_TextChanged(object sender, EventArgs e)
        {
        }

        private void pan2_db_login_GoNext(object sender, EventArgs e)
        {
            // Server and database are required. User and password must be both filled or both
            // empty: the XOR is true when exactly one is empty. For example, a user with an empty
            // password fails here, while both empty falls through to the fixed credentials below.
            if (string.IsNullOrEmpty(txt_serwer.Text) || string.IsNullOrEmpty(txt_baza.Text) || (string.IsNullOrEmpty(txt_user.Text) ^ string.IsNullOrEmpty(txt_password.Text)))
            {
                MessageBox.Show(this, "Proszę sprawdzić dane połączenia do bazy danych !", "Baza danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (_config == null)
                _config = new oStandard();
            _config.Serwer = txt_serwer.Text;
            _config.Baza = txt_baza.Text;
            if (!string.IsNullOrEmpty(txt_user.Text) && !string.IsNullOrEmpty(txt_password.Text))
            {
                _config.Uzytkownik = txt_user.Text;
                _config.Haslo = txt_password.Text;
            }
            else
            {
                _config.Uzytkownik = "<SQL_USER>";
                _config.Haslo = "<SQL_PASSWORD>";
            }

            // Test-connects to the configured database. Failures are classified below as either
            // "install a local server", "create the database" or a plain error.
            RalberiaSQLConnection con = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                con = CreateConnection(_config.Baza);
                con.Connect();
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;

                SqlException sql_exception = (exc as SqlException);
                // Host part before the backslash, for example "(local)" from "(local)\MIROTRA".
                // Only the host names on the next line count as local.
                string server = txt_serwer.Text.Split('\\')[0];

                if (sql_exception != null)
                {
                    // The install offer needs all of these together: a local host, one of the
                    // listed SqlException numbers, and user and password still equal to the
                    // designer defaults.
                    if (server == "(local)" || server == "." || server == "127.0.0.1")
                    {
                        if (sql_exception.Number == -1 || sql_exception.Number == 2 || sql_exception.Number == 53)
                        {
                            if (txt_password.Text == "<SA_PASSWORD>" && txt_user.Text == "sa")
                            {
                                if (MessageBox.Show(this,
                                        "Nie znaleziono serwera SQL o podanych parametrach !" + Environment.NewLine + Environment.NewLine + "Czy chcesz zainstalować serwer SQL ??",
                                        "Baza danych",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Error) != DialogResult.Yes)
                                    return;

                                switchMainPanel(pan3_components_install);
                                return;
                            }
                        }
                    }
                }
                // For this error number the database is first checked on master. Only a missing
                // database leads to the create offer; the connection pools are cleared before
                // that.
                if (sql_exception != null && sql_exception.Number == 4060 && !databaseExists())
                {
                    SqlConnection.ClearAllPools();
                    if (MessageBox.Show(this,
                            "Podana baza '" + _config.Baza + "' nie istnieje !" + Environment.NewLine + Environment.NewLine + "Czy chcesz utworzyć bazę '" + _config.Baza + "' na serwerze ?",
                            "Baza danych",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Reveals the Tag "1" group head so switchMainPanel starts pan4 at
                        // create_db.
                        setStepVisible(pan4_upgrade_db_step1_create_db, true);
                        switchMainPanel(pan4_upgrade_db);
                    }
                    return;
                }
                MessageBox.Show(this, "Proszę sprawdzić dane połączenia do bazy danych !" + (sql_exception == null ? "" : sql_exception.Message), "Baza danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                try
                { con.Close(); }
                catch { }
            }
            // A successful database list load leads either to the files check (files-only mode) or
            // to pan4 starting at the upgrade check step.
            if (load_database())
            {
                Btn_action1_handler = null;
                if (Program.CMD_filesOnly)
                {
                    switchMainPanel(pan5_check_app_files);
                    return;
                }
                setStepVisible(pan4_upgrade_db_step2_check_upgrade_db, true);
                switchMainPanel(pan4_upgrade_db);
            }
        }

        #endregion

        #region + steps components_install

        /// <summary>
        /// Finds an installer for the server in this order: the file passed as the Run argument on
        /// retry, then a local installer file, then the first server catalogue component whose
        /// product is "SQL SERVER" and that has a file for this platform. It then installs with an
        /// instance name taken from the server text box.
        /// </summary>
        private void pan3_components_install_step1_sql_instal_Run(object sender, DoWorkEventArgs e)
        {
            // TopMost is cleared for the install. It is set back only on the success path below.
            this.Invoke(new MethodInvoker(()
                 =>
                 {
                     TopMost = false;
                 }));

            string pname = "Microsoft SQL Serwer";
            string installer_file = null;
            try
            {
                if (!Directory.Exists(_path))
                {
                    Directory.CreateDirectory(_path);
                }

                setStepDetails("Sprawdzanie pakietu " + pname + " ...");
                if (e.Argument is string)
                    installer_file = (string)e.Argument;
                if (string.IsNullOrEmpty(installer_file))
                    installer_file = eu.miroTra.SQL.Installer.GetLocalInstallerFile(eu.miroTra.SQL.Installer.InstallatorProgram.SQLServer);
                if (string.IsNullOrEmpty(installer_file))
                {
                    Download_file dwF = null;

                    foreach (eu.miroTra.XML.Component comp in _connectorTools.DataFile.Components)
                    {
                        if (comp.product.ToUpper() != "SQL SERVER")
                            continue;
                        dwF = this.findComponentFile(comp);
                        if (dwF != null && !string.IsNullOrEmpty(dwF.link))
                        {
                            pname = comp.name;
                            setStepDetails("Pobieranie pakietu " + pname + " ...");
                            break;
                        }
                    }
                    if (dwF == null || string.IsNullOrEmpty(dwF.link))
                        throw new Exception("Nie znaleziono pakietu " + pname);

                    dwF.path = _path;
                    installer_file = DownloadFile(dwF);
                }

                setStepDetails("Instalowanie " + pname + " ...");
                // The instance name is the part after the backslash: "(local)\MIROTRA" gives
                // "MIROTRA", and a name without a backslash passes "".
                string[] server = this.txt_serwer.Text.Split('\\');
                eu.miroTra.SQL.Installer.Install(installer_file,
                    eu.miroTra.SQL.Installer.CreateInstalatorArguments(eu.miroTra.SQL.Installer.InstallatorProgram.SQLServer, "<SA_PASSWORD>", server.Length > 1 ? server[1] : ""));
                setStepDetails("Instalacja " + pname + " zakończona powodzeniem");

                // Puts the login text boxes back to the designer defaults. The SqlInstalled flag
                // set next stops pan2_db_login_Init from overwriting them.
                this.Invoke(new MethodInvoker(()
                    =>
                    {
                        this.txt_serwer.Text = "(local)\\MIROTRA";
                        this.txt_user.Text = "sa";
                        this.txt_password.Text = "<SA_PASSWORD>";
                        TopMost = true;
                    }));

                _installMode |= InstallationMode.SqlInstalled;
                // The second install step stays hidden until this point. GoToNextStep then shows
                // it and runs it.
                setStepVisible(pan3_components_install_step2_reportviewer_instal, true);

                this.GoToNextStep();
            }
            catch (Exception exc)
            {
                // On Retry this run is cancelled. A queued callback waits until the step leaves
                // InProgress and runs it again with installer_file as the argument, so a file that
                // was already found or downloaded is reused. When installer_file is still null the
                // lookup starts over.
                if (handleStepException(exc, "instalacji " + pname, true) != DialogResult.Retry)
                    throw exc;

                e.Cancel = true;
                BeginInvoke(new MethodInvoker(()
                    =>
                    {
                        while ((sender as StepControl).CurrentState == StepControl.StepControlState.InProgress)
                        {
                            Application.DoEvents();
                        }
                        (sender as StepControl).PerformRun(installer_file);
                    }));
            }
        }

        /// <summary>
        /// Same lookup, download and retry pattern as the SQL step, for the ReportViewer installer.
        /// As the last step of the panel it does not call GoToNextStep.
        /// pan3_components_install_step_StateChanged enables Next once both steps are OK.
        /// </summary>
        private void pan3_components_install_step2_reportviewer_instal_Run(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new MethodInvoker(()
                 =>
                 {
                     TopMost = false;
                 }));

            string pname = "Microsoft Report Viewer";
            string installer_file = null;
            try
            {
                if (!Directory.Exists(_path))
                {
                    Directory.CreateDirectory(_path);
                }

                setStepDetails("Sprawdzanie pakietu " + pname + " ...");
                if (e.Argument is string)
                    installer_file = (string)e.Argument;
                if (string.IsNullOrEmpty(installer_file))
                    installer_file = eu.miroTra.SQL.Installer.GetLocalInstallerFile(eu.miroTra.SQL.Installer.InstallatorProgram.ReportViewer);
                if (string.IsNullOrEmpty(installer_file))
                {
                    Download_file dwF = null;

                    foreach (eu.miroTra.XML.Component comp in _connectorTools.DataFile.Components)
                    {
                        if (comp.product.ToUpper() != "REPORT VIEWER")
                            continue;
                        dwF = this.findComponentFile(comp);
                        if (dwF != null && !string.IsNullOrEmpty(dwF.link))
                        {
                            pname = comp.name;
                            setStepDetails("Pobieranie pakietu " + pname + " ...");
                            break;
                        }
                    }
                    if (dwF == null || string.IsNullOrEmpty(dwF.link))
                        throw new Exception("Nie znaleziono pakietu " + pname);

                    dwF.path = _path;
                    installer_file = DownloadFile(dwF);
                }

                setStepDetails("Instalowanie " + pname + " ...");
                eu.miroTra.SQL.Installer.Install(installer_file,
                    eu.miroTra.SQL.Installer.CreateInstalatorArguments(eu.miroTra.SQL.Installer.InstallatorProgram.ReportViewer));
                setStepDetails("Instalacja " + pname + " zakończona powodzeniem");

                _installMode |= InstallationMode.RVInstalled;
            }
            catch (Exception exc)
            {
                if (handleStepException(exc, "instalacji " + pname, true) != DialogResult.Retry)
                    throw exc;

                e.Cancel = true;
                BeginInvoke(new MethodInvoker(()
                    =>
                    {
                        while ((sender as StepControl).CurrentState == StepControl.StepControlState.InProgress)
                        {
                            Application.DoEvents();
                        }
                        (sender as StepControl).PerformRun(installer_file);
                    }));
            }
        }

        /// <summary>
        /// Shared by both install steps. Next is enabled only when both report OK, so a hidden
        /// second step in state None keeps it disabled.
        /// </summary>
        private void pan3_components_install_step_StateChanged(object sender, EventArgs e)
        {
            this.btn_next.Enabled = pan3_components_install_step1_sql_instal.CurrentState == StepControl.StepControlState.OK
                && pan3_components_install_step2_reportviewer_instal.CurrentState == StepControl.StepControlState.OK;
            if (this.btn_next.Enabled)
                btn_next.Select();
        }

        /// <summary>
        /// After installing components the database is new, so pan4 starts at the create_db step.
        /// </summary>
        private void pan3_components_install_components_install_GoNext(object sender, EventArgs e)
        {
            setStepVisible(pan4_upgrade_db_step1_create_db, true);
            switchMainPanel(pan4_upgrade_db);
        }

        #endregion

        #region + steps db_create

        /// <summary>
        /// Returns the first file that has no platform, or whose platform matches the OS bitness.
        /// On a 64-bit system a file marked "x64" matches, and one marked "x86" is skipped. Returns
        /// null when none fits.
        /// </summary>
        private Download_file findComponentFile(eu.miroTra.XML.Component component)
        {
            foreach (Plik pl in component.pliki)
            {
                if (string.IsNullOrEmpty(pl.platforma) || (Environment.Is64BitOperatingSystem && pl.platforma.ToUpper() == "X64") || (!Environment.Is64BitOperatingSystem && pl.platforma.ToUpper() == "X86"))
                    return new Download_file(pl.path, "", pl.id);
            }
            return null;
        }

        /// <summary>
        /// Picks the wersje entry with the highest db_version among those that have a db_file. It
        /// advances to the download sub-step only when one exists; otherwise the step ends without
        /// moving on.
        /// </summary>
        private void pan4_upgrade_db_step1_create_db_Run(object sender, DoWorkEventArgs e)
        {
            try
            {
                setStepDetails("Łaczenie z serwerem " + _connector.HostName);
                _connector.Init();
                setStepDetails("Weryfikacja aktualnej wersji");

                step1_db_version = null;
                foreach (var item in _connector.DataFile.wersje)
                {
                    if (!string.IsNullOrEmpty(item.db_file) && (step1_db_version == null || item.db_version > step1_db_version.db_version))
                        step1_db_version = item;
                }
                if (step1_db_version != null)
                    GoToNextStep();
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        /// <summary>
        /// Passed along the Tag "1" chain: create_db sets step1_db_version, download sets
        /// step1_backup_file_to_restore, and restore reads it.
        /// </summary>
        private Wersja step1_db_version = null;
        private string step1_backup_file_to_restore = null;

        /// <summary>
        /// Asks master for the server's backup directory (first cell of the first table) and
        /// downloads the database backup there. The restore step then hands that path to the
        /// server. Without the CreateFiles right on that folder the step cancels and Next becomes
        /// Close.
        /// </summary>
        void pan4_upgrade_db_step1_1_download_files_Run(object sender, DoWorkEventArgs e)
        {
            var con = CreateConnection("master");
            try
            {
                setStepDetails("Pobieranie plików bazy danych ");

                con.Connect();
                string dir = eu.miroTra.SQL.Scripts.ExecuteScript(con, eu.miroTra.SQL.Scripts.GetDbBackupsDirectory()).Tables[0].Rows[0][0].ToString();
                if (!checkDirectoryPermision(dir))
                {
                    Invoke(new MethodInvoker(()
                        =>
                        {
                            setStepDetails("Brak uprawnień do zapisu pliku backup bazy danych " + Environment.NewLine + "Proszę uruchomić aplikację w trybie Administratora");
                            e.Cancel = true;
                            setBtnNextAsClose();
                        }));
                    return;
                }

                var dwF = _connector.GetFileUrl(step1_db_version.db_version, DownloaderBiznes.FileType.Db);
                dwF.path = dir;
                step1_backup_file_to_restore = DownloadFile(dwF);

                GoToNextStep();
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
            finally { try { con.Close(); } catch { } }
        }

        /// <summary>
        /// Restores the downloaded backup into the configured database name. restore returns false
        /// when there is no backup path, and then nothing more happens. On success _config.Zapisz()
        /// is attempted with errors ignored, the database list is reloaded, and the chain moves to
        /// the Tag "2" check step.
        /// </summary>
        private void pan4_upgrade_db_step1_2_restore_Run(object sender, DoWorkEventArgs e)
        {
            bool loaded = false;
            try
            {
                setStepDetails("Tworzenie bazy danych ");

                var dbdet = new DatabaseDetails(_config.Baza);
                dbdet.LastBackup = step1_backup_file_to_restore;
                loaded = restore(dbdet, "Tworzenie bazy danych  " + dbdet.DbName);
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc, "podczas przywracania kopii zapasowej");
            }

            if (loaded)
            {
                try
                {
                    _config.Zapisz();
                }
                catch { }
                load_database();
                GoToNextStep();
            }
        }

        #endregion

        #region + steps 2

        private string formatVersion(Version version)
        {
            if (version.Revision == 0)
                return version.ToString(3);
            return version.ToString(4);
        }

        /// <summary>
        /// Compares GetMaxAbnVersion().Short with DbMinVersion.Short. When the former is higher the
        /// user is asked to upgrade; when that value differs from MaxSupportedVersion.Short both
        /// are shown. Without a newer version the details say the database is current and mention
        /// any newer MaxSupportedVersion.
        /// </summary>
        private void pan4_upgrade_db_step2_check_upgrade_db_Run(object sender, DoWorkEventArgs e)
        {
            try
            {
                setStepDetails("Łaczenie z serwerem " + _connector.HostName);
                _connector.Init();
                setStepDetails("Weryfikacja aktualnej wersji");

                if (_connector.GetMaxAbnVersion().Short > _connector.DbMinVersion.Short)
                {
                    setStepDetails("Znaleziono nową wersję systemu (" + _connector.GetMaxAbnVersion().ToStringShort() + ")");
                    DialogResult r = DialogResult.Cancel;
                    this.Invoke(new MethodInvoker(()
                        =>
                        {
                            r = MessageBox.Show(this,
                                "Znaleziono nową wersję bazy danych " + _connector.GetMaxAbnVersion().ToStringShort() + " !" + Environment.NewLine +
                                (_connector.GetMaxAbnVersion().Short != _connector.MaxSupportedVersion.Short ?
                                    "Wersja przysługująca " + _connector.GetMaxAbnVersion().ToStringShort() + Environment.NewLine + "Wersja najnowsza " + _connector.MaxSupportedVersion.ToStringShort()
                                    : ""
                                ) + Environment.NewLine + "Czy chcesz dokonać aktualizacji teraz ?",
                                "Wersja bazy danych",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Information);
                        }));
                    if (r == DialogResult.Yes)
                    {
                        // Any database with SysUsrMod text blocks the upgrade. Holding Ctrl+Shift
                        // when the warning box is dismissed sets SysUsrModSkip, which lets this
                        // and every later check pass.
                        foreach (var db in _bazy)
                        {
                            if (!string.IsNullOrEmpty(db.SysUsrMod) && (_installMode & InstallationMode.SysUsrModSkip) <= 0)
                            {
                                this.Invoke(new MethodInvoker(()
                                    =>
                                    {
                                        setStepDetails("Aktualizacja niemożliwa - " + db.SysUsrMod);
                                        MessageBox.Show(this,
                                            db.SysUsrMod + Environment.NewLine +
                                            Environment.NewLine + "Aktualizacja niemożliwa !",
                                            db.Nazwa,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                        if (Control.ModifierKeys == (Keys.Control | Keys.Shift))
                                            _installMode |= InstallationMode.SysUsrModSkip;
                                    }));
                                if ((_installMode & InstallationMode.SysUsrModSkip) == 0)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                        // The target version is fixed here, and the hidden Tag "2" sub-steps are
                        // shown so GoToNextStep continues with the download.
                        _topversion = _connector.GetMaxAbnVersion().Short;
                        setSubStepsVisible("2", true);
                        GoToNextStep();
                    }
                    else
                    {
                        // Declining clears the target and leaves the Tag "2" sub-steps hidden.
                        // Next then just moves on to the files check.
                        _topversion = null;
                        setStepDetails("Pominięto aktualizację bazy danych do wersji " + _connector.GetMaxAbnVersion().ToStringShort());

                        this.BeginInvoke(new MethodInvoker(() => { btn_next.Select(); }));
                    }
                }
                else
                {
                    setStepDetails(
                        "Wersja bazy danych jest aktualna " + _connector.DbMinVersion +
                        (_connector.MaxSupportedVersion != null && (_connector.MaxSupportedVersion.Short > _connector.DbMinVersion.Short) ?
                            Environment.NewLine + "Wersja najnowsza " + _connector.MaxSupportedVersion.ToStringShort() + " - brak prawa do aktualizacji."
                            : ""
                        ));
                    this.BeginInvoke(new MethodInvoker(() => { btn_next.Select(); }));
                }
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        /// <summary>
        /// Walks backwards from _topversion to DbMinVersion.Short. For each release whose
        /// db_version equals the current ver it downloads that upgrade package, adds its updaters,
        /// and moves ver to each updater's VersjaFrom (the last one loaded wins). For example, with
        /// target 3.2 and minimum 3.0: the 3.2 package holds 3.1→3.2 so ver becomes 3.1, then the
        /// 3.1 package holds 3.0→3.1 and the loop ends with two updaters.
        /// </summary>
        private void pan4_upgrade_db_step2_1_download_upgrades_Run(object sender, DoWorkEventArgs e)
        {
            setStepDetails("Pobieranie plików upgrade");

            try
            {
                var ver = this._topversion;
                var verTo = this._connector.DbMinVersion.Short;

                this._updaters.Clear();

                for (; ver != null && ver > verTo; )
                {
                    var verPrev = ver;
                    setStepDetails("Pobieram plik upgrade do wersji " + ver);

                    foreach (eu.miroTra.XML.Wersja wer in _connector.DataFile.wersje)
                    {
                        if (wer.db_version == ver)
                        {
                            var dwF = _connector.GetFileUrl(wer.db_version, DownloaderBiznes.FileType.Upgrade);
                            string fileName = null;
                            try
                            {
                                fileName = DownloadFile(dwF);
                            }
                            catch (Exception exDw)
                            {
                                handleStepException(exDw, "pobierania pliku " + dwF, false);
                                e.Cancel = true;
                                return;
                            }
                            try
                            {
                                var lf = SQLUpdaterDataMiroTraProxy.LoadFromAssembly(fileName);
                                foreach (var item in lf)
                                {
                                    ver = new Version(item.VersjaFrom);
                                    this._updaters.Add(item);
                                }
                            }
                            catch (Exception exUpgr)
                            {
                                handleStepException(exUpgr, "odczytu pliku " + dwF, false);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    // If no package moved ver, the chain has a gap, and this exception stops the
                    // loop from spinning forever on the same version.
                    if (ver == verPrev)
                        throw new Exception("Nie znaleziono pliku upgrade do wersji " + ver);
                }

                setStepDetails("Pobrano " + this._updaters.Count + " aktualizacje");

                this.GoToNextStep();
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        /// <summary>
        /// Backs up every database in _bazy with sBackup, showing percentages from the SQL info
        /// messages. A result at or below -100, or an exception, offers a fallback backup script
        /// into the current directory. LastBackup is recorded per database so a failed upgrade can
        /// restore it.
        /// </summary>
        private void pan4_upgrade_db_step2_2_backup_Run(object sender, DoWorkEventArgs e)
        {
            try
            {
                foreach (var db in _bazy)
                {
                    {
                        setStepDetails("BACKUP   " + db.DbName);
                        string info = "";
                        Int16 wynik = -255;
                        DataTable dt = null;
                        SqlInfoMessageEventHandler pi = (ss, ee) =>
                        {
                            int p = 0;
                            // Info messages whose first word is an integer are read as
                            // percentages: a message starting "30 percent" shows as 30%, and
                            // others are ignored.
                            string[] pp = ee.Message.Split(' ');
                            if (pp.Length > 1 && int.TryParse(pp[0], out p))
                                setStepDetails("BACKUP   " + db.DbName + " " + p + "%");
                        };

                        ZenriBex.RalberiaSQLConnection con = CreateConnection(db.DbName);
                        bool ok = false;
                        try
                        {
                            con.Connect();
                            con.InfoMessage += pi;
                            dt = SytaVo.SQL.App.sBackup(con, 0, ref wynik, ref info);
                            con.InfoMessage -= pi;
                            con.Close();
                            this.setStepDetails(info);
                            if (wynik <= -100)
                            {
                                DialogResult r = DialogResult.Cancel;
                                this.Invoke(new MethodInvoker(()
                                    =>
                                    {
                                        r = MessageBox.Show(this,
                                            info + Environment.NewLine + Environment.NewLine + "Czy chcesz wykonać backup do katalogu aplikacji ?",
                                            db.DbName + " - Błąd",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Error);
                                    }));
                                if (r != DialogResult.Yes)
                                {
                                    e.Cancel = true;
                                    this.setBtnNextAsClose();
                                    return;
                                }
                            }
                            else
                            {
                                // The backup path is taken from the "plik" column of the first row
                                // when present. Without it LastBackup keeps its earlier value.
                                if (dt.Rows.Count > 0 && dt.Columns.Contains("plik"))
                                    db.LastBackup = dt.Rows[0]["plik"].ToString();
                                ok = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            try
                            {
                                con.Close();
                                setStepDetails(exc.Message);
                            }
                            catch { }
                            DialogResult r = DialogResult.Cancel;
                            this.Invoke(new MethodInvoker(()
                                =>
                                {
                                    r = MessageBox.Show(this,
                                        "Wystąpił błąd podczas tworzenia kopii zapasowej bazy danych !" + Environment.NewLine + exc.Message + Environment.NewLine + Environment.NewLine + "Czy chcesz wykonać backup do katalogu aplikacji ?",
                                        db.DbName + " - Błąd", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                                }));
                            if (r != DialogResult.Yes)
                            {
                                e.Cancel = true;
                                this.setBtnNextAsClose();
                                return;
                            }
                        }
                        // Reached after a reported failure or an exception that the user chose to
                        // work around. A failing fallback cancels the step and leaves only Close.
                        if (!ok)
                        {
                            try
                            {
                                con.Connect();
                                con.InfoMessage += pi;
                                var res = eu.miroTra.SQL.Scripts.ExecuteScript(con, eu.miroTra.SQL.Scripts.GetDbBackupScript(db.DbName, Path.GetFullPath(".")));
                                con.InfoMessage -= pi;
                                con.Close();
                                if (res.Tables.Count > 0 && res.Tables[0].Rows.Count > 0)
                                {
                                    setStepDetails(res.Tables[0].Rows[0]["info"].ToString());
                                    db.LastBackup = res.Tables[0].Rows[0]["plik"].ToString();
                                }
                            }
                            catch (Exception exc)
                            {
                                try
                                {
                                    con.Close();
                                    setStepDetails(exc.Message);
                                }
                                catch { }

                                this.Invoke(new MethodInvoker(()
                                    =>
                                    {
                                        MessageBox.Show(this, "Wystąpił błąd podczas tworzenia kopii zapasowej bazy danych !" + Environment.NewLine + exc.Message,
                                            db.DbName + " - Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }));

                                e.Cancel = true;
                                this.setBtnNextAsClose();
                                return;
                            }
                        }
                    }
                }
                setStepDetails("Backup zakończony powodzeniem");
                this.GoToNextStep();
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        /// <summary>
        /// Repeats the SysUsrMod check. It then runs passes: each pass reads DbMinVersion.Short,
        /// stops once it reaches _topversion, and otherwise upgrades every database whose
        /// VersionCompare is at or below it, one updater step each, then reloads _bazy for the next
        /// pass.
        /// </summary>
        private void pan4_upgrade_db_step2_3_db_upgrade_Run(object sender, DoWorkEventArgs e)
        {
            try
            {
                foreach (var db in _bazy)
                {
                    if (!string.IsNullOrEmpty(db.SysUsrMod) && (_installMode & InstallationMode.SysUsrModSkip) <= 0)
                    {
                        this.Invoke(new MethodInvoker(()
                            =>
                            {
                                setStepDetails("Aktualizacja anulowana");
                                MessageBox.Show(this,
                                    db.SysUsrMod + Environment.NewLine +
                                    Environment.NewLine + "Aktualizacja niemożliwa !",
                                    db.Nazwa,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                if (Control.ModifierKeys == (Keys.Control | Keys.Shift))
                                    _installMode |= InstallationMode.SysUsrModSkip;
                            }));
                        if ((_installMode & InstallationMode.SysUsrModSkip) == 0)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                SQLUpdaterDataMiroTraProxy currentUpgrader = null;
                DatabaseDetails currentDb = null;
                // Reads currentDb and currentUpgrader when called, so progress always names the
                // database and updater of the Upgrade call that is running.
                ProgressChangedEventHandler pr = (ss, ee) =>
                {
                    setStepDetails("UPGRADE    " + currentDb.DbName + "    " + currentUpgrader.VersjaFrom + " => " + currentUpgrader.VersjaTo + "    " + ee.ProgressPercentage + "%");
                };

                bool upgrOk = false;
                Version _ver_max = new Version(999, 999, 999);
                while (!upgrOk)
                {
                    upgrOk = true;
                    _ver_max = _connector.DbMinVersion.Short;
                    currentUpgrader = null;
                    // If DbMinVersion reads 3.0 and the target is 3.2, a pass upgrades the 3.0
                    // databases to 3.1. The next pass reads DbMinVersion again after
                    // load_database, and the loop ends once it reads 3.2.
                    if (_ver_max >= _topversion)
                        break;

                    foreach (DatabaseDetails db in _bazy)
                    {
                        if (db.VersionCompare > _ver_max)
                            continue;
                        upgrOk = false;
                        currentDb = db;

                        // The updater is picked by exact version match: a database at 3.1 needs an
                        // entry with VersjaFrom "3.1". Without one the step cancels.
                        foreach (SQLUpdaterDataMiroTraProxy upg2 in _updaters)
                        {
                            if (currentDb.VersionCompare == new Version(upg2.VersjaFrom))
                            {
                                currentUpgrader = upg2;
                                break;
                            }
                        }

                        if (currentUpgrader == null)
                        {
                            setStepDetails("Nie znaleziono pliki upgrade !");
                            e.Cancel = true;
                            return;
                        }


                        RalberiaSQLConnection con = null;

                        try
                        {
                            setStepDetails("UPGRADE    " + currentDb.DbName + "    " + currentUpgrader.VersjaFrom + " => " + currentUpgrader.VersjaTo);

                            SQLUpdaterMain upgradeM = new SQLUpdaterMain(currentUpgrader);
                            if (!string.IsNullOrEmpty(SQL_LOG_FILE))
                                upgradeM.File_log = SQL_LOG_FILE;
                            con = CreateConnection(currentDb.DbName);
                            con.Connect();
                            // UpgradeCheck must return null or "" before Upgrade runs. Any other
                            // text becomes the error handled below.
                            string checkError = upgradeM.UpgradeCheck(con.SQLConnection, currentDb.DbName);
                            if (checkError == null || checkError == "")
                                upgradeM.Upgrade(con.SQLConnection, currentDb.DbName, pr);
                            else
                                throw new Exception(checkError);

                            setStepDetails("");

                        }
                        catch (Exception exc)
                        {
                            handleStepException(exc, "UPGRADE    " + currentDb.DbName + "    " + currentUpgrader.VersjaFrom + " => " + currentUpgrader.VersjaTo);
                            e.Cancel = true;

                            // After a failed upgrade the user may restore every database from its
                            // LastBackup. restore skips databases without a backup path, and a
                            // failing restore is reported without stopping the others.
                            Invoke(new MethodInvoker(()
                                =>
                                {
                                    if (DialogResult.Yes == MessageBox.Show(this, "Czy przywrócić bazy do poprzedniego stanu ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        foreach (var _item in _bazy)
                                        {
                                            try
                                            {
                                                restore(_item, "RESTORE  " + _item.DbName + "  " + _item.LastBackup);
                                            }
                                            catch (Exception exc2)
                                            {
                                                handleStepException(exc2, "podczas przywracania kopii zapasowej bazy '" + _item.DbName + "'");
                                            }
                                        }
                                    }
                                }));
                            return;
                        }
                        finally
                        {
                            try
                            { con.Close(); }
                            catch { }
                        }
                    }

                    load_database();
                }
                setStepDetails("Aktualizacja baz zakończona powodzeniem");
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        private void pan4_upgrade_db_GoNext(object sender, EventArgs e)
        {
            switchMainPanel(pan5_check_app_files);
        }

        /// <summary>
        /// Finds the install folder and the main exe's file version, then decides which release's
        /// files to fetch. A missing exe can start a new install after asking the user and letting
        /// them pick a folder. It ends by switching to the module selector for a new install or to
        /// the file update panel otherwise.
        /// </summary>
        private void pan5_check_app_files_step1_check_upgrade_files_Run(object sender, DoWorkEventArgs e)
        {
            try
            {
                setStepDetails("Łaczenie z serwerem " + _connector.HostName);
                _connector.Init();

                if (_bazy == null)
                {
                    setStepDetails("Połączenie do serwera baz danych");
                    load_database();
                }

                string folder = step4_getFolderInstall();
                Version exeVer = new Version(0, 0, 0);
                // folder holds the full exe path from step4_getFolderInstall, so this tests
                // whether the exe itself exists.
                if (!File.Exists(folder))
                {
                    setStepDetails("Nie znaleziono pliku '" + folder + "'");
                    Invoke(new MethodInvoker(()
                        =>
                        {
                            if (MessageBox.Show(this,
                                    "Nie znaleziono pliku aplikacji !" + Environment.NewLine + Environment.NewLine + "Czy chcesz zainicjować katalog aplikacji ?",
                                    "",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                setStepDetails("Pominięto inicjowanie katalogu aplikacji.");
                                setBtnNextAsClose();
                                e.Cancel = true;
                                return;
                            }

                            // Default folder for the picker: "." resolved to the working
                            // directory, replaced by a fixed folder at the root of the Windows
                            // drive when it lies under the user profile or is empty. The folder is
                            // created up front so the dialog can select it.
                            string iDir = _path_install;
                            if ("." == iDir)
                            {
                                iDir = Path.GetFullPath(iDir);
                                if (iDir.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)))
                                    iDir = Path.Combine(Directory.GetDirectoryRoot(Environment.GetFolderPath(Environment.SpecialFolder.Windows)), "miroTra");
                            }
                            if (string.IsNullOrEmpty(iDir))
                                iDir = Path.Combine(Directory.GetDirectoryRoot(Environment.GetFolderPath(Environment.SpecialFolder.Windows)), "miroTra");
                            if (!Directory.Exists(iDir))
                            {
                                try
                                {
                                    Directory.CreateDirectory(iDir);
                                }
                                catch { }
                            }

                            using (FolderBrowserDialog f = new FolderBrowserDialog())
                            {
                                f.RootFolder = Environment.SpecialFolder.MyComputer;
                                f.SelectedPath = iDir;
                                f.Description = "Wybierz folder plików systemu miroTra";
                                if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                                {
                                    setStepDetails("Anulowano inicjowanie katalogu aplikacji.");
                                    setBtnNextAsClose();
                                    e.Cancel = true;
                                    return;
                                }
                                _path_install = f.SelectedPath;
                            }
                        }));
                    // e.Cancel only carries the answer out of the dialog lambda. It is cleared
                    // before returning, and the step ends early.
                    if (e.Cancel)
                    {
                        e.Cancel = false;
                        return;
                    }

                    // A chosen folder without the exe makes this a new install: AppFilesInitNew
                    // replaces AppFilesInitDefault, which later sends the flow through module
                    // selection and shortcut creation.
                    if (!File.Exists(Path.Combine(_path_install, MAIN_EXE_NAME)))
                    {
                        _installMode &= ~InstallationMode.AppFilesInitDefault;
                        _installMode |= InstallationMode.AppFilesInitNew;
                    }
                }
                else
                    exeVer = Version.Parse(FileVersionInfo.GetVersionInfo(folder).FileVersion);

                if (Program.CMD_filesOnly)
                {
                    setStepDetails("Weryfikacja wersji plików");

                    _installMode |= InstallationMode.AppFilesInitDefault;
                    _files_wersion = null;
                    Version dVerMax = null;
                    // Files-only mode targets the highest VersionFull among the databases and
                    // looks for a release whose app_version equals it and differs from the exe's
                    // version.
                    foreach (DatabaseDetails dbd in _bazy)
                    {
                        if (dVerMax == null || dVerMax < dbd.VersionFull)
                            dVerMax = dbd.VersionFull;
                    }
                    if (dVerMax == exeVer)
                    {
                        setStepDetails("Wersja plików jest aktualna (" + exeVer + ")");
                        setBtnNextAsClose();
                        return;
                    }

                    foreach (Wersja ver in _connector.DataFile.wersje)
                    {
                        if (ver.app_version == dVerMax && ver.app_version != exeVer)
                        {
                            _files_wersion = ver;
                            setStepDetails("Znaleziono odpowiednią wersję plików do pobrania (" + ver.app_version + ")");
                            break;
                        }
                    }
                    if (_files_wersion == null)
                        throw new OperationCanceledException("Nie znaleziono odpowiednich plików w wersji (" + dVerMax + ")");
                }
                else
                {
                    // Each database resets _files_wersion. The choice made for the last database
                    // examined therefore stands, and a database that reports current files ends
                    // the step at once with Close.
                    foreach (DatabaseDetails db in _bazy)
                    {
                        setStepDetails("Weryfikacja wersji plików");

                        _installMode |= InstallationMode.AppFilesInitDefault;
                        _files_wersion = null;
                        if (exeVer.ToString(3) != Version.Parse(db.Wersja).ToString(3))
                        {
                            foreach (Wersja ver in _connector.DataFile.wersje)
                            {
                                if (ver.db_version.ToString(3) == Version.Parse(db.Wersja).ToString(3))
                                {
                                    _files_wersion = ver;
                                    setStepDetails("Znaleziono odpowiednią wersję plików do pobrania (" + ver.db_version + ")");
                                    break;
                                }
                            }
                            if (_files_wersion == null)
                                throw new OperationCanceledException("Nie znaleziono odpowiednich plików w wersji (" + db.Wersja + ")");
                        }
                        else
                        {
                            // Without a break, the last matching release wins. That is the last
                            // entry with the same db_version and a higher app_version than the
                            // exe.
                            foreach (Wersja ver in _connector.DataFile.wersje)
                            {
                                if (ver.db_version.ToString(3) == exeVer.ToString(3) && ver.app_version > exeVer)
                                {
                                    _files_wersion = ver;
                                    setStepDetails("Znaleziono nową wersję systemu (" + _files_wersion.app_version + ")");
                                }
                            }
                            if (_files_wersion == null)
                            {
                                setStepDetails("Wersja plików jest aktualna (" + exeVer + ")");
                                setBtnNextAsClose();
                                return;
                            }
                        }
                    }
                }

                // Switching panels is UI work, so it runs through Invoke. The extra height covers
                // the gap between the module selector's preferred and current size.
                this.Invoke(new MethodInvoker(()
                    =>
                    {
                        if ((_installMode & InstallationMode.AppFilesInitNew) > 0)
                        {
                            switchMainPanel(pan6_modules_selector);
                            this.Height += pan6_modules_selector.PreferredSize.Height - pan6_modules_selector.Height;
                            btn_next.Select();
                        }
                        else
                            switchMainPanel(pan7_upgrade_app);
                    }));
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        private void pan5_check_app_files_GoNext(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Files-only mode always uses the working directory. Otherwise the first database with
        /// CzyAktywna set whose FolderUpdate contains the main exe is used, then the working
        /// directory of the desktop shortcut, then ".". Returns the exe path inside that folder.
        /// </summary>
        private string step4_getFolderInstall()
        {
            if (Program.CMD_filesOnly)
                _path_install = ".";
            else
            {
                foreach (DatabaseDetails dbd in _bazy)
                {
                    if (dbd.CzyAktywna && !string.IsNullOrEmpty(dbd.FolderUpdate))
                    {
                        try
                        {
                            if (File.Exists(Path.Combine(dbd.FolderUpdate, MAIN_EXE_NAME)))
                            {
                                _path_install = dbd.FolderUpdate;
                                break;
                            }
                        }
                        catch { }
                    }
                }

                if (string.IsNullOrEmpty(_path_install))
                    _path_install = ShortcutFolder();
                if (string.IsNullOrEmpty(_path_install))
                    _path_install = ".";
            }

            return Path.Combine(_path_install, MAIN_EXE_NAME);
        }
        #endregion

        #region + steps modules_selector

        /// <summary>
        /// Lists each known module that has a demo file in the chosen release, matching by file
        /// name without extension. The outer loop body runs at most once, so modules are added only
        /// when _bazy has at least one entry.
        /// </summary>
        private void pan6_modules_selector_Init(object sender, EventArgs e)
        {
            foreach (DatabaseDetails dbd in _bazy)
            {
                foreach (ModuleID _id in ModuleID.KnownModules)
                {
                    foreach (Plik _f in _files_wersion.pliki)
                    {
                        if (_f.demo && Path.GetFileNameWithoutExtension(_f.path) == Path.GetFileNameWithoutExtension(_id.AssemblyName))
                        {
                            this.pan6_modules_selector.AddModule(_id);
                            break;
                        }
                    }
                }
                break;
            }
        }

        private void pan6_modules_selector_GoNext(object sender, EventArgs e)
        {
            this.switchMainPanel(pan7_upgrade_app);
        }
        #endregion
        #region + steps update_app

        /// <summary>
        /// Builds a unique list of release files to fetch: mandatory ones always, optional ones
        /// only when isFileToDownload accepts them for some database. It downloads each once into
        /// _path, deletes the known module assemblies and one further fixed DLL from the install
        /// folder, then copies every downloaded file over.
        /// </summary>
        private void pan7_upgrade_app_step1_download_files_Run(object sender, DoWorkEventArgs e)
        {
            setStepDetails("Pobieranie plików");
            try
            {
                setStepDetails("Weryfikacja potrzebnych plików");

                if (!Directory.Exists(_path))
                {
                    Directory.CreateDirectory(_path);
                }

                List<file_definition> files_relations = new List<file_definition>();
                // Existing install-folder files reduced to names without extension.
                // isFileToDownload treats any optional file already present as wanted again.
                string[] os_files = Directory.GetFiles(_path_install);
                for (int i = 0; i < os_files.Length; i++)
                    os_files[i] = Path.GetFileNameWithoutExtension(os_files[i]);
                foreach (DatabaseDetails dbd in _bazy)
                {
                    foreach (Plik _plik in _files_wersion.pliki)
                    {
                        if (_plik.optional && !isFileToDownload(dbd, os_files, _plik.path))
                            continue;
                        if (!files_relations.Exists(r => r.http_name == _plik.path))
                            files_relations.Add(new file_definition { http_name = _plik.path });
                    }
                }

                setStepDetails("Pobieram pliki wersji " + _files_wersion.db_version);
                int pliki = 0;
                
                foreach (var item in files_relations)
                {
                    if (string.IsNullOrEmpty(item.downloaded_path))
                    {
                        var df = _connector.GetBiznesFilesUrls(_files_wersion.db_version, item.http_name);
                        setStepDetails("Pobieram plik " + Path.GetFileNameWithoutExtension(df.link));
                        try
                        {
                            df.path = _path;
                            string dwFile = DownloadFile(df);
                            for (int i = 0; i < files_relations.Count; i++)
                            {
                                if (files_relations[i].http_name == item.http_name)
                                    files_relations[i].downloaded_path = dwFile;
                            }
                            pliki++;
                        }
                        catch (Exception exDw)
                        {
                            handleStepException(exDw, "pobierania pliku " + df.link, false);
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                setStepDetails("Pobrano " + pliki + " plików");
                setStepDetails("Przygotowywanie katalogu");

                // Module assemblies are deleted before the copy, so a module missing from
                // files_relations is not left behind in the folder. Deletion errors are ignored.
                foreach (ModuleID modID in ModuleID.KnownModules)
                {
                    try
                    {
                        if (File.Exists(Path.Combine(_path_install, modID.AssemblyName)))
                            File.Delete(Path.Combine(_path_install, modID.AssemblyName));
                    }
                    catch { }
                }
                try
                {
                    if (File.Exists(Path.Combine(_path_install, "pl.gov.briletec.dll")))
                        File.Delete(Path.Combine(_path_install, "pl.gov.briletec.dll"));
                }
                catch { }
                // i advances only after a successful copy, so each error path below retries the
                // same file: into a newly chosen folder after an access error, or after OK on an
                // in-use error.
                for (int i = 0; i < files_relations.Count; )
                {
                    setStepDetails("Aktualizacja pliku " + Path.GetFileNameWithoutExtension(files_relations[i].downloaded_path));
                    try
                    {
                        File.Copy(files_relations[i].downloaded_path, Path.Combine(_path_install, Path.GetFileName(files_relations[i].downloaded_path)), true);
                        i++;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        Invoke(new MethodInvoker(()
                            =>
                            {
                                if (MessageBox.Show(this,
                                        "Wystąpił błąd kopiowania pliku aplikacji !" + Environment.NewLine + "Brak dostępu do katalogu: " + _path_install + Environment.NewLine + Environment.NewLine + "Czy chcesz wskazać katalog aplikacji ?",
                                        "",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) != DialogResult.Yes)
                                {
                                    setStepDetails("Pominięto kopiowanie plików aplikacji.");
                                    setBtnNextAsClose();
                                    e.Cancel = true;
                                    return;
                                }

                                string iDir = _path_install;

                                using (OpenFileDialog f = new OpenFileDialog())
                                {
                                    f.InitialDirectory = iDir;
                                    f.FileName = MAIN_EXE_NAME;
                                    f.Title = "Wybierz folder plików systemu miroTra";
                                    if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                                    {
                                        setStepDetails("Anulowano kopiowanie plików aplikacji.");
                                        setBtnNextAsClose();
                                        e.Cancel = true;
                                        return;
                                    }
                                    _path_install = Path.GetDirectoryName(f.FileName);
                                }
                            }));
                        if (e.Cancel)
                        {
                            e.Cancel = false;
                            return;
                        }
                    }
                    catch (IOException)
                    {
                        Invoke(new MethodInvoker(()
                            =>
                            {
                                if (MessageBox.Show(this,
                                        "Plik \"" + Path.GetFileName(files_relations[i].downloaded_path) + "' jest w użyciu !" + Environment.NewLine + "Zamknij program miroTra i spróbuj ponownie " + Environment.NewLine,
                                        "",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Error) != DialogResult.OK)
                                {
                                    setStepDetails("Pominięto kopiowanie plików aplikacji.");
                                    setBtnNextAsClose();
                                    e.Cancel = true;
                                    return;
                                }
                            }));
                        if (e.Cancel)
                        {
                            e.Cancel = false;
                            return;
                        }
                    }
                }

                setStepDetails("Aktualizacja plików zakończona powodzeniem");

                // A new install also gets a config file in the install folder and a desktop
                // shortcut, then an offer to start the installed exe after this form closes.
                if ((_installMode & InstallationMode.AppFilesInitNew) > 0)
                {
                    _config.Zapisz(Path.Combine(_path_install, "config.prm"));
                    ShortcutCreate(_path_install);
                    this.BeginInvoke(new MethodInvoker(()
                        =>
                        {
                            if (MessageBox.Show(this,
                                    "Utworzono skrót do miroTra na pulpicie." + Environment.NewLine + Environment.NewLine +
                                    "Dane do logowania to:" + Environment.NewLine +
                                    "    użytkownik: admin" + Environment.NewLine +
                                    "    hasło: admin" + Environment.NewLine + Environment.NewLine +
                                    "Czy uruchomić miroTra ?",
                                    "miroTra dane logowania",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                this.BeginInvoke(new MethodInvoker(()
                                    =>
                                    {
                                        Close();
                                        Process pr = new Process();
                                        pr.StartInfo.FileName = Path.Combine(_path_install, MAIN_EXE_NAME);
                                        pr.StartInfo.WorkingDirectory = _path_install;
                                        pr.Start();
                                    }));
                            }
                        }));
                }
                setBtnNextAsClose();
            }
            catch (Exception exc)
            {
                handleStepExceptionAndThrown(exc);
            }
        }

        #endregion

        #region + global functions

        /// <summary>
        /// Creates the COM class for the CLSID and casts it to WshShell. Through it, a .lnk on the
        /// desktop is written that points at the main exe with the install folder as working
        /// directory; an existing file of that name is replaced.
        /// </summary>
        private static void ShortcutCreate(string path)
        {

            string pp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "miroTra.lnk");

            Type t = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
            var shell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(t);

            var shortcut = shell.CreateShortcut(pp) as IWshRuntimeLibrary.IWshShortcut;
            shortcut.TargetPath = Path.Combine(path, MAIN_EXE_NAME);
            shortcut.WorkingDirectory = path;
            shortcut.Save();
        }

        /// <summary>
        /// Loads the existing desktop shortcut through the same WshShell object and returns its
        /// working directory. Returns null when the file is missing or cannot be read.
        /// </summary>
        private static string ShortcutFolder()
        {
            string shortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\miroTra.lnk";
            Type t = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
            var shell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(t);

            try
            {
                if (File.Exists(shortcutPath))
                {
                    var shortcut = shell.CreateShortcut(shortcutPath) as IWshRuntimeLibrary.IWshShortcut;
                    return shortcut.WorkingDirectory;
                }
            }
            catch (Exception)
            { }
            return null;
        }

        /// <summary>
        /// Collects, next to the running exe, the files matching the two wildcard patterns plus
        /// this run's two log names. It writes a batch that waits for this process to exit, copies
        /// the logs into _path, then deletes every collected file. Elevation is used without write
        /// rights, and all errors are swallowed.
        /// </summary>
        private void deleteFileUpgrade()
        {
            Assembly a = Assembly.GetExecutingAssembly();
            AssemblyName an = new AssemblyName(a.FullName);

            string location = Path.GetDirectoryName(a.Location);
            List<string> ff = new List<string>();
            List<string> Log = new List<string>();
            try
            {
                foreach (string file in Directory.GetFiles(location, "miroTraUpgrade_???_???.exe"))
                {
                    ff.Add(file);
                }
                foreach (string file in Directory.GetFiles(location, "log_20??????_??????.sql"))
                {
                    Log.Add(file);
                    ff.Add(file);
                }
                Log.Add(Path.Combine(location, SQL_LOG_FILE));
                Log.Add(Path.Combine(location, APP_LOG_FILE));
                ff.Add(Path.Combine(location, SQL_LOG_FILE));
                ff.Add(Path.Combine(location, APP_LOG_FILE));

                string path_bat = Path.Combine(_path, UPGRADER_DELETE_FILE);
                string text_bat = @"SETLOCAL EnableExtensions" + Environment.NewLine + @"set PID=" + Process.GetCurrentProcess().Id + Environment.NewLine
                    + @":FOUND" + Environment.NewLine + @"timeout /t 2 " + Environment.NewLine
                    + @"FOR /F ""tokens=1 delims=,"" %%x IN ('tasklist /NH /FI ""PID eq %PID%"" /FO CSV') DO (" + Environment.NewLine + @"   IF ""%%x"" == """"" + an.Name + @".exe"""" goto FOUND" + Environment.NewLine + @")" + Environment.NewLine;
                foreach (string _file in Log)
                    text_bat += @"copy """ + _file + @""" """ + Path.Combine(_path, Path.GetFileName(_file)) + @""" /Y" + Environment.NewLine;
                foreach (string _file in ff)
                    text_bat += @"del /F /Q """ + _file + @""" " + Environment.NewLine;

                File.WriteAllText(path_bat, text_bat);

                Process pid = new Process();
                pid.StartInfo.FileName = path_bat;
                pid.StartInfo.UseShellExecute = true;
                pid.StartInfo.CreateNoWindow = true;
                if (!checkDirectoryPermision(Path.GetDirectoryName(a.Location)))
                    pid.StartInfo.Verb = "runas";
                pid.Start();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Files already in the install folder are always fetched again. For a new install, or a
        /// database without a licence key, the module selector's choice decides. Otherwise the
        /// licence key decides for a known module. Any other optional file is skipped.
        /// </summary>
        private bool isFileToDownload(DatabaseDetails b, string[] filesInDirectory, string fileToCheck)
        {
            string f = Path.GetFileNameWithoutExtension(fileToCheck);
            if (Array.IndexOf<string>(filesInDirectory, f) >= 0)
                return true;
            if ((_installMode & InstallationMode.AppFilesInitNew) > 0 || string.IsNullOrEmpty(b.Licencja.klucz))
            {
                foreach (var mod in this.pan6_modules_selector.Modules)
                {
                    if (f.Equals(Path.GetFileNameWithoutExtension(mod.AssemblyName)))
                        return this.pan6_modules_selector.IsSelected(mod);
                }
            }
            else
            {
                foreach (ModuleID _id in ModuleID.KnownModules)
                {
                    if (f.Equals(Path.GetFileNameWithoutExtension(_id.AssemblyName)))
                        return ModuleID.IsInLicense(osBiznesLicencjaV2.Parse(b.Licencja.klucz), _id.ID);
                }
            }
            return false;
        }

        /// <summary>
        /// Up to three attempts. Each failure is logged with its attempt number, (4 - iMax), which
        /// gives 1, 2 and 3. After the third failure the last exception is thrown.
        /// </summary>
        string DownloadFile(Download_file f)
        {
            int iMax = 3;
            Exception exc = null;
            for (; iMax > 0; iMax--)
            {
                try
                {
                    return _connector.DownloadFile(f);
                }
                catch (Exception exDw)
                {
                    logException(exDw, "pobierania pliku '" + f.path + "' (" + (4 - iMax) + ")");
                    exc = exDw;
                }
            }
            throw exc;
        }
        #endregion
        #region + SQL

        /// <summary>
        /// Builds an unopened connection from _config with a 10-second connect timeout. It also
        /// points the shared Scripts.LogFile at this run's SQL log, so scripts run on any
        /// connection log to the same file.
        /// </summary>
        private RalberiaSQLConnection CreateConnection(string db_name)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
            b.DataSource = _config.Serwer;
            b.InitialCatalog = db_name;
            b.UserID = _config.Uzytkownik;
            b.Password = _config.Haslo;
            b.ConnectTimeout = 10;
            b.ApplicationName = "miroTra.Tools";
            RalberiaSQLConnection _con = new RalberiaSQLConnection(b.ConnectionString);
            if (eu.miroTra.SQL.Scripts.LogFile != SQL_LOG_FILE)
            {
                eu.miroTra.SQL.Scripts.LogFile = SQL_LOG_FILE;
            }
            return _con;
        }

        /// <summary>
        /// Marshals to the UI thread and runs the existence script against master. Any non-null
        /// cell in the first column of any result row counts as existing. Errors are shown to the
        /// user, and false is returned.
        /// </summary>
        private bool databaseExists()
        {
            if (InvokeRequired)
            {
                bool wynik = false;
                this.Invoke(new MethodInvoker(()
                    => { wynik = databaseExists(); }));
                return wynik;
            }
            ZenriBex.RalberiaSQLConnection con = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                con = CreateConnection("master");
                con.Connect();

                foreach (DataTable table in eu.miroTra.SQL.Scripts.ExecuteScript(con, eu.miroTra.SQL.Scripts.GetDbExistsScript(_config.Baza)).Tables)
                {
                    foreach (DataRow row in table.Rows)
                        if (row[0] != DBNull.Value)
                            return true;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                handleStepException(exc, "podczas sprawdzania bazy danych");
            }
            finally
            {
                try
                { con.Close(); }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Runs on the UI thread and replaces _bazy with _connector.InitDBs on the configured
        /// database. On failure it shows the error and returns false, leaving the previous list in
        /// place.
        /// </summary>
        private bool load_database()
        {
            if (this.InvokeRequired)
            {
                bool wynik = false;
                this.Invoke(new MethodInvoker(()
                    => { wynik = load_database(); }));
                return wynik;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                var con = CreateConnection(_config.Baza);
                con.Connect();
                this._bazy = _connector.InitDBs(con);
                con.Close();
                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                handleStepException(exc, "podczas pobierania baz danych");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false without touching the server when LastBackup is empty. Otherwise it
        /// restores from that path through master and shows percentage info messages. Exceptions
        /// reach the caller after the connection is closed.
        /// </summary>
        private bool restore(DatabaseDetails db, string message)
        {
            if (string.IsNullOrEmpty(db.LastBackup))
                return false;

            var con = CreateConnection("master");
            try
            {
                con.Connect();
                this.setStepDetails(message);
                SqlInfoMessageEventHandler pi = (ss, ee) =>
                {
                    int p = 0;
                    string[] pp = ee.Message.Split(' ');
                    if (pp.Length > 1 && int.TryParse(pp[0], out p))
                        this.setStepDetails(message + "   " + p + "%");
                };
                con.InfoMessage += pi;
                eu.miroTra.SQL.Scripts.ExecuteScript(con, eu.miroTra.SQL.Scripts.GetDbRestoreScript(db.DbName, db.LastBackup));
                con.InfoMessage -= pi;
                this.setStepDetails(message + "   OK");
            }
            finally
            {
                try
                { con.Close(); }
                catch { }
            }
            return true;
        }

        #endregion
        #region + utils

        /// <summary>
        /// Scans explicit and inherited ACL rules for identities the current user belongs to that
        /// include CreateFiles. Any such Deny returns false at once, and otherwise an Allow makes
        /// the result true. An access error when reading the ACL gives false; any other exception
        /// is shown in a box and gives true.
        /// </summary>
        private static bool checkDirectoryPermision(string pstrPath)
        {
            try
            {
                bool hasAccess = false;
                WindowsPrincipal currentPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                var ac = Directory.GetAccessControl(pstrPath);
                foreach (System.Security.AccessControl.FileSystemAccessRule rules in ac.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier)))
                {
                    if (currentPrincipal.IsInRole(rules.IdentityReference as SecurityIdentifier))
                    {
                        if ((rules.FileSystemRights & System.Security.AccessControl.FileSystemRights.CreateFiles) == System.Security.AccessControl.FileSystemRights.CreateFiles)
                        {
                            if (rules.AccessControlType == System.Security.AccessControl.AccessControlType.Allow)
                                hasAccess = true;
                            if (rules.AccessControlType == System.Security.AccessControl.AccessControlType.Deny)
                                return false;
                        }
                    }
                }
                return hasAccess;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            return true;
        }
        #endregion
    }
}
