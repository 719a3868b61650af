using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using eu.miroTra;
using miroTra.Tools;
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
                typeof(frm_kreator).GetField("_connectorTools", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new LocalDownloaderTools());

                var step = (StepControl)form.Controls["pan0_upgrader_check"].Controls["pan0_step1_check_tool_version"];
                form.Show();
                var clock = Stopwatch.StartNew();
                while (step.CurrentState != StepControl.StepControlState.OK && clock.Elapsed.TotalSeconds < 30)
                    Application.DoEvents();

                Assert.True(served.IsCompleted);
                Assert.Equal(StepControl.StepControlState.OK, step.CurrentState);
                Assert.Equal("Wersja aktualizatora jest aktualna", step.StateDatails);

                var next = (Button)form.Controls["pan_buttons"].Controls["btn_next"];
                Assert.True(next.Enabled);
                next.PerformClick();
                Application.DoEvents();
                Assert.True(form.Controls["pan2_db_login"].Visible);
                Assert.False(form.Controls["pan0_upgrader_check"].Visible);
            }
        }
    }
}
