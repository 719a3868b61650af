/*
 * Tests the tools' wizard and main form by reaching their private members through reflection. One
 * test points the wizard's tools downloader at a loopback listener and pumps messages until the
 * version-check step reports OK. Other tests put the wizard into a version state with KreatorAt
 * and run a single step through RunStep on a worker thread, while a timer closes every message
 * box. They then assert on the error thrown, the cancel flag and the number of boxes. The last
 * test calls the main form's upgrade click handler with the same box-closing timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using eu.miroTra;
using eu.miroTra.SQL;
using eu.miroTra.XML;
using miroTra.Tools;
using RalberiaSQLUpdater.Primitives;
using Xunit;

namespace Tests.miroTraTools
{
    public class KreatorTests
    {
        // The tools' version list is asked for at an slink of the portal; here a listener on loopback.
        private class LocalDownloaderTools : DownloaderTools
        {
            public static string Url;
            public LocalDownloaderTools() : base(false) { }
            /// <summary>
            /// The slink id is appended to the static Url, which the test sets before the form runs
            /// its check.
            /// </summary>
            protected override string CreateSlink(string slink) { return Url + slink; }
        }

        [Fact]
        public void Wizard_ToolUpToDate_GoesOnToDatabaseLogin()
        {
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            using (var http = new HttpListener())
            using (var form = new frm_kreator())
            {
                http.Prefixes.Add("http://127.0.0.1:" + port + "/");
                http.Start();
                var served = Task.Run(() =>
                {
                    var ctx = http.GetContext();
                    var xml = Encoding.UTF8.GetBytes("<miroTra><wersja db_ver=\"0.0.0.0\" app_ver=\"0.0.0.0\" data_pub=\"2024-01-01T00:00:00\" /></miroTra>");
                    ctx.Response.OutputStream.Write(xml, 0, xml.Length);
                    ctx.Response.Close();
                });
                LocalDownloaderTools.Url = "http://127.0.0.1:" + port + "/slink?linkID=";
                // The downloader is replaced before Show, so the check that runs once the form is
                // shown asks the local listener.
                typeof(frm_kreator).GetField("_connectorTools", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new LocalDownloaderTools());

                var step = (StepControl)form.Controls["pan0_upgrader_check"].Controls["pan0_step1_check_tool_version"];
                form.Show();
                var clock = Stopwatch.StartNew();
                // DoEvents pumps UI messages so that the wizard's work and its updates can run,
                // for at most 30 seconds.
                while (step.CurrentState != StepControl.StepControlState.OK && clock.Elapsed.TotalSeconds < 30)
                    Application.DoEvents();

                Assert.True(served.IsCompleted);
                Assert.Equal(StepControl.StepControlState.OK, step.CurrentState);
                Assert.Equal("Wersja aktualizatora jest aktualna", step.StateDatails);

                var next = (Button)form.Controls["pan_buttons"].Controls["btn_next"];
                Assert.True(next.Enabled);
                // PerformClick followed by one DoEvents lets the wizard switch from the check
                // panel to the database login panel.
                next.PerformClick();
                Application.DoEvents();
                Assert.True(form.Controls["pan2_db_login"].Visible);
                Assert.False(form.Controls["pan0_upgrader_check"].Visible);
            }
        }

        /// <summary>
        /// Binding flags for private instance members, used for every reflective lookup below.
        /// </summary>
        const BindingFlags Prywatne = BindingFlags.NonPublic | BindingFlags.Instance;

        // Runs one step of the wizard on a worker thread, as its BackgroundWorker does, and closes
        // the message boxes it shows as they come. Gives what the step throws, and how many boxes.
        private static Exception RunStep(frm_kreator form, string step, DoWorkEventArgs args, out int boxes)
        {
            // The step is found by name and invoked with a null sender and the given args, just as
            // a DoWork handler would be called.
            var run = typeof(frm_kreator).GetMethod(step, Prywatne);
            Exception error = null;
            var worker = new Thread(() =>
            {
                try { run.Invoke(form, new object[] { null, args }); }
                catch (TargetInvocationException ex) { error = ex.InnerException; }
            }) { IsBackground = true };
            int closed = 0;
            // This WinForms timer ticks on the UI thread only while DoEvents pumps, and each tick
            // closes and counts every open form other than the wizard.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != form) { f.Close(); closed++; }
            };
            closer.Start();
            worker.Start();
            var clock = Stopwatch.StartNew();
            // The loop gives up after 40 seconds, and the assert that follows fails if the worker
            // is still running.
            while (worker.IsAlive && clock.Elapsed.TotalSeconds < 40)
                Application.DoEvents();
            closer.Stop();
            Assert.False(worker.IsAlive);
            boxes = closed;
            return error;
        }

        private static frm_kreator KreatorAt(Version dbVersion, Version topVersion)
        {
            var form = new frm_kreator();
            // Reading Handle creates the form's window without showing it.
            var handle = form.Handle;
            var connector = (DownloaderBiznes)typeof(frm_kreator).GetField("_connector", Prywatne).GetValue(form);
            // The minimum database version is set on the form's own _connector, and _topversion is
            // the target that the chain upgrades to.
            typeof(DownloaderBiznes).GetProperty("DbMinVersion").SetValue(connector, new BiznesVersion(dbVersion));
            typeof(frm_kreator).GetField("_topversion", Prywatne).SetValue(form, topVersion);
            return form;
        }

        // The server's version list has no upgrade file for the version the chain is at: the
        // download step ends with an error instead of looping.
        [Fact]
        public void Wizard_UpgradeFileMissing_DownloadStepEndsWithError()
        {
            using (var form = KreatorAt(new Version(1, 0, 0, 0), new Version(2, 0, 0)))
            {
                var connector = (DownloaderBiznes)typeof(frm_kreator).GetField("_connector", Prywatne).GetValue(form);
                // An empty version list means no entry matches version 1.0.0.0.
                typeof(Downloader).GetProperty("DataFile").SetValue(connector, new Wersje { wersje = new List<Wersja>() });

                int boxes;
                var error = RunStep(form, "pan4_upgrade_db_step2_1_download_upgrades_Run", new DoWorkEventArgs(null), out boxes);
                // The version 2.0.0 in the message comes from topVersion, and the one box is the
                // step's report of the error.
                Assert.Equal("Nie znaleziono pliku upgrade do wersji 2.0.0", error.Message);
                Assert.Equal(1, boxes);
            }
        }

        // An upgrade of a database fails: the step reports it, then asks whether to restore the
        // backups, and ends cancelled instead of throwing past the question.
        [Fact]
        public void Wizard_UpgradeFails_AsksToRestoreBackups()
        {
            using (var form = KreatorAt(new Version(1, 0, 0, 0), new Version(2, 0, 0)))
            {
                // The login of the database step, to a server that refuses the connection.
                typeof(frm_kreator).GetField("_config", Prywatne).SetValue(form,
                    new global::Konfigurator.Objects.oStandard { Serwer = "127.0.0.1,1", Uzytkownik = "u", Haslo = "p" });
                var db = new DatabaseDetails("b1");
                // VersionCompare 1.0.0 together with one updater from 1.0.0 to 2.0.0 gives the
                // step one upgrade to run on b1.
                typeof(DatabaseDetails).GetProperty("VersionCompare").SetValue(db, new Version(1, 0, 0));
                ((List<DatabaseDetails>)typeof(frm_kreator).GetField("_bazy", Prywatne).GetValue(form)).Add(db);
                ((List<SQLUpdaterDataMiroTraProxy>)typeof(frm_kreator).GetField("_updaters", Prywatne).GetValue(form))
                    .Add(new SQLUpdaterDataMiroTraProxy(new SQLUpdaterDataMiroTra("1.0.0", "2.0.0", new string[0])));

                var args = new DoWorkEventArgs(null);
                int boxes;
                var error = RunStep(form, "pan4_upgrade_db_step2_3_db_upgrade_Run", args, out boxes);
                Assert.Null(error);
                Assert.True(args.Cancel);
                // There are two boxes: the failure report and the restore question, which is
                // answered by closing it.
                Assert.Equal(2, boxes);
            }
        }

        // In the main window a database ticked for backup and upgrade fails its backup: the
        // upgrade does not go on without it (only the backup's error is shown).
        [Fact]
        public void Main_BackupFails_UpgradeDoesNotStart()
        {
            using (var form = new frm_main())
            {
                var handle = form.Handle;
                // The server field gets the loopback address, and both user and password get "u".
                foreach (var pole in new[] { "txt_serwer", "txt_user", "txt_password" })
                    ((TextBox)typeof(frm_main).GetField(pole, Prywatne).GetValue(form)).Text = pole == "txt_serwer" ? "127.0.0.1,1" : "u";
                var typDb = typeof(frm_main).GetNestedType("db", BindingFlags.NonPublic);
                var db = Activator.CreateInstance(typDb, true);
                // DbName is set through the property of DatabaseDetails, which works because the
                // nested db type is a DatabaseDetails.
                typeof(DatabaseDetails).GetProperty("DbName").SetValue(db, "b1");
                typDb.GetProperty("CzyBackup").SetValue(db, true);
                typDb.GetProperty("CzyUpgrade").SetValue(db, true);
                ((System.Collections.IList)typeof(frm_main).GetField("_bazy", Prywatne).GetValue(form)).Add(db);
                ((Queue<SQLUpdaterDataMiroTra>)typeof(frm_main).GetField("_qupdaters", Prywatne).GetValue(form))
                    .Enqueue(new SQLUpdaterDataMiroTra("1.0.0", "2.0.0", new string[0]));

                int closed = 0;
                using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            if (f != form) { f.Close(); closed++; }
                    };
                    closer.Start();
                    var upgrade = typeof(frm_main).GetField("btn_upgrade", Prywatne).GetValue(form);
                    // The handler runs on the test thread, and its boxes are closed by the timer
                    // while each box's modal loop pumps messages.
                    typeof(frm_main).GetMethod("btn_upgrade_Click", Prywatne).Invoke(form, new[] { upgrade, EventArgs.Empty });
                }

                // Exactly one closed box means that nothing after the backup error showed a box.
                Assert.Equal(1, closed);
            }
        }
    }
}
